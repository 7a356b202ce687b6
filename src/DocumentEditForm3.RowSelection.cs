/*
 * Deletes grid lines and reacts to row selection on the item grid. Deletion reads cells from the
 * first selected row, refuses lines with a positive charged amount, and asks for confirmation.
 * Once confirmed it deletes the row, clears matching rows from lineTable for the two group-priced
 * document types, renumbers rows and recomputes the summary. Selection changes set which columns
 * can be edited and whether confirmButton is enabled. They also store the row's values in the
 * previous* fields and load its picture and combo list.
 */
using System;
using System.Data;
using System.Windows.Forms;


public sealed partial class DocumentEditForm3 : DevExpress.XtraEditors.XtraForm
{
	// delete the selected line after confirmation
	private void DeleteSelectedRow(object sender, EventArgs e)
	{
		// These defaults stay in place if reading fails: with nothing selected the index throws,
		// itemCode stays empty and the method returns at the next check.
		int rowHandle = -1;
		string itemCode = string.Empty;
		string lineKey = string.Empty;
		string lineKind = string.Empty;
		decimal chargedAmount = 0;
		try {
			rowHandle = gridView.GetSelectedRows()[0];
			itemCode = gridView.GetRowCellValue(rowHandle, StringTable.ains(1114663675)).ToString();
			lineKey = gridView.GetRowCellValue(rowHandle, StringTable.ains(1114679833)).ToString();
			lineKind = gridView.GetRowCellValue(rowHandle, StringTable.ains(1114682231)).ToString();
			chargedAmount = Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.ains(1115466156)));
		} catch (Exception) {
		}
		if (itemCode.Equals(string.Empty)) {
			return;
		}
		// A line with a positive charged amount cannot be deleted; only an information message is
		// shown.
		if (chargedAmount > 0) {
			MessageBox.Show(string.Format(StringTable.ains(1115468988), new object[0]), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}
		if (MessageBox.Show(string.Format(StringTable.ains(1114641592), itemCode), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
			gridView.DeleteRow(rowHandle);
			gridView.SelectRow(rowHandle);
			if (documentType.Equals(DocumentTypes.GroupPricedA) || documentType.Equals(DocumentTypes.GroupPricedB)) {
				// Only for these two document types, and only for this line kind, rows matching
				// lineKey are also removed from lineTable.
				if (lineKind.Equals(StringTable.ains(1114674298))) {
					UiHelper.RemoveMatchingRows(lineTable, lineKey);
				}
			}
			// Renumbering and the summary run only when the user answered Yes.
			ValueConverter.RenumberRows((DataTable)ItemsGrid.DataSource);
			ComputeSummary();
		}
	}

	// selection changed event of the grid
	private void OnSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
	{
		int RowHandle = -1;
		string _ModifierId = string.Empty;
		string _PictureFilename = string.Empty;
		string _EnabledTag = string.Empty;
		decimal _CurrPrice = 0;
		decimal _CurrPoints = 0;
		decimal _CostPrice = 0;
		try {
			// If any cell read throws, for example on a null value, every later variable keeps its
			// default, so a null price also leaves the cost price at 0.
			RowHandle = gridView.GetSelectedRows()[0];
			_ModifierId = gridView.GetRowCellValue(RowHandle, StringTable.ains(1114663675)).ToString();
			gridView.GetRowCellValue(RowHandle, StringTable.ains(1114769599)).ToString();
			_PictureFilename = gridView.GetRowCellValue(RowHandle, StringTable.ains(1114663655)).ToString();
			_CurrPrice = Convert.ToDecimal(gridView.GetRowCellValue(RowHandle, StringTable.ains(1114663786)));
			_CurrPoints = Convert.ToDecimal(gridView.GetRowCellValue(RowHandle, StringTable.ains(1114760780)));
			gridView.GetRowCellValue(RowHandle, StringTable.ains(1114682231)).ToString();
			_EnabledTag = gridView.GetRowCellValue(RowHandle, StringTable.ains(1114769789)).ToString();
			_CostPrice = Convert.ToDecimal(gridView.GetRowCellValue(RowHandle, StringTable.ains(1115469404)));
		} catch (Exception) {
		}
		if (RowHandle < 0) {
			editableColumn.OptionsColumn.AllowEdit = true;
		} else {
			editableColumn.OptionsColumn.AllowEdit = false;
		}
		// The amount column is editable only when allowAmountEdit is set and the cost price is
		// zero or less; a cost price of 5 locks it.
		if (allowAmountEdit) {
			if (_CostPrice > 0) {
				amountColumn2.OptionsColumn.AllowEdit = false;
			} else {
				amountColumn2.OptionsColumn.AllowEdit = true;
			}
		} else {
			amountColumn2.OptionsColumn.AllowEdit = false;
		}
		// Because isLoaded is cleared here, the summary is recomputed on only the first selection
		// change after the flag is set.
		if (isLoaded) {
			ComputeSummary();
			isLoaded = false;
		}
		// An empty item code disables confirm and returns early, so the previous* fields keep the
		// last row that had a code.
		if (_ModifierId.Equals(string.Empty)) {
			confirmButton.Enabled = false;
			return;
		}
		if (isReadOnly) {
			confirmButton.Enabled = false;
		} else if (_EnabledTag.Equals(StringTable.ains(1115388814))) {
			confirmButton.Enabled = true;
		} else {
			confirmButton.Enabled = false;
		}
		editableColumn.OptionsColumn.AllowEdit = false;
		previousAmount = _CurrPrice;
		previousRate = _CurrPoints;
		previousItemCode = _PictureFilename;
		codeLookup.LoadPictureAndCaption(_ModifierId, photoEdit, detailLabel);
		Calculator.FillRepositoryByQuery(comboRepository, _ModifierId);
	}
}
