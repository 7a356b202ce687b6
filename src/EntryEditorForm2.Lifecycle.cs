/*
 * Locks or unlocks editing of the grid's code column as row focus changes, and releases the form's
 * component container on disposal; the load handler is empty.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using MRG.Controls.UI;
using DevExpress.XtraReports.UI;

public sealed partial class EntryEditorForm2 : DevExpress.XtraEditors.XtraForm
{
	private void OnFocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
	{
		// A negative handle is not an existing data row, so the code stays editable there, while
		// existing rows lock it.
		if (e.FocusedRowHandle < 0)
		{ 
			codeColumn.OptionsColumn.AllowEdit = true; 
			return;
		}
		this.codeColumn.OptionsColumn.AllowEdit = false;
	}

	private void OnFormLoad(object sender, EventArgs e)
	{
	}

	protected override void Dispose(bool disposing)
	{
		// The components container is released only on explicit disposal, never from a finalizer.
		if (!disposing || this.components == null)
		{
			base.Dispose(disposing);
			return;
		}
		this.components.Dispose();
		base.Dispose(disposing);
	}
}
