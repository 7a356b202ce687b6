/*
 * Backs the row-level actions of the document edit form around the item grid `itemGridView`.
 * Saving reads the first selected row, builds an `EntryRecord` from those cells plus the form's
 * combos, and writes the entry's values back to the same cells when `Save` returns 0. Opening the
 * detail dialog reads a different set of cells from the selected row, loads linked rows and shows
 * `PageSelectionForm` modally. Grid events keep amount-like cells non-negative, and the focused
 * row decides whether `editColumn` can be edited. Changes to the method combo show or hide
 * `detailColumn`, enable or disable `adjustmentBox`, and then recalculate row statuses.
 */
using System;
using System.Windows.Forms;
using System.Data;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class DocumentEditForm7 : XtraForm
{
    /// <summary>
    /// For a new record, keeps the picked day and takes the hour, minute and second from the clock
    /// at call time, dropping milliseconds; in any other mode the date editor's value is returned
    /// unchanged.
    /// </summary>
    private DateTime GetSelectedDate()
    {
        DateTime result;
        if (this.editMode == ValueConverter.EditMode.NewRecord)
        {
            result = new DateTime(this.dateEdit.DateTime.Year, this.dateEdit.DateTime.Month, this.dateEdit.DateTime.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
        }
        else
        {
            result = this.dateEdit.DateTime;
        }
        return result;
    }

    /// <summary>
    /// Uses the shared `DataAccess2`, so `SetCommand`, `AddParameter` and `Fill` must run in that
    /// order. Each row overwrites `result`, so the last row's value wins, and no rows gives an
    /// empty string.
    /// </summary>
    private string GetNameByCode(string rec)
    {
        this.DataAccess2.SetCommand(StringTable.Get(1115457592));
        this.DataAccess2.AddParameter(StringTable.Get(1114698231), rec);
        DataTable dt = null;
        string result = string.Empty;
        this.DataAccess2.Fill(StringTable.Get(1114678444), ref dt, true);
        foreach (object obj in dt.Rows)
        {
            DataRow row = (DataRow)obj;
            result = ValueConverter.ToText(row[StringTable.Get(1114687429)]);
        }
        return result;
    }

    /// <summary>
    /// Handler that saves the first selected grid row as an `EntryRecord` and, when the save
    /// returns 0, copies the saved values back into that row.
    /// </summary>
    private void SaveSelectedRow(object obj, EventArgs ev)
    {
        // Stays -1 if the selection read throws, but the empty-slip check below returns before it
        // could be used.
        int rowhandle = -1;

        string slipno ;
        string falno ;
        string slipdate ;
        string taxid ;
        string contactid;

        slipno = "";
        falno = "";
        slipdate = "";
        taxid = "";
        contactid = "";

        decimal amt = 0;
        decimal vat = 0;
        decimal wht = 0;
        decimal tran_dis_amt = 0;
        decimal tran_add_amt = 0;
        decimal tran_discount = 0;
        decimal tran_foc_amt = 0;
        decimal tran_vat_amt = 0;
        decimal tran_wht_amt = 0;
        decimal tran_other_amt = 0;



        // An empty amount cell reads as zero. If a cell is null, ToString throws and the catch
        // stops the reads. The slip number is then cleared so that a partly read row is not saved.
        try
        {
            // Only the first selected row is used, even when several are selected; with no
            // selection, indexing the empty array throws into the catch below.
            rowhandle = this.itemGridView.GetSelectedRows()[0];
            slipno = this.itemGridView.GetRowCellValue(rowhandle, StringTable.Get(1114663675)).ToString();
            falno = this.itemGridView.GetRowCellValue(rowhandle, StringTable.Get(1114679833)).ToString();
            slipdate = this.itemGridView.GetRowCellValue(rowhandle, StringTable.Get(1114682231)).ToString();
            taxid = this.itemGridView.GetRowCellValue(rowhandle, StringTable.Get(1114645252)).ToString();
            contactid = this.itemGridView.GetRowCellValue(rowhandle, StringTable.Get(1114663655)).ToString();


            amt = ValueConverter.ToDecimal(this.itemGridView.GetRowCellValue(rowhandle, StringTable.Get(1114698715)));
            tran_dis_amt = ValueConverter.ToDecimal(this.itemGridView.GetRowCellValue(rowhandle, StringTable.Get(1114760780)));
            tran_add_amt = ValueConverter.ToDecimal(this.itemGridView.GetRowCellValue(rowhandle, StringTable.Get(1114760946)));
            tran_foc_amt = ValueConverter.ToDecimal(this.itemGridView.GetRowCellValue(rowhandle, StringTable.Get(1114760883)));
            tran_vat_amt = ValueConverter.ToDecimal(this.itemGridView.GetRowCellValue(rowhandle, StringTable.Get(1114761076)));


            vat = ValueConverter.ToDecimal(this.itemGridView.GetRowCellValue(rowhandle, StringTable.Get(1114663786)));

            wht = ValueConverter.ToDecimal(this.itemGridView.GetRowCellValue(rowhandle, StringTable.Get(1114637804)));
            tran_wht_amt = ValueConverter.ToDecimal(this.itemGridView.GetRowCellValue(rowhandle, StringTable.Get(1115372093)));

            tran_discount = ValueConverter.ToDecimal(this.itemGridView.GetRowCellValue(rowhandle, StringTable.Get(1114760759)));



        }
        catch (Exception)
        {
            slipno = string.Empty;
        }
        // An empty slip number covers both "no row selected" and "a read failed". Either
        // way the user is told and nothing is saved.
        if (slipno.Equals(string.Empty))
        {
            MessageBox.Show(string.Format(StringTable.Get(1115376649), new object[0]), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        // The form supplies the method, rate, customer and header discount, while the row supplies
        // slip, tax, contact and amounts. `tran_discount` comes from `amountEdit`, while the row's
        // discount cell goes to `tran_discount_f`.
        EntryRecord entry = new EntryRecord(falno, slipno, this.methodCombo.EditValue.ToString())
        {
            ref_code =  this.permissionMarkers,
            group_code =  this.sourceKey,
            taxid =  taxid,
            slip_date =  slipdate,
            tran_type  =  this.rateCombo.EditValue.ToString(),
            tran_discount =  Convert.ToDecimal(this.amountEdit.EditValue),
            customer_code =  this.customerLookup.EditValue.ToString(),
            contactid =  contactid,
            tran_net =  amt,
            tran_dis_amt =  tran_dis_amt,
            tran_add_amt =  tran_add_amt,
            tran_foc_amt =  tran_foc_amt,
            tran_vat_amt =  tran_vat_amt,
            tran_other_amt =  tran_other_amt,
            tran_vat =  vat,
            tran_wht =  wht,
            tran_discount_f =  tran_discount,
            tran_wht_amt =  tran_wht_amt
        };
        // The write-back targets the same cells and row handle used for reading, so the grid then
        // shows the values as the entry holds them after `Save`; any other return leaves the grid
        // untouched.
        if (entry.Save() == 0)
        {
            this.itemGridView.SetRowCellValue(rowhandle, StringTable.Get(1114663655), entry.contactid);
            this.itemGridView.SetRowCellValue(rowhandle, StringTable.Get(1114698715), entry.tran_net);
            this.itemGridView.SetRowCellValue(rowhandle, StringTable.Get(1114760780), entry.tran_dis_amt);
            this.itemGridView.SetRowCellValue(rowhandle, StringTable.Get(1114760946), entry.tran_add_amt);
            this.itemGridView.SetRowCellValue(rowhandle, StringTable.Get(1114760883), entry.tran_foc_amt);
            this.itemGridView.SetRowCellValue(rowhandle, StringTable.Get(1114761076), entry.tran_vat_amt);
            this.itemGridView.SetRowCellValue(rowhandle, StringTable.Get(1114663786), entry.tran_vat);
            this.itemGridView.SetRowCellValue(rowhandle, StringTable.Get(1114637804), entry.tran_wht);
            this.itemGridView.SetRowCellValue(rowhandle, StringTable.Get(1114760759), entry.tran_discount_f);
            this.itemGridView.SetRowCellValue(rowhandle, StringTable.Get(1115372093), entry.tran_wht_amt);
            // Refreshes the view so the written cells are redisplayed.
            this.itemGridView.RefreshData();
        }
    }

    /// <summary>
    /// Three cases on the combo text: the first places `detailColumn` right after `anchorColumn`
    /// (anchor at visible index 3 puts detail at 4), the second hides it and enables
    /// `adjustmentBox`, and any other text hides it with the box disabled.
    /// </summary>
    private void OnModeChanged(object obj, System.EventArgs ev)
    {
        if (this.methodCombo.Text.Equals(StringTable.Get(1115022791)))
        {
            int idx_b = this.anchorColumn.VisibleIndex;
            this.detailColumn.VisibleIndex = idx_b + 1;
            this.adjustmentBox.Enabled = false;
        }
        else if (this.methodCombo.Text.Equals(StringTable.Get(1114841010)))
        {
            this.detailColumn.Visible = false;
            this.adjustmentBox.Enabled = true;
        }
        else
        {
            this.detailColumn.Visible = false;
            this.adjustmentBox.Enabled = false;
        }
        // Runs after every branch, so row statuses follow the new column layout and mode.
        this.RecalculateRowStatuses();
    }

    private void OnFormLoad(object obj, System.EventArgs ev)
    {
        // Totals are refreshed first, then any pending form mode is reset.
        this.RefreshTotals();
        this.ResetFormModeIfPending();
    }


    private void OnSearchTextValidated(object obj, System.EventArgs ev)
    {
    }



    /// <summary>
    /// Normalises numeric cells as the grid asks for their editors; null and `DBNull` cells are
    /// left alone.
    /// </summary>
    private void OnCustomRowCellEdit(object obj, CustomRowCellEditEventArgs ev)
    {
        string fieldName = ev.Column.FieldName;

        object cellValue = ev.CellValue;
        if (cellValue == null)
        {
            return;
        }
        if (cellValue == DBNull.Value)
        {
            return;
        }

        int rowHandle = ev.RowHandle;

        if (fieldName.Equals(StringTable.Get(1114698715)))
        {
            decimal num = default;
            num = Convert.ToDecimal(cellValue);
            // Trace for the amount cell: in the matching app mode, 0 becomes 1, and -5 is first
            // written back as -5 and then as 5. Outside that mode, 0 stays 0 and -5 becomes 5.
            if (num <= 0M)
            {
                if (AppSettings.CurrentMode.Equals(StringTable.Get(1114674242)))
                {
                    if (num == 0M)
                    {
                        num = 1M;
                    }
                    this.itemGridView.SetRowCellValue(rowHandle, fieldName, (object)num);
                }

                if (num < 0M)
                {
                    num = Math.Abs(num);
                    this.itemGridView.SetRowCellValue(rowHandle, fieldName, (object)num);
                }
            }



        }
        else if (fieldName.Equals(StringTable.Get(1114663786)) || fieldName.Equals(StringTable.Get(1114760780)))
        {
            decimal value = default;
            value = Convert.ToDecimal(cellValue);
            if (value < 0M)
            {
                value = Math.Abs(value);
                this.itemGridView.SetRowCellValue(rowHandle, fieldName, (object)value);
            }
        }
    }

    /// <summary>
    /// A negative focused handle makes `editColumn` editable; any non-negative row handle makes it
    /// read-only.
    /// </summary>
    private void OnFocusedRowChanged(object obj, FocusedRowChangedEventArgs f)
    {
        if (f.FocusedRowHandle < 0)
        {
            this.editColumn.OptionsColumn.AllowEdit = true;
            return;
        }
        this.editColumn.OptionsColumn.AllowEdit = false;
    }

    private void OnIdleEvent(object obj, System.EventArgs ev)
    {
    }

    /// <summary>
    /// Runs its own `QueryRunner` on `ConfigValues.Session` with the key and `emp`, takes the last
    /// row's rate (0 when there are no rows), and scales it by `u`: a rate of 12.5 with `u` = 4
    /// gives 50.
    /// </summary>
    public decimal CalculateAmount(string key, string emp, decimal u)
    {
        new RecordWriter3();
        QueryRunner runner = new QueryRunner(ConfigValues.Session);
        runner.SetCommand(StringTable.Get(1115388032));
        runner.AddParameter(StringTable.Get(1114667153), key);
        runner.AddParameter(StringTable.Get(1114790467), emp);
        DataTable dataTable = null;
        runner.Fill(StringTable.Get(1114678444), ref dataTable, true);
        decimal num = 0m;
        foreach (object obj in dataTable.Rows)
        {
            DataRow dataRow = (DataRow)obj;
            num = ValueConverter.ToDecimal(dataRow[StringTable.Get(1114783266)]);
        }
        return num * u;
    }



    /// <summary>
    /// Opens the detail dialog for the first selected row after two guard checks, loading linked
    /// rows for the contact first. Here `taxid` is read from the column that `SaveSelectedRow`
    /// reads into `falno`, and `contactid` from a different column than in that method.
    /// </summary>
    private void OpenDetailDialog(object obj, System.EventArgs ev)
    {
        int selectRows = -1;
        string slipno = string.Empty;
        string taxid = string.Empty;
        string contactid = string.Empty;
        string str = string.Empty;
        string userid = string.Empty;
        decimal amt = 0m;
        decimal wht = 0m;

        // The catch clears nothing. If a read fails after the slip number, the remaining values
        // keep their initial empty or zero values and the guards below still let the dialog open.
        try
        {
            selectRows = this.itemGridView.GetSelectedRows()[0];
            slipno = this.itemGridView.GetRowCellValue(selectRows, StringTable.Get(1114663675)).ToString();
            taxid = this.itemGridView.GetRowCellValue(selectRows, StringTable.Get(1114679833)).ToString();
            contactid = this.itemGridView.GetRowCellValue(selectRows, StringTable.Get(1114887505)).ToString();

            this.itemGridView.GetRowCellValue(selectRows, StringTable.Get(1114663655)).ToString();
            str = this.itemGridView.GetRowCellValue(selectRows, StringTable.Get(1114769599)).ToString();
            // An empty amount cell reads as 0, so userid and wht after it are still read.
            amt = ValueConverter.ToDecimal(this.itemGridView.GetRowCellValue(selectRows, StringTable.Get(1114698715)));

            userid = this.itemGridView.GetRowCellValue(selectRows, StringTable.Get(1114638846)).ToString();
            wht = ValueConverter.ToDecimal(this.itemGridView.GetRowCellValue(selectRows, StringTable.Get(1115372093)));

        }
        catch (Exception)
        {
        }
        // An empty slip number means no row was selected or the first reads failed.
        if (slipno.Equals(string.Empty))
        {
            MessageBox.Show(string.Format(StringTable.Get(1115377273), new object[0]), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        // A row whose status cell equals this fixed text is refused with its own message.
        if (str.Equals(StringTable.Get(1114674954)))
        {
            MessageBox.Show(string.Format(StringTable.Get(1115377172), new object[0]), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        // Linked rows for the contact are loaded before the dialog is built.
        this.LoadLinkedRows(contactid);

        // For example, a `wht` of 3 and an amount of 200 pass a total of 600 to the dialog.
        decimal total = wht * amt;
        PageSelectionForm pg = new PageSelectionForm(slipno, taxid, contactid, null, this.recordId, total, this.sourceKey, userid,
            this.archiveTable, this.detailTable, this.auditTable);

        pg.SetNote(this.categoryCombo.Text);
        // `ShowDialog` blocks until the dialog closes, so `IsChanged` reflects what the user did
        // in it.
        pg.ShowDialog();
        if (pg.IsChanged())
        {
            // The form mode is reset only when the dialog reports a change.
            this.ResetFormModeIfPending();
        }
    }

    protected override void Dispose(bool disposing)
    {
        // components is disposed only on an explicit Dispose, not during finalization.
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
}
