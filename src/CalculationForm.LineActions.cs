/*
 * Handles three actions on the line grid: deleting the selected line, opening a detail editor for
 * it, and refreshing button states and cached figures when the selection changes. Each method
 * reads cells of the first selected row inside a try block whose catch swallows every exception,
 * so an empty code afterwards means there is no usable row and the method stops. Deletion passes
 * permission, status and usage checks and a confirmation, then removes the grid row and updates
 * linked lines, the detail table, row numbering and totals. It writes an audit entry unless the
 * form is in new mode.
 */
using System;
using System.Windows.Forms;
using DevExpress.Data;

public sealed partial class CalculationForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Deletion needs delete permission, and in edit mode also edit permission unless currentCode
    /// equals a fixed string table value; permissionNote keeps the note from the last check made
    /// and goes into the audit entry.
    /// </summary>
    private void DeleteRecord(object sender, EventArgs e)
    {
        string permissionNote = string.Empty;
        if (!accessChecker.HasPermission(StringTable.GetString(1115437963), PermissionChecker.AccessLevel.Delete, true, out permissionNote))
        {
            return;
        }
        if (dateMode == ValueConverter.EditMode.Edit
            && !currentCode.Equals(StringTable.GetString(1115437075))
            && !accessChecker.HasPermission(StringTable.GetString(1115425486), PermissionChecker.AccessLevel.Edit, true, out permissionNote))
        {
            return;
        }

        // These defaults matter because a failure while reading cells leaves code empty, and the
        // code check below then quietly ends the method.
        int rowHandle = -1;
        string code = string.Empty;
        string itemCode = string.Empty;
        string lineCode = string.Empty;
        string status = string.Empty;
        string lineKey = string.Empty;
        string value = codeValue.Trim();
        bool isLinked = false;
        // With no selected row, GetSelectedRows()[0] throws and every value keeps its default; a
        // null cell makes ToString throw, so the reads after it keep their defaults too, which is
        // why code is read first.
        try
        {
            rowHandle = gridView.GetSelectedRows()[0];
            code = gridView.GetRowCellValue(rowHandle, StringTable.GetString(1114663675)).ToString();
            itemCode = gridView.GetRowCellValue(rowHandle, StringTable.GetString(1114679833)).ToString();
            gridView.GetRowCellValue(rowHandle, StringTable.GetString(1114682231)).ToString();
            lineCode = gridView.GetRowCellValue(rowHandle, StringTable.GetString(1115444573)).ToString();
            status = gridView.GetRowCellValue(rowHandle, StringTable.GetString(1115444413)).ToString();
            lineKey = gridView.GetRowCellValue(rowHandle, StringTable.GetString(1115444557)).ToString();
            isLinked = Convert.ToBoolean(gridView.GetRowCellValue(rowHandle, StringTable.GetString(1114882231)));
        }
        catch (Exception)
        {
        }

        if (code.Equals(string.Empty))
        {
            return;
        }
        // A line whose status matches this value is refused with a warning, and nothing is
        // removed.
        if (status.Equals(StringTable.GetString(1114675194)))
        {
            MessageBox.Show(StringTable.GetString(1115447079), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }
        // Only when UsageCheckMode is 0 is usage checked, and any nonzero result for the item code
        // and trimmed form value blocks deletion before the user is asked.
        if (AppSettings.UsageCheckMode == 0 && priceCalculator.CheckUsage(itemCode, value, true) != 0)
        {
            return;
        }
        if (MessageBox.Show(string.Format(StringTable.GetString(1114641592), code), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
        {
            return;
        }

        // After removal the selection moves to the previous handle, or stays at 0 when the first
        // row was removed; for example, deleting handle 3 selects handle 2.
        gridView.DeleteRow(rowHandle);
        gridView.SelectRow(rowHandle > 0 ? rowHandle - 1 : rowHandle);

        // Only a line with a line code touches the linked data: a linked line has its amount
        // synced by line code and key, and any other line is removed by them.
        if (!lineCode.Equals(string.Empty))
        {
            if (isLinked)
            {
                SyncRowAmount(lineCode, lineKey);
            }
            else
            {
                RemoveLine(lineCode, lineKey);
            }
        }

        // The detail rows for the item code go first, then the remaining item rows are renumbered,
        // totals are recalculated and the rate is shown again.
        UiHelper.RemoveRowsMatchingCode(detailTable, itemCode);
        ValueConverter.RenumberRows((System.Data.DataTable)itemGrid.DataSource);
        Recalculate();
        ShowCurrentRate();

        // No audit entry is written for a document in new mode; otherwise the entry records the
        // line code, the trimmed form value and the permission note.
        if (dateMode != ValueConverter.EditMode.New)
        {
            string auditText = string.Format(StringTable.GetString(1115447287), code);
            NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Delete, auditModule, auditText, string.Empty, value,
                NoOpHelper.AuditSource.Form, PermissionChecker.ChildSettings, AppSettings.BranchCode,
                ValueConverter.GetMachineName(), AppSettings.UserCode, DateTime.Now, AppInfo.UserName,
                Application.ProductVersion, permissionNote);
        }
        codeEdit3.Focus();
    }

    /// <summary>
    /// Opens the detail editor modally for the selected line and marks the form changed only when
    /// the editor reports a save.
    /// </summary>
    private void OpenEditor(object sender, EventArgs e)
    {
        int rowHandle = -1;
        string code = string.Empty;
        string lineType = string.Empty;
        string description = string.Empty;
        string itemCode = string.Empty;
        decimal quantity = 0m;
        decimal price = 0m;
        // An empty quantity or price cell reads as 0, so the description after it is still read.
        try
        {
            rowHandle = gridView.GetSelectedRows()[0];
            code = gridView.GetRowCellValue(rowHandle, StringTable.GetString(1114663675)).ToString();
            itemCode = gridView.GetRowCellValue(rowHandle, StringTable.GetString(1114679833)).ToString();
            gridView.GetRowCellValue(rowHandle, StringTable.GetString(1114663655)).ToString();
            lineType = gridView.GetRowCellValue(rowHandle, StringTable.GetString(1114769599)).ToString();
            quantity = ValueConverter.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.GetString(1114698715)));
            price = ValueConverter.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.GetString(1115372093)));
            description = gridView.GetRowCellValue(rowHandle, StringTable.GetString(1114638846)).ToString();
        }
        catch (Exception)
        {
        }

        // With no readable row, an information message is shown and no editor is opened.
        if (code.Equals(string.Empty))
        {
            MessageBox.Show(string.Format(StringTable.GetString(1115377273)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        // Lines of one type cannot be opened in the editor and get a message instead.
        if (lineType.Equals(StringTable.GetString(1114674954)))
        {
            MessageBox.Show(string.Format(StringTable.GetString(1115377172)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        // The editor receives price times quantity, for example 12.50 × 3 = 37.50.
        decimal total = price * quantity;
        DetailForm editor = new DetailForm(code, itemCode, null, codeValue, total, auditModule, description, detailTable, detailTable2);
        editor.SetCategory(categoryCombo2.Text);
        editor.ShowDialog();
        // A dialog closed without saving leaves draft mode and the changed flag as they were.
        if (editor.IsSaved())
        {
            ResetDraftMode();
            changed = true;
        }
    }

    /// <summary>
    /// Runs on every selection change and uses the new row to set which buttons are enabled and to
    /// cache that row's figures in form fields.
    /// </summary>
    private void HandleSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        int rowHandle = -1;
        string code = string.Empty;
        string lineType = string.Empty;
        string approvalState = string.Empty;
        string unit = string.Empty;
        string kind = string.Empty;
        string status = string.Empty;
        decimal amount = 0m;
        decimal output = 0m;
        decimal discountValue = 0m;
        decimal valueR = 0m;
        decimal valueS = 0m;
        try
        {
            rowHandle = gridView.GetSelectedRows()[0];
            code = gridView.GetRowCellValue(rowHandle, StringTable.GetString(1114663675)).ToString();
            lineType = gridView.GetRowCellValue(rowHandle, StringTable.GetString(1114769599)).ToString();
            unit = gridView.GetRowCellValue(rowHandle, StringTable.GetString(1114682231)).ToString();
            kind = gridView.GetRowCellValue(rowHandle, StringTable.GetString(1114663655)).ToString();
            approvalState = gridView.GetRowCellValue(rowHandle, StringTable.GetString(1114769789)).ToString();
            status = gridView.GetRowCellValue(rowHandle, StringTable.GetString(1115444413)).ToString();
            amount = ValueConverter.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.GetString(1114663786)));
            output = ValueConverter.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.GetString(1114760780)));
            discountValue = ValueConverter.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.GetString(1114760946)));
            valueR = ValueConverter.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.GetString(1114760883)));
            valueS = ValueConverter.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.GetString(1114761076)));
            // The detail editor is updated inside the try block, so if an earlier read throws it
            // keeps the values from the previously selected row.
            detailEditor.SetCode(code);
            detailEditor.SetKind(kind);
            detailEditor.SetUnit(unit);
        }
        catch (Exception)
        {
        }

        // A pending recalculation runs before the code check, so it runs even when no row is
        // selected, and the flag is cleared so it runs once.
        if (lineTableChanged)
        {
            Recalculate();
            lineTableChanged = false;
        }

        if (code.Equals(string.Empty))
        {
            deleteButton.Enabled = false;
            approveButton.Enabled = false;
            return;
        }

        // Delete is enabled only for lines whose type matches this value.
        deleteButton.Enabled = lineType.Equals(StringTable.GetString(1114675194));

        // In bulk edit, approve stays disabled whatever the approval state.
        if (isBulkEdit)
        {
            approveButton.Enabled = false;
        }
        else
        {
            approveButton.Enabled = approvalState.Equals(StringTable.GetString(1115388814));
        }

        // The status matching this value, the same one DeleteRecord refuses, disables both add and
        // edit; a second value allows add only; any other status enables both.
        if (status.Equals(StringTable.GetString(1114675194)))
        {
            addButton.Enabled = false;
            editButton.Enabled = false;
        }
        else if (status.Equals(StringTable.GetString(1114674978)))
        {
            addButton.Enabled = true;
            editButton.Enabled = false;
        }
        else
        {
            addButton.Enabled = true;
            editButton.Enabled = true;
        }

        // These fields are updated only when a code was read; figures whose reads were skipped by
        // an exception are stored as 0.
        lastAmount = amount;
        lastOutput = output;
        discount = discountValue;
        lastAwkr = valueR;
        lastAwks = valueS;
        currentKind = kind;
        // Loads the picture and caption for the line's code, then fills the repository combo with
        // rows queried for that code.
        itemResolver.LoadPictureAndCaption(code, pictureEdit, statusLabel);
        binder.FillRepositoryByQuery(repositoryCombo, code);
    }
}
