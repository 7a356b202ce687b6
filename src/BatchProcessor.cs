/*
 * Runs a batch import and routes every cursor change and message box through ownerForm.Invoke.
 * Process stops after a message if FieldValidator's Commit or ValidateBasic returns nonzero.
 * Otherwise it builds a FilterState on filePath, hands it to DataLookup, reads the office code and
 * runs three lookup steps for each pending item, counting the steps that report a positive count.
 * It then releases the filter, closes the connection, saves filePath to user settings when nothing
 * was counted, clears pendingItems and shows the result.
 */
using System;
using System.Windows.Forms;
using System.Collections;

using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;

sealed class BatchProcessor
{
    XtraForm ownerForm;
    DatabaseConnection connection;
    /// <summary>
    /// Item keys for the lookup steps. SetPendingItems must supply them before Process, which
    /// enumerates them as strings and clears the list at the end.
    /// </summary>
    ArrayList pendingItems;
    bool enabled = false;
    private string filePath = string.Empty;
    FilterState filterState = new FilterState();

    public BatchProcessor(DatabaseConnection dbConnection, XtraForm owner, FilterState filter, string path)
    {
        ownerForm = owner;
        filterState = filter;
        filePath = path;
        connection = dbConnection;
    }

    public void SetEnabled(bool value) { enabled = value; }
    public void SetPendingItems(ArrayList items) { pendingItems = items; }

    public void Process()
    {
        string info;
        int w;
        int nCount = 0;

        FieldValidator oIAF;
        DataLookup oIMPORT;
        double nVal = 0;
        double nMax = 0;

        string strErr = string.Empty;
        string strMsg = string.Empty;
        int nNo = 0;

        nVal = 0;
        // Throws NullReferenceException if SetPendingItems was never given a list.
        nMax = pendingItems.Count;
        nNo = 0;

        ownerForm.Invoke(new UiCallback(delegate()
        {
            ownerForm.Cursor = Cursors.WaitCursor;
        }));

        string connectError = string.Empty;

        oIAF = new FieldValidator(connection);
        // A nonzero Commit result ends the run before any filter or lookup object is created.
        if (oIAF.Commit(filePath) != 0)
        {
            strMsg = StringTable.ains(1115408281);
            ownerForm.Invoke(new UiCallback(delegate()
            {
                MessageBox.Show(strMsg, StringTable.ains(1114675907), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }));

            return;
        }

        if (oIAF.ValidateBasic(out connectError) != 0) //Connect DB ไม่ได้
        {
            strMsg = StringTable.ains(1115408304) + connectError;
            ownerForm.Invoke(new UiCallback(delegate()
            {
                MessageBox.Show(strMsg, StringTable.ains(1114675907), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }));
            return;
        }

        strErr = StringTable.ains(1115407433);
        ownerForm.Invoke(new UiCallback(delegate()
        {
            System.Windows.Forms.MessageBox.Show(strErr, StringTable.ains(1114675907), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
        }));

        // The validator is dropped once both checks pass, before the FilterState used by the
        // import is built.
        oIAF.Reset(); oIAF = null;

        FilterState oFL;

        oFL = new FilterState(filePath);
        // The filter is opened, connected and applied in this order before DataLookup receives it.
        oFL.Open(filePath);
        oFL.Connect();
        oFL.Apply();

        oIMPORT = new DataLookup(connection, oFL);

        info = string.Empty;
        strErr = oIMPORT.ReadValue(AppSettings.OfficeCode, string.Empty, out w);
        // w reports a count for one step, and any positive value adds exactly one to nCount. For
        // example, with the office code at w=0 and two items where only BuildInsertScript returns
        // w=3, nCount ends at 2.
        if (w > 0) nCount = nCount + 1;
        if (!strErr.Equals(string.Empty))
        {
            info = info + StringTable.ains(1114674021) + strErr;
        }

        info = string.Empty;
        nVal = 0;
        // Errors from the three steps build up in info, each behind the same table prefix. info is
        // not reset inside the loop, so one item's errors also appear in later items' messages.
        foreach (string arg in pendingItems)
        {
            strErr = oIMPORT.ReadColumnValues(arg, out w);
            if (w > 0) nCount = nCount + 1;

            if (!strErr.Equals(string.Empty))
            {
                info = info + StringTable.ains(1114674021) + strErr;
            }


            strErr = oIMPORT.BuildUpdateScript(arg, out w);
            if (w > 0) nCount = nCount + 1;
            if (!strErr.Equals(string.Empty))
            {
                info = info + StringTable.ains(1114674021) + strErr;
            }

            strErr = oIMPORT.BuildInsertScript(arg, out w);
            if (w > 0) nCount = nCount + 1;
            if (!strErr.Equals(string.Empty))
            {
                info = info + StringTable.ains(1114674021) + strErr;
            }

            // nVal gives the one-based position of the current item in the per-item message.
            nVal = nVal + 1;
            if (info.Trim().Equals(string.Empty))
            {
                strErr = StringTable.ains(1115407387) + nVal.ToString() + StringTable.ains(1115407379) + arg + StringTable.ains(1115407419);
            }
            else
            {
                strErr = StringTable.ains(1115407387) + nVal.ToString() + StringTable.ains(1115407379) + arg + StringTable.ains(1115394276) + info;
            }

            ((ImportForm3)(object)ownerForm).Invoke(new UiCallback(delegate()
            {
                ownerForm.Cursor = Cursors.WaitCursor;
            }));
        }

        // The filter is released and the connection closed before the final report, whether or not
        // any step returned an error.
        oFL.Release();
        oFL = null;

        connection.Close5(true);


        // When no step counted anything, filePath is stored under a settings key. Load runs first,
        // then SaveValue, then Flush.
        if (nCount == 0)
        {
            strMsg = StringTable.ains(1115407406);

            UserSettings2 opor;
            opor = new UserSettings2();
            opor.Load();
            opor.SaveValue(StringTable.ains(1115407592), filePath);
            opor.Flush();

        }
        else
        {
            strMsg = StringTable.ains(1115407518);
        }

        // SetPendingItems stores the caller's reference, so this also empties the caller's list.
        pendingItems.Clear();

        ownerForm.Invoke(new UiCallback(delegate()
        {
            // Restores the cursor set to WaitCursor at the start, then shows the final message.
            ownerForm.Cursor = Cursors.Default;
            MessageBox.Show(strMsg, StringTable.ains(1114675907), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }));
    }

    /// <summary>
    /// Parameterless delegate that wraps each lambda passed to Invoke.
    /// </summary>
    delegate void UiCallback();

}
