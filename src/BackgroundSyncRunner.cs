/*
 * Builds a list of document number and type pairs from query results, then works through that list
 * on a worker thread, opening each document in its editor form and calling a load or save method
 * on it. Either Start method first fills pendingTable on the calling thread. It then starts a
 * thread running ProcessPending, which reads only that table. Rows qualify when any of four
 * amounts on a query row is above zero. Some document types then run follow-up passes over related
 * records found by a second query. All window updates go through ownerForm.Invoke and the small
 * context classes, because the work itself runs off the UI thread.
 */
using System;
using System.Linq;

using System.Data;
using System.Threading;
using DevExpress.XtraEditors;
using System.Windows.Forms;

internal sealed partial class BackgroundSyncRunner
{
    #region variable...

    /// <summary>
    /// Window that every UI update is marshalled through with Invoke; it is disabled while
    /// ProcessPending runs and re-enabled afterwards.
    /// </summary>
    private XtraForm ownerForm;
    /// <summary>
    /// Shared between the collect methods on the caller's thread and ProcessPending on the worker
    /// thread; it is rebuilt empty at the start of each collect.
    /// </summary>
    private DataTable pendingTable;
    /// <summary>
    /// Replaced on each Start call; the earlier thread is neither joined nor checked.
    /// </summary>
    private Thread workerThread;
    /// <summary>
    /// Read by the context classes on the UI thread; ShowProgress assigns the instance they use.
    /// </summary>
    private ProgressForm2 progressForm;
    /// <summary>
    /// Panel obtained through ActionPanel.GetInstance; it is disabled together with ownerForm
    /// during processing.
    /// </summary>
    private ActionPanel actionPanel;
    private AppDataService dataService;
    /// <summary>
    /// Bound, together with filterValue, as parameters of the first query in both collect methods.
    /// </summary>
    private string keyValue = string.Empty;
    private string filterValue = string.Empty;

    /// <summary>
    /// Stores the two query values and the owner window; pendingTable stays null until a Start
    /// method runs a collect.
    /// </summary>
    public BackgroundSyncRunner(string filter, string key, XtraForm owner)
    {
        filterValue = filter;
        keyValue = key;
        pendingTable = null;
        ownerForm = owner;
        dataService = new AppDataService(ConfigValues.Session);
        actionPanel = ActionPanel.GetInstance();
    }

    #endregion

    /// <summary>
    /// Replaces pendingTable with a new, empty two-column table, dropping any rows from an earlier
    /// run.
    /// </summary>
    private void CreatePendingTable()
    {
        pendingTable = new DataTable(StringTable.Get(1115508922));
        // The same two column keys are read back in ProcessPending, so the names written here and
        // read there must match.
        pendingTable.Columns.Add(StringTable.Get(1114684745));
        pendingTable.Columns.Add(StringTable.Get(1114687429));
    }

    /// <summary>
    /// Runs one query per source row and keeps the qualifying linked documents; a null source
    /// leaves pendingTable empty but not null.
    /// </summary>
    private void CollectFromTable(DataTable source)
    {
        QueryRunner runner = new QueryRunner(ConfigValues.Session);
        string sql = string.Empty;
        DataTable result;
        DataRow newRow;
        decimal firstAmount = default(decimal);
        decimal secondAmount = default(decimal);
        decimal thirdAmount = default(decimal);
        decimal fourthAmount = default(decimal);

        // Called before the null check, so ProcessPending always finds a table and returns early
        // when it has no rows.
        CreatePendingTable();
        if (source == null)
        {
            return;
        }

        foreach (DataRow sourceRow in source.Rows)
        {
            // The source row's reference value becomes the third parameter of the lookup query
            // below.
            string reference = ValueConverter.AsString(sourceRow[StringTable.Get(1114679833)]);
            sql = StringTable.Get(1115508910);
            runner.SetQuery(sql);
            runner.AddParameter(StringTable.Get(1114735336), keyValue);
            runner.AddParameter(StringTable.Get(1114880457), filterValue);
            runner.AddParameter(StringTable.Get(1114869133), reference);
            string linkedKey = string.Empty;
            result = null;
            // A positive return from ExecuteQuery ends the whole collection at once; rows already
            // added stay in pendingTable and are still processed.
            if (runner.ExecuteQuery(StringTable.Get(1114678444), ref result, true) > 0)
            {
                return;
            }

            // foreach evaluates result.Rows once, so reassigning result inside the loop does not
            // change which rows this loop visits.
            foreach (DataRow row in result.Rows)
            {
                firstAmount = ValueConverter.AsDecimal(row[StringTable.Get(1114639164)]);
                secondAmount = ValueConverter.AsDecimal(row[StringTable.Get(1115333844)]);
                thirdAmount = ValueConverter.AsDecimal(row[StringTable.Get(1115333826)]);
                fourthAmount = ValueConverter.AsDecimal(row[StringTable.Get(1115333669)]);
                linkedKey = ValueConverter.AsString(row[StringTable.Get(1114644440)]);

                // The four amounts are taken from the current row only, so a row passes this test
                // only when one of its own amounts is above zero.
                if (firstAmount > decimal.Zero || secondAmount > decimal.Zero || thirdAmount > decimal.Zero || fourthAmount > decimal.Zero)
                {
                    // The second query takes the current row's linked key and returns document
                    // rows whose number and type columns are copied into pendingTable.
                    sql = StringTable.Get(1115509238);
                    runner.SetQuery(sql);
                    runner.AddParameter(StringTable.Get(1114869133), linkedKey);
                    result = null;
                    if (runner.ExecuteQuery(StringTable.Get(1114678444), ref result, true) > 0)
                    {
                        return;
                    }

                    // Each document row is added as found, with no duplicate check, so a document
                    // reached from two rows is queued and processed twice.
                    foreach (DataRow documentRow in result.Rows)
                    {
                        newRow = pendingTable.NewRow();
                        newRow[StringTable.Get(1114684745)] = ValueConverter.AsString(documentRow[StringTable.Get(1114684745)]);
                        newRow[StringTable.Get(1114687429)] = ValueConverter.AsString(documentRow[StringTable.Get(1114687429)]);
                        pendingTable.Rows.Add(newRow);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same flow as CollectFromTable, but one query bound only to keyValue and filterValue supplies
    /// every candidate row.
    /// </summary>
    private void CollectAll()
    {
        QueryRunner runner = new QueryRunner(ConfigValues.Session);
        string sql = string.Empty;
        DataTable result;
        DataRow newRow;
        decimal firstAmount = default(decimal);
        decimal secondAmount = default(decimal);
        decimal thirdAmount = default(decimal);
        decimal fourthAmount = default(decimal);

        CreatePendingTable();
        sql = StringTable.Get(1115512517);
        runner.SetQuery(sql);
        runner.AddParameter(StringTable.Get(1114735336), keyValue);
        runner.AddParameter(StringTable.Get(1114880457), filterValue);
        string linkedKey = string.Empty;
        result = null;
        if (runner.ExecuteQuery(StringTable.Get(1114678444), ref result, true) > 0)
        {
            return;
        }

        // As in CollectFromTable, the enumerator was taken from the first result, so the
        // reassignment of result below does not affect this loop.
        foreach (DataRow row in result.Rows)
        {
            firstAmount = ValueConverter.AsDecimal(row[StringTable.Get(1114639164)]);
            secondAmount = ValueConverter.AsDecimal(row[StringTable.Get(1115333844)]);
            thirdAmount = ValueConverter.AsDecimal(row[StringTable.Get(1115333826)]);
            fourthAmount = ValueConverter.AsDecimal(row[StringTable.Get(1115333669)]);
            linkedKey = ValueConverter.AsString(row[StringTable.Get(1114644440)]);

            if (firstAmount > decimal.Zero || secondAmount > decimal.Zero || thirdAmount > decimal.Zero || fourthAmount > decimal.Zero)
            {
                // Only rows where at least one of the four amounts is above zero reach this
                // follow-up query.
                sql = StringTable.Get(1115509238);
                runner.SetQuery(sql);
                runner.AddParameter(StringTable.Get(1114869133), linkedKey);
                result = null;
                if (runner.ExecuteQuery(StringTable.Get(1114678444), ref result, true) > 0)
                {
                    return;
                }

                foreach (DataRow documentRow in result.Rows)
                {
                    newRow = pendingTable.NewRow();
                    newRow[StringTable.Get(1114684745)] = ValueConverter.AsString(documentRow[StringTable.Get(1114684745)]);
                    newRow[StringTable.Get(1114687429)] = ValueConverter.AsString(documentRow[StringTable.Get(1114687429)]);
                    pendingTable.Rows.Add(newRow);
                }
            }
        }
    }

    /// <summary>
    /// Runs on the worker thread. It shows the progress window, hands each queued pair to
    /// ProcessDocument and reports progress after each one. It restores the windows in finally.
    /// </summary>
    private void ProcessPending()
    {
        string documentType = string.Empty;
        string documentNo = string.Empty;
        string code = string.Empty;
        int done = 0;
        int total = pendingTable.Rows.Count;
        // With no rows the method returns before any window is shown or disabled, so no later step
        // re-enables them.
        if (total <= 0)
        {
            return;
        }

        progressForm = new ProgressForm2();
        // Invoke blocks until ShowProgress has run on the UI thread, so the window exists before
        // the first progress update.
        ownerForm.Invoke(new UiAction(ShowProgress));
        try
        {
            foreach (DataRow row in pendingTable.Rows)
            {
                ProgressContext context = new ProgressContext();
                context.owner = this;
                documentNo = ValueConverter.AsString(row[StringTable.Get(1114684745)]);
                documentType = ValueConverter.AsString(row[StringTable.Get(1114687429)]);
                // The type is normalized before it is compared, both here and against the
                // ActionKeys constants in ProcessDocument.
                documentType = DocumentTypes.Normalize(documentType);
                if (documentType.Equals(StringTable.Get(1114677667)))
                {
                    // Only for this one type is code looked up; ProcessDocument reads it only in
                    // its Accrual branch.
                    code = dataService.GetFirstCodeFor(documentNo, StringTable.Get(1114951764));
                }
                ProcessDocument(documentNo, documentType, code);
                done++;
                // Percent is done times 100 divided by total, truncated. For example, total 3
                // gives 33, 66, then 100, because 33.333333333333336 times 3 is just over 100.
                double step = 100d / total;
                context.progressPercent = (int)(step * done);
                context.statusText = StringTable.Get(1115512596) + documentNo;
                // Each row gets a new ProgressContext, which carries the percent and text to the
                // parameterless UiAction run on the UI thread.
                ownerForm.Invoke(new UiAction(context.UpdateProgress));
            }
        }
        catch (Exception)
        {
        }
        finally
        {
            // The windows are re-enabled here, after the pending rows are handled or processing
            // stops on an error.
            ownerForm.Invoke(new UiAction(HideProgress));
        }
    }

    /// <summary>
    /// Collects on the calling thread, so the caller waits for the queries; only the document
    /// processing moves to the new thread.
    /// </summary>
    public void StartFullSync()
    {
        CollectAll();
        workerThread = new Thread(new ThreadStart(ProcessPending));
        workerThread.Start();
    }

    /// <summary>
    /// Same as StartFullSync, but the candidate rows come from the given table instead of the keyed
    /// query.
    /// </summary>
    public void StartSyncFromTable(DataTable source)
    {
        CollectFromTable(source);
        workerThread = new Thread(new ThreadStart(ProcessPending));
        workerThread.Start();
    }

    /// <summary>
    /// Picks an editor form by comparing the type with ActionKeys constants. It loads the document,
    /// calls a status method and returns that method's value. It returns -1 when no constant
    /// matches.
    /// </summary>
    private int ProcessDocument(string documentNo, string documentType, string code)
    {
        int result = -1;
        string message = string.Empty;

        if (documentType.Equals(ActionKeys.Accrual))
        {
            // code comes from ProcessPending and picks between two forms for accrual documents.
            if (code.Equals(StringTable.Get(1114674242)))
            {
                AccrualForm2 accrualForm = new AccrualForm2(documentNo, documentType);
                accrualForm.Reload();
                result = accrualForm.ReloadWithStatus(out message);
                accrualForm.Close();
                accrualForm.Dispose();
            }
            else
            {
                DocumentEditorForm editorForm = new DocumentEditorForm(documentNo, documentType);
                editorForm.Reload();
                result = editorForm.LoadWithStatus(out message);
                editorForm.Close();
                editorForm.Dispose();
            }
            return result;
        }

        if (documentType.Equals(ActionKeys.ItemEntry))
        {
            ItemEntryForm itemForm = new ItemEntryForm(documentNo, StringTable.Get(1114680917));
            itemForm.LoadData();
            result = itemForm.TryLoad(out message);
            itemForm.Close();
            itemForm.Dispose();
            return result;
        }

        // Unlike the Calculation, DateFilter and Commission branches, this branch runs
        // ProcessFormSteps whatever EditRecord returned.
        if (documentType.Equals(ActionKeys.Document))
        {
            DocumentEditForm6 documentForm = new DocumentEditForm6(documentNo, documentType);
            documentForm.ResetEditState();
            result = documentForm.EditRecord(out message);
            documentForm.Close();
            documentForm.Dispose();
            ProcessFormSteps(documentNo);
        }
        else if (documentType.Equals(ActionKeys.Calculation))
        {
            CalculationForm calculationForm = new CalculationForm(documentNo, documentType);
            calculationForm.LoadRecords();
            result = calculationForm.LoadRecordsReturningCount(out message);
            calculationForm.Close();
            calculationForm.Dispose();
            // A non-zero result skips the follow-up form steps and is returned as is.
            if (result != 0)
            {
                return result;
            }
            ProcessFormSteps(documentNo);
        }
        else
        {
            if (documentType.Equals(ActionKeys.Order))
            {
                EntryEditForm5 orderForm = new EntryEditForm5(documentNo, documentType);
                orderForm.Refresh();
                result = orderForm.Refresh(out message);
                orderForm.Close();
                orderForm.Dispose();
                return result;
            }

            if (documentType.Equals(ActionKeys.DateFilter))
            {
                DateFilterForm filterForm = new DateFilterForm(documentNo, documentType);
                filterForm.Reload();
                result = filterForm.StartEditing(out message);
                filterForm.Close();
                filterForm.Dispose();
                // Related entries are processed only when StartEditing returned 0.
                if (result != 0)
                {
                    return result;
                }
                ProcessImportSteps(documentNo);
            }
            else
            {
                if (documentType.Equals(ActionKeys.Transaction))
                {
                    TransactionEntryForm transactionForm = new TransactionEntryForm(documentNo, StringTable.Get(1114680248));
                    transactionForm.ReloadEntry();
                    result = transactionForm.SaveSilently(out message);
                    transactionForm.Close();
                    transactionForm.Dispose();
                    return result;
                }

                // When StartSearch returns 0, both follow-up passes run for the same document
                // number: conversion steps first, then type steps.
                if (documentType.Equals(ActionKeys.Commission))
                {
                    CommissionForm commissionForm = new CommissionForm(documentNo, documentType);
                    commissionForm.ReloadData();
                    result = commissionForm.StartSearch(out message);
                    commissionForm.Close();
                    commissionForm.Dispose();
                    if (result != 0)
                    {
                        return result;
                    }
                    ProcessConvertSteps(documentNo);
                    ProcessTypeSteps(documentNo);
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Finds the entries related to documentNo, shows each one's name on the progress window and
    /// opens and saves each through EntryEditorForm4.
    /// </summary>
    private void ProcessImportSteps(string documentNo)
    {
        ImportStepContext context;
        string sql;
        string entryNo;
        string tableName = DocumentTypes.GetTableName(StringTable.Get(1114680952));
        // The table name is spliced into the SQL text, and only documentNo is bound as a
        // parameter.
        sql = StringTable.Get(1115512638) + tableName + StringTable.Get(1115512827);
        QueryRunner runner = new QueryRunner(ConfigValues.Session);
        runner.SetQuery(sql);
        runner.AddParameter(StringTable.Get(1114735336), documentNo);
        DataTable result = null;
        // As elsewhere, a positive ExecuteQuery return skips the follow-up silently, and the
        // caller cannot tell.
        if (runner.ExecuteQuery(StringTable.Get(1114678444), ref result, true) > 0)
        {
            return;
        }

        foreach (DataRow row in result.Rows)
        {
            context = new ImportStepContext();
            context.owner = this;
            entryNo = ValueConverter.AsString(row[StringTable.Get(1114684745)]);
            string entryType = ValueConverter.AsString(row[StringTable.Get(1114687429)]);
            context.entryName = StringTable.Get(1115512596) + entryNo;
            // Invoke waits for the status text to be set on the UI thread before the form below is
            // opened.
            ownerForm.Invoke(new UiAction(context.ShowStatus));
            string message = string.Empty;
            EntryEditorForm4 editorForm = new EntryEditorForm4(entryNo, entryType);
            editorForm.Refresh();
            // The message is not read; the step moves on to the next entry whatever the outcome.
            editorForm.RefreshForSave(out message);
            editorForm.Close();
            editorForm.Dispose();
        }
    }

    /// <summary>
    /// Same pattern as ProcessImportSteps, over the records of another table, each opened through
    /// InvoiceForm.
    /// </summary>
    private void ProcessFormSteps(string documentNo)
    {
        FormStepContext context;
        string sql;
        string recordNo;
        string tableName = DocumentTypes.GetTableName(StringTable.Get(1114679517));
        DataTable result;
        string recordType;
        string message = string.Empty;
        // Uses the same SQL prefix and suffix keys as ProcessConvertSteps; only the table name
        // differs.
        sql = StringTable.Get(1115512732) + tableName + StringTable.Get(1114675220);
        QueryRunner runner = new QueryRunner(ConfigValues.Session);
        runner.SetQuery(sql);
        runner.AddParameter(StringTable.Get(1114735336), documentNo);
        result = null;
        if (runner.ExecuteQuery(StringTable.Get(1114678444), ref result, true) > 0)
        {
            return;
        }

        foreach (DataRow row in result.Rows)
        {
            context = new FormStepContext();
            context.owner = this;
            recordNo = ValueConverter.AsString(row[StringTable.Get(1114684745)]);
            recordType = ValueConverter.AsString(row[StringTable.Get(1114687429)]);
            context.recordName = StringTable.Get(1115512596) + recordNo;
            ownerForm.Invoke(new UiAction(context.ShowStatus));
            InvoiceForm invoiceForm = new InvoiceForm(recordNo, recordType);
            invoiceForm.RefreshSilently();
            invoiceForm.BeginEditing(out message);
            invoiceForm.Close();
            invoiceForm.Dispose();
        }
    }

    /// <summary>
    /// Runs for Commission documents before ProcessTypeSteps, opening each related batch in
    /// EntryEditForm and ignoring its message.
    /// </summary>
    private void ProcessConvertSteps(string documentNo)
    {
        ConvertStepContext context;
        string sql;
        string batchNo;
        string tableName = DocumentTypes.GetTableName(StringTable.Get(1114870927));
        DataTable result;
        string batchType;
        string message = string.Empty;
        sql = StringTable.Get(1115512732) + tableName + StringTable.Get(1114675220);
        QueryRunner runner = new QueryRunner(ConfigValues.Session);
        runner.SetQuery(sql);
        runner.AddParameter(StringTable.Get(1114735336), documentNo);
        result = null;
        if (runner.ExecuteQuery(StringTable.Get(1114678444), ref result, true) > 0)
        {
            return;
        }

        foreach (DataRow row in result.Rows)
        {
            context = new ConvertStepContext();
            context.owner = this;
            batchNo = ValueConverter.AsString(row[StringTable.Get(1114684745)]);
            batchType = ValueConverter.AsString(row[StringTable.Get(1114687429)]);
            context.batchName = StringTable.Get(1115512596) + batchNo;
            ownerForm.Invoke(new UiAction(context.ShowStatus));
            EntryEditForm entryForm = new EntryEditForm(batchNo, batchType);
            entryForm.Reload();
            entryForm.ReloadWithResult(out message);
            entryForm.Close();
            entryForm.Dispose();
        }
    }

    /// <summary>
    /// Runs after ProcessConvertSteps for Commission documents and opens each related item in one
    /// of two forms, chosen per row.
    /// </summary>
    private void ProcessTypeSteps(string documentNo)
    {
        TypeStepContext context;
        string itemNo;
        string itemType;
        string sql;
        string tableName = DocumentTypes.GetTableName(StringTable.Get(1114679414));
        DataTable result;
        string message = string.Empty;
        sql = StringTable.Get(1115511848) + tableName + StringTable.Get(1114675220);
        QueryRunner runner = new QueryRunner(ConfigValues.Session);
        runner.SetQuery(sql);
        runner.AddParameter(StringTable.Get(1114735336), documentNo);
        result = null;
        if (runner.ExecuteQuery(StringTable.Get(1114678444), ref result, true) > 0)
        {
            return;
        }

        foreach (DataRow row in result.Rows)
        {
            context = new TypeStepContext();
            context.owner = this;
            itemNo = ValueConverter.AsString(row[StringTable.Get(1114684745)]);
            itemType = ValueConverter.AsString(row[StringTable.Get(1114687429)]);
            // This third column picks the form below; it is compared with the same StringTable
            // entry that picks AccrualForm2 in ProcessDocument.
            string mode = ValueConverter.AsString(row[StringTable.Get(1115303301)]);
            context.typeName = StringTable.Get(1115512596) + itemNo;
            ownerForm.Invoke(new UiAction(context.ShowStatus));
            if (mode == StringTable.Get(1114674242))
            {
                DocumentEditForm7 summaryForm = new DocumentEditForm7(itemNo, itemType);
                summaryForm.ResetForm();
                summaryForm.ApplyStateWithResult(out message);
                summaryForm.Close();
                summaryForm.Dispose();
            }
            else
            {
                DocumentEditForm5 editForm = new DocumentEditForm5(itemNo, itemType);
                editForm.LoadDocument();
                editForm.SaveDocument(out message);
                editForm.Close();
                editForm.Dispose();
            }
        }
    }

    /// <summary>
    /// Runs on the UI thread through Invoke. It opens the progress window with a maximum of 100 to
    /// match the percent from ProcessPending, and it disables input.
    /// </summary>
    private void ShowProgress()
    {
        // The instance made here replaces the one ProcessPending assigned, and the context classes
        // then update this one.
        progressForm = new ProgressForm2();
        progressForm.Owner = ownerForm;
        progressForm.StartPosition = FormStartPosition.CenterScreen;
        progressForm.SetProgressMaximum(100);
        progressForm.Show();
        // Disabling both the action panel and ownerForm stops the user from starting another run
        // or editing while the worker thread is active.
        actionPanel.Enabled = false;
        ownerForm.Enabled = false;
    }

    /// <summary>
    /// Re-enables both windows before closing the progress form, in the reverse order to
    /// ShowProgress.
    /// </summary>
    private void HideProgress()
    {
        actionPanel.Enabled = true;
        ownerForm.Enabled = true;
        progressForm.Close();
    }

    private sealed partial class TypeStepContext
    {
        /// <summary>
        /// Set to the status prefix plus the item number before ShowStatus is invoked.
        /// </summary>
        public string typeName;
        public BackgroundSyncRunner owner;

        // Shows on the progress window the record being worked on.
        public void ShowStatus()
        {
            owner.progressForm.SetStatus(typeName);
        }
    }

    private sealed partial class FormStepContext
    {
        public string recordName;
        public BackgroundSyncRunner owner;

        // Shows on the progress window the record being worked on.
        public void ShowStatus()
        {
            owner.progressForm.SetStatus(recordName);
        }
    }

    private sealed partial class ImportStepContext
    {
        public string entryName;
        public BackgroundSyncRunner owner;

        // Shows on the progress window the record being worked on.
        public void ShowStatus()
        {
            owner.progressForm.SetStatus(entryName);
        }
    }

    private sealed partial class ConvertStepContext
    {
        public string batchName;
        public BackgroundSyncRunner owner;

        // Shows on the progress window the record being worked on.
        public void ShowStatus()
        {
            owner.progressForm.SetStatus(batchName);
        }
    }

    private sealed partial class ProgressContext
    {
        /// <summary>
        /// Status prefix plus document number, shown after the progress value is set.
        /// </summary>
        public string statusText;
        /// <summary>
        /// Percent from 0 to 100, matching the maximum set in ShowProgress.
        /// </summary>
        public int progressPercent;
        public BackgroundSyncRunner owner;

        /// <summary>
        /// Runs on the UI thread through Invoke and writes the values captured on the worker
        /// thread.
        /// </summary>
        public void UpdateProgress()
        {
            owner.progressForm.SetProgressValue(progressPercent);
            owner.progressForm.SetStatus(statusText);
        }
    }

    /// <summary>
    /// Parameterless delegate passed to Control.Invoke; values travel in the context objects
    /// instead of as arguments.
    /// </summary>
    private delegate void UiAction();
}
