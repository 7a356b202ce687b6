/*
 * Dialog for adding or editing one record that has a code, a name and two lookup selections. The
 * constructor picks the mode: without arguments it inserts, and with a code it edits the row
 * matching that code. On load the inputs are reset and both lookups are filled with role-dependent
 * flags, then in edit mode the row is read into the controls. Saving validates all four inputs and
 * runs an insert or an update through the query runner. On success it writes an audit entry and
 * asks any open list form to refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed class EntryEditForm7 : XtraForm {
    private QueryRunner queryRunner;
    private JournalWriter3 journalWriter;
    private AppDataService dataService;
    private DataTable dataTable = new DataTable(StringTable.Get(1114647144));
    private PriceCalculator3 priceCalculator;
    /// <summary>
    /// Key of the record being edited. It is empty in Add mode and after a successful insert, and
    /// is the value the update matches in its WHERE clause.
    /// </summary>
    private string currentCode = string.Empty;
    private ValueConverter.EditMode editMode;
    /// <summary>
    /// Text supplied by the caller and passed as the last argument of every audit entry that
    /// SaveRecord writes, for both inserts and updates.
    /// </summary>
    public string AuditNote = string.Empty;
    private IContainer components;
    private SimpleButton cancelButton;
    private SimpleButton saveButton;
    private TextEdit codeEdit;
    private TextEdit nameEdit;
    private LabelControl codeLabel;
    private LabelControl nameLabel;
    private LabelControl secondLookUpLabel;
    private LookUpEdit secondLookUp;
    private LabelControl firstLookUpLabel;
    private LookUpEdit firstLookUp;

    /// <summary>
    /// Opens the dialog in Add mode with no current key.
    /// </summary>
    public EntryEditForm7() {
        this.InitializeComponent();
        this.queryRunner = new QueryRunner(ConfigValues.Session);
        this.journalWriter = new JournalWriter3();
        this.dataService = new AppDataService(ConfigValues.Session);
        this.editMode = ValueConverter.EditMode.Add;
        this.currentCode = string.Empty;
        this.priceCalculator = new PriceCalculator3(ConfigValues.Session);
    }

    /// <summary>
    /// Opens the dialog in Edit mode; code is kept as the key that Load reads and that a later
    /// update matches.
    /// </summary>
    public EntryEditForm7(string code) {
        this.InitializeComponent();
        this.queryRunner = new QueryRunner(ConfigValues.Session);
        this.journalWriter = new JournalWriter3();
        this.dataService = new AppDataService(ConfigValues.Session);
        this.editMode = ValueConverter.EditMode.Edit;
        this.currentCode = code;
        this.priceCalculator = new PriceCalculator3(ConfigValues.Session);
    }

    /// <summary>
    /// Clearing always runs first so the lookups are populated before LoadRecord assigns their
    /// values; in Add mode the form simply stays empty.
    /// </summary>
    private void EntryEditForm7_Load(object sender, EventArgs e) {
        this.ClearInputs();
        if (this.editMode == ValueConverter.EditMode.Edit) {
            this.LoadRecord();
        }
    }

    /// <summary>
    /// Users whose level is neither Supervisor nor Administrator get the last flag set to true,
    /// while those two roles get false; FirstLookUp_Enter repeats the same rule.
    /// </summary>
    private void ClearInputs() {
        this.codeEdit.EditValue = string.Empty;
        this.nameEdit.EditValue = string.Empty;
        if (AppSettings.CurrentLicenseLevel != AppSettings.UserRole.Supervisor && AppSettings.CurrentLicenseLevel != AppSettings.UserRole.Administrator) {
            this.journalWriter.PopulateLookUpWithFlags(this.firstLookUp, string.Empty, true, true);
            this.journalWriter.PopulateLookUpWithFlags(this.secondLookUp, string.Empty, true, true);
        } else {
            this.journalWriter.PopulateLookUpWithFlags(this.firstLookUp, string.Empty, true, false);
            this.journalWriter.PopulateLookUpWithFlags(this.secondLookUp, string.Empty, true, false);
        }
    }

    /// <summary>
    /// Reads the row keyed by currentCode with a fresh query runner. A positive value from Fill
    /// ends the load with the inputs untouched. Otherwise the inputs are cleared again and, if any
    /// rows came back, only the first row fills the four controls and currentCode is reset to the
    /// code text actually loaded.
    /// </summary>
    private void LoadRecord() {
        DataTable table = new DataTable(StringTable.Get(1114670711));
        this.queryRunner = new QueryRunner(ConfigValues.Session);
        this.queryRunner.SetCommandText(StringTable.Get(1114767845));
        this.queryRunner.AddParameter(StringTable.Get(1114767790), this.currentCode);
        table = null;
        if (this.queryRunner.Fill(StringTable.Get(1114647236), ref table, true) > 0) {
            return;
        }
        this.ClearInputs();
        if (table == null) {
            return;
        }
        if (table.Rows.Count > 0) {
            DataRow row = table.Rows[0];
            this.codeEdit.EditValue = ValueConverter.ToText(row[StringTable.Get(1114749264)]);
            this.nameEdit.EditValue = ValueConverter.ToText(row[StringTable.Get(1114767461)]);
            this.firstLookUp.EditValue = ValueConverter.ToText(row[StringTable.Get(1114771038)]);
            this.secondLookUp.EditValue = ValueConverter.ToText(row[StringTable.Get(1114771019)]);
            this.currentCode = this.codeEdit.Text;
        }
    }

    /// <summary>
    /// Checks code, name and both lookups in that order, each by its trimmed text, so
    /// whitespace-only input fails. The first empty one shows its message, takes focus and stops
    /// the save.
    /// </summary>
    private void SaveRecord() {
        int result = -1;
        string errorText = string.Empty;
        if (this.codeEdit.Text.Trim().Equals(string.Empty)) {
            MessageBox.Show(StringTable.Get(1114647180), AppInfo.Title, MessageBoxButtons.OK,
                MessageBoxIcon.Exclamation);
            this.codeEdit.Focus();
            return;
        }
        if (this.nameEdit.Text.Trim().Equals(string.Empty)) {
            MessageBox.Show(StringTable.Get(1114647209), AppInfo.Title, MessageBoxButtons.OK,
                MessageBoxIcon.Exclamation);
            this.nameEdit.Focus();
            return;
        }
        if (this.firstLookUp.Text.Trim().Equals(string.Empty)) {
            MessageBox.Show(StringTable.Get(1114771064), AppInfo.Title, MessageBoxButtons.OK,
                MessageBoxIcon.Exclamation);
            this.firstLookUp.Focus();
            return;
        }
        if (this.secondLookUp.Text.Trim().Equals(string.Empty)) {
            MessageBox.Show(StringTable.Get(1114770952), AppInfo.Title, MessageBoxButtons.OK,
                MessageBoxIcon.Exclamation);
            this.secondLookUp.Focus();
            return;
        }
        // Add mode inserts all four values into the same table that Edit mode updates.
        if (this.editMode == ValueConverter.EditMode.Add) {
            this.queryRunner.Prepare(QueryRunner.CommandKind.Insert, StringTable.Get(1114749089));
            this.queryRunner.AddInsertValue(StringTable.Get(1114749264), this.codeEdit.EditValue);
            this.queryRunner.AddInsertValue(StringTable.Get(1114767461), this.nameEdit.EditValue);
            this.queryRunner.AddInsertValue(StringTable.Get(1114771038), this.firstLookUp.EditValue);
            this.queryRunner.AddInsertValue(StringTable.Get(1114771019), this.secondLookUp.EditValue);
            try {
                // result starts at -1, so a DatabaseException leaves it non-zero and sends control
                // to the error path, with the exception message collected in errorText.
                result = -1;
                result = this.queryRunner.Execute();
            } catch (DatabaseException ex) {
                errorText = errorText + ex.Message + StringTable.Get(1114675397);
            }

            // Only a return of 0 counts as success. The form stays in Add mode, so clearing the
            // inputs and the key readies it for the next new record.
            if (result == 0) {
                NoOpHelper.WriteAudit(NoOpHelper.AuditAction2.Save, this.codeEdit.EditValue.ToString(), StringTable.Get(1114767704), NoOpHelper.AuditSource.Insert,
                    PermissionChecker.ChildSettings, AppSettings.UserId, ValueConverter.GetLocalAddress(), AppSettings.UserName, DateTime.Now, AppInfo.ModuleName,
                    Application.ProductVersion, this.AuditNote);
                this.RefreshReferenceForms();
                MessageBox.Show(string.Format(StringTable.Get(1114771161), this.codeEdit.Text), AppInfo.Title,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.ClearInputs();
                this.currentCode = string.Empty;
            } else {
                ErrorReporter.ShowError(string.Format(StringTable.Get(1114771197), this.codeEdit.Text), errorText);
            }
        } else if (this.editMode == ValueConverter.EditMode.Edit) {
            // Edit mode updates the row whose code equals currentCode, so the code itself can be
            // changed in the same save.
            this.queryRunner.Prepare(QueryRunner.CommandKind.Update, StringTable.Get(1114749089));
            this.queryRunner.AddUpdateValue(StringTable.Get(1114749264), this.codeEdit.EditValue);
            this.queryRunner.AddUpdateValue(StringTable.Get(1114767461), this.nameEdit.EditValue);
            this.queryRunner.AddUpdateValue(StringTable.Get(1114771038), this.firstLookUp.EditValue);
            this.queryRunner.AddUpdateValue(StringTable.Get(1114771019), this.secondLookUp.EditValue);
            this.queryRunner.AddWhere(StringTable.Get(1114749264), StringTable.Get(1114673589), this.currentCode, string.Empty);
            try {
                result = -1;
                result = this.queryRunner.Execute();
            } catch (DatabaseException ex) {
                errorText = errorText + ex.Message + StringTable.Get(1114675397);
            }

            if (result == 0) {
                NoOpHelper.WriteAudit(NoOpHelper.AuditAction2.Save, this.codeEdit.EditValue.ToString(), StringTable.Get(1114767695), NoOpHelper.AuditSource.Update,
                    PermissionChecker.ChildSettings, AppSettings.UserId, ValueConverter.GetLocalAddress(), AppSettings.UserName, DateTime.Now, AppInfo.ModuleName,
                    Application.ProductVersion, this.AuditNote);
                this.RefreshReferenceForms();
                MessageBox.Show(string.Format(StringTable.Get(1114771161), this.codeEdit.Text), AppInfo.Title,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Moving the key to the saved code keeps later saves on the same row; for example,
                // renaming A1 to A2 and saving again updates A2.
                this.currentCode = this.codeEdit.Text;
            } else {
                ErrorReporter.ShowError(string.Format(StringTable.Get(1114771197), this.codeEdit.Text), errorText);
            }
        }

        this.codeEdit.Focus();
    }

    /// <summary>
    /// Asks every open form whose name matches the list form's name to reload, so a new or changed
    /// record shows at once. Any form with that name must be a ReferenceForm or the cast throws.
    /// </summary>
    private void RefreshReferenceForms() {
        for (int i = 0; i < Application.OpenForms.Count; i++) {
            Form form = Application.OpenForms[i];
            if (form.Name.Equals(StringTable.Get(1114767560))) {
                ((ReferenceForm) form).RefreshList();
            }
        }
    }

    private void CancelButton_Click(object sender, EventArgs e) { Close(); }

    private void SaveButton_Click(object sender, EventArgs e) { this.SaveRecord(); }

    /// <summary>
    /// KeyPreview is on, so these keys reach the form before the focused control: Return sends a
    /// key sequence from the string table, Ctrl+End closes the dialog and F11 saves.
    /// </summary>
    private void EntryEditForm7_KeyDown(object sender, KeyEventArgs e) {
        if (e.KeyCode == Keys.Return) {
            SendKeys.Send(StringTable.Get(1114684991));
        }

        if (e.KeyCode == Keys.End) {
            if (e.Control) {
                this.CancelButton_Click(null, null);
            }
        } else if (e.KeyCode == Keys.F11) {
            this.SaveButton_Click(null, null);
        }
    }

    /// <summary>
    /// Registers this dialog as the active screen while it is shown; FormClosing resets that value
    /// to empty.
    /// </summary>
    private void EntryEditForm7_Shown(object sender, EventArgs e) { ValueConverter.SetActiveScreen(UiHelper.CurrentScreen); }

    private void EntryEditForm7_FormClosing(object sender, FormClosingEventArgs e) { ValueConverter.SetActiveScreen(string.Empty); }

    /// <summary>
    /// Refills both lookups each time the first one gains focus, using the same role rule as
    /// ClearInputs.
    /// </summary>
    private void FirstLookUp_Enter(object sender, EventArgs e) {
        if (AppSettings.CurrentLicenseLevel != AppSettings.UserRole.Supervisor && AppSettings.CurrentLicenseLevel != AppSettings.UserRole.Administrator) {
            this.journalWriter.PopulateLookUpWithFlags(this.firstLookUp, string.Empty, true, true);
            this.journalWriter.PopulateLookUpWithFlags(this.secondLookUp, string.Empty, true, true);
        } else {
            this.journalWriter.PopulateLookUpWithFlags(this.firstLookUp, string.Empty, true, false);
            this.journalWriter.PopulateLookUpWithFlags(this.secondLookUp, string.Empty, true, false);
        }
    }

    /// <summary>
    /// Disposes the designer components only when called through Dispose rather than from a
    /// finalizer.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && this.components != null) {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the fixed-size dialog layout. The editors' property setup is bracketed by BeginInit
    /// and EndInit. Code is capped at 29 characters and name at 99. The cancel button also serves
    /// as the form's CancelButton, so Escape closes the dialog. The Load, Shown, FormClosing and
    /// KeyDown handlers are wired here.
    /// </summary>
    private void InitializeComponent() {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(EntryEditForm7));
        this.nameLabel = new LabelControl();
        this.codeLabel = new LabelControl();
        this.nameEdit = new TextEdit();
        this.codeEdit = new TextEdit();
        this.secondLookUpLabel = new LabelControl();
        this.secondLookUp = new LookUpEdit();
        this.firstLookUpLabel = new LabelControl();
        this.firstLookUp = new LookUpEdit();
        this.cancelButton = new SimpleButton();
        this.saveButton = new SimpleButton();
        ((ISupportInitialize) this.nameEdit.Properties).BeginInit();
        ((ISupportInitialize) this.codeEdit.Properties).BeginInit();
        ((ISupportInitialize) this.secondLookUp.Properties).BeginInit();
        ((ISupportInitialize) this.firstLookUp.Properties).BeginInit();
        base.SuspendLayout();
        this.nameLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.nameLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.nameLabel.Location = new Point(10, 49);
        this.nameLabel.Name = StringTable.Get(1114685431);
        this.nameLabel.Size = new Size(100, 13);
        this.nameLabel.TabIndex = 2;
        this.nameLabel.Text = StringTable.Get(1114771102);
        this.codeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.codeLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.codeLabel.Location = new Point(10, 25);
        this.codeLabel.Name = StringTable.Get(1114685316);
        this.codeLabel.Size = new Size(100, 13);
        this.codeLabel.TabIndex = 0;
        this.codeLabel.Text = StringTable.Get(1114636568);
        this.nameEdit.Location = new Point(116, 48);
        this.nameEdit.Name = StringTable.Get(1114638543);
        this.nameEdit.Properties.MaxLength = 99;
        this.nameEdit.Size = new Size(179, 20);
        this.nameEdit.TabIndex = 3;
        this.codeEdit.Location = new Point(116, 22);
        this.codeEdit.Name = StringTable.Get(1114646624);
        this.codeEdit.Properties.MaxLength = 29;
        this.codeEdit.Size = new Size(104, 20);
        this.codeEdit.TabIndex = 1;
        this.secondLookUpLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.secondLookUpLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.secondLookUpLabel.Location = new Point(10, 103);
        this.secondLookUpLabel.Name = StringTable.Get(1114685228);
        this.secondLookUpLabel.Size = new Size(100, 13);
        this.secondLookUpLabel.TabIndex = 6;
        this.secondLookUpLabel.Text = StringTable.Get(1114771072);
        this.secondLookUp.Location = new Point(116, 100);
        this.secondLookUp.Name = StringTable.Get(1114771115);
        this.secondLookUp.Properties.Buttons.AddRange(new[] {
                                                       new DevExpress.XtraEditors.Controls.EditorButton(
                                                           DevExpress.XtraEditors.Controls.ButtonPredefines
                                                               .Combo)
                                                   });
        this.secondLookUp.Properties.NullText = string.Empty;
        this.secondLookUp.Size = new Size(179, 20);
        this.secondLookUp.TabIndex = 7;
        this.firstLookUpLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.firstLookUpLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.firstLookUpLabel.Location = new Point(10, 77);
        this.firstLookUpLabel.Name = StringTable.Get(1114685154);
        this.firstLookUpLabel.Size = new Size(100, 13);
        this.firstLookUpLabel.TabIndex = 4;
        this.firstLookUpLabel.Text = StringTable.Get(1114771110);
        this.firstLookUp.Location = new Point(116, 74);
        this.firstLookUp.Name = StringTable.Get(1114771264);
        this.firstLookUp.Properties.Buttons.AddRange(new[] {
                                                       new DevExpress.XtraEditors.Controls.EditorButton(
                                                           DevExpress.XtraEditors.Controls.ButtonPredefines
                                                               .Combo)
                                                   });
        this.firstLookUp.Properties.NullText = string.Empty;
        this.firstLookUp.Size = new Size(179, 20);
        this.firstLookUp.TabIndex = 5;
        this.firstLookUp.Enter += this.FirstLookUp_Enter;
        this.cancelButton.DialogResult = DialogResult.Cancel;
        this.cancelButton.Image = (Image) resources.GetObject(StringTable.Get(1114686932));
        this.cancelButton.Location = new Point(236, 143);
        this.cancelButton.Name = StringTable.Get(1114686969);
        this.cancelButton.Size = new Size(84, 24);
        this.cancelButton.TabIndex = 9;
        this.cancelButton.Text = StringTable.Get(1114686952);
        this.cancelButton.Click += this.CancelButton_Click;
        this.saveButton.Image = (Image) resources.GetObject(StringTable.Get(1114684967));
        this.saveButton.Location = new Point(146, 143);
        this.saveButton.Name = StringTable.Get(1114676547);
        this.saveButton.Size = new Size(84, 24);
        this.saveButton.TabIndex = 8;
        this.saveButton.Text = StringTable.Get(1114676595);
        this.saveButton.Click += this.SaveButton_Click;
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.CancelButton = this.cancelButton;
        base.ClientSize = new Size(332, 177);
        base.Controls.Add(this.secondLookUpLabel);
        base.Controls.Add(this.secondLookUp);
        base.Controls.Add(this.firstLookUpLabel);
        base.Controls.Add(this.firstLookUp);
        base.Controls.Add(this.codeEdit);
        base.Controls.Add(this.nameEdit);
        base.Controls.Add(this.cancelButton);
        base.Controls.Add(this.saveButton);
        base.Controls.Add(this.codeLabel);
        base.Controls.Add(this.nameLabel);
        base.FormBorderStyle = FormBorderStyle.FixedDialog;
        base.Icon = (Icon) resources.GetObject(StringTable.Get(1114676726));
        base.KeyPreview = true;
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = StringTable.Get(1114771323);
        base.ShowInTaskbar = false;
        base.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringTable.Get(1114771307);
        this.FormClosing += this.EntryEditForm7_FormClosing;
        this.Load += this.EntryEditForm7_Load;
        this.Shown += this.EntryEditForm7_Shown;
        this.KeyDown += this.EntryEditForm7_KeyDown;
        ((ISupportInitialize) this.nameEdit.Properties).EndInit();
        ((ISupportInitialize) this.codeEdit.Properties).EndInit();
        ((ISupportInitialize) this.secondLookUp.Properties).EndInit();
        ((ISupportInitialize) this.firstLookUp.Properties).EndInit();
        base.ResumeLayout(false);
    }
}
