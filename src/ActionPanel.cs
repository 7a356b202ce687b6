using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;

/// <summary>
/// The program's main window: the MDI parent that the program's windows attach to. Launcher runs
/// it; the other windows reach it through GetInstance.
/// </summary>
public sealed class ActionPanel : DevExpress.XtraEditors.XtraForm
{
    private static ActionPanel instance;

    private System.ComponentModel.IContainer components;
    private BarManager barManager;
    private Bar mainBar;
    public BarButtonItem PrintCapacityLogItem;
    public BarButtonItem ChitSpitLogItem;
    public BarButtonItem TillOptionItem;
    private MenuStrip windowMenu;
    // The background workers that run while the main window is open.
    private AlertMonitor alertMonitor;
    private ReminderMonitor reminderMonitor;
    private BackgroundLogger backgroundLogger;

    /// <summary>
    /// The windows that no other window opens, by kind: the main window's menu opens each of them as
    /// a child of the main window. (Windows that need a caller's values, and dialogs, are opened by
    /// the windows that use them.)
    /// </summary>
    private static readonly KeyValuePair<string, Type[]>[] windowGroups = {
        new KeyValuePair<string, Type[]>("Entry", new Type[] {
            typeof(AccountEditForm), typeof(AccrualForm), typeof(ActivityForm),
            typeof(AdjustmentEntryForm), typeof(DataEntryForm), typeof(DateEditForm),
            typeof(DocumentEditForm), typeof(DocumentManagerForm), typeof(EntryEditForm6),
            typeof(EntryEditForm7), typeof(EntryEditorForm), typeof(EntryEditorForm3),
            typeof(JournalForm), typeof(MonthlyEntryForm), typeof(ReceiptForm),
            typeof(RecordEditForm2), typeof(RecordEditForm3), typeof(RecordEditForm6),
            typeof(RecordEditForm7), typeof(ScheduleEditorForm), typeof(UserEditForm),
            typeof(YearlyClosingForm) }),
        new KeyValuePair<string, Type[]>("Lists", new Type[] {
            typeof(DataTabsForm), typeof(InterfaceSelectForm), typeof(ItemBrowserForm),
            typeof(LedgerForm2), typeof(LedgerListForm), typeof(MonthlyDataForm),
            typeof(MonthlyLedgerForm), typeof(PageBrowserForm), typeof(RecordBrowserForm3),
            typeof(RecordBrowserForm5), typeof(RecordListForm2), typeof(RecordListForm7), typeof(RecordListForm8),
            typeof(RecordsForm), typeof(ReportSearchForm), typeof(TableBrowserForm),
            typeof(TransactionListForm), typeof(TransactionsForm) }),
        new KeyValuePair<string, Type[]>("Reports", new Type[] {
            typeof(DateRangeReportForm3), typeof(DateRangeReportForm4), typeof(DateRangeReportForm5),
            typeof(FilterReportForm), typeof(HourlyReportForm), typeof(MonthlyReportForm),
            typeof(MonthlyReportForm2), typeof(MonthlyReportForm3), typeof(MonthlyReportForm4),
            typeof(MonthlyReportForm5), typeof(PayrollReportForm), typeof(PeriodReportForm2),
            typeof(PeriodReportForm3), typeof(ReportDateRangeForm), typeof(ReportFilterForm2),
            typeof(ReportFilterForm3), typeof(ReportFilterForm4), typeof(ReportFilterForm5),
            typeof(ReportFilterForm6), typeof(ReportFilterForm8), typeof(ReportFilterForm9),
            typeof(ReportFilterForm10), typeof(ReportFilterForm12), typeof(ReportFilterForm13),
            typeof(ReportFilterForm14), typeof(ReportFilterForm15), typeof(ReportForm2),
            typeof(ReportForm3), typeof(ReportForm4), typeof(ReportForm5), typeof(ReportForm7),
            typeof(ReportForm9), typeof(ReportForm11), typeof(quanoNia.ReportForm15), typeof(ReportForm16),
            typeof(ReportForm18), typeof(ReportForm20), typeof(ReportForm21), typeof(ReportForm22),
            typeof(ReportForm23), typeof(ReportForm24), typeof(ReportForm25), typeof(ReportForm26),
            typeof(ReportForm27), typeof(quanonia.ReportForm29), typeof(ReportForm31), typeof(ReportForm32),
            typeof(SalesReportForm), typeof(SiteReportForm), typeof(YearlyReportForm),
            typeof(YearReportForm) }),
        new KeyValuePair<string, Type[]>("Import and export", new Type[] {
            typeof(ExcelImportForm), typeof(ExportForm), typeof(ImportForm3), typeof(ImportForm4),
            typeof(ImportForm5), typeof(ImportForm6), typeof(ImportForm7), typeof(ImportForm8),
            typeof(ReportExportForm2) }),
        new KeyValuePair<string, Type[]>("Settings", new Type[] {
            typeof(LookUpSettingsForm), typeof(MainForm), typeof(PatchForm), typeof(ProgressDialog),
            typeof(ReportSetupForm), typeof(SettingsForm), typeof(SettingsForm2), typeof(SetupForm),
            typeof(SetupForm2) })
    };

    /// <summary>
    /// The windows that take a mode, by kind: the menu offers each once for every mode that its own
    /// code tests, and opens it with that mode.
    /// </summary>
    private static readonly Tuple<string, Type, string>[] windowModes = {
        Mode("Entry", typeof(DocumentEditForm4), DocumentTypes.DocumentEdit4A),
        Mode("Entry", typeof(DocumentEditForm4), DocumentTypes.DocumentEdit4B),
        Mode("Entry", typeof(DocumentEditForm4), DocumentTypes.ExtraHours),
        Mode("Entry", typeof(DocumentEditForm4), DocumentTypes.ExtraHoursClaim),
        Mode("Entry", typeof(DocumentEditForm4), DocumentTypes.Primary),
        Mode("Entry", typeof(DocumentEditForm4), DocumentTypes.Secondary),
        Mode("Lists", typeof(PageListForm), ActionKeys.LedgerEntryFirstList),
        Mode("Lists", typeof(PageListForm), ActionKeys.LedgerEntrySecondList),
        Mode("Lists", typeof(PageListForm), ActionKeys.LedgerEntry4List),
        Mode("Lists", typeof(RecordBrowserForm4), ActionKeys.RecordEdit5FirstList),
        Mode("Lists", typeof(RecordBrowserForm4), ActionKeys.RecordEdit5SecondList),
        Mode("Lists", typeof(RecordListForm6), StringTable.ains(1115017981)),
        Mode("Lists", typeof(RecordListForm6), StringTable.ains(1115017954)),
        Mode("Reports", typeof(DateRangeReportForm), StringTable.GetString(1115017912)),
        Mode("Reports", typeof(DateRangeReportForm), StringTable.GetString(1115017907)),
        Mode("Reports", typeof(DateRangeReportForm), StringTable.GetString(1115017902)),
        Mode("Reports", typeof(DateRangeReportForm2), StringTable.ains(1115082571)),
        Mode("Reports", typeof(DateRangeReportForm2), StringTable.ains(1115082615)),
        Mode("Reports", typeof(PeriodReportForm), StringTable.ains(1115054131)),
        Mode("Reports", typeof(PeriodReportForm), StringTable.ains(1115054281)),
        Mode("Reports", typeof(ReportFilterForm), DocumentTypes.KeyGroupB),
        Mode("Reports", typeof(ReportFilterForm), DocumentTypes.KeyGroupC),
        Mode("Reports", typeof(ReportFilterForm), StringTable.Get(1114925504)),
        Mode("Reports", typeof(ReportFilterForm), DocumentTypes.KeyGroupA),
        Mode("Reports", typeof(ReportFilterForm7), "RPT_SALES_STAFF"),
        Mode("Reports", typeof(ReportFilterForm7), "RPT_SALES_ITEM"),
        Mode("Reports", typeof(ReportFilterForm11), "10"),
        Mode("Reports", typeof(ReportFilterForm11), "40"),
        Mode("Reports", typeof(ReportForm), StringTable.ains(1114679971)),
        Mode("Reports", typeof(ReportForm), StringTable.ains(1115018074)),
        Mode("Reports", typeof(ReportForm6), StringTable.Get(1114913686)),
        Mode("Reports", typeof(ReportForm6), StringTable.Get(1114913729)),
        Mode("Reports", typeof(ReportForm6), StringTable.Get(1115017960)),
        Mode("Reports", typeof(ReportForm8), StringTable.ains(1114680130)),
        Mode("Reports", typeof(ReportForm8), StringTable.ains(1114680911)),
        Mode("Reports", typeof(ReportForm10), StringTable.ains(1114680130)),
        Mode("Reports", typeof(ReportForm10), StringTable.ains(1114680911)),
        // ReportForm13 stores its mode and reads it nowhere: one item, with the mode its field starts with.
        Mode("Reports", typeof(ReportForm13), "9"),
        Mode("Reports", typeof(ReportForm14), StringTable.ains(1115054131)),
        Mode("Reports", typeof(ReportForm14), StringTable.ains(1115054281)),
        Mode("Reports", typeof(ReportForm17), StringTable.Get(1114677674)),
        Mode("Reports", typeof(ReportForm17), StringTable.Get(1114680952)),
        Mode("Reports", typeof(ReportForm19), "mn"),
        Mode("Reports", typeof(ReportForm19), "mk"),
        Mode("Reports", typeof(SearchResultsForm), StringTable.Get(1114698946)),
        Mode("Reports", typeof(SearchResultsForm), StringTable.Get(1114699693)),
        Mode("Reports", typeof(SearchResultsForm), StringTable.Get(1114840329)),
        Mode("Import and export", typeof(ReportExportForm3), "V"),
        Mode("Import and export", typeof(ReportExportForm3), "S"),
    };

    /// <summary>
    /// The jobs that no window runs, by kind: the menu runs each with the main window as owner.
    /// </summary>
    private static readonly Tuple<string, string, Action<ActionPanel>>[] jobs = {
        Job("Import and export", "BatchImporter", owner =>
        {
            // The user picks the file to import.
            string[] files = PickFiles(owner, false);
            if (files != null)
            {
                new BatchImporter(ConfigValues.Session, owner, new FilterState(), files[0]).RunImport();
            }
        }),
        Job("Import and export", "BatchProcessor3", owner =>
        {
            // The run checks and enters the picked files; the first one names the batch.
            string[] files = PickFiles(owner, true);
            if (files != null)
            {
                BatchProgressForm window = new BatchProgressForm();
                owner.StartWorker(window, () => new BatchProcessor3(ConfigValues.Session, window, new FilterState(), files[0]).RunBatch(new ArrayList(files)));
            }
        }),
        Job("Import and export", "BatchImporter2", owner =>
        {
            string[] files = PickFiles(owner, false);
            if (files != null)
            {
                BatchProgressForm window = new BatchProgressForm();
                BatchImporter2 importer = new BatchImporter2(ConfigValues.Session, window, new FilterState(), files[0]);
                // The keys are read from the database.
                importer.SetRefreshFirst(true);
                owner.StartWorker(window, importer.Run);
            }
        }),
        Job("Import and export", "ValidationRunner", owner =>
        {
            string[] files = PickFiles(owner, false);
            if (files != null)
            {
                BatchProgressForm window = new BatchProgressForm();
                owner.StartWorker(window, new ValidationRunner(ConfigValues.Session, window, new FilterState(), files[0]).Run);
            }
        }),
        Job("Import and export", "ReportBuilder3", owner =>
        {
            string[] files = PickFiles(owner, false);
            if (files != null)
            {
                SalesImportProgressForm window = new SalesImportProgressForm();
                window.Show(owner);
                new ReportBuilder3(ConfigValues.Session, window, new FilterState(), files[0]).BuildReport();
            }
        }),
        Job("Import and export", "BatchChecker", owner =>
        {
            // The user enters the code of the database to check, then picks its folder. No code
            // gives the script pairs (DatabaseMaintenance.ScriptPair) to check one by one, so the
            // run takes none and runs the checks of the whole database.
            LookupForm5 window = new LookupForm5();
            string folder;
            if (window.ShowDialog(owner) == DialogResult.OK && (folder = PickFolder(owner)) != null)
            {
                owner.StartWorker(window, () => new BatchChecker(ConfigValues.Session, window, new FilterState(), folder).RunCheck(new ArrayList()));
            }
        }),
        Job("Import and export", "BatchProcessor2", owner =>
        {
            string folder = PickFolder(owner);
            if (folder != null)
            {
                BatchProcessor2 processor = new BatchProcessor2(ConfigValues.Session, owner, new FilterState(), folder);
                // The item names are read from the database.
                processor.SetReloadFlag(true);
                owner.StartWorker(owner, processor.Run);
            }
        }),
        Job("Import and export", "VoucherProcessor", owner =>
        {
            string folder = PickFolder(owner);
            if (folder != null)
            {
                new VoucherProcessor(ConfigValues.Session, owner, new FilterState(), folder).ProcessVoucher();
            }
        }),
        Job("Import and export", "ExportJob", owner =>
        {
            // The log the job keeps is shown with its result when it ends.
            MessageLog log = new MessageLog();
            string result;
            new ExportJob(log).Generate(out result);
            MessageBox.Show(owner, string.Join(Environment.NewLine, log.Lines) + Environment.NewLine + result, AppInfo.Title);
        }),
        Job("Import and export", "ReportExporter", owner => new ReportExporter(owner).ShowStatusForm()),
        Job("Settings", "DatabasePatcher", owner =>
        {
            // The templates go into place before the connections open, and the patch runs only
            // on open connections (OpenConnection reports its own failure).
            DatabasePatcher patcher = new DatabasePatcher();
            patcher.CekLokasiFileConfig();
            if (patcher.OpenConnection() == 0)
            {
                patcher.PatchDatabase();
            }
        }),
    };

    /// <summary>
    /// Cleared by a window that ends the program itself, before it exits.
    /// </summary>
    public bool ProgramNotEndedByWindow = true;

    public ActionPanel()
    {
        instance = this;
        InitializeComponent();
        // An error that a window leaves unhandled goes to the program's own handler (Mono would
        // end the program's loop instead).
        Application.ThreadException += new ThreadExceptionHandler().OnThreadException;
    }

    public static ActionPanel GetInstance()
    {
        return instance;
    }

    /// <summary>
    /// Called by a window whose work changes what the main window shows; it redraws the window.
    /// </summary>
    public void UpdatePanel(int panel)
    {
        Refresh();
    }

    protected override void OnShown(EventArgs e)
    {
        base.OnShown(e);
        foreach (Form form in Application.OpenForms)
        {
            if (form is SplashForm)
            {
                form.Close();
                break;
            }
        }
        // The monitors open their own connection from the session that the sign-in sets, so the
        // workers start only once it is set; one that fails to start is reported.
        if (ConfigValues.Session != null)
        {
            RunReported(() => (alertMonitor = new AlertMonitor(this)).Start());
            RunReported(() => (reminderMonitor = new ReminderMonitor(this)).Start());
            RunReported(() => (backgroundLogger = new BackgroundLogger()).StartWorker());
        }
    }

    /// <summary>
    /// Opens the window of the clicked menu item as a child of the main window. A window that fails
    /// while it is made or loaded (for example without its database) is reported and closed.
    /// </summary>
    private void OpenWindow(object sender, EventArgs e)
    {
        Form form = null;
        try
        {
            object tag = ((ToolStripItem)sender).Tag;
            Tuple<string, Type, string> mode = tag as Tuple<string, Type, string>;
            form = (Form)(mode == null ? Activator.CreateInstance((Type)tag) : Activator.CreateInstance(mode.Item2, mode.Item3));
            form.MdiParent = this;
            form.Show();
        }
        catch (Exception ex)
        {
            Exception cause = ex is System.Reflection.TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
            ShowError(cause.Message);
            if (form != null)
            {
                form.Dispose();
            }
        }
    }

    /// <summary>
    /// Runs the job of the clicked menu item.
    /// </summary>
    private void RunJob(object sender, EventArgs e)
    {
        Tuple<string, string, Action<ActionPanel>> job = (Tuple<string, string, Action<ActionPanel>>)((ToolStripItem)sender).Tag;
        RunReported(() => job.Item3(this));
    }

    /// <summary>
    /// Runs work of the main window's own; a failure is reported as a window's failure is.
    /// </summary>
    private void RunReported(Action work)
    {
        try
        {
            work();
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
        }
    }

    /// <summary>
    /// Reports a failure of a window, a job or a worker over the main window.
    /// </summary>
    private void ShowError(string message)
    {
        MessageBox.Show(this, message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    /// <summary>
    /// Asks for the file (or files) that a job reads; null when the user cancels.
    /// </summary>
    private static string[] PickFiles(IWin32Window owner, bool several)
    {
        using (OpenFileDialog source = new OpenFileDialog { Multiselect = several })
        {
            return source.ShowDialog(owner) == DialogResult.OK ? source.FileNames : null;
        }
    }

    /// <summary>
    /// Asks for the folder that a job reads; null when the user cancels.
    /// </summary>
    private static string PickFolder(IWin32Window owner)
    {
        using (FolderBrowserDialog folder = new FolderBrowserDialog())
        {
            return folder.ShowDialog(owner) == DialogResult.OK ? folder.SelectedPath : null;
        }
    }

    /// <summary>
    /// Shows a worker's window and runs the worker on a thread of its own, as the workers that
    /// update their window through Invoke are written to run; a failure is reported as a job's is.
    /// </summary>
    private void StartWorker(Form window, Action run)
    {
        if (window != this)
        {
            window.Show(this);
        }
        Thread worker = new Thread(() =>
        {
            try
            {
                run();
            }
            catch (Exception ex)
            {
                BeginInvoke(new Action(() => ShowError(ex.Message)));
            }
        });
        worker.IsBackground = true;
        worker.Start();
    }

    private static Tuple<string, Type, string> Mode(string group, Type window, string mode)
    {
        return Tuple.Create(group, window, mode);
    }

    private static Tuple<string, string, Action<ActionPanel>> Job(string group, string name, Action<ActionPanel> run)
    {
        return Tuple.Create(group, name, run);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
            // Their threads would keep the program running after the main window has closed.
            alertMonitor?.Stop();
            reminderMonitor?.Stop();
            backgroundLogger?.StopWorker();
            if (instance == this)
            {
                instance = null;
            }
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.barManager = new BarManager(this.components);
        this.mainBar = new Bar();
        this.PrintCapacityLogItem = new BarButtonItem();
        this.ChitSpitLogItem = new BarButtonItem();
        this.TillOptionItem = new BarButtonItem();
        ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
        this.SuspendLayout();
        // 
        // barManager
        // 
        this.barManager.Bars.AddRange(new Bar[] { this.mainBar });
        this.barManager.Form = this;
        this.barManager.Items.AddRange(new BarItem[] { this.PrintCapacityLogItem, this.ChitSpitLogItem, this.TillOptionItem });
        // 
        // mainBar
        // 
        this.mainBar.BarName = "MainBar";
        this.mainBar.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.PrintCapacityLogItem),
            new LinkPersistInfo(this.ChitSpitLogItem),
            new LinkPersistInfo(this.TillOptionItem)});
        this.mainBar.Text = "MainBar";
        // 
        // PrintCapacityLogItem
        // 
        this.PrintCapacityLogItem.Caption = "Print Capacity Log";
        this.PrintCapacityLogItem.Id = 0;
        this.PrintCapacityLogItem.Name = "agrb";
        // 
        // ChitSpitLogItem
        // 
        this.ChitSpitLogItem.Caption = "Chit Spit Log";
        this.ChitSpitLogItem.Id = 1;
        this.ChitSpitLogItem.Name = "agqp";
        // 
        // TillOptionItem
        // 
        this.TillOptionItem.Caption = "Till Option";
        this.TillOptionItem.Id = 2;
        this.TillOptionItem.Name = "agqo";
        // 
        // windowMenu
        // 
        this.windowMenu = new MenuStrip();
        this.windowMenu.Name = "windowMenu";
        foreach (KeyValuePair<string, Type[]> group in windowGroups)
        {
            ToolStripMenuItem groupItem = new ToolStripMenuItem(group.Key);
            foreach (Type windowType in group.Value)
            {
                ToolStripItem windowItem = groupItem.DropDownItems.Add(windowType.Name, null, this.OpenWindow);
                windowItem.Tag = windowType;
            }
            foreach (Tuple<string, Type, string> mode in windowModes)
            {
                if (mode.Item1 == group.Key)
                {
                    groupItem.DropDownItems.Add(mode.Item2.Name + " " + mode.Item3, null, this.OpenWindow).Tag = mode;
                }
            }
            foreach (Tuple<string, string, Action<ActionPanel>> job in jobs)
            {
                if (job.Item1 == group.Key)
                {
                    groupItem.DropDownItems.Add(job.Item2, null, this.RunJob).Tag = job;
                }
            }
            this.windowMenu.Items.Add(groupItem);
        }
        // 
        // ActionPanel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(1024, 700);
        this.Controls.Add(this.windowMenu);
        this.IsMdiContainer = true;
        this.MainMenuStrip = this.windowMenu;
        this.Name = "ActionPanel";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = AppInfo.Title;
        this.WindowState = FormWindowState.Maximized;
        ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
