using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static BackgroundAndUpkeepTests;

public class WorkerJobTests
{
    static object Private(object target, Type type, string name)
    {
        FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
        return field == null ? null : field.GetValue(target);
    }

    /// <summary>Pumps the main window's messages until the condition holds (ten seconds at most).</summary>
    static void PumpUntil(Func<bool> done)
    {
        for (DateTime end = DateTime.Now.AddSeconds(10); !done() && DateTime.Now < end; Application.DoEvents()) System.Threading.Thread.Sleep(20);
    }

    [Fact]
    public void BatchImporter2ShowsItsWindowAndReportsTheWorkersFailureOverTheMainWindow()
    {
        string file = typeof(WorkerJobTests).Assembly.Location;
        List<string> texts = new List<string>();
        List<Form> owners = new List<Form>();
        using (ActionPanel main = new ActionPanel())
        using (Timer answerer = new Timer { Interval = 50 })
        {
            main.Show();
            answerer.Tick += (sender, e) =>
            {
                Form modal = ModalForms().LastOrDefault(open => open.DialogResult == DialogResult.None);
                // Mono's file dialog is a modal form that knows its dialog: the file name is typed and Open clicked.
                FileDialog dialog = modal == null ? null : Private(modal, modal.GetType(), "owner") as FileDialog;
                if (dialog != null)
                {
                    ((ComboBox)Private(dialog, typeof(FileDialog), "fileNameComboBox")).Text = file;
                    ((Button)Private(dialog, typeof(FileDialog), "openSaveButton")).PerformClick();
                }
                else if (modal != null && Private(modal, modal.GetType(), "msgbox_text") != null)
                {
                    texts.Add((string)Private(modal, modal.GetType(), "msgbox_text"));
                    owners.Add(modal.Owner);
                    modal.DialogResult = DialogResult.OK;
                }
            };
            answerer.Start();
            BatchJobTests.Job(main, "BatchImporter2").PerformClick();
            BatchProgressForm window = Application.OpenForms.OfType<BatchProgressForm>().Single();
            try
            {
                Assert.Same(main, window.Owner);
                Assert.True(window.Visible);
                // The worker runs on its own thread; its failure comes back to the main window's loop.
                PumpUntil(() => texts.Count > 0 && ModalForms().Length == 0);
                // Without the sign-in's session the keys cannot be loaded, and the run fails on the missing list.
                Assert.StartsWith("Object reference not set", Assert.Single(texts));
                Assert.Same(main, Assert.Single(owners));
                Assert.True(main.Visible);
            }
            finally
            {
                window.Close();
            }
        }
        Assert.Empty(ModalForms());
    }

    [Fact]
    public void AnErrorAWindowLeavesUnhandledIsReportedAndCancelKeepsTheProgramRunning()
    {
        string log = Path.Combine(Application.StartupPath, "error.log");
        byte[] kept = File.Exists(log) ? File.ReadAllBytes(log) : null;
        List<string> reports = new List<string>();
        try
        {
            using (ActionPanel main = new ActionPanel())
            using (Timer answerer = new Timer { Interval = 50 })
            {
                main.Show();
                // Mono adds each main window's handler to the event (it does not replace the one
                // before), so every report that appears is answered with Cancel.
                answerer.Tick += (sender, e) =>
                {
                    foreach (ErrorReport report in Application.OpenForms.OfType<ErrorReport>().Where(open => open.Modal && open.DialogResult == DialogResult.None).ToArray())
                    {
                        reports.Add(report.sPesan);
                        report.DialogResult = DialogResult.Cancel;
                    }
                };
                answerer.Start();
                bool thrown = false;
                main.Resize += (sender, e) =>
                {
                    if (!thrown)
                    {
                        thrown = true;
                        throw new InvalidOperationException("The window failed.");
                    }
                };
                // The resize comes as a window message, whose handler's error Windows Forms hands to Application.ThreadException.
                main.Width -= 20;
                PumpUntil(() => ModalForms().Length == 0);
                Assert.True(thrown);
                Assert.NotEmpty(reports);
                Assert.All(reports, text => Assert.StartsWith("Exception       The window failed.  / nStackTrace Type System.InvalidOperationException", text));
                Assert.Contains("The window failed.", File.ReadAllText(log));
                Assert.True(main.Visible);
                Assert.False(main.IsDisposed);
                Assert.Empty(ModalForms());
            }
        }
        finally
        {
            if (kept == null) File.Delete(log); else File.WriteAllBytes(log, kept);
        }
    }
    [Fact]
    public void ABackupWithoutItsToolRunsToItsEndAndGivesTheButtonsBack()
    {
        List<Form> answered = new List<Form>();
        using (MainForm window = new MainForm())
        using (Timer answerer = new Timer { Interval = 50 })
        {
            window.Show();
            ((DevExpress.XtraEditors.TextEdit)Private(window, typeof(MainForm), "txtFile")).Text = Path.Combine(Path.GetTempPath(), "backup.bak");
            // The confirmation is answered Yes; the run's result dialog is closed when it shows.
            answerer.Tick += (sender, e) =>
            {
                Form modal = ModalForms().LastOrDefault(open => open.DialogResult == DialogResult.None);
                if (modal == null) return;
                answered.Add(modal);
                modal.DialogResult = modal is InfoDialog ? DialogResult.OK : DialogResult.Yes;
            };
            answerer.Start();
            var close = (DevExpress.XtraEditors.SimpleButton)Private(window, typeof(MainForm), "btnClose");
            ((DevExpress.XtraEditors.SimpleButton)Private(window, typeof(MainForm), "btnBackUp")).PerformClick();
            Assert.False(close.Enabled);
            // The database tool isn't here: its start fails, and the run goes on through its steps.
            PumpUntil(() => close.Enabled && ModalForms().Length == 0);
            Assert.True(close.Enabled);
            Assert.IsType<InfoDialog>(answered.Last());
        }
    }
}
