using System.Linq;
using System.Windows.Forms;
using Xunit;

public class StartTests
{
    [Fact]
    public void SplashShowsVersionAndMainWindowIsTheMdiParent()
    {
        using (SplashForm splash = new SplashForm())
        {
            splash.Show();
            Control label = splash.Controls.Cast<Control>().Single();
            Assert.Equal("Version " + typeof(SplashForm).Assembly.GetName().Version, label.Text);
            Assert.NotNull(splash.BackgroundImage);
        }
        using (ActionPanel main = new ActionPanel())
        {
            Assert.Same(main, ActionPanel.GetInstance());
            Assert.True(main.IsMdiContainer);
            main.Show();
            ToolStripItem listsMenu = main.MainMenuStrip.Items.Cast<ToolStripItem>().Single(item => item.Text == "Lists");
            ((ToolStripMenuItem)listsMenu).DropDownItems.Cast<ToolStripItem>().Single(item => item.Text == "DataTabsForm").PerformClick();
            Assert.IsType<DataTabsForm>(main.MdiChildren.Single());
        }
    }
}
