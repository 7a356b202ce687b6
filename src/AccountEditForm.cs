/*
 * Shows a dialog that adds or edits one record made of a code and a name. The parameterless
 * constructor opens it in Add mode. The string constructor opens it in Edit mode for that code,
 * and the Load handler then reads the row through QueryRunner into the two editors. Save checks
 * both fields and runs an insert, or an update keyed on currentCode. On success it writes an audit
 * entry, refreshes any open form with a given name, and confirms to the user. currentCode carries
 * the key of the edited row from load to save and from one save to the next.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed class AccountEditForm : XtraForm
{
    private QueryRunner queryRunner;

    private JournalWriter3 journalWriter;

    private AppDataService dataService;

    private PriceCalculator3 priceCalculator;

    private PermissionChecker permissionChecker;

    /// <summary>
    /// Set only by the constructors; it decides whether Load fetches a row and whether Save inserts
    /// or updates.
    /// </summary>
    private ValueConverter.EditMode editMode;

    private IContainer components;

    private LabelControl codeLabel;

    private LabelControl nameLabel;

    private TextEdit codeEdit;

    private TextEdit nameEdit;

    private LookUpEdit lookUpEdit;

    private SimpleButton cancelButton;

    private SimpleButton saveButton;

    private DataTable languageTable = new DataTable(StringTable.Get(1114647144));

    /// <summary>
    /// Key that the update's WHERE clause matches. It stays empty in Add mode, is replaced by the
    /// loaded code after LoadData, and by the new code after a successful update.
    /// </summary>
    private string currentCode = string.Empty;

    /// <summary>
    /// Set by the caller before saving; it is read only by the audit calls on a successful insert
    /// or update.
    /// </summary>
    public string Remarks = string.Empty;

    public AccountEditForm()
    {
        InitializeComponent();
        queryRunner = new QueryRunner(ConfigValues.Session);
        journalWriter = new JournalWriter3();
        dataService = new AppDataService(ConfigValues.Session);
        permissionChecker = new PermissionChecker();
        editMode = ValueConverter.EditMode.Add;
        currentCode = string.Empty;
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
    }

    /// <summary>
    /// The code is not checked here; if no row matches it, LoadData leaves both editors empty.
    /// </summary>
    public AccountEditForm(string code)
    {
        InitializeComponent();
        queryRunner = new QueryRunner(ConfigValues.Session);
        journalWriter = new JournalWriter3();
        dataService = new AppDataService(ConfigValues.Session);
        permissionChecker = new PermissionChecker();
        editMode = ValueConverter.EditMode.Edit;
        currentCode = code;
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
    }

    private void SaveButton_Click(object sender, EventArgs e)
    {
        Save();
    }

    private void CancelButton_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void AccountEditForm_Load(object sender, EventArgs e)
    {
        // Clearing first means Add mode starts blank and Edit mode shows nothing when the select
        // fails.
        ClearFields();
        if (editMode == ValueConverter.EditMode.Edit)
        {
            LoadData();
        }
    }

    private void ClearFields()
    {
        codeEdit.EditValue = string.Empty;
        nameEdit.EditValue = string.Empty;
    }

    private void LoadData()
    {
        DataTable dataTable = new DataTable(StringTable.Get(1114670711));
        // Replaces the runner made in the constructor, so the next Save builds its command on this
        // fresh instance.
        queryRunner = new QueryRunner(ConfigValues.Session);
        queryRunner.SetFields(StringTable.Get(1114896763));
        queryRunner.AddWhere(StringTable.Get(1114790429), currentCode);
        dataTable = null;
        // Select fills dataTable through the ref argument, and a non-zero return counts as
        // failure, so the method returns with the editors still cleared.
        if (queryRunner.Select(StringTable.Get(1114647236), ref dataTable, true) > 0)
        {
            return;
        }

        ClearFields();
        if (dataTable != null)
        {
            if (dataTable.Rows.Count > 0)
            {
                // Only the first row is read; extra rows with the same key are ignored.
                DataRow dataRow = dataTable.Rows[0];
                codeEdit.EditValue = ValueConverter.FromDbNull(dataRow[StringTable.Get(1114676363)]);
                nameEdit.EditValue = ValueConverter.FromDbNull(dataRow[StringTable.Get(1114896402)]);
                // Taking the key back from the editor keeps the update's WHERE value in line with
                // what was loaded.
                currentCode = codeEdit.Text;
            }
        }
    }

    private void Save()
    {
        // num is reset to -1 before Execute, so a thrown DatabaseException leaves -1 and takes the
        // error branch; only a return of 0 counts as success.
        int num = -1;
        string text = string.Empty;
        if (codeEdit.Text.Trim().Equals(string.Empty))
        {
            // Each failed check shows a warning, focuses the empty field and returns before any
            // database work; the code is checked before the name.
            MessageBox.Show(StringTable.Get(1114647180), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            codeEdit.Focus();
            return;
        }

        if (nameEdit.Text.Trim().Equals(string.Empty))
        {
            MessageBox.Show(StringTable.Get(1114896642), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            nameEdit.Focus();
            return;
        }

        // The trimmed values are what gets written, e.g. "  A1 " is stored as "A1".
        string code = codeEdit.Text.Trim();
        string name = nameEdit.Text.Trim();
        if (editMode == ValueConverter.EditMode.Add)
        {
            queryRunner.Begin(QueryRunner.CommandKind.Insert, StringTable.Get(1114746918));
            queryRunner.AddInsertValue(StringTable.Get(1114676363), code);
            queryRunner.AddInsertValue(StringTable.Get(1114896402), name);
            try
            {
                num = -1;
                num = queryRunner.Execute();
            }
            catch (DatabaseException ex)
            {
                // The exception text plus a suffix from the string table becomes the detail for
                // ErrorReporter; if Execute returns non-zero without throwing, the detail stays
                // empty.
                text = text + ex.Message + StringTable.Get(1114675397);
            }

            if (num == 0)
            {
                // The audit entry, the owner refresh and the confirmation run only after the
                // insert succeeds, in that order.
                NoOpHelper.WriteAudit(NoOpHelper.AuditAction2.Account, codeEdit.EditValue.ToString(), StringTable.Get(1114896628), NoOpHelper.AuditSource.Add, PermissionChecker.ChildSettings, AppSettings.UserId, ValueConverter.GetComputerName(), AppSettings.IpAddress, DateTime.Now, AppInfo.AppName, Application.ProductVersion, Remarks);
                RefreshOwner();
                MessageBox.Show(string.Format(StringTable.Get(1114896677), code), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // The editors are cleared but editMode stays Add, so the user can enter another
                // record straight away.
                ClearFields();
            }
            else
            {
                ErrorReporter.ShowError(string.Format(StringTable.Get(1114896890), code), text);
            }
        }
        else if (editMode == ValueConverter.EditMode.Edit)
        {
            queryRunner.Begin(QueryRunner.CommandKind.Update, StringTable.Get(1114746918));
            queryRunner.AddUpdateValue(StringTable.Get(1114676363), code);
            queryRunner.AddUpdateValue(StringTable.Get(1114896402), name);
            // The old key locates the row, so the code itself can be renamed: with currentCode
            // "A1" and "B2" typed, the row keyed "A1" receives code "B2".
            queryRunner.AddWhere(StringTable.Get(1114676363), StringTable.Get(1114673589), currentCode, string.Empty);
            try
            {
                num = -1;
                num = queryRunner.Execute();
            }
            catch (DatabaseException ex2)
            {
                text = text + ex2.Message + StringTable.Get(1114675397);
            }

            if (num == 0)
            {
                NoOpHelper.WriteAudit(NoOpHelper.AuditAction2.Account, codeEdit.EditValue.ToString(), StringTable.Get(1114896540), NoOpHelper.AuditSource.Edit, PermissionChecker.ChildSettings, AppSettings.UserId, ValueConverter.GetComputerName(), AppSettings.IpAddress, DateTime.Now, AppInfo.AppName, Application.ProductVersion, Remarks);
                RefreshOwner();
                MessageBox.Show(string.Format(StringTable.Get(1114896677), code), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // After a rename the stored key is now the new code, so a second save must target
                // "B2", not "A1".
                currentCode = codeEdit.Text;
            }
            else
            {
                ErrorReporter.ShowError(string.Format(StringTable.Get(1114896890), code), text);
            }
        }

        // Every path that passes validation ends here, success or failure.
        codeEdit.Focus();
    }

    /// <summary>
    /// Any open form whose Name equals the string-table value must be a CategoryEditForm, because
    /// the cast requires it; each such form gets RefreshList.
    /// </summary>
    private void RefreshOwner()
    {
        for (int i = 0; i < Application.OpenForms.Count; i++)
        {
            Form form = Application.OpenForms[i];
            if (form.Name.Equals(StringTable.Get(1114896716)))
            {
                ((CategoryEditForm)form).RefreshList();
            }
        }
    }

    /// <summary>
    /// Return sends a keystroke string from the table, Ctrl+End acts like Cancel and F11 acts like
    /// Save. End without Ctrl does nothing.
    /// </summary>
    private void AccountEditForm_KeyDown(object sender, KeyEventArgs e)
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
    }

    private void AccountEditForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Clears the context that Shown set, so it applies only while this dialog is open.
        ValueConverter.SetCurrentContext(string.Empty);
    }

    private void AccountEditForm_Shown(object sender, EventArgs e)
    {
        ValueConverter.SetCurrentContext(UiHelper.ContextName);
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
    /// Builds the editors, with the code limited to 49 characters and the name to 99. It also
    /// creates the buttons: Cancel carries DialogResult.Cancel, and Save and Cancel are wired to
    /// Save and Close. It hooks Load, Shown, FormClosing and KeyDown.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(AccountEditForm));
        codeLabel = new LabelControl();
        nameLabel = new LabelControl();
        codeEdit = new TextEdit();
        nameEdit = new TextEdit();
        lookUpEdit = new LookUpEdit();
        cancelButton = new SimpleButton();
        saveButton = new SimpleButton();
        ((ISupportInitialize)codeEdit.Properties).BeginInit();
        ((ISupportInitialize)nameEdit.Properties).BeginInit();
        ((ISupportInitialize)lookUpEdit.Properties).BeginInit();
        SuspendLayout();
        codeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        codeLabel.AutoSizeMode = LabelAutoSizeMode.None;
        codeLabel.Location = new System.Drawing.Point(4, 22);
        codeLabel.Name = StringTable.Get(1114685316);
        codeLabel.Size = new System.Drawing.Size(100, 13);
        codeLabel.TabIndex = 5;
        codeLabel.Text = StringTable.Get(1114636568);
        nameLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        nameLabel.AutoSizeMode = LabelAutoSizeMode.None;
        nameLabel.Location = new System.Drawing.Point(4, 46);
        nameLabel.Name = StringTable.Get(1114685431);
        nameLabel.Size = new System.Drawing.Size(100, 13);
        nameLabel.TabIndex = 6;
        nameLabel.Text = StringTable.Get(1114701240);
        codeEdit.Location = new System.Drawing.Point(110, 19);
        codeEdit.Name = StringTable.Get(1114646624);
        codeEdit.Properties.MaxLength = 49;
        codeEdit.Size = new System.Drawing.Size(104, 20);
        codeEdit.TabIndex = 12;
        nameEdit.Location = new System.Drawing.Point(110, 45);
        nameEdit.Name = StringTable.Get(1114638543);
        nameEdit.Properties.MaxLength = 99;
        nameEdit.Size = new System.Drawing.Size(179, 20);
        nameEdit.TabIndex = 13;
        lookUpEdit.Location = new System.Drawing.Point(0, 0);
        lookUpEdit.Name = StringTable.Get(1114771264);
        lookUpEdit.Size = new System.Drawing.Size(100, 20);
        lookUpEdit.TabIndex = 0;
        cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        cancelButton.Image = (System.Drawing.Image)componentResourceManager.GetObject(StringTable.Get(1114686932));
        cancelButton.Location = new System.Drawing.Point(236, 84);
        cancelButton.Name = StringTable.Get(1114686969);
        cancelButton.Size = new System.Drawing.Size(84, 24);
        cancelButton.TabIndex = 17;
        cancelButton.Text = StringTable.Get(1114686952);
        cancelButton.Click += CancelButton_Click;
        saveButton.Image = (System.Drawing.Image)componentResourceManager.GetObject(StringTable.Get(1114684967));
        saveButton.Location = new System.Drawing.Point(146, 84);
        saveButton.Name = StringTable.Get(1114676547);
        saveButton.Size = new System.Drawing.Size(84, 24);
        saveButton.TabIndex = 16;
        saveButton.Text = StringTable.Get(1114676595);
        saveButton.Click += SaveButton_Click;
        AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(332, 120);
        Controls.Add(cancelButton);
        Controls.Add(saveButton);
        Controls.Add(nameEdit);
        Controls.Add(codeEdit);
        Controls.Add(codeLabel);
        Controls.Add(nameLabel);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        Icon = (System.Drawing.Icon)componentResourceManager.GetObject(StringTable.Get(1114676726));
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringTable.Get(1114896796);
        ShowInTaskbar = false;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        Text = StringTable.Get(1114896781);
        FormClosing += AccountEditForm_FormClosing;
        Load += AccountEditForm_Load;
        Shown += AccountEditForm_Shown;
        KeyDown += AccountEditForm_KeyDown;
        ((ISupportInitialize)codeEdit.Properties).EndInit();
        ((ISupportInitialize)nameEdit.Properties).EndInit();
        ((ISupportInitialize)lookUpEdit.Properties).EndInit();
        ResumeLayout(false);
    }
}
