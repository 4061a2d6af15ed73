using System.Windows.Forms;

namespace MimeNia
{
    /// <summary>
    /// 模板样例: how a sheet to import is laid out.
    /// </summary>
    public partial class Form_excelEg : Form
    {
        public Form_excelEg()
        {
            InitializeComponent();
        }
    }
}
