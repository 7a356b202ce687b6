/*
 * Shows a dialog that adds or edits one record made of a code and a description. The mode and the
 * key are set by the constructor that is used. Load fetches the row only in Edit mode. Save checks
 * both fields, then inserts, or updates the row matching currentCode. On success it audits,
 * reloads any open form with a given name through IReloadable, and confirms; on a database failure
 * it reports the error.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed class EntryEditForm6 : XtraForm
{
    private QueryRunner queryRunner;

    private PriceCalculator3 priceCalculator;

    /// <summary>
    /// Chosen by the constructor, it selects between the fetch-and-update path and the insert path.
    /// </summary>
    private ValueConverter.EditMode editMode;

    private IContainer components;

    private SimpleButton cancelButton;

    private SimpleButton saveButton;

    private TextEdit codeEdit;

    private TextEdit descriptionEdit;

    private LabelControl codeLabel;

    private LabelControl descriptionLabel;

    private DataTable languageTable = new DataTable(StringTable.Get(1114647144));

    /// <summary>
    /// Key matched by the update's WHERE clause; empty in Add mode and reset to empty after each
    /// successful insert.
    /// </summary>
    private string currentCode = string.Empty;

    /// <summary>
    /// Read only by the audit calls after a successful save, so it must be set before Save runs.
    /// </summary>
    public string Remarks = string.Empty;

    public EntryEditForm6()
    {
        InitializeComponent();
        queryRunner = new QueryRunner(ConfigValues.Session);
        editMode = ValueConverter.EditMode.Add;
        currentCode = string.Empty;
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
    }

    /// <summary>
    /// No lookup happens here; the row is fetched later by the Load handler.
    /// </summary>
    public EntryEditForm6(string code)
    {
        InitializeComponent();
        queryRunner = new QueryRunner(ConfigValues.Session);
        editMode = ValueConverter.EditMode.Edit;
        currentCode = code;
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
    }

    private void EntryEditForm6_Load(object sender, EventArgs e)
    {
        // Clearing first makes Add mode start blank and leaves Edit mode empty if the fetch fails
        // or finds nothing.
        ClearFields();
        if (editMode == ValueConverter.EditMode.Edit)
        {
            LoadData();
        }
    }

    private void ClearFields()
    {
        codeEdit.EditValue = string.Empty;
        descriptionEdit.EditValue = string.Empty;
    }

    private void LoadData()
    {
        DataTable dataTable = new DataTable(StringTable.Get(1114670711));
        // A new runner replaces the constructor's instance and is reused by Save.
        queryRunner = new QueryRunner(ConfigValues.Session);
        queryRunner.SetFields(StringTable.Get(1114847420));
        queryRunner.AddWhere(StringTable.Get(1114794049), currentCode);
        dataTable = null;
        // A non-zero return from Select means failure, so the method returns with the editors
        // still cleared.
        if (queryRunner.Select(StringTable.Get(1114794109), ref dataTable, true) > 0)
        {
            return;
        }

        ClearFields();
        if (dataTable == null)
        {
            return;
        }

        // Unlike loading in AccountEditForm, currentCode is not updated from the row; it keeps the
        // value passed to the constructor.
        if (dataTable.Rows.Count > 0)
        {
            DataRow dataRow = dataTable.Rows[0];
            codeEdit.EditValue = ValueConverter.FromDbNull(dataRow[StringTable.Get(1114749281)]);
            descriptionEdit.EditValue = ValueConverter.FromDbNull(dataRow[StringTable.Get(1114844281)]);
        }
    }

    private void Save()
    {
        // Starting at -1 and resetting before Execute means an exception keeps num at -1, and any
        // value but 0 takes the error branch.
        int num = -1;
        string text = string.Empty;
        if (codeEdit.Text.Trim().Equals(string.Empty))
        {
            MessageBox.Show(StringTable.Get(1114647180), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            codeEdit.Focus();
            return;
        }

        if (descriptionEdit.Text.Trim().Equals(string.Empty))
        {
            MessageBox.Show(StringTable.Get(1114847558), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            descriptionEdit.Focus();
            return;
        }

        if (editMode == ValueConverter.EditMode.Add)
        {
            queryRunner.Begin(QueryRunner.CommandKind.Insert, StringTable.Get(1114749216));
            // The editors' EditValue objects are passed as they are; the trimmed text is used only
            // by the emptiness checks above.
            queryRunner.AddInsertValue(StringTable.Get(1114749281), codeEdit.EditValue);
            queryRunner.AddInsertValue(StringTable.Get(1114844281), descriptionEdit.EditValue);
            try
            {
                num = -1;
                num = queryRunner.Execute();
            }
            catch (DatabaseException ex)
            {
                text = text + ex.Message + StringTable.Get(1114675397);
            }

            if (num == 0)
            {
                NoOpHelper.WriteAudit(NoOpHelper.AuditAction2.Entry, codeEdit.EditValue.ToString(), StringTable.Get(1114847514), NoOpHelper.AuditSource.Add, PermissionChecker.ChildSettings, AppSettings.UserId, ValueConverter.GetComputerName(), AppSettings.IpAddress, DateTime.Now, AppInfo.AppName, Application.ProductVersion, Remarks);
                RefreshOwner();
                MessageBox.Show(string.Format(StringTable.Get(1114847491), codeEdit.Text), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ClearFields();
                // The key is emptied together with the editors, so the next save is another fresh
                // insert.
                currentCode = string.Empty;
            }
            else
            {
                ErrorReporter.ShowError(string.Format(StringTable.Get(1114847710), codeEdit.Text), text);
            }
        }
        else if (editMode == ValueConverter.EditMode.Edit)
        {
            queryRunner.Begin(QueryRunner.CommandKind.Update, StringTable.Get(1114749216));
            queryRunner.AddUpdateValue(StringTable.Get(1114749281), codeEdit.EditValue);
            queryRunner.AddUpdateValue(StringTable.Get(1114844281), descriptionEdit.EditValue);
            // The pre-edit key locates the row, so the code can be changed: with currentCode "X"
            // and "Y" typed, the row keyed "X" gets code "Y", and then currentCode becomes "Y".
            queryRunner.AddWhere(StringTable.Get(1114749281), StringTable.Get(1114673589), currentCode, string.Empty);
            try
            {
                num = -1;
                num = queryRunner.Execute();
            }
            catch (DatabaseException ex2)
            {
                // The database message plus a string-table suffix becomes the detail shown by
                // ErrorReporter; if Execute fails without throwing, the detail stays empty.
                text = text + ex2.Message + StringTable.Get(1114675397);
            }

            if (num == 0)
            {
                NoOpHelper.WriteAudit(NoOpHelper.AuditAction2.Entry, codeEdit.EditValue.ToString(), StringTable.Get(1114847734), NoOpHelper.AuditSource.Edit, PermissionChecker.ChildSettings, AppSettings.UserId, ValueConverter.GetComputerName(), AppSettings.IpAddress, DateTime.Now, AppInfo.AppName, Application.ProductVersion, Remarks);
                RefreshOwner();
                MessageBox.Show(string.Format(StringTable.Get(1114847491), codeEdit.Text), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                currentCode = codeEdit.Text;
            }
            else
            {
                ErrorReporter.ShowError(string.Format(StringTable.Get(1114847710), codeEdit.Text), text);
            }
        }

        codeEdit.Focus();
    }

    /// <summary>
    /// Every open form whose Name matches the string-table value is cast to IReloadable and
    /// reloaded, so such a form must implement that interface.
    /// </summary>
    private void RefreshOwner()
    {
        for (int i = 0; i < Application.OpenForms.Count; i++)
        {
            Form form = Application.OpenForms[i];
            if (form.Name.Equals(StringTable.Get(1114847645)))
            {
                ((IReloadable)form).Reload();
            }
        }
    }

    private void CancelButton_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void SaveButton_Click(object sender, EventArgs e)
    {
        Save();
    }

    /// <summary>
    /// KeyPreview is set in InitializeComponent, so keys pressed in the editors reach this handler.
    /// Return sends a keystroke string, Ctrl+End and F12 close, and F11 saves.
    /// </summary>
    private void EntryEditForm6_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            SendKeys.Send(StringTable.Get(1114684991));
        }

        if (e.KeyCode == Keys.End)
        {
            if (e.Control)
            {
                CancelButton_Click(null, null);
            }
        }
        else if (e.KeyCode == Keys.F11)
        {
            SaveButton_Click(null, null);
        }
        else if (e.KeyCode == Keys.F12)
        {
            CancelButton_Click(null, null);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the editors, with the code limited to 49 characters and the description to 249. Tab
    /// order runs code, description, Save, Cancel. Only Load and KeyDown are hooked.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(EntryEditForm6));
        descriptionLabel = new LabelControl();
        codeLabel = new LabelControl();
        descriptionEdit = new TextEdit();
        codeEdit = new TextEdit();
        cancelButton = new SimpleButton();
        saveButton = new SimpleButton();
        ((ISupportInitialize)descriptionEdit.Properties).BeginInit();
        ((ISupportInitialize)codeEdit.Properties).BeginInit();
        SuspendLayout();
        descriptionLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        descriptionLabel.AutoSizeMode = LabelAutoSizeMode.None;
        descriptionLabel.Location = new System.Drawing.Point(10, 49);
        descriptionLabel.Name = StringTable.Get(1114685431);
        descriptionLabel.Size = new System.Drawing.Size(100, 13);
        descriptionLabel.TabIndex = 8;
        descriptionLabel.Text = StringTable.Get(1114847617);
        codeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        codeLabel.AutoSizeMode = LabelAutoSizeMode.None;
        codeLabel.Location = new System.Drawing.Point(10, 25);
        codeLabel.Name = StringTable.Get(1114685316);
        codeLabel.Size = new System.Drawing.Size(100, 13);
        codeLabel.TabIndex = 7;
        codeLabel.Text = StringTable.Get(1114636568);
        descriptionEdit.Location = new System.Drawing.Point(116, 48);
        descriptionEdit.Name = StringTable.Get(1114638543);
        descriptionEdit.Properties.MaxLength = 249;
        descriptionEdit.Size = new System.Drawing.Size(179, 20);
        descriptionEdit.TabIndex = 1;
        codeEdit.Location = new System.Drawing.Point(116, 22);
        codeEdit.Name = StringTable.Get(1114646624);
        codeEdit.Properties.MaxLength = 49;
        codeEdit.Size = new System.Drawing.Size(104, 20);
        codeEdit.TabIndex = 0;
        cancelButton.Image = (System.Drawing.Image)componentResourceManager.GetObject(StringTable.Get(1114686932));
        cancelButton.Location = new System.Drawing.Point(236, 86);
        cancelButton.Name = StringTable.Get(1114686969);
        cancelButton.Size = new System.Drawing.Size(84, 24);
        cancelButton.TabIndex = 6;
        cancelButton.Text = StringTable.Get(1114686952);
        cancelButton.Click += CancelButton_Click;
        saveButton.Image = (System.Drawing.Image)componentResourceManager.GetObject(StringTable.Get(1114684967));
        saveButton.Location = new System.Drawing.Point(146, 86);
        saveButton.Name = StringTable.Get(1114676547);
        saveButton.Size = new System.Drawing.Size(84, 24);
        saveButton.TabIndex = 5;
        saveButton.Text = StringTable.Get(1114676595);
        saveButton.Click += SaveButton_Click;
        AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(332, 122);
        Controls.Add(codeEdit);
        Controls.Add(descriptionEdit);
        Controls.Add(cancelButton);
        Controls.Add(saveButton);
        Controls.Add(codeLabel);
        Controls.Add(descriptionLabel);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        Icon = (System.Drawing.Icon)componentResourceManager.GetObject(StringTable.Get(1114676726));
        KeyPreview = true;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringTable.Get(1114847670);
        ShowInTaskbar = false;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        Text = StringTable.Get(1114850904);
        Load += EntryEditForm6_Load;
        KeyDown += EntryEditForm6_KeyDown;
        ((ISupportInitialize)descriptionEdit.Properties).EndInit();
        ((ISupportInitialize)codeEdit.Properties).EndInit();
        ResumeLayout(false);
    }
}
