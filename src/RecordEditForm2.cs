/*
 * Dialog for adding a new customer record or editing an existing one, chosen by which constructor
 * is used. On load the fields are reset, and in edit mode they are filled from a parameterised
 * query keyed by the original name; a stored flag can lock the inputs and hide OK. OK checks that
 * name, address and type are not blank, then runs an insert or an update through the shared
 * QueryRunner. On success it writes an audit entry, refreshes open forms whose name matches a
 * stored name and shows a confirmation. originalName links loading and saving: it picks both the
 * row to load and the row to update.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public sealed class RecordEditForm2 : XtraForm
{
    private QueryRunner query = null!;
    private JournalWriter3 journal = null!;
    private AppDataService dataService = null!;
    private PriceCalculator3 priceCalculator = null!;
    /// <summary>
    /// Set once by the constructor; it decides whether Load reads from the database and whether
    /// saving inserts or updates.
    /// </summary>
    private ValueConverter.EditMode editMode;
    private IContainer components = null!;
    private SimpleButton btnCancel = null!;
    private SimpleButton btnOk = null!;
    private TextEdit teCustname = null!;
    private TextEdit meAddr = null!;
    private LabelControl labelControl4 = null!;
    private LabelControl labelControl1 = null!;
    private LabelControl labelControl2 = null!;
    private ComboBoxEdit cbeCustomerType = null!;

    private DataTable customerTable = new DataTable(StringTable.Get(1114647144));
    /// <summary>
    /// The record's name as stored, empty when adding. The update condition matches on it, so it
    /// must follow the stored name after each successful save.
    /// </summary>
    private string originalName = string.Empty;
    /// <summary>
    /// Taken from the loaded row; false disables the inputs and hides OK, so saving cannot be
    /// reached through the button.
    /// </summary>
    private bool isEditable = true;
    /// <summary>
    /// Set by the caller and passed unchanged as the last argument of each audit log call.
    /// </summary>
    public string sourceTag = string.Empty;

    /// <summary>
    /// Function that is used to add new customer
    /// </summary>
    public RecordEditForm2()
    {
        InitializeComponent();
        query = new QueryRunner(ConfigValues.Session);
        journal = new JournalWriter3();
        dataService = new AppDataService(ConfigValues.Session);
        // Add mode: the fields start empty and saving inserts; the QueryRunner built above is the
        // one SaveCustomer uses unless LoadCustomer replaces it.
        editMode = ValueConverter.EditMode.Add;
        originalName = string.Empty;
        isEditable = true;
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
    }

    /// <summary>
    /// Function that is used to edit customer properties
    /// </summary>
    /// <param name="customerName"></param>
    public RecordEditForm2(string customerName)
    {
        InitializeComponent();
        query = new QueryRunner(ConfigValues.Session);
        journal = new JournalWriter3();
        dataService = new AppDataService(ConfigValues.Session);
        editMode = ValueConverter.EditMode.Edit;
        // Keeping the name here makes Load fetch that record and makes saving update it instead of
        // inserting.
        originalName = customerName;
        isEditable = true;
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
    }

    /// <summary>
    /// When the form loads
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void RecordEditForm2_Load(object sender, EventArgs e)
    {
        // Clearing first re-enables the inputs and refills the three type choices before any
        // record values are applied.
        ClearFields();

        if (editMode == ValueConverter.EditMode.Edit)
        {
            LoadCustomer();
        }
    }

    /// <summary>
    /// Function that clears all input fields
    /// </summary>
    private void ClearFields()
    {
        // Re-enabling here undoes an earlier DisableFields, so the form is editable again whenever
        // it is cleared.
        teCustname.Enabled = true;
        meAddr.Enabled = true;
        cbeCustomerType.Enabled = true;
        btnOk.Visible = true;

        teCustname.EditValue = string.Empty;
        meAddr.EditValue = string.Empty;
        // The items are cleared before adding, so repeated calls never duplicate the three
        // choices; the third one is the default.
        cbeCustomerType.Properties.Items.Clear();
        cbeCustomerType.Properties.Items.Add(StringTable.Get(1114682050));
        cbeCustomerType.Properties.Items.Add(StringTable.Get(1114682098));
        cbeCustomerType.Properties.Items.Add(StringTable.Get(1114682064));
        cbeCustomerType.EditValue = StringTable.Get(1114682064);
    }

    private void DisableFields()
    {
        teCustname.Enabled = false;
        meAddr.Enabled = false;
        cbeCustomerType.Enabled = false;
        btnOk.Visible = false;
    }

    /// <summary>
    /// Function that loads customer info
    /// </summary>
    private void LoadCustomer()
    {
        DataTable table = new DataTable(StringTable.Get(1114670711));
        // A fresh QueryRunner replaces the constructor's, and SaveCustomer keeps using this one
        // afterwards.
        query = new QueryRunner(ConfigValues.Session);
        query.SetQuery(StringTable.Get(1114647143));
        query.AddParameter(StringTable.Get(1114647248), originalName);
        // Fill receives the table by ref, so the instance built above is dropped and only what
        // Fill assigns is read.
        table = null;
        // A positive return from Fill is treated as failure: the method leaves with the fields as
        // Load cleared them.
        if (query.Fill(StringTable.Get(1114647236), ref table, true) > 0)
        {
            return;
        }
        ClearFields();

        if (table == null)
        {
            return;
        }
        if (table.Rows.Count > 0)
        {
            // Only the first row is used, even if the query returns several.
            DataRow row = table.Rows[0];
            teCustname.EditValue = ValueConverter.ToText(row[StringTable.Get(1114680773)]);
            meAddr.EditValue = ValueConverter.ToText(row[StringTable.Get(1114680808)]);
            cbeCustomerType.EditValue = ValueConverter.ToText(row[StringTable.Get(1114647274)]);
            isEditable = ValueConverter.ToBool(row[StringTable.Get(1114647198)]);
            if (isEditable == false)
            {
                DisableFields();
            }
            // Taking the name back from the text box keeps originalName equal to what is shown,
            // which the later update condition depends on.
            originalName = teCustname.Text;
        }
    }

    /// <summary>
    /// Function that is used to add/edit a customer
    /// </summary>
    private void SaveCustomer()
    {
        int result = -1;
        string errors = string.Empty;
        /*
         * Check for invalid input
         */
        if (teCustname.Text.Trim().Equals(string.Empty))
        {
            MessageBox.Show(StringTable.Get(1114647180), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            teCustname.Focus();
            return;
        }
        if (meAddr.Text.Trim().Equals(string.Empty))
        {
            MessageBox.Show(StringTable.Get(1114647209), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            meAddr.Focus();
            return;
        }
        if (cbeCustomerType.Text.Trim().Equals(string.Empty))
        {
            MessageBox.Show(StringTable.Get(1114647382), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            cbeCustomerType.Focus();
            return;
        }

        if (editMode == ValueConverter.EditMode.Add)
        {
            query.Begin(QueryRunner.CommandKind.Insert, StringTable.Get(1114647405));

            query.AddColumn(StringTable.Get(1114680773), teCustname.EditValue);
            query.AddColumn(StringTable.Get(1114680808), meAddr.EditValue);
            query.AddColumn(StringTable.Get(1114647274), cbeCustomerType.EditValue);
            // New records are stored with the flag column set to true, so they load as editable.
            query.AddColumn(StringTable.Get(1114647198), true);
            try
            {
                // Resetting to -1 before Execute means a DatabaseException leaves a non-zero
                // result, which sends control to the error branch with the collected message.
                result = -1;
                result = query.Execute();
            }
            catch (DatabaseException ex)
            {
                errors += ex.Message + StringTable.Get(1114675397);
            }

            // Only a result of 0 counts as success; any other value, or an exception, shows the
            // failure text with the collected errors.
            if (result == 0)
            {
                /*
                 * Log
                 */
                NoOpHelper.Log(NoOpHelper.AuditAction3.Save, StringTable.Get(1114647316), StringTable.Get(1114647356), string.Empty, teCustname.EditValue.ToString(), string.Empty, NoOpHelper.AuditSource.Customers, PermissionChecker.UserName, AppSettings.TerminalId, ValueConverter.GetLocalAddress(), AppSettings.BranchCode, DateTime.Now, AppInfo.AppName, Application.ProductVersion, sourceTag);

                RefreshOpenForms();

                MessageBox.Show(string.Format(StringTable.Get(1114647504), teCustname.Text), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);

                // After a successful add the form is reset, so another customer can be entered
                // without reopening it.
                ClearFields();
                originalName = string.Empty;
            }
            else
            {
                ErrorReporter.Show(string.Format(StringTable.Get(1114647521), teCustname.Text), errors);
            }
        }
        else if (editMode == ValueConverter.EditMode.Edit)
        {
            query.Begin(QueryRunner.CommandKind.Update, StringTable.Get(1114647405));

            query.SetColumn(StringTable.Get(1114680773), teCustname.EditValue);
            query.SetColumn(StringTable.Get(1114680808), meAddr.EditValue);
            query.SetColumn(StringTable.Get(1114647274), cbeCustomerType.EditValue);
            // Editing also writes true to the flag column, so a saved record stays editable.
            query.SetColumn(StringTable.Get(1114647198), true);
            // The row is found by its old name, so a rename works: with originalName 'A' and the
            // box now holding 'B', the row found by 'A' gets 'B' written.
            query.AddCondition(StringTable.Get(1114680773), StringTable.Get(1114673589), originalName, string.Empty);
            try
            {
                result = -1;
                result = query.Execute();
            }
            catch (DatabaseException ex)
            {
                errors += ex.Message + StringTable.Get(1114675397);
            }

            if (result == 0)
            {
                /*
                 * Log
                 */
                NoOpHelper.Log(NoOpHelper.AuditAction3.Save, StringTable.Get(1114647316), StringTable.Get(1114647487), string.Empty, teCustname.EditValue.ToString(), string.Empty, NoOpHelper.AuditSource.Customers, PermissionChecker.UserName, AppSettings.TerminalId, ValueConverter.GetLocalAddress(), AppSettings.BranchCode, DateTime.Now, AppInfo.AppName, Application.ProductVersion, sourceTag);

                RefreshOpenForms();

                MessageBox.Show(string.Format(StringTable.Get(1114647504), teCustname.Text), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Without this, a second save after a rename would still look for the old name and
                // no longer find the row.
                originalName = teCustname.Text;
            }
            else
            {
                ErrorReporter.Show(string.Format(StringTable.Get(1114647521), teCustname.Text), errors);
            }
        }

        // Focus returns to the name box after either save outcome.
        teCustname.Focus();
    }

    /// <summary>
    /// Function that refreshes the open list form
    /// </summary>
    private void RefreshOpenForms()
    {
        // Walks the open forms by index and refreshes each one whose Name equals the stored form
        // name; a matching form that does not implement IRefreshable2 makes the cast throw
        // InvalidCastException.
        for (int i = 0; i < Application.OpenForms.Count; i++)
        {
            Form form = Application.OpenForms[i];
            if (form.Name.Equals(StringTable.Get(1114646609)))
            {
                ((IRefreshable2)form).RefreshData();
            }
        }
    }

    private void btnNew_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// When cancel button is clicked
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnCancel_Click(object sender, EventArgs e)
    {
        // btnCancel is also the form's CancelButton with DialogResult Cancel, so Escape ends the
        // dialog the same way.
        Close();
    }
    /// <summary>
    /// When ok button is clicked
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnOk_Click(object sender, EventArgs e)
    {
        SaveCustomer();

    }



    private void RecordEditForm2_KeyDown(object sender, KeyEventArgs e)
    {

    }

    /// <summary>
    /// When the form is shown
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void RecordEditForm2_Shown(object sender, EventArgs e)
    {
        // Records the current screen name when the form is shown; the closing handler sets it back
        // to empty, so the two handlers work as a pair.
        ValueConverter.SetCurrentScreen(UiHelper.CurrentScreenName);
    }

    /// <summary>
    /// Function to handle FormClosing event
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void RecordEditForm2_FormClosing(object sender, FormClosingEventArgs e)
    {
        ValueConverter.SetCurrentScreen(string.Empty);
    }

    /// <summary>
    /// Function to dispose components
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
        // Components are released only when disposing is true; base disposal runs in every case.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Function to initialize components
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(RecordEditForm2));
        labelControl1 = new LabelControl();
        labelControl4 = new LabelControl();
        meAddr = new TextEdit();
        teCustname = new TextEdit();
        labelControl2 = new LabelControl();
        btnCancel = new SimpleButton();
        btnOk = new SimpleButton();
        cbeCustomerType = new ComboBoxEdit();
        ((ISupportInitialize)meAddr.Properties).BeginInit();
        ((ISupportInitialize)teCustname.Properties).BeginInit();
        ((ISupportInitialize)cbeCustomerType.Properties).BeginInit();
        SuspendLayout();
        // 
        // labelControl1
        // 
        labelControl1.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        labelControl1.AutoSizeMode = LabelAutoSizeMode.None;
        labelControl1.Location = new Point(0xa, 0x31);
        labelControl1.Name = StringTable.Get(1114685431);
        labelControl1.Size = new Size(100, 0xd);
        labelControl1.TabIndex = 2;
        labelControl1.Text = StringTable.Get(1114646650);
        // 
        // labelControl4
        // 
        labelControl4.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        labelControl4.AutoSizeMode = LabelAutoSizeMode.None;
        labelControl4.Location = new Point(0xa, 0x19);
        labelControl4.Name = StringTable.Get(1114685316);
        labelControl4.Size = new Size(100, 0xd);
        labelControl4.TabIndex = 0;
        labelControl4.Text = StringTable.Get(1114636568);
        // 
        // meAddr
        // 
        meAddr.Location = new Point(0x74, 0x30);
        meAddr.Name = StringTable.Get(1114638543);
        meAddr.Properties.MaxLength = 0x63;
        meAddr.Size = new Size(0x109, 20);
        meAddr.TabIndex = 3;
        // 
        // teCustname
        // 
        teCustname.Location = new Point(0x74, 0x16);
        teCustname.Name = StringTable.Get(1114646624);
        teCustname.Properties.MaxLength = 0x1d;
        teCustname.Size = new Size(0x109, 20);
        teCustname.TabIndex = 1;
        // 
        // labelControl2
        // 
        labelControl2.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        labelControl2.AutoSizeMode = LabelAutoSizeMode.None;
        labelControl2.Location = new Point(0xa, 0x4d);
        labelControl2.Name = StringTable.Get(1114685154);
        labelControl2.Size = new Size(100, 0xd);
        labelControl2.TabIndex = 4;
        labelControl2.Text = StringTable.Get(1114685078);
        // 
        // btnCancel
        // 
        btnCancel.DialogResult = DialogResult.Cancel;
        btnCancel.Image = (Image)resources.GetObject(StringTable.Get(1114686932));
        btnCancel.Location = new Point(0x129, 0x7a);
        btnCancel.Name = StringTable.Get(1114686969);
        btnCancel.Size = new Size(0x54, 0x18);
        btnCancel.TabIndex = 9;
        btnCancel.Text = StringTable.Get(1114686952);
        btnCancel.Click += btnCancel_Click;
        // 
        // btnOk
        // 
        btnOk.Image = (Image)resources.GetObject(StringTable.Get(1114684967));
        btnOk.Location = new Point(0xcf, 0x7a);
        btnOk.Name = StringTable.Get(1114676547);
        btnOk.Size = new Size(0x54, 0x18);
        btnOk.TabIndex = 8;
        btnOk.Text = StringTable.Get(1114676595);
        btnOk.Click += btnOk_Click;
        // 
        // cbeCustomerType
        // 
        cbeCustomerType.Location = new Point(0x74, 0x4a);
        cbeCustomerType.Name = StringTable.Get(1114685169);
        cbeCustomerType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        cbeCustomerType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        cbeCustomerType.Size = new Size(0x109, 20);
        cbeCustomerType.TabIndex = 83;
        // 
        // frmCustomer
        // 
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = btnCancel;
        ClientSize = new Size(0x19d, 0x9e);
        Controls.Add(cbeCustomerType);
        Controls.Add(labelControl2);
        Controls.Add(teCustname);
        Controls.Add(meAddr);
        Controls.Add(btnCancel);
        Controls.Add(btnOk);
        Controls.Add(labelControl4);
        Controls.Add(labelControl1);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        Icon = (Icon)resources.GetObject(StringTable.Get(1114676726));
        KeyPreview = true;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringTable.Get(1114646556);
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = StringTable.Get(1114646531);
        FormClosing += RecordEditForm2_FormClosing;
        Load += RecordEditForm2_Load;
        Shown += RecordEditForm2_Shown;
        KeyDown += RecordEditForm2_KeyDown;
        ((ISupportInitialize)meAddr.Properties).EndInit();
        ((ISupportInitialize)teCustname.Properties).EndInit();
        ((ISupportInitialize)cbeCustomerType.Properties).EndInit();
        ResumeLayout(false);
    }
}
