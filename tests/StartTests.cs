/*
 * Checks that a new MainForm offers exactly three filing-form kinds as radio buttons in its one
 * panel, none selected at start.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using 药品资质备案信息采集;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void MainFormHoldsTheThreeFormKinds()
        {
            using (MainForm form = new MainForm())
            {
                // Single fails the test if the form directly holds no Panel or more than one.
                string[] kinds = form.Controls.OfType<Panel>().Single().Controls.OfType<RadioButton>().Select(r => r.Text).ToArray();

                // With three distinct Contains checks below, this count makes the texts exactly
                // that set.
                Assert.Equal(3, kinds.Length);
                Assert.Contains("《北京市基本医疗保险、工伤保险和生育保险药品备案表》", kinds);
                Assert.Contains("《北京市基本医疗保险、工伤保险和生育保险价格管理药品备案表》", kinds);
                Assert.Contains("《北京市基本医疗保险、工伤保险和生育保险药品备案信息变更申报表》", kinds);
                Assert.All(form.Controls.OfType<Panel>().Single().Controls.OfType<RadioButton>(), r => Assert.False(r.Checked));
            }
        }
    }
}
