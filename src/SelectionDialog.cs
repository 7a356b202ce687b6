/*
 * A modal dialog whose buttons set a status code and close it. ShowSelectionDialog returns that
 * code: 0 for Close, 2 for Run, and 1 when the OK checks pass. After OK, GetSelectedIndex and
 * GetSelectedValue give the chosen index and text.
 */
using System;
using DevExpress.XtraEditors;

public sealed partial class SelectionDialog : XtraForm
{

    private int mInReviewYesAppsStatus;

    /// <summary>
    /// Stays at -1 until the OK path succeeds.
    /// </summary>
    private int mInReviewYesAppsStatusButtonIndex = -1;

    private string mStrAppsPath = string.Empty;

    public SelectionDialog()
    {
        InitializeComponent();
    }

    public int GetSelectedIndex()
    {
        return mInReviewYesAppsStatusButtonIndex;
    }

    public string GetSelectedValue()
    {
        return mStrAppsPath;
    }

    /// <summary>
    /// Closing the window with its own close box leaves the status at its last value, which is 0 on
    /// a new dialog.
    /// </summary>
    public int ShowSelectionDialog()
    {
        ShowDialog();
        return mInReviewYesAppsStatus;
    }

    private void InitialLabelWarning()
    {
        lblMsg.Text = "iPos application has been updated version, unable to roll back to the previous version.";
    }

    private void lblWarning_Load(object sender, EventArgs e)
    {
        InitialLabelWarning();
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
        ImportDialog2 lImportDialog = new ImportDialog2(AppSettings.ServerName, AppSettings.ServerPort);
        lImportDialog.SetRunning(false);
        // Unless GetMaxLength is 1 and GetSelectedIndex is 0, the click returns and this dialog
        // stays open.
        if (lImportDialog.GetMaxLength() != 1)
        {
            return;
        }
        if (lImportDialog.GetSelectedIndex() != 0)
        {
            return;
        }
        mInReviewYesAppsStatusButtonIndex = 0;
        mStrAppsPath = lImportDialog.GetSelectedText();

        mInReviewYesAppsStatus = 1;
        this.Close();
    }

    private void btnRun_Click(object sender, EventArgs e)
    {
        mInReviewYesAppsStatus = 2;
        this.Close();
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
        mInReviewYesAppsStatus = 0;
        this.Close();
    }
}
