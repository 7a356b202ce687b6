using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTabbedMdi;
using Npgsql;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MRG.Controls.UI;
using HtmlRenderer;
using DevExpress.XtraReports.UI;
using NPOI;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using System.Data.SqlClient;
using System.Data.OleDb;
using DevExpress.XtraTreeList;
using System.Data.Odbc;
using Newtonsoft.Json;
using System.Web;

public sealed partial class LookUpSettingsForm
{
    private void SubmitReport()
    {
        settingRows.Clear();

        AppendSetting(StringTable.Get(1114681232), StringTable.Get(1114690288), StringTable.Get(1114690273));
        AppendSetting(StringTable.Get(1114688159), lookUpEdit01.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114688130), lookUpEdit03.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114688182), lookUpEdit04.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114688346), lookUpEdit02.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114688334), lookUpEdit37.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114688362), lookUpEdit72.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114688276), lookUpEdit73.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114688304), lookUpEdit71.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114688472), lookUpEdit28.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114688457), lookUpEdit27.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114688506), lookUpEdit29.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114688491), lookUpEdit38.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114688412), lookUpEdit93.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114688398), lookUpEdit92.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114688432), lookUpEdit63.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114680833), lookUpEdit64.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114680938), lookUpEdit83.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114680861), lookUpEdit82.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114680868), lookUpEdit84.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114680882), lookUpEdit85.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114688417), lookUpEdit05.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687574), lookUpEdit09.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687612), lookUpEdit07.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687585), lookUpEdit08.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687508), lookUpEdit06.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687545), lookUpEdit58.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687531), lookUpEdit77.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687698), lookUpEdit11.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687685), lookUpEdit10.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687721), lookUpEdit13.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687644), lookUpEdit14.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687629), lookUpEdit12.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687664), lookUpEdit76.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687653), lookUpEdit40.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687816), lookUpEdit39.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687868), lookUpEdit41.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687855), lookUpEdit81.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687763), lookUpEdit101.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687800), lookUpEdit53.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687788), lookUpEdit52.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687953), lookUpEdit54.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687941), lookUpEdit86.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687978), lookUpEdit69.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687901), lookUpEdit68.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687873), lookUpEdit70.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687924), lookUpEdit74.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114681032), lookUpEdit87.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691166), lookUpEdit100.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691139), lookUpEdit66.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691191), lookUpEdit65.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691100), lookUpEdit67.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691072), lookUpEdit75.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691115), lookUpEdit88.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691280), lookUpEdit16.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691269), lookUpEdit15.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691307), lookUpEdit18.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691216), lookUpEdit19.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691203), lookUpEdit17.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691240), lookUpEdit25.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691422), lookUpEdit90.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691448), lookUpEdit55.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691437), lookUpEdit56.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691359), lookUpEdit96.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691333), lookUpEdit60.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691383), lookUpEdit80.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691550), lookUpEdit98.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691581), lookUpEdit21.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691552), lookUpEdit20.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691476), lookUpEdit23.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691463), lookUpEdit24.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691496), lookUpEdit22.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690651), lookUpEdit26.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690639), lookUpEdit91.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690679), lookUpEdit78.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690588), lookUpEdit32.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690560), lookUpEdit31.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690612), lookUpEdit36.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690597), lookUpEdit95.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690762), lookUpEdit34.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690814), lookUpEdit35.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690784), lookUpEdit33.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690708), lookUpEdit30.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690745), lookUpEdit89.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690722), lookUpEdit50.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690903), lookUpEdit79.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690941), lookUpEdit94.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690916), lookUpEdit97.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690818), lookUpEdit43.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690867), lookUpEdit42.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690852), lookUpEdit45.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691018), lookUpEdit44.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691056), lookUpEdit47.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691040), lookUpEdit46.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690964), lookUpEdit48.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691000), lookUpEdit49.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690989), lookUpEdit51.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690132), lookUpEdit57.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690116), lookUpEdit59.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690164), lookUpEdit61.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690149), lookUpEdit62.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690070), lookUpEdit99.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690055), lookUpEdit103.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690268), lookUpEdit102.EditValue, (object)modeComboBox.Text);

        try
        {
            if (SaveSettings() == 0)
            {
                NoOpHelper.WriteLog(NoOpHelper.AuditAction3.LOGIN, 
                    String.Empty, 
                    "Registrasi Produk", 
                    String.Empty, 
                    String.Empty, 
                    String.Empty, 
                    NoOpHelper.AuditSource.YES, 
                    PermissionChecker.ChildSettings, 
                    AppSettings.UserId, 
                    ValueConverter.GetLocalAddress(), 
                    AppSettings.StationId, 
                    DateTime.Now, 
                    AppInfo.ProductCode, 
                    Application.ProductVersion, 
                    SelectedValue);
            }

            ResetSession();

            MessageBox.Show("Registrasi produk berhasil dilakukan...", AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        catch (Exception e)
        {
            ErrorReporter.Show("Proses registrasi produk", e.Message);
        }
    }

    /// <summary>
    /// The rows SubmitReport gathers for the statementKey table: key, value and mode.
    /// </summary>
    private readonly System.Collections.Generic.List<object[]> settingRows = new System.Collections.Generic.List<object[]>();

    private void AppendSetting(string key, object value, object mode)
    {
        settingRows.Add(new object[] { key, value, mode });
    }

    /// <summary>
    /// Writes the gathered rows into the statementKey table in one transaction: the row with the
    /// same key and mode gets the value, or a new row is inserted. Returns 0; a failure is thrown
    /// and nothing is written.
    /// </summary>
    private int SaveSettings()
    {
        System.Data.Common.DbConnection connection = dataSource.OpenConnection();
        using (System.Data.Common.DbTransaction transaction = connection.BeginTransaction())
        {
            foreach (object[] row in settingRows)
            {
                dataSource.Begin(QueryRunner.CommandKind.Merge, statementKey);
                dataSource.AddWhere(StringTable.Get(1114688975), "=", row[0], string.Empty);
                dataSource.AddWhere(StringTable.Get(1114690273), "=", row[2], string.Empty);
                dataSource.SetValue(StringTable.Get(1114681232), row[1]);
                dataSource.Run(transaction);
            }
            transaction.Commit();
        }
        settingRows.Clear();
        return 0;
    }

    private void ResetSession()
    {
        CacheRefresher refresher = CacheRefresher.GetInstance();

        refresher.Refresh();

        refresher.Restart();
    }

    private void OnCloseClick(Object sender, EventArgs e)
    {
        // Tutup form ini
        Close();
    }

    private void OnReportClick(Object sender, EventArgs e)
    {
        SubmitReport();
    }

    private void OnSubmitClick(Object sender, EventArgs e)
    {
        ResetSession();
    }

    private void OnDetailsClick(Object sender, EventArgs e)
    {
        ValueEditorForm editor = new ValueEditorForm(modeComboBox.Text);
        editor.Value = SelectedValue;
        editor.ShowDialog();

        FillValueCache(modeComboBox.Text);

        LoadLookUpValues();
    }

    private void OnCancelClick(Object sender, EventArgs e)
    {
        FillValueCache(modeComboBox.Text);

        LoadLookUpValues();
    }

    // Sub prosedur BATAS MAKSIMUM TEKS
    private void OnFormLoad(Object sender, EventArgs e)
    {
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit01, "20", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit03, "30", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit02, "200", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit04, "30", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit37, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit72, "200", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit73, "50", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit71, "50", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit28, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit27, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit29, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit38, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit93, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit92, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit64, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit63, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit05, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit09, "50", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit07, "200", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit08, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit06, "200", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit58, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit77, "200", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit40, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit39, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit41, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit101, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit53, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit52, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit54, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit69, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit68, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit70, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit74, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit100, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit66, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit65, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit67, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit75, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit11, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit10, "50", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit13, "200", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit14, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit12, "200", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit76, "200", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit16, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit15, "200", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit18, "50", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit19, "30", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit17, "200", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit25, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit90, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit55, "200", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit56, "200", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit96, "200", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit60, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit80, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit98, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit21, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit20, "200", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit23, "50", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit24, "30", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit22, "200", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit26, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit78, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit91, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit32, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit31, "200", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit36, "200", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit95, "200", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit34, "50", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit35, "30", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit33, "200", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit30, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit89, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit50, "200", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit79, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit94, "200", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit97, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit43, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit42, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit45, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit44, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit47, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit46, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit48, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit49, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit51, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit57, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit59, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit61, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit62, "", true, false);
        bindingHelper.PopulateLookUpWithFlags(lookUpEdit99, "150", true, false);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
