/*
 * Exercises the task-detail window against the back end, with tracking records set through Wuliu
 * before each task is published. Publish sets the records, creates a 中通 task from the given
 * numbers, refreshes Form2 and returns the newest task's name; Open wraps that in a shown detail
 * window. Tests then read the current page through the list view kept in the context menu's Tag,
 * and read the tab captions, which carry each tab's count.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.XSSF.UserModel;
using Xunit;
using static MimeNia.Tests.Ui;

namespace MimeNia.Tests
{
    public class TaskDetailTests
    {
        /// <summary>
        /// Each entry is number|time|text, and the newest event decides the status. T1 and R1 stay
        /// 运输中, Q1's 已签收 makes it signed and D1's 代收点 makes it 代收. R1's 拒签 also marks it 异常件, and a
        /// number with no entry, such as N1 or P0, is 无物流.
        /// </summary>
        static readonly string[] Events =
        {
            "T1|2026-12-01 08:00:00|已揽收", "T1|2026-12-01 20:00:00|运输中",
            "Q1|2026-12-01 08:00:00|已揽收", "Q1|2026-12-02 08:00:00|派件中", "Q1|2026-12-02 12:00:00|已签收",
            "D1|2026-12-01 08:00:00|已到代收点", "R1|2026-12-01 08:00:00|拒签，已退回",
        };

        static string Publish(Form2 form2, string kddh)
        {
            Wuliu(Events);
            Assert.True(Form_create.fabu("shoufei", "zhongtong", kddh, "", "", form2._form1._httpClient));
            // The task list changes only on refresh, so button2_Click runs before the top row's
            // name is read.
            form2.button2_Click(null, null);
            return Get<ListView>(form2, "listView1").Items[0].Text;
        }

        static Form_taskDetail Open(string kddh)
        {
            var form2 = new Form2(new Form1());
            form2.Show();
            var detail = new Form_taskDetail(form2, Publish(form2, kddh), "");
            detail.Show();
            return detail;
        }

        /// <summary>
        /// The detail keeps its current page's ListView in the context menu's Tag, so this reads
        /// whichever tab is showing.
        /// </summary>
        static ListView Rows(Form detail) => (ListView)Get<ContextMenuStrip>(detail, "contextMenuStrip1").Tag;
        static string[] Column(Form detail, int i) => Rows(detail).Items.Cast<ListViewItem>().Select(r => r.SubItems[i].Text).ToArray();
        static string[] Tabs(Form detail) => Get<TabControl>(detail, "tabControl1").TabPages.Cast<TabPage>().Select(t => t.Text).ToArray();

        [Fact]
        public void DoubleClickedTaskShowsCountsAndFirstPage()
        {
            Run(() =>
            {
                var form2 = new Form2(new Form1());
                form2.Show();
                var name = Publish(form2, "T1\r\nQ1\r\nD1\r\nR1\r\nN1");
                Get<ListView>(form2, "listView1").Items[0].Selected = true;
                string[] before = null, after = null;
                Modal(() => Call(form2, "listView1_DoubleClick", null, null), detail =>
                {
                    // The title wraps the note in full-width brackets; the note is empty here.
                    Assert.Equal("任务" + name + "详情（）", detail.Text);
                    before = Tabs(detail);
                    Assert.Equal(new[] { "1", "2", "3", "4", "5" }, Column(detail, 0));
                    Assert.Single(Get<ComboBox>(detail, "comboBox_fanye").Items);
                    // Adding an event for N1 and refreshing moves it from 无物流 to 运输中, as the after
                    // counts show, because the back end rereads the records on every check.
                    Wuliu(Events.Concat(new[] { "N1|2026-12-03 08:00:00|已揽收" }).ToArray());
                    Click(detail, "button_shuaxin");
                    after = Tabs(detail);
                    detail.Close();
                });
                Assert.Equal(new[] { "全部5", "运输中2", "已签收1", "代收1", "无物流1", "异常件1" }, before);
                Assert.Equal(new[] { "全部5", "运输中3", "已签收1", "代收1", "无物流0", "异常件1" }, after);
            });
        }

        [Fact]
        public void TabsPagesAndSort()
        {
            Run(() =>
            {
                // 120 numbers at 50 a page give 3 pages: page 2 starts at serial 51 and page 3
                // holds the last 20.
                var detail = Open("T1\r\nQ1\r\n" + string.Join("\r\n", Enumerable.Range(0, 118).Select(i => "P" + i)));
                var fanye = Get<ComboBox>(detail, "comboBox_fanye");
                Assert.Equal(3, fanye.Items.Count);
                Click(detail, "button_xiayiye");
                Assert.Equal("51", Column(detail, 0)[0]);
                Click(detail, "button_xiayiye");
                Assert.Equal(20, Rows(detail).Items.Count);
                Click(detail, "button_shangyiye");
                Assert.Equal("51", Column(detail, 0)[0]);
                // Index 2 sorts by event count, descending: Q1 (3 events, serial 2), then T1 (2,
                // serial 1), then serial 3 with none.
                Get<ComboBox>(detail, "comboBox_sort").SelectedIndex = 2;
                Assert.Equal(new[] { "2", "1", "3" }, Column(detail, 0).Take(3));
                // Tab 2 is 已签收, which holds only Q1, so paging shrinks to one page.
                Get<TabControl>(detail, "tabControl1").SelectedIndex = 2;
                Assert.Equal(new[] { "Q1" }, Column(detail, 1));
                Assert.Single(fanye.Items);
            });
        }

        [Fact]
        public void SortChoicesMapToTheBackEndsSortNames()
        {
            Run(() =>
            {
                var detail = Open("T1");
                var sort = Get<ComboBox>(detail, "comboBox_sort");
                // Reads back the private _sort field for each choice; index 0 gives an empty name,
                // which orders by serial.
                var names = Enumerable.Range(0, 9).Select(i => { sort.SelectedIndex = i; return Get<string>(detail, "_sort"); });
                Assert.Equal(new[] { "", "tiaoshu_asc", "tiaoshu_desc", "fachuzhijin_asc", "fachuzhijin_desc", "shixiao_asc", "shixiao_desc", "zuixinzhijin_asc", "zuixinzhijin_desc" }, names);
            });
        }

        [Fact]
        public void DetailShowsTheParcelsEventsNewestFirst()
        {
            Run(() =>
            {
                var detail = Open("T1\r\nQ1");
                // Items[1] is Q1, whose three events must come back newest first.
                Rows(detail).Items[1].Selected = true;
                string[] events = null;
                string label = null;
                Modal(() => Call(detail, "listView_DoubleClick", null, null), f =>
                {
                    events = Get<ListView>(f, "listView1").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
                    label = Get<Label>(f, "label_kddh").Text;
                    f.Close();
                });
                Assert.Equal(new[] { "已签收", "派件中", "已揽收" }, events);
                Assert.Equal("单号：Q1    公司：中通    状态：已签收", label);
            });
        }

        [Fact]
        public void CopyPutsTheSelectedNumbersOnTheClipboard()
        {
            Run(() =>
            {
                var detail = Open("T1\r\nQ1\r\nD1");
                // Rows 0 and 2 are T1 and D1, and the clipboard gets one number per line.
                Rows(detail).Items[0].Selected = true;
                Rows(detail).Items[2].Selected = true;
                Assert.Equal(new[] { "恭喜！成功复制 2 个单号" }, Modal(() => Call(detail, "复制选中单号CToolStripMenuItem_Click", null, null)));
                Assert.Equal(new[] { "T1", "D1" }, Clipboard.GetText().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
            });
        }

        [Fact]
        public void ExportSavesTheTabAsXlsx()
        {
            Run(() =>
            {
                var detail = Open("T1\r\nQ1\r\nN2");
                var path = Path.Combine(Dir, "Export " + Guid.NewGuid().ToString("N") + ".xlsx");
                string info = null;
                // Modal's third argument supplies the save path, and the handler reads the export
                // form's label, which ends with the row count.
                var messages = Modal(() => Click(detail, "button_outToExcel"), f => info = Get<Label>(f, "label1").Text, path);
                Assert.Equal(new[] { "导出成功，文件保存在：" + path }, messages);
                Assert.EndsWith("共 3 条", info);
                using (var fs = File.OpenRead(path))
                {
                    var sheet = new XSSFWorkbook(fs).GetSheetAt(0);
                    // 13 header cells, then one row per parcel in serial order.
                    Assert.Equal(13, sheet.GetRow(0).LastCellNum);
                    Assert.Equal(new[] { "T1", "Q1", "N2" }, Enumerable.Range(1, sheet.LastRowNum).Select(i => sheet.GetRow(i).GetCell(1).StringCellValue));
                }
                // Tab 3 is 代收, which is empty for these numbers, so there is nothing to export.
                Get<TabControl>(detail, "tabControl1").SelectedIndex = 3;
                Assert.Equal(new[] { "抱歉！无单可导" }, Modal(() => Click(detail, "button_outToExcel")));
            });
        }

        [Fact]
        public void RequeryConfirmsRequeriesAndRefreshes()
        {
            Run(() =>
            {
                var detail = Open("T1\r\nN3");
                // N3 gets a record only after publishing, so the 无物流 requery is what finds it.
                Wuliu(Events.Concat(new[] { "N3|2026-12-03 08:00:00|已揽收" }).ToArray());
                // Each requery asks for confirmation first. The 无物流 one rechecks the single 无物流
                // parcel, switches to tab 4 and refreshes, so N3 now counts under 运输中.
                Assert.Equal(new[] { "确实要对该任务所有的无物流单重查？", "已重查 1 个无物流单号" }, Modal(() => Call(detail, "无物流ToolStripMenuItem_Click", null, null)));
                Assert.Equal(4, Get<TabControl>(detail, "tabControl1").SelectedIndex);
                Assert.Equal("运输中2", Tabs(detail)[1]);
                Assert.Equal(new[] { "确实要对该任务所有单重查？", "已重查 2 个单号" }, Modal(() => Call(detail, "全部AToolStripMenuItem_Click", null, null)));
                Assert.True(detail.IsDisposed);
            });
        }

        [Fact]
        public void UnverifiedNoTrackingRowsHideTheNumberUntilFourChecks()
        {
            Run(() =>
            {
                // N4 has no records. While its check count is under four, the number column shows
                // a notice and the status column shows the check in progress.
                var detail = Open("N4");
                Assert.Equal("疑似无物流，待系统自动核完四遍后，才会显示单号，请稍后刷新", Column(detail, 1)[0]);
                Assert.Equal("正在核第3遍", Column(detail, 10)[0]);
                // Each refresh makes the back end recheck 无物流 parcels with fewer than four checks;
                // after two refreshes the number and the plain status show.
                Click(detail, "button_shuaxin");
                Assert.StartsWith("疑似无物流", Column(detail, 1)[0]);
                Click(detail, "button_shuaxin");
                Assert.Equal(new[] { "N4", "无物流" }, new[] { Column(detail, 1)[0], Column(detail, 10)[0] });
            });
        }

        [Fact]
        public void AnErrorReplyIsShown()
        {
            Run(() =>
            {
                var detail = new Form_taskDetail(new Form2(new Form1()), "nosuch", "");
                // The back end answers an unknown task with code 1 and its message, which the
                // window shows as given.
                Assert.Equal(new[] { "任务不存在：nosuch" }, Modal(() => detail.Show()));
            });
        }
    }
}
