using System;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace MimeNia
{
    /// <summary>
    /// The task list, the main window.
    /// </summary>
    public partial class Form2 : Form
    {
        public Form1 _form1;

        public Form2(Form1 form1)
        {
            InitializeComponent();

            this._form1 = form1;
        }

        private void Form2_Load(object sender, EventArgs e)
        {
            button2_Click(sender, e);
        }

        /// <summary>
        /// 刷新: reloads the task list, newest first.
        /// </summary>
        public void button2_Click(object sender, EventArgs e)
        {
            string rlt = _form1._httpClient.Post("http://tracking-cloud.example/Api.aspx", "act=task.list", "");
            if (Utils.jsonReturnError(rlt)) return;
            listView1.Items.Clear();
            foreach (JToken item in JObject.Parse(rlt)["msg"])
            {
                listView1.Items.Add(new ListViewItem(new string[] { "" + item["taskname"], "" + item["comname"], "" + item["count"], "" + item["note"], "" + item["createtime"] }));
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            new Form_inputExcel(this).ShowDialog();
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count <= 0) return;
            var item = listView1.SelectedItems[0];
            new Form_taskDetail(this, item.SubItems[0].Text, item.SubItems[3].Text).ShowDialog();
        }

        /// <summary>
        /// Moves the page list one page back; its SelectedIndexChanged loads that page.
        /// </summary>
        public void shangyiye(ComboBox comboBox)
        {
            if (comboBox.SelectedIndex > 0)
            {
                comboBox.SelectedIndex--;
            }
        }

        /// <summary>
        /// Moves the page list one page forward; with no page chosen, page 1 is the one shown.
        /// </summary>
        public void xiayiye(ComboBox comboBox)
        {
            int next = Math.Max(comboBox.SelectedIndex, 0) + 1;
            if (next < comboBox.Items.Count)
            {
                comboBox.SelectedIndex = next;
            }
        }
    }
}
