/*
 * Builds a site report from a date range and the sites checked in a list, then hands the data to a
 * report window, printer or preview. The constructor creates the data helpers, and the form's Load
 * event fills the controls. Each report event from the list runs the same path. It reads the
 * period, clears the shared DataSet, adds a query result table for a known report key, then adds a
 * header table. The DataSet is then passed on with the selected report path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

/// <summary>
/// Dialog whose `reportData`, `dateFrom` and `dateTo` are shared by every report build and are
/// overwritten each time a report is requested.
/// </summary>
public sealed class SiteReportForm : XtraForm
{
    /// <summary>
    /// Reused across builds; `BuildReport` clears its tables before each build, so only the latest
    /// build's tables are ever handed on.
    /// </summary>
    private DataSet reportData = new DataSet(StringTable.Get(1114684547));
    
	private QueryRunner queryRunner;
    private AppDataService dataService;
    private PermissionChecker permissionChecker;
    private ControlBinder controlBinder;
    private PriceCalculator3 priceCalculator;
    private UserSettings userSettings = new UserSettings();
    private string reportOwner = string.Empty;
    /// <summary>
    /// Set by `InitializeForm` and then by `ReadPeriod`; these bound the query parameters and the
    /// header's period text.
    /// </summary>
    private DateTime dateFrom;
    private DateTime dateTo;

    private System.ComponentModel.IContainer components;
    private GroupBox groupBoxFilter;
    private DateEdit dateEditTo;
    private DateEdit dateEditFrom;
    private LabelControl labelFrom;
    private LabelControl labelTo;
    private LabelControl labelSites;
    private DevExpress.Utils.ImageCollection imageCollection;
    private CheckedListBoxControl checkedListSites;
    private ImageListEditor reportList;
    private SimpleButton buttonUncheckAll;
    private SimpleButton buttonCheckAll;
	
	//=================================================================================================
	
	public SiteReportForm()
    {
        // Must run first so the controls exist before any helper or event touches them.
        InitializeComponent();
		
		queryRunner = new QueryRunner(ConfigValues.Connection);
        dataService = new AppDataService(ConfigValues.Connection);
        permissionChecker = new PermissionChecker();
        priceCalculator = new PriceCalculator3(ConfigValues.Connection);
        controlBinder = new ControlBinder();
		
        reportOwner = StringTable.Get(1115155521);
    	
		userSettings.Load();
    }
	
    private void InitializeForm()
    {
        // Default period is the whole current month. For example, on 14 March `dateFrom` is 1
        // March 00:00 and `dateTo` is 31 March 23:59:59.999, because `dateTo` is one month ahead
        // minus one millisecond.
        dateFrom = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        dateTo = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        dateTo = dateTo.AddMonths(1).AddMilliseconds(-1);
		
        dateEditFrom.EditValue = dateFrom;
        dateEditTo.EditValue = dateTo;
        
        dataService.FillCheckedListByQuery(checkedListSites, StringTable.Get(1114840329));
        
        String databasePath = AppSettings.GetDatabasePath();
        string folder = System.Windows.Forms.Application.StartupPath + StringTable.Get(1115147720);
        
        reportList.SetDatabasePath(databasePath);
        reportList.SetOwner(reportOwner);
        reportList.SetSelectedFolder(folder);
        
        // Editing and actions start enabled and are turned off below when report editing is
        // disallowed or the license is in demo mode.
        reportList.SetEditEnabled(true);
        reportList.SetActionsEnabled(true);
        reportList.SetSeparator(AppSettings.PathSeparator);
        
        reportList.ReloadItems();
        
        if (AppSettings.AllowReportEditing == false) { reportList.SetEditEnabled(false); reportList.SetActionsEnabled(false); }
        if (AppState.CurrentMode == AppState.LicenseLevel.Demo) { reportList.SetEditEnabled(false); reportList.SetActionsEnabled(false); }
        
        reportList.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
        reportList.MaximumSize = new System.Drawing.Size(AppSettings.ReportListMaxWidth, AppSettings.ReportListMaxHeight);
        reportList.MinimumSize = new System.Drawing.Size(AppSettings.ReportListMinWidth, AppSettings.ReportListMinHeight);
        
        // Keeps the filter group eight pixels taller than the report list after the list's size
        // limits apply.
        groupBoxFilter.Height = (reportList.Height + 8);
    }
    //=================================================================================================
	
    private void ReadPeriod()
    {
        // Takes whatever the editors hold at the moment a report is requested, so edits made after
        // load are respected.
        dateFrom = dateEditFrom.DateTime;
        dateTo = dateEditTo.DateTime;
    }
    
    //=================================================================================================
    
    private String BuildMainQuery()
    {
        // Inserts the site filter eight times, and each call re-reads the checked list. The two
        // query builders share the six middle fragments and differ only in their first fragment
        // and last two fragments.
        return StringTable.Get(1115155572)
            + BuildSiteFilter() + StringTable.Get(1115155828) 
            + BuildSiteFilter() + StringTable.Get(1115155045) 
            + BuildSiteFilter() + StringTable.Get(1115155222) 
            + BuildSiteFilter() + StringTable.Get(1115154439) 
            + BuildSiteFilter() + StringTable.Get(1115154886) 
            + BuildSiteFilter() + StringTable.Get(1115158248) 
            + BuildSiteFilter() + StringTable.Get(1115158426) 
            + BuildSiteFilter() + StringTable.Get(1115157644)
            + StringTable.Get(1115157777);
    }
    private String BuildAlternateQuery()
    {
        return StringTable.Get(1115157810)
            + BuildSiteFilter() + StringTable.Get(1115155828) 
            + BuildSiteFilter() + StringTable.Get(1115155045) 
            + BuildSiteFilter() + StringTable.Get(1115155222) 
            + BuildSiteFilter() + StringTable.Get(1115154439) 
            + BuildSiteFilter() + StringTable.Get(1115154886) 
            + BuildSiteFilter() + StringTable.Get(1115158248) 
            + BuildSiteFilter() + StringTable.Get(1115158426) 
            + BuildSiteFilter() + StringTable.Get(1115157045)
            + StringTable.Get(1115157148);
    }
	
    private string BuildSiteFilter()
    {
        String filter = string.Empty;
        
        int count = 0;
        
        // Appends a prefix, the escaped value and a suffix for each checked item, in list order;
        // unchecked and indeterminate items are skipped.
        for (int idx = 0; idx < checkedListSites.Items.Count; idx++) 
        {
            if (checkedListSites.Items[idx].CheckState == CheckState.Checked)
            {
                filter += StringTable.Get(1114670149) + EscapeQuotes(checkedListSites.Items[idx].Value.ToString()) + StringTable.Get(1115154336);
                
                count++;
            }
        }
        
        // With at least one checked item, the last character of the built text is dropped before
        // wrapping, trimming the trailing character of the final suffix. With none checked, a
        // fixed fallback fragment is returned instead.
        if (count > 0) filter = StringTable.Get(1115153497) + filter.Substring(0, (filter.Length - 1)) + StringTable.Get(1114675220);
        else filter = StringTable.Get(1115153493);
        
        return filter;
    }
    
    private string EscapeQuotes(String value)
    {
        string result = string.Empty;
        
        // Null and empty input both give an empty string; otherwise every occurrence of one table
        // string is replaced by another.
        if (value == null) return result;
        if (value == string.Empty) return result;
        
        result = value.Replace(StringTable.Get(1114670149), StringTable.Get(1115153475));
        
        return result;
    }
    
    //=================================================================================================

    private void LoadReportTable(String query)
    {
        DataTable table;

        String command = string.Empty;
		
        command = query;
        
        // Binds the current `dateFrom` and `dateTo` as named parameters, so `ReadPeriod` must run
        // before this.
        queryRunner.SetCommand(command); queryRunner.AddParameter(StringTable.Get(1114687450), dateFrom); queryRunner.AddParameter(StringTable.Get(1114683844), dateTo);
        
        table = null;
        
        // A result greater than zero from `Fill` returns early, and no table is added for that
        // build.
        if (queryRunner.Fill(StringTable.Get(1115157179), ref table, true) > 0) return;
        
        reportData.Tables.Add(table);
    }
    
    private void LoadHeaderTable()
    {
        DataTable header = null;

		EntryTable entries = new EntryTable();
		
        String period = StringTable.Get(1114687390) + dateFrom.ToString(StringTable.Get(1114852590)) + StringTable.Get(1114680792) + dateTo.ToString(StringTable.Get(1114852590));
		
		// Title comes from the custom setting when enabled, otherwise from the cached settings
		// value.
		if (AppSettings.UseCustomTitle == true) entries.UpdateField(StringTable.Get(1114687375), AppSettings.CustomTitle); else entries.UpdateField(StringTable.Get(1114687375), AppSettingsCache.GetValue2(StringTable.Get(1114687412)));
		
		// The default branch fills one more field than the custom branch, so the header's field
		// set depends on this flag.
		if (AppSettings.UseCustomDetails == true) { entries.UpdateField(StringTable.Get(1114687395), AppSettings.CustomDetail1); entries.UpdateField(StringTable.Get(1114686545), AppSettings.CustomDetail2); entries.UpdateField(StringTable.Get(1114686543), AppSettings.CustomDetail3); }
		else { entries.UpdateField(StringTable.Get(1114687395), AppSettingsCache.GetValue2(StringTable.Get(1114686585))); entries.UpdateField(StringTable.Get(1114686571), AppSettingsCache.GetValue2(StringTable.Get(1114686489))); entries.UpdateField(StringTable.Get(1114686545), AppSettingsCache.GetValue2(StringTable.Get(1114686475))); entries.UpdateField(StringTable.Get(1114686543), AppSettingsCache.GetValue2(StringTable.Get(1114686522))); }
		
		entries.UpdateField(StringTable.Get(1114686504), AppSettingsCache.GetValue2(StringTable.Get(1114686499))); entries.UpdateField(StringTable.Get(1114686674), AppSettingsCache.GetValue2(StringTable.Get(1114686668)));
		
        entries.UpdateField(StringTable.Get(1114686718), period);
		
        header = entries.GetTable();

        reportData.Tables.Add(header);
    }

    private void BuildReport(String reportKey)
    {
        ReadPeriod();

        // Clearing first means tables from an earlier request never reach the next window or
        // printout.
        reportData.Tables.Clear();

        // An unrecognised report key loads no query table, and the DataSet then holds only the
        // header.
        if (reportKey == StringTable.Get(1115157165)) { LoadReportTable(BuildMainQuery()); }
        else if (reportKey == StringTable.Get(1115157330)) { LoadReportTable(BuildAlternateQuery()); }

        // The header is added after the query table in every case, including when the query table
        // was skipped.
        LoadHeaderTable();
    }
    
    //=================================================================================================
	
    private void OnFormLoad(Object sender, EventArgs e)
    {
        InitializeForm();
    }
    
    private void OnReportListCancelled(Object sender, EventArgs e)
    {
        // Cancelling in the report list closes the whole form.
        Close();
    }

    private void OnReportEdited(Object sender, EventArgs e)
    {
        // All three report handlers share this pattern: take the selected path, rebuild
        // `reportData` for the selected key, then pass both to a different `ControlBinder` call.
        string path = reportList.GetFullSelectedPath();
        
        BuildReport(reportList.GetSelectedValue());
        
        ControlBinder.ShowReportWindow(path, reportData);
    }
    
    private void OnReportOpened(Object sender, EventArgs e)
    {
        string path = reportList.GetFullSelectedPath();
        
        BuildReport(reportList.GetSelectedValue());
        
        ControlBinder.PrintReport(path, reportData);
    }
    
    private void OnCheckAllClick(Object sender, EventArgs e)
    {
        checkedListSites.CheckAll();
    }

    private void OnUncheckAllClick(Object sender, EventArgs e)
    {
        checkedListSites.UnCheckAll();
    }

    private void OnReportChosen(Object sender, EventArgs e)
    {
        string path = reportList.GetFullSelectedPath();
        
        BuildReport(reportList.GetSelectedValue());

        ControlBinder.ShowPreviewWindow(path, reportData);
    }

    //=================================================================================================

    protected override void Dispose(bool disposing)
    {
        // `components` owns the image collection, so disposing it releases that too.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer setup that gives the report list empty path, owner and folder values, which
    /// `InitializeForm` replaces on Load. It also wires the four report-list events, both check
    /// buttons and the form's Load handler.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(SiteReportForm));
        groupBoxFilter = new GroupBox();
        checkedListSites = new CheckedListBoxControl();
        labelSites = new LabelControl();
        dateEditTo = new DateEdit();
        dateEditFrom = new DateEdit();
        labelFrom = new LabelControl();
        labelTo = new LabelControl();
        imageCollection = new DevExpress.Utils.ImageCollection(components);
        reportList = new ImageListEditor();
        buttonUncheckAll = new SimpleButton();
        buttonCheckAll = new SimpleButton();
        groupBoxFilter.SuspendLayout();
        ((ISupportInitialize)checkedListSites).BeginInit();
        ((ISupportInitialize)dateEditTo.Properties.VistaTimeProperties).BeginInit();
        ((ISupportInitialize)dateEditTo.Properties).BeginInit();
        ((ISupportInitialize)dateEditFrom.Properties.VistaTimeProperties).BeginInit();
        ((ISupportInitialize)dateEditFrom.Properties).BeginInit();
        ((ISupportInitialize)imageCollection).BeginInit();
        SuspendLayout();
        // 
        // groupBoxFilter
        // 
        groupBoxFilter.Controls.Add(buttonUncheckAll);
        groupBoxFilter.Controls.Add(buttonCheckAll);
        groupBoxFilter.Controls.Add(checkedListSites);
        groupBoxFilter.Controls.Add(labelSites);
        groupBoxFilter.Controls.Add(dateEditTo);
        groupBoxFilter.Controls.Add(dateEditFrom);
        groupBoxFilter.Controls.Add(labelFrom);
        groupBoxFilter.Controls.Add(labelTo);
        groupBoxFilter.Location = new System.Drawing.Point(12, 13);
        groupBoxFilter.Name = StringTable.Get(1115079426);
        groupBoxFilter.Size = new System.Drawing.Size(435, 313);
        groupBoxFilter.TabIndex = 74;
        groupBoxFilter.TabStop = false;
        // 
        // checkedListSites
        // 
        checkedListSites.Location = new System.Drawing.Point(80, 50);
        checkedListSites.Name = StringTable.Get(1115157319);
        checkedListSites.Size = new System.Drawing.Size(222, 177);
        checkedListSites.TabIndex = 127;
        // 
        // labelSites
        // 
        labelSites.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        labelSites.AutoSizeMode = LabelAutoSizeMode.None;
        labelSites.Location = new System.Drawing.Point(7, 54);
        labelSites.Name = StringTable.Get(1114676699);
        labelSites.Size = new System.Drawing.Size(70, 13);
        labelSites.TabIndex = 86;
        labelSites.Text = StringTable.Get(1114842844);
        // 
        // dateEditTo
        // 
        dateEditTo.EditValue = null;
        dateEditTo.Location = new System.Drawing.Point(271, 24);
        dateEditTo.Name = StringTable.Get(1114686818);
        dateEditTo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        dateEditTo.Properties.ValidateOnEnterKey = true;
        dateEditTo.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        dateEditTo.Size = new System.Drawing.Size(123, 20);
        dateEditTo.TabIndex = 71;
        // 
        // dateEditFrom
        // 
        dateEditFrom.EditValue = null;
        dateEditFrom.Location = new System.Drawing.Point(80, 24);
        dateEditFrom.Name = StringTable.Get(1114686740);
        dateEditFrom.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        dateEditFrom.Properties.ValidateOnEnterKey = true;
        dateEditFrom.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        dateEditFrom.Size = new System.Drawing.Size(123, 20);
        dateEditFrom.TabIndex = 70;
        // 
        // labelFrom
        // 
        labelFrom.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        labelFrom.AutoSizeMode = LabelAutoSizeMode.None;
        labelFrom.Location = new System.Drawing.Point(7, 27);
        labelFrom.Name = StringTable.Get(1114685316);
        labelFrom.Size = new System.Drawing.Size(70, 13);
        labelFrom.TabIndex = 72;
        labelFrom.Text = StringTable.Get(1114686639);
        // 
        // labelTo
        // 
        labelTo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        labelTo.AutoSizeMode = LabelAutoSizeMode.None;
        labelTo.Location = new System.Drawing.Point(219, 27);
        labelTo.Name = StringTable.Get(1114685431);
        labelTo.Size = new System.Drawing.Size(34, 13);
        labelTo.TabIndex = 73;
        labelTo.Text = StringTable.Get(1114686796);
        // 
        // imageCollection
        // 
        imageCollection.ImageSize = new System.Drawing.Size(32, 32);
        imageCollection.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject(StringTable.Get(1114677190));
        imageCollection.Images.SetKeyName(0, StringTable.Get(1115092757));
        // 
        // reportList
        // 
        reportList.SetEditEnabled(true);
        reportList.SetActionsEnabled(true);
        reportList.SetDatabasePath(string.Empty);
        reportList.SetOwner(string.Empty);
        reportList.Location = new System.Drawing.Point(453, 22);
        reportList.Name = StringTable.Get(1115092792);
        reportList.SetSeparator(StringTable.Get(1114677127));
        reportList.Size = new System.Drawing.Size(327, 304);
        reportList.SetSelectedFolder(string.Empty);
        reportList.SetKind(StringTable.Get(1114673178));
        reportList.TabIndex = 129;
        reportList.AddChosenHandler(new EventHandler(OnReportChosen));
        reportList.AddOpenedHandler(new EventHandler(OnReportOpened));
        reportList.AddEditedHandler(new EventHandler(OnReportEdited));
        reportList.AddCancelledHandler(new EventHandler(OnReportListCancelled));
        // 
        // buttonUncheckAll
        // 
        buttonUncheckAll.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        buttonUncheckAll.Appearance.Options.UseFont = true;
        buttonUncheckAll.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1114798556));
        buttonUncheckAll.Location = new System.Drawing.Point(308, 80);
        buttonUncheckAll.Name = StringTable.Get(1114798534);
        buttonUncheckAll.Size = new System.Drawing.Size(115, 24);
        buttonUncheckAll.TabIndex = 129;
        buttonUncheckAll.Text = StringTable.Get(1114798570);
        buttonUncheckAll.Click += new EventHandler(OnUncheckAllClick);
        // 
        // buttonCheckAll
        // 
        buttonCheckAll.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        buttonCheckAll.Appearance.Options.UseFont = true;
        buttonCheckAll.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1114798492));
        buttonCheckAll.Location = new System.Drawing.Point(308, 50);
        buttonCheckAll.Name = StringTable.Get(1114798470);
        buttonCheckAll.Size = new System.Drawing.Size(115, 24);
        buttonCheckAll.TabIndex = 128;
        buttonCheckAll.Text = StringTable.Get(1114798506);
        buttonCheckAll.Click += new EventHandler(OnCheckAllClick);
        // 
        // SiteReportForm
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(792, 351);
        Controls.Add(reportList);
        Controls.Add(groupBoxFilter);
        Name = StringTable.Get(1115157353);
        Text = StringTable.Get(1115157265);
        Load += new EventHandler(OnFormLoad);
        groupBoxFilter.ResumeLayout(false);
        ((ISupportInitialize)checkedListSites).EndInit();
        ((ISupportInitialize)dateEditTo.Properties.VistaTimeProperties).EndInit();
        ((ISupportInitialize)dateEditTo.Properties).EndInit();
        ((ISupportInitialize)dateEditFrom.Properties.VistaTimeProperties).EndInit();
        ((ISupportInitialize)dateEditFrom.Properties).EndInit();
        ((ISupportInitialize)imageCollection).EndInit();
        ResumeLayout(false);
    }
}
