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
                Assert.Equal(before, list.Items.Count);
                Click(form2, "button2");
                Assert.Equal(before + 1, list.Items.Count);
                Assert.Equal("中通", list.Items[0].SubItems[1].Text);
                Assert.Equal("1", list.Items[0].SubItems[2].Text);
            });
        }
    }
}
