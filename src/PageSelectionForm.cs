/*
 * A modal dialog for one item code that lets the user move text entries between an available list
 * and a selected list, up to a maximum count, and writes the results into three DataTables owned
 * by the caller. The constructor stores the tables and context values, and FormLoad fills both
 * list boxes from them. Adding only moves entries between the list boxes; the tables change only
 * when OK runs SaveSelection, which inserts the new selected rows and deletes their available
 * rows. Removing changes the tables at once: the matching selected row may be copied to the
 * removed table, is deleted from the selected table, and the entry gets an available row again.
 * Call SetUseReferenceNumber before the form loads, and read GetSelectedCount and IsChanged after
 * it closes.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed class PageSelectionForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Matched against a column of the selected rows when useReferenceNumber is false, and written
    /// into every row this form creates.
    /// </summary>
    private string documentNumber = string.Empty;

    /// <summary>
    /// Starts empty. When it is non-empty, available entries must also match it on the document
    /// column, and new selected rows store it in a further column.
    /// </summary>
    private string filterDocumentNumber = string.Empty;

    private string referenceNumber = string.Empty;

    private string secondaryNumber = string.Empty;

    private string extraValue = string.Empty;

    private string note = string.Empty;

    /// <summary>
    /// When status equals this StringTable value, new rows get the same value in the status column
    /// and FindRemovableRow never returns a row. Any other status gives new rows a second fixed
    /// value.
    /// </summary>
    private string status = StringTable.ains(1114642196);

    private QueryRunner queryRunner;

    private AppDataService appDataService;

    private PriceCalculator3 priceCalculator;

    private System.Data.DataTable selectedTable;

    private System.Data.DataTable availableTable;

    private System.Data.DataTable removedTable;

    private string sourceCode;

    /// <summary>
    /// Upper bound on the number of entries in selectedListBox. AddSelectedItem enforces it, and
    /// the constructor rounds it to a whole number.
    /// </summary>
    private decimal maxCount;

    /// <summary>
    /// Only a completed removal sets this to true. Adding entries or pressing OK leaves it as it
    /// is.
    /// </summary>
    private bool isChanged;

    /// <summary>
    /// Picks the reference-number column instead of the document column, both when LoadItems fills
    /// the selected list and when RemoveSelectedItem deletes the row.
    /// </summary>
    private bool useReferenceNumber;

    private System.ComponentModel.IContainer components;

    private DevExpress.XtraEditors.ListBoxControl selectedListBox;

    private DevExpress.XtraEditors.SimpleButton addButton;

    private DevExpress.XtraEditors.SimpleButton okButton;

    private DevExpress.XtraEditors.SimpleButton cancelButton;

    private DevExpress.XtraEditors.LabelControl itemCodeCaptionLabel;

    private DevExpress.XtraEditors.LabelControl itemCodeLabel;

    private DevExpress.XtraEditors.LabelControl itemNameCaptionLabel;

    private DevExpress.XtraEditors.LabelControl itemNameLabel;

    private DevExpress.XtraEditors.SimpleButton removeButton;

    private DevExpress.XtraEditors.LabelControl limitLabel;

    private DevExpress.XtraEditors.ListBoxControl availableListBox;

    private DevExpress.XtraEditors.TextEdit searchTextEdit;

    /// <summary>
    /// The three tables are reference types, so rows added or deleted here show up directly in the
    /// caller's tables. No copies are made.
    /// </summary>
    public PageSelectionForm(string itemCode, string documentNo, string secondaryNo, string referenceNo, string extra, decimal count, string source, string statusValue, System.Data.DataTable availableRows, System.Data.DataTable selectedRows, System.Data.DataTable removedRows)
    {
        // Must run first, because the lines below write into labels that InitializeComponent
        // creates.
        this.InitializeComponent();
        this.priceCalculator = new PriceCalculator3(ConfigValues.Session);
        this.appDataService = new AppDataService(ConfigValues.Session);
        this.queryRunner = new QueryRunner(ConfigValues.Session);
        this.sourceCode = source;
        this.itemCodeLabel.Text = itemCode;
        this.itemNameLabel.Text = this.appDataService.GetCodeByKey(itemCode);
        this.selectedTable = selectedRows;
        this.availableTable = availableRows;
        this.removedTable = removedRows;
        this.documentNumber = documentNo;
        this.referenceNumber = referenceNo;
        this.secondaryNumber = secondaryNo;
        this.extraValue = extra;
        this.status = statusValue;
        // Math.Round on a decimal rounds ties to even, so a count of 2.5 becomes 2 and 3.5 becomes
        // 4. The limit label shows the rounded value.
        count = Math.Round(count, 0);
        this.maxCount = count;
        this.limitLabel.Text = StringTable.ains(1115602585) + count.ToString() + StringTable.ains(1114674021);
        this.isChanged = false;
    }

    /// <summary>
    /// LoadItems reads this flag in FormLoad, so set it before the form is shown.
    /// RemoveSelectedItem also reads it.
    /// </summary>
    public void SetUseReferenceNumber(bool value)
    {
        this.useReferenceNumber = value;
    }

    /// <summary>
    /// Counts the list box, not the table, so entries added but not yet saved with OK are included.
    /// </summary>
    public int GetSelectedCount()
    {
        return this.selectedListBox.Items.Count;
    }

    public bool IsChanged()
    {
        return this.isChanged;
    }

    public void SetNote(string value)
    {
        this.note = value;
    }

    /// <summary>
    /// Turns off the add, remove and OK buttons, leaving the dialog as a view. Cancel stays
    /// enabled.
    /// </summary>
    public void DisableEditing()
    {
        this.addButton.Enabled = false;
        this.removeButton.Enabled = false;
        this.okButton.Enabled = false;
    }

    /// <summary>
    /// Only removal stays available. Because OK is disabled, SaveSelection cannot run, but removals
    /// still change the tables right away.
    /// </summary>
    public void AllowRemoveOnly()
    {
        this.addButton.Enabled = false;
        this.removeButton.Enabled = true;
        this.okButton.Enabled = false;
    }

    private string GetDefaultText()
    {
        return StringTable.ains(1115601847);
    }

    /// <summary>
    /// Appends to both list boxes without clearing them first, so it must run once, from FormLoad.
    /// The selected side is filtered only by document number or reference number, not by item code.
    /// </summary>
    private void LoadItems()
    {
        if (!this.useReferenceNumber)
        {
            foreach (System.Data.DataRow row in this.selectedTable.Rows)
            {
                if (this.documentNumber.Equals(ValueConverter.ToText(row[StringTable.ains(1114679833)])))
                {
                    this.selectedListBox.Items.Add(ValueConverter.ToText(row[StringTable.ains(1115342924)]));
                }
            }
        }
        else
        {
            foreach (System.Data.DataRow row in this.selectedTable.Rows)
            {
                if (this.referenceNumber.Equals(ValueConverter.ToText(row[StringTable.ains(1115393228)])))
                {
                    this.selectedListBox.Items.Add(ValueConverter.ToText(row[StringTable.ains(1115342924)]));
                }
            }
        }
        // An available row is listed only if its item-code column equals the code shown in
        // itemCodeLabel. When filterDocumentNumber is set, the row's document column must match it
        // too.
        foreach (System.Data.DataRow row in this.availableTable.Rows)
        {
            string entry = ValueConverter.ToText(row[StringTable.ains(1115342924)]);
            if (!this.filterDocumentNumber.Equals(string.Empty))
            {
                if (this.itemCodeLabel.Text.Equals(ValueConverter.ToText(row[StringTable.ains(1114663675)])) && this.filterDocumentNumber.Equals(ValueConverter.ToText(row[StringTable.ains(1114679833)])))
                {
                    this.availableListBox.Items.Add(ValueConverter.ToText(row[StringTable.ains(1115342924)]));
                }
            }
            else if (this.itemCodeLabel.Text.Equals(ValueConverter.ToText(row[StringTable.ains(1114663675)])))
            {
                this.availableListBox.Items.Add(entry);
            }
        }
    }

    /// <summary>
    /// Runs its checks in this order and stops at the first one that fails: nothing selected, an
    /// empty entry, an entry already in the selected list, a row already in selectedTable for this
    /// entry and item code, and the limit already reached. Only the first check gives no message.
    /// </summary>
    private void AddSelectedItem()
    {
        string entry = string.Empty;
        try
        {
            // When nothing is selected, SelectedItem is null and ToString throws. The catch turns
            // that into a silent return.
            entry = this.availableListBox.SelectedItem.ToString();
        }
        catch (System.Exception)
        {
            return;
        }
        if (entry.Equals(string.Empty))
        {
            System.Windows.Forms.MessageBox.Show(string.Format(StringTable.ains(1115602733), new object[0]), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            this.availableListBox.Focus();
            return;
        }
        if (ValueConverter.ListContains(this.selectedListBox, entry))
        {
            System.Windows.Forms.MessageBox.Show(string.Format(StringTable.ains(1115602903), new object[0]), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            this.availableListBox.Focus();
            return;
        }
        if (ValueConverter.ContainsValuePair(this.selectedTable, StringTable.ains(1115342924), StringTable.ains(1114663675), entry, this.itemCodeLabel.Text))
        {
            System.Windows.Forms.MessageBox.Show(string.Format(StringTable.ains(1115602857), new object[0]), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            this.availableListBox.Focus();
            return;
        }
        // With maxCount 3 and three entries already selected, 3 <= 3 holds, so the add is refused
        // and focus moves to OK.
        if (this.maxCount <= (decimal)this.selectedListBox.Items.Count)
        {
            System.Windows.Forms.MessageBox.Show(string.Format(StringTable.ains(1115601989), new object[0]), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            this.okButton.Focus();
            return;
        }
        this.selectedListBox.Items.Add(entry);
        // Removes the entry by its selected object, so the entry leaves the available list only
        // after it has been added to the selected list.
        this.availableListBox.Items.Remove(this.availableListBox.SelectedItem);
        // Reaching the limit exactly, for example the third of three entries, moves focus to OK so
        // the user can confirm.
        if (this.maxCount == (decimal)this.selectedListBox.Items.Count)
        {
            this.okButton.Focus();
            return;
        }
        this.availableListBox.Focus();
    }

    /// <summary>
    /// Only entries without a matching row in selectedTable for this item code are inserted, so
    /// running it again does not create duplicates. Entries that were loaded or saved before are
    /// skipped.
    /// </summary>
    private void SaveSelection()
    {
        if (this.selectedTable == null)
        {
            return;
        }
        System.Data.DataRow newRow;
        int index;
        string secondValue;
        string thirdValue;
        decimal amount;
        amount = default(decimal);
        secondValue = string.Empty;
        thirdValue = string.Empty;
        for (index = 0; index < this.selectedListBox.Items.Count; index++)
        {
            if (!ValueConverter.ContainsValuePair(this.selectedTable, StringTable.ains(1115342924), StringTable.ains(1114663675), this.selectedListBox.Items[index].ToString(), this.itemCodeLabel.Text))
            {
                // Takes the amount and the two text values from the last non-deleted available row
                // that matches this item code and entry.
                foreach (System.Data.DataRow row in this.availableTable.Rows)
                {
                    if (row.RowState != System.Data.DataRowState.Deleted && this.itemCodeLabel.Text.Equals(ValueConverter.ToText(row[StringTable.ains(1114663675)])) && this.selectedListBox.Items[index].ToString().Equals(ValueConverter.ToText(row[StringTable.ains(1115342924)])))
                    {
                        amount = ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]);
                        secondValue = ValueConverter.ToText(row[StringTable.ains(1114679816)]);
                        thirdValue = ValueConverter.ToText(row[StringTable.ains(1115466765)]);
                    }
                }
                // The new row gets its document, reference and secondary numbers and status from
                // the form's fields, and its amount and texts from the available row found above.
                newRow = this.selectedTable.NewRow();
                newRow[StringTable.ains(1114679833)] = this.documentNumber;
                if (!this.filterDocumentNumber.Equals(string.Empty))
                {
                    newRow[StringTable.ains(1115346733)] = this.filterDocumentNumber;
                }
                newRow[StringTable.ains(1115393228)] = this.referenceNumber;
                newRow[StringTable.ains(1115390203)] = this.secondaryNumber;
                if (this.status.Equals(StringTable.ains(1114642196)))
                {
                    newRow[StringTable.ains(1114638846)] = StringTable.ains(1114642196);
                }
                else
                {
                    newRow[StringTable.ains(1114638846)] = StringTable.ains(1115299487);
                }
                newRow[StringTable.ains(1114663675)] = this.itemCodeLabel.Text;
                newRow[StringTable.ains(1115342924)] = this.selectedListBox.Items[index].ToString();
                newRow[StringTable.ains(1114663786)] = amount;
                newRow[StringTable.ains(1114679816)] = secondValue;
                newRow[StringTable.ains(1115466765)] = thirdValue;
                this.selectedTable.Rows.Add(newRow);
                // The two-column overload skips rows already marked Deleted, so the row it deletes
                // is a live one.
                this.DeleteMatchingRow(this.availableTable, StringTable.ains(1115342924), StringTable.ains(1114663675), this.selectedListBox.Items[index].ToString(), this.itemCodeLabel.Text);
            }
        }
    }

    /// <summary>
    /// Gives each entry in the available list a row in availableTable if none exists yet for this
    /// item code. This is how an entry removed from the selection becomes available again. The
    /// amount and other value columns stay unset.
    /// </summary>
    private void RestoreAvailableRows()
    {
        if (this.availableTable == null)
        {
            return;
        }
        {
            System.Data.DataRow newRow;
            int index = 0;
            for (; index < this.availableListBox.Items.Count; index++)
            {
                if (!ValueConverter.ContainsValuePair(this.availableTable, StringTable.ains(1115342924), StringTable.ains(1114663675), this.availableListBox.Items[index].ToString(), this.itemCodeLabel.Text))
                {
                    newRow = this.availableTable.NewRow();
                    newRow[StringTable.ains(1114679833)] = this.documentNumber;
                    newRow[StringTable.ains(1115393228)] = this.referenceNumber;
                    if (this.status.Equals(StringTable.ains(1114642196)))
                    {
                        newRow[StringTable.ains(1114638846)] = StringTable.ains(1114642196);
                    }
                    else
                    {
                        newRow[StringTable.ains(1114638846)] = StringTable.ains(1115299487);
                    }
                    newRow[StringTable.ains(1114663675)] = this.itemCodeLabel.Text;
                    newRow[StringTable.ains(1115342924)] = this.availableListBox.Items[index].ToString();
                    this.availableTable.Rows.Add(newRow);
                }
            }
        }
    }

    /// <summary>
    /// Deletes only the first row whose three columns, as strings, exactly and case-sensitively
    /// equal the three values, then returns. If no row matches, nothing changes.
    /// </summary>
    private void DeleteMatchingRow(System.Data.DataTable table, string firstColumn, string secondColumn, string thirdColumn, string firstValue, string secondValue, string thirdValue)
    {
        int index;
        System.Data.DataRow row;
        bool firstMatches = false;
        bool secondMatches = false;
        bool thirdMatches = false;
        for (index = 0; index < table.Rows.Count; index++)
        {
            row = table.Rows[index];
            firstMatches = false;
            secondMatches = false;
            thirdMatches = false;
            if (row[firstColumn].ToString().Equals(firstValue))
            {
                firstMatches = true;
            }
            if (row[secondColumn].ToString().Equals(secondValue))
            {
                secondMatches = true;
            }
            if (row[thirdColumn].ToString().Equals(thirdValue))
            {
                thirdMatches = true;
            }
            if (firstMatches & secondMatches & thirdMatches)
            {
                row.Delete();
                return;
            }
        }
    }

    /// <summary>
    /// Skips rows already marked Deleted, then deletes only the first row whose two columns exactly
    /// equal the two values.
    /// </summary>
    private void DeleteMatchingRow(System.Data.DataTable table, string firstColumn, string secondColumn, string firstValue, string secondValue)
    {
        bool firstMatches = false;
        bool secondMatches = false;
        for (int index = 0; index < table.Rows.Count; index++)
        {
            System.Data.DataRow row = table.Rows[index];
            // DataRow.Delete only marks rows that existed when the table was loaded, and their
            // values cannot be read afterwards, so those rows are skipped here.
            if (row.RowState == System.Data.DataRowState.Deleted)
            {
                continue;
            }
            firstMatches = false;
            secondMatches = false;
            if (row[firstColumn].ToString().Equals(firstValue))
            {
                firstMatches = true;
            }
            if (row[secondColumn].ToString().Equals(secondValue))
            {
                secondMatches = true;
            }
            if (firstMatches & secondMatches)
            {
                row.Delete();
                return;
            }
        }
    }

    private void AddButtonClick(object sender, System.EventArgs e)
    {
        this.AddSelectedItem();
    }

    /// <summary>
    /// Closes without saving, so entries added since the dialog opened never reach the tables.
    /// Removals have already been applied.
    /// </summary>
    private void CancelButtonClick(object sender, System.EventArgs e)
    {
        base.Close();
    }

    /// <summary>
    /// SaveSelection must run before Close so the selected list is written into the tables.
    /// </summary>
    private void OkButtonClick(object sender, System.EventArgs e)
    {
        this.SaveSelection();
        base.Close();
    }

    /// <summary>
    /// The user confirms first, with the entry placed in the question text. Then the checks run: an
    /// empty entry, an entry already in the available list, and a row already in availableTable for
    /// this entry and item code.
    /// </summary>
    private void RemoveSelectedItem()
    {
        string entry = string.Empty;
        if (this.selectedListBox.SelectedIndex == -1)
        {
            return;
        }
        entry = this.selectedListBox.SelectedItem.ToString();
        if (System.Windows.Forms.MessageBox.Show(string.Format(StringTable.ains(1115601414), entry), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
        {
            if (entry.Equals(string.Empty))
            {
                System.Windows.Forms.MessageBox.Show(string.Format(StringTable.ains(1115601151), new object[0]), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                this.selectedListBox.Focus();
                return;
            }
            if (ValueConverter.ListContains(this.availableListBox, entry))
            {
                System.Windows.Forms.MessageBox.Show(string.Format(StringTable.ains(1115602903), new object[0]), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                this.selectedListBox.Focus();
                return;
            }
            if (ValueConverter.ContainsValuePair(this.availableTable, StringTable.ains(1115342924), StringTable.ains(1114663675), entry, this.itemCodeLabel.Text))
            {
                System.Windows.Forms.MessageBox.Show(string.Format(StringTable.ains(1115602857), new object[0]), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                this.selectedListBox.Focus();
                return;
            }
            this.selectedListBox.Items.Remove(this.selectedListBox.SelectedItem);
            // This must happen before the delete below. Once DataRow.Delete runs, the row's
            // current values can no longer be read or copied.
            System.Data.DataRow removedRow = this.FindRemovableRow(this.selectedTable, StringTable.ains(1115342924), StringTable.ains(1114663675), entry, this.itemCodeLabel.Text);
            if (removedRow != null)
            {
                this.AddRemovedRow(removedRow);
            }
            if (!this.useReferenceNumber)
            {
                // Deletes by entry, document number and item code, or by reference number when
                // useReferenceNumber is set. This matches the filter LoadItems used for the
                // selected list.
                this.DeleteMatchingRow(this.selectedTable, StringTable.ains(1115342924), StringTable.ains(1114679833), StringTable.ains(1114663675), entry, this.documentNumber, this.itemCodeLabel.Text);
            }
            else
            {
                this.DeleteMatchingRow(this.selectedTable, StringTable.ains(1115342924), StringTable.ains(1115393228), StringTable.ains(1114663675), entry, this.referenceNumber, this.itemCodeLabel.Text);
            }
            this.availableListBox.Items.Add(entry);
            this.isChanged = true;
            // Runs after the entry is back in the available list, so that entry gets an
            // availableTable row.
            this.RestoreAvailableRows();
        }
    }

    private void RemoveButtonClick(object sender, System.EventArgs e)
    {
        this.RemoveSelectedItem();
    }

    private void AvailableListBoxKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        // Enter adds the highlighted entry. Ctrl+Up jumps back to the search box.
        if (e.KeyCode == System.Windows.Forms.Keys.Return)
        {
            this.AddSelectedItem();
            return;
        }
        if (e.KeyCode == System.Windows.Forms.Keys.Up && e.Control)
        {
            // Handled keeps the list box from also moving its selection up.
            e.Handled = true;
            this.searchTextEdit.Focus();
        }
    }

    /// <summary>
    /// Adds the entry typed in the search box when it matches an entry in the available list. All
    /// the checks and messages of AddSelectedItem still apply.
    /// </summary>
    private void AddFromSearch()
    {
        // Whitespace-only input is treated as empty and ignored.
        string searchText = this.searchTextEdit.Text.ToString().Trim();
        if (searchText.Trim().Equals(string.Empty))
        {
            return;
        }
        if (!ValueConverter.ListContains(this.availableListBox, searchText))
        {
            System.Windows.Forms.MessageBox.Show(string.Format(StringTable.ains(1115601126), new object[0]), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            this.searchTextEdit.EditValue = string.Empty;
            this.searchTextEdit.Focus();
            return;
        }
        // Selecting the typed value makes it the SelectedItem that AddSelectedItem reads.
        this.availableListBox.SelectedValue = this.searchTextEdit.Text;
        this.AddButtonClick(null, null);
        this.searchTextEdit.EditValue = string.Empty;
        // Once the limit is reached, focus goes to OK. Otherwise it returns to the cleared search
        // box, ready for the next entry.
        if (this.maxCount == (decimal)this.selectedListBox.Items.Count)
        {
            this.okButton.Focus();
            return;
        }
        this.searchTextEdit.Focus();
    }

    /// <summary>
    /// Enter adds from the search text. The Down arrow moves focus into the available list.
    /// </summary>
    private void SearchTextEditKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        if (e.KeyCode == System.Windows.Forms.Keys.Return)
        {
            this.AddFromSearch();
            return;
        }
        if (e.KeyCode == System.Windows.Forms.Keys.Down)
        {
            this.availableListBox.Focus();
        }
    }

    /// <summary>
    /// The search box is cleared before the lists are filled. LoadItems runs here so that flags set
    /// after the constructor, such as useReferenceNumber, are respected.
    /// </summary>
    private void FormLoad(object sender, System.EventArgs e)
    {
        this.searchTextEdit.EditValue = string.Empty;
        this.LoadItems();
    }

    /// <summary>
    /// Rows.Add with ItemArray copies the values by position into a new row. removedTable therefore
    /// needs columns in the same order and of the same types as the source table.
    /// </summary>
    private void AddRemovedRow(System.Data.DataRow row)
    {
        this.removedTable.Rows.Add(row.ItemArray);
    }

    /// <summary>
    /// Compares both columns case-insensitively with ToUpper and returns the first match, or null
    /// when the table is null. The status test is the same for every row, so when status equals the
    /// default value the result is always null.
    /// </summary>
    private System.Data.DataRow FindRemovableRow(System.Data.DataTable table, string firstColumn, string secondColumn, string firstValue, string secondValue)
    {
        System.Data.DataRow result = null;
        bool firstMatches = false;
        bool secondMatches = false;
        if (table == null)
        {
            return result;
        }
        foreach (System.Data.DataRow row in table.Rows)
        {
            firstMatches = false;
            secondMatches = false;
            if (row[firstColumn].ToString().ToUpper().Equals(firstValue.ToUpper()))
            {
                firstMatches = true;
            }
            if (row[secondColumn].ToString().ToUpper().Equals(secondValue.ToUpper()))
            {
                secondMatches = true;
            }
            if (firstMatches & secondMatches && !this.status.Equals(StringTable.ains(1114642196)))
            {
                result = row;
                // Overwrites the status column on the original row. The copy made by AddRemovedRow
                // therefore carries the second status value.
                result[StringTable.ains(1114638846)] = StringTable.ains(1115299487);
                break;
            }
        }
        return result;
    }

    /// <summary>
    /// Copies every removed row for this item code back into availableTable by column position.
    /// availableTable must have the same column layout as removedTable.
    /// </summary>
    private void RestoreRemovedRows()
    {
        if (this.removedTable != null)
        {
            foreach (System.Data.DataRow row in this.removedTable.Rows)
            {
                if (this.itemCodeLabel.Text.Equals(ValueConverter.ToText(row[StringTable.ains(1114663675)])))
                {
                    this.availableTable.Rows.Add(row.ItemArray);
                }
            }
        }
    }

    /// <summary>
    /// Releases the designer components, then lets the base form dispose its controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer-style layout. It creates and places the controls and wires the key and click
    /// handlers, and Load runs FormLoad. cancelButton has DialogResult Cancel and is the form's
    /// CancelButton, so Escape closes the dialog without saving.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageSelectionForm));
        this.selectedListBox = new DevExpress.XtraEditors.ListBoxControl();
        this.itemCodeCaptionLabel = new DevExpress.XtraEditors.LabelControl();
        this.itemCodeLabel = new DevExpress.XtraEditors.LabelControl();
        this.itemNameCaptionLabel = new DevExpress.XtraEditors.LabelControl();
        this.itemNameLabel = new DevExpress.XtraEditors.LabelControl();
        this.limitLabel = new DevExpress.XtraEditors.LabelControl();
        this.availableListBox = new DevExpress.XtraEditors.ListBoxControl();
        this.searchTextEdit = new DevExpress.XtraEditors.TextEdit();
        this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
        this.removeButton = new DevExpress.XtraEditors.SimpleButton();
        this.okButton = new DevExpress.XtraEditors.SimpleButton();
        this.addButton = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this.selectedListBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.availableListBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.searchTextEdit.Properties)).BeginInit();
        base.SuspendLayout();
        this.selectedListBox.Location = new System.Drawing.Point(313, 60);
        this.selectedListBox.Name = StringTable.ains(1115601622);
        this.selectedListBox.Size = new System.Drawing.Size(253, 333);
        this.selectedListBox.TabIndex = 8;
        this.itemCodeCaptionLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.itemCodeCaptionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.itemCodeCaptionLabel.Location = new System.Drawing.Point(8, 12);
        this.itemCodeCaptionLabel.Name = StringTable.ains(1114676483);
        this.itemCodeCaptionLabel.Size = new System.Drawing.Size(66, 13);
        this.itemCodeCaptionLabel.TabIndex = 0;
        this.itemCodeCaptionLabel.Text = StringTable.ains(1114667466);
        this.itemCodeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.itemCodeLabel.Location = new System.Drawing.Point(77, 13);
        this.itemCodeLabel.Name = StringTable.ains(1115587019);
        this.itemCodeLabel.Size = new System.Drawing.Size(329, 13);
        this.itemCodeLabel.TabIndex = 1;
        this.itemCodeLabel.Text = StringTable.ains(1114678098);
        this.itemNameCaptionLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.itemNameCaptionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.itemNameCaptionLabel.Location = new System.Drawing.Point(8, 34);
        this.itemNameCaptionLabel.Name = StringTable.ains(1114684504);
        this.itemNameCaptionLabel.Size = new System.Drawing.Size(66, 13);
        this.itemNameCaptionLabel.TabIndex = 2;
        this.itemNameCaptionLabel.Text = StringTable.ains(1114776586);
        this.itemNameLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.itemNameLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.itemNameLabel.Location = new System.Drawing.Point(77, 35);
        this.itemNameLabel.Name = StringTable.ains(1115587039);
        this.itemNameLabel.Size = new System.Drawing.Size(489, 13);
        this.itemNameLabel.TabIndex = 3;
        this.itemNameLabel.Text = StringTable.ains(1114678098);
        this.limitLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.limitLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.limitLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.limitLabel.Location = new System.Drawing.Point(15, 399);
        this.limitLabel.Name = StringTable.ains(1114647984);
        this.limitLabel.Size = new System.Drawing.Size(258, 42);
        this.limitLabel.TabIndex = 9;
        this.limitLabel.Text = StringTable.ains(1114678098);
        this.availableListBox.Location = new System.Drawing.Point(15, 86);
        this.availableListBox.Name = StringTable.ains(1115601085);
        this.availableListBox.Size = new System.Drawing.Size(258, 307);
        this.availableListBox.TabIndex = 5;
        this.availableListBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AvailableListBoxKeyDown);
        this.searchTextEdit.Location = new System.Drawing.Point(15, 60);
        this.searchTextEdit.Name = StringTable.ains(1114660711);
        this.searchTextEdit.Size = new System.Drawing.Size(258, 20);
        this.searchTextEdit.TabIndex = 4;
        this.searchTextEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchTextEditKeyDown);
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1114677104));
        this.cancelButton.Location = new System.Drawing.Point(482, 417);
        this.cancelButton.Name = StringTable.ains(1114677093);
        this.cancelButton.Size = new System.Drawing.Size(84, 24);
        this.cancelButton.TabIndex = 11;
        this.cancelButton.Text = StringTable.ains(1114684971);
        this.cancelButton.Click += new System.EventHandler(this.CancelButtonClick);
        this.removeButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1115498430));
        this.removeButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.removeButton.Location = new System.Drawing.Point(279, 123);
        this.removeButton.Name = StringTable.ains(1114641730);
        this.removeButton.Size = new System.Drawing.Size(28, 24);
        this.removeButton.TabIndex = 7;
        this.removeButton.Click += new System.EventHandler(this.RemoveButtonClick);
        this.okButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1114684967));
        this.okButton.Location = new System.Drawing.Point(393, 417);
        this.okButton.Name = StringTable.ains(1114676547);
        this.okButton.Size = new System.Drawing.Size(84, 24);
        this.okButton.TabIndex = 10;
        this.okButton.Text = StringTable.ains(1114676595);
        this.okButton.Click += new System.EventHandler(this.OkButtonClick);
        this.addButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1115601905));
        this.addButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.addButton.Location = new System.Drawing.Point(279, 91);
        this.addButton.Name = StringTable.ains(1115601821);
        this.addButton.Size = new System.Drawing.Size(28, 24);
        this.addButton.TabIndex = 6;
        this.addButton.Click += new System.EventHandler(this.AddButtonClick);
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.CancelButton = this.cancelButton;
        base.ClientSize = new System.Drawing.Size(578, 453);
        base.Controls.Add(this.searchTextEdit);
        base.Controls.Add(this.availableListBox);
        base.Controls.Add(this.limitLabel);
        base.Controls.Add(this.removeButton);
        base.Controls.Add(this.itemNameLabel);
        base.Controls.Add(this.itemNameCaptionLabel);
        base.Controls.Add(this.itemCodeLabel);
        base.Controls.Add(this.itemCodeCaptionLabel);
        base.Controls.Add(this.cancelButton);
        base.Controls.Add(this.okButton);
        base.Controls.Add(this.addButton);
        base.Controls.Add(this.selectedListBox);
        base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        base.Icon = (System.Drawing.Icon)resources.GetObject(StringTable.ains(1114676726));
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = StringTable.ains(1115601279);
        base.ShowInTaskbar = false;
        base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringTable.ains(1114986427);
        this.Load += new System.EventHandler(this.FormLoad);
        ((System.ComponentModel.ISupportInitialize)(this.selectedListBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.availableListBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.searchTextEdit.Properties)).EndInit();
        base.ResumeLayout(false);
    }
}
