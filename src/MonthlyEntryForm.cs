/*
 * Lets the user edit, for one selected code and the month in AppSettings, a grid of dated entries
 * held in an in-memory DataTable. Each entry has a code, start and end dates, an account, a
 * currency, a rate and an amount. Choosing a code or a mode reloads the rows through queryRunner,
 * using SQL and a target table that depend on the mode. The grid's edit events mark each row's
 * status column as new or edited, and they fill currency and rate from the chosen account.
 * SaveEntries first checks each row's amount against a value from reportService. It then deletes
 * stored rows that are no longer in the grid, updates or inserts the marked rows, writes an audit
 * record and reloads. editMode, loadedCode and restoringSelection are shared by loading, saving
 * and closing, so that unsaved edits trigger a prompt and a selection change can be undone.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.ViewInfo;

public sealed class MonthlyEntryForm : XtraForm
{
    /// <summary>
    /// Each use follows the same order: SetSql or Begin first, then AddParameter, SetValue or
    /// AddWhere, then Query or Execute. Load, save, period-status updates and the duplicate check
    /// all share this one instance.
    /// </summary>
    private QueryRunner queryRunner;
    private AppDataService appData;
    private JournalWriter3 journalWriter;
    private ReportService reportService;
    private ExchangeRateCache rateCache;
    private PriceCalculator3 priceCalculator;
    /// <summary>
    /// Bound as the grid's DataSource. InitializeTable replaces it, so every PrepareForm call
    /// throws away the current rows.
    /// </summary>
    private DataTable entryTable;
    /// <summary>
    /// Set by the first InitNewRow on the new-item row. Cleared by ValidateRow, or by InitNewRow
    /// for a row handle that is not negative.
    /// </summary>
    private bool newRowInitialized;
    /// <summary>
    /// Day 1 of the configured year and month. It is a parameter of every query here and is stored
    /// on each saved row.
    /// </summary>
    private DateTime periodStart;
    /// <summary>
    /// Only the edit state makes LoadEntries ask before discarding rows. Both edit and insert make
    /// OnFormClosing ask.
    /// </summary>
    private ValueConverter.EditMode editMode;
    /// <summary>
    /// Code and mode index of the rows currently in the grid, put back when the user keeps unsaved
    /// edits instead of switching.
    /// </summary>
    private object loadedCode;
    private int loadedModeIndex;
    /// <summary>
    /// True while LoadEntries writes back the previous code and mode. Those writes raise
    /// EditValueChanged and SelectedIndexChanged, which call LoadEntries again; this flag makes the
    /// nested calls return at once.
    /// </summary>
    private bool restoringSelection;
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Target table for Query, Begin and RecordExists. LoadEntries and SaveEntries reset it from
    /// the selected mode, so the duplicate check in ValidatingEditor uses the table of the last
    /// load or save.
    /// </summary>
    private string tableName = StringTable.ains(1114743747);
    /// <summary>
    /// Written into the type column of every updated or inserted row. SaveEntries picks it by mode.
    /// </summary>
    private string entryType = string.Empty;
    /// <summary>
    /// Filled by LoadTransferCode on every code change. An empty value makes TransferButton_Click
    /// stop before it changes anything.
    /// </summary>
    private string transferCode = string.Empty;
    /// <summary>
    /// Passed to both audit writes and to ImportForm.
    /// </summary>
    public string auditUser = string.Empty;
    /// <summary>
    /// Constructor
    /// </summary>
    public MonthlyEntryForm()
    {
        // The controls must exist before the services are created and before OnFormLoad uses them.
        InitializeComponent();
        queryRunner = new QueryRunner(ConfigValues.Session);
        appData = new AppDataService(ConfigValues.Session);
        journalWriter = new JournalWriter3();
        reportService = new ReportService();            
        rateCache = new ExchangeRateCache(ConfigValues.Session);
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
    }
    #region Methods
    /// <summary>
    /// Void to initialize the table
    /// </summary>
    private void InitializeTable()
    {
        entryTable = null;
        entryTable = new DataTable(StringTable.ains(1114638785));
        // Columns in order are: original code, status, code, a fourth column not bound to any grid
        // column, start, end, account, currency, rate and amount. Only the two dates and the last
        // two columns are typed; the rest hold strings.
        entryTable.Columns.Add(StringTable.ains(1114644440));
        entryTable.Columns.Add(StringTable.ains(1114651939));
        entryTable.Columns.Add(StringTable.ains(1114684745));
        entryTable.Columns.Add(StringTable.ains(1114687429));
        entryTable.Columns.Add(StringTable.ains(1114679850), typeof(DateTime));
        entryTable.Columns.Add(StringTable.ains(1114955595), typeof(DateTime));
        entryTable.Columns.Add(StringTable.ains(1114654508));
        entryTable.Columns.Add(StringTable.ains(1114681173));
        entryTable.Columns.Add(StringTable.ains(1114680047), typeof(decimal)); 
        entryTable.Columns.Add(StringTable.ains(1114955536) , typeof(decimal)); 
        // Rebinding is needed because the grid still points at the previous DataTable after it has
        // been replaced.
        entryGrid.DataSource=entryTable; 
    } 
     
    /// <summary>
    /// Editing controls stay disabled until UpdateControlState sees a non-empty code.
    /// </summary>
    private void OnFormLoad(object sender, EventArgs e){ 
        PrepareForm();
        SetControlsDisabled(true);

        editMode = ValueConverter.EditMode.none;
        // With foreign currency turned off, only the columns are hidden. Rows still carry currency
        // and rate, and saves still write them.
        if (!AppSettings.ForeignCurrencyEnabled)
        {
            colCurrency.Visible = false;
            colRate.Visible = false;
        }
        ValueConverter.ApplyButtonLook(buttonPanel);
        ValueConverter.ApplyButtonLook(saveButton);
        ValueConverter.ApplyButtonLook(refreshButton);
        ValueConverter.ApplyButtonLook(closeButton);
        ValueConverter.ApplyButtonLook(importButton);
    }
    /// <summary>
    /// Prepares the lookups, the grid and the period
    /// </summary>
    private void PrepareForm() 
    { 
        appData.SetupLookUpFiltered(codeLookUp, StringTable.ains(1114699693)); 
        // Cashier and custom roles get an account list filtered by AppSettings.LookupAccountCode2.
        // Every other role gets the list keyed by the fixed string.
        if(AppSettings.aoor==AppSettings.UserRole.cashier||AppSettings.aoor==AppSettings.UserRole.custom) 
        { 
        	journalWriter.PopulateRepositoryLookUpFiltered(accountLookUpEdit, AppSettings.LookupAccountCode2); 
        } 
        else 
        { 
        	journalWriter.PopulateRepositoryLookUp(accountLookUpEdit, StringTable.ains(1114680445)); 
        } 

        // UpdateControlState also calls PrepareForm when the code is cleared, so clearing the code
        // empties the grid.
        InitializeTable();

        ValueConverter.FormatQuantity(rateEdit);
        ValueConverter.FormatAmountComponent(amountEdit);
        ValueConverter.ApplyEditorLook(colRate);
        ValueConverter.FormatAmount(colAmount);
        ValueConverter.ApplyButtonLook(dateEdit);

        this.periodStart = new DateTime(AppSettings.PeriodYear, AppSettings.PeriodMonth, 1);

        ((Control)this.periodLabel).Text = StringTable.ains(1114652352) + this.periodStart.ToString(StringTable.ains(1114652384)); 
        ((Control)this.noticeLabel).Text = StringTable.ains(1114652487);

        // Rates must be loaded for this period before the cell-edit handlers call GetRate.
        rateCache.LoadRates(this.periodStart);

        //Specific per user
        if (AppSettings.aoor == AppSettings.UserRole.admin)
        {
            // Admins get both modes. The second mode changes the SQL, the target table and the
            // amount check used in saves and deletes.
            this.modeRadioGroup.Properties.Items.Clear();
            this.modeRadioGroup.Properties.Items.Add(new RadioGroupItem((object)StringTable.ains(1114680130), StringTable.ains(1114643557)));
            this.modeRadioGroup.Properties.Items.Add(new RadioGroupItem((object)StringTable.ains(1114679414), StringTable.ains(1115019183)));
        }
        else
        {
            // The designer adds both items, so this Clear is what takes the second mode away from
            // non-admin users.
            this.modeRadioGroup.Properties.Items.Clear();
            this.modeRadioGroup.Properties.Items.Add(new RadioGroupItem((object)StringTable.ains(1114680130), StringTable.ains(1114643557)));
        }

        // Index 0 always selects the first mode's SQL and table in LoadEntries and SaveEntries.
        this.modeRadioGroup.SelectedIndex = 0;

    } 
    /// <summary>
    /// Enables or disables the editing controls
    /// </summary>
    /// <param name="disabled">Disable or Enabled</param>
    private void SetControlsDisabled(bool disabled) 
    {
        // The search, import, transfer and close buttons are not affected and stay usable with no
        // code selected.
        entryGrid.Enabled = !disabled;
        saveButton.Enabled = !disabled;
        refreshButton.Enabled = !disabled;
        clearButton.Enabled = !disabled;
        deleteButton.Enabled = !disabled;
    }
    /// <summary>
    /// Update mode to edit if there is an existing transaction
    /// </summary>
    private void MarkEdited()
    {      
        //To Edit
        if (editMode == ValueConverter.EditMode.none || editMode == ValueConverter.EditMode.view)
            editMode = ValueConverter.EditMode.edit;
    }
    /// <summary>
    /// Method to query the transaction
    /// </summary>
    private void LoadEntries() 
    { 
    	DataRow row; 
    	string table=string.Empty; 

        // This is a nested call, raised while a declined switch is being undone below.
        if (restoringSelection)
            return;
        // When the user answers No, the previous code and mode are put back and the grid keeps its
        // unsaved rows. Yes falls through and discards them.
        if (editMode == ValueConverter.EditMode.edit)
        {
            if (MessageBox.Show(StringTable.ains(1114651679), AppInfo.Title,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                restoringSelection = true;
                try
                {
                    this.codeLookUp.EditValue = loadedCode;
                    this.modeRadioGroup.SelectedIndex = loadedModeIndex;
                }
                finally
                {
                    restoringSelection = false;
                }
                return;
            }
        }
        // Set before reloading, so that a later switch is compared with what is actually shown in
        // the grid.
        editMode = ValueConverter.EditMode.none;
        loadedCode = this.codeLookUp.EditValue;
        loadedModeIndex = this.modeRadioGroup.SelectedIndex;
    	// Rows are cleared before the query. If the query fails, the grid is left empty rather
    	// than stale.
    	entryTable.Rows.Clear(); 
    	

    	// The first mode uses the first table and SQL; any other index uses the second pair.
    	if (modeRadioGroup.SelectedIndex.Equals(0)) 
    	{ 
    		this.tableName=StringTable.ains(1114743747); 
    		table=StringTable.ains(1115597307); 
    	}  
    	else
    	{ 
    		this.tableName=StringTable.ains(1114956883); 
    		table=StringTable.ains(1115600607); 
    	} 
    	this.queryRunner.SetSql(table); 
    	this.queryRunner.AddParameter(StringTable.ains(1114637786), this.codeLookUp.EditValue); 
    	this.queryRunner.AddParameter(StringTable.ains(1114651744), this.periodStart);
        System.Data.DataTable tmpt = null;
    	// A result greater than 0 is treated as failure. tmpt is only read when the result is 0.
    	if(this.queryRunner.Query(this.tableName, ref tmpt, true)>0)
    	    return;

    	foreach (DataRow dr in tmpt.Rows) 
        { 
        	row = entryTable.NewRow(); 
        	// The original-code column keeps the stored code. SaveEntries matches rows against the
        	// database by this column, and updates use it in their WHERE clause.
        	row[StringTable.ains(1114644440)] = ValueConverter.ToText(dr[StringTable.ains(1114684745)]); 
        	// Every loaded row starts with the loaded marker. SaveEntries writes neither an update
        	// nor an insert for a row that still has this marker.
        	row[StringTable.ains(1114651939)] = StringTable.ains(1114641560);
        	row[StringTable.ains(1114684745)] = ValueConverter.ToText(dr[StringTable.ains(1114684745)]);
        	row[StringTable.ains(1114687429)] = ValueConverter.ToText(dr[StringTable.ains(1114687429)]);
        	row[StringTable.ains(1114679850)] = ValueConverter.FromDbNull(dr[StringTable.ains(1114679850)]);
            row[StringTable.ains(1114955595)] = ValueConverter.FromDbNull(dr[StringTable.ains(1114955595)]);
        	row[StringTable.ains(1114654508)] = ValueConverter.ToText(dr[StringTable.ains(1114654508)]);
        	row[StringTable.ains(1114681173)] = ValueConverter.ToText(dr[StringTable.ains(1114681173)]);
        	row[StringTable.ains(1114680047)] = ValueConverter.ToDecimal(dr[StringTable.ains(1114680047)]);
            row[StringTable.ains(1114955536)] = ValueConverter.ToDecimal(dr[StringTable.ains(1114955536)]);
            entryTable.Rows.Add(row); 
        }                
    }        
    private void SaveEntries() 
    { 
    	string fi=string.Empty; 
    	DataTable tmpt; 
    	int p,p2; 
    	string sv;
    	string _execute=string.Empty; 

        p2=0; 
        int j = 0;
        // An empty code aborts the save before any progress is shown or any query is run.
        if(this.codeLookUp.Text.Trim().Equals(string.Empty)) 
        { 
            MessageBox.Show(StringTable.ains(1115600687), AppInfo.Title, 
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation); 
            this.codeLookUp.Focus(); 
                return; 
        }
        // Progress goes to 20 here, moves from 20 to 80 per row in the write loop, and reaches 100
        // on success.
        ValueConverter.SetProgress(20); 

        tmpt = (DataTable)this.entryGrid.DataSource; 
        sv = string.Empty; 

        decimal bt =0; 
        if(tmpt!=null)
        { 
        	// The mode is tested by EditValue here but by SelectedIndex further down. The check
        	// blocks the whole save when the service value is strictly greater than a row's
        	// amount: 500 against an amount of 400 blocks, 500 against 500 passes. Nothing has
        	// been written at this point.
        	if(this.modeRadioGroup.EditValue.ToString().Equals(StringTable.ains(1114680130)))
        	{ 
	            for (p = 0; p < tmpt.Rows.Count; p++)
	            { 
	                sv = ValueConverter.ToText(tmpt.Rows[p][StringTable.ains(1114684745)]);
	                bt = ValueConverter.ToDecimal(tmpt.Rows[p][StringTable.ains(1114955536)]);
	                if (reportService.GetTotal(sv) > bt)
	                { 
	                    MessageBox.Show(StringTable.ains(1115380276), AppInfo.Title, 
	                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation); 
                        return; 
                    } 
                } 
            }
        	else if(this.modeRadioGroup.EditValue.ToString().Equals(StringTable.ains(1114679414)))
        	{ 
	            for (p = 0; p < tmpt.Rows.Count; p++)
	            { 
	                sv = ValueConverter.ToText(tmpt.Rows[p][StringTable.ains(1114684745)]);
	                bt = ValueConverter.ToDecimal(tmpt.Rows[p][StringTable.ains(1114955536)]);
	                if (this.reportService.GetLimit(sv) > bt)
	                { 
	                    MessageBox.Show(StringTable.ains(1115380276), AppInfo.Title, 
	                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation); 
                        return; 
                    } 
                } 
            } 
        } 
        // Picks the target table, the type written by updates and inserts, and the SQL that lists
        // the rows already stored for this code and period.
        if (modeRadioGroup.SelectedIndex.Equals(0))
        {
            this.tableName = StringTable.ains(1114743747);
            entryType = StringTable.ains(1114652618);
            _execute = StringTable.ains(1115600838);
        }
        else
        {
            this.tableName = StringTable.ains(1114956883);
            entryType = StringTable.ains(1114654665);
            _execute = StringTable.ains(1115599912);
        }
        this.queryRunner.SetSql(_execute);
        this.queryRunner.AddParameter(StringTable.ains(1114637786), this.codeLookUp.EditValue);
        this.queryRunner.AddParameter(StringTable.ains(1114651744), this.periodStart);

        string st;
        System.Data.DataTable param = null;
        // A failed listing returns with nothing written and editMode unchanged.
        if (this.queryRunner.Query(this.tableName, ref param, true) > 0)
            return;

        // Delete phase: every stored row whose code is not found among entryTable's original-code
        // values is deleted by that code. The first failure records its message, counts one error
        // and stops this loop, but the write loop below still runs.
        foreach (DataRow dr in param.Rows)
        { 
        	st = ValueConverter.ToText(dr[StringTable.ains(1114684745)]); 
        	if (ValueConverter.FindRowIndex(entryTable,StringTable.ains(1114644440),st)==-1)
            {
                this.queryRunner.Begin(QueryRunner.CommandKind.delete, tableName);
                this.queryRunner.AddWhere(StringTable.ains(1114684745), StringTable.ains(1114673589), st, string.Empty);
                try
                {
                    this.queryRunner.Execute();
                }
                catch (DatabaseException e)
                {
                    fi = fi + e.Message + StringTable.ains(1114675397);
                    p2++;
                    break;
                }
            }
        } 

        string ws; 
        // Write loop. For example, with 4 rows the second row reports UpdateProgress(4, 2, 20,
        // 80).
        foreach(DataRow dr in entryTable.Rows) 
        { 
        	ws = ValueConverter.ToText(dr[StringTable.ains(1114644440)]); 
        	j++; 
        	ValueConverter.UpdateProgress((decimal)entryTable.Rows.Count, j, 20, 80); 
        	// Rows marked as edited are updated in place. The WHERE clause uses the original code,
        	// so the row is found by its stored code even if the code cell now holds a different
        	// value.
        	if(ValueConverter.ToText(dr[StringTable.ains(1114651939)]).Equals(StringTable.ains(1114642200))) //EDIT
        	{ 
        		this.queryRunner.Begin(QueryRunner.CommandKind.update, tableName); 
        		this.queryRunner.SetValue(StringTable.ains(1114684745), ValueConverter.ToText(dr[StringTable.ains(1114684745)]));
        		this.queryRunner.SetValue(StringTable.ains(1114698741), this.codeLookUp.EditValue);
        		this.queryRunner.SetValue(StringTable.ains(1114687429), entryType);
        		this.queryRunner.SetValue(StringTable.ains(1114679850), ValueConverter.FromDbNull(dr[StringTable.ains(1114679850)]));
        		this.queryRunner.SetValue(StringTable.ains(1114955595), ValueConverter.FromDbNull(dr[StringTable.ains(1114955595)]));
        		this.queryRunner.SetValue(StringTable.ains(1114654508), ValueConverter.ToText(dr[StringTable.ains(1114654508)]));
        		this.queryRunner.SetValue(StringTable.ains(1114681173), ValueConverter.ToText(dr[StringTable.ains(1114681173)]));
        		this.queryRunner.SetValue(StringTable.ains(1114680047), ValueConverter.ToDecimal(dr[StringTable.ains(1114680047)]));
                this.queryRunner.SetValue(StringTable.ains(1114955536), ValueConverter.ToDecimal(dr[StringTable.ains(1114955536)]));
                this.queryRunner.SetValue(StringTable.ains(1114681700), DateTime.Now);
        		this.queryRunner.SetValue(StringTable.ains(1114955520), this.periodStart);
                // Updates write ChildSettings to one column; inserts write it to another and also
                // set the office code.
                this.queryRunner.SetValue(StringTable.ains(1114698111), PermissionChecker.ChildSettings);            		

        		this.queryRunner.AddWhere(StringTable.ains(1114684745), StringTable.ains(1114673589), ws, string.Empty);
                try
                {
                    this.queryRunner.Execute();
                    continue;
                }
                catch (DatabaseException et)
                {
                    fi = fi + et.Message + StringTable.ains(1114675397);
                    p2++;
                    // The first failed write stops every remaining row. Rows already executed stay
                    // written.
                    break;
                }
            } 
        	else if(ValueConverter.ToText(dr[StringTable.ains(1114651939)]).Equals(StringTable.ains(1114642196))) //NEW 
        	{   
                this.queryRunner.Begin(QueryRunner.CommandKind.insert, tableName); 
        		this.queryRunner.SetValue(StringTable.ains(1114684745), ValueConverter.ToText(dr[StringTable.ains(1114684745)]));
        		this.queryRunner.SetValue(StringTable.ains(1114698741), this.codeLookUp.EditValue);
        		this.queryRunner.SetValue(StringTable.ains(1114698511), AppSettings.OfficeCode);
        		this.queryRunner.SetValue(StringTable.ains(1114687429), entryType);
        		this.queryRunner.SetValue(StringTable.ains(1114679850), ValueConverter.FromDbNull(dr[StringTable.ains(1114679850)]));
        		this.queryRunner.SetValue(StringTable.ains(1114955595), ValueConverter.FromDbNull(dr[StringTable.ains(1114955595)]));
        		this.queryRunner.SetValue(StringTable.ains(1114654508), ValueConverter.ToText(dr[StringTable.ains(1114654508)]));
        		this.queryRunner.SetValue(StringTable.ains(1114681173), ValueConverter.ToText(dr[StringTable.ains(1114681173)]));
        		this.queryRunner.SetValue(StringTable.ains(1114680047), ValueConverter.ToDecimal(dr[StringTable.ains(1114680047)]));
                this.queryRunner.SetValue(StringTable.ains(1114955536), ValueConverter.ToDecimal(dr[StringTable.ains(1114955536)]));
                this.queryRunner.SetValue(StringTable.ains(1114681700), DateTime.Now);
                this.queryRunner.SetValue(StringTable.ains(1114955520), this.periodStart);
                this.queryRunner.SetValue(StringTable.ains(1114698696), PermissionChecker.ChildSettings); 
                try
                {
                    this.queryRunner.Execute();
                }
                catch (DatabaseException ess)
                {
                    fi = fi + ess.Message + StringTable.ains(1114675397);
                    p2++;
                    break;
                }
            } 
        } 
    	// On success editMode is reset before LoadEntries runs, so the reload shows no prompt.
    	// UpdatePeriodStatus then runs with the same code and period.
    	if(p2==0)
    	{
            NoOpHelper.WriteAudit(NoOpHelper.AuditAction.save, this.codeLookUp.EditValue.ToString(), StringTable.ains(1115600151), string.Empty, string.Empty, NoOpHelper.AuditSource.application, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, this.auditUser);
    		ValueConverter.SetProgress(100);
            editMode= ValueConverter.EditMode.none; 
            this.LoadEntries(); 
            this.UpdatePeriodStatus(); 
            MessageBox.Show(StringTable.ains(1114651266), AppInfo.Title, 
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
        }  
        else
        { 
        	// On failure editMode is reset as well, and the grid keeps the rows as typed, with
        	// their status markers.
        	editMode= ValueConverter.EditMode.none;
            ErrorReporter.Show(StringTable.ains(1114651296), fi);
        }  
    } 
    /// <summary>
    /// Called on every code change. An empty code disables editing and rebuilds the lookups, the
    /// table and the modes.
    /// </summary>
    private void UpdateControlState() 
    { 
        //Enable
        if (codeLookUp.Text.Trim().Equals(string.Empty))
        {
            SetControlsDisabled(true);
            PrepareForm();
        }
        else
        {
            SetControlsDisabled(false);
        }            
    }
    /// <summary>
    /// Runs two statements, each with the selected code and periodStart. Exceptions from either are
    /// ignored. An audit record is written only when the second Execute returns 0.
    /// </summary>
    private void UpdatePeriodStatus()
    {
        string st = string.Empty;
        //Update DB
        st = StringTable.ains(1114998765);
        queryRunner.SetSql(st);
        queryRunner.AddParameter(StringTable.ains(1114639657), codeLookUp.EditValue);
        queryRunner.AddParameter(StringTable.ains(1114651744), periodStart);
        try
        {
            queryRunner.Execute();
        }
        catch (Exception)
        {

        }
        st = StringTable.ains(1115600172);
        queryRunner.SetSql(st);
        queryRunner.AddParameter(StringTable.ains(1114639657), codeLookUp.EditValue);
        queryRunner.AddParameter(StringTable.ains(1114651744), periodStart);
        try
        {
            if(queryRunner.Execute()==0)
                NoOpHelper.WriteAudit(NoOpHelper.AuditAction.update, string.Empty, StringTable.ains(1115599507), string.Empty, string.Empty, NoOpHelper.AuditSource.application, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, this.auditUser);                
        }
        catch (Exception)
        {
            
        }

    }
    private void CloseButton_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void SearchButton_Click(object sender, EventArgs e)
    {
        LookupDialog f10find = new LookupDialog();
        // The lookup list is refreshed before EditValue is set, so the chosen code can be found.
        // Setting EditValue raises EditValueChanged, which reloads the grid.
        if (f10find.Run() == 1)
        {
            appData.SetupLookUpFiltered(codeLookUp, StringTable.ains(1114699693));
            codeLookUp.EditValue = f10find.GetSelectedCode();
        }
    }

    private void CodeLookUp_EditValueChanged(object sender, EventArgs e)
    {
        UpdateControlState();
        // If the user declines the switch, LoadEntries writes loadedCode back, so the transfer
        // lookup below runs for the code that is actually in place.
        LoadEntries();
        // EditValue is read here, after the two calls above.
        LoadTransferCode(Convert.ToString(codeLookUp.EditValue).Trim());
    }

    private void EntryView_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
    {
        // Suppresses the grid's own error handling for rows that ValidateRow rejects. The column
        // errors set there remain the user's feedback.
        e.ExceptionMode = ExceptionMode.NoAction;
    }

    private void EntryView_CellValueChanging(object sender, CellValueChangedEventArgs e)
    {
        object sk = e.Value;
        string se = string.Empty;
        decimal wa = 0;
        // Only for existing rows and only for the account column. The currency comes from
        // journalWriter for the new account, and the rate comes from rateCache for that currency.
        // Exceptions are ignored.
        if (!((ColumnView)this.entryView).IsNewItemRow(e.RowHandle) && e.Column.FieldName.Equals(StringTable.ains(1114654508)))
        {
            try
            {

                se = journalWriter.QueryFirstString(sk.ToString());
                wa = rateCache.GetRate(se);
                ((ColumnView)this.entryView).SetRowCellValue(e.RowHandle, StringTable.ains(1114681173), se);
                ((ColumnView)this.entryView).SetRowCellValue(e.RowHandle, StringTable.ains(1114680047), wa);
            }
            catch (Exception) { }
        }
    }

    private void EntryView_CellValueChanged(object sender, CellValueChangedEventArgs e)
    { 
        string hso = string.Empty; 
        object hsq = e.Value; 
        string  gva=string.Empty;
        decimal  fd=0;
        try 
        { 
            // A row with no status, such as a fresh new row, leaves this empty.
            hso = ((ColumnView)entryView).GetRowCellValue(e.RowHandle,StringTable.ains(1114651939)).ToString(); 
        } 
        catch(Exception){} 

        // SetRowCellValue on the status column raises this event again. Skipping that column stops
        // the nested call from rewriting the status.
        if (!e.Column.FieldName.Equals(StringTable.ains(1114651939)))
        {
           // An account change also refreshes currency and rate, and this branch covers the
           // new-item row too. The status rule below matches the else branches: an empty status
           // becomes the new marker, the new marker stays, and any other value becomes the edit
           // marker. For example, a loaded row whose amount changes is marked as edited.
           if(e.Column.FieldName.Equals(StringTable.ains(1114654508)))
           {
                gva=journalWriter.QueryFirstString(hsq.ToString());
                fd=rateCache.GetRate(gva);
                ((ColumnView)this.entryView).SetRowCellValue(e.RowHandle, StringTable.ains(1114681173), gva);
                ((ColumnView)this.entryView).SetRowCellValue(e.RowHandle, StringTable.ains(1114680047), fd);
                if (hso.Equals(string.Empty))
                { 
                    ((ColumnView)this.entryView).SetRowCellValue(e.RowHandle, StringTable.ains(1114651939), StringTable.ains(1114642196)); 
                } 
                else if (!hso.Equals(StringTable.ains(1114642196))) 
                {
                    ((ColumnView)this.entryView).SetRowCellValue(e.RowHandle, StringTable.ains(1114651939), StringTable.ains(1114642200)); 
                } 
           }
           else if (hso.Equals(string.Empty))
            {
                ((ColumnView)this.entryView).SetRowCellValue(e.RowHandle, StringTable.ains(1114651939), StringTable.ains(1114642196));
            }
            else if (!hso.Equals(StringTable.ains(1114642196)))
            {
                ((ColumnView)this.entryView).SetRowCellValue(e.RowHandle, StringTable.ains(1114651939), StringTable.ains(1114642200));
            }
        }
        // Runs for every change, including the nested one for the status column.
        MarkEdited();  
    }

    private void EntryView_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
    {
        string fdsa = string.Empty;
        int fdg = -1;
        string sth = string.Empty; 
        string hjg = string.Empty;
        try 
        { 
            // Uses the first selected row, not the focused one, because the view allows
            // multi-select. The status is read before this edit is applied.
            fdsa = entryView.FocusedColumn.FieldName; 
            fdg = ((ColumnView)entryView).GetSelectedRows()[0]; 
            hjg = ((ColumnView)entryView).GetRowCellValue(fdg,StringTable.ains(1114651939)).ToString(); 
        } 
        catch(Exception){} 
        if (fdsa.Equals(StringTable.ains(1114684745)))
        {
            try
            {
                sth = e.Value.ToString().Trim();
            }
            catch (Exception) { }
            if (!sth.ToString().Trim().Equals(string.Empty))
            {
                // Rows with no status yet, and rows still marked as loaded, skip the lookup.
                if (hjg.Equals(string.Empty) || hjg.Equals(StringTable.ains(1114641560)))
                    return;

                // A result of 1 from RecordExists means the code is already stored in tableName.
                // The editor is then rejected with an error text.
                if (queryRunner.RecordExists(tableName, StringTable.ains(1114684745), sth) == 1)
                {
                    e.ErrorText = UiHelper.LocalizedText13;
                    e.Valid = false;
                }
            }
        }
    }

    private void EntryView_InitNewRow(object sender, InitNewRowEventArgs e)
    {
        string dg = string.Empty;
        dg = entryView.FocusedColumn.FieldName;
        // The new-item row has a negative handle. Only the first InitNewRow for it acts, until the
        // flag is cleared.
        if (e.RowHandle < 0)
        {
            if (!newRowInitialized)
            {
                if (dg.Equals(StringTable.ains(1114684745)))
                    SetRowEditing(false);

                newRowInitialized = true;
                return;
            }
        }
        else
        {
            newRowInitialized = false;
        }
    }

    private void SetRowEditing(bool fh)
    {

    }

    private void EntryView_ValidateRow(object sender, ValidateRowEventArgs e)
    {
        string gs=string.Empty; 
        string nfm=string.Empty; 
        string fdf=string.Empty; 
        object nj=null; 
        object bc=null; 

        DevExpress.XtraGrid.Columns.GridColumn gd=entryView.Columns[StringTable.ains(1114684745)]; 
        DevExpress.XtraGrid.Columns.GridColumn bx=entryView.Columns[StringTable.ains(1114679850)]; 
        DevExpress.XtraGrid.Columns.GridColumn ac=entryView.Columns[StringTable.ains(1114654508)];
        DevExpress.XtraGrid.Columns.GridColumn ert = entryView.Columns[StringTable.ains(1114955595)];
        try
        {
            nfm = Convert.ToString(((ColumnView)entryView).GetRowCellValue(e.RowHandle, StringTable.ains(1114681173)));
            gs = Convert.ToString(((ColumnView)entryView).GetRowCellValue(e.RowHandle, StringTable.ains(1114684745)));
            nj = ((ColumnView)entryView).GetRowCellValue(e.RowHandle, StringTable.ains(1114679850));
            bc = ((ColumnView)entryView).GetRowCellValue(e.RowHandle, StringTable.ains(1114955595));
            fdf = Convert.ToString(((ColumnView)entryView).GetRowCellValue(e.RowHandle, StringTable.ains(1114654508)));
        }
        catch (Exception)
        {

        }

        // A row in the local currency gets a rate of 1 before the checks below run.
        if (nfm.Equals(AppSettings.LocalCurrency))
        {
            ((ColumnView)entryView).SetRowCellValue(e.RowHandle, StringTable.ains(1114680047), 1); 
        } 

        // All four required checks run, so every empty column among code, start, end and account
        // shows its error at once.
        if (gs.Trim().Equals(string.Empty)) 
        { 
            ((ColumnView)entryView).SetColumnError(gd, UiHelper.LocalizedText12); 
            e.Valid = false; 
        } 

        if (nj.ToString().Equals(string.Empty)) 
        { 
            ((ColumnView)entryView).SetColumnError(bx, UiHelper.LocalizedText14); 
            e.Valid = false; 
        } 
        if (bc.ToString().Equals(string.Empty)) 
        { 
            ((ColumnView)entryView).SetColumnError(ert, UiHelper.LocalizedText15); 
            e.Valid = false; 
        } 

        if (fdf.Trim().Equals(string.Empty)) 
        { 
            ((ColumnView)entryView).SetColumnError(ac, UiHelper.LocalizedText16); 
            e.Valid = false; 
        } 
        SetRowEditing(true);
        // A new row keeps its code column editable. The flag is cleared so the next new row
        // initialises again.
        if (e.RowHandle < 0)
        {
            colCode.OptionsColumn.AllowEdit = true;
        }
        
        newRowInitialized = false; 
    } 

    private void EntryView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
        // Only the new-item row has an editable code. A stored row's code is locked once it is
        // focused.
        if (e.FocusedRowHandle < 0)
        {
            colCode.OptionsColumn.AllowEdit = true;
        }
        else
        {
            colCode.OptionsColumn.AllowEdit = false;
        }
    }

    private void SaveButton_Click(object sender, EventArgs e)
    {
        ValueConverter.HideProgress();
        SaveEntries();
        ValueConverter.SetActivity();
    }

    private void DeleteButton_Click(object sender, EventArgs e)
    {
        int hgs = -1;
        string asd = string.Empty;

        try
        {
            // The first selected row is used. If no row is selected, or its code is empty, nothing
            // happens.
            hgs = ((ColumnView)entryView).GetSelectedRows()[0];
            asd = ((ColumnView)entryView).GetRowCellValue(hgs, StringTable.ains(1114684745)).ToString();
        }
        catch (Exception) { }

        if (asd.Equals(string.Empty))
            return;

        // A result of 2 from the service call for the current mode cancels the delete before any
        // confirmation is shown.
        if (this.modeRadioGroup.EditValue.ToString().Equals(StringTable.ains(1114680130)))
        {
            if (reportService.LoadRecordsByMode(asd, true, 0) == 2)
            {
                return;
            }
        }
        else if (this.modeRadioGroup.EditValue.ToString().Equals(StringTable.ains(1114679414)))
        {
            if (reportService.LoadRecordsAlt(asd, true) == 2)
            {
                return;
            }
        }  

        // Only the grid row is removed. The database changes only in SaveEntries, whose delete
        // phase compares stored codes with the original-code values still in entryTable.
        if (MessageBox.Show(string.Format(StringTable.ains(1115597010), asd), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            ((ColumnView)this.entryView).DeleteRow(hgs);
        }
    }

    private void RefreshButton_Click(object sender, EventArgs e)
    {
        LoadEntries();
    }

    private void OnFormClosing(object sender, FormClosingEventArgs e)
    {
        // Yes saves and cancels this close, so the form stays open. Because SaveEntries resets
        // editMode on both outcomes, the next close does not prompt. No discards the edits and
        // lets the close go on.
        if (editMode == ValueConverter.EditMode.edit || editMode == ValueConverter.EditMode.insert)
        {
            DialogResult answer = MessageBox.Show(string.Format(StringTable.ains(1114654661), string.Empty), AppInfo.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (answer == DialogResult.Yes)
            {
                SaveEntries();
                e.Cancel = true;
                return;
            }
            else if (answer == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            else if (answer == DialogResult.No)
            {
                editMode = ValueConverter.EditMode.none;
            }
        }
        ValueConverter.ShowStatus(UiHelper.EmptyText);
    }

    private void ImportButton_Click(object sender, EventArgs e)
    {
        // After the modal import, the grid reloads when a code is selected. That reload prompts
        // first if edits are pending.
        new ImportForm(StringTable.ains(1114699693)) { auditUser = this.auditUser }.ShowDialog();
        if (!codeLookUp.Text.Trim().Equals(string.Empty))
            LoadEntries();
    }

    private void ClearButton_Click(object sender, EventArgs e)
    {
        // Clearing changes only entryTable. With no original codes left, the delete phase of a
        // later save removes every stored row for this code and period.
        if (MessageBox.Show(string.Format(StringTable.ains(1115599537), this.codeLookUp.Text), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            entryTable.Rows.Clear();
        }
    }
    private void EntryView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }
    private void ModeRadioGroup_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Also raised when LoadEntries puts back the previous index; restoringSelection turns that
        // nested call into a no-op.
        LoadEntries();
    }
    private void CodeLookUp_Validated(object sender, EventArgs e)
    {

    }
    private void LoadTransferCode(string code)
    {
        // A non-empty result becomes the transfer target; anything else leaves the field empty.
        string s = appData.GetFirstNameFor(code);
        if (s != string.Empty)
        {
            this.transferCode = s;
        }
        else
        {
            this.transferCode = string.Empty;
        }
    }
    private void TransferButton_Click(object sender, EventArgs e)
    {
        // Three checks run in order before any dialog appears: a code must be selected, the grid
        // must have rows, and a transfer target must be known.
        if (((Control)this.codeLookUp).Text.Trim().Equals(string.Empty))
        {
            MessageBox.Show(StringTable.ains(1115599721), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        if (this.entryTable.Rows.Count <= 0)
        {
            MessageBox.Show(StringTable.ains(1115599622), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        if (this.transferCode == string.Empty)
        {
            MessageBox.Show(StringTable.ains(1115599817) + ((Control)this.codeLookUp).Text + StringTable.ains(1115416486), AppInfo.Title,
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        // The dialog must return 1 before the confirmation message is built.
        LockConfirmDialog execute = new LockConfirmDialog(((Control)this.codeLookUp).Text);
        if (execute.ShowAndGetResult() != 1)
            return;
        string pwd = journalWriter.FindIitValue(this.transferCode);
        // The confirmation text is the transfer code, a separator and the value FindIitValue
        // returns for that code.
        pwd = this.transferCode + StringTable.ains(1114680792) + pwd;
        if (MessageBox.Show(string.Format(StringTable.ains(1115599760) + ((Control)this.codeLookUp).Text + StringTable.ains(1115599783) + pwd + StringTable.ains(1115598955)), AppInfo.Title,
            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            return;
        //transfer
        foreach (DataRow dr in this.entryTable.Rows)
        {
            // Every row's account is set to the transfer code. Loaded rows become edited rows, and
            // new or edited rows keep their status. Nothing reaches the database until the next
            // save.
            dr[StringTable.ains(1114654508)] = this.transferCode;
            if (dr[StringTable.ains(1114651939)].ToString().Equals(StringTable.ains(1114641560)))
            {
                dr[StringTable.ains(1114651939)] = StringTable.ains(1114642200);
            }
        }
        MessageBox.Show(StringTable.ains(1115598949), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }
    /// <summary>
    /// Releases the designer container, then the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #endregion
    #region Designer generated code
    /// <summary>
    /// Wires every event handler used above. modeRadioGroup starts with both items, and PrepareForm
    /// replaces them according to the user's role.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonthlyEntryForm));
        this.codeLabel = new DevExpress.XtraEditors.LabelControl();
        this.codeLookUp = new DevExpress.XtraEditors.LookUpEdit();
        this.searchButton = new DevExpress.XtraEditors.SimpleButton();
        this.topPanel = new System.Windows.Forms.Panel();
        this.modeRadioGroup = new DevExpress.XtraEditors.RadioGroup();
        this.periodLabel = new DevExpress.XtraEditors.LabelControl();
        this.entryGrid = new DevExpress.XtraGrid.GridControl();
        this.entryView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.colOriginalCode = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCode = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colStartDate = new DevExpress.XtraGrid.Columns.GridColumn();
        this.dateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
        this.colEndDate = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colAccount = new DevExpress.XtraGrid.Columns.GridColumn();
        this.accountLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        this.colCurrency = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colRate = new DevExpress.XtraGrid.Columns.GridColumn();
        this.rateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
        this.amountEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.bottomPanel = new System.Windows.Forms.Panel();
        this.clearButton = new DevExpress.XtraEditors.SimpleButton();
        this.noticeLabel = new DevExpress.XtraEditors.LabelControl();
        this.deleteButton = new DevExpress.XtraEditors.SimpleButton();
        this.buttonPanel = new DevExpress.XtraEditors.PanelControl();
        this.importButton = new DevExpress.XtraEditors.SimpleButton();
        this.refreshButton = new DevExpress.XtraEditors.SimpleButton();
        this.rightPanel = new System.Windows.Forms.Panel();
        this.closeButton = new DevExpress.XtraEditors.SimpleButton();
        this.saveButton = new DevExpress.XtraEditors.SimpleButton();
        this.transferButton = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this.codeLookUp.Properties)).BeginInit();
        this.topPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.modeRadioGroup.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.entryGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.entryView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.accountLookUpEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.rateEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountEdit)).BeginInit();
        this.bottomPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
        this.buttonPanel.SuspendLayout();
        this.rightPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // codeLabel
        // 
        this.codeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.codeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.codeLabel.Location = new System.Drawing.Point(12, 15);
        this.codeLabel.Name = StringTable.ains(1114757481);
        this.codeLabel.Size = new System.Drawing.Size(58, 13);
        this.codeLabel.TabIndex = 0;
        this.codeLabel.Text = StringTable.ains(1114699707);
        // 
        // codeLookUp
        // 
        this.codeLookUp.Location = new System.Drawing.Point(72, 12);
        this.codeLookUp.Name = StringTable.ains(1114700555);
        this.codeLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.codeLookUp.Properties.NullText = string.Empty;
        this.codeLookUp.Size = new System.Drawing.Size(129, 20);
        this.codeLookUp.TabIndex = 1;
        this.codeLookUp.EditValueChanged += new System.EventHandler(this.CodeLookUp_EditValueChanged);
        this.codeLookUp.Validated += new System.EventHandler(this.CodeLookUp_Validated);
        // 
        // searchButton
        // 
        this.searchButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114700601))));
        this.searchButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.searchButton.Location = new System.Drawing.Point(205, 10);
        this.searchButton.Name = StringTable.ains(1114700591);
        this.searchButton.Size = new System.Drawing.Size(28, 24);
        this.searchButton.TabIndex = 2;
        this.searchButton.TabStop = false;
        this.searchButton.Click += new System.EventHandler(this.SearchButton_Click);
        // 
        // topPanel
        // 
        this.topPanel.Controls.Add(this.transferButton);
        this.topPanel.Controls.Add(this.modeRadioGroup);
        this.topPanel.Controls.Add(this.periodLabel);
        this.topPanel.Controls.Add(this.codeLookUp);
        this.topPanel.Controls.Add(this.codeLabel);
        this.topPanel.Controls.Add(this.searchButton);
        this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.topPanel.Location = new System.Drawing.Point(0, 0);
        this.topPanel.Name = StringTable.ains(1114686948);
        this.topPanel.Size = new System.Drawing.Size(781, 63);
        this.topPanel.TabIndex = 0;
        // 
        // modeRadioGroup
        // 
        this.modeRadioGroup.EditValue = StringTable.ains(1114680130);
        this.modeRadioGroup.Location = new System.Drawing.Point(72, 36);
        this.modeRadioGroup.Name = StringTable.ains(1115468195);
        this.modeRadioGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.modeRadioGroup.Properties.Appearance.Options.UseBackColor = true;
        this.modeRadioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.modeRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
        new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(StringTable.ains(1114680130))), StringTable.ains(1114643557)),
        new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(StringTable.ains(1114679414))), StringTable.ains(1115019183))});
        this.modeRadioGroup.Size = new System.Drawing.Size(312, 21);
        this.modeRadioGroup.TabIndex = 7;
        this.modeRadioGroup.SelectedIndexChanged += new System.EventHandler(this.ModeRadioGroup_SelectedIndexChanged);
        // 
        // periodLabel
        // 
        this.periodLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.periodLabel.Location = new System.Drawing.Point(357, 16);
        this.periodLabel.Name = StringTable.ains(1114691661);
        this.periodLabel.Size = new System.Drawing.Size(386, 13);
        this.periodLabel.TabIndex = 3;
        this.periodLabel.Text = StringTable.ains(1114678098);
        // 
        // entryGrid
        // 
        this.entryGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.entryGrid.Location = new System.Drawing.Point(0, 63);
        this.entryGrid.MainView = this.entryView;
        this.entryGrid.Name = StringTable.ains(1114686157);
        this.entryGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.amountEdit,
        this.accountLookUpEdit,
        this.rateEdit,
        this.dateEdit});
        this.entryGrid.Size = new System.Drawing.Size(781, 363);
        this.entryGrid.TabIndex = 1;
        this.entryGrid.TabStop = false;
        this.entryGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.entryView});
        // 
        // entryView
        // 
        this.entryView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.colOriginalCode,
        this.colStatus,
        this.colCode,
        this.colStartDate,
        this.colEndDate,
        this.colAccount,
        this.colCurrency,
        this.colRate,
        this.colAmount});
        this.entryView.GridControl = this.entryGrid;
        this.entryView.Name = StringTable.ains(1114686202);
        this.entryView.OptionsSelection.MultiSelect = true;
        this.entryView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
        this.entryView.OptionsView.ShowGroupPanel = false;
        this.entryView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.EntryView_PopupMenuShowing);
        this.entryView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.EntryView_CellValueChanged);
        this.entryView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.EntryView_CellValueChanging);
        this.entryView.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.EntryView_InvalidRowException);
        this.entryView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.EntryView_ValidateRow);
        this.entryView.ValidatingEditor += new BaseContainerValidateEditorEventHandler(this.EntryView_ValidatingEditor);
        this.entryView.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.EntryView_InitNewRow);
        this.entryView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.EntryView_FocusedRowChanged);
        // 
        // colOriginalCode
        // 
        this.colOriginalCode.Caption = StringTable.ains(1114641807);
        this.colOriginalCode.FieldName = StringTable.ains(1114644440);
        this.colOriginalCode.Name = StringTable.ains(1114641855);
        this.colOriginalCode.Width = 32;
        // 
        // colStatus
        // 
        this.colStatus.Caption = StringTable.ains(1114641825);
        this.colStatus.FieldName = StringTable.ains(1114651939);
        this.colStatus.Name = StringTable.ains(1114640976);
        this.colStatus.Width = 30;
        // 
        // colCode
        // 
        this.colCode.AppearanceHeader.Options.UseTextOptions = true;
        this.colCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colCode.Caption = StringTable.ains(1114686184);
        this.colCode.FieldName = StringTable.ains(1114684745);
        this.colCode.Name = StringTable.ains(1114644452);
        this.colCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colCode.OptionsFilter.AllowAutoFilter = false;
        this.colCode.OptionsFilter.AllowFilter = false;
        this.colCode.Visible = true;
        this.colCode.VisibleIndex = 0;
        this.colCode.Width = 140;
        // 
        // colStartDate
        // 
        this.colStartDate.AppearanceCell.Options.UseTextOptions = true;
        this.colStartDate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colStartDate.AppearanceHeader.Options.UseTextOptions = true;
        this.colStartDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colStartDate.Caption = StringTable.ains(1114686090);
        this.colStartDate.ColumnEdit = this.dateEdit;
        this.colStartDate.FieldName = StringTable.ains(1114679850);
        this.colStartDate.Name = StringTable.ains(1114644374);
        this.colStartDate.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colStartDate.OptionsFilter.AllowAutoFilter = false;
        this.colStartDate.OptionsFilter.AllowFilter = false;
        this.colStartDate.Visible = true;
        this.colStartDate.VisibleIndex = 1;
        this.colStartDate.Width = 94;
        // 
        // dateEdit
        // 
        this.dateEdit.AutoHeight = false;
        this.dateEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dateEdit.Name = StringTable.ains(1115376215);
        this.dateEdit.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        // 
        // colEndDate
        // 
        this.colEndDate.AppearanceCell.Options.UseTextOptions = true;
        this.colEndDate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colEndDate.AppearanceHeader.Options.UseTextOptions = true;
        this.colEndDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colEndDate.Caption = StringTable.ains(1115367953);
        this.colEndDate.ColumnEdit = this.dateEdit;
        this.colEndDate.FieldName = StringTable.ains(1114955595);
        this.colEndDate.Name = StringTable.ains(1115367938);
        this.colEndDate.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colEndDate.OptionsFilter.AllowAutoFilter = false;
        this.colEndDate.OptionsFilter.AllowFilter = false;
        this.colEndDate.Visible = true;
        this.colEndDate.VisibleIndex = 2;
        this.colEndDate.Width = 98;
        // 
        // colAccount
        // 
        this.colAccount.AppearanceHeader.Options.UseTextOptions = true;
        this.colAccount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colAccount.Caption = StringTable.ains(1114680598);
        this.colAccount.ColumnEdit = this.accountLookUpEdit;
        this.colAccount.FieldName = StringTable.ains(1114654508);
        this.colAccount.Name = StringTable.ains(1115597144);
        this.colAccount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colAccount.OptionsFilter.AllowAutoFilter = false;
        this.colAccount.OptionsFilter.AllowFilter = false;
        this.colAccount.Visible = true;
        this.colAccount.VisibleIndex = 3;
        this.colAccount.Width = 132;
        // 
        // accountLookUpEdit
        // 
        this.accountLookUpEdit.AutoHeight = false;
        this.accountLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.accountLookUpEdit.Name = StringTable.ains(1115597128);
        this.accountLookUpEdit.NullText = string.Empty;
        // 
        // colCurrency
        // 
        this.colCurrency.AppearanceHeader.Options.UseTextOptions = true;
        this.colCurrency.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colCurrency.Caption = StringTable.ains(1114689368);
        this.colCurrency.FieldName = StringTable.ains(1114681173);
        this.colCurrency.Name = StringTable.ains(1115367988);
        this.colCurrency.OptionsColumn.AllowEdit = false;
        this.colCurrency.OptionsColumn.AllowFocus = false;
        this.colCurrency.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colCurrency.OptionsFilter.AllowAutoFilter = false;
        this.colCurrency.OptionsFilter.AllowFilter = false;
        this.colCurrency.Visible = true;
        this.colCurrency.VisibleIndex = 4;
        this.colCurrency.Width = 79;
        // 
        // colRate
        // 
        this.colRate.AppearanceCell.Options.UseTextOptions = true;
        this.colRate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.colRate.AppearanceHeader.Options.UseTextOptions = true;
        this.colRate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colRate.Caption = StringTable.ains(1114698528);
        this.colRate.ColumnEdit = this.rateEdit;
        this.colRate.FieldName = StringTable.ains(1114680047);
        this.colRate.Name = StringTable.ains(1114641227);
        this.colRate.OptionsColumn.AllowEdit = false;
        this.colRate.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colRate.OptionsColumn.ReadOnly = true;
        this.colRate.OptionsFilter.AllowAutoFilter = false;
        this.colRate.OptionsFilter.AllowFilter = false;
        this.colRate.Visible = true;
        this.colRate.VisibleIndex = 5;
        this.colRate.Width = 70;
        // 
        // rateEdit
        // 
        this.rateEdit.AutoHeight = false;
        this.rateEdit.Name = StringTable.ains(1114641276);
        // 
        // colAmount
        // 
        this.colAmount.AppearanceCell.Options.UseTextOptions = true;
        this.colAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.colAmount.AppearanceHeader.Options.UseTextOptions = true;
        this.colAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colAmount.Caption = StringTable.ains(1114698715);
        this.colAmount.ColumnEdit = this.amountEdit;
        this.colAmount.FieldName = StringTable.ains(1114955536);
        this.colAmount.Name = StringTable.ains(1115597179);
        this.colAmount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colAmount.OptionsFilter.AllowAutoFilter = false;
        this.colAmount.OptionsFilter.AllowFilter = false;
        this.colAmount.Visible = true;
        this.colAmount.VisibleIndex = 6;
        this.colAmount.Width = 147;
        // 
        // amountEdit
        // 
        this.amountEdit.AutoHeight = false;
        this.amountEdit.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.amountEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.amountEdit.Mask.EditMask = StringTable.ains(1114674954);
        this.amountEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.amountEdit.Name = StringTable.ains(1115597153);
        // 
        // bottomPanel
        // 
        this.bottomPanel.Controls.Add(this.clearButton);
        this.bottomPanel.Controls.Add(this.noticeLabel);
        this.bottomPanel.Controls.Add(this.deleteButton);
        this.bottomPanel.Controls.Add(this.buttonPanel);
        this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.bottomPanel.Location = new System.Drawing.Point(0, 426);
        this.bottomPanel.Name = StringTable.ains(1114686880);
        this.bottomPanel.Size = new System.Drawing.Size(781, 70);
        this.bottomPanel.TabIndex = 2;
        // 
        // clearButton
        // 
        this.clearButton.Location = new System.Drawing.Point(93, 3);
        this.clearButton.Name = StringTable.ains(1115597076);
        this.clearButton.Size = new System.Drawing.Size(123, 23);
        this.clearButton.TabIndex = 1;
        this.clearButton.TabStop = false;
        this.clearButton.Text = StringTable.ains(1115599071);
        this.clearButton.Click += new System.EventHandler(this.ClearButton_Click);
        // 
        // noticeLabel
        // 
        this.noticeLabel.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.noticeLabel.Appearance.ForeColor = System.Drawing.Color.Firebrick;
        this.noticeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.noticeLabel.Location = new System.Drawing.Point(222, 9);
        this.noticeLabel.Name = StringTable.ains(1114694202);
        this.noticeLabel.Size = new System.Drawing.Size(550, 13);
        this.noticeLabel.TabIndex = 2;
        this.noticeLabel.Text = StringTable.ains(1114678098);
        this.noticeLabel.Visible = false;
        // 
        // deleteButton
        // 
        this.deleteButton.Location = new System.Drawing.Point(6, 3);
        this.deleteButton.Name = StringTable.ains(1114641730);
        this.deleteButton.Size = new System.Drawing.Size(81, 23);
        this.deleteButton.TabIndex = 0;
        this.deleteButton.TabStop = false;
        this.deleteButton.Text = StringTable.ains(1114641783);
        this.deleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
        // 
        // buttonPanel
        // 
        this.buttonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.buttonPanel.Controls.Add(this.importButton);
        this.buttonPanel.Controls.Add(this.refreshButton);
        this.buttonPanel.Controls.Add(this.rightPanel);
        this.buttonPanel.Controls.Add(this.saveButton);
        this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.buttonPanel.Location = new System.Drawing.Point(0, 34);
        this.buttonPanel.Name = StringTable.ains(1114701104);
        this.buttonPanel.Size = new System.Drawing.Size(781, 36);
        this.buttonPanel.TabIndex = 3;
        // 
        // importButton
        // 
        this.importButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114795027))));
        this.importButton.Location = new System.Drawing.Point(244, 6);
        this.importButton.Name = StringTable.ains(1114795065);
        this.importButton.Size = new System.Drawing.Size(102, 24);
        this.importButton.TabIndex = 2;
        this.importButton.Text = StringTable.ains(1114795049);
        this.importButton.Click += new System.EventHandler(this.ImportButton_Click);
        // 
        // refreshButton
        // 
        this.refreshButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114677104))));
        this.refreshButton.Location = new System.Drawing.Point(96, 6);
        this.refreshButton.Name = StringTable.ains(1114677093);
        this.refreshButton.Size = new System.Drawing.Size(84, 24);
        this.refreshButton.TabIndex = 1;
        this.refreshButton.Text = StringTable.ains(1114684971);
        this.refreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
        // 
        // rightPanel
        // 
        this.rightPanel.Controls.Add(this.closeButton);
        this.rightPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.rightPanel.Location = new System.Drawing.Point(679, 0);
        this.rightPanel.Name = StringTable.ains(1114701308);
        this.rightPanel.Size = new System.Drawing.Size(102, 36);
        this.rightPanel.TabIndex = 3;
        // 
        // closeButton
        // 
        this.closeButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114686932))));
        this.closeButton.Location = new System.Drawing.Point(12, 6);
        this.closeButton.Name = StringTable.ains(1114686969);
        this.closeButton.Size = new System.Drawing.Size(84, 24);
        this.closeButton.TabIndex = 0;
        this.closeButton.Text = StringTable.ains(1114686952);
        this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
        // 
        // saveButton
        // 
        this.saveButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114684967))));
        this.saveButton.Location = new System.Drawing.Point(6, 6);
        this.saveButton.Name = StringTable.ains(1114676547);
        this.saveButton.Size = new System.Drawing.Size(84, 24);
        this.saveButton.TabIndex = 0;
        this.saveButton.Text = StringTable.ains(1114676595);
        this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
        // 
        // transferButton
        // 
        this.transferButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115599097))));
        this.transferButton.Location = new System.Drawing.Point(239, 10);
        this.transferButton.Name = StringTable.ains(1115599072);
        this.transferButton.Size = new System.Drawing.Size(107, 24);
        this.transferButton.TabIndex = 8;
        this.transferButton.Text = StringTable.ains(1115598993);
        this.transferButton.Click += new System.EventHandler(this.TransferButton_Click);
        // 
        // MonthlyEntryForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(781, 496);
        this.Controls.Add(this.entryGrid);
        this.Controls.Add(this.bottomPanel);
        this.Controls.Add(this.topPanel);
        this.Name = StringTable.ains(1115598979);
        this.Text = StringTable.ains(1115599030);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
        this.Load += new System.EventHandler(this.OnFormLoad);
        ((System.ComponentModel.ISupportInitialize)(this.codeLookUp.Properties)).EndInit();
        this.topPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.modeRadioGroup.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.entryGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.entryView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.accountLookUpEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.rateEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountEdit)).EndInit();
        this.bottomPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
        this.buttonPanel.ResumeLayout(false);
        this.rightPanel.ResumeLayout(false);
        this.ResumeLayout(false);

    }
    #endregion
    #region Private Attributes
    private LabelControl codeLabel;
    private LookUpEdit codeLookUp;
    private SimpleButton searchButton;
    private Panel topPanel;
    private GridControl entryGrid;
    private DevExpress.XtraGrid.Views.Grid.GridView entryView;
    private GridColumn colOriginalCode;
    private GridColumn colStatus;
    private GridColumn colStartDate;
    private GridColumn colEndDate;
    private GridColumn colCurrency;
    /// <summary>
    /// Read-only in the grid. Its value comes from account changes through rateCache, or is set to
    /// 1 by ValidateRow for the local currency.
    /// </summary>
    private GridColumn colRate;
    private GridColumn colAmount;
    private RepositoryItemTextEdit amountEdit;
    private Panel bottomPanel;
    private PanelControl buttonPanel;
    private SimpleButton refreshButton;
    private Panel rightPanel;
    private SimpleButton closeButton;
    private SimpleButton saveButton;
    /// <summary>
    /// Its AllowEdit is switched by FocusedRowChanged and ValidateRow, so a code can only be typed
    /// on the new-item row.
    /// </summary>
    private GridColumn colCode;
    private LabelControl periodLabel;
    private GridColumn colAccount;
    private RepositoryItemLookUpEdit accountLookUpEdit;
    private RepositoryItemTextEdit rateEdit;
    private SimpleButton deleteButton;
    private LabelControl noticeLabel;
    private SimpleButton importButton;
    private SimpleButton clearButton;
    private RadioGroup modeRadioGroup;
    private RepositoryItemDateEdit dateEdit;
    private SimpleButton transferButton;
    #endregion
}
