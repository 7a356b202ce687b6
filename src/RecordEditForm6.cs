/*
 * A dialog for editing one row of the taxitem table, keyed by KDPJK. The keyed constructor puts
 * the form in edit mode. On Load, InitFields sets default values and, in edit mode only, LoadData
 * copies the stored row into the editors. Saving, from the button or F11, first asks
 * SessionStateHolder for approval and then checks that the key is filled. Only in edit mode does
 * it update the four other columns, write an audit entry, refresh any open form named "aeu" and
 * report the result. oSQL, dataState and kodePajak are shared by all these steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using DevExpress.XtraEditors;
using iResLib;

/// <summary>
/// Tax item edit form.
/// </summary>
public sealed class RecordEditForm6 : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// LoadData replaces this runner with a new one, and SaveData then uses whichever runner is
    /// current.
    /// </summary>
    private QueryRunner oSQL;           // oSQL
    /// <summary>
    /// nDataBlank from the parameterless constructor, nDataEdit from the keyed one; it decides
    /// whether Load reads a row and whether SaveData writes.
    /// </summary>
    private ValueConverter.EditMode dataState;      // DataState
    /// <summary>
    /// Key of the row being edited; it is the filter for both the select and the update, and it is
    /// passed to the approval and change-record calls.
    /// </summary>
    private string kodePajak = string.Empty;     // KodePajak
    private PriceCalculator3 priceCalculator;
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.SimpleButton btnClose;
    private DevExpress.XtraEditors.SimpleButton btnSave;
    private DevExpress.XtraEditors.TextEdit txtKodePajak;
    private DevExpress.XtraEditors.LabelControl lblKodePajak;
    private DevExpress.XtraEditors.TextEdit txtPersen;
    private System.Windows.Forms.Label lblPersen;
    private System.Windows.Forms.Label lblKodeGrup;
    private DevExpress.XtraEditors.ComboBoxEdit cboKodeGrup;
    private DevExpress.XtraEditors.TextEdit txtKodeIjin;
    private System.Windows.Forms.Label lblKodeIjin;
    private DevExpress.XtraEditors.DateEdit dteTglBerlaku;
    private System.Windows.Forms.Label lblTglBerlaku;

    /// <summary>
    /// Blank mode with an empty key, so Load only shows the defaults.
    /// </summary>
    public RecordEditForm6()
    {
        //
        // Required for Windows Form Designer support
        //
        InitializeComponent();
        oSQL = new QueryRunner(ConfigValues.Session);
        dataState = ValueConverter.EditMode.nDataBlank;
        kodePajak = string.Empty;
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
    }

    /// <summary>
    /// The given key is stored as-is and is only used once Load runs.
    /// </summary>
    public RecordEditForm6(string nKodePajak)
    {
        InitializeComponent();

        oSQL = new QueryRunner(ConfigValues.Session);
        dataState = ValueConverter.EditMode.nDataEdit;
        kodePajak = nKodePajak;
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
    }

    private void FormTaxItem_Load(object sender, EventArgs e)
    {
        // Defaults are set first, so every editor has a value even when no row is found.
        InitFields();
        if (dataState == ValueConverter.EditMode.nDataEdit)
            LoadData();
    }

    private void InitFields()
    {
        // The combo's choices are filled before its EditValue is set below.
        UiHelper.FillYesNoChoices(cboKodeGrup);
        txtKodePajak.EditValue = string.Empty;
        dteTglBerlaku.DateTime = System.DateTime.Today;
        cboKodeGrup.EditValue = "NON PPN";
        txtPersen.EditValue = string.Empty;
        txtKodeIjin.EditValue = string.Empty;
        // The key box is disabled, so its text changes only through InitFields or LoadData.
        txtKodePajak.Enabled = false;
    }

    private void LoadData()
    {
        System.Data.DataTable oTable = new System.Data.DataTable("Temp");

        oSQL = new QueryRunner(ConfigValues.Session);
        oSQL.SetSql(@"SELECT *
                    FROM   taxitem");
        oSQL.AddParameter(@"WHERE  KDPJK = '~A' ", kodePajak);
        // Cleared so that a Query that does not fill the table by ref is caught by the null check
        // below.
        oTable = null;
        // A positive result from Query is treated as failure; the method returns and leaves the
        // defaults from Load in place.
        if (oSQL.Query(StringTable.ains(1114794109), ref oTable, true) > 0)
            return;

        InitFields();      // initiate
        if (oTable == null)
            return;
        // Only the first row is used; with zero rows the editors keep their defaults.
        if (oTable.Rows.Count > 0)
        {
            txtKodePajak.EditValue = ValueConverter.ToText(oTable.Rows[0]["KDPJK"]);
            dteTglBerlaku.DateTime = ValueConverter.ToDateTime(oTable.Rows[0]["TGLENT"]);
            cboKodeGrup.EditValue = ValueConverter.ToText(oTable.Rows[0]["KDGRPJ"]);
            txtPersen.EditValue = ValueConverter.ToText(oTable.Rows[0]["PRSTAX"]);
            txtKodeIjin.EditValue = ValueConverter.ToText(oTable.Rows[0]["NOPJK"]);
        }
    }

    private void SaveData()
    {
        int nResult = -1;
        string developerMessage = string.Empty;

        SessionStateHolder nAuthUser = new SessionStateHolder(ConfigValues.Session);
        // Approval comes before validation; an nEmpty answer ends the save with no message.
        if (nAuthUser.RequestApproval(this, StringTable.ains(1115422984), dataState, kodePajak) == SessionStateHolder.ApprovalResult.nEmpty)
        {
            return;
        }

        if (txtKodePajak.Text.Trim().Equals(string.Empty))
        {
            MessageBox.Show(@"Kode Pajak belum diisi.",
                AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            txtKodePajak.Focus();
            return;
        }
        // In blank mode nothing is written, and control falls through to focusing the key box.
        if (dataState == ValueConverter.EditMode.nDataEdit)
        {
            oSQL.Begin(QueryRunner.CommandKind.Update, @"taxitem");
            oSQL.SetValue("TGLENT", dteTglBerlaku.DateTime);
            oSQL.SetValue("KDGRPJ", cboKodeGrup.EditValue);
            oSQL.SetValue("PRSTAX", txtPersen.EditValue);
            oSQL.SetValue("NOPJK", txtKodeIjin.EditValue);
            // The update is limited to the row whose KDPJK equals the loaded key, so the key
            // column itself is never changed.
            oSQL.AddWhere("KDPJK", StringTable.ains(1114673589), kodePajak, string.Empty);
            try
            {
                // Reset to -1 so that a DatabaseException leaves it non-zero, and the failure
                // branch then shows the gathered developerMessage.
                nResult = -1;
                nResult = oSQL.Execute();
            }
            catch (DatabaseException e)
            {
                developerMessage += e.Message + Environment.NewLine;
            }
            // A return value of 0 from Execute counts as success.
            if (nResult == 0)
            {
                NoOpHelper.WriteAudit(NoOpHelper.AuditAction2.TaxItem, string.Empty, "Tax item", NoOpHelper.AuditSource.nSave, PermissionChecker.ChildSettings,
                        AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, System.DateTime.Now,
                        AppInfo.Title, System.Windows.Forms.Application.ProductVersion);
                if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.subposterpadu)
                {
                    // Old and new key are both kodePajak, because the key cannot be edited.
                    nAuthUser.RecordChange(StringTable.ains(1115422984), dataState, kodePajak, kodePajak);
                }
                RefreshListForm();
                MessageBox.Show(String.Format(@"Tax item {0} (Telah disimpan)",
                                txtKodePajak.Text), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                kodePajak = txtKodePajak.Text;
            }
            else
            {
                ErrorReporter.Show(String.Format(@"Tax item {0} (Gagal disimpan)",
                            txtKodePajak.Text), developerMessage);
            }
        }
        txtKodePajak.Focus();
    }

    private void RefreshListForm()
    {
        // Any open form whose Name is "aeu" must be a ReportForm30 for the cast below to succeed.
        for (int i = 0; i < Application.OpenForms.Count; i++)
        {
            Form oForm = Application.OpenForms[i];
            if (oForm.Name.Equals(@"aeu"))
            {
                ((ReportForm30)oForm).RefreshView();
            }
        }
    }

    private void btnClose_Click(object sender, System.EventArgs e)
    {
        Close();
    }

    private void btnSave_Click(object sender, System.EventArgs e)
    {
        SaveData();
    }

    private void FormTaxItem_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        // KeyPreview is on, so the form sees keys before the focused editor; Enter is sent on as
        // Tab to move to the next control. This check is separate from the chain below.
        if (e.KeyCode == Keys.Return)
            SendKeys.Send("{TAB}");
        // Ctrl+End or F12 closes the form and F11 saves; all three reuse the button handlers with
        // null arguments.
        if (e.KeyCode == Keys.End && e.Control)
            btnClose_Click(null, null);
        else if (e.KeyCode == Keys.F11)
        {
            btnSave_Click(null, null);
        }
        else if (e.KeyCode == Keys.F12)
            btnClose_Click(null, null);
    }
    #region Windows Designer Controls Codes

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Designer components are disposed only on an explicit Dispose, not during finalization.
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordEditForm6));
        this.lblKodePajak = new DevExpress.XtraEditors.LabelControl();
        this.txtKodePajak = new DevExpress.XtraEditors.TextEdit();
        this.txtPersen = new DevExpress.XtraEditors.TextEdit();
        this.lblPersen = new System.Windows.Forms.Label();
        this.lblKodeGrup = new System.Windows.Forms.Label();
        this.cboKodeGrup = new DevExpress.XtraEditors.ComboBoxEdit();
        this.txtKodeIjin = new DevExpress.XtraEditors.TextEdit();
        this.lblKodeIjin = new System.Windows.Forms.Label();
        this.dteTglBerlaku = new DevExpress.XtraEditors.DateEdit();
        this.lblTglBerlaku = new System.Windows.Forms.Label();
        this.btnClose = new DevExpress.XtraEditors.SimpleButton();
        this.btnSave = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this.txtKodePajak.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtPersen.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboKodeGrup.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtKodeIjin.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dteTglBerlaku.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dteTglBerlaku.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // lblKodePajak
        // 
        this.lblKodePajak.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblKodePajak.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.lblKodePajak.Location = new System.Drawing.Point(12, 25);
        this.lblKodePajak.Name = "LblKodePajak";
        this.lblKodePajak.Size = new System.Drawing.Size(98, 18);
        this.lblKodePajak.TabIndex = 0;
        this.lblKodePajak.Text = "Kode Pajak";
        // 
        // txtKodePajak
        // 
        this.txtKodePajak.Location = new System.Drawing.Point(116, 22);
        this.txtKodePajak.Name = "TxtKodePajak";
        this.txtKodePajak.Properties.MaxLength = 40;
        this.txtKodePajak.Size = new System.Drawing.Size(150, 20);
        this.txtKodePajak.TabIndex = 1;
        // 
        // txtPersen
        // 
        this.txtPersen.Location = new System.Drawing.Point(116, 122);
        this.txtPersen.Name = "TxtPersen";
        this.txtPersen.Properties.AccessibleDescription = "";
        this.txtPersen.Properties.AccessibleName = "";
        this.txtPersen.Size = new System.Drawing.Size(150, 20);
        this.txtPersen.TabIndex = 7;
        // 
        // lblPersen
        // 
        this.lblPersen.Location = new System.Drawing.Point(12, 122);
        this.lblPersen.Name = "LabelControl3";
        this.lblPersen.Size = new System.Drawing.Size(98, 18);
        this.lblPersen.TabIndex = 6;
        this.lblPersen.Text = "Persen";
        this.lblPersen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lblKodeGrup
        // 
        this.lblKodeGrup.Location = new System.Drawing.Point(12, 58);
        this.lblKodeGrup.Name = "LblKodeGrup";
        this.lblKodeGrup.Size = new System.Drawing.Size(98, 18);
        this.lblKodeGrup.TabIndex = 2;
        this.lblKodeGrup.Text = "Kode Grup";
        this.lblKodeGrup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // cboKodeGrup
        // 
        this.cboKodeGrup.Location = new System.Drawing.Point(116, 58);
        this.cboKodeGrup.Name = "ComboBox1";
        this.cboKodeGrup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboKodeGrup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cboKodeGrup.Properties.ValidateOnEnterKey = true;
        this.cboKodeGrup.Size = new System.Drawing.Size(150, 20);
        this.cboKodeGrup.TabIndex = 3;
        // 
        // txtKodeIjin
        // 
        this.txtKodeIjin.Location = new System.Drawing.Point(116, 148);
        this.txtKodeIjin.Name = "TxtKodeIjin";
        this.txtKodeIjin.Properties.AccessibleDescription = "";
        this.txtKodeIjin.Properties.AccessibleName = "";
        this.txtKodeIjin.Size = new System.Drawing.Size(150, 20);
        this.txtKodeIjin.TabIndex = 9;
        // 
        // lblKodeIjin
        // 
        this.lblKodeIjin.Location = new System.Drawing.Point(12, 148);
        this.lblKodeIjin.Name = "LabelControl4seet";
        this.lblKodeIjin.Size = new System.Drawing.Size(98, 18);
        this.lblKodeIjin.TabIndex = 8;
        this.lblKodeIjin.Text = "Kode Ijin";
        this.lblKodeIjin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // dteTglBerlaku
        // 
        this.dteTglBerlaku.EditValue = null;
        this.dteTglBerlaku.Location = new System.Drawing.Point(116, 84);
        this.dteTglBerlaku.Name = "DateEdit1";
        this.dteTglBerlaku.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.dteTglBerlaku.Properties.Appearance.Options.UseFont = true;
        this.dteTglBerlaku.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dteTglBerlaku.Properties.ValidateOnEnterKey = true;
        this.dteTglBerlaku.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dteTglBerlaku.Size = new System.Drawing.Size(150, 20);
        this.dteTglBerlaku.TabIndex = 5;
        // 
        // lblTglBerlaku
        // 
        this.lblTglBerlaku.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblTglBerlaku.Location = new System.Drawing.Point(12, 84);
        this.lblTglBerlaku.Name = "LblTglBerlaku";
        this.lblTglBerlaku.Size = new System.Drawing.Size(98, 18);
        this.lblTglBerlaku.TabIndex = 4;
        this.lblTglBerlaku.Text = "Tgl Berlaku";
        this.lblTglBerlaku.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // btnClose
        // 
        this.btnClose.Image = global::iResLib.Properties.Resources.Tutup_16;
        this.btnClose.Location = new System.Drawing.Point(236, 190);
        this.btnClose.Name = "BtnClose";
        this.btnClose.Size = new System.Drawing.Size(84, 30);
        this.btnClose.TabIndex = 11;
        this.btnClose.Text = "Close";
        this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
        // 
        // btnSave
        // 
        this.btnSave.Image = global::iResLib.Properties.Resources.save;
        this.btnSave.Location = new System.Drawing.Point(146, 190);
        this.btnSave.Name = "BtnSave";
        this.btnSave.Size = new System.Drawing.Size(84, 30);
        this.btnSave.TabIndex = 10;
        this.btnSave.Text = "Save";
        this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
        // 
        // FormTaxItem
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(332, 231);
        this.Controls.Add(this.dteTglBerlaku);
        this.Controls.Add(this.lblTglBerlaku);
        this.Controls.Add(this.txtKodeIjin);
        this.Controls.Add(this.lblKodeIjin);
        this.Controls.Add(this.lblKodeGrup);
        this.Controls.Add(this.cboKodeGrup);
        this.Controls.Add(this.txtPersen);
        this.Controls.Add(this.lblPersen);
        this.Controls.Add(this.txtKodePajak);
        this.Controls.Add(this.btnClose);
        this.Controls.Add(this.btnSave);
        this.Controls.Add(this.lblKodePajak);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FormTaxItem";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Tax Item";
        this.Load += new System.EventHandler(this.FormTaxItem_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormTaxItem_KeyDown);
        ((System.ComponentModel.ISupportInitialize)(this.txtKodePajak.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtPersen.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboKodeGrup.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtKodeIjin.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dteTglBerlaku.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dteTglBerlaku.Properties)).EndInit();
        this.ResumeLayout(false);
    }
    #endregion

    #endregion
}
