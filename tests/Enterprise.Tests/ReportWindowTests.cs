using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

public class ReportWindowTests : IDisposable
{
    private readonly string viewer = AppSettings.ReportViewerKind;
    private readonly int periodYear = AppSettings.PeriodYear, periodMonth = AppSettings.PeriodMonth;
    private readonly Dictionary<string, string> settings = new Dictionary<string, string>(AppSettingsCache.Entries);
    private readonly bool reportListExisted = File.Exists(AppSettings.GetReportDatabasePath());
    // The report list is read with SQL from the string table, so it stays empty; with no report
    // picked the window opens the layout file named by its report folder alone.
    private readonly string layout = Application.StartupPath + StringTable.GetString(1115054226) + StringTable.ains(1114673164);

    public ReportWindowTests()
    {
        AppSettings.ReportViewerKind = StringTable.ains(1114666938);
    }

    public void Dispose()
    {
        AppSettings.ReportViewerKind = viewer;
        AppSettings.PeriodYear = periodYear;
        AppSettings.PeriodMonth = periodMonth;
        AppSettingsCache.Entries.Clear();
        foreach (KeyValuePair<string, string> entry in settings) AppSettingsCache.Entries[entry.Key] = entry.Value;
        File.Delete(layout);
        if (!reportListExisted) File.Delete(AppSettings.GetReportDatabasePath());
    }

    private static T Find<T>(Control parent, string name) where T : Control
    {
        return (T)parent.Controls.Find(name, true).Single();
    }

    /// <summary>Sets the window's date filter and returns the report list's preview button.</summary>
    private static Button SetPeriod(ReportForm31 form, DateTime start, DateTime finish)
    {
        Find<DateEdit>(form, StringTable.GetString(1114686740)).EditValue = start;
        Find<DateEdit>(form, StringTable.GetString(1114686818)).EditValue = finish;
        return Find<Button>(Find<ImageListEditor>(form, StringTable.GetString(1115092792)), "vqu");
    }

    /// <summary>The working period is this month, in a fiscal year that ends in December.</summary>
    private static void UseTheCurrentPeriod()
    {
        AppSettings.PeriodYear = DateTime.Today.Year;
        AppSettings.PeriodMonth = DateTime.Today.Month;
        AppSettingsCache.Entries[StringTable.Get(1114753214)] = "12";
    }

    private static Form[] TakePreviews()
    {
        Form[] previews = Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "ReportPreviewForm").ToArray();
        foreach (Form window in previews) window.Hide();
        return previews;
    }

    [Fact]
    public void SalesSummaryWindowPreviewsTheHeaderOfTheChosenPeriodWithTheLayoutParameters()
    {
        File.WriteAllText(layout, "<XtraReportsLayoutSerializer><Parameters><Item1 Name=\"Title\" ValueInfo=\"Sales\" /></Parameters></XtraReportsLayoutSerializer>");
        // The settings the program loads at login: the fiscal year ends in December.
        AppSettingsCache.Entries[StringTable.Get(1114753214)] = "12";
        AppSettingsCache.Entries[StringTable.Get(1114687412)] = "Test Company";
        using (ReportForm31 form = new ReportForm31())
        {
            form.Show();
            DateTime first = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            Button preview = SetPeriod(form, first, first.AddDays(9));

            preview.PerformClick();
            preview.PerformClick();

            Form[] previews = TakePreviews();
            try
            {
                Assert.Equal(2, previews.Length);
                TabControl tabs = previews[1].Controls.OfType<TabControl>().Single();
                DataTable header = (DataTable)tabs.TabPages.Cast<TabPage>()
                    .Select(p => p.Controls.OfType<DataGridView>().SingleOrDefault()?.DataSource)
                    .Single(d => d != null);
                Assert.Equal(StringTable.Get(1115078079), header.TableName);
                Assert.Equal("Test Company", header.Rows.Cast<DataRow>().Single()[StringTable.GetString(1114687375)]);
                ListViewItem parameter = tabs.TabPages.Cast<TabPage>().SelectMany(p => p.Controls.OfType<ListView>()).Single().Items.Cast<ListViewItem>().Single();
                Assert.Equal(new[] { "Title", "Sales" }, parameter.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            }
            finally
            {
                foreach (Form window in previews) window.Dispose();
            }
        }
    }

    [Fact]
    public void SalesSummaryWindowRefusesARangeThatCrossesTheFiscalYearEnd()
    {
        File.WriteAllText(layout, "<XtraReportsLayoutSerializer />");
        // The fiscal year runs from July to June.
        AppSettingsCache.Entries[StringTable.Get(1114753214)] = "6";
        using (ReportForm31 form = new ReportForm31())
        {
            form.Show();
            DateTime start = new DateTime(DateTime.Today.Year, 6, 20);
            Button preview = SetPeriod(form, start, start.AddDays(15));

            bool warned = false;
            using (Timer closer = new Timer { Interval = 100 })
            {
                closer.Tick += (sender, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                    if (box != null)
                    {
                        warned = true;
                        box.Close();
                    }
                };
                closer.Start();
                preview.PerformClick();
            }

            Form[] previews = TakePreviews();
            foreach (Form window in previews) window.Dispose();
            Assert.True(warned);
            Assert.Empty(previews);
        }
    }

    [Fact]
    public void BalanceWindowAcceptsAClearedSingleDate()
    {
        UseTheCurrentPeriod();
        using (ReportForm2 form = new ReportForm2())
        {
            form.Show();
            DateEdit dateTo = Find<DateEdit>(form, StringTable.Get(1114686818));

            // In single-date mode, clearing the date runs the change handler on DateTime.MinValue.
            Exception error = Record.Exception(() => dateTo.EditValue = null);

            Assert.Null(error);
        }
    }

    [Fact]
    public void TopSalesWindowRunsWithAClearedStartDate()
    {
        UseTheCurrentPeriod();
        using (ReportFilterForm7 form = new ReportFilterForm7(string.Empty))
        {
            form.Show();
            Find<DateEdit>(form, StringTable.Get(1114686740)).EditValue = null;

            // A layout with no data query loads the header table alone.
            Exception error = Record.Exception(() => typeof(ReportFilterForm7)
                .GetMethod("fShowTemporarilyCommand", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { string.Empty }));

            Assert.Null(error);
        }
    }

    [Fact]
    public void DocumentFormRepricesAUnitChangeOnALineWithAnEmptyQuantity()
    {
        using (DateFilterForm form = new DateFilterForm("D1", "cat"))
        {
            BindingFlags hidden = BindingFlags.Instance | BindingFlags.NonPublic;
            DataTable lines = new DataTable();
            foreach (int key in new[] { 1114679833, 1114682231, 1114663675, 1114769751, 1114663655 }) lines.Columns.Add(StringTable.Get(key));
            lines.Columns.Add(StringTable.Get(1114698715), typeof(decimal));
            DataRow line = lines.Rows.Add("L1", "T", "ITEM1", string.Empty, "PCS");
            ((DevExpress.XtraGrid.GridControl)typeof(DateFilterForm).GetField("gridControl", hidden).GetValue(form)).DataSource = lines;
            DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)typeof(DateFilterForm).GetField("gridView", hidden).GetValue(form);
            view.FocusedColumn = (DevExpress.XtraGrid.Columns.GridColumn)typeof(DateFilterForm).GetField("unitColumn", hidden).GetValue(form);
            ((LookUpEdit)typeof(DateFilterForm).GetField("itemLookUpEdit", hidden).GetValue(form)).EditValue = "C1";

            // The new unit is priced by the pricing service, whose statements are not in the
            // sources: reaching it is what shows that the line is repriced.
            Exception thrown = Record.Exception(() => typeof(DateFilterForm).GetMethod("OnItemCellValueChanged", hidden)
                .Invoke(form, new object[] { view, new DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs(0, view.FocusedColumn, "BOX") }));

            Assert.IsType<DatabaseException>(thrown?.InnerException);
        }
    }
}
