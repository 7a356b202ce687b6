using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

public class ImportAndGridTests
{
    private static IEnumerable<Control> AllControls(Control parent)
    {
        foreach (Control child in parent.Controls)
        {
            yield return child;
            foreach (Control inner in AllControls(child)) yield return inner;
        }
    }

    /// <summary>Gives the code list the rows its query would give (there is no database here) and picks one.</summary>
    private static void PickCode(DataEntryForm form, string value)
    {
        LookUpEdit codes = AllControls(form).OfType<LookUpEdit>().Single(c => c.Name == StringTable.ains(1114700555));
        DataTable list = new DataTable();
        list.Columns.Add(StringTable.ains(1114749281));
        list.Columns.Add(StringTable.ains(1114646133));
        list.Rows.Add(value, "Store one");
        codes.Properties.ValueMember = StringTable.ains(1114749281);
        codes.Properties.DisplayMember = StringTable.ains(1114646133);
        codes.Properties.DataSource = list;
        codes.EditValue = value;
    }

    [Fact]
    public void EntryGridPostsANewRowOnlyOnceItHasAPartner()
    {
        string code = StringTable.ains(1114684745);
        string startDate = StringTable.ains(1114679850);
        string endDate = StringTable.ains(1114955595);
        string partner = StringTable.ains(1114654508);
        // The login sets the period; the window opens on the first day of its month.
        int year = AppSettings.PeriodYear, month = AppSettings.PeriodMonth;
        AppSettings.PeriodYear = 2024;
        AppSettings.PeriodMonth = 1;
        try
        {
            using (DataEntryForm form = new DataEntryForm())
            {
                form.Show();
                GridControl grid = AllControls(form).OfType<GridControl>().Single();
                GridView view = (GridView)grid.MainView;
                PickCode(form, "S-1");
                Assert.True(grid.Enabled);
                DataTable rows = (DataTable)grid.DataSource;

                view.AddNewRow();
                view.SetRowCellValue(GridControl.NewItemRowHandle, code, "K-01");
                view.SetRowCellValue(GridControl.NewItemRowHandle, startDate, new DateTime(2024, 1, 1));
                view.SetRowCellValue(GridControl.NewItemRowHandle, endDate, new DateTime(2024, 1, 31));

                Assert.False(view.UpdateCurrentRow());
                Assert.Empty(rows.Rows);

                view.SetRowCellValue(GridControl.NewItemRowHandle, partner, "P-7");
                Assert.True(view.UpdateCurrentRow());
                DataRow posted = Assert.Single(rows.Rows.Cast<DataRow>());
                Assert.Equal("K-01", posted[code]);
                Assert.Equal("P-7", posted[partner]);
                Assert.Equal(StringTable.ains(1114642196), posted[StringTable.ains(1114651939)]);
            }
        }
        finally
        {
            AppSettings.PeriodYear = year;
            AppSettings.PeriodMonth = month;
        }
    }
}
