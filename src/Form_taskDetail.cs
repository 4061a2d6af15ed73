/*
 * Shows one task's tracking records in six status tabs, with paging and sorting, fetched by
 * form-encoded POSTs through the HTTP client reached via _form2._form1. Load saves the tab title
 * templates and runs the refresh handler, which first fetches the history store name into _his,
 * then the per-tab counts, then page 1 of the current tab via loadData and the page list via
 * fillFanye. Switching tabs, picking a page or changing the sort all end in loadData, which
 * rebuilds the tab's ListView and points the shared context menu at it. _his, _kdgs and _sort are
 * written by refresh and loadData and read again by export, so a successful refresh must come
 * before exporting.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Text.RegularExpressions;
using System.Drawing.Drawing2D;

namespace MimeNia
{
    public partial class Form_taskDetail : Form
    {
        /// <summary>
        /// _taskname and _note fill the window title placeholders; _taskname is also sent with
        /// every request.
        /// </summary>
        private string _taskname;
        private string _note;
        /// <summary>
        /// Source of the HTTP client (through its _form1) and of the paging helpers used by the
        /// previous/next buttons.
        /// </summary>
        private Form2 _form2;

        //任务所属单号的历史库
        private string _his;

        //任务处理指定快递公司
        private string _kdgs;

        //排序方式
        private string _sort;

        /// <summary>
        /// Leaves _form2 null, and Load's refresh reaches the HTTP client through _form2, so a
        /// working form needs the three-argument constructor.
        /// </summary>
        public Form_taskDetail()
        {
            InitializeComponent();
        }
        public Form_taskDetail(Form2 form2, string taskname, string note)
        {
            this._taskname = taskname;
            this._note = note;
            this._form2 = form2;
            // The fields are set before InitializeComponent, and the Load handler reads them.
            InitializeComponent();
        }

        private void Form_taskDetail_Load(object sender, EventArgs e)
        {
            // The title template "任务{0}详情（{1}）" receives the task name and the note.
            this.Text = string.Format(this.Text, _taskname, _note);
            // The designer tab texts carry a {0} placeholder; they are saved before the first
            // refresh overwrites them, so later refreshes can format the current counts again.
            _tab1TitleFormat = tabPage1.Text;
            _tab2TitleFormat = tabPage2.Text;
            _tab3TitleFormat = tabPage3.Text;
            _tab4TitleFormat = tabPage4.Text;
            _tab5TitleFormat = tabPage5.Text;
            _tab6TitleFormat = tabPage6.Text;
            // The handler reads neither argument, so a dummy sender and null args are enough.
            button_shuaxin_Click(new object(), null);

            button_shuaxin.BackColor = Color.OrangeRed;
            button_shuaxin.ForeColor = Color.White;

            // Three separate balloon tooltips, each staying visible for 30 seconds.
            ToolTip ttip = new ToolTip();
            ttip.AutoPopDelay = 30000;
            ttip.IsBalloon = true;
            ttip.SetToolTip(pictureBox_help_ycj, "拒签、退回、投递失败等称之为异常件；\r\n异常件里的数据仅供参考，不在这里的数据，不代表一定非异常；\r\n建议将数据导出到excel后自行辨识");

            label_shixiao_tip.Text = "[时效]=最新时间减揽收时间；[发出至今]=查询时间减揽收时间；[最新至今]=查询时间减最新时间。";
            ttip = new ToolTip();
            ttip.AutoPopDelay = 30000;
            ttip.IsBalloon = true;
            ttip.SetToolTip(label_shixiao_tip, label_shixiao_tip.Text);

            ttip = new ToolTip();
            ttip.AutoPopDelay = 30000;
            ttip.IsBalloon = true;
            ttip.SetToolTip(button_shuaxin, "仅仅是刷新页面，不是刷新物流最新进展");
        }

        private void button_shuaxin_Click(object sender, EventArgs e)
        {
            // The msg field names the history store holding this task's numbers; it is kept in
            // _his and sent with every count, select and export request. On an error reply the
            // method returns and the tabs stay as they were.
            string rlt = _form2._form1._httpClient.Post("http://tracking-cloud.example/Api.aspx", "act=task.in.his" + "&taskname=" + _taskname, "");
            if (Utils.jsonReturnError(rlt)) return;
            JObject obj = JsonConvert.DeserializeObject(rlt) as JObject;
            _his = "" + obj["msg"];

            // The count reply holds six numbers under msg (all, ysz, yqs, dls, wwl, ycj) in the
            // same order as tabs 1 to 6; int.Parse throws if one is missing or not numeric.
            rlt = _form2._form1._httpClient.Post("http://tracking-cloud.example/TaskDetails.aspx", "act=count" + "&taskname=" + _taskname+"&his="+_his, "");
            if (Utils.jsonReturnError(rlt)) return;
            obj = JsonConvert.DeserializeObject(rlt) as JObject;
            int all = int.Parse("" + obj["msg"]["all"]);
            int ysz = int.Parse("" + obj["msg"]["ysz"]);
            int yqs = int.Parse("" + obj["msg"]["yqs"]);
            int dls = int.Parse("" + obj["msg"]["dls"]);
            int wwl = int.Parse("" + obj["msg"]["wwl"]);
            int ycj = int.Parse("" + obj["msg"]["ycj"]);
            // For example, all = 12 turns "全部{0}" into "全部12".
            tabPage1.Text = string.Format(_tab1TitleFormat, all);
            tabPage2.Text = string.Format(_tab2TitleFormat, ysz);
            tabPage3.Text = string.Format(_tab3TitleFormat, yqs);
            tabPage4.Text = string.Format(_tab4TitleFormat, dls);
            tabPage5.Text = string.Format(_tab5TitleFormat, wwl);
            tabPage6.Text = string.Format(_tab6TitleFormat, ycj);

            // Reloads page 1 of the current tab; on an error loadData returns -1, and fillFanye
            // then leaves the page list empty.
            int totalPage = loadData(tabControl1.SelectedIndex, 1);
            fillFanye(totalPage);
        }

        /// <returns>总页数</returns>
        private int loadData(int tabindex, int pageno)
        {
            // A new ListView is built on every load. The 1×20 px images in imageList1 serve as
            // SmallImageList, which gives rows a height of at least 20 px in Details view.
            ListView listView = new ListView
            {
                SmallImageList = imageList1,
                View = View.Details,
                GridLines = true,
                Dock = DockStyle.Fill,
                FullRowSelect = true,
                MultiSelect = true
            };

            //排序
            string sortStr = string.Empty;
            // Maps the sort combo index to a server sort key. Index 0 ("默认") or -1 (nothing
            // chosen) leaves the key empty; index 4 ("发出至今从大到小") gives "fachuzhijin_desc".
            if (comboBox_sort.SelectedIndex == 1)
            {
                sortStr = "tiaoshu_asc";
            }
            else if (comboBox_sort.SelectedIndex == 2)
            {
                sortStr = "tiaoshu_desc";
            }
            else if (comboBox_sort.SelectedIndex == 3)
            {
                sortStr = "fachuzhijin_asc";
            }
            else if (comboBox_sort.SelectedIndex == 4)
            {
                sortStr = "fachuzhijin_desc";
            }
            else if (comboBox_sort.SelectedIndex == 5)
            {
                sortStr = "shixiao_asc";
            }
            else if (comboBox_sort.SelectedIndex == 6)
            {
                sortStr = "shixiao_desc";
            }
            else if (comboBox_sort.SelectedIndex == 7)
            {
                sortStr = "zuixinzhijin_asc";
            }
            else if (comboBox_sort.SelectedIndex == 8)
            {
                sortStr = "zuixinzhijin_desc";
            }
            // Kept so the Excel export uses the same order as the last loaded page.
            this._sort = sortStr;

            // Thirteen columns, whose order must match the row array built further down.
            listView.Columns.Add("#", 36);
            listView.Columns.Add("单号", 100);
            listView.Columns.Add("公司", 90);
            listView.Columns.Add("揽收时间", 130);
            listView.Columns.Add("最新时间", 130);
            ColumnHeader columnheader_shixiao = new ColumnHeader
            {
                Text = "时效",
                Width = 60
            };
            listView.Columns.Add(columnheader_shixiao);
            listView.Columns.Add("发出至今", 60);
            listView.Columns.Add("最新至今", 60);
            listView.Columns.Add("条数", 40);
            listView.Columns.Add("详情", 300);
            listView.Columns.Add("状态", 70);
            listView.Columns.Add("查询时间", 130);
            listView.Columns.Add("订单编号", 100);

            // The server filters by the raw tab index 0–5 and pages by pageno, using the _his
            // value fetched by the refresh.
            string rlt = _form2._form1._httpClient.Post("http://tracking-cloud.example/TaskDetails.aspx", "act=select&taskname=" + this._taskname + "&his=" + this._his + "&pageno=" + pageno + "&tabindex=" + tabindex + "&sort=" + sortStr, "");
            // Returns before the new list is swapped in, so on an error the tab keeps its previous
            // list.
            if (Utils.jsonReturnError(rlt)) return -1;

            JObject obj = JsonConvert.DeserializeObject(rlt) as JObject;
            JArray arr = obj["msg"]["list"] as JArray;
            foreach (JToken item in arr)
            {
                string qid = "" + item["qid"];
                // Overwritten on every row, so after the loop _kdgs holds the last row's company,
                // which the export sends; an empty page leaves the previous value in place.
                _kdgs = "" + item["kdgs"];
                string kddh = "" + item["kddh"];
                string comname = "" + item["comname"];
                string fachushijian = "" + item["fachushijian"];
                string zuixinshijian = "" + item["zuixinshijian"];

                //时效
                string shixiaoformat = "" + item["shixiaoformat"];

                //发出之今
                double fczj = Math.Ceiling(double.Parse("" + item["fczj"]) / 3600);
                // fczj arrives in seconds and was rounded up to whole hours above: 3601 s becomes
                // "2小时", and 3600 s becomes "1小时".
                string str_fczj = fczj.ToString("F0") + "小时";

                //最新之今
                double zxzj = Math.Ceiling(double.Parse("" + item["zxzj"]) / 3600);
                // Same seconds-to-hours rounding as for fczj.
                string str_zxzj = zxzj.ToString("F0") + "小时";

                string tiaoshu = "" + item["tiaoshu"];
                string xiangqing = "" + item["wlxxlastformat"];
                // Keeps only the second '|'-separated segment: "a|b|c" becomes "b".
                if (xiangqing.Contains("|"))
                {
                    xiangqing = xiangqing.Split('|')[1];
                }
                string wlztname = "" + item["wlztname"];
                string cxsjformat = "" + item["cxsjformat"];
                string xuhao = "" + item["xuhao"];
                // int.Parse throws if checknum is missing or not numeric.
                int checknum = int.Parse("" + item["checknum"]);//核对次数
                string tradeno = "" + item["tradeno"];
                var lvitem = new ListViewItem(new string[] { xuhao, kddh, comname, fachushijian, zuixinshijian, shixiaoformat, str_fczj, str_zxzj, tiaoshu, xiangqing, wlztname, cxsjformat, tradeno });
                // Without this, the per-cell colors set below would be ignored and the row style
                // used for every cell.
                lvitem.UseItemStyleForSubItems = false;
                // A no-tracking row checked fewer than four times shows a red notice in the number
                // cell. Its status cell (index 10 of 13) shows the next pass, so checknum 2 gives
                // "正在核第3遍".
                if (wlztname == "无物流" && checknum < 4)
                {
                    lvitem.SubItems[1].Text = "疑似无物流，待系统自动核完四遍后，才会显示单号，请稍后刷新";
                    lvitem.SubItems[1].BackColor = Color.Red;
                    lvitem.SubItems[1].ForeColor = Color.White;
                    lvitem.SubItems[lvitem.SubItems.Count - 3].Text = "正在核第" + (checknum + 1) + "遍";
                    lvitem.SubItems[lvitem.SubItems.Count - 3].ForeColor = Color.Gray;
                }
                // Name stores the qid, which the detail menu item parses as a long.
                lvitem.Name = qid;
                listView.Items.Add(lvitem);
            }

            var nowctl = tabControl1.TabPages[tabindex].Controls;
            // Each load builds a fresh ListView and swaps it in as the page's only control; the old
            // one is disposed.
            if (nowctl.Count > 0) { var old = nowctl[0]; nowctl.RemoveAt(0); old.Dispose(); }
            // The handlers are attached to the new list only; the old one was disposed above.
            listView.DoubleClick += new EventHandler(this.listView_DoubleClick);
            nowctl.Add(listView);

            // The context menu is shared by all tabs, and its handlers read the target ListView
            // from Tag, so they act on the list loaded last, which belongs to the tab just
            // switched to or refreshed.
            contextMenuStrip1.Tag = listView;
            listView.ContextMenuStrip = this.contextMenuStrip1;
            listView.ItemMouseHover += new ListViewItemMouseHoverEventHandler(this.listView_ItemMouseHover);

            // Rows 1, 3, 5 and so on (zero-based) get a pale green background. Red cells are
            // skipped so the no-tracking notice keeps its red background.
            for (int i = 0; i < listView.Items.Count; i++)
            {
                if (i % 2 == 1)
                {
                    for (int j = 0; j < listView.Items[i].SubItems.Count; j++)
                    {
                        if (listView.Items[i].SubItems[j].BackColor != Color.Red)
                        {
                            listView.Items[i].SubItems[j].BackColor = Color.FromArgb(245, 255, 250);
                        }
                    }
                }
            }

            // The page count is returned to the caller, which uses it to fill the page combo.
            int totalPage = int.Parse("" + obj["msg"]["totalpage"]);
            return totalPage;
        }

        private void listView_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
        }

        /// <summary>
        /// The detail handler takes its list from the menu's Tag, not from the sender.
        /// </summary>
        private void listView_DoubleClick(object sender, EventArgs e)
        {
            详细物流信息XToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Adds the integers 1..totalPage; a count of 0 or -1 leaves the list empty. The selected
        /// page's Text is parsed back when a page is picked.
        /// </summary>
        private void fillFanye(int totalPage)
        {
            comboBox_fanye.Items.Clear();
            for (int pageno = 1; pageno <= totalPage; pageno++)
            {
                comboBox_fanye.Items.Add(pageno);
            }
        }

        /// <summary>
        /// Title templates with a {0} slot, captured in Load.
        /// </summary>
        private string _tab1TitleFormat;
        private string _tab2TitleFormat;
        private string _tab3TitleFormat;
        private string _tab4TitleFormat;
        private string _tab5TitleFormat;
        private string _tab6TitleFormat;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A newly selected tab always opens at page 1, and its page list is rebuilt.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i_totalpage = loadData(tabControl1.SelectedIndex, 1);
            fillFanye(i_totalpage);
        }

        /// <summary>
        /// Reloads the chosen page without rebuilding the page list; unparsable text gives 0, which
        /// becomes page 1.
        /// </summary>
        private void comboBox_fanye_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            int pageNo = 1;
            int.TryParse(comboBox_fanye.Text, out pageNo);
            if (pageNo == 0) { pageNo = 1; }
            _ = loadData(tabControl1.SelectedIndex, pageNo);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Both paging buttons pass the page combo to Form2's helpers.
        /// </summary>
        private void button_shangyiye_Click(object sender, EventArgs e)
        {
            _form2.shangyiye(comboBox_fanye);
        }

        private void button_xiayiye_Click(object sender, EventArgs e)
        {
            _form2.xiayiye(comboBox_fanye);
        }

        /// <summary>
        /// Opens a modal detail window for the first selected row only, using the qid stored in
        /// Name; with no selection it does nothing.
        /// </summary>
        private void 详细物流信息XToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var lv = contextMenuStrip1.Tag as ListView;
            if (lv.SelectedItems.Count <= 0) return;
            var selectedItem = lv.SelectedItems[0];
            Form_wlxx wlxx_form = new Form_wlxx(_taskname, long.Parse(selectedItem.Name), _form2._form1);
            wlxx_form.ShowDialog();
        }

        /// <summary>
        /// Copies the number column of every selected row to the clipboard, one per line, and
        /// reports how many were copied.
        /// </summary>
        private void 复制选中单号CToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var lv = contextMenuStrip1.Tag as ListView;
            if (lv.SelectedItems.Count <= 0) return;
            StringBuilder sb = new StringBuilder();
            int copyCount = 0;
            foreach (ListViewItem item in lv.SelectedItems)
            {
                string fyNo = item.SubItems[1].Text.Trim();
                sb.AppendLine(fyNo);
                copyCount++;
            }
            Clipboard.SetText(sb.ToString());
            MessageBox.Show("恭喜！成功复制 " + copyCount + " 个单号", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void comboBox_sort_SelectedIndexChanged(object sender, EventArgs e)
        {
            //无果，用comboBox_fanye.SelectedIndex=0;，set方法会触发查询
            if (comboBox_fanye.SelectedIndex > 0) { comboBox_fanye.SelectedIndex = 0; return; }

            // When the page combo is already at index 0 or empty, setting the index raises no
            // event, so the reload is called directly; empty text falls back to page 1.
            comboBox_fanye_SelectedIndexChanged(new object(), null);
        }

        /// <summary>
        /// The query values come from the state set by refresh and loadData: _his, the last row's
        /// _kdgs and the last _sort.
        /// </summary>
        private void button_outToExcel_Click(object sender, EventArgs e)
        {
            #region 使用GET方式组合参数
            string getStr = "Export.aspx?taskname={taskname}&tabi={tabi}&his={his}&com={com}&sort={sort}";
            getStr = getStr.Replace("{taskname}", _taskname);
            getStr = getStr.Replace("{tabi}", "" + tabControl1.SelectedIndex);
            getStr = getStr.Replace("{his}", "" + _his);
            getStr = getStr.Replace("{com}", "" + _kdgs);
            getStr = getStr.Replace("{sort}", "" + _sort);
            #endregion

            //获取当前TabPage，选择的查询类型  ([0-9]+) 只获取数字
            string strNum = Regex.Match(tabControl1.SelectedTab.Text, "(\\d+)", RegexOptions.Compiled).Groups[1].Value;
            if (int.Parse(strNum) <= 0)
            {
                MessageBox.Show("抱歉！无单可导", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Opens a modal download dialog with the full URL, the task name, the tab title and
            // the row count.
            var downExcelForm = new Form_downExcel("http://tracking-cloud.example/" + getStr, new string[] { _taskname }, tabControl1.SelectedTab.Text, _form2._form1, int.Parse(strNum));
            downExcelForm.ShowDialog();
        }

        /// <summary>
        /// Every DrawItem call repaints all tabs. The selected tab gets a light gray fill, and each
        /// title is split into its text, drawn in black, and its digits, drawn in red just after
        /// the measured width of the text.
        /// </summary>
        private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
            StringFormat sf = new StringFormat();
            for (int i = 0; i < this.tabControl1.TabPages.Count; i++)
            {
                Rectangle oRectangle = this.tabControl1.GetTabRect(i);
                if (i == this.tabControl1.SelectedIndex)
                {
                    e.Graphics.FillRectangle(Brushes.LightGray, oRectangle);//选项卡被选中后的背景
                }
                // The text starts 8 px right and 6 px below the tab's corner.
                Rectangle _TabTextArea = new Rectangle(oRectangle.X + 8, oRectangle.Y + 6, oRectangle.Width, oRectangle.Height);

                //匹配字符串中的数字
                string fullstr = tabControl1.TabPages[i].Text;
                string numstr = Regex.Match(fullstr, "(\\d+)", RegexOptions.Compiled).Groups[1].Value;
                // For "已签收7", numstr is "7" and wordstr is "已签收".
                string wordstr = fullstr.Replace(numstr, "");

                Font tabfont = new Font("宋体", 10);



                //计算选项卡中中文部分的宽度
                Graphics g = this.CreateGraphics();
                SizeF sizeword = g.MeasureString(wordstr, tabfont);
                int swordlen = Convert.ToInt32(System.Math.Ceiling(sizeword.Width));

                // The digits start where the measured text ends, pulled 2 px left toward it.
                Rectangle _TabTextAreanum = new Rectangle(_TabTextArea.X + swordlen - 2, _TabTextArea.Y, _TabTextArea.Width, _TabTextArea.Height);

                e.Graphics.DrawString(wordstr, tabfont, Brushes.Black, _TabTextArea, sf);
                e.Graphics.DrawString(numstr, tabfont, Brushes.Red, _TabTextAreanum.X, _TabTextAreanum.Y, sf);
                g.Dispose();
                tabfont.Dispose();
            }
            sf.Dispose();

        }

        /// <summary>
        /// 导出到ExcelToolStripMenuItem_Click
        /// </summary>
        private void 导出到ExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button_outToExcel_Click(sender, e);
        }

        /// <summary>
        /// After confirmation, asks the server to re-query all no-tracking numbers and shows its
        /// reply.
        /// </summary>
        private void 无物流ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确实要对该任务所有的无物流单重查？", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            string rlt = _form2._form1._httpClient.Post("http://tracking-cloud.example/TaskDetails.aspx", "act=wwlrequery" + "&taskname=" + _taskname, "");
            if (Utils.jsonReturnError(rlt)) return;
            var json = JObject.Parse(rlt);
            string msg = "" + json["msg"];
            MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Index 4 is the no-tracking tab. The change raises SelectedIndexChanged, which loads
            // that tab, and the refresh below then reloads the counts and the page.
            tabControl1.SelectedIndex = 4;
            button_shuaxin_Click(new object(), null);
        }

        /// <summary>
        /// After confirmation, asks the server to re-query every number, shows its reply, closes
        /// this form and calls Form2's button2 handler.
        /// </summary>
        private void 全部AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确实要对该任务所有单重查？", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            string rlt = _form2._form1._httpClient.Post("http://tracking-cloud.example/TaskDetails.aspx", "act=allrequery" + "&taskname=" + _taskname, "");
            if (Utils.jsonReturnError(rlt)) return;
            var json = JObject.Parse(rlt);
            string msg = "" + json["msg"];
            MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Close();
            _form2.button2_Click(null, null);
        }
    }
}
