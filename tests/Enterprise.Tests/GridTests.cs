using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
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
}
