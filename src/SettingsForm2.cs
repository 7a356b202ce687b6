/*
 * A settings window built on a DevExpress XtraForm, holding a large set of editors, grids and tab
 * pages alongside a few data services and lists. The constructor builds the controls first, then
 * creates three service objects on ConfigValues.Session, loads the user settings and binds a UI
 * callback to FillItemsFromList. Two nested context classes carry the state of background work
 * back to the form. SaveContext either shows the collected errors or closes the form.
 * LookupContext either shows an error or runs the bound callback.
 */
using System.Collections;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;

public sealed partial class SettingsForm2 : XtraForm
{
    /// <summary>
    /// Assigned in the constructor after InitializeComponent, so it is null while the controls are
    /// being built.
    /// </summary>
    private QueryRunner queryRunner;
    /// <summary>
    /// A second QueryRunner, despite its name, on the same ConfigValues.Session. It is created by a
    /// field initializer, so it already exists before the constructor body and InitializeComponent
    /// run.
    /// </summary>
    private QueryRunner ReportWriter = new QueryRunner(ConfigValues.Session);
    private AppDataService appDataService;
    private PriceCalculator3 priceCalculator;
    private Thread workerThread;
    /// <summary>
    /// Bound to FillItemsFromList in the constructor. LookupContext.ReportSuccess invokes it, so it
    /// must not be set to null while a lookup can still report success.
    /// </summary>
    private UiCallback uiCallback;
    private bool isBusy;
    /// <summary>
    /// Set to true at the end of the constructor; it stays false only if construction throws before
    /// that point.
    /// </summary>
    private bool isFirstLoad;
    private decimal storedValue;
    private IContainer components;
    /// <summary>
    /// The form's buttons, labels, grids, tab pages and editors are plain fields. Each stays null
    /// until InitializeComponent assigns it, so nothing may touch them before that call in the
    /// constructor.
    /// </summary>
    private SimpleButton simpleButton1;
    private SimpleButton simpleButton2;
    private OpenFileDialog openFileDialog1;
    private LabelControl labelControl1;
    private LabelControl labelControl2;
    private LabelControl labelControl3;
    private LabelControl labelControl4;
    private SimpleButton simpleButton3;
    private LabelControl labelControl5;
    private LabelControl labelControl6;
    private LabelControl labelControl7;
    private LabelControl labelControl8;
    private LabelControl labelControl9;
    private LabelControl labelControl10;
    /// <summary>
    /// The first tab control; the tab pages declared after it carry the grids and editors of each
    /// settings group.
    /// </summary>
    private XtraTabControl xtraTabControl1;
    private XtraTabPage xtraTabPage1;
    /// <summary>
    /// One GridControl with two GridView fields. The grid on xtraTabPage4 further down has four
    /// view fields instead.
    /// </summary>
    private GridControl gridControl1;
    private GridView gridView1;
    private GridView gridView2;
    private XtraTabPage xtraTabPage2;
    private GridControl gridControl2;
    private GridView gridView3;
    private GridView gridView4;
    private XtraTabPage xtraTabPage3;
    private GridControl gridControl3;
    private GridView gridView5;
    private GridView gridView6;
    private XtraTabPage xtraTabPage4;
    private GridControl gridControl4;
    private GridView gridView7;
    private GridView gridView8;
    private GridView gridView9;
    private GridView gridView10;
    private XtraTabPage xtraTabPage5;
    private LabelControl labelControl11;
    private ComboBoxEdit comboBoxEdit1;
    private LabelControl labelControl12;
    private ComboBoxEdit comboBoxEdit2;
    private LabelControl labelControl13;
    private LabelControl labelControl14;
    private SpinEdit spinEdit1;
    private LabelControl labelControl15;
    private CheckEdit checkEdit1;
    private SpinEdit spinEdit2;
    private LabelControl labelControl16;
    private LabelControl labelControl17;
    private SpinEdit spinEdit3;
    private LabelControl labelControl18;
    private LabelControl labelControl19;
    private LabelControl labelControl20;
    private LabelControl labelControl21;
    private XtraTabPage xtraTabPage6;
    private TextEdit textEdit1;
    private LabelControl labelControl22;
    private SimpleButton simpleButton4;
    private SimpleButton simpleButton5;
    private PictureEdit pictureEdit1;
    private LabelControl labelControl23;
    private LabelControl labelControl24;
    private XtraTabPage xtraTabPage7;
    private LabelControl labelControl25;
    private ComboBoxEdit comboBoxEdit3;
    private LabelControl labelControl26;
    private LabelControl labelControl27;
    private LabelControl labelControl28;
    private CheckEdit checkEdit2;
    private ComboBoxEdit comboBoxEdit4;
    private SimpleButton simpleButton6;
    private LabelControl labelControl29;
    private LabelControl labelControl30;
    private XtraTabPage xtraTabPage8;
    private LabelControl labelControl31;
    private SpinEdit spinEdit4;
    private LabelControl labelControl32;
    private LabelControl labelControl33;
    private SpinEdit spinEdit5;
    private LabelControl labelControl34;
    private LabelControl labelControl35;
    private SpinEdit spinEdit6;
    private LabelControl labelControl36;
    private LabelControl labelControl37;
    private SpinEdit spinEdit7;
    private LabelControl labelControl38;
    private LabelControl labelControl39;
    private SpinEdit spinEdit8;
    private LabelControl labelControl40;
    private LabelControl labelControl41;
    private XtraTabPage xtraTabPage9;
    private LabelControl labelControl42;
    private RadioGroup radioGroup1;
    private LabelControl labelControl43;
    private ComboBoxEdit comboBoxEdit5;
    private LabelControl labelControl44;
    private LabelControl labelControl45;
    private ComboBoxEdit comboBoxEdit6;
    private LabelControl labelControl46;
    private LabelControl labelControl47;
    private ComboBoxEdit comboBoxEdit7;
    private LabelControl labelControl48;
    private LabelControl labelControl49;
    private LabelControl labelControl50;
    private LabelControl labelControl51;
    private CheckEdit checkEdit3;
    private XtraTabPage xtraTabPage10;
    private RadioGroup radioGroup2;
    private LabelControl labelControl52;
    private LabelControl labelControl53;
    private LabelControl labelControl54;
    private LabelControl labelControl55;
    private LabelControl labelControl56;
    private CheckEdit checkEdit4;
    private LabelControl labelControl57;
    private LabelControl labelControl58;
    private TextEdit textEdit2;
    private ComboBoxEdit comboBoxEdit8;
    private LabelControl labelControl59;
    private LabelControl labelControl60;
    private LabelControl labelControl61;
    private LabelControl labelControl62;
    private LookUpEdit lookUpEdit1;
    private RadioGroup radioGroup3;
    private LabelControl labelControl63;
    private LabelControl labelControl64;
    private RadioGroup radioGroup4;
    private LabelControl labelControl65;
    private LabelControl labelControl66;
    private LabelControl labelControl67;
    private CheckEdit checkEdit5;
    private LabelControl labelControl68;
    private LabelControl labelControl69;
    private CheckEdit checkEdit6;
    private LabelControl labelControl70;
    private LabelControl labelControl71;
    private LabelControl labelControl72;
    private SpinEdit spinEdit9;
    private RadioGroup radioGroup5;
    private LabelControl labelControl73;
    private LabelControl labelControl74;
    private RadioGroup radioGroup6;
    private LabelControl labelControl75;
    private LabelControl labelControl76;
    private LabelControl labelControl77;
    private LabelControl labelControl78;
    private CheckEdit checkEdit7;
    private LookUpEdit lookUpEdit2;
    private LabelControl labelControl79;
    private ComboBoxEdit comboBoxEdit9;
    private LabelControl labelControl80;
    private LabelControl labelControl81;
    private LabelControl labelControl82;
    private CheckEdit checkEdit8;
    private LabelControl labelControl83;
    private LabelControl labelControl84;
    private CheckEdit checkEdit9;
    private XtraTabPage xtraTabPage11;
    private CheckEdit checkEdit10;
    private LabelControl labelControl85;
    private LabelControl labelControl86;
    private CheckEdit checkEdit11;
    private LabelControl labelControl87;
    private LabelControl labelControl88;
    private LabelControl labelControl89;
    private LabelControl labelControl90;
    private ComboBoxEdit comboBoxEdit10;
    private LabelControl labelControl91;
    private LabelControl labelControl92;
    private ComboBoxEdit comboBoxEdit11;
    private LabelControl labelControl93;
    private LabelControl labelControl94;
    private CheckEdit checkEdit12;
    private ComboBoxEdit comboBoxEdit12;
    private LabelControl labelControl95;
    private LabelControl labelControl96;
    private RadioGroup radioGroup7;
    private LabelControl labelControl97;
    private LabelControl labelControl98;
    private LabelControl labelControl99;
    private ComboBoxEdit comboBoxEdit13;
    private LabelControl labelControl100;
    private LabelControl labelControl101;
    private CheckEdit checkEdit13;
    private LabelControl labelControl102;
    private LabelControl labelControl103;
    private LabelControl labelControl104;
    private SpinEdit spinEdit10;
    private LabelControl labelControl105;
    private CheckEdit checkEdit14;
    /// <summary>
    /// A second tab control, separate from xtraTabControl1, declared among the editors of the later
    /// pages.
    /// </summary>
    private XtraTabControl xtraTabControl2;
    private RadioGroup radioGroup8;
    private LabelControl labelControl106;
    private SpinEdit spinEdit11;
    private LabelControl labelControl107;
    private LabelControl labelControl108;
    private XtraTabPage xtraTabPage12;
    private LabelControl labelControl109;
    private LabelControl labelControl110;
    private ComboBoxEdit comboBoxEdit14;
    private LabelControl labelControl111;
    private LabelControl labelControl112;
    private ComboBoxEdit comboBoxEdit15;
    private LabelControl labelControl113;
    private LabelControl labelControl114;
    private ComboBoxEdit comboBoxEdit16;
    private CheckEdit checkEdit15;
    private LabelControl labelControl115;
    private LabelControl labelControl116;
    private TextEdit textEdit3;
    private LabelControl labelControl117;
    private LabelControl labelControl118;
    private ComboBoxEdit comboBoxEdit17;
    private LabelControl labelControl119;
    private LabelControl labelControl120;
    private LabelControl labelControl121;
    private LabelControl labelControl122;
    private LabelControl labelControl123;
    private CheckEdit checkEdit16;
    private LabelControl labelControl124;
    private LabelControl labelControl125;
    private ComboBoxEdit comboBoxEdit18;
    private LabelControl labelControl126;
    private LabelControl labelControl127;
    private ComboBoxEdit comboBoxEdit19;
    private LabelControl labelControl128;
    private LabelControl labelControl129;
    private LabelControl labelControl130;
    private LabelControl labelControl131;
    private LookUpEdit lookUpEdit3;
    private LabelControl labelControl132;
    private LabelControl labelControl133;
    private CheckEdit checkEdit17;
    private LabelControl labelControl134;
    private LabelControl labelControl135;
    private CheckEdit checkEdit18;
    private LabelControl labelControl136;
    private LabelControl labelControl137;
    private CheckEdit checkEdit19;
    private LabelControl labelControl138;
    private LabelControl labelControl139;
    private CheckEdit checkEdit20;
    private LabelControl labelControl140;
    private LabelControl labelControl141;
    private CheckEdit checkEdit21;
    private LabelControl labelControl142;
    private LabelControl labelControl143;
    private ComboBoxEdit comboBoxEdit20;
    private LabelControl labelControl144;
    private LabelControl labelControl145;
    private LabelControl labelControl146;
    private LabelControl labelControl147;
    private CheckEdit checkEdit22;
    private LabelControl labelControl148;
    private LabelControl labelControl149;
    private TextEdit textEdit4;
    private LabelControl labelControl150;
    private LabelControl labelControl151;
    private CheckEdit checkEdit23;
    private LabelControl labelControl152;
    private LabelControl labelControl153;
    private SpinEdit spinEdit12;
    private LabelControl labelControl154;
    private LabelControl labelControl155;
    private CheckEdit checkEdit24;
    private LabelControl labelControl156;
    private LabelControl labelControl157;
    private LabelControl labelControl158;
    private LabelControl labelControl159;
    private LabelControl labelControl160;
    private RadioGroup radioGroup9;
    private LabelControl labelControl161;
    private LabelControl labelControl162;
    private LabelControl labelControl163;
    private CheckEdit checkEdit25;
    private TextEdit textEdit5;
    private TextEdit textEdit6;
    private TextEdit textEdit7;
    private CheckEdit checkEdit26;
    private LabelControl labelControl164;
    private LabelControl labelControl165;
    private LabelControl labelControl166;
    private LabelControl labelControl167;
    private RadioGroup radioGroup10;
    private RadioGroup radioGroup11;
    private LabelControl labelControl168;
    private LabelControl labelControl169;
    private LabelControl labelControl170;
    private LabelControl labelControl171;
    private ComboBoxEdit comboBoxEdit21;
    private LabelControl labelControl172;
    private CheckEdit checkEdit27;
    private LabelControl labelControl173;
    private LabelControl labelControl174;
    private LabelControl labelControl175;
    private CheckEdit checkEdit28;
    private LabelControl labelControl176;
    private LabelControl labelControl177;
    private ComboBoxEdit comboBoxEdit22;
    private LabelControl labelControl178;
    /// <summary>
    /// Built by a field initializer but filled only by Load in the constructor, which runs after
    /// the services are created. Until then it holds whatever the parameterless constructor leaves
    /// in it.
    /// </summary>
    private UserSettings2 userSettings = new UserSettings2();
    /// <summary>
    /// Untyped ArrayLists, so every item comes back as object and must be cast when read; a wrong
    /// cast fails only at run time.
    /// </summary>
    private ArrayList primaryItems = new ArrayList();
    private ArrayList secondaryItems = new ArrayList();
    /// <summary>
    /// Public and starts as an empty string rather than null, so callers can read it without a null
    /// check.
    /// </summary>
    public string Notes = string.Empty;

    public SettingsForm2()
    {
        // Must run first, because every control field is null until it runs and later steps may
        // reach the controls.
        InitializeComponent();
        // The three services all take the same ConfigValues.Session, as does ReportWriter in its
        // field initializer, so they share one session object.
        queryRunner = new QueryRunner(ConfigValues.Session);
        appDataService = new AppDataService(ConfigValues.Session);
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        // Loaded after InitializeComponent and the services. Any exception thrown here aborts
        // construction before uiCallback and isFirstLoad are set.
        userSettings.Load();
        // FillItemsFromList takes no arguments and returns nothing, which is the shape UiCallback
        // requires.
        uiCallback = new UiCallback(FillItemsFromList);
        isFirstLoad = true;
    }
    /// <summary>
    /// A second block of fields with fully qualified DevExpress type names. Besides controls, it
    /// holds a few plain state fields: headImageWidth, isInitialized, originalValue and the two
    /// string lists.
    /// </summary>
    private DevExpress.XtraEditors.CheckEdit addAmountAutoUseCheck;
    private DevExpress.XtraEditors.TextEdit archiveModeEdit;
    private DevExpress.XtraEditors.TextEdit autoCloseDaysEdit;
    private DevExpress.XtraEditors.SpinEdit barCodeFontSizeSpin;
    private DevExpress.XtraEditors.SpinEdit braceletTimeoutSpin;
    private DevExpress.XtraEditors.CheckEdit checkEnterpriseLicense;
    private DevExpress.XtraEditors.CheckEdit checkProLicense;
    private DevExpress.XtraEditors.CheckEdit checkStandardLicense;
    private DevExpress.XtraEditors.TextEdit coDataTipEdit;
    private DevExpress.XtraEditors.ComboBoxEdit comboFontOption;
    private DevExpress.XtraEditors.ComboBoxEdit comboFontSize1;
    private DevExpress.XtraEditors.ComboBoxEdit comboFontSize2;
    private DevExpress.XtraEditors.ComboBoxEdit comboPrinter;
    private DevExpress.XtraEditors.TextEdit currentDayEdit;
    private DevExpress.XtraEditors.CheckEdit customQrSeparatorCheck;
    private DevExpress.XtraEditors.TextEdit customerDataTipEdit;
    private DevExpress.XtraEditors.SpinEdit discountFontSizeSpin;
    private DevExpress.XtraEditors.TextEdit discounterEdit;
    private DevExpress.XtraEditors.TextEdit editPosting;
    private DevExpress.XtraEditors.TextEdit editPrinterOption;
    private DevExpress.XtraEditors.CheckEdit enableAllowanceNumCodeCheck;
    private DevExpress.XtraEditors.CheckEdit enableMoreInvoiceCheck;
    private DevExpress.XtraEditors.CheckEdit enableRoundDiscountCheck;
    private DevExpress.XtraEditors.TextEdit footerImagePathEdit;
    private DevExpress.XtraEditors.PictureEdit footerImagePicture;
    /// <summary>
    /// A decimal kept apart from headImageWidthEdit, so the number and the text in the editor are
    /// two separate values.
    /// </summary>
    private decimal headImageWidth;
    private DevExpress.XtraEditors.TextEdit headImageWidthEdit;
    /// <summary>
    /// Not set in the constructor, so it starts as false; isFirstLoad, by contrast, is set to true
    /// there.
    /// </summary>
    private bool isInitialized;
    private DevExpress.XtraEditors.TextEdit labelDarknessEdit;
    private DevExpress.XtraEditors.TextEdit labelOffsetXEdit;
    private DevExpress.XtraEditors.TextEdit labelOffsetYEdit;
    private DevExpress.XtraEditors.LabelControl labelPosting1;
    private DevExpress.XtraEditors.LabelControl labelPosting2;
    private DevExpress.XtraEditors.TextEdit labelSpeedEdit;
    private DevExpress.XtraTab.XtraTabControl mainTabControl;
    private DevExpress.XtraEditors.CheckEdit mobileBarcodeRemindCheck;
    private string originalValue;
    private DevExpress.XtraEditors.CheckEdit overEarnCheck;
    private DevExpress.XtraEditors.CheckEdit overSellingCheck;
    private DevExpress.XtraEditors.PictureEdit pictureBackground;
    private DevExpress.XtraEditors.TextEdit primaryStoreIdEdit;
    private DevExpress.XtraEditors.CheckEdit printBarCodeCheck;
    private DevExpress.XtraEditors.TextEdit printCertificateBarcodeEdit;
    private DevExpress.XtraEditors.CheckEdit printDiscountCheck;
    private DevExpress.XtraEditors.TextEdit printMobileBarcodeEdit;
    private DevExpress.XtraEditors.CheckEdit printScreen1Check;
    private DevExpress.XtraEditors.CheckEdit printScreen2Check;
    private DevExpress.XtraEditors.TextEdit printerCodePageEdit;
    /// <summary>
    /// Readonly fixes only the reference: the list itself is created once here, while its contents
    /// can still be added to or cleared.
    /// </summary>
    private readonly System.Collections.Generic.List<string> printerNames = new System.Collections.Generic.List<string>();
    private DevExpress.XtraEditors.TextEdit printerRowAdvanceEdit;
    private DevExpress.XtraEditors.CheckEdit promotionImmediateCheck;
    private DevExpress.XtraEditors.TextEdit report1AlignEdit;
    private DevExpress.XtraEditors.TextEdit report1FontFamilyEdit;
    private DevExpress.XtraEditors.TextEdit report1FontFileEdit;
    private DevExpress.XtraEditors.SpinEdit report1FontSizeSpin;
    private DevExpress.XtraEditors.TextEdit report1HeightLineEdit;
    private DevExpress.XtraEditors.TextEdit report1SampleImageAlignEdit;
    private DevExpress.XtraEditors.CheckEdit report1UseFooterImageCheck;
    private DevExpress.XtraEditors.TextEdit report1WidthLineEdit;
    private DevExpress.XtraEditors.SpinEdit report2FontSize1Spin;
    private DevExpress.XtraEditors.SpinEdit report2FontSize2Spin;
    private DevExpress.XtraEditors.TextEdit report3FontFamilyEdit;
    private DevExpress.XtraEditors.TextEdit report3FontFile1Edit;
    private DevExpress.XtraEditors.TextEdit report3FontFile2Edit;
    private DevExpress.XtraEditors.SpinEdit report3FontSize1Spin;
    private DevExpress.XtraEditors.SpinEdit report3FontSize2Spin;
    private DevExpress.XtraEditors.SpinEdit report3FontSize3Spin;
    private DevExpress.XtraEditors.TextEdit report3HeightLineEdit;
    private DevExpress.XtraEditors.CheckEdit report3UseImageCheck;
    private DevExpress.XtraEditors.TextEdit report3WidthCorrectionEdit;
    private DevExpress.XtraEditors.CheckEdit reprintEnabledCheck;
    private DevExpress.XtraEditors.CheckEdit reprintTabletEnabledCheck;
    private DevExpress.XtraEditors.CheckEdit screen1SpecialPointCheck;
    private DevExpress.XtraEditors.CheckEdit screen2SpecialPointCheck;
    private DevExpress.XtraEditors.TextEdit screenFontSizeEdit;
    private DevExpress.XtraEditors.CheckEdit sellBelowCostCheck;
    private DevExpress.XtraEditors.ComboBoxEdit serviceCodeCombo;
    /// <summary>
    /// Created once at construction and never replaced. Code that fills it must clear it itself, or
    /// a second fill will leave duplicates.
    /// </summary>
    private readonly System.Collections.Generic.List<string> serviceCodes = new System.Collections.Generic.List<string>();
    private DevExpress.XtraEditors.CheckEdit showDiscountPctCheck;
    private DevExpress.XtraEditors.TextEdit showItemStockEdit;
    private DevExpress.XtraEditors.CheckEdit showItemTaxCheck;
    private DevExpress.XtraEditors.CheckEdit showSellPriceCheck;
    private DevExpress.XtraEditors.TextEdit statusEdit;
    private DevExpress.XtraEditors.TextEdit taxCodeCompanyEdit;
    private DevExpress.XtraEditors.TextEdit tearUp4610658Edit;
    private DevExpress.XtraEditors.TextEdit tearUp8010262Edit;
    private DevExpress.XtraEditors.TextEdit testCarrierIdEdit;
    private DevExpress.XtraEditors.TextEdit testCarrierTypeEdit;
    private DevExpress.XtraEditors.TextEdit testInvoiceBeginEdit;
    private DevExpress.XtraEditors.CheckEdit testInvoiceCheck;
    private DevExpress.XtraEditors.TextEdit testInvoiceCurrentEdit;
    private DevExpress.XtraEditors.TextEdit testInvoiceEndEdit;
    private DevExpress.XtraEditors.TextEdit testInvoiceLengthEdit;
    private DevExpress.XtraTab.XtraTabPage testInvoiceTabPage;
    private DevExpress.XtraEditors.TextEdit textBackgroundPath;
    private DevExpress.XtraEditors.TextEdit textEdit10;
    private DevExpress.XtraEditors.TextEdit textEdit11;
    private DevExpress.XtraEditors.TextEdit textEdit12;
    private DevExpress.XtraEditors.TextEdit textEdit13;
    private DevExpress.XtraEditors.TextEdit textEdit14;
    private DevExpress.XtraEditors.TextEdit textEdit15;
    private DevExpress.XtraEditors.TextEdit textEdit16;
    private DevExpress.XtraEditors.TextEdit textEdit17;
    private DevExpress.XtraEditors.TextEdit textEdit18;
    private DevExpress.XtraEditors.TextEdit textEdit19;
    private DevExpress.XtraEditors.TextEdit textEdit20;
    private DevExpress.XtraEditors.TextEdit textEdit21;
    private DevExpress.XtraEditors.TextEdit textEdit22;
    private DevExpress.XtraEditors.TextEdit textEdit23;
    private DevExpress.XtraEditors.TextEdit textEdit24;
    private DevExpress.XtraEditors.TextEdit textEdit8;
    private DevExpress.XtraEditors.TextEdit textEdit9;
    private DevExpress.XtraEditors.ComboBoxEdit trialVendorCombo;
    private DevExpress.XtraEditors.CheckEdit useBarCodeCheck;
    private DevExpress.XtraEditors.CheckEdit useDiscountCheck;
    private DevExpress.XtraEditors.CheckEdit useScreen2Check;
    private DevExpress.XtraEditors.CheckEdit useTrialVendorCheck;
    private DevExpress.XtraEditors.TextEdit zxPrinterCharsEdit;
    private DevExpress.XtraEditors.TextEdit zxPrinterModelEdit;
    private DevExpress.XtraEditors.TextEdit zxPrinterPortEdit;
    private DevExpress.XtraEditors.TextEdit zxPrinterRectifierEdit;
    private DevExpress.XtraEditors.TextEdit zxPrinterSupplierEdit;
    /// <summary>
    /// Paired label fields, two each for the standard, pro, enterprise and extra groups; they sit
    /// next to the three license check editors declared above.
    /// </summary>
    private DevExpress.XtraEditors.LabelControl labelStandard1;
    private DevExpress.XtraEditors.LabelControl labelStandard2;
    private DevExpress.XtraEditors.LabelControl labelPro1;
    private DevExpress.XtraEditors.LabelControl labelPro2;
    private DevExpress.XtraEditors.LabelControl labelEnterprise1;
    private DevExpress.XtraEditors.LabelControl labelEnterprise2;
    private DevExpress.XtraEditors.LabelControl labelExtra1;
    private DevExpress.XtraEditors.LabelControl labelExtra2;

    /// <summary>
    /// Runs on the UI thread, sent there by the lookup thread through Invoke.
    /// </summary>
    private delegate void UiCallback();

    /// <summary>
    /// The state of one SaveSettings run: the collected error text, the number of failed writes and
    /// the result of the last ValueRecorder.Save. Complete runs on the UI thread at the end.
    /// </summary>
    private sealed class SaveContext
    {
        /// <summary>
        /// Must be set before Complete runs; a null Owner makes both branches throw
        /// NullReferenceException.
        /// </summary>
        public SettingsForm2 Owner;
        /// <summary>
        /// Read only when ErrorCount is above zero, so it may stay null for a successful run.
        /// </summary>
        public string ErrorText;
        /// <summary>
        /// Complete never reads this field, so a failing Result alone does not stop the form from
        /// closing; only ErrorCount does.
        /// </summary>
        public int Result;
        /// <summary>
        /// Counts failed writes; any value above zero takes the error branch in Complete.
        /// </summary>
        public int ErrorCount;

        /// <summary>
        /// Shows the collected errors when a write failed; otherwise the open windows take the new
        /// settings and this window closes.
        /// </summary>
        public void Complete()
        {
            // The decision rests on the count, not the text. For example, with ErrorCount 2 the
            // form shows ErrorText and stays open, while with ErrorCount 0 it closes even if
            // ErrorText holds leftover text.
            if (ErrorCount > 0)
            {
                // Returning here keeps the form open and leaves the entered values in place for
                // another save.
                Owner.ShowError(ErrorText);
                return;
            }
            // Runs before Owner.Close, so the other forms are handled while this form still
            // exists. If CloseOpenForms throws, Close is never reached.
            Owner.CloseOpenForms();
            Owner.Close();
        }
    }

    /// <summary>
    /// The state of one service code lookup, which runs on its own thread; the two reports run on
    /// the UI thread.
    /// </summary>
    private sealed class LookupContext
    {
        /// <summary>
        /// Must be set before either report method runs; both reach the form through it.
        /// </summary>
        public SettingsForm2 Owner;
        /// <summary>
        /// Passed to ShowError unchanged, so whatever the creator stored here, including null, is
        /// what gets shown.
        /// </summary>
        public string ErrorMessage;

        /// <summary>
        /// Has the same shape as UiCallback, so it can be wrapped in that delegate when it is sent
        /// back to the UI thread.
        /// </summary>
        public void ReportFailure()
        {
            Owner.ShowError(ErrorMessage);
        }

        /// <summary>
        /// Calls through the owner's private uiCallback field, which a nested class may reach. This
        /// runs FillItemsFromList as bound in the constructor, or throws if the field has been set
        /// to null.
        /// </summary>
        public void ReportSuccess()
        {
            Owner.uiCallback();
        }
    }
}
