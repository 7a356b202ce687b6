using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class BatchJobTests
{
    internal static ToolStripItem Job(ActionPanel main, string name)
    {
        ToolStripMenuItem group = (ToolStripMenuItem)main.MainMenuStrip.Items.Cast<ToolStripItem>().Single(item => item.Text == "Import and export");
        return group.DropDownItems.Cast<ToolStripItem>().Single(item => item.Text == name);
    }

    /// <summary>Clicks, answers each message box the click shows and returns their texts.</summary>
    internal static List<string> ClickAndAnswer(Action click)
    {
        List<string> texts = new List<string>();
        Timer answerer = new Timer { Interval = 50 };
        answerer.Tick += (sender, e) =>
        {
            Form box = Application.OpenForms.Cast<Form>().LastOrDefault(open => open.Modal);
            if (box != null && box.DialogResult == DialogResult.None)
            {
                texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                box.DialogResult = DialogResult.OK;
            }
        };
        answerer.Start();
        try
        {
            click();
        }
        finally
        {
            answerer.Dispose();
        }
        return texts;
    }

    [Fact]
    public void ExportJobFailsWithoutTheSignInsSessionAndTheMenuReportsItAndGoesOn()
    {
        using (ActionPanel main = new ActionPanel())
        {
            main.Show();
            List<string> texts = ClickAndAnswer(Job(main, "ExportJob").PerformClick);
            // The job opens its own connection from the session, which only the sign-in makes.
            Assert.StartsWith("Object reference not set", Assert.Single(texts));
            Assert.True(main.Visible);
        }
    }

    [Fact]
    public void ReportExporterShowsItsStatusWindowAndRefusesAStartWithoutTheRight()
    {
        PermissionChecker.RevokeAll();
        using (ActionPanel main = new ActionPanel())
        {
            main.Show();
            Job(main, "ReportExporter").PerformClick();
            StatusForm2 status = Application.OpenForms.OfType<StatusForm2>().Single();
            try
            {
                Assert.Same(main, status.Owner);
                Assert.Equal(StringTable.Get(1114752812), status.GetStartCaption());
                List<string> texts = ClickAndAnswer(status.StartButton.PerformClick);
                Assert.Equal(new[] { StringTable.Get(1115510894) }, texts);
                // The run did not start: the caption still offers a start and the main window is usable.
                Assert.Equal(StringTable.Get(1114752812), status.GetStartCaption());
                Assert.True(main.Enabled);
            }
            finally
            {
                status.Close();
            }
        }
    }
}
