/*
 * Shows a fixed-size dialog of tabbed lookup editors for application settings, reads each editor's
 * current value by key and writes all of them back in one command. The constructor builds the
 * controls, fills every lookup's list through LookUpPopulator and then assigns each EditValue from
 * GetTitle, so the lists exist before the values are set. Save pushes every editor's value into a
 * QueryRunner command under the same key it was read with. It then executes the command, writes an
 * audit entry when Execute returns 0, and refreshes the shared CodeTable. Reset repeats the
 * fill-and-read steps, Cancel closes, and loading the form also refreshes CodeTable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraTab;

/// <summary>
/// Class <c>SettingsForm</c> merupakan class dari form pengaturan
/// </summary>
public sealed class SettingsForm : XtraForm
{
    /// <summary>
    /// Built once on ConfigValues.Session and reused for every save; each save starts a fresh
    /// Begin, AddParameter, SetValue and Execute sequence on it.
    /// </summary>
    private QueryRunner _domain;
    /// <summary>
    /// Supplies both sides of each editor: PopulateLookUp fills a control's list, and GetTitle
    /// returns the stored value for a key.
    /// </summary>
    private LookUpPopulator _ck;
    /// <summary>
    /// Passed as the second argument to Begin on every save, alongside CommandKind.BUKA.
    /// </summary>
    private string _resx = StringTable.ains(1114650448);
    private Dictionary<string, string> _lokal = new Dictionary<string, string>();

    /// <summary>
    /// Set by callers before saving; it is passed as the last argument of the audit entry, and
    /// stays empty if never assigned.
    /// </summary>
    public string NoteText = string.Empty;

    /// <summary>
    /// Constructor pada class <c>SettingsForm</c>
    /// </summary>
    public SettingsForm()
    {
        // Must run first, because the lookup fields stay null until InitializeComponent creates
        // them, and the next two calls dereference them.
        InitializeComponent();
        _domain = new QueryRunner(ConfigValues.Session);
        _ck = new LookUpPopulator();

        // Lists are filled before LoadData, so each lookup already has its entries when its value
        // is assigned.
        InisialisasiControl();
        LoadData();
    }

    /// <summary>
    /// Fills every lookup editor on all five tabs with the same flags (true, false); Reset calls it
    /// again before LoadData. A new editor needs a line here, in LoadData and in _prosesData, using
    /// one key in both of those.
    /// </summary>
    private void InisialisasiControl()
    {
        _ck.PopulateLookUp(luPlant2_1, true, false);
        _ck.PopulateLookUp(luPlant2_2, true, false);
        _ck.PopulateLookUp(luSistem1, true, false);
        _ck.PopulateLookUp(luPlant1_1, true, false);
        _ck.PopulateLookUp(luPlant1_3, true, false);
        _ck.PopulateLookUp(luPlant1_2, true, false);
        _ck.PopulateLookUp(luSistem3, true, false);
        _ck.PopulateLookUp(luSistem4, true, false);
        _ck.PopulateLookUp(luSistem5, true, false);
        _ck.PopulateLookUp(luPlant1_5, true, false);
        _ck.PopulateLookUp(luPlant1_7, true, false);
        _ck.PopulateLookUp(luPlant1_6, true, false);
        _ck.PopulateLookUp(luPlant2_3, true, false);
        _ck.PopulateLookUp(luSistem2, true, false);
        _ck.PopulateLookUp(luPlant1_4, true, false);
        _ck.PopulateLookUp(luPlant2_4, true, false);
        _ck.PopulateLookUp(luPlant2_5, true, false);
        _ck.PopulateLookUp(luPlant1_8, true, false);
        _ck.PopulateLookUp(luPlant1_9, true, false);
        _ck.PopulateLookUp(luPlant4_9, true, false);
        _ck.PopulateLookUp(luPlant4_10, true, false);
        _ck.PopulateLookUp(luPlant4_11, true, false);
        _ck.PopulateLookUp(luPlant4_12, true, false);
        _ck.PopulateLookUp(luSistem6, true, false);
        _ck.PopulateLookUp(luPlant3_1, true, false);
        _ck.PopulateLookUp(luPlant3_2, true, false);
        _ck.PopulateLookUp(luPlant4_1, true, false);
        _ck.PopulateLookUp(luPlant4_2, true, false);
        _ck.PopulateLookUp(luPlant4_7, true, false);
        _ck.PopulateLookUp(luPlant4_8, true, false);
        _ck.PopulateLookUp(luPlant4_5, true, false);
        _ck.PopulateLookUp(luPlant4_6, true, false);
        _ck.PopulateLookUp(luPlant4_3, true, false);
        _ck.PopulateLookUp(luPlant4_4, true, false);
    }

    /// <summary>
    /// Each key read here is the key the same control is saved under in _prosesData; for example,
    /// luPlant1_1 is read and saved with the same key. A save with no edits therefore sends back
    /// the values that were loaded.
    /// </summary>
    private void LoadData()
    {
        luPlant1_1.EditValue = _ck.GetTitle(StringTable.ains(1114680187));
        luPlant1_3.EditValue = _ck.GetTitle(StringTable.ains(1114680171));
        luPlant1_2.EditValue = _ck.GetTitle(StringTable.ains(1114650439));
        luPlant1_5.EditValue = _ck.GetTitle(StringTable.ains(1114680075));
        luPlant1_7.EditValue = _ck.GetTitle(StringTable.ains(1114680122));
        luPlant1_6.EditValue = _ck.GetTitle(StringTable.ains(1114650478));
        luPlant1_8.EditValue = _ck.GetTitle(StringTable.ains(1114679510));
        luPlant1_9.EditValue = _ck.GetTitle(StringTable.ains(1114679492));
        luPlant1_4.EditValue = _ck.GetTitle(StringTable.ains(1114680156));

        luPlant2_1.EditValue = _ck.GetTitle(StringTable.ains(1114680270));
        luPlant2_2.EditValue = _ck.GetTitle(StringTable.ains(1114680318));
        luPlant2_4.EditValue = _ck.GetTitle(StringTable.ains(1114679355));
        luPlant2_5.EditValue = _ck.GetTitle(StringTable.ains(1114679337));
        luPlant2_3.EditValue = _ck.GetTitle(StringTable.ains(1114680280));

        luSistem1.EditValue = _ck.GetTitle(StringTable.ains(1114679457));
        luSistem2.EditValue = _ck.GetTitle(StringTable.ains(1114679455));
        luSistem6.EditValue = _ck.GetTitle(StringTable.ains(1114679647));

        luPlant4_9.EditValue = _ck.GetTitle(StringTable.ains(1114698977));
        luPlant4_10.EditValue = _ck.GetTitle(StringTable.ains(1114698902));
        luPlant4_11.EditValue = _ck.GetTitle(StringTable.ains(1114698940));
        luPlant4_12.EditValue = _ck.GetTitle(StringTable.ains(1114698913));

        luSistem3.EditValue = _ck.GetTitle(StringTable.ains(1114679368));
        luSistem4.EditValue = _ck.GetTitle(StringTable.ains(1114679392));
        luSistem5.EditValue = _ck.GetTitle(StringTable.ains(1114679317));

        luPlant3_1.EditValue = _ck.GetTitle(StringTable.ains(1114680214));
        luPlant3_2.EditValue = _ck.GetTitle(StringTable.ains(1114680241));

        luPlant4_1.EditValue = _ck.GetTitle(StringTable.ains(1114646518));
        luPlant4_2.EditValue = _ck.GetTitle(StringTable.ains(1114646426));
        luPlant4_7.EditValue = _ck.GetTitle(StringTable.ains(1114646414));
        luPlant4_8.EditValue = _ck.GetTitle(StringTable.ains(1114646451));
        luPlant4_5.EditValue = _ck.GetTitle(StringTable.ains(1114638754));
        luPlant4_6.EditValue = _ck.GetTitle(StringTable.ains(1114642004));
        luPlant4_3.EditValue = _ck.GetTitle(StringTable.ains(1114648470));
        luPlant4_4.EditValue = _ck.GetTitle(StringTable.ains(1114648509));
    }

    /// <summary>
    /// Runs one save command. EditValue is read at click time, so edits on every tab are included,
    /// not only the visible one.
    /// </summary>
    private void _prosesData()
    {
        // These two calls come before the per-control values and sit outside the try block, so an
        // exception from them or from any SetValue call below reaches the caller of the Save click
        // instead of ErrorReporter.
        _domain.Begin(QueryRunner.CommandKind.BUKA, _resx);
        _domain.AddParameter(StringTable.ains(1114680773), StringTable.ains(1114650388));

        // Keys follow LoadData's grouping, and each must stay paired with the same control it is
        // loaded into there.
        _domain.SetValue(StringTable.ains(1114680187), luPlant1_1.EditValue);
        _domain.SetValue(StringTable.ains(1114680171), luPlant1_3.EditValue);
        _domain.SetValue(StringTable.ains(1114650439), luPlant1_2.EditValue);
        _domain.SetValue(StringTable.ains(1114680075), luPlant1_5.EditValue);
        _domain.SetValue(StringTable.ains(1114680122), luPlant1_7.EditValue);
        _domain.SetValue(StringTable.ains(1114650478), luPlant1_6.EditValue);
        _domain.SetValue(StringTable.ains(1114679510), luPlant1_8.EditValue);
        _domain.SetValue(StringTable.ains(1114679492), luPlant1_9.EditValue);
        _domain.SetValue(StringTable.ains(1114680156), luPlant1_4.EditValue);

        _domain.SetValue(StringTable.ains(1114680270), luPlant2_1.EditValue);
        _domain.SetValue(StringTable.ains(1114680318), luPlant2_2.EditValue);
        _domain.SetValue(StringTable.ains(1114679355), luPlant2_4.EditValue);
        _domain.SetValue(StringTable.ains(1114679337), luPlant2_5.EditValue);
        _domain.SetValue(StringTable.ains(1114680280), luPlant2_3.EditValue);

        _domain.SetValue(StringTable.ains(1114679457), luSistem1.EditValue);
        _domain.SetValue(StringTable.ains(1114679455), luSistem2.EditValue);
        _domain.SetValue(StringTable.ains(1114679647), luSistem6.EditValue);

        _domain.SetValue(StringTable.ains(1114698977), luPlant4_9.EditValue);
        _domain.SetValue(StringTable.ains(1114698902), luPlant4_10.EditValue);
        _domain.SetValue(StringTable.ains(1114698940), luPlant4_11.EditValue);
        _domain.SetValue(StringTable.ains(1114698913), luPlant4_12.EditValue);

        _domain.SetValue(StringTable.ains(1114679368), luSistem3.EditValue);
        _domain.SetValue(StringTable.ains(1114679392), luSistem4.EditValue);
        _domain.SetValue(StringTable.ains(1114679317), luSistem5.EditValue);

        _domain.SetValue(StringTable.ains(1114680214), luPlant3_1.EditValue);
        _domain.SetValue(StringTable.ains(1114680241), luPlant3_2.EditValue);

        _domain.SetValue(StringTable.ains(1114646518), luPlant4_1.EditValue);
        _domain.SetValue(StringTable.ains(1114646426), luPlant4_2.EditValue);
        _domain.SetValue(StringTable.ains(1114646414), luPlant4_7.EditValue);
        _domain.SetValue(StringTable.ains(1114646451), luPlant4_8.EditValue);
        _domain.SetValue(StringTable.ains(1114638754), luPlant4_5.EditValue);
        _domain.SetValue(StringTable.ains(1114642004), luPlant4_6.EditValue);
        _domain.SetValue(StringTable.ains(1114648470), luPlant4_3.EditValue);
        _domain.SetValue(StringTable.ains(1114648509), luPlant4_4.EditValue);

        try
        {
            // Only a 0 result writes the audit entry. Any other result skips the audit but still
            // refreshes CodeTable and shows the same information message.
            if (_domain.Execute() == 0)
            {
                // The entry records a SETTING action with INFO source, the logged-in user, machine
                // name, office code, current time, application title, product version and
                // NoteText.
                NoOpHelper.WriteAudit(NoOpHelper.AuditAction3.SETTING, string.Empty, StringTable.ains(1114650375), string.Empty, string.Empty, string.Empty, NoOpHelper.AuditSource.INFO,
                                PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now,
                                AppInfo.Title, Application.ProductVersion,
                                NoteText
                               );
            }
            // The refresh sits inside the try, so an exception from Clear or Reload is shown by
            // ErrorReporter and the success message is skipped.
            _pkey();
            MessageBox.Show(StringTable.ains(1114690238), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        catch (Exception e)
        {
            // Only the exception's Message text is shown; the form stays open with the user's
            // edits still in the editors.
            ErrorReporter.Show(StringTable.ains(1114690399), e.Message);
        }
    }

    /// <summary>
    /// Gets the shared CodeTable instance and calls Clear then Reload on it in that order. This runs on
    /// form load as well as after every save attempt that does not throw.
    /// </summary>
    private void _pkey()
    {
        CodeTable _berkas = CodeTable.GetInstance();
        _berkas.Clear();
        _berkas.Reload();
    }

    /// <summary>
    /// Closes without calling _prosesData, so nothing the user changed is written.
    /// </summary>
    private void _btnBatal_Click(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// All saving goes through _prosesData; the handler adds no confirmation or validation of its
    /// own.
    /// </summary>
    private void _btnSimpan_Click(object sender, EventArgs e)
    {
        _prosesData();
    }

    /// <summary>
    /// Load fires after the constructor has finished, so this CodeTable refresh happens after the
    /// editors already hold their values from LoadData.
    /// </summary>
    private void _form_Load(object sender, EventArgs e)
    {
        _pkey();
    }

    /// <summary>
    /// Puts the editors back to the stored values by repeating the constructor's fill and read
    /// steps; CodeTable is not refreshed here.
    /// </summary>
    private void _btnReset_Click(object sender, EventArgs e)
    {
        InisialisasiControl();
        LoadData();
    }

    #region " Inisialisasi Windows Form "
    /// <summary>
    /// Pelepasan semua sumberdaya yang sedang digunakan.
    /// </summary>
    /// <param name="disposing">Baik nilai true jika sumberdaya terkelola harus dibuang, jika tidak false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Metode yang diperlukan untuk mendukung Perancang - jangan dimodifikasi 
    /// isi metode ini dengan editor kode.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(SettingsForm));
        this._panelControl = new System.Windows.Forms.Panel();
        this._btnReset = new DevExpress.XtraEditors.SimpleButton();
        this._panel1 = new System.Windows.Forms.Panel();
        this._btnSimpan = new DevExpress.XtraEditors.SimpleButton();
        this._btnBatal = new DevExpress.XtraEditors.SimpleButton();
        this.tabSistem = new DevExpress.XtraTab.XtraTabPage();
        this.luSistem5 = new DevExpress.XtraEditors.LookUpEdit();
        this._labelSistem5 = new System.Windows.Forms.Label();
        this.luSistem6 = new DevExpress.XtraEditors.LookUpEdit();
        this._labelSistem6 = new System.Windows.Forms.Label();
        this._headerSistem3 = new System.Windows.Forms.Label();
        this.luSistem2 = new DevExpress.XtraEditors.LookUpEdit();
        this._labelSistem2 = new System.Windows.Forms.Label();
        this._headerSistem1 = new System.Windows.Forms.Label();
        this.luSistem1 = new DevExpress.XtraEditors.LookUpEdit();
        this._labelSistem1 = new System.Windows.Forms.Label();
        this.luSistem4 = new DevExpress.XtraEditors.LookUpEdit();
        this._labelSistem4 = new System.Windows.Forms.Label();
        this.luSistem3 = new DevExpress.XtraEditors.LookUpEdit();
        this._labelSistem3 = new System.Windows.Forms.Label();
        this._headerSistem2 = new System.Windows.Forms.Label();
        this.tabPlant1 = new DevExpress.XtraTab.XtraTabPage();
        this.luPlant1_9 = new DevExpress.XtraEditors.LookUpEdit();
        this._labelPlant1_9 = new System.Windows.Forms.Label();
        this.luPlant1_7 = new DevExpress.XtraEditors.LookUpEdit();
        this._labelPlant1_7 = new System.Windows.Forms.Label();
        this.luPlant1_3 = new DevExpress.XtraEditors.LookUpEdit();
        this._labelPlant1_3 = new System.Windows.Forms.Label();
        this.luPlant1_8 = new DevExpress.XtraEditors.LookUpEdit();
        this._labelPlant1_8 = new System.Windows.Forms.Label();
        this._headerPlant1_4 = new System.Windows.Forms.Label();
        this.luPlant1_6 = new DevExpress.XtraEditors.LookUpEdit();
        this._labelPlant1_6 = new System.Windows.Forms.Label();
        this.luPlant1_2 = new DevExpress.XtraEditors.LookUpEdit();
        this._labelPlant1_2 = new System.Windows.Forms.Label();
        this.luPlant1_4 = new DevExpress.XtraEditors.LookUpEdit();
        this._labelPlant1_4 = new System.Windows.Forms.Label();
        this._headerPlant1_2 = new System.Windows.Forms.Label();
        this._headerPlant1_3 = new System.Windows.Forms.Label();
        this.luPlant1_5 = new DevExpress.XtraEditors.LookUpEdit();
        this._labelPlant1_5 = new System.Windows.Forms.Label();
        this._headerPlant1_1 = new System.Windows.Forms.Label();
        this.luPlant1_1 = new DevExpress.XtraEditors.LookUpEdit();
        this._labelPlant1_1 = new System.Windows.Forms.Label();
        this.TabPlant2 = new DevExpress.XtraTab.XtraTabPage();
        this.luPlant2_5 = new DevExpress.XtraEditors.LookUpEdit();
        this._labelPlant2_5 = new System.Windows.Forms.Label();
        this.luPlant2_2 = new DevExpress.XtraEditors.LookUpEdit();
        this._labelPlant2_2 = new System.Windows.Forms.Label();
        this.luPlant2_3 = new DevExpress.XtraEditors.LookUpEdit();
        this._labelPlant2_3 = new System.Windows.Forms.Label();
        this._headerPlant2_2 = new System.Windows.Forms.Label();
        this._headerPlant2_3 = new System.Windows.Forms.Label();
        this._headerPlant2_1 = new System.Windows.Forms.Label();
        this.luPlant2_4 = new DevExpress.XtraEditors.LookUpEdit();
        this._labelPlant2_4 = new System.Windows.Forms.Label();
        this.luPlant2_1 = new DevExpress.XtraEditors.LookUpEdit();
        this._labelPlant2_1 = new System.Windows.Forms.Label();
        this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
        this.tabPlant3 = new DevExpress.XtraTab.XtraTabPage();
        this._headerPlant3_2 = new System.Windows.Forms.Label();
        this.luPlant3_2 = new DevExpress.XtraEditors.LookUpEdit();
        this._labelPlant3_2 = new System.Windows.Forms.Label();
        this._headerPlant3_1 = new System.Windows.Forms.Label();
        this.luPlant3_1 = new DevExpress.XtraEditors.LookUpEdit();
        this._labelPlant3_1 = new System.Windows.Forms.Label();
        this.tabPlant4 = new DevExpress.XtraTab.XtraTabPage();
        this.luPlant4_4 = new DevExpress.XtraEditors.LookUpEdit();
        this._labelPlant4_4 = new System.Windows.Forms.Label();
        this._headerPlant4_2 = new System.Windows.Forms.Label();
        this.luPlant4_3 = new DevExpress.XtraEditors.LookUpEdit();
        this._labelPlant4_3 = new System.Windows.Forms.Label();
        this.luPlant4_12 = new DevExpress.XtraEditors.LookUpEdit();
        this._labelPlant4_12 = new System.Windows.Forms.Label();
        this.luPlant4_11 = new DevExpress.XtraEditors.LookUpEdit();
        this._labelPlant4_11 = new System.Windows.Forms.Label();
        this.luPlant4_10 = new DevExpress.XtraEditors.LookUpEdit();
        this._labelPlant4_10 = new System.Windows.Forms.Label();
        this.luPlant4_9 = new DevExpress.XtraEditors.LookUpEdit();
        this._labelPlant4_9 = new System.Windows.Forms.Label();
        this._headerPlant4_5 = new System.Windows.Forms.Label();
        this.luPlant4_6 = new DevExpress.XtraEditors.LookUpEdit();
        this._labelPlant4_6 = new System.Windows.Forms.Label();
        this._headerPlant4_3 = new System.Windows.Forms.Label();
        this.luPlant4_5 = new DevExpress.XtraEditors.LookUpEdit();
        this._labelPlant4_5 = new System.Windows.Forms.Label();
        this.luPlant4_8 = new DevExpress.XtraEditors.LookUpEdit();
        this._labelPlant4_8 = new System.Windows.Forms.Label();
        this._headerPlant4_4 = new System.Windows.Forms.Label();
        this.luPlant4_7 = new DevExpress.XtraEditors.LookUpEdit();
        this._labelPlant4_7 = new System.Windows.Forms.Label();
        this.luPlant4_2 = new DevExpress.XtraEditors.LookUpEdit();
        this._labelPlant4_2 = new System.Windows.Forms.Label();
        this._headerPlant4_1 = new System.Windows.Forms.Label();
        this.luPlant4_1 = new DevExpress.XtraEditors.LookUpEdit();
        this._labelPlant4_1 = new System.Windows.Forms.Label();
        this._panelControl.SuspendLayout();
        this._panel1.SuspendLayout();
        this.tabSistem.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.luSistem5.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.luSistem6.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.luSistem2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.luSistem1.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.luSistem4.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.luSistem3.Properties)).BeginInit();
        this.tabPlant1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant1_9.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant1_7.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant1_3.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant1_8.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant1_6.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant1_2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant1_4.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant1_5.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant1_1.Properties)).BeginInit();
        this.TabPlant2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant2_5.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant2_2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant2_3.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant2_4.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant2_1.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
        this.xtraTabControl1.SuspendLayout();
        this.tabPlant3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant3_2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant3_1.Properties)).BeginInit();
        this.tabPlant4.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant4_4.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant4_3.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant4_12.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant4_11.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant4_10.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant4_9.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant4_6.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant4_5.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant4_8.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant4_7.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant4_2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant4_1.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // _panelControl
        // 
        this._panelControl.Controls.Add(this._btnReset);
        this._panelControl.Controls.Add(this._panel1);
        this._panelControl.Dock = System.Windows.Forms.DockStyle.Bottom;
        this._panelControl.Location = new System.Drawing.Point(0, 435);
        this._panelControl.Name = StringTable.ains(1114696445);
        this._panelControl.Size = new System.Drawing.Size(718, 40);
        this._panelControl.TabIndex = 2;
        // 
        // _btnReset
        // 
        this._btnReset.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114696426))));
        this._btnReset.Location = new System.Drawing.Point(6, 5);
        this._btnReset.Name = StringTable.ains(1114696337);
        this._btnReset.Size = new System.Drawing.Size(116, 30);
        this._btnReset.TabIndex = 7;
        this._btnReset.Text = StringTable.ains(1114650588);
        this._btnReset.Click += new System.EventHandler(this._btnReset_Click);
        // 
        // _panel1
        // 
        this._panel1.Controls.Add(this._btnSimpan);
        this._panel1.Controls.Add(this._btnBatal);
        this._panel1.Dock = System.Windows.Forms.DockStyle.Right;
        this._panel1.Location = new System.Drawing.Point(508, 0);
        this._panel1.Name = StringTable.ains(1114696552);
        this._panel1.Size = new System.Drawing.Size(210, 40);
        this._panel1.TabIndex = 0;
        // 
        // _btnSimpan
        // 
        this._btnSimpan.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114684967))));
        this._btnSimpan.Location = new System.Drawing.Point(24, 4);
        this._btnSimpan.Name = StringTable.ains(1114676547);
        this._btnSimpan.Size = new System.Drawing.Size(84, 30);
        this._btnSimpan.TabIndex = 3;
        this._btnSimpan.Text = StringTable.ains(1114676595);
        this._btnSimpan.Click += new System.EventHandler(this._btnSimpan_Click);
        // 
        // _btnBatal
        // 
        this._btnBatal.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114686932))));
        this._btnBatal.Location = new System.Drawing.Point(114, 4);
        this._btnBatal.Name = StringTable.ains(1114686969);
        this._btnBatal.Size = new System.Drawing.Size(84, 30);
        this._btnBatal.TabIndex = 4;
        this._btnBatal.Text = StringTable.ains(1114686952);
        this._btnBatal.Click += new System.EventHandler(this._btnBatal_Click);
        // 
        // tabSistem
        // 
        this.tabSistem.Controls.Add(this.luSistem5);
        this.tabSistem.Controls.Add(this._labelSistem5);
        this.tabSistem.Controls.Add(this.luSistem6);
        this.tabSistem.Controls.Add(this._labelSistem6);
        this.tabSistem.Controls.Add(this._headerSistem3);
        this.tabSistem.Controls.Add(this.luSistem2);
        this.tabSistem.Controls.Add(this._labelSistem2);
        this.tabSistem.Controls.Add(this._headerSistem1);
        this.tabSistem.Controls.Add(this.luSistem1);
        this.tabSistem.Controls.Add(this._labelSistem1);
        this.tabSistem.Controls.Add(this.luSistem4);
        this.tabSistem.Controls.Add(this._labelSistem4);
        this.tabSistem.Controls.Add(this.luSistem3);
        this.tabSistem.Controls.Add(this._labelSistem3);
        this.tabSistem.Controls.Add(this._headerSistem2);
        this.tabSistem.Name = StringTable.ains(1114694642);
        this.tabSistem.Size = new System.Drawing.Size(712, 407);
        this.tabSistem.Text = StringTable.ains(1114650563);
        // 
        // luSistem5
        // 
        this.luSistem5.EditValue = "";
        this.luSistem5.Location = new System.Drawing.Point(151, 250);
        this.luSistem5.Name = StringTable.ains(1114650611);
        this.luSistem5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.luSistem5.Properties.NullText = "";
        this.luSistem5.Size = new System.Drawing.Size(199, 20);
        this.luSistem5.TabIndex = 116;
        // 
        // _labelSistem5
        // 
        this._labelSistem5.Location = new System.Drawing.Point(14, 249);
        this._labelSistem5.Name = StringTable.ains(1114694422);
        this._labelSistem5.Size = new System.Drawing.Size(131, 20);
        this._labelSistem5.TabIndex = 115;
        this._labelSistem5.Text = StringTable.ains(1114692314);
        this._labelSistem5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // luSistem6
        // 
        this.luSistem6.EditValue = "";
        this.luSistem6.Location = new System.Drawing.Point(494, 62);
        this.luSistem6.Name = StringTable.ains(1114650599);
        this.luSistem6.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.luSistem6.Properties.NullText = "";
        this.luSistem6.Size = new System.Drawing.Size(199, 20);
        this.luSistem6.TabIndex = 93;
        // 
        // _labelSistem6
        // 
        this._labelSistem6.Location = new System.Drawing.Point(357, 60);
        this._labelSistem6.Name = StringTable.ains(1114694925);
        this._labelSistem6.Size = new System.Drawing.Size(131, 20);
        this._labelSistem6.TabIndex = 92;
        this._labelSistem6.Text = StringTable.ains(1114694662);
        this._labelSistem6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // _headerSistem3
        // 
        this._headerSistem3.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._headerSistem3.Location = new System.Drawing.Point(357, 26);
        this._headerSistem3.Name = StringTable.ains(1114693503);
        this._headerSistem3.Size = new System.Drawing.Size(270, 23);
        this._headerSistem3.TabIndex = 91;
        this._headerSistem3.Text = StringTable.ains(1114650510);
        this._headerSistem3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // luSistem2
        // 
        this.luSistem2.EditValue = "";
        this.luSistem2.Location = new System.Drawing.Point(151, 88);
        this.luSistem2.Name = StringTable.ains(1114650543);
        this.luSistem2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.luSistem2.Properties.NullText = "";
        this.luSistem2.Size = new System.Drawing.Size(199, 20);
        this.luSistem2.TabIndex = 81;
        // 
        // _labelSistem2
        // 
        this._labelSistem2.Location = new System.Drawing.Point(11, 86);
        this._labelSistem2.Name = StringTable.ains(1114692195);
        this._labelSistem2.Size = new System.Drawing.Size(134, 20);
        this._labelSistem2.TabIndex = 80;
        this._labelSistem2.Text = StringTable.ains(1114649681);
        this._labelSistem2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // _headerSistem1
        // 
        this._headerSistem1.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._headerSistem1.Location = new System.Drawing.Point(11, 26);
        this._headerSistem1.Name = StringTable.ains(1114696913);
        this._headerSistem1.Size = new System.Drawing.Size(270, 23);
        this._headerSistem1.TabIndex = 79;
        this._headerSistem1.Text = StringTable.ains(1114649724);
        this._headerSistem1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // luSistem1
        // 
        this.luSistem1.EditValue = "";
        this.luSistem1.Location = new System.Drawing.Point(151, 62);
        this.luSistem1.Name = StringTable.ains(1114649631);
        this.luSistem1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.luSistem1.Properties.NullText = "";
        this.luSistem1.Size = new System.Drawing.Size(199, 20);
        this.luSistem1.TabIndex = 76;
        // 
        // _labelSistem1
        // 
        this._labelSistem1.Location = new System.Drawing.Point(11, 60);
        this._labelSistem1.Name = StringTable.ains(1114696871);
        this._labelSistem1.Size = new System.Drawing.Size(134, 20);
        this._labelSistem1.TabIndex = 75;
        this._labelSistem1.Text = StringTable.ains(1114649600);
        this._labelSistem1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // luSistem4
        // 
        this.luSistem4.EditValue = "";
        this.luSistem4.Location = new System.Drawing.Point(151, 222);
        this.luSistem4.Name = StringTable.ains(1114649642);
        this.luSistem4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.luSistem4.Properties.NullText = "";
        this.luSistem4.Size = new System.Drawing.Size(199, 20);
        this.luSistem4.TabIndex = 74;
        // 
        // _labelSistem4
        // 
        this._labelSistem4.Location = new System.Drawing.Point(14, 220);
        this._labelSistem4.Name = StringTable.ains(1114692412);
        this._labelSistem4.Size = new System.Drawing.Size(131, 20);
        this._labelSistem4.TabIndex = 73;
        this._labelSistem4.Text = StringTable.ains(1114649681);
        this._labelSistem4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // luSistem3
        // 
        this.luSistem3.EditValue = "";
        this.luSistem3.Location = new System.Drawing.Point(151, 196);
        this.luSistem3.Name = StringTable.ains(1114649808);
        this.luSistem3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.luSistem3.Properties.NullText = "";
        this.luSistem3.Size = new System.Drawing.Size(199, 20);
        this.luSistem3.TabIndex = 72;
        // 
        // _labelSistem3
        // 
        this._labelSistem3.Location = new System.Drawing.Point(11, 194);
        this._labelSistem3.Name = StringTable.ains(1114693770);
        this._labelSistem3.Size = new System.Drawing.Size(134, 20);
        this._labelSistem3.TabIndex = 71;
        this._labelSistem3.Text = StringTable.ains(1114649600);
        this._labelSistem3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // _headerSistem2
        // 
        this._headerSistem2.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._headerSistem2.Location = new System.Drawing.Point(11, 163);
        this._headerSistem2.Name = StringTable.ains(1114697484);
        this._headerSistem2.Size = new System.Drawing.Size(336, 23);
        this._headerSistem2.TabIndex = 35;
        this._headerSistem2.Text = StringTable.ains(1114649797);
        this._headerSistem2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // tabPlant1
        // 
        this.tabPlant1.Controls.Add(this.luPlant1_9);
        this.tabPlant1.Controls.Add(this._labelPlant1_9);
        this.tabPlant1.Controls.Add(this.luPlant1_7);
        this.tabPlant1.Controls.Add(this._labelPlant1_7);
        this.tabPlant1.Controls.Add(this.luPlant1_3);
        this.tabPlant1.Controls.Add(this._labelPlant1_3);
        this.tabPlant1.Controls.Add(this.luPlant1_8);
        this.tabPlant1.Controls.Add(this._labelPlant1_8);
        this.tabPlant1.Controls.Add(this._headerPlant1_4);
        this.tabPlant1.Controls.Add(this.luPlant1_6);
        this.tabPlant1.Controls.Add(this._labelPlant1_6);
        this.tabPlant1.Controls.Add(this.luPlant1_2);
        this.tabPlant1.Controls.Add(this._labelPlant1_2);
        this.tabPlant1.Controls.Add(this.luPlant1_4);
        this.tabPlant1.Controls.Add(this._labelPlant1_4);
        this.tabPlant1.Controls.Add(this._headerPlant1_2);
        this.tabPlant1.Controls.Add(this._headerPlant1_3);
        this.tabPlant1.Controls.Add(this.luPlant1_5);
        this.tabPlant1.Controls.Add(this._labelPlant1_5);
        this.tabPlant1.Controls.Add(this._headerPlant1_1);
        this.tabPlant1.Controls.Add(this.luPlant1_1);
        this.tabPlant1.Controls.Add(this._labelPlant1_1);
        this.tabPlant1.Name = StringTable.ains(1114692526);
        this.tabPlant1.Size = new System.Drawing.Size(712, 407);
        this.tabPlant1.Text = StringTable.ains(1114643557);
        // 
        // luPlant1_9
        // 
        this.luPlant1_9.EditValue = "";
        this.luPlant1_9.Location = new System.Drawing.Point(497, 226);
        this.luPlant1_9.Name = StringTable.ains(1114649755);
        this.luPlant1_9.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.luPlant1_9.Properties.NullText = "";
        this.luPlant1_9.Size = new System.Drawing.Size(199, 20);
        this.luPlant1_9.TabIndex = 116;
        // 
        // _labelPlant1_9
        // 
        this._labelPlant1_9.Location = new System.Drawing.Point(360, 225);
        this._labelPlant1_9.Name = StringTable.ains(1114697696);
        this._labelPlant1_9.Size = new System.Drawing.Size(131, 20);
        this._labelPlant1_9.TabIndex = 115;
        this._labelPlant1_9.Text = StringTable.ains(1114692314);
        this._labelPlant1_9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // luPlant1_7
        // 
        this.luPlant1_7.EditValue = "";
        this.luPlant1_7.Location = new System.Drawing.Point(497, 111);
        this.luPlant1_7.Name = StringTable.ains(1114649741);
        this.luPlant1_7.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.luPlant1_7.Properties.NullText = "";
        this.luPlant1_7.Size = new System.Drawing.Size(199, 20);
        this.luPlant1_7.TabIndex = 114;
        // 
        // _labelPlant1_7
        // 
        this._labelPlant1_7.Location = new System.Drawing.Point(360, 110);
        this._labelPlant1_7.Name = StringTable.ains(1114697664);
        this._labelPlant1_7.Size = new System.Drawing.Size(131, 20);
        this._labelPlant1_7.TabIndex = 113;
        this._labelPlant1_7.Text = StringTable.ains(1114692314);
        this._labelPlant1_7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // luPlant1_3
        // 
        this.luPlant1_3.EditValue = "";
        this.luPlant1_3.Location = new System.Drawing.Point(143, 111);
        this.luPlant1_3.Name = StringTable.ains(1114649776);
        this.luPlant1_3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.luPlant1_3.Properties.NullText = "";
        this.luPlant1_3.Size = new System.Drawing.Size(199, 20);
        this.luPlant1_3.TabIndex = 112;
        // 
        // _labelPlant1_3
        // 
        this._labelPlant1_3.Location = new System.Drawing.Point(6, 110);
        this._labelPlant1_3.Name = StringTable.ains(1114689967);
        this._labelPlant1_3.Size = new System.Drawing.Size(131, 20);
        this._labelPlant1_3.TabIndex = 111;
        this._labelPlant1_3.Text = StringTable.ains(1114692314);
        this._labelPlant1_3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // luPlant1_8
        // 
        this.luPlant1_8.EditValue = "";
        this.luPlant1_8.Location = new System.Drawing.Point(497, 200);
        this.luPlant1_8.Name = StringTable.ains(1114649764);
        this.luPlant1_8.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.luPlant1_8.Properties.NullText = "";
        this.luPlant1_8.Size = new System.Drawing.Size(199, 20);
        this.luPlant1_8.TabIndex = 110;
        // 
        // _labelPlant1_8
        // 
        this._labelPlant1_8.Location = new System.Drawing.Point(360, 199);
        this._labelPlant1_8.Name = StringTable.ains(1114693549);
        this._labelPlant1_8.Size = new System.Drawing.Size(131, 20);
        this._labelPlant1_8.TabIndex = 109;
        this._labelPlant1_8.Text = StringTable.ains(1114692232);
        this._labelPlant1_8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // _headerPlant1_4
        // 
        this._headerPlant1_4.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._headerPlant1_4.Location = new System.Drawing.Point(360, 165);
        this._headerPlant1_4.Name = StringTable.ains(1114692529);
        this._headerPlant1_4.Size = new System.Drawing.Size(270, 23);
        this._headerPlant1_4.TabIndex = 108;
        this._headerPlant1_4.Text = StringTable.ains(1114649940);
        this._headerPlant1_4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // luPlant1_6
        // 
        this.luPlant1_6.EditValue = "";
        this.luPlant1_6.Location = new System.Drawing.Point(497, 85);
        this.luPlant1_6.Name = StringTable.ains(1114649960);
        this.luPlant1_6.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.luPlant1_6.Properties.NullText = "";
        this.luPlant1_6.Size = new System.Drawing.Size(199, 20);
        this.luPlant1_6.TabIndex = 107;
        // 
        // _labelPlant1_6
        // 
        this._labelPlant1_6.Location = new System.Drawing.Point(360, 84);
        this._labelPlant1_6.Name = StringTable.ains(1114692497);
        this._labelPlant1_6.Size = new System.Drawing.Size(131, 20);
        this._labelPlant1_6.TabIndex = 106;
        this._labelPlant1_6.Text = StringTable.ains(1114649887);
        this._labelPlant1_6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // luPlant1_2
        // 
        this.luPlant1_2.EditValue = "";
        this.luPlant1_2.Location = new System.Drawing.Point(143, 85);
        this.luPlant1_2.Name = StringTable.ains(1114649913);
        this.luPlant1_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.luPlant1_2.Properties.NullText = "";
        this.luPlant1_2.Size = new System.Drawing.Size(199, 20);
        this.luPlant1_2.TabIndex = 105;
        // 
        // _labelPlant1_2
        // 
        this._labelPlant1_2.Location = new System.Drawing.Point(6, 84);
        this._labelPlant1_2.Name = StringTable.ains(1114692573);
        this._labelPlant1_2.Size = new System.Drawing.Size(131, 20);
        this._labelPlant1_2.TabIndex = 104;
        this._labelPlant1_2.Text = StringTable.ains(1114649887);
        this._labelPlant1_2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // luPlant1_4
        // 
        this.luPlant1_4.EditValue = "";
        this.luPlant1_4.Location = new System.Drawing.Point(143, 200);
        this.luPlant1_4.Name = StringTable.ains(1114649889);
        this.luPlant1_4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.luPlant1_4.Properties.NullText = "";
        this.luPlant1_4.Size = new System.Drawing.Size(199, 20);
        this.luPlant1_4.TabIndex = 53;
        // 
        // _labelPlant1_4
        // 
        this._labelPlant1_4.Location = new System.Drawing.Point(0, 199);
        this._labelPlant1_4.Name = StringTable.ains(1114695272);
        this._labelPlant1_4.Size = new System.Drawing.Size(137, 20);
        this._labelPlant1_4.TabIndex = 52;
        this._labelPlant1_4.Text = StringTable.ains(1114692769);
        this._labelPlant1_4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // _headerPlant1_2
        // 
        this._headerPlant1_2.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._headerPlant1_2.Location = new System.Drawing.Point(6, 165);
        this._headerPlant1_2.Name = StringTable.ains(1114695390);
        this._headerPlant1_2.Size = new System.Drawing.Size(270, 23);
        this._headerPlant1_2.TabIndex = 49;
        this._headerPlant1_2.Text = StringTable.ains(1114650065);
        this._headerPlant1_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // _headerPlant1_3
        // 
        this._headerPlant1_3.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._headerPlant1_3.Location = new System.Drawing.Point(360, 16);
        this._headerPlant1_3.Name = StringTable.ains(1114695657);
        this._headerPlant1_3.Size = new System.Drawing.Size(270, 23);
        this._headerPlant1_3.TabIndex = 19;
        this._headerPlant1_3.Text = StringTable.ains(1114650092);
        this._headerPlant1_3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // luPlant1_5
        // 
        this.luPlant1_5.EditValue = "";
        this.luPlant1_5.Location = new System.Drawing.Point(497, 56);
        this.luPlant1_5.Name = StringTable.ains(1114649990);
        this.luPlant1_5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.luPlant1_5.Properties.NullText = "";
        this.luPlant1_5.Size = new System.Drawing.Size(199, 20);
        this.luPlant1_5.TabIndex = 27;
        // 
        // _labelPlant1_5
        // 
        this._labelPlant1_5.Location = new System.Drawing.Point(360, 55);
        this._labelPlant1_5.Name = StringTable.ains(1114694664);
        this._labelPlant1_5.Size = new System.Drawing.Size(131, 20);
        this._labelPlant1_5.TabIndex = 26;
        this._labelPlant1_5.Text = StringTable.ains(1114694662);
        this._labelPlant1_5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // _headerPlant1_1
        // 
        this._headerPlant1_1.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._headerPlant1_1.Location = new System.Drawing.Point(6, 16);
        this._headerPlant1_1.Name = StringTable.ains(1114694991);
        this._headerPlant1_1.Size = new System.Drawing.Size(270, 23);
        this._headerPlant1_1.TabIndex = 0;
        this._headerPlant1_1.Text = StringTable.ains(1114650039);
        this._headerPlant1_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // luPlant1_1
        // 
        this.luPlant1_1.EditValue = "";
        this.luPlant1_1.Location = new System.Drawing.Point(143, 57);
        this.luPlant1_1.Name = StringTable.ains(1114649173);
        this.luPlant1_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.luPlant1_1.Properties.NullText = "";
        this.luPlant1_1.Size = new System.Drawing.Size(199, 20);
        this.luPlant1_1.TabIndex = 8;
        // 
        // _labelPlant1_1
        // 
        this._labelPlant1_1.Location = new System.Drawing.Point(6, 56);
        this._labelPlant1_1.Name = StringTable.ains(1114695159);
        this._labelPlant1_1.Size = new System.Drawing.Size(131, 20);
        this._labelPlant1_1.TabIndex = 7;
        this._labelPlant1_1.Text = StringTable.ains(1114692232);
        this._labelPlant1_1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // TabPlant2
        // 
        this.TabPlant2.Controls.Add(this.luPlant2_5);
        this.TabPlant2.Controls.Add(this._labelPlant2_5);
        this.TabPlant2.Controls.Add(this.luPlant2_2);
        this.TabPlant2.Controls.Add(this._labelPlant2_2);
        this.TabPlant2.Controls.Add(this.luPlant2_3);
        this.TabPlant2.Controls.Add(this._labelPlant2_3);
        this.TabPlant2.Controls.Add(this._headerPlant2_2);
        this.TabPlant2.Controls.Add(this._headerPlant2_3);
        this.TabPlant2.Controls.Add(this._headerPlant2_1);
        this.TabPlant2.Controls.Add(this.luPlant2_4);
        this.TabPlant2.Controls.Add(this._labelPlant2_4);
        this.TabPlant2.Controls.Add(this.luPlant2_1);
        this.TabPlant2.Controls.Add(this._labelPlant2_1);
        this.TabPlant2.Name = StringTable.ains(1114692620);
        this.TabPlant2.Size = new System.Drawing.Size(712, 407);
        this.TabPlant2.Text = StringTable.ains(1114692665);
        // 
        // luPlant2_5
        // 
        this.luPlant2_5.EditValue = "";
        this.luPlant2_5.Location = new System.Drawing.Point(504, 78);
        this.luPlant2_5.Name = StringTable.ains(1114649159);
        this.luPlant2_5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.luPlant2_5.Properties.NullText = "";
        this.luPlant2_5.Size = new System.Drawing.Size(199, 20);
        this.luPlant2_5.TabIndex = 32;
        // 
        // _labelPlant2_5
        // 
        this._labelPlant2_5.Location = new System.Drawing.Point(367, 77);
        this._labelPlant2_5.Name = StringTable.ains(1114693229);
        this._labelPlant2_5.Size = new System.Drawing.Size(135, 20);
        this._labelPlant2_5.TabIndex = 31;
        this._labelPlant2_5.Text = StringTable.ains(1114692314);
        this._labelPlant2_5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // luPlant2_2
        // 
        this.luPlant2_2.EditValue = "";
        this.luPlant2_2.Location = new System.Drawing.Point(145, 78);
        this.luPlant2_2.Name = StringTable.ains(1114649193);
        this.luPlant2_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.luPlant2_2.Properties.NullText = "";
        this.luPlant2_2.Size = new System.Drawing.Size(199, 20);
        this.luPlant2_2.TabIndex = 30;
        // 
        // _labelPlant2_2
        // 
        this._labelPlant2_2.Location = new System.Drawing.Point(8, 77);
        this._labelPlant2_2.Name = StringTable.ains(1114695475);
        this._labelPlant2_2.Size = new System.Drawing.Size(135, 20);
        this._labelPlant2_2.TabIndex = 29;
        this._labelPlant2_2.Text = StringTable.ains(1114692314);
        this._labelPlant2_2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // luPlant2_3
        // 
        this.luPlant2_3.EditValue = "";
        this.luPlant2_3.Location = new System.Drawing.Point(145, 155);
        this.luPlant2_3.Name = StringTable.ains(1114649117);
        this.luPlant2_3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.luPlant2_3.Properties.NullText = "";
        this.luPlant2_3.Size = new System.Drawing.Size(199, 20);
        this.luPlant2_3.TabIndex = 28;
        // 
        // _labelPlant2_3
        // 
        this._labelPlant2_3.Location = new System.Drawing.Point(2, 154);
        this._labelPlant2_3.Name = StringTable.ains(1114692787);
        this._labelPlant2_3.Size = new System.Drawing.Size(141, 20);
        this._labelPlant2_3.TabIndex = 27;
        this._labelPlant2_3.Text = StringTable.ains(1114692769);
        this._labelPlant2_3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // _headerPlant2_2
        // 
        this._headerPlant2_2.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._headerPlant2_2.Location = new System.Drawing.Point(6, 117);
        this._headerPlant2_2.Name = StringTable.ains(1114693060);
        this._headerPlant2_2.Size = new System.Drawing.Size(350, 23);
        this._headerPlant2_2.TabIndex = 24;
        this._headerPlant2_2.Text = StringTable.ains(1114649101);
        this._headerPlant2_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // _headerPlant2_3
        // 
        this._headerPlant2_3.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._headerPlant2_3.Location = new System.Drawing.Point(367, 16);
        this._headerPlant2_3.Name = StringTable.ains(1114693001);
        this._headerPlant2_3.Size = new System.Drawing.Size(270, 23);
        this._headerPlant2_3.TabIndex = 13;
        this._headerPlant2_3.Text = StringTable.ains(1114649308);
        this._headerPlant2_3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // _headerPlant2_1
        // 
        this._headerPlant2_1.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._headerPlant2_1.Location = new System.Drawing.Point(6, 16);
        this._headerPlant2_1.Name = StringTable.ains(1114693031);
        this._headerPlant2_1.Size = new System.Drawing.Size(270, 23);
        this._headerPlant2_1.TabIndex = 0;
        this._headerPlant2_1.Text = StringTable.ains(1114649332);
        this._headerPlant2_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // luPlant2_4
        // 
        this.luPlant2_4.EditValue = "";
        this.luPlant2_4.Location = new System.Drawing.Point(504, 52);
        this.luPlant2_4.Name = StringTable.ains(1114649238);
        this.luPlant2_4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.luPlant2_4.Properties.NullText = "";
        this.luPlant2_4.Size = new System.Drawing.Size(199, 20);
        this.luPlant2_4.TabIndex = 21;
        // 
        // _labelPlant2_4
        // 
        this._labelPlant2_4.Location = new System.Drawing.Point(367, 51);
        this._labelPlant2_4.Name = StringTable.ains(1114692250);
        this._labelPlant2_4.Size = new System.Drawing.Size(135, 20);
        this._labelPlant2_4.TabIndex = 20;
        this._labelPlant2_4.Text = StringTable.ains(1114692232);
        this._labelPlant2_4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // luPlant2_1
        // 
        this.luPlant2_1.EditValue = "";
        this.luPlant2_1.Location = new System.Drawing.Point(145, 52);
        this.luPlant2_1.Name = StringTable.ains(1114649222);
        this.luPlant2_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.luPlant2_1.Properties.NullText = "";
        this.luPlant2_1.Size = new System.Drawing.Size(199, 20);
        this.luPlant2_1.TabIndex = 8;
        // 
        // _labelPlant2_1
        // 
        this._labelPlant2_1.Location = new System.Drawing.Point(8, 51);
        this._labelPlant2_1.Name = StringTable.ains(1114692580);
        this._labelPlant2_1.Size = new System.Drawing.Size(135, 20);
        this._labelPlant2_1.TabIndex = 7;
        this._labelPlant2_1.Text = StringTable.ains(1114692232);
        this._labelPlant2_1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // xtraTabControl1
        // 
        this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
        this.xtraTabControl1.Name = StringTable.ains(1114690428);
        this.xtraTabControl1.SelectedTabPage = this.TabPlant2;
        this.xtraTabControl1.Size = new System.Drawing.Size(718, 435);
        this.xtraTabControl1.TabIndex = 1;
        this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
        this.TabPlant2,
        this.tabPlant1,
        this.tabPlant3,
        this.tabPlant4,
        this.tabSistem});
        // 
        // tabPlant3
        // 
        this.tabPlant3.Controls.Add(this._headerPlant3_2);
        this.tabPlant3.Controls.Add(this.luPlant3_2);
        this.tabPlant3.Controls.Add(this._labelPlant3_2);
        this.tabPlant3.Controls.Add(this._headerPlant3_1);
        this.tabPlant3.Controls.Add(this.luPlant3_1);
        this.tabPlant3.Controls.Add(this._labelPlant3_1);
        this.tabPlant3.Name = StringTable.ains(1114649256);
        this.tabPlant3.Size = new System.Drawing.Size(712, 407);
        this.tabPlant3.Text = StringTable.ains(1114643477);
        // 
        // _headerPlant3_2
        // 
        this._headerPlant3_2.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._headerPlant3_2.Location = new System.Drawing.Point(365, 19);
        this._headerPlant3_2.Name = StringTable.ains(1114694959);
        this._headerPlant3_2.Size = new System.Drawing.Size(270, 23);
        this._headerPlant3_2.TabIndex = 109;
        this._headerPlant3_2.Text = StringTable.ains(1114649434);
        this._headerPlant3_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // luPlant3_2
        // 
        this.luPlant3_2.EditValue = "";
        this.luPlant3_2.Location = new System.Drawing.Point(502, 60);
        this.luPlant3_2.Name = StringTable.ains(1114649466);
        this.luPlant3_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.luPlant3_2.Properties.NullText = "";
        this.luPlant3_2.Size = new System.Drawing.Size(199, 20);
        this.luPlant3_2.TabIndex = 111;
        // 
        // _labelPlant3_2
        // 
        this._labelPlant3_2.Location = new System.Drawing.Point(369, 59);
        this._labelPlant3_2.Name = StringTable.ains(1114694436);
        this._labelPlant3_2.Size = new System.Drawing.Size(127, 20);
        this._labelPlant3_2.TabIndex = 110;
        this._labelPlant3_2.Text = StringTable.ains(1114649454);
        this._labelPlant3_2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // _headerPlant3_1
        // 
        this._headerPlant3_1.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._headerPlant3_1.Location = new System.Drawing.Point(7, 19);
        this._headerPlant3_1.Name = StringTable.ains(1114695141);
        this._headerPlant3_1.Size = new System.Drawing.Size(270, 23);
        this._headerPlant3_1.TabIndex = 106;
        this._headerPlant3_1.Text = StringTable.ains(1114649352);
        this._headerPlant3_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // luPlant3_1
        // 
        this.luPlant3_1.EditValue = "";
        this.luPlant3_1.Location = new System.Drawing.Point(144, 60);
        this.luPlant3_1.Name = StringTable.ains(1114649399);
        this.luPlant3_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.luPlant3_1.Properties.NullText = "";
        this.luPlant3_1.Size = new System.Drawing.Size(199, 20);
        this.luPlant3_1.TabIndex = 108;
        // 
        // _labelPlant3_1
        // 
        this._labelPlant3_1.Location = new System.Drawing.Point(7, 59);
        this._labelPlant3_1.Name = StringTable.ains(1114695046);
        this._labelPlant3_1.Size = new System.Drawing.Size(131, 20);
        this._labelPlant3_1.TabIndex = 107;
        this._labelPlant3_1.Text = StringTable.ains(1114649454);
        this._labelPlant3_1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // tabPlant4
        // 
        this.tabPlant4.Controls.Add(this.luPlant4_4);
        this.tabPlant4.Controls.Add(this._labelPlant4_4);
        this.tabPlant4.Controls.Add(this._headerPlant4_2);
        this.tabPlant4.Controls.Add(this.luPlant4_3);
        this.tabPlant4.Controls.Add(this._labelPlant4_3);
        this.tabPlant4.Controls.Add(this.luPlant4_12);
        this.tabPlant4.Controls.Add(this._labelPlant4_12);
        this.tabPlant4.Controls.Add(this.luPlant4_11);
        this.tabPlant4.Controls.Add(this._labelPlant4_11);
        this.tabPlant4.Controls.Add(this.luPlant4_10);
        this.tabPlant4.Controls.Add(this._labelPlant4_10);
        this.tabPlant4.Controls.Add(this.luPlant4_9);
        this.tabPlant4.Controls.Add(this._labelPlant4_9);
        this.tabPlant4.Controls.Add(this._headerPlant4_5);
        this.tabPlant4.Controls.Add(this.luPlant4_6);
        this.tabPlant4.Controls.Add(this._labelPlant4_6);
        this.tabPlant4.Controls.Add(this._headerPlant4_3);
        this.tabPlant4.Controls.Add(this.luPlant4_5);
        this.tabPlant4.Controls.Add(this._labelPlant4_5);
        this.tabPlant4.Controls.Add(this.luPlant4_8);
        this.tabPlant4.Controls.Add(this._labelPlant4_8);
        this.tabPlant4.Controls.Add(this._headerPlant4_4);
        this.tabPlant4.Controls.Add(this.luPlant4_7);
        this.tabPlant4.Controls.Add(this._labelPlant4_7);
        this.tabPlant4.Controls.Add(this.luPlant4_2);
        this.tabPlant4.Controls.Add(this._labelPlant4_2);
        this.tabPlant4.Controls.Add(this._headerPlant4_1);
        this.tabPlant4.Controls.Add(this.luPlant4_1);
        this.tabPlant4.Controls.Add(this._labelPlant4_1);
        this.tabPlant4.Name = StringTable.ains(1114649562);
        this.tabPlant4.Size = new System.Drawing.Size(712, 407);
        this.tabPlant4.Text = StringTable.ains(1114649547);
        // 
        // luPlant4_4
        // 
        this.luPlant4_4.EditValue = "";
        this.luPlant4_4.Location = new System.Drawing.Point(140, 214);
        this.luPlant4_4.Name = StringTable.ains(1114649595);
        this.luPlant4_4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.luPlant4_4.Properties.NullText = "";
        this.luPlant4_4.Size = new System.Drawing.Size(199, 20);
        this.luPlant4_4.TabIndex = 137;
        // 
        // _labelPlant4_4
        // 
        this._labelPlant4_4.Location = new System.Drawing.Point(3, 213);
        this._labelPlant4_4.Name = StringTable.ains(1114694722);
        this._labelPlant4_4.Size = new System.Drawing.Size(131, 20);
        this._labelPlant4_4.TabIndex = 136;
        this._labelPlant4_4.Text = StringTable.ains(1114649571);
        this._labelPlant4_4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // _headerPlant4_2
        // 
        this._headerPlant4_2.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._headerPlant4_2.Location = new System.Drawing.Point(3, 147);
        this._headerPlant4_2.Name = StringTable.ains(1114694703);
        this._headerPlant4_2.Size = new System.Drawing.Size(270, 23);
        this._headerPlant4_2.TabIndex = 133;
        this._headerPlant4_2.Text = StringTable.ains(1114649484);
        this._headerPlant4_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // luPlant4_3
        // 
        this.luPlant4_3.EditValue = "";
        this.luPlant4_3.Location = new System.Drawing.Point(140, 188);
        this.luPlant4_3.Name = StringTable.ains(1114649517);
        this.luPlant4_3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.luPlant4_3.Properties.NullText = "";
        this.luPlant4_3.Size = new System.Drawing.Size(199, 20);
        this.luPlant4_3.TabIndex = 135;
        // 
        // _labelPlant4_3
        // 
        this._labelPlant4_3.Location = new System.Drawing.Point(3, 187);
        this._labelPlant4_3.Name = StringTable.ains(1114694903);
        this._labelPlant4_3.Size = new System.Drawing.Size(131, 20);
        this._labelPlant4_3.TabIndex = 134;
        this._labelPlant4_3.Text = StringTable.ains(1114648661);
        this._labelPlant4_3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // luPlant4_12
        // 
        this.luPlant4_12.EditValue = "";
        this.luPlant4_12.Location = new System.Drawing.Point(509, 275);
        this.luPlant4_12.Name = StringTable.ains(1114648700);
        this.luPlant4_12.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.luPlant4_12.Properties.NullText = "";
        this.luPlant4_12.Size = new System.Drawing.Size(199, 20);
        this.luPlant4_12.TabIndex = 132;
        // 
        // _labelPlant4_12
        // 
        this._labelPlant4_12.Location = new System.Drawing.Point(369, 273);
        this._labelPlant4_12.Name = StringTable.ains(1114692278);
        this._labelPlant4_12.Size = new System.Drawing.Size(134, 20);
        this._labelPlant4_12.TabIndex = 131;
        this._labelPlant4_12.Text = StringTable.ains(1114648674);
        this._labelPlant4_12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // luPlant4_11
        // 
        this.luPlant4_11.EditValue = "";
        this.luPlant4_11.Location = new System.Drawing.Point(509, 249);
        this.luPlant4_11.Name = StringTable.ains(1114648591);
        this.luPlant4_11.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.luPlant4_11.Properties.NullText = "";
        this.luPlant4_11.Size = new System.Drawing.Size(199, 20);
        this.luPlant4_11.TabIndex = 130;
        // 
        // _labelPlant4_11
        // 
        this._labelPlant4_11.Location = new System.Drawing.Point(369, 247);
        this._labelPlant4_11.Name = StringTable.ains(1114692477);
        this._labelPlant4_11.Size = new System.Drawing.Size(134, 20);
        this._labelPlant4_11.TabIndex = 129;
        this._labelPlant4_11.Text = StringTable.ains(1114648628);
        this._labelPlant4_11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // luPlant4_10
        // 
        this.luPlant4_10.EditValue = "";
        this.luPlant4_10.Location = new System.Drawing.Point(509, 220);
        this.luPlant4_10.Name = StringTable.ains(1114648784);
        this.luPlant4_10.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.luPlant4_10.Properties.NullText = "";
        this.luPlant4_10.Size = new System.Drawing.Size(199, 20);
        this.luPlant4_10.TabIndex = 128;
        // 
        // _labelPlant4_10
        // 
        this._labelPlant4_10.Location = new System.Drawing.Point(369, 221);
        this._labelPlant4_10.Name = StringTable.ains(1114692140);
        this._labelPlant4_10.Size = new System.Drawing.Size(134, 20);
        this._labelPlant4_10.TabIndex = 127;
        this._labelPlant4_10.Text = StringTable.ains(1114648774);
        this._labelPlant4_10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // luPlant4_9
        // 
        this.luPlant4_9.EditValue = "";
        this.luPlant4_9.Location = new System.Drawing.Point(509, 194);
        this.luPlant4_9.Name = StringTable.ains(1114648804);
        this.luPlant4_9.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.luPlant4_9.Properties.NullText = "";
        this.luPlant4_9.Size = new System.Drawing.Size(199, 20);
        this.luPlant4_9.TabIndex = 126;
        // 
        // _labelPlant4_9
        // 
        this._labelPlant4_9.Location = new System.Drawing.Point(369, 192);
        this._labelPlant4_9.Name = StringTable.ains(1114693412);
        this._labelPlant4_9.Size = new System.Drawing.Size(134, 20);
        this._labelPlant4_9.TabIndex = 125;
        this._labelPlant4_9.Text = StringTable.ains(1114648713);
        this._labelPlant4_9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // _headerPlant4_5
        // 
        this._headerPlant4_5.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._headerPlant4_5.Location = new System.Drawing.Point(372, 147);
        this._headerPlant4_5.Name = StringTable.ains(1114693833);
        this._headerPlant4_5.Size = new System.Drawing.Size(270, 23);
        this._headerPlant4_5.TabIndex = 124;
        this._headerPlant4_5.Text = StringTable.ains(1114648758);
        this._headerPlant4_5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // luPlant4_6
        // 
        this.luPlant4_6.EditValue = "";
        this.luPlant4_6.Location = new System.Drawing.Point(140, 378);
        this.luPlant4_6.Name = StringTable.ains(1114648915);
        this.luPlant4_6.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.luPlant4_6.Properties.NullText = "";
        this.luPlant4_6.Size = new System.Drawing.Size(199, 20);
        this.luPlant4_6.TabIndex = 123;
        // 
        // _labelPlant4_6
        // 
        this._labelPlant4_6.Location = new System.Drawing.Point(3, 377);
        this._labelPlant4_6.Name = StringTable.ains(1114693183);
        this._labelPlant4_6.Size = new System.Drawing.Size(131, 20);
        this._labelPlant4_6.TabIndex = 122;
        this._labelPlant4_6.Text = StringTable.ains(1114648903);
        this._labelPlant4_6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // _headerPlant4_3
        // 
        this._headerPlant4_3.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._headerPlant4_3.Location = new System.Drawing.Point(11, 311);
        this._headerPlant4_3.Name = StringTable.ains(1114695638);
        this._headerPlant4_3.Size = new System.Drawing.Size(270, 23);
        this._headerPlant4_3.TabIndex = 119;
        this._headerPlant4_3.Text = StringTable.ains(1114648931);
        this._headerPlant4_3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // luPlant4_5
        // 
        this.luPlant4_5.EditValue = "";
        this.luPlant4_5.Location = new System.Drawing.Point(140, 352);
        this.luPlant4_5.Name = StringTable.ains(1114648846);
        this.luPlant4_5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.luPlant4_5.Properties.NullText = "";
        this.luPlant4_5.Size = new System.Drawing.Size(199, 20);
        this.luPlant4_5.TabIndex = 121;
        // 
        // _labelPlant4_5
        // 
        this._labelPlant4_5.Location = new System.Drawing.Point(3, 351);
        this._labelPlant4_5.Name = StringTable.ains(1114695585);
        this._labelPlant4_5.Size = new System.Drawing.Size(131, 20);
        this._labelPlant4_5.TabIndex = 120;
        this._labelPlant4_5.Text = StringTable.ains(1114648881);
        this._labelPlant4_5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // luPlant4_8
        // 
        this.luPlant4_8.EditValue = "";
        this.luPlant4_8.Location = new System.Drawing.Point(509, 84);
        this.luPlant4_8.Name = StringTable.ains(1114649053);
        this.luPlant4_8.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.luPlant4_8.Properties.NullText = "";
        this.luPlant4_8.Size = new System.Drawing.Size(199, 20);
        this.luPlant4_8.TabIndex = 118;
        // 
        // _labelPlant4_8
        // 
        this._labelPlant4_8.Location = new System.Drawing.Point(369, 83);
        this._labelPlant4_8.Name = StringTable.ains(1114693329);
        this._labelPlant4_8.Size = new System.Drawing.Size(134, 20);
        this._labelPlant4_8.TabIndex = 117;
        this._labelPlant4_8.Text = StringTable.ains(1114649027);
        this._labelPlant4_8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // _headerPlant4_4
        // 
        this._headerPlant4_4.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._headerPlant4_4.Location = new System.Drawing.Point(372, 17);
        this._headerPlant4_4.Name = StringTable.ains(1114693262);
        this._headerPlant4_4.Size = new System.Drawing.Size(270, 23);
        this._headerPlant4_4.TabIndex = 114;
        this._headerPlant4_4.Text = StringTable.ains(1114649068);
        this._headerPlant4_4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // luPlant4_7
        // 
        this.luPlant4_7.EditValue = "";
        this.luPlant4_7.Location = new System.Drawing.Point(509, 58);
        this.luPlant4_7.Name = StringTable.ains(1114648971);
        this.luPlant4_7.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.luPlant4_7.Properties.NullText = "";
        this.luPlant4_7.Size = new System.Drawing.Size(199, 20);
        this.luPlant4_7.TabIndex = 116;
        // 
        // _labelPlant4_7
        // 
        this._labelPlant4_7.Location = new System.Drawing.Point(369, 57);
        this._labelPlant4_7.Name = StringTable.ains(1114693470);
        this._labelPlant4_7.Size = new System.Drawing.Size(134, 20);
        this._labelPlant4_7.TabIndex = 115;
        this._labelPlant4_7.Text = StringTable.ains(1114649009);
        this._labelPlant4_7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // luPlant4_2
        // 
        this.luPlant4_2.EditValue = "";
        this.luPlant4_2.Location = new System.Drawing.Point(140, 84);
        this.luPlant4_2.Name = StringTable.ains(1114652250);
        this.luPlant4_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.luPlant4_2.Properties.NullText = "";
        this.luPlant4_2.Size = new System.Drawing.Size(199, 20);
        this.luPlant4_2.TabIndex = 113;
        // 
        // _labelPlant4_2
        // 
        this._labelPlant4_2.Location = new System.Drawing.Point(3, 83);
        this._labelPlant4_2.Name = StringTable.ains(1114694278);
        this._labelPlant4_2.Size = new System.Drawing.Size(131, 20);
        this._labelPlant4_2.TabIndex = 112;
        this._labelPlant4_2.Text = StringTable.ains(1114649027);
        this._labelPlant4_2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // _headerPlant4_1
        // 
        this._headerPlant4_1.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._headerPlant4_1.Location = new System.Drawing.Point(3, 17);
        this._headerPlant4_1.Name = StringTable.ains(1114694324);
        this._headerPlant4_1.Size = new System.Drawing.Size(270, 23);
        this._headerPlant4_1.TabIndex = 109;
        this._headerPlant4_1.Text = StringTable.ains(1114652239);
        this._headerPlant4_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // luPlant4_1
        // 
        this.luPlant4_1.EditValue = "";
        this.luPlant4_1.Location = new System.Drawing.Point(140, 58);
        this.luPlant4_1.Name = StringTable.ains(1114652269);
        this.luPlant4_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.luPlant4_1.Properties.NullText = "";
        this.luPlant4_1.Size = new System.Drawing.Size(199, 20);
        this.luPlant4_1.TabIndex = 111;
        // 
        // _labelPlant4_1
        // 
        this._labelPlant4_1.Location = new System.Drawing.Point(3, 57);
        this._labelPlant4_1.Name = StringTable.ains(1114694838);
        this._labelPlant4_1.Size = new System.Drawing.Size(131, 20);
        this._labelPlant4_1.TabIndex = 110;
        this._labelPlant4_1.Text = StringTable.ains(1114649009);
        this._labelPlant4_1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // SettingsForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(718, 475);
        this.Controls.Add(this.xtraTabControl1);
        this.Controls.Add(this._panelControl);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.ains(1114652178);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringTable.ains(1114652222);
        this.Load += new System.EventHandler(this._form_Load);
        this._panelControl.ResumeLayout(false);
        this._panel1.ResumeLayout(false);
        this.tabSistem.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.luSistem5.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.luSistem6.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.luSistem2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.luSistem1.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.luSistem4.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.luSistem3.Properties)).EndInit();
        this.tabPlant1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.luPlant1_9.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant1_7.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant1_3.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant1_8.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant1_6.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant1_2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant1_4.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant1_5.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant1_1.Properties)).EndInit();
        this.TabPlant2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.luPlant2_5.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant2_2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant2_3.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant2_4.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant2_1.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
        this.xtraTabControl1.ResumeLayout(false);
        this.tabPlant3.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.luPlant3_2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant3_1.Properties)).EndInit();
        this.tabPlant4.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.luPlant4_4.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant4_3.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant4_12.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant4_11.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant4_10.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant4_9.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant4_6.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant4_5.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant4_8.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant4_7.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant4_2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.luPlant4_1.Properties)).EndInit();
        this.ResumeLayout(false);
    }

    private IContainer components;
    /// <summary>
    /// Docked to the bottom at 40 px high, it leaves 718x435 of the 718x475 client area for the tab
    /// control. The tab control is added to Controls first, so this panel is docked before the Fill
    /// control takes the rest.
    /// </summary>
    private System.Windows.Forms.Panel _panelControl;
    private DevExpress.XtraEditors.SimpleButton _btnSimpan;
    private DevExpress.XtraEditors.SimpleButton _btnBatal;
    /// <summary>
    /// Docked right inside _panelControl at 210 px wide, so Save and Cancel stay at the right edge
    /// while Reset sits at the left.
    /// </summary>
    private System.Windows.Forms.Panel _panel1;
    /// <summary>
    /// Its click handler reloads values without saving; it has the largest TabIndex of the three
    /// buttons.
    /// </summary>
    private DevExpress.XtraEditors.SimpleButton _btnReset;
    /// <summary>
    /// Tab order is TabPlant2, tabPlant1, tabPlant3, tabPlant4, tabSistem, and TabPlant2 is the
    /// page selected when the form opens.
    /// </summary>
    private DevExpress.XtraTab.XtraTabControl xtraTabControl1;

    /// <summary>
    /// Last page: six editors under three bold headers, with luSistem6 in the right-hand column.
    /// </summary>
    private DevExpress.XtraTab.XtraTabPage tabSistem;
    /// <summary>
    /// Every LookUpEdit starts with EditValue and NullText set to empty strings, so it shows blank
    /// until LoadData assigns a value.
    /// </summary>
    private DevExpress.XtraEditors.LookUpEdit luSistem1;
    private DevExpress.XtraEditors.LookUpEdit luSistem2;
    private DevExpress.XtraEditors.LookUpEdit luSistem3;
    private DevExpress.XtraEditors.LookUpEdit luSistem4;
    private DevExpress.XtraEditors.LookUpEdit luSistem5;
    private DevExpress.XtraEditors.LookUpEdit luSistem6;
    private System.Windows.Forms.Label _labelSistem1;
    private System.Windows.Forms.Label _labelSistem2;
    private System.Windows.Forms.Label _labelSistem3;
    private System.Windows.Forms.Label _labelSistem4;
    private System.Windows.Forms.Label _labelSistem5;
    private System.Windows.Forms.Label _labelSistem6;
    private System.Windows.Forms.Label _headerSistem1;
    private System.Windows.Forms.Label _headerSistem2;
    private System.Windows.Forms.Label _headerSistem3;

    /// <summary>
    /// Second page: nine editors in two columns under four bold headers.
    /// </summary>
    private DevExpress.XtraTab.XtraTabPage tabPlant1;
    private DevExpress.XtraEditors.LookUpEdit luPlant1_1;
    private DevExpress.XtraEditors.LookUpEdit luPlant1_2;
    private DevExpress.XtraEditors.LookUpEdit luPlant1_3;
    private DevExpress.XtraEditors.LookUpEdit luPlant1_4;
    private DevExpress.XtraEditors.LookUpEdit luPlant1_5;
    private DevExpress.XtraEditors.LookUpEdit luPlant1_6;
    private DevExpress.XtraEditors.LookUpEdit luPlant1_7;
    private DevExpress.XtraEditors.LookUpEdit luPlant1_8;
    private DevExpress.XtraEditors.LookUpEdit luPlant1_9;
    private System.Windows.Forms.Label _labelPlant1_1;
    private System.Windows.Forms.Label _labelPlant1_2;
    private System.Windows.Forms.Label _labelPlant1_3;
    private System.Windows.Forms.Label _labelPlant1_4;
    private System.Windows.Forms.Label _labelPlant1_5;
    private System.Windows.Forms.Label _labelPlant1_6;
    private System.Windows.Forms.Label _labelPlant1_7;
    private System.Windows.Forms.Label _labelPlant1_8;
    private System.Windows.Forms.Label _labelPlant1_9;
    private System.Windows.Forms.Label _headerPlant1_1;
    private System.Windows.Forms.Label _headerPlant1_2;
    private System.Windows.Forms.Label _headerPlant1_3;
    private System.Windows.Forms.Label _headerPlant1_4;

    /// <summary>
    /// First and initially selected page: five editors under three bold headers.
    /// </summary>
    private DevExpress.XtraTab.XtraTabPage TabPlant2;
    private DevExpress.XtraEditors.LookUpEdit luPlant2_1;
    private DevExpress.XtraEditors.LookUpEdit luPlant2_2;
    private DevExpress.XtraEditors.LookUpEdit luPlant2_3;
    private DevExpress.XtraEditors.LookUpEdit luPlant2_4;
    private DevExpress.XtraEditors.LookUpEdit luPlant2_5;
    private System.Windows.Forms.Label _labelPlant2_1;
    private System.Windows.Forms.Label _labelPlant2_2;
    private System.Windows.Forms.Label _labelPlant2_3;
    private System.Windows.Forms.Label _labelPlant2_4;
    private System.Windows.Forms.Label _labelPlant2_5;
    private System.Windows.Forms.Label _headerPlant2_1;
    private System.Windows.Forms.Label _headerPlant2_2;
    private System.Windows.Forms.Label _headerPlant2_3;

    /// <summary>
    /// Two editors side by side, each under its own header; both labels use the same text key.
    /// </summary>
    private DevExpress.XtraTab.XtraTabPage tabPlant3;
    private DevExpress.XtraEditors.LookUpEdit luPlant3_1;
    private DevExpress.XtraEditors.LookUpEdit luPlant3_2;
    private System.Windows.Forms.Label _labelPlant3_1;
    private System.Windows.Forms.Label _labelPlant3_2;
    private System.Windows.Forms.Label _headerPlant3_1;
    private System.Windows.Forms.Label _headerPlant3_2;

    /// <summary>
    /// Largest page: twelve editors under five headers. The right column runs luPlant4_7 to
    /// luPlant4_12, and luPlant4_5 and luPlant4_6 sit at the bottom left.
    /// </summary>
    private DevExpress.XtraTab.XtraTabPage tabPlant4;
    private DevExpress.XtraEditors.LookUpEdit luPlant4_1;
    private DevExpress.XtraEditors.LookUpEdit luPlant4_2;
    private DevExpress.XtraEditors.LookUpEdit luPlant4_3;
    private DevExpress.XtraEditors.LookUpEdit luPlant4_4;
    private DevExpress.XtraEditors.LookUpEdit luPlant4_5;
    private DevExpress.XtraEditors.LookUpEdit luPlant4_6;
    private DevExpress.XtraEditors.LookUpEdit luPlant4_7;
    private DevExpress.XtraEditors.LookUpEdit luPlant4_8;
    private DevExpress.XtraEditors.LookUpEdit luPlant4_9;
    private DevExpress.XtraEditors.LookUpEdit luPlant4_10;
    private DevExpress.XtraEditors.LookUpEdit luPlant4_11;
    private DevExpress.XtraEditors.LookUpEdit luPlant4_12;
    private System.Windows.Forms.Label _labelPlant4_1;
    private System.Windows.Forms.Label _labelPlant4_2;
    private System.Windows.Forms.Label _labelPlant4_3;
    private System.Windows.Forms.Label _labelPlant4_4;
    private System.Windows.Forms.Label _labelPlant4_5;
    private System.Windows.Forms.Label _labelPlant4_6;
    private System.Windows.Forms.Label _labelPlant4_7;
    private System.Windows.Forms.Label _labelPlant4_8;
    private System.Windows.Forms.Label _labelPlant4_9;
    private System.Windows.Forms.Label _labelPlant4_10;
    private System.Windows.Forms.Label _labelPlant4_11;
    private System.Windows.Forms.Label _labelPlant4_12;
    private System.Windows.Forms.Label _headerPlant4_1;
    private System.Windows.Forms.Label _headerPlant4_2;
    private System.Windows.Forms.Label _headerPlant4_3;
    private System.Windows.Forms.Label _headerPlant4_4;
    private System.Windows.Forms.Label _headerPlant4_5;
    #endregion
}
