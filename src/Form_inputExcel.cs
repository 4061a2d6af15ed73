/*
 * Reads a CSV, xls or xlsx sheet of carrier names and tracking numbers, groups the numbers by
 * carrier into batches, and publishes each batch under a carrier code the user picks. Choosing a
 * file reads only its header row and fills three panels with one radio button per column. Parsing
 * reopens the file, reads every data row at the chosen column indices into a dictionary keyed by
 * carrier text, splits it into batches, and builds a list view, a carrier combo box and a phone
 * text box for each batch. Publishing walks the list views in order and finds each one's combo box
 * and text box by a shared numeric name suffix. The file path, name and detected encoding carry
 * over from choosing to parsing. The buttons' Enabled flags hold the order choose, parse, publish.
 */
using LumenWorks.Framework.IO.Csv;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MimeNia.Properties;

namespace MimeNia
{
    public partial class Form_inputExcel : Form
    {
        /// <summary>
        /// Placeholder put in a batch's phone box when that box is enabled; publishing removes it,
        /// so an untouched box sends an empty string.
        /// </summary>
        private const string SFPHONE_TIP = "寄件人电话后4位";
        /// <summary>
        /// Upper bound on tracking numbers per batch, and so per publish request; zidianChaifen
        /// cuts each carrier's list at this size.
        /// </summary>
        private const int REQUEST_MAX_COUNT = 10000;
        /// <summary>
        /// Encoding name found for a CSV when it is chosen ("utf-8" or "gbk"), reused when parsing
        /// reopens it; it is not set for Excel files.
        /// </summary>
        private string _excelEncoding;
        /// <summary>
        /// Lowercased full path, used only for the case-insensitive extension tests.
        /// </summary>
        private string _excelFilename;
        private string _excelPath;
        /// <summary>
        /// Owner form whose _form1._httpClient is used for every request and whose button2_Click
        /// runs after each successful publish and on close.
        /// </summary>
        private Form2 _form2;

        public Form_inputExcel(Form2 form2)
        {
            InitializeComponent();

            this._form2 = form2;
        }

        private void Form_inputExcel_Load(object sender, EventArgs e)
        {
            // When Form1.IsYanGe is set, the payment-method label and control are hidden.
            if (Form1.IsYanGe)
            {
                label1.Visible = false;
                userControl_zffs1.Visible = false;
            }

            // Fills the hidden comboBox_kdgs, which is a template: parsing copies its DataTable
            // source and display/value members into every per-batch combo box, so that source must
            // be a DataTable.
            Utils.kdgsComboboxFill(_form2._form1._httpClient, comboBox_kdgs);
            userControl_zffs1.init(_form2._form1._httpClient);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            var ofd = new OpenFileDialog();
            ofd.Filter = "excel表格(*.xls;*.xlsx;*.csv)|*.xls;*.xlsx;*.csv";
            if (ofd.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            try
            {
                using (var fs = ofd.OpenFile())
                {
                    // The name is lowercased so the extension tests ignore case. The path is kept
                    // as chosen in _excelPath because parsing reopens the file by it. Parsing waits
                    // until this file's headers have been read.
                    this._excelFilename = ofd.FileName.ToLower();
                    this._excelPath = ofd.FileName;
                    button_jiexi.Enabled = false;
                    string[] headArray;
                    #region 解析csv文件
                    if (this._excelFilename.EndsWith(".csv"))
                    {
                        // The whole CSV is decoded as UTF-8 first; the stream is rewound after
                        // each trial read so the next reader starts at byte 0.
                        var htmlStr = new StreamReader(fs, Encoding.UTF8).ReadToEnd();
                        fs.Position = 0;
                        // The character '号' serves as the detection test: if it survives UTF-8
                        // decoding the file is taken as UTF-8, otherwise GBK is tried, and a file
                        // where neither decoding contains it is rejected.
                        if (htmlStr.Contains("号"))
                        {
                            this._excelEncoding = "utf-8";
                        }
                        else
                        {
                            htmlStr = new StreamReader(fs, Encoding.GetEncoding("gbk")).ReadToEnd();
                            fs.Position = 0;
                            if (htmlStr.Contains("号"))
                            {
                                this._excelEncoding = "gbk";
                            }
                            else
                            {
                                MessageBox.Show("未知的文件编码，若屡次出现该错误，请与客服联系", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                        }

                        // Only the first line is used as the header; it is split on plain commas,
                        // so the radio index of a column equals its position in that line.
                        var titleStr = htmlStr.Split('\n')[0].Trim().Replace("\r", "");
                        headArray = titleStr.Split(',');
                    }
                    #endregion

                    #region excel文件
                    else
                    {
                        IWorkbook workbook = null;
                        if (this._excelFilename.EndsWith(".xlsx"))
                        {
                            workbook = new XSSFWorkbook(fs);
                        }
                        else if (this._excelFilename.EndsWith(".xls"))
                        {
                            workbook = new HSSFWorkbook(fs);
                        }

                        // Only the first visible sheet is read, and its first physical row is the
                        // header.
                        var sheet = workbook.GetSheetAt(workbook.FirstVisibleTab);
                        var headerRow = sheet.GetRow(sheet.FirstRowNum); //第一行
                        List<string> list = new List<string>();
                        // LastCellNum is one past the last cell index, so j covers every column; a
                        // missing cell becomes an empty header so later columns keep their
                        // positions.
                        for (int j = 0; j < headerRow.LastCellNum; j++)
                        {
                            var cell = headerRow.GetCell(j);
                            var cellValue = "";
                            if (cell != null)
                            {
                                // Forcing the cell to string type lets numeric or date headers be
                                // read as text instead of throwing on StringCellValue.
                                cell.SetCellType(CellType.String);
                                cellValue = cell.StringCellValue;
                            }
                            list.Add(cellValue);
                        }
                        headArray = list.ToArray();
                    }
                    #endregion

                    if (headArray.Count() <= 0)
                    {
                        MessageBox.Show("抱歉！没有检测到标题行", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // The carrier panel gets one extra last option "无" for sheets with no carrier
                    // column; parsing recognises it by its index being the panel's last.
                    var headArray1 = new string[] { };
                    if (headArray.Count() > 0)
                    {
                        var list = headArray.ToList();
                        list.Add("无");
                        headArray1 = list.ToArray();
                    }
                    // Carrier, tracking and order-number panels share the same header list, so a
                    // radio's suffix index is a column index in every panel.
                    addRadioInPanel(headArray1, panel1, new string[] { "快递公司", "物流公司", "快递公司名称", "物流公司名称" });

                    addRadioInPanel(headArray, panel2, new string[] { "快递单号", "运单号", "物流单号" });

                    addRadioInPanel(headArray, panel3, new string[] { "订单编号", "订单号", "交易号" });

                    button_jiexi.Enabled = true;

                    label_kdgs.Visible = true;
                    label_kddh.Visible = true;

                    checkBox_tradeno.Visible = true;
                }
            }
            catch (IOException exception)
            {
                MessageBox.Show("表格打开失败，必须先关闭表格。\r\n错误详情：" + exception.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Rebuilds the panel with one radio per header, named panelName_radio_N with N the
        /// header's position; parsing reads the column index back from that suffix.
        /// </summary>
        private void addRadioInPanel(string[] headArray, Panel panel, string[] autoSelectArray)
        {
            panel.Controls.Clear();
            int num = 0;
            foreach (string head in headArray)
            {
                RadioButton radio = new RadioButton();
                panel.Controls.Add(radio);

                radio.Name = panel.Name + "_radio_" + num;
                radio.Text = head;

                // A header containing any of the hint words is checked; since checking a radio
                // unchecks the others in its panel, the last matching header stays selected.
                foreach (var autoSelect in autoSelectArray)
                {
                    if (radio.Text.Contains(autoSelect))
                    {
                        radio.Checked = true;
                        break;
                    }
                }

                //自动计算 radio 的X坐标
                int x = 0;
                int width = 0;
                // Each radio is placed 10 pixels right of the previous one, found by name; the
                // first has no predecessor and lands at x = 10, and a previous width of 60 at x =
                // 10 puts the next at x = 80.
                string preControlName = panel.Name + "_radio_" + (num - 1);
                var preControlArray = panel.Controls.Find(preControlName, false);
                if (preControlArray.Length == 1)
                {
                    x = preControlArray[0].Location.X;
                    width = preControlArray[0].Width;
                }
                radio.Location = new Point(x + width + 10, 0);
                // AutoSize is set after placement, so the width read for the next radio is this
                // radio's sized width.
                radio.AutoSize = true;
                num++;
            }
        }

        private void button_jiexi_Click(object sender, EventArgs e)
        {
            // Parsing again discards the previous batches and their combo boxes, so the panels
            // always show one parse result.
            panel_listview.Controls.Clear();
            panel_kdgsCombobox.Controls.Clear();

            //获取 快递公司 所在的列
            int kdgsIndex = -1;
            foreach (Control control in panel1.Controls)
            {
                var radio = control as RadioButton;
                if (radio.Checked)
                {
                    // The column index is the number after the last underscore of the checked
                    // radio's name, e.g. "panel1_radio_3" gives 3.
                    kdgsIndex = int.Parse(radio.Name.Split('_').Last());
                    break;
                }
            }
            if (kdgsIndex < 0)
            {
                MessageBox.Show("请选择 快递公司 所在的列", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            //获取 快递单号 所在的列
            int kddhIndex = -1;
            foreach (Control control in panel2.Controls)
            {
                var radio = control as RadioButton;
                if (radio.Checked)
                {
                    kddhIndex = int.Parse(radio.Name.Split('_').Last());
                    break;
                }
            }
            if (kddhIndex < 0)
            {
                MessageBox.Show("请选择 快递单号 所在的列", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            //获取 订单编号 所在的列
            int tradenoIndex = -1;
            foreach (Control control in panel3.Controls)
            {
                var radio = control as RadioButton;
                if (radio.Checked)
                {
                    tradenoIndex = int.Parse(radio.Name.Split('_').Last());
                    break;
                }
            }
            // The order-number column is checked only when the checkbox is ticked; otherwise
            // tradenoIndex is ignored.
            if (checkBox_tradeno.Checked && tradenoIndex < 0)
            {
                MessageBox.Show("您勾选了附带订单编号，那么请选择 订单编号 所在的列", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            //快递公司和快递单号 不能是同一列
            if (kdgsIndex == kddhIndex)
            {
                MessageBox.Show("快递公司 和 快递单号，怎么可能是同一列呢？", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (checkBox_tradeno.Checked && kdgsIndex == tradenoIndex)
            {
                MessageBox.Show("快递公司 和 订单编号，怎么可能是同一列呢？", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (checkBox_tradeno.Checked && kddhIndex == tradenoIndex)
            {
                MessageBox.Show("快递单号 和 订单编号，怎么可能是同一列呢？", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            //读取excel表格，并存到词典中
            Dictionary<string, List<string>> dic = new Dictionary<string, List<string>>();
            // The file is read again from the stored path, using the encoding detected when it was
            // chosen. The column indices come from that earlier header read.
            // The sheet may have been opened elsewhere since it was chosen; that is reported as on choosing.
            FileStream fs;
            try
            {
                fs = File.OpenRead(_excelPath);
            }
            catch (IOException exception)
            {
                MessageBox.Show("表格打开失败，必须先关闭表格。\r\n错误详情：" + exception.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            using (fs)
            {

                if (this._excelFilename.EndsWith(".csv"))
                {
                    using (var reader = new StreamReader(fs, Encoding.GetEncoding(this._excelEncoding)))
                    using (var csv = new CsvReader(reader, hasHeaders: true))
                    {
                        // CsvReader was created with hasHeaders true, so the header line is
                        // skipped and records are read by column position.
                        while (csv.ReadNextRecord())
                        {
                            var kdgsValue = "";
                            // The last carrier radio is the added "无" option, which has no column
                            // in the file, so every row gets "无" as its carrier.
                            if (kdgsIndex == panel1.Controls.Count - 1)
                            {
                                kdgsValue = "无";
                            }
                            else
                            {
                                kdgsValue = csv[kdgsIndex];
                            }

                            //获取单号
                            var kddh = csv[kddhIndex];
                            // A leading "=" is dropped, so a value stored as "=123456" becomes
                            // "123456".
                            if (kddh.StartsWith("="))
                            {
                                kddh = kddh.Substring(1);
                            }

                            //获取订单编号
                            var tradeno = "";
                            if (checkBox_tradeno.Checked)
                            {
                                tradeno = csv[tradenoIndex];
                            }

                            kdgsAndKddhInDic(dic, kdgsValue, kddh, tradeno);
                        }
                    }
                }

                #region 解析excel文件
                else
                {

                    IWorkbook workbook = null;
                    if (this._excelFilename.EndsWith(".xlsx"))
                    {
                        workbook = new XSSFWorkbook(fs);
                    }
                    else if (this._excelFilename.EndsWith(".xls"))
                    {
                        workbook = new HSSFWorkbook(fs);
                    }

                    var sheet = workbook.GetSheetAt(workbook.FirstVisibleTab);
                    // Data starts on the row after the header row; rows that are missing (null)
                    // are skipped entirely.
                    for (int i = sheet.FirstRowNum + 1; i <= sheet.LastRowNum; i++)
                    {
                        var kdgsValue = "";
                        var kddh = "";
                        var tradeno = "";

                        var row = sheet.GetRow(i);
                        if (row != null)
                        {
                            //获取 快递公司 内容
                            if (kdgsIndex == panel1.Controls.Count - 1)
                            {
                                kdgsValue = "无";
                            }
                            else
                            {
                                var cell = row.GetCell(kdgsIndex);
                                if (cell != null)
                                {
                                    cell.SetCellType(CellType.String);
                                    kdgsValue = cell.StringCellValue;
                                }
                            }

                            //获取 快递单号 内容
                            var cell2 = row.GetCell(kddhIndex);
                            if (cell2 != null)
                            {
                                cell2.SetCellType(CellType.String);
                                kddh = cell2.StringCellValue;
                                if (kddh.StartsWith("="))
                                {
                                    kddh = kddh.Substring(1);
                                }
                            }
                            if (checkBox_tradeno.Checked)
                            {
                                //获取 订单编号 内容
                                var cell3 = row.GetCell(tradenoIndex);
                                if (cell3 != null)
                                {
                                    cell3.SetCellType(CellType.String);
                                    tradeno = cell3.StringCellValue;
                                }
                            }

                            // Missing cells leave the carrier, number or order number empty, and
                            // kdgsAndKddhInDic decides what an empty value means.
                            kdgsAndKddhInDic(dic, kdgsValue, kddh, tradeno);
                        }
                    }
                }

                #endregion

            }


            //分割词典（防止过长）
            dic = zidianChaifen(dic);

            int j2 = 0;
            //在panel_listview 中动态创建并添加
            foreach (var kdgsName in dic.Keys)
            {
                // Each batch gets a 120-pixel list view as tall as the panel, named listview_N
                // with N counting batches from 0.
                var listview = new ListView();
                panel_listview.Controls.Add(listview);

                listview.View = View.Details;
                listview.GridLines = true;
                listview.Width = 120;
                listview.Height = panel_listview.Height;
                listview.Name = "listview_" + j2;
                listview.FullRowSelect = true;

                int x = 0;
                int width = 0;
                // List views are chained left to right 10 pixels apart: the first at x = 10, the
                // second at 140, the third at 270.
                string preControlName = "listview_" + (j2 - 1);
                var preControlArray = panel_listview.Controls.Find(preControlName, false);
                if (preControlArray.Length == 1)
                {
                    Point location = preControlArray[0].Location;
                    x = location.X;
                    width = preControlArray[0].Width;
                }
                listview.Location = new Point(x + width + 10, 0);

                int count = dic[kdgsName].Count;
                // The column header shows the batch key and its size, e.g. "中通_0(10000条)";
                // publishing shows this text when the batch has no carrier chosen.
                listview.Columns.Add(kdgsName + "(" + count + "条)", 90);
                foreach (var kddh in dic[kdgsName])
                {
                    listview.Items.Add(new ListViewItem(new[] { kddh }));
                }

                //动态创建 快递公司 combobox，并自动选择
                var combobox = new ComboBox();
                panel_kdgsCombobox.Controls.Add(combobox);
                combobox.Name = "combobox_" + j2;
                combobox.Width = listview.Width;
                combobox.Location = listview.Location;
                combobox.DropDownStyle = ComboBoxStyle.DropDownList;
                //先克隆一个 快递公司 dataTable，使combox中的数量与此相同
                var dt = comboBox_kdgs.DataSource as DataTable;
                // Each combo box gets its own copy of the template table so selections in one do
                // not move the others.
                combobox.DataSource = dt.Copy();
                combobox.DisplayMember = comboBox_kdgs.DisplayMember;
                combobox.ValueMember = comboBox_kdgs.ValueMember;

                //动态创建寄件人电话号码后4位 textbox
                var textBox_sfphone = new TextBox();
                // The phone box for batch N is named textBox_sfphone_N and sits 4 pixels under its
                // combo box.
                panel_kdgsCombobox.Controls.Add(textBox_sfphone);
                textBox_sfphone.Name = "textBox_sfphone_" + j2;
                textBox_sfphone.Width = listview.Width;
                textBox_sfphone.Location = new Point(combobox.Location.X, combobox.Location.Y + combobox.Height + 4);

                textBox_sfphone.Click += (s, x2) =>
                     {
                         var txtBox = s as TextBox;
                         txtBox.SelectAll();
                     };

                //快递公司为中通或顺丰时，寄件人电话号码enable
                combobox.SelectedIndexChanged += (s, x2) =>
                     {
                         var com = s as ComboBox;
                         // Only the carrier values "shunfeng" and "zhongtong" enable the phone box
                         // and fill it with the placeholder; any other value disables and empties
                         // it.
                         if ("shunfeng".Equals($"{com.SelectedValue}") || "zhongtong".Equals($"{com.SelectedValue}"))
                         {
                             textBox_sfphone.Enabled = true;
                             textBox_sfphone.Text = SFPHONE_TIP;
                         }
                         else
                         {
                             textBox_sfphone.Enabled = false;
                             textBox_sfphone.Text = "";
                         }
                     };

                //自动选择 快递公司
                comboboxAutoSelect(combobox, kdgsName);

                j2++;
            }

            // Publishing becomes available only after a parse has built at least the layout above.
            this.button_fabu.Enabled = true;
        }

        /// <summary>
        /// Adds one row to the dictionary: values are trimmed and double quotes are removed from
        /// the number and order number.
        /// </summary>
        private void kdgsAndKddhInDic(Dictionary<string, List<string>> dic, string kdgs, string kddh, string tradeno)
        {
            kdgs = (kdgs ?? "").Trim();
            kddh = (kddh ?? "").Replace("\"", "").Trim();
            tradeno = (tradeno ?? "").Replace("\"", "").Trim();

            // An empty carrier is grouped under "空白"; an empty tracking number drops the row.
            if (string.IsNullOrEmpty(kdgs))
            {
                kdgs = "空白";
            }
            if (string.IsNullOrEmpty(kddh))
            {
                return;
            }

            if (!dic.ContainsKey(kdgs))
            {
                dic.Add(kdgs, new List<string>());
            }

            // A cell may hold several numbers joined by '+' or line breaks; each becomes its own
            // entry with "|orderno" appended when an order number exists, so "A+B" with order "T1"
            // gives "A|T1" and "B|T1".
            var suffix = string.IsNullOrEmpty(tradeno) ? "" : "|" + tradeno;
            foreach (var item in kddh.Split(new char[] { '+', '\n' }))
            {
                dic[kdgs].Add(item.Replace("\r", "") + suffix);
            }
        }

        /// <summary>
        /// Splits each carrier's list into batches of at most REQUEST_MAX_COUNT, keyed "name_0",
        /// "name_1" and so on. For example, 25000 numbers give batches of 10000, 10000 and 5000.
        /// The input lists are emptied as their items are moved.
        /// </summary>
        private Dictionary<string, List<string>> zidianChaifen(Dictionary<string, List<string>> dic)
        {
            var dic2 = new Dictionary<string, List<string>>();
            foreach (var kdgsName in dic.Keys)
            {
                List<string> list = dic[kdgsName];
                int index = 0;
                while (list.Count > 0)
                {
                    var list2 = new List<string>();
                    for (int f = 0; f < REQUEST_MAX_COUNT; f++)
                    {
                        if (list.Count <= 0)
                        {
                            break;
                        }
                        list2.Add(list[0]);
                        list.RemoveAt(0);
                    }
                    // The key suffix makes batch names unique per carrier; they later become the
                    // list view headers and the text matched by comboboxAutoSelect.
                    dic2.Add(kdgsName + "_" + index, list2);
                    index++;
                }
            }
            return dic2;
        }

        /// <summary>
        /// Picks the first item, in list order, whose non-blank display text appears inside the
        /// lowercased carrier name, e.g. a batch key "顺丰速运_0" matches an item displayed as "顺丰";
        /// the batch suffix does not disturb the substring test.
        /// </summary>
        private void comboboxAutoSelect(ComboBox combobox, string comname)
        {
            var i = 0;
            var selected = false;
            foreach (var item in combobox.Items)
            {
                var dataRowView = item as DataRowView;
                var displaytxt = $"{dataRowView[combobox.DisplayMember]}".ToLower();
                comname = (comname ?? "").ToLower();
                if (!string.IsNullOrWhiteSpace(displaytxt) && comname.Contains(displaytxt))
                {
                    combobox.SelectedIndex = i;
                    selected = true;
                    break;
                }
                i++;
            }

            // When no display text matched, a name containing "邮政" or "邮局" falls back to the value
            // "youzhengguonei"; otherwise nothing is selected.
            if (!selected)
            {
                if (comname.Contains("邮政") || comname.Contains("邮局"))
                {
                    combobox.SelectedValue = "youzhengguonei";
                }
            }
        }

        private void button_fabu_Click(object sender, EventArgs e)
        {
            //检查是否所有 快递公司 都已选择
            int j = 0;
            // Controls keep the order they were added in, so the j-th list view pairs with
            // combobox_j; any batch without a carrier value stops the whole publish before a
            // request is sent.
            foreach (var listviewControl in panel_listview.Controls)
            {
                var listview = listviewControl as ListView;

                var comboboxs = panel_kdgsCombobox.Controls.Find("combobox_" + j, false);
                var cb = comboboxs[0] as ComboBox;
                var kdgscom = $"{cb.SelectedValue}";
                if (string.IsNullOrEmpty(kdgscom))
                {
                    var columnStr = listview.Columns[0].Text;
                    var msg = columnStr + " 对应的快递公司没选";
                    MessageBox.Show(msg, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                j++;
            }

            // failFlag stays true only if every batch succeeds; then the form closes after the
            // summary, otherwise it stays open with per-batch marks.
            var failFlag = true;
            int jj = -1;
            var succ = 0;
            var fail = 0;
            foreach (var listviewControl in panel_listview.Controls)
            {
                jj++;

                var listview = listviewControl as ListView;
                var sb = new StringBuilder();
                foreach (ListViewItem item in listview.Items)
                {
                    var kddh = item.SubItems[0].Text;
                    sb.Append(kddh + "\r\n");
                }
                // Entries are joined with CRLF and the trailing line break is removed, so a batch
                // of "A", "B" is sent as "A\r\nB".
                var kddhStr = sb.ToString().TrimEnd('\n', '\r');

                var comboboxs = panel_kdgsCombobox.Controls.Find("combobox_" + jj, false);
                var cb = comboboxs[0] as ComboBox;

                var sfphoneContrls = panel_kdgsCombobox.Controls.Find("textBox_sfphone_" + jj, false);
                var sfphone = sfphoneContrls[0] as TextBox;

                var kdgscom = $"{cb.SelectedValue}";
                // Each batch is one request with the chosen payment method, carrier value, joined
                // numbers and the phone box text minus the placeholder.
                if (Form_create.fabu(userControl_zffs1.zffs, kdgscom, kddhStr, "", sfphone.Text.Replace(SFPHONE_TIP, ""), _form2._form1._httpClient))
                {
                    succ++;
                    listviewAddPic(listview, Resources.yes);
                    _form2.button2_Click(sender, e);
                }
                else
                {
                    fail++;
                    failFlag = false;
                    listviewAddPic(listview, Resources.error);
                }

            }
            // Publish stays disabled after one run; parsing again re-enables it.
            this.button_fabu.Enabled = false;
            MessageBox.Show($"发布情况：成功 {succ} 个任务，失败 {fail} 个任务。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

            if (failFlag)
            {
                Close();
            }
        }

        /// <summary>
        /// The mark is added to the form itself, so its position is the group box origin plus the
        /// list view's location, centred by half the size difference; the list view is then
        /// disabled.
        /// </summary>
        private void listviewAddPic(ListView listview, Image image)
        {
            var pb = new PictureBox();
            this.Controls.Add(pb);
            pb.Width = image.Width;
            pb.Height = image.Height;
            pb.Image = image;

            int x = groupBox2.Location.X + listview.Location.X + (listview.Width - pb.Width) / 2;
            int y = groupBox2.Location.Y + listview.Location.Y + (listview.Height - pb.Height) / 2;
            pb.Location = new Point(x, y);
            pb.BringToFront();
            listview.Enabled = false;
        }

        private void linkLabel_excelEg_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Form_excelEg form = new Form_excelEg();
            form.ShowDialog();
        }

        private void Form_inputExcel_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close, whether from publishing, the close button or the title bar, runs the
            // owner form's button2 handler.
            _form2.button2_Click(sender, e);
        }

        private void panel_listview_Scroll(object sender, ScrollEventArgs e)
        {
            // Horizontal scrolling is mirrored between the list panel and the combo panel so
            // columns and combo boxes stay aligned; AutoScrollPosition takes the positive offset
            // from the event.
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                this.panel_kdgsCombobox.AutoScrollPosition = new Point(e.NewValue, 0);
            }
        }

        private void panel_kdgsCombobox_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                this.panel_listview.AutoScrollPosition = new Point(e.NewValue, 0);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void checkBox_tradeno_CheckedChanged(object sender, EventArgs e)
        {
            var checkbox = sender as CheckBox;
            // The order-number column choice is shown only while order numbers are to be included.
            panel3.Visible = checkbox.Checked;
        }
    }
}
