/*
 * Runs a dialog that adds or edits one record with a code, a name and an optional billing code.
 * The constructor picks the mode; on load, the form resets its fields, fills the combo and, in
 * Edit mode, reads the row whose key is in originalKey. Confirm calls SaveRecord, which checks the
 * fields and builds an insert or an update through queryRunner. Only when Execute returns 0 does
 * it call the audit helper, reload open list forms and report success. originalKey is the state
 * the steps share: the update's WHERE matches it, and it is reset after loading and after each
 * successful save.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed partial class RecordEditForm7 : XtraForm
{
   /// <summary>
   /// LoadRecord replaces this with a new instance, while SaveRecord uses whatever instance the
   /// field holds at that moment.
   /// </summary>
   QueryRunner        queryRunner;
   PriceCalculator3   priceCalculator;
   JournalWriter3     journalWriter;
   AppDataService     appDataService;

   DataTable   dataTable = new DataTable(StringTable.ains(1114647144));
   ValueConverter.EditMode   editMode;
   string   originalKey = string.Empty;
   /// <summary>
   /// Public so the caller can set it before showing the form; it is passed unchanged to the audit
   /// call in both save paths.
   /// </summary>
   public string   sourceTag = string.Empty;

   ///<summary>設定檔新增</summary>
   public RecordEditForm7()
   {
      InitializeComponent();
      
      queryRunner = new QueryRunner(ConfigValues.Session);
      journalWriter = new JournalWriter3();
      priceCalculator = new PriceCalculator3(ConfigValues.Session);
      appDataService = new AppDataService(ConfigValues.Session);
      // With no key, OnFormLoad skips LoadRecord, and a successful save inserts a new row.
      editMode = ValueConverter.EditMode.Add;
      originalKey = string.Empty;
   }

   ///<summary>設定檔修改</summary>
   public RecordEditForm7(string sKey)
   {
      InitializeComponent();
      
      queryRunner = new QueryRunner(ConfigValues.Session);
      journalWriter = new JournalWriter3();
      priceCalculator = new PriceCalculator3(ConfigValues.Session);
      appDataService = new AppDataService(ConfigValues.Session);
      editMode = ValueConverter.EditMode.Edit;
      // sKey is both the query parameter in LoadRecord and the value the update's WHERE matches,
      // until a load or save replaces it.
      originalKey = sKey;
   }
   ///<summary>當表單被載入後</summary>
   private void OnFormLoad(object sender, EventArgs e)
   {
      // Fields are cleared first, so in Edit mode they stay empty if the query fails or returns no
      // row.
      ResetForm();   
      
      appDataService.FillNamesOnlyCombo(cmbService);         
      
      if (editMode == ValueConverter.EditMode.Edit)
      {
         LoadRecord();
      }
   }

   ///<summary>表單初始化</summary>
   private void ResetForm()
   {      
      txtCode.EditValue        = string.Empty;
      txtName.EditValue        = string.Empty;
      chkChange.Checked        = false;
      txtBillingCode.Text      = string.Empty;
      ValueConverter.FormatAmount(txtServiceCount, true);
   }

   ///<summary>查詢設定檔</summary>
   private void LoadRecord()
   {
      DataTable   dt = new DataTable(StringTable.ains(1114670711));
      queryRunner = new QueryRunner(ConfigValues.Session);
      queryRunner.SetSql(StringTable.ains(1114848679));
      queryRunner.AddParameter(StringTable.ains(1114667169), originalKey);
      dt = null;
      // A positive return from Query leaves LoadRecord early, keeping the fields as ResetForm left
      // them; only zero or less goes on to read dt.
      if (queryRunner.Query(StringTable.ains(1114847842), ref dt, true) > 0)
      {
         return;
      }
      
      ResetForm();
      if (dt == null)
      {
         return;         
      }

      // Only the first row is used; an empty table leaves every field blank.
      if (dt.Rows.Count > 0)
      {
         DataRow  dr = dt.Rows[0];
         txtCode.EditValue        = ValueConverter.ToText(dr[StringTable.ains(1114663403)]);
         txtName.EditValue        = ValueConverter.ToText(dr[StringTable.ains(1114848403)]);    
         txtBillingCode.Text      = ValueConverter.ToText(dr[StringTable.ains(1114847759)]);
         // Taking the key from the loaded code makes the later update match the value exactly as
         // it was read back.
         originalKey              = txtCode.Text;
      }
   }

   ///<summary>確定動作</summary>
   private void SaveRecord()
   {
      // Starting at -1 means a caught DatabaseException, which never assigns result, falls to the
      // error branch; only 0 from Execute counts as success.
      int   result = -1;
      string   errorText = string.Empty;

      //* 檢查是否為空
      if (txtCode.Text.Trim().Equals(string.Empty))
      {
         MessageBox.Show(StringTable.ains(1114647180), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
         txtCode.Focus();
         return;
      }

      if (txtName.Text.Trim().Equals(string.Empty))
      {
         MessageBox.Show(StringTable.ains(1114896642), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
         txtName.Focus();
         return;
      }      
      if (editMode == ValueConverter.EditMode.Add)
      {
         queryRunner.Begin(QueryRunner.CommandKind.Insert, StringTable.ains(1114747082));
         queryRunner.SetValue(StringTable.ains(1114663403), txtCode.EditValue);
         queryRunner.SetValue(StringTable.ains(1114848403), txtName.EditValue);
         // A blank billing code is stored as DBNull, otherwise trimmed; code and name go in as
         // EditValue without trimming.
         if (!txtBillingCode.Text.Trim().Equals(string.Empty))          queryRunner.SetValue(StringTable.ains(1114847759), txtBillingCode.Text.Trim());
         else                                                           queryRunner.SetValue(StringTable.ains(1114847759), DBNull.Value);

         try
         {
            result = -1;
            result = queryRunner.Execute();
         }
         catch (DatabaseException ex)
         {
            // The message is kept so ErrorReporter can show it next to the failure text.
            errorText = errorText + ex.Message + StringTable.ains(1114675397);
         }

         if (result == 0)
         {
            NoOpHelper.WriteAudit(NoOpHelper.AuditAction2.BillingMethodAdd, txtCode.EditValue.ToString(), StringTable.ains(1114847794), NoOpHelper.AuditSource.Insert, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, sourceTag);

            RefreshListForms();
            MessageBox.Show(string.Format(StringTable.ains(1114847782), txtCode.Text), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // After a successful insert the fields are cleared and the dialog stays open, ready
            // for another new record.
            ResetForm();
            originalKey = string.Empty;
         }
         else
         {
            ErrorReporter.Show(string.Format(StringTable.ains(1114847996), txtCode.Text), errorText);
         }
      }
      else if (editMode == ValueConverter.EditMode.Edit)
      {
         queryRunner.Begin(QueryRunner.CommandKind.Update, StringTable.ains(1114747082));
         queryRunner.SetValue(StringTable.ains(1114663403), txtCode.EditValue);
         queryRunner.SetValue(StringTable.ains(1114848403), txtName.EditValue);
         if (!txtBillingCode.Text.Trim().Equals(string.Empty))          queryRunner.SetValue(StringTable.ains(1114847759), txtBillingCode.Text.Trim());
         else                                                           queryRunner.SetValue(StringTable.ains(1114847759), DBNull.Value);
         // The row is found by the old key, not the current text: renaming code A1 to B2 updates
         // the row where the code is A1.
         queryRunner.AddWhere(StringTable.ains(1114663403), StringTable.ains(1114673589), originalKey, string.Empty);

         try
         {
            result = -1;
            result = queryRunner.Execute();
         }
         catch (DatabaseException ex)
         {
            errorText = errorText + ex.Message + StringTable.ains(1114675397);
         }

         if (result == 0)
         {
            NoOpHelper.WriteAudit(NoOpHelper.AuditAction2.BillingMethodEdit, txtCode.EditValue.ToString(), StringTable.ains(1114847903), NoOpHelper.AuditSource.Update, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, sourceTag);

            RefreshListForms();
            MessageBox.Show(string.Format(StringTable.ains(1114847782), txtCode.Text), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // After the rename, the key becomes B2, so saving again updates the same row.
            originalKey = txtCode.Text;
         }
         else
         {
            ErrorReporter.Show(string.Format(StringTable.ains(1114847996), txtCode.Text), errorText);
         }
      }
      // Runs after every attempt that passed the empty checks, whether the save worked or not.
      txtCode.Focus();
   }

   ///<summary>呼叫設定檔列表重執行查詢指令</summary>
   private void RefreshListForms()
   {
      // Each open form whose Name matches is told to reload; the cast requires such a form to
      // implement IRefreshable3.
      foreach (Form form in Application.OpenForms)
      {
         if (form.Name.Equals(StringTable.ains(1114848695)))
         {
            ((IRefreshable3)form).ReloadList();
         }
      }
   }

   private void OnChangeCheckedChanged(object sender, EventArgs e)
   {
   }

   ///<summary>關閉</summary>
   private void OnCancelClick(object sender, EventArgs e)
   {
      // The designer also gives this button DialogResult.Cancel and makes it the form's
      // CancelButton, so Esc leads here as well.
      this.Close();
   }

   ///<summary>確定</summary>
   private void OnConfirmClick(object sender, System.EventArgs e)
   {
      // The confirm button has no DialogResult, so the dialog stays open after saving.
      SaveRecord();
   }
}
