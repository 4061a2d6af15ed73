/*
 * Checks that Form2's refresh reloads the task list, and that an unreachable back end gives a
 * message instead of a list.
 */
using System.Net;
using System.Windows.Forms;
using Xunit;
using static MimeNia.Tests.Ui;

namespace MimeNia.Tests
{
    public class StartTests
    {
        [Fact]
        public void TaskListOpensAndRefreshReloadsIt()
        {
            Run(() =>
            {
                var form2 = new Form2(new Form1());
                form2.Show();
                var list = Get<ListView>(form2, "listView1");
                int before = list.Items.Count;
                Assert.True(Form_create.fabu("shoufei", "zhongtong", "ZT1", "", "", form2._form1._httpClient));
                // Publishing directly leaves the shown list alone until button2 reloads it; the
                // new task then heads the list.
                Assert.Equal(before, list.Items.Count);
                Click(form2, "button2");
                Assert.Equal(before + 1, list.Items.Count);
                Assert.Equal("中通", list.Items[0].SubItems[1].Text);
                Assert.Equal("1", list.Items[0].SubItems[2].Text);
            });
        }

        [Fact]
        public void WithNoBackEndAMessageSaysSo()
        {
            int port = FreePort();
            var proxy = WebRequest.DefaultWebProxy;
            // Requests are routed to a proxy at FreePort's port, so the back end cannot be
            // reached; the old proxy is restored afterwards.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
            try { Run(() => Assert.Equal(new[] { "服务器没有应答，请检查网络后重试" }, Modal(() => new Form2(new Form1()).Show()))); }
            finally { WebRequest.DefaultWebProxy = proxy; }
        }
    }
}
