using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using DevExpress.XtraEditors;
using Xunit;

public class SharedHelperRulesTests
{
    [Fact]
    public void RowSearchesGiveAOneBasedPositionAndMinusOneForNone()
    {
        DataTable lines = new DataTable();
        lines.Columns.Add("itemcode");
        lines.Columns.Add("sizecode");
        lines.Columns.Add("billstatus");
        lines.Rows.Add("A", "S", "NEW");
        lines.Rows.Add("B", "M", "NEW");

        // As CalculationForm.ItemEntry merges a scanned item, EntryEditForm5.OrderAndPricing an item and model, and
        // RecordEditForm.ControlEvents rejects a code that already exists.
        Assert.Equal(1, ValueConverter.FindRowIndex(lines, "itemcode", "sizecode", "billstatus", "A", "S", "NEW"));
        Assert.Equal(2, ValueConverter.IndexOfValuePair(lines, "itemcode", "sizecode", "B", "M"));
        Assert.Equal(1, ValueConverter.FindRowIndex(lines, "itemcode", "A"));
        Assert.Equal(-1, ValueConverter.FindRowIndex(lines, "itemcode", "C"));
    }

    [Fact]
    public void ReportForm11ListsTheTwelveMonthsAndThenAll()
    {
        using (ReportForm11 form = new ReportForm11())
        {
            form.Show();
            ComboBoxEdit months = (ComboBoxEdit)form.Controls.Find(StringTable.ains(1114642789), true)[0];
            Assert.Equal(13, months.Properties.Items.Count);
            Assert.Equal(CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(1), months.Properties.Items[0]);
            Assert.Equal(StringTable.ains(1114643599), months.Properties.Items[12]);
        }
    }

    [Fact]
    public void ALineKeyNumbersAsItsTrailingRunningNumber()
    {
        // The key TransactionEntryForm builds: separator, branch, separator, ticks, separator, number
        // (a dash stands for the separator, a hidden string).
        string key = "-B1-" + DateTime.Now.Ticks + "-7";
        Assert.Equal(7, Convert.ToInt32(ValueConverter.ExtractNumber(key)));
    }

    [Fact]
    public void AFlagFieldThatHoldsAValueHasOne()
    {
        // DocumentEditForm7.LoadingAndPosting tests the field with ToNullableBool and then reads it as a flag.
        Assert.True(ValueConverter.ToNullableBool(true).HasValue);
    }

    [Fact]
    public void ADocumentWithLinesIsNotRenumbered()
    {
        DataTable lines = new DataTable();
        lines.Columns.Add("code");
        lines.Rows.Add("A");
        // DateFilterForm.Saving refuses the new number when this is true.
        Assert.True(ValueConverter.HasDuplicateKeys(lines));
    }

    [Fact]
    public void AFailedWriteIsThrownToTheCaller()
    {
        // As ExportForm runs a maintenance statement: with no session the statement fails.
        QueryRunner runner = new QueryRunner(ConfigValues.Session);
        runner.SetCommandText("update t set a = 1");
        Assert.Throws<DatabaseException>(() => runner.ExecuteNonQuery());
    }

    [Fact]
    public void APostingFailsAsADatabaseStatement()
    {
        // ImportForm posts a receipt line and catches a DatabaseException as a failed posting.
        PriceCalculator3 calculator = new PriceCalculator3(ConfigValues.Session);
        Assert.Throws<DatabaseException>(() => calculator.PostEntry("D1", "20240101", DateTime.Now, "T", "N", "P1", 1m, "S", 1m, 1m, 1m));
    }

    [Fact]
    public void ASecondReportBuildDropsTheRelationsOfTheFirst()
    {
        // InterfaceDataSetBuilder keeps its DataSet in a field; a first build leaves tables joined
        // by relations behind. A second build must clear them instead of throwing.
        InterfaceDataSetBuilder builder = new InterfaceDataSetBuilder("K1");
        DataSet set = (DataSet)typeof(InterfaceDataSetBuilder)
            .GetField("dataSet", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(builder);
        DataTable header = set.Tables.Add("header");
        header.Columns.Add("key");
        DataTable lines = set.Tables.Add("lines");
        lines.Columns.Add("key");
        set.Relations.Add("headerLines", header.Columns[0], lines.Columns[0]);
        // With no session the first query fails, so the build gives null after the reset.
        Assert.Null(builder.BuildDataSet());
        Assert.Empty(set.Relations);
        Assert.Empty(set.Tables);
    }

    [Theory]
    [InlineData(typeof(ExtendedReportDataLoader), "LoadExtendedDataSet", null)]
    [InlineData(typeof(ReportDataLoader4), "LoadDataSet", null)]
    [InlineData(typeof(ReportDataLoader), "BuildDataSet", null)]
    [InlineData(typeof(ReportDataLoader2), "LoadDataSet", null)]
    [InlineData(typeof(ReportDataLoader3), "LoadDataSet", "1")]
    [InlineData(typeof(ReportDataLoader6), "BuildReport", null)]
    [InlineData(typeof(SummaryDataLoader), "LoadDataSet", null)]
    [InlineData(typeof(SecondaryDataLoader), "BuildSecondaryDataSet", null)]
    [InlineData(typeof(WorkTimeReportDataSet), "BuildDataSet", null)]
    [InlineData(typeof(ReportDataSetBuilder), "BuildDataSet", null)]
    [InlineData(typeof(StatementDataSetBuilder), "BuildStatementDataSet", "1")]
    [InlineData(typeof(DataSetLoader), "LoadData", null)]
    [InlineData(typeof(DataSetLoader2), "LoadDataSet", null)]
    [InlineData(typeof(AltDataSetLoader), "LoadDataSet", null)]
    [InlineData(typeof(TableDataLoader), "LoadDataSet", null)]
    [InlineData(typeof(ReportDataBuilder4), "BuildDataSet", true)]
    public void ASecondLoadDropsTheTablesAndRelationsOfTheFirst(Type loaderType, string load, object argument)
    {
        // Each loader keeps its DataSet in a field; a first load leaves tables joined by a relation,
        // whose constraint stays on the child table until the set is reset.
        object loader = Activator.CreateInstance(loaderType, "1");
        DataSet set = (DataSet)Array.Find(loaderType.GetFields(BindingFlags.NonPublic | BindingFlags.Instance), f => f.FieldType == typeof(DataSet)).GetValue(loader);
        DataTable master = set.Tables.Add("earlierMaster");
        master.Columns.Add("key");
        DataTable detail = set.Tables.Add("earlierDetail");
        detail.Columns.Add("key");
        set.Relations.Add("earlierRelation", master.Columns[0], detail.Columns[0]);
        // With no session the queries fail, so only the clearing is left to see.
        loaderType.GetMethod(load).Invoke(loader, argument == null ? new object[0] : new[] { argument });
        Assert.False(set.Relations.Contains("earlierRelation"));
        Assert.False(set.Tables.Contains("earlierMaster"));
    }

    [Fact]
    public void AnEntryAddedOnAFocusedRootGroupGoesUnderIt()
    {
        PermissionChecker.Grant(StringTable.Get(1114681446), PermissionChecker.AccessLevel.Add);
        using (PageBrowserForm form = new PageBrowserForm())
        {
            form.Show();
            DevExpress.XtraTreeList.TreeList tree = (DevExpress.XtraTreeList.TreeList)typeof(PageBrowserForm)
                .GetField("treeList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            tree.FocusedNode = tree.AppendNode(new object[] { "G1", "Group", StringTable.Get(1114675082), "" }, null);
            string[] prepared = null;
            System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer { Interval = 50 };
            answerer.Tick += (sender, e) =>
            {
                ItemEditForm edit = System.Windows.Forms.Application.OpenForms.OfType<ItemEditForm>().FirstOrDefault(open => open.Modal);
                if (edit != null && prepared == null)
                {
                    MethodInfo stored = typeof(ValueDialogBase).GetMethod("StoredText", BindingFlags.NonPublic | BindingFlags.Instance);
                    prepared = new[] { (string)stored.Invoke(edit, new object[] { "PrepareNew.2" }), (string)stored.Invoke(edit, new object[] { "PrepareNew.3" }) };
                    edit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                }
            };
            answerer.Start();
            try
            {
                typeof(PageBrowserForm).GetMethod("OnAddClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
            }
            finally
            {
                answerer.Dispose();
                PermissionChecker.RevokeAll();
            }
            // The focused root is a group, so the new entry's parent is its code.
            Assert.Equal(new[] { "G1", StringTable.Get(1114675082) }, prepared);
        }
    }
}
