using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

internal sealed partial class DatabaseUpdater
{
    // Fields
    private XtraForm xfThis;
    private AppDataService oDataService;
    private DatabaseConnection MyCon;
    private ScriptRunner oScriptRunner = new ScriptRunner();
    private string sMsg = string.Empty;
    private FilterState oFilter = new FilterState();

    // Methods
    public DatabaseUpdater(DatabaseConnection _MyCon, XtraForm _xfThis, FilterState _Filter, string _sMsg)
    {
        xfThis = _xfThis;
        oFilter = _Filter;
        sMsg = _sMsg;
        MyCon = _MyCon;
        oDataService = new AppDataService(MyCon);
    }

    /// <summary>
    /// Reads two account values in order; either failure shows a message and stops before any
    /// record is written.
    /// </summary>
    public void Execute()
    {
        UpdateState lState = new UpdateState();
        lState.Owner = this;
        lState.Outcome = string.Empty;
        lState.Result = string.Empty;
        lState.ErrorMessage = string.Empty;
        lState.ErrorCode = 0;
        LedgerExporter lExporter = new LedgerExporter(MyCon, oFilter, sMsg);
        string sFirst = string.Empty;
        string sSecond = string.Empty;

        sFirst = lExporter.ReadAccountValue(StringTable.Get(1115077813), out lState.ErrorMessage);
        if (!lState.ErrorMessage.Equals(string.Empty))
        {
            BannerResult lBanner = new BannerResult();
            lBanner.State = lState;
            lBanner.BannerText = string.Empty;
            // An error message matching neither known text leaves the banner empty, yet the banner
            // is still shown.
            if (lBanner.State.ErrorMessage.Equals(StringTable.Get(1115411550)))
            {
                lBanner.BannerText = StringTable.Get(1115358720) + sFirst + StringTable.Get(1115421649);
            }
            else if (lBanner.State.ErrorMessage.Equals(StringTable.Get(1115412387)))
            {
                lBanner.BannerText = StringTable.Get(1115358934);
            }
            xfThis.Invoke(new UiAction(lBanner.ShowBanner));
            return;
        }

        sSecond = lExporter.ReadAccountValue(StringTable.Get(1115140411), out lState.ErrorMessage);
        if (!lState.ErrorMessage.Equals(string.Empty))
        {
            FailureResult lFailure = new FailureResult();
            lFailure.State = lState;
            lFailure.DialogText = string.Empty;
            if (lFailure.State.ErrorMessage.Equals(StringTable.Get(1115411550)))
            {
                lFailure.DialogText = StringTable.Get(1115358720) + sSecond + StringTable.Get(1115421649);
            }
            else if (lFailure.State.ErrorMessage.Equals(StringTable.Get(1115412387)))
            {
                lFailure.DialogText = StringTable.Get(1115358934);
            }
            xfThis.Invoke(new UiAction(lFailure.ShowDialogText));
            return;
        }

        // If records cannot be loaded the form is allowed to close and closed, ending the update
        // without a message from this method.
        if (!LoadRecords(sSecond))
        {
            ((SetupForm2)xfThis).SetCloseAllowed(true);
            xfThis.Close();
            return;
        }
        ((SetupForm2)xfThis).QueryFirstValue(sSecond);
        xfThis.Invoke(new UiAction(lState.ShowStarted));

        RecordWriter3 lWriter = new RecordWriter3();
        // ExportHeaders adds statements to lWriter; nothing reaches the database until Execute
        // below.
        lState.Result = lExporter.ExportHeaders(ref lWriter);
        xfThis.Invoke(new UiAction(lState.ShowExported));

        // A zero result means the batch succeeded; any other value shows the failure first, then
        // the outcome.
        if (lWriter.Execute(out lState.ErrorMessage) == 0)
        {
            lState.Outcome = StringTable.Get(1115358982);
        }
        else
        {
            xfThis.Invoke(new UiAction(lState.ShowFailed));
            lState.Outcome = StringTable.Get(1115359195);
        }
        xfThis.Invoke(new UiAction(lState.ShowOutcome));
    }

    private bool LoadRecords(string sKey)
    {
        RecordValidation lCheck = new RecordValidation();
        lCheck.Owner = this;
        QueryRunner lQuery = new QueryRunner(ConfigValues.Session);
        lQuery.SetCommand(StringTable.Get(1115421532));
        lQuery.AddParameter(StringTable.Get(1114958484), sKey);
        DataTable dt = null;
        lCheck.ErrorText = string.Empty;
        // A positive fill result is an error; dt is read only when the fill did not fail.
        if (lQuery.Fill(StringTable.Get(1114678444), ref dt, out lCheck.ErrorText, true) > 0)
        {
            xfThis.Invoke(new UiAction(lCheck.ShowError));
            return false;
        }
        foreach (DataRow row in dt.Rows)
        {
            // The converted value is discarded, so this loop only touches each row.
            ValueConverter.ToText(row[StringTable.Get(1114828820)]);
        }
        return true;
    }

    private sealed partial class FailureResult
    {
        public string DialogText;
        public UpdateState State;

        public FailureResult()
        {
        }

        // Shows why the second account value could not be read.
        public void ShowDialogText()
        {
            MessageBox.Show(State.Owner.xfThis, DialogText);
        }
    }

    private sealed partial class BannerResult
    {
        public string BannerText;
        public UpdateState State;

        public BannerResult()
        {
        }

        // Shows why the first account value could not be read.
        public void ShowBanner()
        {
            MessageBox.Show(State.Owner.xfThis, BannerText);
        }
    }

    private sealed partial class RecordValidation
    {
        public string ErrorText;
        public DatabaseUpdater Owner;

        public RecordValidation()
        {
        }

        // Shows the error of the record query.
        public void ShowError()
        {
            MessageBox.Show(Owner.xfThis, ErrorText);
        }
    }

    private sealed partial class UpdateState
    {
        public DatabaseUpdater Owner;
        public int ErrorCode;
        public string Result;
        public string ErrorMessage;
        public string Outcome;

        public UpdateState()
        {
        }

        // The update has started: the form may not be closed until the outcome is shown.
        public void ShowStarted()
        {
            ((SetupForm2)Owner.xfThis).SetCloseBlocked(true);
            ((SetupForm2)Owner.xfThis).SetCloseAllowed(false);
        }

        // Lists the result of the header export.
        public void ShowExported()
        {
            ((SetupForm2)Owner.xfThis).AddItem(Result);
        }

        // Lists the error of the failed batch and counts it.
        public void ShowFailed()
        {
            ErrorCode++;
            ((SetupForm2)Owner.xfThis).AddItem(ErrorMessage);
        }

        // Lists the outcome of the update; the form may be closed again.
        public void ShowOutcome()
        {
            ((SetupForm2)Owner.xfThis).AddItem(Outcome);
            ((SetupForm2)Owner.xfThis).SetCloseAllowed(true);
        }
    }

    private delegate void UiAction();
}
