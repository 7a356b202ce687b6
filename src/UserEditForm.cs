/*
 * Edits a single user record in a dialog form. On load, InitializeControls fills the pickers and
 * reads the office permission, then LoadUser copies the stored row into the controls, decrypting
 * the password into both password boxes. SaveUser validates the fields in a fixed order, encrypts
 * the password and builds either an update or an insert through the shared QueryRunner. After a
 * successful write it refreshes open list forms and the user cache, switches the form into edit
 * mode and writes a log entry. The event handlers show or enable dependent fields when the level
 * or access choice changes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

/// <summary>
/// A user's dialog whose constructor sets both the key it loads and whether saving inserts or
/// updates.
/// </summary>
public sealed class UserEditForm : XtraForm
{
	/// <summary>
	/// One QueryRunner instance serves the load query and every save, so each use resets it with
	/// SetQuery or Begin before adding values.
	/// </summary>
	private QueryRunner queryRunner;

	private AppDataService appData;

	private PermissionChecker permissions;

	/// <summary>
	/// Created in both constructors; nothing in this form calls it.
	/// </summary>
	private PriceCalculator3 priceCalculator;

	/// <summary>
	/// Set by the constructor chosen and switched to Edit after a successful insert, so a second
	/// Save on the same form updates instead of inserting again.
	/// </summary>
	private ValueConverter.EditMode editMode;

	/// <summary>
	/// Key of the row being edited; it stays the loaded value until a save succeeds, so the
	/// update's filter matches the old row even if the ID box was changed.
	/// </summary>
	private string userId = string.Empty;

	/// <summary>
	/// Passed unchanged as the last argument of the log entry written after a successful save.
	/// </summary>
	public string Remarks = string.Empty;

	/// <summary>
	/// Computed once in InitializeControls and read by OnAccessChanged each time the access choice
	/// changes.
	/// </summary>
	private bool canChangeOffice;

	private System.ComponentModel.IContainer components;

	private LabelControl passwordLabel;

	private TextEdit passwordEdit;

	private LabelControl userIdLabel;

	private TextEdit userIdEdit;

	private LabelControl userNameLabel;

	private TextEdit userNameEdit;

	private LabelControl confirmPasswordLabel;

	private TextEdit confirmPasswordEdit;

	private SimpleButton closeButton;

	private SimpleButton saveButton;

	private LabelControl officeLabel;

	private ComboBoxEdit officeCombo;

	private LabelControl levelLabel;

	private ComboBoxEdit levelCombo;

	private GroupControl detailsGroup;

	private LabelControl statusLabel;

	private CheckEdit statusCheck;

	private LabelControl accessLabel;

	private RadioGroup accessRadio;

	private LookUpEdit linkedLookUp;

	private LabelControl linkedLabel;

	/// <summary>
	/// New-user constructor; userId stays empty, so LoadUser runs its query with an empty
	/// parameter.
	/// </summary>
	public UserEditForm()
	{
		this.InitializeComponent();
		this.editMode = ValueConverter.EditMode.New;
		this.queryRunner = new QueryRunner(ConfigValues.Session);
		this.appData = new AppDataService(ConfigValues.Session);
		this.priceCalculator = new PriceCalculator3(ConfigValues.Session);
		this.permissions = new PermissionChecker();
		this.userId = string.Empty;
	}

	/// <summary>
	/// Edit constructor for the given userId, which LoadUser queries on form load.
	/// </summary>
	public UserEditForm(string userId)
	{
		this.InitializeComponent();
		this.editMode = ValueConverter.EditMode.Edit;
		this.queryRunner = new QueryRunner(ConfigValues.Session);
		this.appData = new AppDataService(ConfigValues.Session);
		this.priceCalculator = new PriceCalculator3(ConfigValues.Session);
		this.permissions = new PermissionChecker();
		this.userId = userId;
	}

	/// <summary>
	/// Must run before LoadUser so the office, level and linked pickers hold their items before
	/// LoadUser assigns stored values to them.
	/// </summary>
	private void InitializeControls()
	{
		this.linkedLabel.Visible = false;
		this.linkedLookUp.Visible = false;
		this.appData.FillAndSetEnabled(this.officeCombo, true);
		this.permissions.FillLevelCombo(this.levelCombo);
		this.appData.SetupLookUpFiltered(this.linkedLookUp, StringTable.Get(1114840329));
		this.statusCheck.Checked = false;
		this.accessRadio.EditValue = StringTable.Get(1115610759);
		// Read with a view-level check; OnAccessChanged uses this flag to keep the office picker
		// disabled when access is missing.
		this.canChangeOffice = this.permissions.HasAccess(StringTable.Get(1115355828), PermissionChecker.AccessLevel.View, false);
	}

	private void OnFormLoad(object sender, EventArgs e)
	{
		this.InitializeControls();
		this.LoadUser();
	}

	private void LoadUser()
	{
		// When the ID, uppercased, matches one fixed value, the ID, office and level controls are
		// locked, whatever the query later returns.
		if (this.userId.ToUpper().Equals(StringTable.Get(1115610648)))
		{
			this.userIdEdit.Enabled = false;
			this.officeCombo.Enabled = false;
			this.levelCombo.Enabled = false;
		}
		this.queryRunner.SetQuery(StringTable.Get(1115616135));
		this.queryRunner.AddParameter(StringTable.Get(1115588283), this.userId);
		DataTable dataTable = null;
		// A positive return from Fill ends the load without touching the controls.
		if (this.queryRunner.Fill(StringTable.Get(1114678444), ref dataTable, true) > 0)
		{
			return;
		}
		if (dataTable.Rows.Count > 0)
		{
			// Same cipher setup as in SaveUser, so a value read here went through the identical
			// configuration it was saved with.
			SymmetricCipher cipher = new SymmetricCipher();
			cipher.SetKeySizeValue(256);
			cipher.SetInputText(StringTable.Get(1114744978));
			cipher.SetKeyText(StartupHelper.SettingThree);
			DataRow dataRow = dataTable.Rows[0];
			this.userIdEdit.Text = ValueConverter.ToText(dataRow[StringTable.Get(1114748267)]);
			this.userNameEdit.Text = ValueConverter.ToText(dataRow[StringTable.Get(1114646133)]);
			// The same stored column is decrypted into both boxes so the match check in SaveUser
			// passes when the password is left unchanged.
			this.passwordEdit.Text = cipher.DecryptText(ValueConverter.ToText(dataRow[StringTable.Get(1114748184)]), false);
			this.confirmPasswordEdit.Text = cipher.DecryptText(ValueConverter.ToText(dataRow[StringTable.Get(1114748184)]), false);
			this.levelCombo.EditValue = ValueConverter.ToText(dataRow[StringTable.Get(1114680398)]);
			this.officeCombo.EditValue = ValueConverter.ToText(dataRow[StringTable.Get(1114748183)]);
			this.statusCheck.Checked = ValueConverter.ToBool(dataRow[StringTable.Get(1114747480)]);
			this.accessRadio.EditValue = ValueConverter.ToText(dataRow[StringTable.Get(1114687429)]);
			this.linkedLookUp.EditValue = ValueConverter.ToText(dataRow[StringTable.Get(1114911186)]);
		}
	}

	/// <summary>
	/// Validation stops at the first failing rule, shows its message and focuses the matching
	/// control; nothing is written unless all eight checks pass.
	/// </summary>
	private void SaveUser()
	{
		string text = string.Empty;
		string text2 = string.Empty;
		NoOpHelper.AuditSource auditSource = NoOpHelper.AuditSource.Add;
		if (this.userIdEdit.Text.Trim().Equals(string.Empty))
		{
			MessageBox.Show(string.Format(StringTable.Get(1115615308), new object[0]), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			this.userIdEdit.Focus();
			return;
		}
		if (this.userNameEdit.Text.Trim().Equals(string.Empty))
		{
			MessageBox.Show(string.Format(StringTable.Get(1115615351), new object[0]), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			this.userNameEdit.Focus();
			return;
		}
		if (this.officeCombo.Text.Trim().Equals(string.Empty))
		{
			MessageBox.Show(string.Format(StringTable.Get(1115615252), new object[0]), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			this.officeCombo.Focus();
			return;
		}
		if (this.levelCombo.Text.Trim().Equals(string.Empty))
		{
			MessageBox.Show(string.Format(StringTable.Get(1115615285), new object[0]), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			this.levelCombo.Focus();
			return;
		}
		// The linked lookup is required only when the level text equals one particular value, the
		// same value that makes OnLevelChanged show it.
		if (this.levelCombo.Text.Trim().Equals(StringTable.Get(1115519448)) && this.linkedLookUp.Text.Trim().Equals(string.Empty))
		{
			MessageBox.Show(string.Format(StringTable.Get(1115615433), new object[0]), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			this.levelCombo.Focus();
			return;
		}
		if (this.passwordEdit.Text.Trim().Equals(string.Empty))
		{
			MessageBox.Show(string.Format(StringTable.Get(1115615465), new object[0]), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			this.passwordEdit.Focus();
			return;
		}
		if (this.confirmPasswordEdit.Text.Trim().Equals(string.Empty))
		{
			MessageBox.Show(string.Format(StringTable.Get(1115615370), new object[0]), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			this.confirmPasswordEdit.Focus();
			return;
		}
		// Passwords are compared after trimming, and the trimmed text is what gets encrypted.
		if (!this.passwordEdit.Text.Trim().Equals(this.confirmPasswordEdit.Text.Trim()))
		{
			MessageBox.Show(string.Format(StringTable.Get(1115615393), new object[0]), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			this.confirmPasswordEdit.Focus();
			return;
		}
		int num = 0;
		SymmetricCipher cipher = new SymmetricCipher();
		cipher.SetKeySizeValue(256);
		cipher.SetInputText(StringTable.Get(1114744978));
		cipher.SetKeyText(StartupHelper.SettingThree);
		if (this.editMode == ValueConverter.EditMode.Edit)
		{
			auditSource = NoOpHelper.AuditSource.Edit;
			text2 = StringTable.Get(1115615545);
			// The update writes the ID column too, so a changed ID renames the row found by the
			// filter on the old userId.
			this.queryRunner.Begin(QueryRunner.CommandKind.Update, StringTable.Get(1114748329));
			this.queryRunner.SetUpdateValue(StringTable.Get(1114748267), this.userIdEdit.Text.Trim());
			this.queryRunner.SetUpdateValue(StringTable.Get(1114748184), cipher.EncryptText(this.passwordEdit.Text.Trim(), false));
			this.queryRunner.SetUpdateValue(StringTable.Get(1114646133), this.userNameEdit.Text.Trim());
			this.queryRunner.SetUpdateValue(StringTable.Get(1114748183), this.officeCombo.EditValue);
			this.queryRunner.SetUpdateValue(StringTable.Get(1114680398), this.levelCombo.EditValue);
			this.queryRunner.SetUpdateValue(StringTable.Get(1114747480), this.statusCheck.Checked);
			this.queryRunner.SetUpdateValue(StringTable.Get(1114687429), this.accessRadio.EditValue);
			// For other levels the linked column is not written, leaving its previous value in
			// place.
			if (this.levelCombo.EditValue.Equals(StringTable.Get(1115519448)))
			{
				this.queryRunner.SetUpdateValue(StringTable.Get(1114911186), this.linkedLookUp.EditValue);
			}
			// The filter uses the same column the ID text is written to, compared with the stored
			// userId rather than the box contents.
			this.queryRunner.AddWhere(StringTable.Get(1114748267), StringTable.Get(1114673589), this.userId, StringTable.Get(1114674021));
		}
		else if (this.editMode == ValueConverter.EditMode.New)
		{
			auditSource = NoOpHelper.AuditSource.Add;
			text2 = StringTable.Get(1115615529);
			// userId is taken from the box before the insert so the log and confirmation use the
			// new key.
			this.userId = this.userIdEdit.Text.Trim();
			this.queryRunner.Begin(QueryRunner.CommandKind.Insert, StringTable.Get(1114748329));
			this.queryRunner.SetInsertValue(StringTable.Get(1114748267), this.userId);
			this.queryRunner.SetInsertValue(StringTable.Get(1114748184), cipher.EncryptText(this.passwordEdit.Text.Trim(), false));
			this.queryRunner.SetInsertValue(StringTable.Get(1114646133), this.userNameEdit.Text.Trim());
			this.queryRunner.SetInsertValue(StringTable.Get(1114680398), this.levelCombo.EditValue);
			this.queryRunner.SetInsertValue(StringTable.Get(1114747480), this.statusCheck.Checked);
			this.queryRunner.SetInsertValue(StringTable.Get(1114748183), this.officeCombo.EditValue);
			this.queryRunner.SetInsertValue(StringTable.Get(1114687429), this.accessRadio.EditValue);
			if (this.levelCombo.EditValue.Equals(StringTable.Get(1115519448)))
			{
				// Only inserts set this extra column, and only for the linked level.
				this.queryRunner.SetInsertValue(StringTable.Get(1115588183), false);
				this.queryRunner.SetInsertValue(StringTable.Get(1114911186), this.linkedLookUp.EditValue);
			}
		}
		try
		{
			this.queryRunner.Execute();
		}
		catch (DatabaseException ex)
		{
			// Only a DatabaseException is caught here, so num ends at 0 or 1; the message is shown
			// and the form keeps its mode and userId.
			text = text + ex.Message + StringTable.Get(1114675397);
			num++;
		}
		if (num > 0)
		{
			MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		// Refresh and mode switch happen only after a successful write, so a failed insert can be
		// retried as an insert.
		this.RefreshListForms();
		this.RefreshCache();
		this.userId = this.userIdEdit.Text.Trim();
		this.editMode = ValueConverter.EditMode.Edit;
		NoOpHelper.WriteLog(NoOpHelper.LogLevel.Info, this.userId, text2, auditSource, PermissionChecker.CurrentUser, AppSettings.BranchCode, ValueConverter.GetLocalAddress(), AppSettings.StationName, DateTime.Now, AppInfo.HostName, Application.ProductVersion, this.Remarks);
		MessageBox.Show(string.Format(StringTable.Get(1115615730), this.userId), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
	}

	private void RefreshCache()
	{
		CacheHub.GetInstance().RefreshUsers();
	}

	/// <summary>
	/// Walks all open forms and calls RefreshList on each whose Name matches one fixed value,
	/// casting it to ListForm.
	/// </summary>
	private void RefreshListForms()
	{
		for (int i = 0; i < Application.OpenForms.Count; i++)
		{
			Form form = Application.OpenForms[i];
			if (form.Name.Equals(StringTable.Get(1115616231)))
			{
				((ListForm)form).RefreshList();
			}
		}
	}

	private void OnCloseClick(object sender, EventArgs e)
	{
		base.Close();
	}

	private void OnSaveClick(object sender, EventArgs e)
	{
		this.SaveUser();
	}

	/// <summary>
	/// Forces the ID box to uppercase on every change, matching the uppercase comparison in
	/// LoadUser.
	/// </summary>
	private void OnUserIdChanged(object sender, EventArgs e)
	{
		this.userIdEdit.EditValue = this.userIdEdit.EditValue.ToString().ToUpper();
	}

	/// <summary>
	/// The office picker is enabled only when the first access option is chosen and canChangeOffice
	/// is true; any other option disables it.
	/// </summary>
	private void OnAccessChanged(object sender, EventArgs e)
	{
		if (this.accessRadio.EditValue.ToString().Equals(StringTable.Get(1115610759)))
		{
			this.officeCombo.Enabled = true;
			if (!this.canChangeOffice)
			{
				this.officeCombo.Enabled = false;
			}
			return;
		}
		this.officeCombo.Enabled = false;
	}

	/// <summary>
	/// Shows the linked label and lookup only for the one level value that SaveUser also requires
	/// them for; every other level hides both.
	/// </summary>
	private void OnLevelChanged(object sender, EventArgs e)
	{
		if (this.levelCombo.EditValue.Equals(StringTable.Get(1115519448)))
		{
			this.linkedLabel.Visible = true;
			this.linkedLookUp.Visible = true;
			return;
		}
		this.linkedLabel.Visible = false;
		this.linkedLookUp.Visible = false;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds and lays out the controls and wires Load, button and change handlers; controls are
	/// added to the group before their own properties are set.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(UserEditForm));
		this.passwordLabel = new LabelControl();
		this.passwordEdit = new TextEdit();
		this.userIdLabel = new LabelControl();
		this.userIdEdit = new TextEdit();
		this.userNameLabel = new LabelControl();
		this.userNameEdit = new TextEdit();
		this.confirmPasswordLabel = new LabelControl();
		this.confirmPasswordEdit = new TextEdit();
		this.officeLabel = new LabelControl();
		this.officeCombo = new ComboBoxEdit();
		this.levelLabel = new LabelControl();
		this.levelCombo = new ComboBoxEdit();
		this.detailsGroup = new GroupControl();
		this.linkedLookUp = new LookUpEdit();
		this.linkedLabel = new LabelControl();
		this.accessRadio = new RadioGroup();
		this.accessLabel = new LabelControl();
		this.statusCheck = new CheckEdit();
		this.statusLabel = new LabelControl();
		this.closeButton = new SimpleButton();
		this.saveButton = new SimpleButton();
		this.passwordEdit.Properties.BeginInit();
		this.userIdEdit.Properties.BeginInit();
		this.userNameEdit.Properties.BeginInit();
		this.confirmPasswordEdit.Properties.BeginInit();
		this.officeCombo.Properties.BeginInit();
		this.levelCombo.Properties.BeginInit();
		((ISupportInitialize)this.detailsGroup).BeginInit();
		this.detailsGroup.SuspendLayout();
		this.linkedLookUp.Properties.BeginInit();
		this.accessRadio.Properties.BeginInit();
		this.statusCheck.Properties.BeginInit();
		base.SuspendLayout();
		this.passwordLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.passwordLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.passwordLabel.Location = new Point(14, 279);
		this.passwordLabel.Name = StringTable.Get(1114676483);
		this.passwordLabel.Size = new Size(109, 13);
		this.passwordLabel.TabIndex = 10;
		this.passwordLabel.Text = StringTable.Get(1115615177);
		this.passwordEdit.Location = new Point(133, 276);
		this.passwordEdit.Name = StringTable.Get(1115615638);
		this.passwordEdit.Properties.MaxLength = 15;
		this.passwordEdit.Properties.PasswordChar = '*';
		this.passwordEdit.Size = new Size(132, 20);
		this.passwordEdit.TabIndex = 12;
		this.userIdLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.userIdLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.userIdLabel.Location = new Point(16, 45);
		this.userIdLabel.Name = StringTable.Get(1114676699);
		this.userIdLabel.Size = new Size(109, 13);
		this.userIdLabel.TabIndex = 0;
		this.userIdLabel.Text = StringTable.Get(1115615620);
		this.userIdEdit.Location = new Point(133, 42);
		this.userIdEdit.Name = StringTable.Get(1115615668);
		this.userIdEdit.Properties.MaxLength = 20;
		this.userIdEdit.Size = new Size(132, 20);
		this.userIdEdit.TabIndex = 1;
		this.userIdEdit.EditValueChanged += this.OnUserIdChanged;
		this.userNameLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.userNameLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.userNameLabel.Location = new Point(16, 69);
		this.userNameLabel.Name = StringTable.Get(1114684504);
		this.userNameLabel.Size = new Size(109, 13);
		this.userNameLabel.TabIndex = 2;
		this.userNameLabel.Text = StringTable.Get(1115616367);
		this.userNameEdit.Location = new Point(133, 66);
		this.userNameEdit.Name = StringTable.Get(1115615650);
		this.userNameEdit.Size = new Size(196, 20);
		this.userNameEdit.TabIndex = 3;
		this.confirmPasswordLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.confirmPasswordLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.confirmPasswordLabel.Location = new Point(14, 303);
		this.confirmPasswordLabel.Name = StringTable.Get(1114685316);
		this.confirmPasswordLabel.Size = new Size(109, 13);
		this.confirmPasswordLabel.TabIndex = 13;
		this.confirmPasswordLabel.Text = StringTable.Get(1115618896);
		this.confirmPasswordEdit.Location = new Point(133, 300);
		this.confirmPasswordEdit.Name = StringTable.Get(1115618883);
		this.confirmPasswordEdit.Properties.MaxLength = 15;
		this.confirmPasswordEdit.Properties.PasswordChar = '*';
		this.confirmPasswordEdit.Size = new Size(132, 20);
		this.confirmPasswordEdit.TabIndex = 14;
		this.officeLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.officeLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.officeLabel.Location = new Point(16, 191);
		this.officeLabel.Name = StringTable.Get(1114685431);
		this.officeLabel.Size = new Size(109, 13);
		this.officeLabel.TabIndex = 8;
		this.officeLabel.Text = StringTable.Get(1115618930);
		this.officeCombo.Location = new Point(133, 188);
		this.officeCombo.Name = StringTable.Get(1114964449);
		this.officeCombo.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.officeCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		this.officeCombo.Size = new Size(132, 20);
		this.officeCombo.TabIndex = 9;
		this.levelLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.levelLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.levelLabel.Location = new Point(16, 93);
		this.levelLabel.Name = StringTable.Get(1114685097);
		this.levelLabel.Size = new Size(109, 13);
		this.levelLabel.TabIndex = 4;
		this.levelLabel.Text = StringTable.Get(1115618845);
		this.levelCombo.Location = new Point(133, 90);
		this.levelCombo.Name = StringTable.Get(1114842938);
		this.levelCombo.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.levelCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		this.levelCombo.Size = new Size(132, 20);
		this.levelCombo.TabIndex = 5;
		this.levelCombo.SelectedIndexChanged += this.OnLevelChanged;
		this.detailsGroup.Controls.Add(this.linkedLookUp);
		this.detailsGroup.Controls.Add(this.linkedLabel);
		this.detailsGroup.Controls.Add(this.accessRadio);
		this.detailsGroup.Controls.Add(this.accessLabel);
		this.detailsGroup.Controls.Add(this.statusCheck);
		this.detailsGroup.Controls.Add(this.statusLabel);
		this.detailsGroup.Controls.Add(this.userIdEdit);
		this.detailsGroup.Controls.Add(this.levelLabel);
		this.detailsGroup.Controls.Add(this.userIdLabel);
		this.detailsGroup.Controls.Add(this.levelCombo);
		this.detailsGroup.Controls.Add(this.passwordEdit);
		this.detailsGroup.Controls.Add(this.officeCombo);
		this.detailsGroup.Controls.Add(this.passwordLabel);
		this.detailsGroup.Controls.Add(this.officeLabel);
		this.detailsGroup.Controls.Add(this.userNameEdit);
		this.detailsGroup.Controls.Add(this.userNameLabel);
		this.detailsGroup.Controls.Add(this.confirmPasswordEdit);
		this.detailsGroup.Controls.Add(this.confirmPasswordLabel);
		this.detailsGroup.Location = new Point(12, 12);
		this.detailsGroup.Name = StringTable.Get(1114862113);
		this.detailsGroup.Size = new Size(371, 353);
		this.detailsGroup.TabIndex = 0;
		this.detailsGroup.Text = StringTable.Get(1115618819);
		this.linkedLookUp.Location = new Point(133, 114);
		this.linkedLookUp.Name = StringTable.Get(1115457153);
		this.linkedLookUp.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.linkedLookUp.Properties.NullText = string.Empty;
		this.linkedLookUp.Size = new Size(132, 20);
		this.linkedLookUp.TabIndex = 18;
		this.linkedLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.linkedLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.linkedLabel.Location = new Point(16, 117);
		this.linkedLabel.Name = StringTable.Get(1114700685);
		this.linkedLabel.Size = new Size(109, 13);
		this.linkedLabel.TabIndex = 17;
		this.linkedLabel.Text = StringTable.Get(1115618857);
		this.accessRadio.EditValue = StringTable.Get(1115610759);
		this.accessRadio.Location = new Point(133, 136);
		this.accessRadio.Name = StringTable.Get(1115619036);
		this.accessRadio.Properties.Appearance.BackColor = Color.Transparent;
		this.accessRadio.Properties.Appearance.Options.UseBackColor = true;
		this.accessRadio.Properties.BorderStyle = BorderStyles.NoBorder;
		this.accessRadio.Properties.Items.AddRange(new RadioGroupItem[]
		{
			new RadioGroupItem(StringTable.Get(1115610759), StringTable.Get(1115619023)),
			new RadioGroupItem(StringTable.Get(1115610800), StringTable.Get(1115619043))
		});
		this.accessRadio.Size = new Size(233, 43);
		this.accessRadio.TabIndex = 7;
		this.accessRadio.EditValueChanged += this.OnAccessChanged;
		this.accessLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.accessLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.accessLabel.Location = new Point(16, 140);
		this.accessLabel.Name = StringTable.Get(1114685228);
		this.accessLabel.Size = new Size(109, 13);
		this.accessLabel.TabIndex = 6;
		this.accessLabel.Text = StringTable.Get(1115618950);
		this.statusCheck.Location = new Point(131, 229);
		this.statusCheck.Name = StringTable.Get(1115618977);
		this.statusCheck.Properties.Caption = StringTable.Get(1115619167);
		this.statusCheck.Size = new Size(198, 19);
		this.statusCheck.TabIndex = 11;
		this.statusLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.statusLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.statusLabel.Location = new Point(16, 231);
		this.statusLabel.Name = StringTable.Get(1114685154);
		this.statusLabel.Size = new Size(109, 13);
		this.statusLabel.TabIndex = 10;
		this.statusLabel.Text = StringTable.Get(1115619190);
		this.closeButton.DialogResult = DialogResult.Cancel;
		this.closeButton.Image = (Image)componentResourceManager.GetObject(StringTable.Get(1114677104));
		this.closeButton.Location = new Point(299, 371);
		this.closeButton.Name = StringTable.Get(1114677093);
		this.closeButton.Size = new Size(84, 30);
		this.closeButton.TabIndex = 2;
		this.closeButton.Text = StringTable.Get(1114684971);
		this.closeButton.Click += this.OnCloseClick;
		this.saveButton.Image = (Image)componentResourceManager.GetObject(StringTable.Get(1114684967));
		this.saveButton.Location = new Point(210, 371);
		this.saveButton.Name = StringTable.Get(1114676547);
		this.saveButton.Size = new Size(84, 30);
		this.saveButton.TabIndex = 1;
		this.saveButton.Text = StringTable.Get(1114676595);
		this.saveButton.Click += this.OnSaveClick;
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new Size(396, 409);
		base.Controls.Add(this.detailsGroup);
		base.Controls.Add(this.closeButton);
		base.Controls.Add(this.saveButton);
		base.FormBorderStyle = FormBorderStyle.FixedDialog;
		base.Icon = (Icon)componentResourceManager.GetObject(StringTable.Get(1114676726));
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = StringTable.Get(1115619089);
		base.ShowInTaskbar = false;
		base.StartPosition = FormStartPosition.CenterParent;
		this.Text = StringTable.Get(1115619074);
		this.Load += this.OnFormLoad;
		this.passwordEdit.Properties.EndInit();
		this.userIdEdit.Properties.EndInit();
		this.userNameEdit.Properties.EndInit();
		this.confirmPasswordEdit.Properties.EndInit();
		this.officeCombo.Properties.EndInit();
		this.levelCombo.Properties.EndInit();
		((ISupportInitialize)this.detailsGroup).EndInit();
		this.detailsGroup.ResumeLayout(false);
		this.linkedLookUp.Properties.EndInit();
		this.accessRadio.Properties.EndInit();
		this.statusCheck.Properties.EndInit();
		base.ResumeLayout(false);
	}
}
