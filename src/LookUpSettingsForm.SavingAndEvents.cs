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
        AppendSetting(StringTable.Get(1114688159), (object)lookUpEdit01.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114688130), (object)lookUpEdit03.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114688182), (object)lookUpEdit04.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114688346), (object)lookUpEdit02.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114688334), (object)lookUpEdit37.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114688362), (object)lookUpEdit72.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114688276), (object)lookUpEdit73.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114688304), (object)lookUpEdit71.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114688472), (object)lookUpEdit28.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114688457), (object)lookUpEdit27.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114688506), (object)lookUpEdit29.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114688491), (object)lookUpEdit38.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114688412), (object)lookUpEdit93.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114688398), (object)lookUpEdit92.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114688432), (object)lookUpEdit63.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114680833), (object)lookUpEdit64.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114680938), (object)lookUpEdit83.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114680861), (object)lookUpEdit82.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114680868), (object)lookUpEdit84.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114680882), (object)lookUpEdit85.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114688417), (object)lookUpEdit05.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687574), (object)lookUpEdit09.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687612), (object)lookUpEdit07.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687585), (object)lookUpEdit08.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687508), (object)lookUpEdit06.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687545), (object)lookUpEdit58.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687531), (object)lookUpEdit77.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687698), (object)lookUpEdit11.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687685), (object)lookUpEdit10.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687721), (object)lookUpEdit13.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687644), (object)lookUpEdit14.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687629), (object)lookUpEdit12.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687664), (object)lookUpEdit76.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687653), (object)lookUpEdit40.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687816), (object)lookUpEdit39.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687868), (object)lookUpEdit41.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687855), (object)lookUpEdit81.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687763), (object)lookUpEdit101.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687800), (object)lookUpEdit53.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687788), (object)lookUpEdit52.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687953), (object)lookUpEdit54.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687941), (object)lookUpEdit86.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687978), (object)lookUpEdit69.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687901), (object)lookUpEdit68.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687873), (object)lookUpEdit70.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114687924), (object)lookUpEdit74.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114681032), (object)lookUpEdit87.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691166), (object)lookUpEdit100.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691139), (object)lookUpEdit66.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691191), (object)lookUpEdit65.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691100), (object)lookUpEdit67.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691072), (object)lookUpEdit75.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691115), (object)lookUpEdit88.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691280), (object)lookUpEdit16.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691269), (object)lookUpEdit15.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691307), (object)lookUpEdit18.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691216), (object)lookUpEdit19.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691203), (object)lookUpEdit17.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691240), (object)lookUpEdit25.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691422), (object)lookUpEdit90.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691448), (object)lookUpEdit55.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691437), (object)lookUpEdit56.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691359), (object)lookUpEdit96.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691333), (object)lookUpEdit60.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691383), (object)lookUpEdit80.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691550), (object)lookUpEdit98.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691581), (object)lookUpEdit21.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691552), (object)lookUpEdit20.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691476), (object)lookUpEdit23.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691463), (object)lookUpEdit24.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691496), (object)lookUpEdit22.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690651), (object)lookUpEdit26.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690639), (object)lookUpEdit91.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690679), (object)lookUpEdit78.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690588), (object)lookUpEdit32.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690560), (object)lookUpEdit31.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690612), (object)lookUpEdit36.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690597), (object)lookUpEdit95.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690762), (object)lookUpEdit34.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690814), (object)lookUpEdit35.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690784), (object)lookUpEdit33.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690708), (object)lookUpEdit30.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690745), (object)lookUpEdit89.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690722), (object)lookUpEdit50.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690903), (object)lookUpEdit79.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690941), (object)lookUpEdit94.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690916), (object)lookUpEdit97.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690818), (object)lookUpEdit43.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690867), (object)lookUpEdit42.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690852), (object)lookUpEdit45.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691018), (object)lookUpEdit44.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691056), (object)lookUpEdit47.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691040), (object)lookUpEdit46.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690964), (object)lookUpEdit48.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114691000), (object)lookUpEdit49.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690989), (object)lookUpEdit51.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690132), (object)lookUpEdit57.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690116), (object)lookUpEdit59.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690164), (object)lookUpEdit61.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690149), (object)lookUpEdit62.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690070), (object)lookUpEdit99.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690055), (object)lookUpEdit103.EditValue, (object)modeComboBox.Text);
        AppendSetting(StringTable.Get(1114690268), (object)lookUpEdit102.EditValue, (object)modeComboBox.Text);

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
