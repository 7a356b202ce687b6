/*
 * Runs a three-page dialog. The Start page's button moves to the Log page, and that page's button
 * moves to the Progress page and runs a DatabaseUpdater that is given this form, so it can report
 * through the public ProgressBar, StatusLabel, ItemList and the Set and Add methods. Closing is
 * cancelled while closing is blocked and not yet allowed. QueryFirstValue reads one setting value
 * from the appset table through the session-bound QueryRunner.
 */
#region

using System;
using System.Collections;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using iResLib.Properties;

#endregion

public sealed partial class SetupForm2 : XtraForm
{
    private QueryRunner _queryRunner;
    private AppDataService _appDataService;
    private bool _closeAllowed;
    private bool _closeBlocked;

    #region Methods

    public SetupForm2()
    {
        InitializeComponent();
        // Both services are built on ConfigValues.Session, the same session that ShowChangeLog
        // later hands to DatabaseUpdater.
        _queryRunner = new QueryRunner(ConfigValues.Session);
        _appDataService = new AppDataService(ConfigValues.Session);
        ProgressBar.EditValue = 0;
    }

    public void SetProgressValue(int value)
    {
        ProgressBar.EditValue = value;
    }

    public void SetProgressMaximum(int value)
    {
        ProgressBar.Properties.Maximum = value;
    }

    public void SetCloseAllowed(bool value)
    {
        _closeAllowed = value;
    }

    public void SetCloseBlocked(bool value)
    {
        _closeBlocked = value;
    }

    public bool IsCloseBlocked()
    {
        return _closeBlocked;
    }

    public void AddItem(string msg)
    {
        ItemList.Items.Add(msg);
        // Selects and scrolls to the new last item, so the newest message stays in view as entries
        // arrive.
        ItemList.SetSelected(ItemList.Items.Count - 1, true);
        ItemList.MakeItemVisible(ItemList.Items.Count - 1);
    }

    private void Form_Load(object sender, EventArgs e)
    {
        FrmUpgrade_Load();
    }

    private void FrmUpgrade_Load()
    {
        // Only the RemoteCOM and Slave scopes replace the title, message and button image; every
        // other scope keeps the text and image set by the designer.
        if (AppSettings.SiteScope == AppSettings.ReportScope.RemoteCOM || AppSettings.SiteScope == AppSettings.ReportScope.Slave)
        {
            lblTitle.Text = StringTable.ains(1115363405);
            lblMessage.Text = StringTable.ains(1115363352);
            cmdRestore.Image = Resources.transfer_item_balik;
        }
    }

    private void ShowChangeLog()
    {
        new DatabaseUpdater(ConfigValues.Session, this, new FilterState(), StringTable.ains(1115392964)).Execute();
    }

    private void CloseButton_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void cmdRestore_Click(object sender, EventArgs e)
    {
        tabControl.SelectedTabPage = tabPageLog;
    }

    private void Form_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Closing is refused only when it is blocked and not allowed; for example, blocked true
        // with allowed false cancels, while blocked true with allowed true lets the form close.
        if (_closeBlocked && !_closeAllowed)
        {
            e.Cancel = true;
        }
    }

    private void btnViewLogs_Click(object sender, EventArgs e)
    {
        tabControl.SelectedTabPage = tabPageProgress;
        ShowChangeLog();
    }

    public string QueryFirstValue(string itemCode)
    {
        System.Data.DataTable dt = null;
        _queryRunner.SetSql("/*MySql- GetValue*/SELECT value FROM appset WHERE itemcode=@itemcode");
        // itemCode reaches the SQL only as the @itemcode parameter value, never by joining it into
        // the query text.
        _queryRunner.AddParameter("@itemcode", itemCode);
        _queryRunner.Query("select value from appset where itemcode=@itemcode", ref dt, true);
        string result = string.Empty;
        if (dt != null)
        {
            // Each row overwrites result, so when several rows match, the last row's value wins;
            // with no rows or a null table, result stays string.Empty.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                result = ValueConverter.ToText(dt.Rows[i]["value"]);
            }
        }

        dt = null;
        return result;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #endregion

    #region Members

    private XtraTabControl tabControl;
    private XtraTabPage tabPageStart;
    private SimpleButton cmdRestore;
    private XtraTabPage tabPageLog;
    private LabelControl lblTitle;
    private LabelControl lblMessage;
    private XtraTabPage tabPageProgress;
    private SimpleButton btnViewLogs;

    public ProgressBarControl ProgressBar;

    public LabelControl StatusLabel;

    public ListBoxControl ItemList;

    public SimpleButton CloseButton;

    private ArrayList _listCenters = new ArrayList();

    #endregion
}
