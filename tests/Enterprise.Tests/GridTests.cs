using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

/// <summary>
/// The product search window (SelectionForm) driven through its grid: rows in, a row focused, a cell
/// edited, and OK returns the barcode of the row the window reads by handle.
/// </summary>
public class GridTests
{
    private static IEnumerable<Control> AllControls(Control parent)
    {
        foreach (Control child in parent.Controls)
        {
            yield return child;
            foreach (Control inner in AllControls(child)) yield return inner;
        }
    }

    /// <summary>The window with the rows its query would give (there is no database here, so its own load leaves the grid empty).</summary>
    private static SelectionForm OpenSearch(out GridView view, out DataTable items)
    {
        SelectionForm form = new SelectionForm();
        GridControl grid = AllControls(form).OfType<GridControl>().Single();
        view = (GridView)grid.MainView;
        items = new DataTable();
        items.Columns.Add("BarCode");
        items.Columns.Add("PrdtNm");
        items.Columns.Add("LastInQty", typeof(decimal));
        items.Columns.Add("Desc");
        items.Rows.Add("B2", "Bolt", 5m, "");
        items.Rows.Add("A1", "Axe", 1m, "");
        items.Rows.Add("C3", "Cap", 0m, "");
        grid.DataSource = items;
        form.Show();
        return form;
    }

    private static string PressOk(SelectionForm form)
    {
        AllControls(form).OfType<Button>().Single(b => b.Name == "butOK").PerformClick();
        return form.GetSelectedValue();
    }

    [Fact]
    public void OkReturnsTheEditedBarcodeOfTheFocusedRow()
    {
        using (SelectionForm form = OpenSearch(out GridView view, out DataTable items))
        {
            view.FocusedRowHandle = 1;
            view.SetRowCellValue(1, "BarCode", "A1-X");
            Assert.Equal("A1-X", items.Rows[1]["BarCode"]);
            Assert.Equal("A1-X", PressOk(form));
        }
    }

    [Fact]
    public void RowHandlesFollowSortingAndFiltering()
    {
        using (SelectionForm form = OpenSearch(out GridView view, out DataTable items))
        {
            view.Columns["BarCode"].SortOrder = ColumnSortOrder.Ascending;
            Assert.Equal(new object[] { "A1", "B2", "C3" }, Enumerable.Range(0, 3).Select(h => view.GetRowCellValue(h, "BarCode")));

            view.CustomRowFilter += (s, e) =>
            {
                e.Visible = !"A1".Equals(items.Rows[e.ListSourceRow]["BarCode"]);
                e.Handled = true;
            };
            view.RefreshData();
            Assert.Equal(2, view.RowCount);
            view.FocusedRowHandle = 1;
            Assert.Equal("C3", PressOk(form));
        }
    }

    [Fact]
    public void BarcodeCountCoversTheShownRows()
    {
        using (SelectionForm form = OpenSearch(out GridView view, out DataTable items))
        {
            GridSummaryItem count = view.Columns["BarCode"].Summary[0];
            Assert.Equal(3, count.SummaryValue);
            items.Rows.Add("D4", "Drill", 2m, "");
            Assert.Equal(4, count.SummaryValue);
            items.Rows[0].Delete();
            Assert.Equal(3, count.SummaryValue);
        }
    }

    [Fact]
    public void AnEmptyQuantityCellDoesNotZeroThePriceAndDiscountWhenARowIsValidated()
    {
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        using (DocumentEditForm7 form = new DocumentEditForm7("k"))
        {
            typeof(DocumentEditForm7).GetMethod("BuildItemTable", Private).Invoke(form, null);
            DataTable items = (DataTable)typeof(DocumentEditForm7).GetField("itemTable", Private).GetValue(form);
            DataRow row = items.NewRow();
            row[StringTable.Get(1114663675)] = "A1";          // item code
            row[StringTable.Get(1114663786)] = 5m;            // price
            row[StringTable.Get(1114760780)] = 1m;            // discount
            row[StringTable.Get(1114913713)] = 10m;           // stock on hand
            // the quantity cell (1114698715) is left empty (DBNull)
            items.Rows.Add(row);
            ((DevExpress.XtraGrid.GridControl)typeof(DocumentEditForm7).GetField("itemGrid", Private).GetValue(form)).DataSource = items;
            DevExpress.XtraGrid.Views.Grid.GridView view =
                (DevExpress.XtraGrid.Views.Grid.GridView)typeof(DocumentEditForm7).GetField("itemGridView", Private).GetValue(form);

            DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e = new DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs(0, view.GetRow(0));
            typeof(DocumentEditForm7).GetMethod("OnValidateRow", Private).Invoke(form, new object[] { view, e });

            Assert.True(e.Valid);
            Assert.Equal(5m, (decimal)items.Rows[0][StringTable.Get(1114663786)]);
            Assert.Equal(1m, (decimal)items.Rows[0][StringTable.Get(1114760780)]);
            Assert.Equal(0m, (decimal)items.Rows[0][StringTable.Get(1114698715)]);
        }
    }

    [Fact]
    public void AnEmptyQuantityCellDoesNotRejectARowThatHasItsProductCode()
    {
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        using (EntryEditForm form = new EntryEditForm("k"))
        {
            typeof(EntryEditForm).GetMethod("CreateLineTable", Private).Invoke(form, null);
            DataTable lines = (DataTable)typeof(EntryEditForm).GetField("lineTable", Private).GetValue(form);
            DataRow row = lines.NewRow();
            row[StringTable.Get(1114663675)] = "A1";          // product code; quantity (1114698715) left empty
            lines.Rows.Add(row);
            ((GridControl)typeof(EntryEditForm).GetField("grid", Private).GetValue(form)).DataSource = lines;
            GridView view = (GridView)typeof(EntryEditForm).GetField("gridView", Private).GetValue(form);

            DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e = new DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs(0, view.GetRow(0));
            typeof(EntryEditForm).GetMethod("ValidateGridRow", Private).Invoke(form, new object[] { view, e });

            Assert.True(e.Valid);
        }
    }

    [Fact]
    public void ConfirmingTheLineEditorKeepsTheAmountsOfARowWithAnEmptyAmountCell()
    {
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        using (DocumentEditForm5 form = new DocumentEditForm5("D1", "cat"))
        {
            foreach (string name in new[] { "actionCombo", "statusCombo", "quantityEdit", "customerLookup" })
                ((BaseEdit)typeof(DocumentEditForm5).GetField(name, Private).GetValue(form)).EditValue = "1";
            typeof(DocumentEditForm5).GetMethod("CreateItemsTable", Private).Invoke(form, null);
            DataTable items = (DataTable)typeof(DocumentEditForm5).GetField("itemTable", Private).GetValue(form);
            DataRow row = items.NewRow();
            row[StringTable.Get(1114663675)] = "A1";          // item code
            row[StringTable.Get(1114760759)] = 7m;            // p7; p8 (1115372093) left empty
            items.Rows.Add(row);
            ((GridControl)typeof(DocumentEditForm5).GetField("itemGrid", Private).GetValue(form)).DataSource = items;
            GridView view = (GridView)typeof(DocumentEditForm5).GetField("itemGridView", Private).GetValue(form);
            view.FocusedRowHandle = 0;
            view.SelectRow(0);

            Timer confirm = new Timer { Interval = 50 };
            List<string> shown = new List<string>();
            confirm.Tick += (sender, e) => { foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.DialogResult == DialogResult.None).ToList()) { shown.Add(open.GetType().Name); open.DialogResult = DialogResult.OK; } };
            confirm.Start();
            try { typeof(DocumentEditForm5).GetMethod("OnSaveClick", Private).Invoke(form, new object[] { null, System.EventArgs.Empty }); }
            finally { confirm.Dispose(); }

            Assert.Equal(new[] { "EntryRecord" }, shown);
            Assert.Equal(7m, (decimal)items.Rows[0][StringTable.Get(1114760759)]);
        }
    }

    [Fact]
    public void TheRateDialogOpensWithTheRowsRateWhenItsLineTotalCellIsEmpty()
    {
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        foreach (System.Tuple<XtraForm, string, string, string, string> twin in new[]
        {
            System.Tuple.Create<XtraForm, string, string, string, string>(new DocumentEditForm4("D1", "cat"), "InitOrderTable", "orderTable", "gridView", "HandleRowCellClick"),
            System.Tuple.Create<XtraForm, string, string, string, string>(new DocumentEditForm5("D1", "cat"), "CreateItemsTable", "itemTable", "itemGridView", "OnRowCellClick"),
        })
        using (XtraForm form = twin.Item1)
        {
            System.Type type = form.GetType();
            type.GetMethod(twin.Item2, Private).Invoke(form, null);
            DataTable lines = (DataTable)type.GetField(twin.Item3, Private).GetValue(form);
            DataRow row = lines.NewRow();
            row[StringTable.Get(1114760759)] = 7m;            // rate; line total (1114637804) left empty
            lines.Rows.Add(row);
            GridView view = (GridView)type.GetField(twin.Item4, Private).GetValue(form);
            view.GridControl.DataSource = lines;

            decimal shown = -1;
            Timer cancel = new Timer { Interval = 50 };
            cancel.Tick += (sender, e) => { foreach (AmountDialog open in Application.OpenForms.OfType<AmountDialog>().ToList()) { shown = open.GetAmount(); open.DialogResult = DialogResult.Cancel; } };
            cancel.Start();
            RowCellClickEventArgs click = new RowCellClickEventArgs(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0), 0, new DevExpress.XtraGrid.Columns.GridColumn { FieldName = StringTable.Get(1114760759) });
            try { type.GetMethod(twin.Item5, Private).Invoke(form, new object[] { view, click }); }
            finally { cancel.Dispose(); }

            Assert.Equal(7m, shown);
        }
    }

    /// <summary>
    /// Two entries picked for an item whose available rows came from storage (AcceptChanges): OK
    /// writes both to the selected table and takes both out of the available table, instead of
    /// throwing on the first entry's deleted row.
    /// </summary>
    [Fact]
    public void PageSelectionOkWithTwoEntriesFromStoredRowsWritesBoth()
    {
        string entry = StringTable.ains(1115342924), item = StringTable.ains(1114663675);
        DataTable available = new DataTable();
        foreach (int key in new[] { 1114679833, 1115393228, 1114638846, 1114663675, 1115342924, 1114663786, 1114679816, 1115466765 })
            available.Columns.Add(StringTable.ains(key), key == 1114663786 ? typeof(decimal) : typeof(string));
        DataTable selected = available.Clone();
        selected.Columns.Add(StringTable.ains(1115346733));
        selected.Columns.Add(StringTable.ains(1115390203));
        foreach (string code in new[] { "E1", "E2" })
        {
            DataRow row = available.NewRow();
            row[item] = "ITEM";
            row[entry] = code;
            row[StringTable.ains(1114663786)] = 1m;
            available.Rows.Add(row);
        }
        available.AcceptChanges();
        using (PageSelectionForm form = new PageSelectionForm("ITEM", "DOC", "SEC", "REF", string.Empty, 2m, string.Empty,
            StringTable.ains(1114642196), available, selected, available.Clone()))
        {
            ListBoxControl chosen = (ListBoxControl)typeof(PageSelectionForm)
                .GetField("selectedListBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            chosen.Items.Add("E1");
            chosen.Items.Add("E2");
            typeof(PageSelectionForm).GetMethod("SaveSelection", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
        }
        Assert.Equal(new[] { "E1", "E2" }, selected.Rows.Cast<DataRow>().Select(r => (string)r[entry]).ToArray());
        Assert.All(available.Rows.Cast<DataRow>(), r => Assert.Equal(DataRowState.Deleted, r.RowState));
    }

    /// <summary>
    /// A saved hidden column that only the other mode's grid has (1114887335 is added for EntryEditor4FirstList only):
    /// opening the list in EntryEditor4SecondList mode skips that name instead of throwing, and keeps it in the list.
    /// </summary>
    [Fact]
    public void RecordListHiddenColumnOfTheOtherModeDoesNotStopTheListOpening()
    {
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        string saved = AppSettings.RecordList5HiddenColumns;
        AppSettings.RecordList5HiddenColumns = StringTable.ains(1114887335);
        try
        {
            using (RecordListForm5 form = new RecordListForm5(ActionKeys.EntryEditor4SecondList))
            {
                typeof(RecordListForm5).GetMethod("InitializeControls", Private).Invoke(form, null);
                Assert.Contains(StringTable.ains(1114887335), (System.Collections.Generic.List<string>)typeof(RecordListForm5).GetField("hiddenColumns", Private).GetValue(form));
            }
        }
        finally
        {
            AppSettings.RecordList5HiddenColumns = saved;
        }
    }

    /// <summary>
    /// With no database the quantity lookup fails and leaves its table null: the view action gets
    /// empty line arrays instead of a null reference.
    /// </summary>
    [Fact]
    public void RecordListViewWithAFailedQuantityLookupGivesEmptyLines()
    {
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        using (RecordListForm form = new RecordListForm())
        {
            Assert.Empty((decimal[])typeof(RecordListForm).GetMethod("LoadQuantities", Private).Invoke(form, new object[] { "R1" }));
            Assert.Empty((string[])typeof(RecordListForm).GetMethod("LoadReadOperations", Private).Invoke(form, new object[] { "R1" }));
            Assert.Empty((string[])typeof(RecordListForm).GetMethod("LoadNextOperations", Private).Invoke(form, new object[] { "R1" }));
        }
    }

    /// <summary>
    /// Delete on the record list asks for the delete right: a user holding only the print level
    /// gets no further (no prompt), a user holding the delete right is asked to select records.
    /// </summary>
    [Fact]
    public void RecordListDeleteNeedsTheDeleteRightNotThePrintLevel()
    {
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        MethodInfo delete = typeof(RecordListForm5).GetMethod("OnDeleteClick", Private);
        try
        {
            using (RecordListForm5 form = new RecordListForm5(ActionKeys.EntryEditor4SecondList))
            {
                PermissionChecker.Grant(StringTable.ains(1115470297), PermissionChecker.AccessLevel.FRM5UORDER3_PRINT);
                Assert.Equal(0, BatchJobTests.ClickAndAnswer(() => delete.Invoke(form, new object[] { null, null })).Count);
                PermissionChecker.Grant(StringTable.ains(1115470297), PermissionChecker.AccessLevel.Delete);
                Assert.Equal(1, BatchJobTests.ClickAndAnswer(() => delete.Invoke(form, new object[] { null, null })).Count);
            }
        }
        finally
        {
            PermissionChecker.RevokeAll();
        }
    }

    /// <summary>
    /// Saving the cash posting list in view mode (no cell edited) without the add right stops at
    /// the permission check instead of posting the rows and reporting them saved.
    /// </summary>
    [Fact]
    public void PostingListSaveInViewModeWithoutTheAddRightPostsNothing()
    {
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        PermissionChecker.RevokeAll();
        using (RecordListForm6 form = new RecordListForm6(StringTable.ains(1115017981)))
        {
            ((GridControl)typeof(RecordListForm6).GetField("gridControl1", Private).GetValue(form)).DataSource = new DataTable();
            ((LookUpEdit)typeof(RecordListForm6).GetField("cmbKasBank", Private).GetValue(form)).EditValue = string.Empty;
            Assert.Equal(0, BatchJobTests.ClickAndAnswer(() => typeof(RecordListForm6).GetMethod("SaveData", Private).Invoke(form, null)).Count);
        }
    }

    /// <summary>
    /// The opening-entry grids' limit checks (DataEntryForm, MonthlyEntryForm) read the row's code
    /// and amount columns, so saving a grid with a row gets past the check instead of throwing.
    /// </summary>
    [Fact]
    public void EntryGridSaveWithARowGetsPastTheLimitCheck()
    {
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        int year = AppSettings.PeriodYear, month = AppSettings.PeriodMonth;
        AppSettings.PeriodYear = 2024;
        AppSettings.PeriodMonth = 1;
        DataTable list = new DataTable();
        list.Columns.Add(StringTable.ains(1114749281));
        list.Columns.Add(StringTable.ains(1114646133));
        list.Rows.Add("S-1", "Store one");
        System.Action<LookUpEdit> ChooseCode = codes =>
        {
            codes.Properties.ValueMember = StringTable.ains(1114749281);
            codes.Properties.DisplayMember = StringTable.ains(1114646133);
            codes.Properties.DataSource = list;
            codes.EditValue = "S-1";
        };
        try
        {
            using (DataEntryForm form = new DataEntryForm())
            {
                form.Show();
                ChooseCode((LookUpEdit)typeof(DataEntryForm).GetField("codeLookUp", Private).GetValue(form));
                DataTable rows = (DataTable)typeof(DataEntryForm).GetField("gridTable", Private).GetValue(form);
                DataRow row = rows.NewRow();
                row[StringTable.ains(1114684745)] = "K-01";
                row[StringTable.ains(1114955536)] = 100m;
                rows.Rows.Add(row);
                Assert.Null(Record.Exception(() => typeof(DataEntryForm).GetMethod("SaveRows", Private).Invoke(form, null)));
            }
            using (MonthlyEntryForm form = new MonthlyEntryForm())
            {
                form.Show();
                ChooseCode((LookUpEdit)typeof(MonthlyEntryForm).GetField("codeLookUp", Private).GetValue(form));
                DataTable rows = (DataTable)typeof(MonthlyEntryForm).GetField("entryTable", Private).GetValue(form);
                rows.Rows.Add(rows.NewRow());
                Assert.Null(Record.Exception(() => BatchJobTests.ClickAndAnswer(() => typeof(MonthlyEntryForm).GetMethod("SaveEntries", Private).Invoke(form, null))));
            }
        }
        finally
        {
            AppSettings.PeriodYear = year;
            AppSettings.PeriodMonth = month;
        }
    }

    /// <summary>
    /// DocumentEditForm's discount totals: a total whose analysis code was cleared (so it loads with
    /// kind 0) ends at zero instead of keeping the old discount.
    /// </summary>
    [Fact]
    public void DocumentDiscountWithAnEmptyAnalysisCodeIsCleared()
    {
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        using (DocumentEditForm form = new DocumentEditForm(string.Empty, DocumentTypes.DetailedType))
        {
            ((GridControl)typeof(DocumentEditForm).GetField("itemsGrid", Private).GetValue(form)).DataSource = new DataTable();
            typeof(DocumentEditForm).GetField("analysisCodeOne", Private).SetValue(form, string.Empty);
            typeof(DocumentEditForm).GetField("baseAmount2", Private).SetValue(form, 5m);
            typeof(DocumentEditForm).GetMethod("RecalculateDiscounts", Private).Invoke(form, null);
            Assert.Equal(0m, (decimal)typeof(DocumentEditForm).GetField("baseAmount2", Private).GetValue(form));
        }
    }

    [Fact]
    public void ANewLineRejectedForItsMissingCodeStillTakesTheCodeEnteredNext()
    {
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        using (DocumentEditForm3 form = new DocumentEditForm3("D1", "cat"))
        {
            typeof(DocumentEditForm3).GetMethod("CreateItemTable", Private).Invoke(form, null);
            DataTable items = (DataTable)typeof(DocumentEditForm3).GetField("itemTable", Private).GetValue(form);
            items.Rows.Add(items.NewRow());                  // no item code yet
            ((GridControl)typeof(DocumentEditForm3).GetField("ItemsGrid", Private).GetValue(form)).DataSource = items;
            GridView view = (GridView)typeof(DocumentEditForm3).GetField("gridView", Private).GetValue(form);
            typeof(DocumentEditForm3).GetField("hasChanges", Private).SetValue(form, true);   // set by OnInitNewRow
            // The designer's columns carry the real field names, which the numeric string table here does not give.
            typeof(DevExpress.XtraGrid.Views.Base.ColumnView).GetField("CellValueChanged", Private).SetValue(view, null);

            DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e = new DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs(0, view.GetRow(0));
            typeof(DocumentEditForm3).GetMethod("OnValidateRow", Private).Invoke(form, new object[] { view, e });

            Assert.False(e.Valid);
            Assert.True((bool)typeof(DocumentEditForm3).GetField("hasChanges", Private).GetValue(form));
        }
    }

    [Fact]
    public void ACountLineRejectedForItsMissingCodeStillTakesTheCodeEnteredNext()
    {
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        using (LedgerForm2 form = new LedgerForm2())
        {
            typeof(LedgerForm2).GetField("isNewRow", Private).SetValue(form, true);   // set by OnInitNewRow
            GridView view = (GridView)typeof(LedgerForm2).GetField("ledgerView", Private).GetValue(form);
            DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e = new DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs(0, null);
            typeof(LedgerForm2).GetMethod("OnValidateRow", Private).Invoke(form, new object[] { view, e });

            Assert.False(e.Valid);
            Assert.True((bool)typeof(LedgerForm2).GetField("isNewRow", Private).GetValue(form));
        }
    }

    [Fact]
    public void RecalculatingPricesKeepsTheAddedMarkerOfALineAddedSinceTheLastSave()
    {
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        using (DocumentEditForm5 form = new DocumentEditForm5("D1", "cat"))
        {
            foreach (string name in new[] { "actionCombo", "statusCombo", "quantityEdit", "customerLookup" })
                ((BaseEdit)typeof(DocumentEditForm5).GetField(name, Private).GetValue(form)).EditValue = "1";
            typeof(DocumentEditForm5).GetMethod("CreateItemsTable", Private).Invoke(form, null);
            DataTable items = (DataTable)typeof(DocumentEditForm5).GetField("itemTable", Private).GetValue(form);
            DataRow row = items.NewRow();
            row[StringTable.Get(1114638846)] = StringTable.Get(1114642196);   // added-line marker
            row[StringTable.Get(1114663786)] = 10m;
            row[StringTable.Get(1114698715)] = 2m;
            items.Rows.Add(row);
            ((GridControl)typeof(DocumentEditForm5).GetField("itemGrid", Private).GetValue(form)).DataSource = items;

            typeof(DocumentEditForm5).GetMethod("RecalculateRows", Private).Invoke(form, null);

            Assert.Equal(StringTable.Get(1114642196), items.Rows[0][StringTable.Get(1114638846)]);
        }
    }
}
