using System;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// The program's settings for the running copy: licence level and flags, posting and price modes,
/// decimal places, company and branch values, prefixes, sizes and separators. The login and the
/// settings windows fill them; until then each holds its type's default (a text setting is empty,
/// as one with no stored value). The licence level starts at 0, the value that matches no role: the
/// level of a copy that no licence code has unlocked. A setting the program names more than once
/// keeps one field, under its fullest name; its other names get and set that field.
/// </summary>
public static class AppSettings
{
    public enum DisplayKind
    {
        Standard = 1
    }

    public enum DisplayMode
    {
        Detailed = 1,
        DebterPymt = 2,
        Simple = 3,
        Split = 4,
        aok = 5,
        Extended = 6,
        INISIALISASI = 7,
        YES = 8,
        krt_jual = 9
    }

    public enum EditionType
    {
        Basic = 1
    }

    public enum FeatureState
    {
        Enabled = 1
    }

    public enum PostingMode
    {
        Standard = 1,
        Immediate = 2,
        Detailed = 3,
        Deferred = 4,
        Summary = 5,
        Direct = 6,
        Average = 7,
        Extended = 8,
        Order = 9,
        Batch = 10,
        Simple = 11,
        SOSC = 12,
        Invoice = 13,
        BillTransfer = 14,
        ajk = 15,
        iTem = 16,
        Alternate = 17,
        Fifo = 18,
        Itemized = 19,
        Local = 20,
        PERUSAHAAN = 21,
        Simplified = 22,
        StockQty = 23,
        akn = 24,
        aony = 25,
        SALES_BILL_DETAIL = 26,
        SALES_PAYMENT_DETAIL = 27,
        local = 28,
        AllLinked = 29,
        ByPeriod = 30,
        COSTING = 31,
        Chain = 32,
        Ledger = 33,
        Lot = 34,
        Periodic = 35,
        Perpetual = 36,
        Premium2 = 37,
        Premium3 = 38,
        RETAIL = 39,
        Running = 40,
        TEAM = 41,
        aljn = 42,
        Disabled = 43,
        Enabled = 44,
        Fixed = 45,
        Selectable = 46,
        Separate = 47,
        Server = 48,
        admind = 49,
        afw = 50,
        afy = 51,
        ajm = 52,
        aljo = 53,
        aonz = 54,
        central = 55,
        umum = 56,
        Restricted = 57
    }

    public enum ReportScope
    {
        Client = 1,
        Branch = 2,
        Server = 3,
        Detailed = 4,
        Headquarters = 5,
        IPos5 = 6,
        Lpos = 7,
        PharmaPos = 8,
        RemoteCOM = 9,
        Slave = 10,
        Standalone = 11,
        SuperPos = 12
    }

    public enum StockMethodKind
    {
        KUANTITAS = 1
    }

    public enum UserRole
    {
        Administrator = 1,
        Supervisor = 2,
        Lite = 3,
        Manager = 4,
        Basic = 5,
        Owner = 6,
        Branch = 7,
        Enterprise = 8,
        Viewer = 9,
        Cashier = 10,
        POSMobile = 11,
        Approver = 12,
        Limited = 13,
        Guest = 14,
        Operator = 15,
        ReadOnly = 16,
        Restricted = 17,
        Trial = 18,
        Fk03F00 = 19,
        Fk03F01 = 20,
        Professional = 21,
        Staff = 22,
        Standard = 23,
        WebShop = 24,
        Admin = 25,
        Administrador = 26,
        Auditor = 27,
        Clerk = 28,
        Developer = 29,
        Kiosk = 30,
        MDFBasic = 31,
        NoMore = 32,
        PUSAT = 33,
        Pusat = 34,
        Reviewer = 35,
        SuperAdmin = 36,
        SystemAdmin = 37,
        Vertical = 38,
        ADDINVOICERECLINE = 39,
        BranchManager = 40,
        BranchStaff = 41,
        ByPOS_User = 42,
        Cajero = 43,
        CuttingOrder = 44,
        Discount = 45,
        ENTERPRISE = 46,
        FTK_BARCODE = 47,
        FTK_CARD = 48,
        FTK_CE = 49,
        FTK_SERVICE = 50,
        INVOICEEDIT = 51,
        INVOICERECLINEEDIT = 52,
        Level5 = 53,
        Member = 54,
        Normal = 55,
        OGRETMEN = 56,
        Premium = 57,
        Retail = 58,
        SPV = 59,
        SuperUser = 60,
        Supplier = 61,
        TTK_Standard = 62,
        TaksitKartı = 63,
        User = 64,
        Vendedor = 65,
        Waiter = 66,
        Wholesale = 67,
        admin = 68,
        administrator = 69,
        akru = 70,
        akrv = 71,
        alak = 72,
        aohy = 73,
        cashier = 74,
        custom = 75,
        in_magazine = 76,
        robAdmin = 77,
        robMadhe = 78,
        samping = 79,
        subposterpadu = 80,
        unknown = 81,
        SALES_AMT_TAX = 82
    }

    public static string AccName = string.Empty;
    public static string Action = string.Empty;
    public static string ActiveDatabase = string.Empty;
    public static int ActiveMonth;
    public static PostingMode ActivePostingMode;
    public static string ActiveProfile = string.Empty;
    public static int ActiveYear;
    public static bool AddAmountAutoUse;
    public static bool AddCompanyInfo;
    public static bool AddProjectInfo;
    public static string Address = string.Empty;
    public static string AddressLine1 = string.Empty;
    public static string AddressLine2 = string.Empty;
    public static string AddressLine3 = string.Empty;
    public static string AddressLine4 = string.Empty;
    public static string AddressLine5 = string.Empty;
    public static bool AddressOverride;
    public static int AlertCheckInterval;
    public static bool AllowAmountColumn2Focus;
    public static bool AllowAmountColumn3Focus;
    public static bool AllowApprovalColumnFocus;
    public static bool AllowCommentFocus;
    public static bool AllowDiscountAmountFocus;
    public static bool AllowDiscountFocus;
    public static bool AllowImageEditing;
    public static bool AllowNameColumnFocus;
    public static bool AllowPreview;
    public static bool AllowPrevMonth;
    public static bool AllowPriceColumnFocus;
    public static bool AllowPriceFocus;
    public static bool AllowQtyFocus;
    public static bool AllowQuantityFocus;
    public static bool AllowReportDesign;
    public static bool AllowReportEdit;
    public static bool AllowReportEditing;
    public static bool AllowSerialFocus;
    public static bool AllowTaxFocus;
    public static string AlternatePrinterName = string.Empty;
    public static string AlternatePrinterOption = string.Empty;
    public static bool AlwaysFocusBonus;
    public static bool AlwaysFocusDiscount;
    public static bool AlwaysFocusExtra;
    public static bool AlwaysFocusPercent;
    public static bool AlwaysFocusPrice;
    public static bool AlwaysFocusQuantity;
    public static bool AlwaysFocusSerial;
    public static int amountDecimal;
    public static int AmountDecimals;
    public static int AmountDigits;
    public static string AmountMode = string.Empty;
    public static string amountMode = string.Empty;
    public static string aofu = string.Empty;
    public static string BackupArchivePassword = string.Empty;
    public static string BackupDialogFilter = string.Empty;
    public static string PatchLogFolder = string.Empty;
    public static int RecordPageSize;
    public static int DefaultDayCount;
    public static string LocalCurrency = string.Empty;
    public static int TotalRoundingDecimals;
    public static string aohb = string.Empty;
    public static int MoneyRoundingDecimals;
    public static int AmountRoundingDecimals;
    public static int ReportSelectorMaxWidth;
    public static int ReportSelectorMaxHeight;
    public static int ReportSelectorMinWidth;
    public static int ReportSelectorMinHeight;
    public static string ReadOnlyPriceLevel = string.Empty;
    public static string BulkEditPriceLevel = string.Empty;
    public static decimal DefaultLineRate;
    public static decimal MinimumMarginPercent;
    public static string aohx = string.Empty;
    public static bool AllowReportListEdit;
    public static string SavedOfficeCode = string.Empty;
    public static string LoggedInUserId = string.Empty;
    public static string RecordBrowserHiddenColumns = string.Empty;
    public static string RecordList5HiddenColumns = string.Empty;
    public static string RecordBrowser2HiddenColumns = string.Empty;
    public static string RecordBrowser3HiddenColumns = string.Empty;
    public static string RecordList2HiddenColumns = string.Empty;
    public static string aokb = string.Empty;
    public static string QuantityResetMode = string.Empty;
    public static string QuantityResetValue = string.Empty;
    public static string PrintOutputMode = string.Empty;
    public static bool DirectPrintEnabled;
    public static bool CloseFooterOnlyWithMaterialCost;
    public static bool AskBeforeReprint;
    public static string CodeLookupMode = string.Empty;
    public static string aold = string.Empty;
    public static string ReportViewerKind = string.Empty;
    public static string ReportFileSuffix = string.Empty;
    public static string aolh = string.Empty;
    public static string RecordListEditorKind = string.Empty;
    public static string RecordListExcludeOption = string.Empty;
    public static string RecordListQueryMode = string.Empty;
    public static string RecordListSortField = string.Empty;
    public static string NewDocumentEditorKind = string.Empty;
    public static bool ShowEntryPanel;
    public static bool AlwaysFocusEntryColumn1;
    public static bool AlwaysFocusEntryColumn2;
    public static bool AlwaysFocusEntryColumn3;
    public static bool AlwaysFocusEntryColumn4;
    public static bool AlwaysFocusEntryColumn5;
    public static bool ForeignCurrencyEnabled;
    public static bool ShowNotifyCheck;
    public static bool ShowEntryExtraColumn;
    public static string DefaultCurrencyCode = string.Empty;
    public static string DefaultItemCode = string.Empty;
    public static bool UseReportMerchantFields;
    public static bool UseReportStoreName;
    public static bool UseRelatedPostingAccount;
    public static string NegativeValueWarningMode = string.Empty;
    public static string DefaultLineRateType = string.Empty;
    public static bool RoundUpRate;
    public static string RepriceLinesOnCustomerChange = string.Empty;
    public static string MarginCheckMode = string.Empty;
    public static bool ShowEntryColumn1;
    public static bool ShowEntryColumn2;
    public static bool ShowEntryColumn3;
    public static bool ShowEntryColumnPair;
    public static bool SkipListEditPermissionCheck;
    public static bool SkipEditPermissionCheck;
    public static bool FillLinkedLookup;
    public static bool ShowEntryColumn4;
    public static string PostingDiscountMode = string.Empty;
    public static string MainStoneKind = string.Empty;
    public static string SecondaryStoneKind = string.Empty;
    public static string EditTrackingMode = string.Empty;
    public static string BusinessKind = string.Empty;
    public static string ConfigTemplateFile = string.Empty;
    public static string ReportTemplateFile = string.Empty;
    public static bool BackupCompleted;
    public static string LabelCodeLength = string.Empty;
    public static string LabelNameLength = string.Empty;
    public static string LabelWeightLength = string.Empty;
    public static string LabelCode1 = string.Empty;
    public static string LabelCode2 = string.Empty;
    public static string LabelCode3 = string.Empty;
    public static bool SplitLabelFields;
    public static string LookupAccountCode1 = string.Empty;
    public static string LookupAccountCode2 = string.Empty;
    public static string aoob = string.Empty;
    public static string ReportMerchantName = string.Empty;
    public static string ReportMerchantCode = string.Empty;
    public static string ReportOperatorName = string.Empty;
    public static string ReportStoreName = string.Empty;
    public static string ReportOperatorType = string.Empty;
    public static string ReportOperatorCode = string.Empty;
    public static DisplayMode aooo;
    public static PostingMode DocumentPostingMode;
    public static UserRole aoor;
    public static ReportScope SiteScope;
    public static string aoot = string.Empty;
    public static string BackdateWarningMode = string.Empty;
    public static bool WarnOnAdjustmentAmount;
    public static bool ApplyChangeDalamodAccess;
    public static bool ApplyPackage;
    public static string AppPath = string.Empty;
    public static string ArchiveMode = string.Empty;
    public static string ArchivePassword = string.Empty;
    public static string asBillType = string.Empty;
    public static bool asIsPrintYourOrder;
    public static bool asIsReceipt;
    public static int asPageCharSize;
    public static string asPlaceOfAdvRpt = string.Empty;
    public static string asPlaceOfBill = string.Empty;
    public static string asPlaceOfPrint = string.Empty;
    public static int asPosCount;
    public static string asPosPrinterName = string.Empty;
    public static string asPrint_Item_Group = string.Empty;
    public static string asPrintCustomerType = string.Empty;
    public static string asPrintHeaderType = string.Empty;
    public static string asPrintYourOrder = string.Empty;
    public static string asPrType = string.Empty;
    public static string asReceipt = string.Empty;
    public static string asReceiptCoName = string.Empty;
    public static string asReceiptEmail = string.Empty;
    public static string asReceiptMobile = string.Empty;
    public static string asReceiptRegNo = string.Empty;
    public static bool AuditDocuments;
    public static string AuditStation = string.Empty;
    public static string AuditUser = string.Empty;
    public static bool AutoBackupEnabled;
    public static bool AutoCheckExchange;
    public static string AutoCloseDays = string.Empty;
    public static bool AutoExchangeRate;
    public static bool AutoPriceLookup;
    public static bool AutoPricing;
    public static bool AutoRoundAmount;
    public static bool AutoStampDate;
    public static string CfgLogValue = string.Empty;
    public static string ConfigPatch13Script = string.Empty;
    public static string ConfigPatch12Script = string.Empty;
    public static string ReportPatch6Script = string.Empty;
    public static string ConfigPatch15Script = string.Empty;
    public static string BackgroundImagePath = string.Empty;
    public static string BackupFileFilter = string.Empty;
    public static string BackupFolder = string.Empty;
    public static string BackupInterval = string.Empty;
    public static int BarCodeFontSize;
    public static string BaseCurrency = string.Empty;
    public static bool bDesignUseYN;
    public static string BHOItemUnique = string.Empty;
    public static int BookMonth { get { return PeriodMonth; } set { PeriodMonth = value; } }
    public static int BookYear { get { return PeriodYear; } set { PeriodYear = value; } }
    public static int BraceletTimeout;
    public static string BranchAddress1 = string.Empty;
    public static string BranchAddress2 = string.Empty;
    public static string BranchCode = string.Empty;
    public static string BranchId = string.Empty;
    public static string BranchName = string.Empty;
    public static bool BulkEditDefault;
    public static string BusinessType = string.Empty;
    public static string CalcMode = string.Empty;
    public static string CalculationMethod = string.Empty;
    public static bool CanDesignReports;
    public static bool CanEditReports;
    public static bool CardWithoutNumber;
    public static string CashierName = string.Empty;
    public static string ChangeOption = string.Empty;
    public static string ChargeTypeSetting = string.Empty;
    public static bool CheckExchange;
    public static string ClientAddress = string.Empty;
    public static int CloseCheckMode;
    public static int CloseMonth;
    public static int CloseYear;
    public static int ClosingMonth;
    public static int CoDataTip;
    public static string Code01 { get { return Report1FontFile; } set { Report1FontFile = value; } }
    public static string Code02 { get { return Report3FontFile1; } set { Report3FontFile1 = value; } }
    public static string Code03 { get { return Report3FontFile2; } set { Report3FontFile2 = value; } }
    public static string Code04 { get { return PrintMobileBarcode; } set { PrintMobileBarcode = value; } }
    public static string Code05 { get { return PrintCertificateBarcode; } set { PrintCertificateBarcode = value; } }
    public static string Code06 { get { return OverSellingManaged; } set { OverSellingManaged = value; } }
    public static string Code07 { get { return OverEarnManaged; } set { OverEarnManaged = value; } }
    public static string Code08 { get { return Report3WidthCorrection; } set { Report3WidthCorrection = value; } }
    public static string Code09 { get { return Report1Align; } set { Report1Align = value; } }
    public static string Code10 { get { return Report1SampleImageAlign; } set { Report1SampleImageAlign = value; } }
    public static string Code11 { get { return AutoCloseDays; } set { AutoCloseDays = value; } }
    public static string ColumnMode = string.Empty;
    public static string CompanyAdd2 = string.Empty;
    public static string CompanyAdd3 = string.Empty;
    public static string CompanyAddress = string.Empty;
    public static string CompanyAddress1 = string.Empty;
    public static string CompanyAddress2 = string.Empty;
    public static string CompanyAddress3 = string.Empty;
    public static string CompanyCode = string.Empty;
    public static string CompanyContact = string.Empty;
    public static string CompanyContact1 = string.Empty;
    public static string CompanyContact2 = string.Empty;
    public static string CompanyEmail = string.Empty;
    public static string CompanyFax = string.Empty;
    public static string CompanyId = string.Empty;
    public static string CompanyName = string.Empty;
    public static string CompanyNature = string.Empty;
    public static string CompanyPhone = string.Empty;
    public static string CompanyRegNo = string.Empty;
    public static string CompanyTaxCode = string.Empty;
    public static string CompanyTelFax = string.Empty;
    public static string CompanyTypeName = string.Empty;
    public static string ComputerName = string.Empty;
    public static decimal CopyCount;
    public static string CorporationCode = string.Empty;
    public static string CostCheckMode = string.Empty;
    public static string CostingMethod = string.Empty;
    public static PostingMode CostingMode;
    public static int CumulativeMonth;
    public static int CumulativeYear;
    public static string CurrencyCode = string.Empty;
    public static string CurrentBranch = string.Empty;
    public static decimal CurrentDay;
    public static DisplayKind CurrentDisplayKind;
    public static DisplayMode CurrentDisplayMode;
    public static UserRole CurrentLicenseLevel;
    public static string CurrentMode = string.Empty;
    public static int CurrentMonth;
    public static string CurrentName = string.Empty;
    public static PostingMode CurrentPostingMode;
    public static ReportScope CurrentReportScope;
    public static string CurrentStation = string.Empty;
    public static string CurrentUser = string.Empty;
    public static string CurrentUserCode = string.Empty;
    public static string CurrentUserName = string.Empty;
    public static int CurrentYear;
    public static string CustomAddress = string.Empty;
    public static string CustomAddress1 = string.Empty;
    public static string CustomAddress2 = string.Empty;
    public static string CustomAddress3 = string.Empty;
    public static string CustomButton = string.Empty;
    public static string CustomCompanyInfo1 = string.Empty;
    public static string CustomCompanyInfo2 = string.Empty;
    public static string CustomCompanyInfo3 = string.Empty;
    public static string CustomCompanyName = string.Empty;
    public static string CustomDetail1 = string.Empty;
    public static string CustomDetail2 = string.Empty;
    public static string CustomDetail3 = string.Empty;
    public static string CustomEmail = string.Empty;
    public static int CustomerDataTip;
    public static string CustomerDisplayScreen = string.Empty;
    public static string CustomerDisplayType = string.Empty;
    public static string CustomerPassword = string.Empty;
    public static string CustomFax = string.Empty;
    public static string CustomHeader1 = string.Empty;
    public static string CustomHeader2 = string.Empty;
    public static string CustomHeader3 = string.Empty;
    public static string CustomHeader4 = string.Empty;
    public static string CustomHeader5 = string.Empty;
    public static bool CustomHeaderEnabled;
    public static string CustomHeaderLine1 = string.Empty;
    public static string CustomHeaderLine2 = string.Empty;
    public static string CustomHeaderLine3 = string.Empty;
    public static string CustomHeaderLine4 = string.Empty;
    public static string CustomHeaderLine5 = string.Empty;
    public static string CustomLicensePrefix = string.Empty;
    public static string CustomPhone = string.Empty;
    public static string CustomReportId = string.Empty;
    public static string CustomStoreLine1 = string.Empty;
    public static string CustomStoreLine2 = string.Empty;
    public static string CustomStoreName = string.Empty;
    public static string CustomTaxCode = string.Empty;
    public static string CustomTitle = string.Empty;
    public static bool CustomTitleEnabled;
    public static string CustomTradeName = string.Empty;
    public static string DatabaseHost = string.Empty;
    public static string DatabaseName = string.Empty;
    public static string DatabasePassword = string.Empty;
    public static int DatabasePort;
    public static string DatabasePrefix = string.Empty;
    public static string DatabaseType { get { return DocOrientation; } set { DocOrientation = value; } }
    public static string DatabaseUser = string.Empty;
    public static string DataFolder = string.Empty;
    public static string DataScope = string.Empty;
    public static string DbHost { get { return DatabaseHost; } set { DatabaseHost = value; } }
    public static string DbName = string.Empty;
    public static string DbPassword { get { return DatabasePassword; } set { DatabasePassword = value; } }
    public static int DbPort { get { return DatabasePort; } set { DatabasePort = value; } }
    public static string DbServer = string.Empty;
    public static string DbUser { get { return DatabaseUser; } set { DatabaseUser = value; } }
    public static string DecimalCount = string.Empty;
    public static int DecimalDigits;
    public static int DecimalPlaces;
    public static decimal DecimalSetting1 { get { return HeadImageWidth; } set { HeadImageWidth = value; } }
    public static decimal DecimalSetting2 { get { return Discounter; } set { Discounter = value; } }
    public static decimal DecimalSetting3 { get { return CurrentDay; } set { CurrentDay = value; } }
    public static string DefaultAddMode = string.Empty;
    public static decimal DefaultAmount;
    public static string DefaultAmountBase = string.Empty;
    public static string DefaultBranch = string.Empty;
    public static string DefaultChannel = string.Empty;
    public static string DefaultCode = string.Empty;
    public static decimal DefaultCommission;
    public static string DefaultCommissionMode = string.Empty;
    public static string DefaultCurrency = string.Empty;
    public static string DefaultCustomer = string.Empty;
    public static int DefaultDays;
    public static string DefaultDescription = string.Empty;
    public static string DefaultDiscountFrom = string.Empty;
    public static decimal DefaultDiscountRate;
    public static string DefaultLocation = string.Empty;
    public static bool DefaultLockState;
    public static decimal DefaultMarkupRate;
    public static string DefaultMarkupType = string.Empty;
    public static string DefaultMode = string.Empty;
    public static decimal DefaultPaymentDays;
    public static decimal DefaultPercent;
    public static decimal DefaultQuantity;
    public static decimal DefaultRate;
    public static string DefaultRateCode = string.Empty;
    public static string DefaultRateType = string.Empty;
    public static string DefaultRateUnit = string.Empty;
    public static bool DefaultReadOnly;
    public static string DefaultScenario = string.Empty;
    public static string DefaultSelection = string.Empty;
    public static string DefaultStatus = string.Empty;
    public static string DefaultStatusText = string.Empty;
    public static string DefaultStore = string.Empty;
    public static string DefaultTaxCode = string.Empty;
    public static string DefaultTaxMode = string.Empty;
    public static decimal DefaultTaxRate;
    public static string DefaultTaxType = string.Empty;
    public static int DefaultTermDays;
    public static int DeliveryDays;
    public static bool DescriptionColumnFocusable;
    public static bool DetailColumnFocusable;
    public static string discountCheckMode = string.Empty;
    public static bool DiscountEnabled;
    public static decimal Discounter;
    public static int DiscountFontSize;
    public static string DocOrientation = string.Empty;
    public static string DocumentKind = string.Empty;
    public static string DocumentRegime = string.Empty;
    public static int DueDays;
    public static string DumpFileName = string.Empty;
    public static string DumpPrefix { get { return DatabasePrefix; } set { DatabasePrefix = value; } }
    public static string EdcBrand = string.Empty;
    public static EditionType Edition;
    public static int EditorMaxHeight;
    public static int EditorMaxWidth;
    public static int EditorMinHeight;
    public static int EditorMinWidth;
    public static bool EnableAllowanceNumCode;
    public static bool EnableMoreInvoice;
    public static bool EnableRoundDiscount;
    public static bool EnterpriseLicense;
    public static string ePassword = string.Empty;
    public static bool ExtendedMode;
    public static string ExtraDecimalPlaces1 = string.Empty;
    public static string ExtraDecimalPlaces2 = string.Empty;
    public static string ExtraOption = string.Empty;
    public static string Fax = string.Empty;
    public static string FeedLines = string.Empty;
    public static string FileLogo = string.Empty;
    public static string FilterType = string.Empty;
    public static string FilterValue = string.Empty;
    public static bool FirstBackupEnabled;
    public static string FirstBackupTime = string.Empty;
    public static int FirstDay;
    public static int FirstMonth;
    public static string FirstNumber = string.Empty;
    public static string FirstNumberPosition = string.Empty;
    public static int FirstYear;
    public static string FixedAccount2 = string.Empty;
    public static string FixedAccount3 = string.Empty;
    public static string FixedBrand = string.Empty;
    public static string FixedMemberAccount = string.Empty;
    public static string FixedQuantityType = string.Empty;
    public static bool Flag01;
    public static bool Flag02;
    public static bool Flag03;
    public static bool Flag04;
    public static bool Flag05;
    public static bool Flag06;
    public static bool Flag07;
    public static bool Flag08;
    public static bool Flag09;
    public static bool Flag1 { get { return Report1UseFooterImage; } set { Report1UseFooterImage = value; } }
    public static bool Flag10 { get { return ReprintEnabled; } set { ReprintEnabled = value; } }
    public static bool Flag11 { get { return ReprintTabletEnabled; } set { ReprintTabletEnabled = value; } }
    public static bool Flag12 { get { return Screen1ShowSpecialPoint; } set { Screen1ShowSpecialPoint = value; } }
    public static bool Flag13 { get { return MobileBarcodeRemind; } set { MobileBarcodeRemind = value; } }
    public static bool Flag14 { get { return UseCustomQrSeparator; } set { UseCustomQrSeparator = value; } }
    public static bool Flag15 { get { return PromotionImmediate; } set { PromotionImmediate = value; } }
    public static bool Flag16 { get { return TestGenerateInvoiceData; } set { TestGenerateInvoiceData = value; } }
    public static bool Flag17 { get { return Report3UseImage; } set { Report3UseImage = value; } }
    public static bool Flag18;
    public static bool Flag19;
    public static bool Flag2;
    public static bool Flag20;
    public static bool Flag21;
    public static bool Flag22;
    public static bool Flag23;
    public static bool Flag3 { get { return UseScreen2; } set { UseScreen2 = value; } }
    public static bool Flag4 { get { return UseBarCode; } set { UseBarCode = value; } }
    public static bool Flag5 { get { return UseDiscount; } set { UseDiscount = value; } }
    public static bool Flag6 { get { return EnableRoundDiscount; } set { EnableRoundDiscount = value; } }
    public static bool Flag7 { get { return ShowItemTax; } set { ShowItemTax = value; } }
    public static bool Flag8 { get { return SellBelowCost; } set { SellBelowCost = value; } }
    public static bool Flag9 { get { return AddAmountAutoUse; } set { AddAmountAutoUse = value; } }
    public static bool FocusAmount;
    public static bool FocusAmountColumn;
    public static bool FocusDiscount;
    public static bool FocusDiscountColumn;
    public static bool FocusExtra;
    public static bool FocusExtraColumn;
    public static bool FocusLotColumn;
    public static bool FocusPrice;
    public static bool FocusPriceColumn;
    public static bool FocusQuantity;
    public static bool FocusQuantityColumn;
    public static bool FocusTax;
    public static bool FocusUnitColumn;
    public static bool FocusUnitPrice;
    public static bool FocusUnitQuantityColumn;
    public static string FolderSeparator = string.Empty;
    public static string FontOption = string.Empty;
    public static string FontSize1 = string.Empty;
    public static string FontSize2 = string.Empty;
    public static string FooterImagePath = string.Empty;
    public static string FooterNote = string.Empty;
    public static bool ForceDefaultTarget;
    public static string FullStatusText = string.Empty;
    public static bool G_USE_AGENCY;
    public static bool G_USE_PARTNER;
    public static string GClubCode = string.Empty;
    public static string GCustomerCode = string.Empty;
    public static string GPartnerCode = string.Empty;
    public static string GVendorCode = string.Empty;
    public static bool hakAksesRptBulanan;
    public static string HeaderCode = string.Empty;
    public static string HeaderDescription = string.Empty;
    public static string HeaderFontSize = string.Empty;
    public static string HeaderLine1 = string.Empty;
    public static string HeaderLine2 = string.Empty;
    public static string HeaderLine3 = string.Empty;
    public static string HeaderName = string.Empty;
    public static bool HeaderOverride;
    public static string HeaderTitle = string.Empty;
    public static decimal HeadImageWidth;
    public static string HiddenColumns = string.Empty;
    public static string ImportFileFilter = string.Empty;
    public static string InitialPrefix = string.Empty;
    public static bool IntervalBackupEnabled;
    public static int IntSetting1 { get { return BarCodeFontSize; } set { BarCodeFontSize = value; } }
    public static int IntSetting10;
    public static int IntSetting11;
    public static int IntSetting12;
    public static int IntSetting13 { get { return (int)LogoScale; } set { LogoScale = value; } }
    public static int IntSetting14 { get { return BraceletTimeout; } set { BraceletTimeout = value; } }
    public static int IntSetting15 { get { return CoDataTip; } set { CoDataTip = value; } }
    public static int IntSetting16 { get { return CustomerDataTip; } set { CustomerDataTip = value; } }
    public static int IntSetting2 { get { return Report1FontSize; } set { Report1FontSize = value; } }
    public static int IntSetting3 { get { return Report2FontSize1; } set { Report2FontSize1 = value; } }
    public static int IntSetting4 { get { return Report2FontSize2; } set { Report2FontSize2 = value; } }
    public static int IntSetting5 { get { return DiscountFontSize; } set { DiscountFontSize = value; } }
    public static int IntSetting6 { get { return Report3FontSize1; } set { Report3FontSize1 = value; } }
    public static int IntSetting7 { get { return Report3FontSize3; } set { Report3FontSize3 = value; } }
    public static int IntSetting8 { get { return Report3FontSize2; } set { Report3FontSize2 = value; } }
    public static int IntSetting9;
    public static string IpAddress = string.Empty;
    public static bool is_save_setting;
    public static bool IsAdministrator;
    public static bool isAutoDecimalPoint;
    public static bool IsEnvVisually;
    public static bool IsPortable;
    public static bool IsSupervisor;
    public static bool JoinHeader;
    public static string JumlahLabaRProdukBulan = string.Empty;
    public static string LabaRugiParam = string.Empty;
    public static string LabelCodeType = string.Empty;
    public static string LabelDarkness = string.Empty;
    public static string LabelMode = string.Empty;
    public static string LabelOffsetY = string.Empty;
    public static string LabelPriceType = string.Empty;
    public static string LabelSpeed = string.Empty;
    public static string LabelTemplate = string.Empty;
    public static string Language { get { return DocOrientation; } set { DocOrientation = value; } }
    public static string LayoutStyle = string.Empty;
    public static DisplayMode LedgerDisplay;
    public static string LimitCheck = string.Empty;
    public static string LineNumberMode = string.Empty;
    public static bool LinkAccounts;
    public static int ListMaxHeight;
    public static int ListMaxWidth;
    public static int ListMinHeight;
    public static int ListMinWidth;
    public static string ListSeparator = string.Empty;
    public static string LocationCode = string.Empty;
    public static string LocationGroupSeqId = string.Empty;
    public static bool LockApproval;
    public static bool LockNote;
    public static bool LockPrice;
    public static bool LockQuantity;
    public static bool LockTotal;
    public static string LoginUser = string.Empty;
    public static string LoginUserId = string.Empty;
    public static string LoginUserName = string.Empty;
    public static decimal LogoScale;
    public static int LogoWidth;
    public static string LogStation = string.Empty;
    public static string LogUser = string.Empty;
    public static bool LookupEnabled;
    public static string LookupKey = string.Empty;
    public static string LookupPassword = string.Empty;
    public static int LookupPort;
    public static string LookupUser = string.Empty;
    public static string ma_cong_ty = string.Empty;
    public static string MachineName = string.Empty;
    public static string Main = string.Empty;
    public static string MarkupCheckMode = string.Empty;
    public static int MaxPanelHeight;
    public static int MaxPanelWidth;
    public static int MaxReportPanelHeight;
    public static int MaxReportPanelWidth;
    public static int MaxSizeH;
    public static int MaxSizeW;
    public static int MinFormMaximumHeight;
    public static int MinFormMaximumWidth;
    public static int MinFormMinimumHeight;
    public static int MinFormMinimumWidth;
    public static int MinimumYear;
    public static int MinPanelHeight;
    public static int MinPanelWidth;
    public static int MinReportPanelHeight;
    public static int MinReportPanelWidth;
    public static int MinSizeH;
    public static int MinSizeW;
    public static bool MobileBarcodeRemind;
    public static string Mode = string.Empty;
    public static string ModeKey { get { return DefaultMode; } set { DefaultMode = value; } }
    public static bool MultiCurrencyEnabled;
    public static bool MustChangeDalamod;
    public static string NewLine = string.Empty;
    public static string NoChargeCategory = string.Empty;
    public static string NoDiscountType = string.Empty;
    public static string NoneOption = string.Empty;
    public static string NonTaxText = string.Empty;
    public static bool NotifyEnabled;
    public static decimal Number01;
    public static decimal Number02;
    public static decimal Number03;
    public static decimal Number04;
    public static decimal Number05;
    public static decimal Number06;
    public static decimal Number07;
    public static decimal Number08;
    public static decimal Number09;
    public static string OfficeCode = string.Empty;
    public static int OpeningMonth;
    public static int OpeningYear;
    public static string OperatorName = string.Empty;
    public static string OverEarnManaged = string.Empty;
    public static bool OverrideCompanyAddress;
    public static bool OverrideCompanyName;
    public static string OverSellingManaged = string.Empty;
    public static string OwnerAddress = string.Empty;
    public static string OwnerName = string.Empty;
    public static int PageSize;
    public static string PaperSource = string.Empty;
    public static string PaperWidth = string.Empty;
    public static string PathSeparator = string.Empty;
    public static string PayablesFilter = string.Empty;
    public static DisplayMode PaymentDisplay;
    public static int PeriodMonth;
    public static int PeriodYear;
    public static string Phone = string.Empty;
    public static FeatureState PhotoFeature;
    public static string PortableOption1 = string.Empty;
    public static string PortableOption2 = string.Empty;
    public static string PortableOption3 = string.Empty;
    public static string PortableOption4 = string.Empty;
    public static string PosAccount = string.Empty;
    public static string PosPassword = string.Empty;
    public static string PosSuffix = string.Empty;
    public static bool PostGeneralLedger;
    public static PostingMode Posting;
    public static PostingMode PostingMethod;
    public static string PostMode = string.Empty;
    public static string PresetCompanyAddress = string.Empty;
    public static string PresetCompanyAddress2 = string.Empty;
    public static string PresetCompanyAddress3 = string.Empty;
    public static string PresetCompanyName = string.Empty;
    public static string PriceCheckMode = string.Empty;
    public static bool PriceColumnFocusable;
    public static int PriceDecimals;
    public static string PriceFormat = string.Empty;
    public static string PriceLevel = string.Empty;
    public static string PriceLevelMode = string.Empty;
    public static string PriceListCode = string.Empty;
    public static string PriceMode = string.Empty;
    public static string priceMode = string.Empty;
    public static string PriceSource = string.Empty;
    public static string PricingMode = string.Empty;
    public static string PrimaryStoreId = string.Empty;
    public static bool PrintBarCode;
    public static string PrintCertificateBarcode = string.Empty;
    public static bool PrintDiscount;
    public static string PrinterCodePage = string.Empty;
    public static string PrinterName = string.Empty;
    public static string PrinterOption = string.Empty;
    public static string PrinterPath = string.Empty;
    public static string PrinterRowAdvance = string.Empty;
    public static string PrinterSetting = string.Empty;
    public static string PrinterType = string.Empty;
    public static bool PrintLogo;
    public static string PrintMobileBarcode = string.Empty;
    public static string PrintMode = string.Empty;
    public static bool PrintScreen1;
    public static bool PrintScreen2;
    public static int ProductCode;
    public static ReportScope ProductScope;
    public static string ProjectName = string.Empty;
    public static bool ProLicense;
    public static bool PromotionImmediate;
    public static int QtyDecimals;
    public static bool QuantityColumnFocusable;
    public static int QuantityDecimals;
    public static string QueryScale = string.Empty;
    public static string QuickSearchMode = string.Empty;
    public static int RateDecimals;
    public static bool RateLookupEnabled;
    public static string ReceiptOption = string.Empty;
    public static string ReceivablesFilter = string.Empty;
    public static string RecordEntryLocked = string.Empty;
    public static bool RecordEntryTime;
    public static bool RecordInputTime;
    public static bool RecordLineDate;
    public static bool RecordTime;
    public static string RecordValue1 = string.Empty;
    public static string RecordValue2 = string.Empty;
    public static string RecordValue3 = string.Empty;
    public static string RecordValue4 = string.Empty;
    public static string RecordValue5 = string.Empty;
    public static string RecordValue6 = string.Empty;
    public static string RegionalPrefix = string.Empty;
    public static string RegionCode = string.Empty;
    public static int ReminderInterval;
    public static string Report1Align = string.Empty;
    public static string Report1FontFamily = string.Empty;
    public static string Report1FontFile = string.Empty;
    public static int Report1FontSize;
    public static string Report1HeightLine = string.Empty;
    public static string Report1SampleImageAlign = string.Empty;
    public static bool Report1UseFooterImage;
    public static string Report1WidthLine = string.Empty;
    public static int Report2FontSize1;
    public static int Report2FontSize2;
    public static string Report3FontFamily = string.Empty;
    public static string Report3FontFile1 = string.Empty;
    public static string Report3FontFile2 = string.Empty;
    public static int Report3FontSize1;
    public static int Report3FontSize2;
    public static int Report3FontSize3;
    public static string Report3HeightLine = string.Empty;
    public static bool Report3UseImage;
    public static string Report3WidthCorrection = string.Empty;
    public static string ReportAddress1 = string.Empty;
    public static string ReportAddress2 = string.Empty;
    public static string ReportAddress3 = string.Empty;
    public static string ReportCompanyName = string.Empty;
    public static string ReportDatabase = string.Empty;
    public static bool ReportEditAllowed;
    public static bool ReportEditingAllowed;
    public static bool ReportEditingEnabled;
    public static int ReportEditorMaxHeight;
    public static int ReportEditorMaxWidth;
    public static int ReportEditorMinHeight;
    public static int ReportEditorMinWidth;
    public static string ReportExtension = string.Empty;
    public static string ReportFileExtension = string.Empty;
    public static string ReportFormat { get { return DocOrientation; } set { DocOrientation = value; } }
    public static int ReportListMaxHeight;
    public static int ReportListMaxWidth;
    public static int ReportListMinHeight;
    public static int ReportListMinWidth;
    public static int ReportMaxHeight;
    public static int ReportMaxWidth;
    public static int ReportMinHeight;
    public static int ReportMinWidth;
    public static string ReportMode = string.Empty;
    public static string ReportNote { get { return OwnerAddress; } set { OwnerAddress = value; } }
    public static string ReportNote1 { get { return OwnerAddress; } set { OwnerAddress = value; } }
    public static string ReportNote2 { get { return FileLogo; } set { FileLogo = value; } }
    public static int ReportPanelMaxHeight;
    public static int ReportPanelMaxWidth;
    public static int ReportPanelMinHeight;
    public static int ReportPanelMinWidth;
    public static string ReportPassword = string.Empty;
    public static string ReportPasswordPrefix = string.Empty;
    public static int ReportPort;
    public static string ReportPrinter = string.Empty;
    public static string ReportSelectOption = string.Empty;
    public static string ReportSeparator = string.Empty;
    public static string ReportServer = string.Empty;
    public static string ReportTitle = string.Empty;
    public static string ReportUser = string.Empty;
    public static int ReportViewerMaxHeight;
    public static int ReportViewerMaxWidth;
    public static int ReportViewerMinHeight;
    public static int ReportViewerMinWidth;
    public static string RepriceOnCustomerChange = string.Empty;
    public static bool ReprintEnabled;
    public static bool ReprintTabletEnabled;
    public static int RoundingDigits;
    public static string RoundingMode = string.Empty;
    public static decimal RoundingValue;
    public static PostingMode SalesPostingMode;
    public static string SchemaPrefix = string.Empty;
    public static bool Screen1ShowSpecialPoint;
    public static string ScreenFontSize = string.Empty;
    public static string ScreenInfo = string.Empty;
    public static string ScreenInfoPage = string.Empty;
    public static bool SecondBackupEnabled;
    public static string SecondBackupTime = string.Empty;
    public static bool SelectColumnFocusable;
    public static bool SellBelowCost;
    public static string Separator = string.Empty;
    public static string ServerAddress { get { return DatabaseHost; } set { DatabaseHost = value; } }
    public static string ServerName { get { return DatabaseHost; } set { DatabaseHost = value; } }
    public static int ServerPort { get { return DatabasePort; } set { DatabasePort = value; } }
    public static string SessionKey = string.Empty;
    public static int SettlementMonth;
    public static int SettlementYear;
    public static string ShopCode = string.Empty;
    public static string ShopId = string.Empty;
    public static string ShopName = string.Empty;
    public static bool ShowApproval;
    public static bool ShowAttachment;
    public static bool ShowAudit;
    public static bool ShowAuditPanel;
    public static bool ShowAuxPanel;
    public static bool ShowBatch;
    public static bool ShowBatchColumn;
    public static bool ShowCategory;
    public static bool ShowCategoryFields;
    public static bool ShowCodeField;
    public static bool ShowCodeFields;
    public static bool ShowCommentColumn;
    public static bool ShowCopyButton;
    public static bool ShowCostColumn;
    public static bool ShowCustomerField;
    public static bool ShowDateColumns;
    public static bool ShowDates;
    public static bool ShowDepartment;
    public static bool ShowDetailColumn;
    public static bool ShowDimensionColumns;
    public static bool ShowDiscount;
    public static bool ShowExpiryColumn;
    public static bool ShowExportButton;
    public static bool ShowExtendedFields;
    public static bool ShowExtraColumn;
    public static bool ShowExtraColumnA;
    public static bool ShowExtraColumnB;
    public static bool ShowExtraColumns;
    public static bool ShowExtraPanel;
    public static bool ShowFirstRangeColumn;
    public static bool ShowFourthRangeColumn;
    public static bool ShowGrossNetColumns;
    public static bool ShowImages;
    public static bool ShowImportButton;
    public static bool showInv;
    public static bool ShowIssued;
    public static bool ShowItemPicture;
    public static string ShowItemStock = string.Empty;
    public static bool ShowItemTax;
    public static bool ShowLocationColumn;
    public static string ShowLogoOnReceipt = string.Empty;
    public static bool ShowMarginColumn;
    public static bool ShowOptionalColumn1;
    public static bool ShowOptionalColumn2;
    public static bool ShowOptionalColumn3;
    public static bool ShowOptionalColumn4;
    public static bool ShowOptionPanel;
    public static bool ShowOverhaulColumn;
    public static string ShowOwnerAddress = string.Empty;
    public static bool ShowPaid;
    public static bool ShowPaymentFields;
    public static bool ShowPicture;
    public static bool ShowProject;
    public static bool ShowProjectColumn;
    public static bool ShowRangeTotals;
    public static bool ShowRateColumn;
    public static bool ShowRegionFields;
    public static bool ShowRemarkColumn;
    public static bool ShowReplaceColumn;
    public static bool ShowSecondPrice;
    public static bool ShowSecondRangeColumn;
    public static bool ShowSerialColumn;
    public static bool ShowServiceCharge;
    public static bool ShowShipping;
    public static bool ShowSpecialAmount;
    public static string ShowStoreAddress = string.Empty;
    public static bool ShowSummaryPanel;
    public static bool ShowTax;
    public static bool ShowTaxCode;
    public static bool ShowTaxCodeColumn;
    public static bool ShowTaxColumn;
    public static bool ShowTaxPanel;
    public static bool ShowThirdRangeColumn;
    public static bool ShowTrackColumn;
    public static bool ShowUnitColumn;
    public static bool ShowVendorColumn;
    public static bool ShowVisibleOption;
    public static bool ShowWeightColumn;
    public static string SocialMediaFilter = string.Empty;
    public static string SoLeGiaNhap = string.Empty;
    public static string SoLeGiaXuat = string.Empty;
    public static string SoLeTien = string.Empty;
    public static bool StampEditTime;
    public static bool StampEntryDate;
    public static bool StampEntryTime;
    public static bool StandardLicense;
    public static int StartMonth;
    public static int StartYear;
    public static string StationCode = string.Empty;
    public static string StationId = string.Empty;
    public static string StationName = string.Empty;
    public static string StatusCode = string.Empty;
    public static string StockInTranComment = string.Empty;
    public static StockMethodKind StockMethod;
    public static string StockMode = string.Empty;
    public static string StockOption = string.Empty;
    public static PostingMode StockPosting;
    public static string StoreAddress = string.Empty;
    public static string StoreCode = string.Empty;
    public static string storeCode = string.Empty;
    public static string StoreGuid = string.Empty;
    public static string StoreName = string.Empty;
    public static string StoreType = string.Empty;
    public static int SubtotalDecimals;
    public static string TaxCodeCompany = string.Empty;
    public static bool TaxFlag;
    public static string TaxIncluded = string.Empty;
    public static int TaxMode;
    public static string TaxSetting = string.Empty;
    public static string TaxType = string.Empty;
    public static string TearUp4610658 = string.Empty;
    public static string TearUp8010262 = string.Empty;
    public static bool TemplatesEnabled;
    public static string TerminalId = string.Empty;
    public static string TestCarrierId = string.Empty;
    public static string TestCarrierType = string.Empty;
    public static bool TestGenerateInvoiceData;
    public static string TestInvoiceBeginNo = string.Empty;
    public static string TestInvoiceCurrentNo = string.Empty;
    public static string TestInvoiceEndNo = string.Empty;
    public static string TestInvoiceNoLength = string.Empty;
    public static string TextSetting1 = string.Empty;
    public static string TextSetting10 { get { return Report3HeightLine; } set { Report3HeightLine = value; } }
    public static string TextSetting11 { get { return PrinterCodePage; } set { PrinterCodePage = value; } }
    public static string TextSetting12 { get { return Report3WidthCorrection; } set { Report3WidthCorrection = value; } }
    public static string TextSetting13 { get { return Report1Align; } set { Report1Align = value; } }
    public static string TextSetting14 { get { return Report1SampleImageAlign; } set { Report1SampleImageAlign = value; } }
    public static string TextSetting15 { get { return ScreenFontSize; } set { ScreenFontSize = value; } }
    public static string TextSetting16 { get { return PrintMobileBarcode; } set { PrintMobileBarcode = value; } }
    public static string TextSetting17 { get { return PrintCertificateBarcode; } set { PrintCertificateBarcode = value; } }
    public static string TextSetting18 { get { return ZxPrinterModel; } set { ZxPrinterModel = value; } }
    public static string TextSetting19 { get { return ZxPrinterSupplier; } set { ZxPrinterSupplier = value; } }
    public static string TextSetting2 { get { return Report1FontFile; } set { Report1FontFile = value; } }
    public static string TextSetting20 { get { return ZxPrinterChars; } set { ZxPrinterChars = value; } }
    public static string TextSetting21 { get { return ZxPrinterRectifier; } set { ZxPrinterRectifier = value; } }
    public static string TextSetting22 { get { return AutoCloseDays; } set { AutoCloseDays = value; } }
    public static string TextSetting23 { get { return PrinterRowAdvance; } set { PrinterRowAdvance = value; } }
    public static string TextSetting24 { get { return OverSellingManaged; } set { OverSellingManaged = value; } }
    public static string TextSetting25 { get { return OverEarnManaged; } set { OverEarnManaged = value; } }
    public static string TextSetting26 { get { return DefaultMode; } set { DefaultMode = value; } }
    public static string TextSetting27 { get { return ZxPrinterPort; } set { ZxPrinterPort = value; } }
    public static string TextSetting28 { get { return LabelSpeed; } set { LabelSpeed = value; } }
    public static string TextSetting29 { get { return LabelDarkness; } set { LabelDarkness = value; } }
    public static string TextSetting3 { get { return Report3FontFile1; } set { Report3FontFile1 = value; } }
    public static string TextSetting30 { get { return LabelOffsetY; } set { LabelOffsetY = value; } }
    public static string TextSetting31 { get { return TearUp8010262; } set { TearUp8010262 = value; } }
    public static string TextSetting32 { get { return TestInvoiceNoLength; } set { TestInvoiceNoLength = value; } }
    public static string TextSetting33 { get { return TestCarrierId; } set { TestCarrierId = value; } }
    public static string TextSetting34 { get { return TestCarrierType; } set { TestCarrierType = value; } }
    public static string TextSetting35 { get { return TestInvoiceBeginNo; } set { TestInvoiceBeginNo = value; } }
    public static string TextSetting36 { get { return TestInvoiceEndNo; } set { TestInvoiceEndNo = value; } }
    public static string TextSetting37 { get { return TestInvoiceCurrentNo; } set { TestInvoiceCurrentNo = value; } }
    public static string TextSetting38 { get { return ShowItemStock; } set { ShowItemStock = value; } }
    public static string TextSetting39 { get { return TearUp4610658; } set { TearUp4610658 = value; } }
    public static string TextSetting4 { get { return Report3FontFile2; } set { Report3FontFile2 = value; } }
    public static string TextSetting40 = string.Empty;
    public static string TextSetting41 = string.Empty;
    public static string TextSetting5 { get { return Report1FontFamily; } set { Report1FontFamily = value; } }
    public static string TextSetting6 { get { return Report3FontFamily; } set { Report3FontFamily = value; } }
    public static string TextSetting7 { get { return TaxCodeCompany; } set { TaxCodeCompany = value; } }
    public static string TextSetting8 { get { return Report1WidthLine; } set { Report1WidthLine = value; } }
    public static string TextSetting9 { get { return Report1HeightLine; } set { Report1HeightLine = value; } }
    public static string TimeDisplay = string.Empty;
    public static int TotalDecimals;
    public static string TotalMode = string.Empty;
    public static string TotalModeFlag = string.Empty;
    public static string TrialServiceCode = string.Empty;
    public static string TrialVendor = string.Empty;
    public static string UISkinDir = string.Empty;
    public static int UsageCheckMode;
    public static bool UseAccName;
    public static bool UseAlternateQuery;
    public static bool UseBarCode;
    public static bool UseBranchAccount;
    public static bool UseBranchSetting;
    public static bool UseCategoryQuantity;
    public static bool UseCategoryRates;
    public static bool UseCompanyAddress;
    public static bool UseCompanyContact;
    public static bool UseCompanyInfo;
    public static bool UseCompanyName;
    public static bool UseCompanyNameSetting;
    public static bool UseCorporationFilter;
    public static bool UseCurrency;
    public static bool UseCustomAddress;
    public static bool UseCustomCompanyAddress;
    public static bool UseCustomCompanyInfo;
    public static bool UseCustomCompanyName;
    public static bool UseCustomCompanyType;
    public static bool UseCustomDetails;
    public static bool UseCustomerAccount;
    public static bool UseCustomerDisplay;
    public static bool UseCustomHeader;
    public static bool UseCustomLicensePrefix;
    public static bool UseCustomPrint;
    public static bool UseCustomQrSeparator;
    public static bool UseCustomReportId;
    public static bool UseCustomShopName;
    public static bool UseCustomStoreHeader;
    public static bool UseCustomStoreInfo;
    public static bool UseCustomStoreName;
    public static bool UseCustomTitle;
    public static bool UseCustomTradeName;
    public static bool UseDiscount;
    public static bool UseFixedAccounts;
    public static bool UseFixedBrand;
    public static bool UseItemAccounts;
    public static bool UseKindAccount;
    public static bool UseLoggedInUser;
    public static bool UseLogo;
    public static bool UseMultiCurrency;
    public static string User = string.Empty;
    public static string UserCode = string.Empty;
    public static int UserDepartmentId;
    public static bool UseReportAddress;
    public static bool UseReportCompanyName;
    public static bool UseReprint;
    public static string UserGroup = string.Empty;
    public static string UserId = string.Empty;
    public static string UserName = string.Empty;
    public static string UserPassword = string.Empty;
    public static bool UseScreen2;
    public static bool UseTrialVendor;
    public static bool UseUserFilter;
    public static bool UseWarehouseAccount;
    public static int ValidateOnClose;
    public static string Value01 = string.Empty;
    public static string Value02 = string.Empty;
    public static string Value03 = string.Empty;
    public static string Value04 = string.Empty;
    public static string Value05 = string.Empty;
    public static string Value06 = string.Empty;
    public static string Value07 = string.Empty;
    public static string Value08 = string.Empty;
    public static string Value09 = string.Empty;
    public static string Value10 = string.Empty;
    public static string Value11 = string.Empty;
    public static string Value12 = string.Empty;
    public static string Value13 = string.Empty;
    public static string Value14 = string.Empty;
    public static string Value15 = string.Empty;
    public static string Value16 = string.Empty;
    public static string Value17 = string.Empty;
    public static string Value18 = string.Empty;
    public static string Value19 = string.Empty;
    public static string Value20 = string.Empty;
    public static string Value22 = string.Empty;
    public static string Value23 = string.Empty;
    public static string Value24 = string.Empty;
    public static string Value25 = string.Empty;
    public static string Value26 = string.Empty;
    public static string Value27 = string.Empty;
    public static string Value28 = string.Empty;
    public static string Value29 = string.Empty;
    public static string Value30 = string.Empty;
    public static string WarehouseCode = string.Empty;
    public static string Workstation = string.Empty;
    public static string WorkstationCode = string.Empty;
    public static string WorkstationId = string.Empty;
    public static string WorkUnit = string.Empty;
    public static int YearEndMonth;
    public static string ZxPrinterChars = string.Empty;
    public static string ZxPrinterModel = string.Empty;
    public static string ZxPrinterPort = string.Empty;
    public static string ZxPrinterRectifier = string.Empty;
    public static string ZxPrinterSupplier = string.Empty;

    /// <summary>The local SQLite database beside the program.</summary>
    public static string GetLocalDatabasePath()
    {
        return Path.Combine(Application.StartupPath, "local.db");
    }

    /// <summary>The SQLite database that holds the printer settings.</summary>
    public static string GetPrinterDatabasePath()
    {
        return Path.Combine(Application.StartupPath, "printer.db");
    }

    /// <summary>The SQLite database that lists the report layouts.</summary>
    public static string GetReportDatabasePath()
    {
        return Path.Combine(Application.StartupPath, "report.db");
    }

    public static string GetDatabasePath()
    {
        return GetReportDatabasePath();
    }

    public static string GetReportPath()
    {
        return GetReportDatabasePath();
    }

    public static string GetReportDialogPath()
    {
        return GetReportDatabasePath();
    }

    public static string GetReportDesignPath()
    {
        return GetReportDatabasePath();
    }

    /// <summary>The configuration file beside the program.</summary>
    public static string GetConfigDatabasePath()
    {
        return Path.Combine(Application.StartupPath, "config.db");
    }
}
