/*
 * Drives the spreadsheet import window against the tracking back end. Each test writes a sheet
 * into Dir, picks it through the window's file dialog, parses it into per-carrier batches and, in
 * the later tests, publishes those batches as tasks. Parse builds on Choose, which builds on
 * Sheet, so every test writes its file, then chooses it, then parses. The assertions treat the
 * list Modal returns as the texts of the messages a step raised.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;
using static MimeNia.Tests.Ui;

namespace MimeNia.Tests
{
    public class InputExcelTests
    {
        /// <summary>Writes rows of comma-separated cells as name: .CSV in encoding, else .XLS or .XLSX.</summary>
        static string Sheet(string name, string encoding, params string[] rows)
        {
            var path = Path.Combine(Dir, name);
            // CSV rows are joined with CRLF and written in the named encoding, so the same rows
            // can be tried as UTF-8 and as GBK. For workbooks the encoding argument is not used.
            if (name.EndsWith(".CSV"))
            {
                File.WriteAllText(path, string.Join("\r\n", rows), Encoding.GetEncoding(encoding));
                return path;
            }
            // The extension picks the format: .XLS gives the older binary HSSF workbook, and any
            // other name gives an XSSF .xlsx workbook.
            IWorkbook workbook = name.EndsWith(".XLS") ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook();
            var sheet = workbook.CreateSheet("Sheet1");
            for (int i = 0; i < rows.Length; i++)
            {
                var row = sheet.CreateRow(i);
                // An empty string makes a row with no cells, which gives the missing-header test
                // its blank first row.
                var cells = rows[i] == "" ? new string[0] : rows[i].Split(',');
                for (int j = 0; j < cells.Length; j++) row.CreateCell(j).SetCellValue(cells[j]);
            }
            using (var fs = File.Create(path)) workbook.Write(fs);
            return path;
        }

        /// <summary>
        /// Opens the import window under a fresh Form2 and Form1, clicks button1 and hands path to
        /// the file dialog through Modal's file argument. messages receives whatever choosing
        /// reported, such as an encoding or header error.
        /// </summary>
        static Form_inputExcel Choose(string path, out List<string> messages)
        {
            var form = new Form_inputExcel(new Form2(new Form1()));
            form.Show();
            messages = Modal(() => Click(form, "button1"), file: path);
            return form;
        }

        /// <summary>
        /// Parsing must raise no message here, so tests that start from Parse only work with sheets
        /// whose header names are preselected without help.
        /// </summary>
        static Form_inputExcel Parse(string path)
        {
            var form = Choose(path, out _);
            Assert.Empty(Modal(() => Click(form, "button_jiexi")));
            return form;
        }

        /// <summary>
        /// Returns one column panel's radio buttons in control order. panel1 picks the carrier
        /// column, panel2 the number column and panel3 the order-number column, as the refusal
        /// messages in ParseChecksTheChosenColumns show.
        /// </summary>
        static List<RadioButton> Radios(Form form, string panel) => Get<Panel>(form, panel).Controls.Cast<RadioButton>().ToList();
        static List<ListView> Lists(Form form) => Get<Panel>(form, "panel_listview").Controls.Cast<ListView>().ToList();
        /// <summary>
        /// Each parsed batch gets controls in panel_kdgsCombobox named by prefix plus batch index,
        /// so combobox_0 and textBox_sfphone_0 belong to the first batch.
        /// </summary>
        static T Batch<T>(Form form, string name, int i) where T : Control => (T)Get<Panel>(form, "panel_kdgsCombobox").Controls[name + i];

        [Fact]
        public void OpensWithCarriersAndPayment()
        {
            // Form2's button1 opens the task-creation window. Its carrier combo is bound to a
            // DataTable, and its payment control shows the two jinbi balances, which are zero from
            // the back end used here.
            Run(() =>
            {
                var form2 = new Form2(new Form1());
                form2.Show();
                DataRowCollection rows = null;
                string[] payment = null;
                Modal(() => Click(form2, "button1"), form =>
                {
                    rows = ((DataTable)Get<ComboBox>(form, "comboBox_kdgs").DataSource).Rows;
                    var zffs = Get<UserControl_zffs>(form, "userControl_zffs1");
                    payment = new[] { zffs.zffs, Get<Label>(zffs, "label_jinbi").Text };
                    form.Close();
                });
                // Eight rows: a blank entry with an empty name first, then the carriers, with
                // shunfeng as the first real one.
                Assert.Equal(8, rows.Count);
                Assert.Equal("", rows[0]["name"]);
                Assert.Equal("shunfeng", rows[1]["code"]);
                Assert.Equal(new[] { "shoufei", "收费金币余额 0，今日金币余额 0" }, payment);
            });
        }

        [Theory]
        [InlineData("Utf8.CSV", "utf-8")]
        [InlineData("Gbk.CSV", "gbk")]
        [InlineData("Old.XLS", null)]
        [InlineData("New.XLSX", null)]
        public void ChooseOffersTheHeadersAndParseReadsTheRows(string name, string encoding)
        {
            Run(() =>
            {
                // Each of the four formats must give the same result from the same rows.
                var path = Sheet(name, encoding, "备注,快递公司名称,运单号,订单号", "x,中通,75001,T1", "y,中通,75002,T2");
                var form = Choose(path, out _);
                // The header cells are offered as choices, with 无 added at the end. 快递公司名称, 运单号
                // and 订单号 are preselected as the carrier, number and order-number columns.
                Assert.Equal(new[] { "备注", "快递公司名称", "运单号", "订单号", "无" }, Radios(form, "panel1").Select(r => r.Text));
                Assert.Equal("快递公司名称", Radios(form, "panel1").Single(r => r.Checked).Text);
                Assert.Equal("运单号", Radios(form, "panel2").Single(r => r.Checked).Text);
                Assert.Equal("订单号", Radios(form, "panel3").Single(r => r.Checked).Text);
                Modal(() => Click(form, "button_jiexi"));
                var list = Lists(form).Single();
                // A batch is titled by carrier, underscore, batch index and count, so both 中通 rows
                // form batch 0 with 2 numbers.
                Assert.Equal("中通_0(2条)", list.Columns[0].Text);
                Assert.Equal(new[] { "75001", "75002" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            });
        }

        [Fact]
        public void ChooseReportsAnUnknownEncodingAndAMissingHeader()
        {
            Run(() =>
            {
                // Latin.CSV holds only ASCII text, yet choosing it is refused as an unknown
                // encoding.
                Choose(Sheet("Latin.CSV", "utf-8", "company,number", "zto,1"), out var messages);
                Assert.Equal(new[] { "未知的文件编码，若屡次出现该错误，请与客服联系" }, messages);
                // Empty.XLSX has a blank first row, which counts as having no header row.
                Choose(Sheet("Empty.XLSX", null, "", "中通,1"), out messages);
                Assert.Equal(new[] { "抱歉！没有检测到标题行" }, messages);
            });
        }

        [Fact]
        public void ParseChecksTheChosenColumns()
        {
            Run(() =>
            {
                // With these headers the window preselects panel1[0], panel2[1] and panel3[2].
                // Each step below unsets or moves one choice and expects the matching refusal.
                var path = Sheet("Columns.CSV", "utf-8", "快递公司,快递单号,订单编号", "中通,1,T1");
                var form = Choose(path, out _);
                Func<string> parse = () => Modal(() => Click(form, "button_jiexi")).Single();
                Radios(form, "panel1")[0].Checked = false;
                Assert.Equal("请选择 快递公司 所在的列", parse());
                Radios(form, "panel1")[0].Checked = true;
                Radios(form, "panel2")[1].Checked = false;
                Assert.Equal("请选择 快递单号 所在的列", parse());
                // Index 0 in panel2 is the carrier's column, so carrier and number now point at
                // the same column.
                Radios(form, "panel2")[0].Checked = true;
                Assert.Equal("快递公司 和 快递单号，怎么可能是同一列呢？", parse());
                Radios(form, "panel2")[1].Checked = true;
                // The order-number choice only counts once checkBox_tradeno is ticked, which also
                // makes panel3 visible.
                Get<CheckBox>(form, "checkBox_tradeno").Checked = true;
                Assert.True(Get<Panel>(form, "panel3").Visible);
                Radios(form, "panel3")[2].Checked = false;
                Assert.Equal("您勾选了附带订单编号，那么请选择 订单编号 所在的列", parse());
                Radios(form, "panel3")[0].Checked = true;
                Assert.Equal("快递公司 和 订单编号，怎么可能是同一列呢？", parse());
                Radios(form, "panel3")[1].Checked = true;
                Assert.Equal("快递单号 和 订单编号，怎么可能是同一列呢？", parse());
                Radios(form, "panel3")[2].Checked = true;
                // Holding the file open with FileShare.None makes parsing fail, so parsing opens
                // the file again rather than working only from what Choose read.
                using (File.Open(path, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    Assert.StartsWith("表格打开失败，必须先关闭表格。", parse());
                }
            });
        }

        [Fact]
        public void ParseGroupsAndSplitsByCarrier()
        {
            Run(() =>
            {
                // The cell A1+A2 splits into two numbers, and the quoted cell with a line break
                // gives B1 and B2. The blank carrier cell goes to 空白, and the 中通 row with no
                // number adds nothing, so 中通 keeps 2. Groups keep the order in which their
                // carriers first appear.
                var form = Parse(Sheet("Groups.CSV", "utf-8", "快递公司,快递单号", "中通,A1+A2", "顺丰,\"B1\nB2\"", ",C1", "中国邮政,D1", "中通,", "圆通,E1"));
                Assert.Equal(new[] { "中通_0(2条)", "顺丰_0(2条)", "空白_0(1条)", "中国邮政_0(1条)", "圆通_0(1条)" }, Lists(form).Select(l => l.Columns[0].Text));
                Assert.Equal(new[] { "B1", "B2" }, Lists(form)[1].Items.Cast<ListViewItem>().Select(i => i.Text));
                // Carrier names map to back-end codes, and 空白 maps to the empty value.
                Assert.Equal(new object[] { "zhongtong", "shunfeng", "", "youzhengguonei", "yuantong" }, Enumerable.Range(0, 5).Select(i => Batch<ComboBox>(form, "combobox_", i).SelectedValue));
                // The phone box is enabled for the 中通 and 顺丰 batches but not for 中国邮政, and the 顺丰
                // box starts with placeholder text.
                Assert.Equal(new[] { true, true, false }, new[] { 0, 1, 3 }.Select(i => Batch<TextBox>(form, "textBox_sfphone_", i).Enabled));
                Assert.Equal("寄件人电话后4位", Batch<TextBox>(form, "textBox_sfphone_", 1).Text);

                // Choosing 无 as the carrier column puts all seven numbers (A1, A2, B1, B2, C1, D1
                // and E1) into one 无 batch.
                Radios(form, "panel1").Last().Checked = true;
                Modal(() => Click(form, "button_jiexi"));
                Assert.Equal("无_0(7条)", Lists(form).Single().Columns[0].Text);
            });
        }

        [Fact]
        public void BatchesHoldAtMost10000Numbers()
        {
            Run(() =>
            {
                var form = new Form_inputExcel(new Form2(new Form1()));
                // 20001 numbers split into batches of at most 10000: 圆通_0 and 圆通_1 hold 10000 each
                // and 圆通_2 holds the last one. Order is kept, so batch 1 starts at Y10000.
                var dic = new Dictionary<string, List<string>> { { "圆通", Enumerable.Range(0, 20001).Select(i => "Y" + i).ToList() } };
                var batches = (Dictionary<string, List<string>>)Call(form, "zidianChaifen", dic);
                Assert.Equal(new[] { "圆通_0", "圆通_1", "圆通_2" }, batches.Keys);
                Assert.Equal(new[] { 10000, 10000, 1 }, batches.Values.Select(b => b.Count));
                Assert.Equal("Y10000", batches["圆通_1"][0]);
            });
        }

        [Fact]
        public void PublishSendsEachBatchMarksItAndCloses()
        {
            Run(() =>
            {
                var form = Parse(Sheet("Publish.XLSX", null, "快递公司,快递单号", "中通,ZT5", "顺丰,SF5"));
                var form2 = Get<Form2>(form, "_form2");
                // Two batches give two tasks. On full success the window reports the counts and
                // disposes itself.
                var messages = Modal(() => Click(form, "button_fabu"));
                Assert.Equal(new[] { "发布情况：成功 2 个任务，失败 0 个任务。" }, messages);
                Assert.True(form.IsDisposed);
                var tasks = Get<ListView>(form2, "listView1").Items;
                // Form2's reloaded list shows the newest task first, so 顺丰, sent second, sits
                // above 中通.
                Assert.Equal(new[] { "顺丰", "中通" }, new[] { tasks[0].SubItems[1].Text, tasks[1].SubItems[1].Text });
            });
        }

        [Fact]
        public void PublishSendsTradenoAndOnlyTypedPhoneDigits()
        {
            Run(() =>
            {
                // With the order column ticked, each number is sent as number|order number, one
                // per line, so Z6 and Z7 both carry T6; the back end splits each line at the bar.
                var form = Choose(Sheet("Tradeno.CSV", "utf-8", "快递公司,快递单号,订单编号", "中通,Z6+Z7,T6", "顺丰,S6,T8"), out _);
                Get<CheckBox>(form, "checkBox_tradeno").Checked = true;
                Modal(() => Click(form, "button_jiexi"));
                Batch<TextBox>(form, "textBox_sfphone_", 1).Text = "1234";
                // Record captures the request bodies sent while publishing, and only the
                // task.create ones are kept.
                var sent = Record(() => Modal(() => Click(form, "button_fabu"))).Where(b => b.Contains("task.create")).ToList();
                Assert.Equal(2, sent.Count);
                Assert.Contains("&kdgs=zhongtong&kddh=Z6|T6\r\nZ7|T6&note=&sfphone=", sent[0]);
                // Only the typed 1234 is sent as sfphone; the untouched 中通 box sends an empty
                // value, not its text.
                Assert.EndsWith("&sfphone=", sent[0]);
                Assert.EndsWith("&kddh=S6|T8&note=&sfphone=1234", sent[1]);
                Assert.StartsWith("act=task.create&zffs=shoufei&", sent[1]);
            });
        }

        [Fact]
        public void PublishStopsAllWhenABatchHasNoCarrier()
        {
            Run(() =>
            {
                var form = Parse(Sheet("NoCarrier.CSV", "utf-8", "快递公司,快递单号", "中通,Z8", "火星快递,X8"));
                // 火星快递 matches no carrier, so its combo stays empty and publishing stops before
                // any request, even the one for the valid 中通 batch.
                var sent = Record(() => Assert.Equal(new[] { "火星快递_0(1条) 对应的快递公司没选" }, Modal(() => Click(form, "button_fabu"))));
                Assert.Empty(sent);
                Assert.True(Get<Button>(form, "button_fabu").Enabled);
            });
        }

        [Fact]
        public void AFailedBatchIsMarkedAndKeepsTheWindowOpen()
        {
            // kdgs.txt is read before Run and restored in finally, because the test removes the
            // yunda line mid-test.
            var kdgs = Path.Combine(Dir, "kdgs.txt");
            var carriers = File.ReadAllText(kdgs);
            Run(() =>
            {
                var form = Parse(Sheet("Fail.CSV", "utf-8", "快递公司,快递单号", "中通,Z9", "韵达,Y9"));
                // The back end rereads kdgs.txt on every create, so dropping the yunda line after
                // parsing makes only the 韵达 batch fail, with the back end's unknown-carrier
                // message.
                File.WriteAllLines(kdgs, carriers.Split('\n').Where(l => !l.StartsWith("yunda")));
                try
                {
                    var messages = Modal(() => Click(form, "button_fabu"));
                    Assert.Equal(new[] { "未知的快递公司：yunda", "发布情况：成功 1 个任务，失败 1 个任务。" }, messages);
                }
                finally { File.WriteAllText(kdgs, carriers); }
                Assert.False(form.IsDisposed);
                // On partial failure the window stays open, both batches get a picture box and
                // every batch list is disabled.
                Assert.Equal(2, form.Controls.OfType<PictureBox>().Count());
                Assert.All(Lists(form), l => Assert.False(l.Enabled));
            });
        }

        [Fact]
        public void TemplateExampleOpens()
        {
            Run(() =>
            {
                var form = new Form_inputExcel(new Form2(new Form1()));
                form.Show();
                ListView example = null;
                // The example link opens a form listing the expected column headers with two
                // sample rows.
                Modal(() => Call(form, "linkLabel_excelEg_LinkClicked", null, null), f => { example = Get<ListView>(f, "listView1"); f.Close(); });
                Assert.Equal(new[] { "快递公司", "快递单号", "订单编号" }, example.Columns.Cast<ColumnHeader>().Select(c => c.Text));
                Assert.Equal(2, example.Items.Count);
            });
        }
    }
}
