using System;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraEditors;

internal sealed partial class BatchChecker
{
    #region "TBL_DATA"
    private XtraForm hostForm;
    private DatabaseConnection MyCon;
    private String sPath = String.Empty;
    private FilterState oFilter = new FilterState();
    #endregion

    public BatchChecker(DatabaseConnection _MyCon, XtraForm _XF, FilterState _Filter, String _sPath)
    {
        hostForm = _XF;
        oFilter = _Filter;
        sPath = _sPath;
        MyCon = _MyCon;
    }

    /// <summary>
    /// Runs on a worker thread; every UI update goes through xf.Invoke with a WorkState snapshot,
    /// so the form must stay alive until the run ends.
    /// </summary>
    public void RunCheck(ArrayList _Items)
    {
        WorkState lState = new WorkState();
        lState.Owner = this;
        lState.Items = _Items;
        lState.Status = string.Empty;
        lState.Message = string.Empty;
        string sMessages;
        int iErrorCount;
        int iResult = 0;
        iErrorCount = 0;
        lState.ErrorCount = 0;
        lState.Processed = 0d;
        lState.Total = 0d;
        lState.Total = lState.Items.Count;
        this.hostForm.Invoke(new StepAction(lState.ShowStart));

        FieldValidator lTable = new FieldValidator(this.MyCon);
        string lTableSys = string.Empty;
        // A failed commit or a wrong folder structure stops the run before any script executes, so
        // nothing is flagged.
        if (lTable.Commit(this.sPath) != 0)
        {
            lState.Status = StringTable.Get(1115408281);
            this.hostForm.Invoke(new StepAction(lState.ShowCommitError));
            return;
        }
        if (lTable.ValidateDetailed(out lTableSys) != 0)
        {
            lState.Status = "Struktur Folder Salah, Ada Data Pada Folder " + lTableSys;
            this.hostForm.Invoke(new StepAction(lState.ShowStructureError));
            return;
        }
        lState.Message = "Struktur ok";
        this.hostForm.Invoke(new StepAction(lState.ShowStructureOk));
        // The validator is reset and dropped before the scripts run, so it must not be used past
        // this point.
        lTable.Reset();
        lTable = null;

        FilterState lFilter = new FilterState(this.sPath);
        lFilter.Prepare(this.sPath);
        lFilter.Prepare();
        lFilter.Apply();
        DatabaseMaintenance lInputCategory = new DatabaseMaintenance(this.MyCon, lFilter);
        sMessages = string.Empty;

        // The form passed in must be a LookupForm5 with a non-null txtCode value, or this cast or
        // ToString throws.
        lState.Message = lInputCategory.GetStatusMessage(AppSettings.ActiveDatabase, ((LookupForm5)this.hostForm).txtCode.EditValue.ToString(), out iResult);
        Collect(lState, iResult, ref iErrorCount, ref sMessages);
        lState.Message = lInputCategory.ExecuteInitScript(out iResult);
        Collect(lState, iResult, ref iErrorCount, ref sMessages);
        lState.Message = lInputCategory.ExecuteSetupScript(out iResult);
        Collect(lState, iResult, ref iErrorCount, ref sMessages);
        lState.Message = lInputCategory.ExecuteCleanupScript(out iResult);
        Collect(lState, iResult, ref iErrorCount, ref sMessages);
        lState.Message = lInputCategory.ExecuteResetScript(out iResult);
        Collect(lState, iResult, ref iErrorCount, ref sMessages);
        lState.Message = lInputCategory.ExecuteFinalizeScript(out iResult);
        Collect(lState, iResult, ref iErrorCount, ref sMessages);
        // sMessages collects every non-empty step message, so an empty result means all six global
        // scripts returned no text.
        if (sMessages.Trim().Equals(string.Empty))
        {
            lState.Message = "Semua Query Index Berhasil ";
        }
        else
        {
            lState.Message = "Query Index : " + sMessages;
        }
        this.hostForm.Invoke(new StepAction(lState.ShowIndexResult));

        // Messages are cleared once here, not per item, so each later summary also repeats the
        // text of earlier items.
        sMessages = string.Empty;
        lState.Processed = 0d;
        // Every entry in Items must be a DatabaseMaintenance.ScriptPair, or the cast throws
        // partway through the run.
        foreach (object index in lState.Items)
        {
            string text = ((DatabaseMaintenance.ScriptPair)index).Name;

            lState.Message = lInputCategory.ExecuteDetailScript(text, out iResult);
            Collect(lState, iResult, ref iErrorCount, ref sMessages);
            lState.Message = lInputCategory.ExecuteRecordScript(text, out iResult);
            Collect(lState, iResult, ref iErrorCount, ref sMessages);
            lState.Message = lInputCategory.BuildDependentUpdates(text, out iResult);
            Collect(lState, iResult, ref iErrorCount, ref sMessages);
            lState.Message = lInputCategory.BuildDependentDeletes(text, out iResult);
            Collect(lState, iResult, ref iErrorCount, ref sMessages);
            lState.Message = lInputCategory.ExecuteUpdateScript(text, out iResult);
            Collect(lState, iResult, ref iErrorCount, ref sMessages);
            lState.Message = lInputCategory.ExecuteUnlockScript(text, out iResult);
            Collect(lState, iResult, ref iErrorCount, ref sMessages);
            lState.Message = lInputCategory.ExecuteMergeScript(text, out iResult);
            Collect(lState, iResult, ref iErrorCount, ref sMessages);
            lState.Message = lInputCategory.ExecuteCopyScript(text, out iResult);
            Collect(lState, iResult, ref iErrorCount, ref sMessages);
            lState.Message = lInputCategory.ExecuteAuditScript(text, out iResult);
            Collect(lState, iResult, ref iErrorCount, ref sMessages);
            lState.Message = lInputCategory.ExecuteTruncateScript(text, out iResult);
            Collect(lState, iResult, ref iErrorCount, ref sMessages);
            lState.Message = lInputCategory.ExecuteFullTeardown(text, out iResult);
            Collect(lState, iResult, ref iErrorCount, ref sMessages);
            if (sMessages.Trim().Equals(string.Empty))
            {
                lState.Message = "Query Index : " + text + StringTable.Get(1115409070);
            }
            else
            {
                lState.Message = "Query Index : " + sMessages;
            }
            // Each callback delegate is made once and reused for later items; it reads the current
            // Message when it runs.
            if (lState.ItemCheckCallback == null)
            {
                lState.ItemCheckCallback = new StepAction(lState.ShowItemCheck);
            }
            this.hostForm.Invoke(lState.ItemCheckCallback);

            lState.Message = lInputCategory.ExecuteGrantScript(text, out iResult);
            Collect(lState, iResult, ref iErrorCount, ref sMessages);
            lState.Message = lInputCategory.ExecuteRevokeScript(text, out iResult);
            Collect(lState, iResult, ref iErrorCount, ref sMessages);
            lState.Message = lInputCategory.ExecuteIndexScript(text, out iResult);
            Collect(lState, iResult, ref iErrorCount, ref sMessages);
            lState.Message = lInputCategory.ExecuteViewScript(text, out iResult);
            Collect(lState, iResult, ref iErrorCount, ref sMessages);
            lState.Message = lInputCategory.ExecuteProcScript(text, out iResult);
            Collect(lState, iResult, ref iErrorCount, ref sMessages);
            lState.Message = lInputCategory.ExecuteTriggerScript(text, out iResult);
            Collect(lState, iResult, ref iErrorCount, ref sMessages);
            lState.Message = lInputCategory.ExecuteSequenceScript(text, out iResult);
            Collect(lState, iResult, ref iErrorCount, ref sMessages);
            lState.Message = lInputCategory.ExecuteSchemaScript(text, out iResult);
            Collect(lState, iResult, ref iErrorCount, ref sMessages);
            if (sMessages.Trim().Equals(string.Empty))
            {
                lState.Message = StringTable.Get(1115409267) + text + StringTable.Get(1115409170);
            }
            else
            {
                lState.Message = StringTable.Get(1115409267) + sMessages;
            }
            if (lState.ItemResultCallback == null)
            {
                lState.ItemResultCallback = new StepAction(lState.ShowItemResult);
            }
            this.hostForm.Invoke(lState.ItemResultCallback);

            lState.Message = lInputCategory.ExecuteDropScript(text, out iResult);
            Collect(lState, iResult, ref iErrorCount, ref sMessages);
            lState.Message = lInputCategory.ExecuteMigrateScript(text, out iResult);
            Collect(lState, iResult, ref iErrorCount, ref sMessages);
            lState.Message = lInputCategory.ExecutePatchScript(text, out iResult);
            Collect(lState, iResult, ref iErrorCount, ref sMessages);
            // Processed counts items done, so the first progress message shows 1, the second 2,
            // and so on.
            lState.Processed = lState.Processed + 1d;
            if (sMessages.Trim().Equals(string.Empty))
            {
                lState.Message = StringTable.Get(1115407387) + lState.Processed.ToString() + StringTable.Get(1115407379) + text + StringTable.Get(1115407419);
            }
            else
            {
                lState.Message = StringTable.Get(1115407387) + lState.Processed.ToString() + StringTable.Get(1115407379) + text + StringTable.Get(1115394276) + sMessages;
            }
            if (lState.ItemProgressCallback == null)
            {
                lState.ItemProgressCallback = new StepAction(lState.ShowItemProgress);
            }
            this.hostForm.Invoke(lState.ItemProgressCallback);
        }

        // iErrorCount holds steps with a positive result from both phases; one such step anywhere
        // skips all flagging and the TEMP.DB setting.
        if (iErrorCount == 0)
        {
            lState.Status = "Kembali Ke Halaman Login";
            RecordWriter3 lWriter = new RecordWriter3();
            // Items are flagged only after all of them finished without error, in one batch
            // executed once below.
            foreach (DatabaseMaintenance.ScriptPair lPair in lState.Items)
            {
                string text = lPair.Name;
                string sKind = DocumentTypes.GetCode(lPair.Kind);
                // Each kind maps to its own table; a kind matching none of these branches is
                // skipped and stays unflagged.
                if (ActionKeys.GroupFirst.Equals(sKind) || ActionKeys.GroupSecond.Equals(sKind) || ActionKeys.GroupThird.Equals(sKind))
                {
                    lWriter.Begin(RecordWriter3.BatchAction.Update, StringTable.Get(1114743747));
                    lWriter.SetField(StringTable.Get(1114700156), true);
                    lWriter.Where(StringTable.Get(1114684745), StringTable.Get(1114673589), text, string.Empty);
                    lWriter.EndStatement();
                }
                else if (ActionKeys.SingleTable.Equals(sKind))
                {
                    lWriter.Begin(RecordWriter3.BatchAction.Update, StringTable.Get(1114744044));
                    lWriter.SetField(StringTable.Get(1114700156), true);
                    lWriter.Where(StringTable.Get(1114684745), StringTable.Get(1114673589), text, string.Empty);
                    lWriter.EndStatement();
                }
                else if (ActionKeys.AltTable.Equals(sKind))
                {
                    lWriter.Begin(RecordWriter3.BatchAction.Update, StringTable.Get(1114928306));
                    lWriter.SetField(StringTable.Get(1114700156), true);
                    // This kind filters on a different key column than the other branches.
                    lWriter.Where(StringTable.Get(1114644440), StringTable.Get(1114673589), text, string.Empty);
                    lWriter.EndStatement();
                }
                else if (ActionKeys.LegacyTable.Equals(sKind))
                {
                    lWriter.Begin(RecordWriter3.BatchAction.Update, StringTable.Get(1114743169));
                    lWriter.SetField(StringTable.Get(1114700156), true);
                    lWriter.Where(StringTable.Get(1114684745), StringTable.Get(1114673589), text, string.Empty);
                    lWriter.EndStatement();
                }
            }
            string sError = string.Empty;
            // The batch error text is not examined, so ShowCompleted is invoked even if this
            // execute fails.
            lWriter.Execute(out sError);
            lWriter = null;
            UserSettings2 lResult11 = new UserSettings2();
            lResult11.Load();
            // Saved only after a clean run, so TEMP.DB keeps its old path when any step reported
            // an error.
            lResult11.SetValue("TEMP.DB", this.sPath);
            lResult11.Save();
            this.hostForm.Invoke(new StepAction(lState.ShowCompleted));
        }
        else
        {
            lState.Status = "Update.. Ok , Tunggu Sebentar..";
        }
        // ShowFinished runs in both outcomes, after ShowCompleted on success.
        this.hostForm.Invoke(new StepAction(lState.ShowFinished));
        lFilter.Release();
        lFilter = null;
    }

    private static void Collect(WorkState lState, int iResult, ref int iErrorCount, ref string sMessages)
    {
        // Only positive results count as errors; zero and negative values do not.
        if (iResult > 0)
        {
            iErrorCount++;
        }
        // Empty messages add nothing, so a silent step adds no separator.
        if (!lState.Message.Equals(string.Empty))
        {
            sMessages = sMessages + StringTable.Get(1114674021) + lState.Message;
        }
    }

    private sealed partial class WorkState
    {
        public BatchChecker Owner;
        public double Processed;
        public double Total;
        public ArrayList Items;
        public int ErrorCount;
        public string Status;
        public string Message;
        public StepAction ItemCheckCallback;
        public StepAction ItemResultCallback;
        public StepAction ItemProgressCallback;

        public WorkState()
        {
        }

        // The run has started: the form shows the wait cursor until ShowFinished.
        public void ShowStart()
        {
            Owner.hostForm.Cursor = Cursors.WaitCursor;
        }

        // The commit of the folder failed; the run ends here.
        public void ShowCommitError()
        {
            Owner.hostForm.Cursor = Cursors.Default;
            MessageBox.Show(Owner.hostForm, Status);
        }

        // The folder structure is wrong; the run ends here.
        public void ShowStructureError()
        {
            Owner.hostForm.Cursor = Cursors.Default;
            MessageBox.Show(Owner.hostForm, Status);
        }

        public void ShowStructureOk()
        {
            Owner.hostForm.Text = Message;
        }

        public void ShowIndexResult()
        {
            Owner.hostForm.Text = Message;
        }

        public void ShowItemCheck()
        {
            Owner.hostForm.Text = Message;
        }

        public void ShowItemResult()
        {
            Owner.hostForm.Text = Message;
        }

        public void ShowItemProgress()
        {
            Owner.hostForm.Text = Message;
        }

        // Every item ran without error and was flagged.
        public void ShowCompleted()
        {
            MessageBox.Show(Owner.hostForm, Status);
        }

        // Runs in both outcomes and ends the wait cursor.
        public void ShowFinished()
        {
            Owner.hostForm.Cursor = Cursors.Default;
            Owner.hostForm.Text = Status;
        }
    }

    private delegate void StepAction();
}
