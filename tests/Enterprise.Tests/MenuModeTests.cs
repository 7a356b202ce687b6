using System.Linq;
using System.Windows.Forms;
using Xunit;

public class MenuModeTests
{
    [Fact]
    public void ModeItemOpensItsWindowWithTheModeItNames()
    {
        using (ActionPanel main = new ActionPanel())
        {
            main.Show();
            ToolStripMenuItem reportsMenu = (ToolStripMenuItem)main.MainMenuStrip.Items.Cast<ToolStripItem>().Single(item => item.Text == "Reports");
            reportsMenu.DropDownItems.Cast<ToolStripItem>().Single(item => item.Text == "ReportForm8 " + StringTable.ains(1114680911)).PerformClick();
            // The window's caption follows its mode; the other mode gives another caption.
            Form report = Assert.IsType<ReportForm8>(main.MdiChildren.Single());
            Assert.Equal(StringTable.ains(1115160340), report.Text);
        }
    }
}
