using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace MimeNia
{
    /// <summary>
    /// 支付方式: which balance a publish is paid from.
    /// </summary>
    public partial class UserControl_zffs : UserControl
    {
        public int shoufeijinbi;
        public int todayjinbi;

        public UserControl_zffs()
        {
            InitializeComponent();
        }

        public string zffs
        {
            // Any state other than today being checked reports "shoufei", the button checked by
            // default.
            get { return radioButton_today.Checked ? "today" : "shoufei"; }
        }

        public void init(HttpClient httpClient)
        {
            string rlt = httpClient.Post("http://tracking-cloud.example/Api.aspx", "act=user.jinbi", "");
            // On an error reply both balances keep their previous values, 0 before the first
            // success.
            if (Utils.jsonReturnError(rlt)) return;
            JObject obj = JObject.Parse(rlt);
            // int.Parse throws if a balance is missing or not a whole number.
            shoufeijinbi = int.Parse("" + obj["msg"]["shoufeijinbi"]);
            todayjinbi = int.Parse("" + obj["msg"]["todayjinbi"]);
            label_jinbi.Text = string.Format("收费金币余额 {0}，今日金币余额 {1}", shoufeijinbi, todayjinbi);
        }
    }
}
