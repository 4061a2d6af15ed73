using System;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace MimeNia
{
    /// <summary>
    /// 详细物流信息: every tracking event of one parcel, newest first.
    /// </summary>
    public partial class Form_wlxx : Form
    {
        private string _taskname;
        private long _qid;
        private Form1 _form1;

        public Form_wlxx(string taskname, long qid, Form1 form1)
        {
            InitializeComponent();

            this._taskname = taskname;
            this._qid = qid;
            this._form1 = form1;
        }

        private void Form_wlxx_Load(object sender, EventArgs e)
        {
            string rlt = _form1._httpClient.Post("http://tracking-cloud.example/TaskDetails.aspx", "act=wlxx" + "&taskname=" + _taskname + "&qid=" + _qid, "");
            // On an error reply the form stays open with an empty label and list.
            if (Utils.jsonReturnError(rlt)) return;
            JToken msg = JObject.Parse(rlt)["msg"];
            label_kddh.Text = string.Format("单号：{0}    公司：{1}    状态：{2}", msg["kddh"], msg["comname"], msg["wlztname"]);
            // Rows keep the server's order, since nothing is sorted here.
            foreach (JToken item in msg["list"])
            {
                // Prefixing "" turns a missing field into an empty cell.
                listView1.Items.Add(new ListViewItem(new string[] { "" + item["time"], "" + item["context"] }));
            }
        }
    }
}
