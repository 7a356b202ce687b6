/*
 * Checks a fixed list of 22 tables, one after another, through a single ConfigChecker and reports
 * each result to the ProgressDialog given to the constructor. For each table the name comes from
 * StringTable and CheckTable is called with it. A return of 0 counts as success and any other
 * value counts as failure. Each outcome goes to ShowStatus as the table name, then a success or
 * failure suffix, then the checker's message. The caller gets the number of failed checks and only
 * the last check's message, since every call overwrites it.
 */
using DevExpress.XtraEditors;
using DevExpress.Utils;
using System.Windows.Forms;

internal sealed class ComponentChecker
{
    /// <summary>
    /// Receives one status line per check; it must be non-null before RunChecks is called, as every
    /// check calls ShowStatus on it.
    /// </summary>
    private ProgressDialog progressDialog;

    /// <summary>
    /// Stores the dialog as given; nothing is checked here, so a null dialog only shows up once
    /// RunChecks calls ShowStatus.
    /// </summary>
    public ComponentChecker(ProgressDialog dialog)
    {
        progressDialog = dialog;
    }

    /// <summary>
    /// Runs the checks in a fixed order and does not stop when one fails, so all 22 run on every
    /// call. errorCount ends between 0 and 22. For example, if the third and seventeenth checks
    /// return non-zero and the rest return 0, errorCount is 2 and message holds whatever the
    /// twenty-second check wrote.
    /// </summary>
    public void RunChecks(out int errorCount, out string message)
    {
        message = string.Empty;
        // Holds the current table name, which each block uses for the CheckTable call and for both
        // status texts, so it must be set before that block's call.
        string tableTran = string.Empty;
        errorCount = 0;
        // One checker instance serves all 22 calls, so any state it keeps carries from one check
        // to the next.
        ConfigChecker dbCtx = new ConfigChecker();
        // Every block follows this pattern: fetch the table name, call CheckTable with a second
        // string, then report. The success and failure suffixes are the same in every block.
        tableTran = StringTable.Get(1114749089);
        // CheckTable fills message on both paths, and that text is appended to the status line
        // whether the check passed or failed.
        if (dbCtx.CheckTable(tableTran, StringTable.Get(1114749264), out message) == 0)
        {
            // A 0 return takes this branch and leaves errorCount unchanged.
            progressDialog.ShowStatus(tableTran + StringTable.Get(1114747763) + message);
        }
        else
        {
            // A non-zero return takes this branch: the failure suffix goes between the table name
            // and the message, and the error count rises by one.
            progressDialog.ShowStatus(tableTran + StringTable.Get(1114747747) + message);
            errorCount++;
        }
        tableTran = StringTable.Get(1114749263);
        if (dbCtx.CheckTable(tableTran, StringTable.Get(1114749296), out message) == 0)
        {
            progressDialog.ShowStatus(tableTran + StringTable.Get(1114747763) + message);
        }
        else
        {
            progressDialog.ShowStatus(tableTran + StringTable.Get(1114747747) + message);
            errorCount++;
        }
        tableTran = StringTable.Get(1114746895);
        if (dbCtx.CheckTable(tableTran, StringTable.Get(1114681173), out message) == 0)
        {
            progressDialog.ShowStatus(tableTran + StringTable.Get(1114747763) + message);
        }
        else
        {
            progressDialog.ShowStatus(tableTran + StringTable.Get(1114747747) + message);
            errorCount++;
        }
        tableTran = StringTable.Get(1114743022);
        if (dbCtx.CheckTable(tableTran, StringTable.Get(1114749281), out message) == 0)
        {
            progressDialog.ShowStatus(tableTran + StringTable.Get(1114747763) + message);
        }
        else
        {
            progressDialog.ShowStatus(tableTran + StringTable.Get(1114747747) + message);
            errorCount++;
        }
        tableTran = StringTable.Get(1114749212);
        if (dbCtx.CheckTable(tableTran, StringTable.Get(1114749184), out message) == 0)
        {
            progressDialog.ShowStatus(tableTran + StringTable.Get(1114747763) + message);
        }
        else
        {
            progressDialog.ShowStatus(tableTran + StringTable.Get(1114747747) + message);
            errorCount++;
        }
        tableTran = StringTable.Get(1114749244);
        if (dbCtx.CheckTable(tableTran, StringTable.Get(1114749281), out message) == 0)
        {
            progressDialog.ShowStatus(tableTran + StringTable.Get(1114747763) + message);
        }
        else
        {
            progressDialog.ShowStatus(tableTran + StringTable.Get(1114747747) + message);
            errorCount++;
        }
        tableTran = StringTable.Get(1114749216);
        if (dbCtx.CheckTable(tableTran, StringTable.Get(1114749281), out message) == 0)
        {
            progressDialog.ShowStatus(tableTran + StringTable.Get(1114747763) + message);
        }
        else
        {
            progressDialog.ShowStatus(tableTran + StringTable.Get(1114747747) + message);
            errorCount++;
        }
        tableTran = StringTable.Get(1114746930);
        if (dbCtx.CheckTable(tableTran, StringTable.Get(1114663320), out message) == 0)
        {
            progressDialog.ShowStatus(tableTran + StringTable.Get(1114747763) + message);
        }
        else
        {
            progressDialog.ShowStatus(tableTran + StringTable.Get(1114747747) + message);
            errorCount++;
        }
        tableTran = StringTable.Get(1114746918);
        if (dbCtx.CheckTable(tableTran, StringTable.Get(1114676363), out message) == 0)
        {
            progressDialog.ShowStatus(tableTran + StringTable.Get(1114747763) + message);
        }
        else
        {
            progressDialog.ShowStatus(tableTran + StringTable.Get(1114747747) + message);
            errorCount++;
        }
        tableTran = StringTable.Get(1114747082);
        if (dbCtx.CheckTable(tableTran, StringTable.Get(1114663403), out message) == 0)
        {
            progressDialog.ShowStatus(tableTran + StringTable.Get(1114747763) + message);
        }
        else
        {
            progressDialog.ShowStatus(tableTran + StringTable.Get(1114747747) + message);
            errorCount++;
        }
        tableTran = StringTable.Get(1114665182);
        if (dbCtx.CheckTable(tableTran, StringTable.Get(1114663214), out message) == 0)
        {
            progressDialog.ShowStatus(tableTran + StringTable.Get(1114747763) + message);
        }
        else
        {
            progressDialog.ShowStatus(tableTran + StringTable.Get(1114747747) + message);
            errorCount++;
        }
        // This block and the next three pass the same second argument to CheckTable and differ
        // only in the table name.
        tableTran = StringTable.Get(1114747656);
        if (dbCtx.CheckTable(tableTran, StringTable.Get(1114644440), out message) == 0)
        {
            progressDialog.ShowStatus(tableTran + StringTable.Get(1114747763) + message);
        }
        else
        {
            progressDialog.ShowStatus(tableTran + StringTable.Get(1114747747) + message);
            errorCount++;
        }
        tableTran = StringTable.Get(1114747848);
        if (dbCtx.CheckTable(tableTran, StringTable.Get(1114644440), out message) == 0)
        {
            progressDialog.ShowStatus(tableTran + StringTable.Get(1114747763) + message);
        }
        else
        {
            progressDialog.ShowStatus(tableTran + StringTable.Get(1114747747) + message);
            errorCount++;
        }
        tableTran = StringTable.Get(1114747687);
        if (dbCtx.CheckTable(tableTran, StringTable.Get(1114644440), out message) == 0)
        {
            progressDialog.ShowStatus(tableTran + StringTable.Get(1114747763) + message);
        }
        else
        {
            progressDialog.ShowStatus(tableTran + StringTable.Get(1114747747) + message);
            errorCount++;
        }
        tableTran = StringTable.Get(1114747711);
        if (dbCtx.CheckTable(tableTran, StringTable.Get(1114644440), out message) == 0)
        {
            progressDialog.ShowStatus(tableTran + StringTable.Get(1114747763) + message);
        }
        else
        {
            progressDialog.ShowStatus(tableTran + StringTable.Get(1114747747) + message);
            errorCount++;
        }
        tableTran = StringTable.Get(1114749399);
        if (dbCtx.CheckTable(tableTran, StringTable.Get(1114749434), out message) == 0)
        {
            progressDialog.ShowStatus(tableTran + StringTable.Get(1114747763) + message);
        }
        else
        {
            progressDialog.ShowStatus(tableTran + StringTable.Get(1114747747) + message);
            errorCount++;
        }
        // Uses the CheckTable overload that takes an empty second argument plus a true flag; two
        // later tables use the same form, and the result is handled exactly like the two-argument
        // calls.
        tableTran = StringTable.Get(1114749417);
        if (dbCtx.CheckTable(tableTran, string.Empty, true, out message) == 0)
        {
            progressDialog.ShowStatus(tableTran + StringTable.Get(1114747763) + message);
        }
        else
        {
            progressDialog.ShowStatus(tableTran + StringTable.Get(1114747747) + message);
            errorCount++;
        }
        tableTran = StringTable.Get(1114749342);
        if (dbCtx.CheckTable(tableTran, StringTable.Get(1114749314), out message) == 0)
        {
            progressDialog.ShowStatus(tableTran + StringTable.Get(1114747763) + message);
        }
        else
        {
            progressDialog.ShowStatus(tableTran + StringTable.Get(1114747747) + message);
            errorCount++;
        }
        tableTran = StringTable.Get(1114749360);
        if (dbCtx.CheckTable(tableTran, string.Empty, true, out message) == 0)
        {
            progressDialog.ShowStatus(tableTran + StringTable.Get(1114747763) + message);
        }
        else
        {
            progressDialog.ShowStatus(tableTran + StringTable.Get(1114747747) + message);
            errorCount++;
        }
        tableTran = StringTable.Get(1114749350);
        if (dbCtx.CheckTable(tableTran, string.Empty, true, out message) == 0)
        {
            progressDialog.ShowStatus(tableTran + StringTable.Get(1114747763) + message);
        }
        else
        {
            progressDialog.ShowStatus(tableTran + StringTable.Get(1114747747) + message);
            errorCount++;
        }
        // This check and the final one pass the same second argument.
        tableTran = StringTable.Get(1114752587);
        if (dbCtx.CheckTable(tableTran, StringTable.Get(1114655535), out message) == 0)
        {
            progressDialog.ShowStatus(tableTran + StringTable.Get(1114747763) + message);
        }
        else
        {
            progressDialog.ShowStatus(tableTran + StringTable.Get(1114747747) + message);
            errorCount++;
        }
        tableTran = StringTable.Get(1114742951);
        if (dbCtx.CheckTable(tableTran, StringTable.Get(1114655535), out message) == 0)
        {
            progressDialog.ShowStatus(tableTran + StringTable.Get(1114747763) + message);
            // Returning here on success skips the failure lines below, which gives the same
            // outcome as the if/else used in the earlier blocks.
            return;
        }
        progressDialog.ShowStatus(tableTran + StringTable.Get(1114747747) + message);
        errorCount++;
    }
}
