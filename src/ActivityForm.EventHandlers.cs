/*
 * Event handlers for a DevExpress grid form and a code combo box. Toolbar buttons hand off to
 * SaveToDatabase, RefreshGridSource, ApplyLookUpLock or Close, and every grid context menu is
 * suppressed. While the grid runs, flagsTable decides per row which flag cells can be edited, and
 * notesTable decides which rows are filtered out; both are matched by a name column. The combo box
 * handlers add, rename and delete entries through queryRunner. Each of them refreshes the editor
 * and writes an audit entry only after Execute succeeds, and shows the DatabaseException message
 * otherwise.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class ActivityForm : DevExpress.XtraEditors.XtraForm
{
    private void OnSaveClicked
      (object sender, System.EventArgs e)
    {
      SaveToDatabase();
    }

    private void OnCloseClicked
      (object sender, System.EventArgs e)
    {
      Close();
    }

    /// <summary>
    /// This and the five handlers below set Allow to false, which stops the grid from opening its
    /// own context menu for that area.
    /// </summary>
    private void BlockGridPopupMenu
      (object sender,
       PopupMenuShowingEventArgs e)
    {
      e.Allow = false;
    }

    private void BlockColumnPopupMenu
      (object sender,
       PopupMenuShowingEventArgs e)
    {
      e.Allow = false;
    }

    private void BlockRowPopupMenu
      (object sender,
       PopupMenuShowingEventArgs e)
    {
      e.Allow = false;
    }

    private void BlockFooterPopupMenu
      (object sender,
       PopupMenuShowingEventArgs e)
    {
      e.Allow = false;
    }

    private void BlockGroupPopupMenu
      (object sender,
       PopupMenuShowingEventArgs e)
    {
      e.Allow = false;
    }

    private void BlockFilterPopupMenu
      (object sender,
       PopupMenuShowingEventArgs e)
    {
      e.Allow = false;
    }

    /// <summary>
    /// Convert.ToString turns a null or DBNull cell into an empty string, so callers get text
    /// rather than null for blank names.
    /// </summary>
    private string GetRowNameValue
      (GridView view, int rowHandle)
    {
      GridColumn nameColumn = view.Columns[StringTable.ains(1115609171)];
      return Convert.ToString(view.GetRowCellValue(rowHandle, nameColumn));
    }

    /// <summary>
    /// True only for three field names, compared with == (ordinal, case-sensitive). These are the
    /// same three keys that ApplyRowCellEditRules reads into allow2, allow3 and allow4.
    /// </summary>
    private bool IsPermissionField(string fieldName)
    {
      bool result = false;
      if (fieldName == StringTable.ains(1115610141) || fieldName == StringTable.ains(1115610242) ||
          fieldName == StringTable.ains(1115610327))
      {
        result = true;
      }
      return result;
    }

    /// <summary>
    /// The body is empty, so the event's Cancel flag keeps whatever value it already had.
    /// </summary>
    private void IgnoreCancel
      (object sender, System.ComponentModel.CancelEventArgs e)
    {
    }

    private void OnRefreshClicked
      (object sender, System.EventArgs e)
    {
      RefreshGridSource();
    }

    private void OnExportClicked
      (object sender, System.EventArgs e)
    {
      ApplyLookUpLock();
    }

    /// <summary>
    /// Expects to be attached to a GridView; any other sender makes view null before it reaches
    /// ApplyRowCellEditRules.
    /// </summary>
    private void OnCustomRowCellEdit
      (object sender,
       CustomRowCellEditEventArgs e)
    {
      GridView view = sender as GridView;
      ApplyRowCellEditRules(view, e);
    }

    /// <summary>
    /// For the grid row being edited, finds the matching entry in flagsTable by name and swaps in
    /// placeholderRepository for each flag column whose matching allow value is false, so that cell
    /// cannot be edited. If no flagsTable row matches, the default editor stays.
    /// </summary>
    private void ApplyRowCellEditRules
      (GridView view, CustomRowCellEditEventArgs e)
    {
      // Unlike GetRowNameValue, this calls ToString directly, so a null name cell throws instead
      // of yielding an empty string.
      string currentName =
        view.GetRowCellValue(e.RowHandle,
                             view.Columns[StringTable.ains(1115609171)]).ToString();

      // Every flagsTable row is scanned and nothing resets RepositoryItem. With duplicate names, a
      // false in any matching row locks the cell: if rows A(true) and A(false) both match, the
      // second still swaps in placeholderRepository.
      foreach (DataRow row in flagsTable.Rows)
      {
        string rowName = ValueConverter.ToText(row[StringTable.ains(1115609171)]);
        bool allow1 =
          ValueConverter.ToBool(row[StringTable.ains(1115611055)]);
        bool allow2 =
          ValueConverter.ToBool(row[StringTable.ains(1115610141)]);
        bool allow3 =
          ValueConverter.ToBool(row[StringTable.ains(1115610242)]);
        bool allow4 =
          ValueConverter.ToBool(row[StringTable.ains(1115610327)]);
        bool allow5 =
          ValueConverter.ToBool(row[StringTable.ains(1115610493)]);
        bool allow6 =
          ValueConverter.ToBool(row[StringTable.ains(1115610473)]);

        // String.Equals is ordinal and case-sensitive, so names that differ only by case do not
        // match.
        if (rowName.Equals(currentName))
        {
          string fieldName = e.Column.FieldName;

          if (fieldName.Equals(StringTable.ains(1115611055)) && !allow1)
          {
            e.RepositoryItem = placeholderRepository;
          }
          if (fieldName.Equals(StringTable.ains(1115610141)) && !allow2)
          {
            e.RepositoryItem = placeholderRepository;
          }
          if (fieldName.Equals(StringTable.ains(1115610242)) && !allow3)
          {
            e.RepositoryItem = placeholderRepository;
          }
          if (fieldName.Equals(StringTable.ains(1115610327)) && !allow4)
          {
            e.RepositoryItem = placeholderRepository;
          }
          if (fieldName.Equals(StringTable.ains(1115610493)) && !allow5)
          {
            e.RepositoryItem = placeholderRepository;
          }
          if (fieldName.Equals(StringTable.ains(1115610473)) && !allow6)
          {
            e.RepositoryItem = placeholderRepository;
          }
        }
      }
    }

    /// <summary>
    /// Expects the grid to be bound to a DataView, because ListSourceRow is used as an index into
    /// that view.
    /// </summary>
    private void OnRowFilter
      (object sender, DevExpress.XtraGrid.Views.Base.RowFilterEventArgs e)
    {
      var dataView =
        ((sender as GridView).DataSource as DataView);
      FilterHiddenRows(dataView, e);
    }

    private void FilterHiddenRows
      (DataView dataView, DevExpress.XtraGrid.Views.Base.RowFilterEventArgs e)
    {
      // A row is hidden when its name equals any name in notesTable. Handled must be set as well as
      // Visible, or the grid applies its own filter and may show the row again.
      foreach (DataRow hiddenRow in notesTable.Rows)
      {
        string hiddenName = ValueConverter.ToText(
          hiddenRow[StringTable.ains(1115609171)]);
        // The direct string cast requires a non-null text value in the name column; a DBNull there
        // throws InvalidCastException. The loop keeps going after a match, and later matches just
        // set the same two flags again.
        if (((string)dataView[e.ListSourceRow][StringTable.ains(1115609171)])
            .Equals(hiddenName))
        {
          e.Visible = false;
          e.Handled = true;
        }
      }
    }

    private void AddItem
      (object sender, System.EventArgs e)
    {
      // Starts empty and is passed by ref, so the dialog can pre-fill it and write back the user's
      // entry.
      string newValue = string.Empty;
      NewValueDialog dialog = new NewValueDialog();
      // A return value of 1 is the only result that proceeds; any other value leaves the database
      // and combo box untouched.
      if (dialog.AskForValue(ref newValue) ==
          1)
      {
        // The stored count is read before the insert, and the new row is written with that value.
        int code = appDataService.GetStoredCountFor(StringTable.ains(1115563246), StringTable.ains(1115618215));

        queryRunner.Begin(QueryRunner.CommandKind.Insert, StringTable.ains(1115563246));

        queryRunner.SetValue(StringTable.ains(1114680398), newValue);
        queryRunner.SetValue(StringTable.ains(1115618215), code);

        try
        {
          queryRunner.Execute();

          // The editor is refreshed before EditValue is set, so the new value is already in the
          // list when it is selected. The audit then reads the combo's updated Text.
          editorRefresher.RefreshEditor(codeComboBox);
          codeComboBox.EditValue = newValue;

          NoOpHelper.WriteAudit(NoOpHelper.LogLevel.Info,
              codeComboBox.Text, StringTable.ains(1115563166),
              NoOpHelper.AuditSource.Add, PermissionChecker.ChildSettings,
              AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode,
              DateTime.Now, AppInfo.Title, Application.ProductVersion,
              AuditUser);
        }
        catch (DatabaseException ex)
        {
          // On a database failure no audit entry is written and the combo box keeps its previous
          // selection.
          MessageBox.Show(string.Format(StringTable.ains(1115563193), ex.Message),
              AppInfo.Title, MessageBoxButtons.OK,
              MessageBoxIcon.Error);
        }
      }
    }

    private void SaveEditedItem
      (object sender, System.EventArgs e)
    {
      // Convert.ToString gives an empty string for a null EditValue, so the Equals checks below
      // cannot throw.
      string newValue =
        Convert.ToString(codeComboBox.EditValue);
      // Captured before the dialog, because the ref call overwrites newValue. The WHERE clause
      // needs the original text to find the row being renamed.
      string oldValue = newValue;
      // Two reserved values cannot be renamed; the user sees an error and the method returns
      // before any dialog opens.
      if (newValue.Equals(StringTable.ains(1115249975)) ||
          newValue.Equals(StringTable.ains(1115519448)))
      {
        MessageBox.Show(string.Format(StringTable.ains(1115563348), newValue),
                  AppInfo.Title, MessageBoxButtons.OK,
                  MessageBoxIcon.Error);
        return;
      }

      NewValueDialog dialog = new NewValueDialog();

      if (dialog.AskForValue(ref newValue) == 1)
      {
        queryRunner.Begin(QueryRunner.CommandKind.Update, StringTable.ains(1115563246));

        queryRunner.SetValue(StringTable.ains(1114680398), newValue);

        // The update changes the same column it filters on: SET column = new value WHERE column
        // matches the old value.
        queryRunner.AddWhere(StringTable.ains(1114680398), StringTable.ains(1114673589),
                  oldValue, string.Empty);

        try
        {
          queryRunner.Execute();

          editorRefresher.RefreshEditor(codeComboBox);
          codeComboBox.EditValue = newValue;

          NoOpHelper.WriteAudit(NoOpHelper.LogLevel.Info,
              codeComboBox.Text, StringTable.ains(1115563360),
              NoOpHelper.AuditSource.Edit, PermissionChecker.ChildSettings,
              AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode,
              DateTime.Now, AppInfo.Title, Application.ProductVersion,
              AuditUser);
        }
        catch (DatabaseException ex)
        {
          MessageBox.Show(string.Format(StringTable.ains(1115563193), ex.Message),
              AppInfo.Title, MessageBoxButtons.OK,
              MessageBoxIcon.Error);
        }
      }
    }

    private void DeleteItem
      (object sender, System.EventArgs e)
    {
      string currentValue =
        Convert.ToString(codeComboBox.EditValue);
      // The same two reserved values are protected from deletion.
      if (currentValue.Equals(StringTable.ains(1115249975)) ||
          currentValue.Equals(StringTable.ains(1115519448)))
      {
        MessageBox.Show(string.Format(StringTable.ains(1115563273), currentValue),
                 AppInfo.Title, MessageBoxButtons.OK,
                 MessageBoxIcon.Error);
        return;
      }

      DialogResult answer =
        MessageBox.Show(string.Format(StringTable.ains(1115563302),
          currentValue),
          AppInfo.Title,
          MessageBoxButtons.YesNo, MessageBoxIcon.Question);
      // YesNo offers only two buttons, so any answer other than No continues to the delete.
      if (answer == DialogResult.No)
      {
        return;
      }
      queryRunner.Begin(QueryRunner.CommandKind.Delete, StringTable.ains(1115563246));

      queryRunner.AddWhere(StringTable.ains(1114680398), StringTable.ains(1114673589),
                currentValue, string.Empty);

      try
      {
        queryRunner.Execute();

        editorRefresher.RefreshEditor(codeComboBox);
        // After deletion the combo falls back to the first reserved value. The audit therefore
        // uses the captured currentValue, not the combo's Text.
        codeComboBox.EditValue =
          StringTable.ains(1115249975);

        NoOpHelper.WriteAudit(NoOpHelper.LogLevel.Info, currentValue,
            StringTable.ains(1115563499), NoOpHelper.AuditSource.Delete,
            PermissionChecker.ChildSettings, AppSettings.LoggedInUserId,
            ValueConverter.GetMachineName(), AppSettings.OfficeCode,
            DateTime.Now, AppInfo.Title, Application.ProductVersion,
            AuditUser);
      }
      catch (DatabaseException ex)
      {
        MessageBox.Show(string.Format(StringTable.ains(1115563193), ex.Message),
            AppInfo.Title, MessageBoxButtons.OK,
            MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// The components container is disposed only on the disposing path, and base.Dispose runs in
    /// both cases.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
}
