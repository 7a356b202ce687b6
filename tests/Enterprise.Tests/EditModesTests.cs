using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class EditModesTests
{
    const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

    static T Part<T>(Form form, string name)
    {
        return (T)form.GetType().GetField(name, Private).GetValue(form);
    }

    static void Press(Form form, Keys key)
    {
        typeof(Control).GetMethod("OnKeyDown", Private).Invoke(form, new object[] { new KeyEventArgs(key) });
    }

    static void RunOnSavedDocument(Action<EntryEditForm4, FieldInfo, Func<int>> steps)
    {
        int prompts = 0;
        Timer answerer = new Timer { Interval = 50 };
        answerer.Tick += (sender, e) =>
        {
            Form box = Application.OpenForms.Cast<Form>().LastOrDefault(open => open.Modal);
            if (box != null && box.DialogResult == DialogResult.None)
            {
                prompts++;
                box.DialogResult = DialogResult.No;
            }
        };
        PermissionChecker.Grant(StringTable.Get(1115380303), PermissionChecker.AccessLevel.Add);
        EntryEditForm4 form = new EntryEditForm4(string.Empty, ActionKeys.CompanyUnit);
        answerer.Start();
        try
        {
            form.Show();
            Application.DoEvents();
            FieldInfo mode = typeof(EntryEditForm4).GetField("editMode", Private);
            mode.SetValue(form, ValueConverter.EditMode.Edit);
            typeof(EntryEditForm4).GetMethod("ApplyModeState", Private).Invoke(form, null);
            Assert.False(Part<Button>(form, "secondaryButton").Enabled);
            steps(form, mode, () => prompts);
        }
        finally
        {
            form.Dispose();
            answerer.Dispose();
            PermissionChecker.RevokeAll();
        }
    }

    [Fact]
    public void AChangeToASavedDocumentEnablesSaveAndANewDocumentIsRefusedWhileEdited()
    {
        RunOnSavedDocument((form, mode, prompts) =>
        {
            Part<DevExpress.XtraEditors.TextEdit>(form, "descriptionEdit").EditValue = "changed";
            Assert.Equal(ValueConverter.EditMode.Open, mode.GetValue(form));
            Assert.True(Part<Button>(form, "secondaryButton").Enabled);

            Press(form, Keys.F9);
            Assert.Equal(1, prompts());
            Assert.Equal(ValueConverter.EditMode.Open, mode.GetValue(form));
            Assert.Equal("changed", Part<DevExpress.XtraEditors.TextEdit>(form, "descriptionEdit").Text);
        });
    }

    [Fact]
    public void ANewDocumentStartedFromTheSavedViewCanBeSavedButNotRestarted()
    {
        RunOnSavedDocument((form, mode, prompts) =>
        {
            Press(form, Keys.F9);
            Assert.Equal(0, prompts());
            Assert.Equal(ValueConverter.EditMode.New, mode.GetValue(form));
            Assert.True(Part<Button>(form, "secondaryButton").Enabled);
            Assert.False(Part<Button>(form, "deleteButton").Enabled);
        });
    }

    [Fact]
    public void RecalculatingADetailedDocumentKeepsEachLinesOwnRate()
    {
        using (DocumentEditForm form = new DocumentEditForm(string.Empty, DocumentTypes.DetailedType))
        {
            typeof(DocumentEditForm).GetMethod("CreateDocumentTable", Private).Invoke(form, null);
            DataTable lines = (DataTable)typeof(DocumentEditForm).GetField("documentTable", Private).GetValue(form);
            DataRow line = lines.NewRow();
            line[StringTable.Get(1114663675)] = "ITEM1";
            line[StringTable.Get(1114698715)] = 2m;
            line[StringTable.Get(1114760780)] = 50m;
            line[StringTable.Get(1114663786)] = 12m;
            line[StringTable.Get(1114637804)] = 0m;
            lines.Rows.Add(line);
            ((DevExpress.XtraGrid.GridControl)typeof(DocumentEditForm).GetField("itemsGrid", Private).GetValue(form)).DataSource = lines;

            // The totals step after the line loop reaches the pricing service, whose statements are
            // not in the sources; only that stub's exception is tolerated here.
            Exception thrown = Record.Exception(() => typeof(DocumentEditForm).GetMethod("RecalculateLines", Private).Invoke(form, null));
            if (thrown != null)
            {
                Assert.IsType<DatabaseException>(thrown.InnerException);
            }

            Assert.Equal(12m, (decimal)line[StringTable.Get(1114663786)]);
            // (12 - 50% of 12) x 2 = 12, whole numbers so any rounding setting gives the same.
            Assert.Equal(12m, (decimal)line[StringTable.Get(1114637804)]);
        }
    }

    [Fact]
    public void F11DoesNotSaveAScheduleForAReadOnlyUser()
    {
        int prompts = 0;
        Timer answerer = new Timer { Interval = 50 };
        answerer.Tick += (sender, e) =>
        {
            Form box = Application.OpenForms.Cast<Form>().LastOrDefault(open => open.Modal);
            if (box != null && box.DialogResult == DialogResult.None)
            {
                prompts++;
                box.DialogResult = DialogResult.OK;
            }
        };
        AppSettings.UserRole saved = AppSettings.CurrentLicenseLevel;
        AppSettings.CurrentLicenseLevel = AppSettings.UserRole.ReadOnly;
        ScheduleEditorForm form = new ScheduleEditorForm();
        answerer.Start();
        try
        {
            form.Show();
            Application.DoEvents();
            Press(form, Keys.F11);
            Assert.Equal(0, prompts);
        }
        finally
        {
            form.Dispose();
            answerer.Dispose();
            AppSettings.CurrentLicenseLevel = saved;
        }
    }
}
