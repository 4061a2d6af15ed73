using System;
using System.IO;
using System.Windows.Forms;

namespace MimeNia
{
    /// <summary>
    /// 导出Excel: saves the file at url where the user chooses.
    /// </summary>
    public partial class Form_downExcel : Form
    {
        private string _url;
        private string[] _tasknames;
        private string _tabText;
        private Form1 _form1;

        public Form_downExcel(string url, string[] tasknames, string tabText, Form1 form1, int count)
        {
            InitializeComponent();

            this._url = url;
            this._tasknames = tasknames;
            this._tabText = tabText;
            this._form1 = form1;
            label1.Text = string.Format("任务：{0}\r\n分类：{1}\r\n共 {2} 条", string.Join(",", tasknames), tabText, count);
        }

        private void Form_downExcel_Shown(object sender, EventArgs e)
        {
            var sfd = new SaveFileDialog();
            sfd.Filter = "excel表格(*.xlsx)|*.xlsx";
            // Tasks "a" and "b" on the tab "已签收" give the default name "a,b_已签收.xlsx".
            sfd.FileName = string.Join(",", _tasknames) + "_" + _tabText + ".xlsx";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // The download starts only after a path is chosen, so a cancelled dialog fetches
                // nothing.
                byte[] data = _form1._httpClient.Download(_url);
                // A null result counts as failure, and no file is written.
                if (data == null)
                {
                    MessageBox.Show("下载失败，请检查网络后重试", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    File.WriteAllBytes(sfd.FileName, data);
                    MessageBox.Show("导出成功，文件保存在：" + sfd.FileName, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            // The form closes on cancel, failure and success alike.
            Close();
        }
    }
}
