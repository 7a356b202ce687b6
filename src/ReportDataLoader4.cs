/*
 * Loads account-scoped rows through QueryRunner into a DataSet of three linked tables plus one
 * settings table, in a base form and an extended form, and also holds some separate helpers: an
 * HTTP reachability probe, a pointer-valued variant that converts from other value holders by kind
 * code, a form that forwards all its work to a shared dispatcher, and an empty attribute. Each
 * loader sets a command and its @AccNo parameter, fetches one table, and stops with null at the
 * first failing fetch. After the three fetches it links the tables by relations and appends the
 * settings table. The tables must be fetched before the relations are built, because the relations
 * look up their columns by table name.
 */
using System;
using System.Text;
using System.Data;

/// <summary>
/// Each instance owns one QueryRunner and one DataSet, and LoadDataSet refills that same DataSet,
/// so a DataSet returned by an earlier call is emptied by the next one.
/// </summary>
internal sealed class ReportDataLoader4
{

    #region Internal Used Variable

    QueryRunner SysInfo;

    private string account = string.Empty;

    // DATASET OBJECT

    DataSet dIniData = new DataSet("dIniData");

    public ReportDataLoader4(string acc)
    {
        SysInfo = new QueryRunner(ConfigValues.Session);
        account = acc;
    }

    #endregion

    #region Public methods

    /// <summary>
    /// Returns the shared DataSet holding the file group, file pattern, account type and settings
    /// tables in that order, or null as soon as any fetch reports a positive result.
    /// </summary>
    public DataSet LoadDataSet()
    {
        // Reset drops the tables and relations left by an earlier call, so this call can add
        // tables and relations under the same names again without a duplicate-name error.
        dIniData.Reset();
        dIniData.Tables.Clear();
        EntryTable objStrErr;
        DataTable dTmp;
        string strCom = StringTable.GetString(1114986634);
        // The command text is set first and the @AccNo parameter second; this pair is repeated
        // before each fetch.
        SysInfo.doCmdParameters(strCom);
        SysInfo.doCmdParameters("@AccNo", account);
        dTmp = null;

        // File group
        if (SysInfo.doGetDataTable(StringTable.GetString(1114980466), ref dTmp, true) > 0)
        {
            // Any positive return aborts the whole load, and tables already added stay in the
            // DataSet until the next call resets it.
            return null;
        }

        // The column lookups below find this table by the same string that was passed to
        // doGetDataTable, so the two must stay in step.
        dIniData.Tables.Add(dTmp);
        dTmp = null;

        strCom = StringTable.GetString(1114986802);
        SysInfo.doCmdParameters(strCom);
        SysInfo.doCmdParameters("@AccNo", account);
        dTmp = null;

        // All File pattern
        if (SysInfo.doGetDataTable("VW_MT_FILEPATTERN_GRID", ref dTmp, true) > 0)
        {
            return null;
        }

        dIniData.Tables.Add(dTmp);
        dTmp = null;

        // Unlike the other two fetches, this command text is a literal rather than a string-table
        // entry.
        strCom = "[spvw_SYS_GET_rgpstAcc]";
        SysInfo.doCmdParameters(strCom);
        SysInfo.doCmdParameters("@AccNo", account);
        dTmp = null;

        // All account type
        if (SysInfo.doGetDataTable("VW_RC_ACC_TYPE_GRID", ref dTmp, true) > 0)
        {
            return null;
        }

        dIniData.Tables.Add(dTmp);
        dTmp = null;

        DataRelation relFileGroup, relAccrange;
        // A missing table or column gives null here, and the DataRelation constructor then throws
        // instead of returning null.
        DataColumn colFileGroupParent = dIniData.Tables[StringTable.GetString(1114980466)].Columns["FGCode"];
        DataColumn colFileGroupChild = dIniData.Tables["VW_MT_FILEPATTERN_GRID"].Columns["FGCode"];
        DataColumn colAccParent = dIniData.Tables["VW_RC_ACC_TYPE_GRID"].Columns[StringTable.GetString(1114644440)];
        DataColumn colAccChild = dIniData.Tables["VW_MT_FILEPATTERN_GRID"].Columns[StringTable.GetString(1114644440)];

        // This DataRelation constructor also creates constraints, so duplicate parent keys or
        // child keys with no parent row make adding the relation throw.
        relFileGroup = new DataRelation("relFileGroup", colFileGroupParent, colFileGroupChild);
        relAccrange = new DataRelation("relAccrange", colAccParent, colAccChild);

        // Both relations use the file pattern table as the child, once under file groups and once
        // under account types.
        dIniData.Relations.Add(relFileGroup);
        dIniData.Relations.Add(relAccrange);

        dTmp = null;
        objStrErr = new EntryTable();
        // The general path comes from the application path in visual mode and from the cached
        // ST_GEN setting otherwise.
        if (AppSettings.IsEnvVisually)
        {
            objStrErr.UpdateField("@st_gen", AppSettings.AppPath);
        }
        else
        {
            objStrErr.UpdateField("@st_gen", AppSettingsCache.GetValue2("ST_GEN"));
        }

        // The portable branch writes three fields and the other branch writes four, so the
        // settings table holds different fields depending on the mode.
        if (AppSettings.IsPortable)
        {
            objStrErr.UpdateField("@st_img", AppSettings.UISkinDir);
            objStrErr.UpdateField(StringTable.GetString(1114686545), AppSettings.PortableOption1);
            objStrErr.UpdateField(StringTable.GetString(1114686543), AppSettings.PortableOption2);
        }
        else
        {
            objStrErr.UpdateField("@st_img", AppSettingsCache.GetValue2("ST_IMG"));
            objStrErr.UpdateField(StringTable.GetString(1114686571), AppSettingsCache.GetValue2(StringTable.GetString(1114686489)));
            objStrErr.UpdateField(StringTable.GetString(1114686545), AppSettingsCache.GetValue2(StringTable.GetString(1114686475)));
            objStrErr.UpdateField(StringTable.GetString(1114686543), AppSettingsCache.GetValue2(StringTable.GetString(1114686522)));
        }

        objStrErr.UpdateField("@prog_Mode", AppSettingsCache.GetValue2("PGMDESC"));

        objStrErr.UpdateField("@AccDesc", AppSettingsCache.GetValue2("ACDESC"));

        // The settings table is added last and has no relation to the other three.
        dTmp = objStrErr.GetTable();
        dIniData.Tables.Add(dTmp);

        return dIniData;
    }
    #endregion

}

/// <summary>
/// Reports whether a URL answers an HTTP HEAD request with status 200 within five seconds.
/// </summary>
internal sealed class UrlChecker
{
    public static bool IsReachable(string url)
    {
        System.Net.WebRequest webRequest = System.Net.WebRequest.Create(url);
        // The 5000 ms timeout limits how long the caller blocks waiting for a response.
        webRequest.Timeout = 5000;
        // HEAD asks only for the status line and headers, so no body is downloaded.
        webRequest.Method = "HEAD";

        System.Net.HttpWebResponse webResponse = null;
        bool currentlyAvailable = false;

        try
        {
            // The cast expects an HTTP URL; HttpWebRequest raises WebException for non-success
            // statuses and timeouts, so a 404 reaches the catch block and gives false.
            webResponse = (System.Net.HttpWebResponse)webRequest.GetResponse();
            currentlyAvailable = (webResponse.StatusCode.Equals(System.Net.HttpStatusCode.OK));
        }
        catch (System.Net.WebException)
        {
            // Only WebException is caught, so other exceptions from Create or the cast reach the
            // caller.
            currentlyAvailable = false;
        }
        finally
        {
            // The response is closed here on every path, so its connection is released whether the
            // check passed or failed.
            try
            {
                if (currentlyAvailable)
                {
                    currentlyAvailable = webResponse.StatusCode.Equals(System.Net.HttpStatusCode.OK);
                }

                if (webResponse != null)
                {
                    webResponse.Close();
                }
            }
            catch (System.NullReferenceException)
            {
                currentlyAvailable = false;
            }
        }

        return currentlyAvailable;
    }
}
/// <summary>
/// Works like ReportDataLoader4 with different command strings, one extra column on the file group
/// table and two extra settings fields per branch.
/// </summary>
internal sealed class ExtendedReportDataLoader
{

    #region Internal Used Variable

    QueryRunner SysInfo;

    private string account = string.Empty;

    // DATASET OBJECT

    DataSet dIniData = new DataSet("dIniData");

    public ExtendedReportDataLoader(string acc)
    {
        SysInfo = new QueryRunner(ConfigValues.Session);
        account = acc;
    }

    #endregion

    #region Public methods

    /// <summary>
    /// Returns the same four tables in the same order as the base loader, or null at the first
    /// failing fetch.
    /// </summary>
    public DataSet LoadExtendedDataSet()
    {
        dIniData.Reset();
        dIniData.Tables.Clear();
        EntryTable objStrErr;
        DataTable dTmp;
        string strCom = string.Empty;

        // File group
        strCom = StringTable.GetString(1114995915);
        SysInfo.doCmdParameters(strCom);
        SysInfo.doCmdParameters("@AccNo", account);
        dTmp = null;

        if (SysInfo.doGetDataTable(StringTable.GetString(1114980466), ref dTmp, true) > 0)
        {
            return null;
        }
        // The file group table gets its extra column before it joins the DataSet, so the relations
        // are built on the table as changed.
        NumberToWords.AddWordsColumn(dTmp, "DISP_ORDER");
        dIniData.Tables.Add(dTmp);
        dTmp = null;

        // All File pattern
        strCom = StringTable.GetString(1114995482);
        SysInfo.doCmdParameters(strCom);
        SysInfo.doCmdParameters("@AccNo", account);
        dTmp = null;

        if (SysInfo.doGetDataTable("VW_MT_FILEPATTERN_GRID", ref dTmp, true) > 0)
        {
            return null;
        }

        dIniData.Tables.Add(dTmp);
        dTmp = null;

        // All account type
        strCom = "[spvw_SYS_GET_rgpstAcc]";
        SysInfo.doCmdParameters(strCom);
        SysInfo.doCmdParameters("@AccNo", account);
        dTmp = null;
        if (SysInfo.doGetDataTable("VW_RC_ACC_TYPE_GRID", ref dTmp, true) > 0)
        {
            return null;
        }

        dIniData.Tables.Add(dTmp);
        dTmp = null;

        DataRelation relFileGroup, relAccrange;
        DataColumn colFileGroupParent = dIniData.Tables[StringTable.GetString(1114980466)].Columns["FGCode"];
        DataColumn colFileGroupChild = dIniData.Tables["VW_MT_FILEPATTERN_GRID"].Columns["FGCode"];
        DataColumn colAccParent = dIniData.Tables["VW_RC_ACC_TYPE_GRID"].Columns[StringTable.GetString(1114644440)];
        DataColumn colAccChild = dIniData.Tables["VW_MT_FILEPATTERN_GRID"].Columns[StringTable.GetString(1114644440)];

        relFileGroup = new DataRelation("relFileGroup", colFileGroupParent, colFileGroupChild);
        relAccrange = new DataRelation("relAccrange", colAccParent, colAccChild);

        dIniData.Relations.Add(relFileGroup);
        dIniData.Relations.Add(relAccrange);

        dTmp = null;
        objStrErr = new EntryTable();
        if (AppSettings.IsEnvVisually)
        {
            objStrErr.UpdateField("@st_gen", AppSettings.AppPath);
        }
        else
        {
            objStrErr.UpdateField("@st_gen", AppSettingsCache.GetValue2("ST_GEN"));
        }
        // The portable branch writes five fields here and the other branch six.
        if (AppSettings.IsPortable)
        {
            objStrErr.UpdateField("@st_img", AppSettings.UISkinDir);
            objStrErr.UpdateField(StringTable.GetString(1114686545), AppSettings.PortableOption1);
            objStrErr.UpdateField(StringTable.GetString(1114686543), AppSettings.PortableOption2);
            objStrErr.UpdateField(StringTable.GetString(1114833607), AppSettings.PortableOption3);
            objStrErr.UpdateField(StringTable.GetString(1114858166), AppSettings.PortableOption4);
        }
        else
        {
            objStrErr.UpdateField("@st_img", AppSettingsCache.GetValue2("ST_IMG"));
            objStrErr.UpdateField(StringTable.GetString(1114686571), AppSettingsCache.GetValue2(StringTable.GetString(1114686489)));
            objStrErr.UpdateField(StringTable.GetString(1114686545), AppSettingsCache.GetValue2(StringTable.GetString(1114686475)));
            objStrErr.UpdateField(StringTable.GetString(1114686543), AppSettingsCache.GetValue2(StringTable.GetString(1114686522)));
            objStrErr.UpdateField(StringTable.GetString(1114833607), AppSettingsCache.GetValue2(StringTable.GetString(1114755646)));
            objStrErr.UpdateField(StringTable.GetString(1114858166), AppSettingsCache.GetValue2(StringTable.GetString(1114755630)));
        }
        objStrErr.UpdateField("@prog_Mode", AppSettingsCache.GetValue2("PGMDESC"));
        objStrErr.UpdateField("@AccDesc", AppSettingsCache.GetValue2("ACDESC"));
        dTmp = objStrErr.GetTable();
        dIniData.Tables.Add(dTmp);

        return dIniData;
    }
    #endregion

}
/// <summary>
/// Holds one IntPtr value and converts other value holders into it according to the kind code each
/// holder reports.
/// </summary>
internal sealed class IntPtrVariant : ValueBase
{
    private IntPtr varPointer;

    /// <summary>
    /// The base receives 0, and CopyFrom's case 0 is the one that reads the source as an
    /// IntPtrVariant.
    /// </summary>
    public IntPtrVariant() : base(0)
    {
    }

    public IntPtr NativeValue()
    {
        return varPointer;
    }

    public void NativeValue(IntPtr value)
    {
        varPointer = value;
    }

    /// <summary>
    /// The copy carries the pointer and the tag, so it compares equal in value while remaining a
    /// separate instance.
    /// </summary>
    public override ValueBase Clone()
    {
        IntPtrVariant cl = new IntPtrVariant();
        cl.NativeValue(this.varPointer);
        cl.SetTag(GetTag());
        return cl;
    }

    public override object GetObjectValue()
    {
        return NativeValue();
    }

    /// <summary>
    /// Unboxing needs a boxed IntPtr: another boxed type throws InvalidCastException and null
    /// throws NullReferenceException.
    /// </summary>
    public override void SetObjectValue(object value)
    {
        NativeValue((IntPtr)value);
    }

    /// <summary>
    /// Copies the source's tag and its value, converted to a pointer, and returns this instance so
    /// calls can be chained.
    /// </summary>
    public override ValueBase CopyFrom(ValueBase source)
    {
        // The tag is copied before the switch, so an unknown kind still leaves the new tag in
        // place when the exception is thrown.
        this.SetTag(source.GetTag());
        int kind = source.GetKind();
        switch (kind)
        {
            case 0:
                NativeValue(((IntPtrVariant)source).NativeValue());
                break;
            case 12:
                NativeValue((IntPtr)((Int32Holder)source).GetValue());
                break;
            case 26:
                // The value goes through int before becoming a pointer, so it has to fit in the
                // int range.
                NativeValue((IntPtr)(int)((FlagValue)source).GetValue());
                break;
            case 1:
                NativeValue((IntPtr)((CharValue)source).GetValue());
                break;
            case 17:
                // The float-to-int cast truncates toward zero, so 3.9 gives a pointer of 3 and
                // -3.9 gives -3.
                NativeValue((IntPtr)(int)((FloatValue2)source).GetValue());
                break;
            case 16:
                // This double kind goes through int, while kind 8 below goes through long, so only
                // kind 8 keeps values beyond the int range.
                NativeValue((IntPtr)(int)((DoubleValue2)source).GetValue());
                break;
            case 3:
                NativeValue((IntPtr)((Int64Holder)source).GetValue());
                break;
            case 13:
                NativeValue((IntPtr)((LongValue)source).GetValue());
                break;
            case 14:
                // In the default unchecked context, values above long.MaxValue wrap around, so
                // ulong.MaxValue becomes a pointer of -1.
                NativeValue((IntPtr)(long)((UnsignedLongValue)source).GetValue());
                break;
            case 7:
                NativeValue((IntPtr)((ValueHolder)source).Value());
                break;
            case 22:
                NativeValue((IntPtr)(long)((FloatValue)source).GetFloat());
                break;
            case 19:
                // Convert.ToInt64 widens whatever value the holder returns to long before the
                // pointer is built.
                NativeValue(new IntPtr(Convert.ToInt64(((ConvertibleHolder)source).GetValue())));
                break;
            case 8:
                NativeValue((IntPtr)(long)((DoubleValue)source).GetValue());
                break;
            case 21:
                MethodValue method = (MethodValue)source;
                NativeValue(method.GetMethodPointer());
                break;
            // Kinds not listed here throw instead of leaving the old pointer in place.
            default:
                throw new ArgumentOutOfRangeException();
        }
        return this;
    }
}
/// <summary>
/// Every handler, public action, Dispose and InitializeComponent forward to AppHost's dispatcher
/// with the entry point, an empty name and an argument array, so the real behavior lies with the
/// receiver.
/// </summary>
public sealed class StatusForm : DevExpress.XtraEditors.XtraForm
{
    private DataRefresher refresher;
    private System.Windows.Forms.Form owner;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ContextMenuStrip contextMenu;
    private System.Windows.Forms.ToolStripMenuItem menuOpenPath;
    private System.Windows.Forms.ToolStripMenuItem menuOpenShare;
    private DevExpress.XtraEditors.LabelControl lblStatus;
    private DevExpress.XtraEditors.SimpleButton btnRefresh;
    private System.Windows.Forms.Timer tmrRefresh;
    private System.Windows.Forms.Panel pnlMain;
    private DevExpress.XtraEditors.PanelControl pnlServerRun;
    private DevExpress.XtraEditors.SimpleButton btnSend;
    private TheArtOfDev.HtmlRenderer.WinForms.HtmlPanel htmlPanel;
    private DevExpress.XtraEditors.LabelControl lblCaption;

    /// <summary>
    /// InitializeComponent only dispatches, so the timer and panel used next must be created by the
    /// receiver of that call, or these lines throw NullReferenceException.
    /// </summary>
    public StatusForm()
    {
        InitializeComponent();
        // The refresh timer stays off in the visual mode and runs in every other mode.
        if (AppState.execMode == AppState.ViewMode.emiVisual)
        {
            this.tmrRefresh.Enabled = false;
        }
        else
        {
            this.tmrRefresh.Enabled = true;
        }
        this.pnlServerRun.Visible = false;
    }

    /// <summary>
    /// Static, so one value is shared by all instances of the form.
    /// </summary>
    private static string messageText = string.Empty;

    #region Public method

    /// <summary>
    /// DispatchRefresh, DispatchReset, DispatchClose, DispatchSave and DispatchCancel send the same
    /// argument array as this method.
    /// </summary>
    private void DispatchDefault()
    {
        AppHost.GetDispatcher().Dispatch(AppHost.GetEntryPoint(), "", new object[] { this });
    }

    public void DispatchActionWithText(string text)
    {
        AppHost.GetDispatcher().Dispatch(AppHost.GetEntryPoint(), "", new object[] { this, text });
    }

    public void DispatchRefresh()
    {
        AppHost.GetDispatcher().Dispatch(AppHost.GetEntryPoint(), "", new object[] { this });
    }

    public void DispatchReset()
    {
        AppHost.GetDispatcher().Dispatch(AppHost.GetEntryPoint(), "", new object[] { this });
    }

    public void DispatchClose()
    {
        AppHost.GetDispatcher().Dispatch(AppHost.GetEntryPoint(), "", new object[] { this });
    }

    /// <summary>
    /// Static, so the array holds only the text and no form instance.
    /// </summary>
    public static void DispatchStaticMessage(string text)
    {
        AppHost.GetDispatcher().Dispatch(AppHost.GetEntryPoint(), "", new object[] { text });
    }

    public void DispatchActionFlag(bool flag)
    {
        AppHost.GetDispatcher().Dispatch(AppHost.GetEntryPoint(), "", new object[] { this, flag });
    }

    public void DispatchRefreshWithText(string text)
    {
        AppHost.GetDispatcher().Dispatch(AppHost.GetEntryPoint(), "", new object[] { this, text });
    }

    public void DispatchRefreshFlag(bool flag)
    {
        AppHost.GetDispatcher().Dispatch(AppHost.GetEntryPoint(), "", new object[] { this, flag });
    }

    public void DispatchActionFlags(bool first, bool second)
    {
        AppHost.GetDispatcher().Dispatch(AppHost.GetEntryPoint(), "", new object[] { this, first, second });
    }

    public void DispatchSave()
    {
        AppHost.GetDispatcher().Dispatch(AppHost.GetEntryPoint(), "", new object[] { this });
    }

    public void DispatchCancel()
    {
        AppHost.GetDispatcher().Dispatch(AppHost.GetEntryPoint(), "", new object[] { this });
    }
    #endregion

    /// <summary>
    /// Passing e lets the receiver set e.Cancel to keep the form open.
    /// </summary>
    private void FormClosingfrm_Progress(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
        AppHost.GetDispatcher().Dispatch(AppHost.GetEntryPoint(), "", new object[] { this, sender, e });
    }

    /// <summary>
    /// OnControlEvent1 through OnControlEvent12 all send the form, the sender and the event args.
    /// </summary>
    private void OnControlEvent1(object sender, EventArgs e)
    {
        AppHost.GetDispatcher().Dispatch(AppHost.GetEntryPoint(), "", new object[] { this, sender, e });
    }

    private void OnControlEvent2(object sender, EventArgs e)
    {
        AppHost.GetDispatcher().Dispatch(AppHost.GetEntryPoint(), "", new object[] { this, sender, e });
    }

    private void OnControlEvent3(object sender, EventArgs e)
    {
        AppHost.GetDispatcher().Dispatch(AppHost.GetEntryPoint(), "", new object[] { this, sender, e });
    }

    private void OnControlEvent4(object sender, EventArgs e)
    {
        AppHost.GetDispatcher().Dispatch(AppHost.GetEntryPoint(), "", new object[] { this, sender, e });
    }

    private void OnControlEvent5(object sender, EventArgs e)
    {
        AppHost.GetDispatcher().Dispatch(AppHost.GetEntryPoint(), "", new object[] { this, sender, e });
    }

    private void OnControlEvent6(object sender, EventArgs e)
    {
        AppHost.GetDispatcher().Dispatch(AppHost.GetEntryPoint(), "", new object[] { this, sender, e });
    }

    private void OnControlEvent7(object sender, EventArgs e)
    {
        AppHost.GetDispatcher().Dispatch(AppHost.GetEntryPoint(), "", new object[] { this, sender, e });
    }

    private void OnControlEvent8(object sender, EventArgs e)
    {
        AppHost.GetDispatcher().Dispatch(AppHost.GetEntryPoint(), "", new object[] { this, sender, e });
    }

    private void OnControlEvent9(object sender, EventArgs e)
    {
        AppHost.GetDispatcher().Dispatch(AppHost.GetEntryPoint(), "", new object[] { this, sender, e });
    }

    private void OnControlEvent10(object sender, EventArgs e)
    {
        AppHost.GetDispatcher().Dispatch(AppHost.GetEntryPoint(), "", new object[] { this, sender, e });
    }

    private void OnControlEvent11(object sender, EventArgs e)
    {
        AppHost.GetDispatcher().Dispatch(AppHost.GetEntryPoint(), "", new object[] { this, sender, e });
    }

    private void OnControlEvent12(object sender, EventArgs e)
    {
        AppHost.GetDispatcher().Dispatch(AppHost.GetEntryPoint(), "", new object[] { this, sender, e });
    }

    /// <summary>
    /// The six strings follow the form in the array in parameter order.
    /// </summary>
    public void DispatchWithSixArguments(string first, string second, string third, string fourth, string fifth, string sixth)
    {
        AppHost.GetDispatcher().Dispatch(AppHost.GetEntryPoint(), "", new object[] { this, first, second, third, fourth, fifth, sixth });
    }

    /// <summary>
    /// Hands the disposing flag to the dispatcher along with the form; nothing else runs in this
    /// override.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        AppHost.GetDispatcher().Dispatch(AppHost.GetEntryPoint(), "", new object[] { this, disposing });
    }

    #region Private methods
    private void InitializeComponent()
    {
        AppHost.GetDispatcher().Dispatch(AppHost.GetEntryPoint(), "", new object[] { this });
    }
    #endregion
}
/// <summary>
/// The attribute has no members and is applied to its own class.
/// </summary>
[Marker]
internal sealed class MarkerAttribute : System.Attribute
{
    public MarkerAttribute()
    {

    }
}
