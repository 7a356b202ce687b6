using System;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// The program's settings for the running copy: licence level and flags, posting and price modes,
/// decimal places, company and branch values, prefixes, sizes and separators. The login and the
/// settings windows fill them; until then each holds its type's default. The licence level starts
/// at 0, the value that matches no role: the level of a copy that no licence code has unlocked.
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

    public static string AccName;
    public static string Action;
    public static string ActiveDatabase;
    public static int ActiveMonth;
    public static PostingMode ActivePostingMode;
    public static string ActiveProfile;
    public static int ActiveYear;
    public static bool AddAmountAutoUse;
    public static bool AddCompanyInfo;
    public static bool AddProjectInfo;
    public static string Address;
    public static string AddressLine1;
    public static string AddressLine2;
    public static string AddressLine3;
    public static string AddressLine4;
    public static string AddressLine5;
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
    public static string AlternatePrinterName;
    public static string AlternatePrinterOption;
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
    public static string AmountMode;
    public static string amountMode;
    public static string aofu;
    public static string aogl;
    public static string aogp;
    public static string aogq;
    public static string aogv;
    public static int aogw;
    public static string aogx;
    public static int aogy;
    public static string aogz;
    public static int aoha;
    public static string aohb;
    public static int aohd;
    public static int aohf;
    public static int aohg;
    public static int aohh;
    public static int aohi;
    public static int aohj;
    public static string aohl;
    public static string aohn;
    public static decimal aoho;
    public static decimal aohp;
    public static int aohq;
    public static int aohr;
    public static int aoht;
    public static int aohu;
    public static string aohx;
    public static bool aohy;
    public static string aoii;
    public static string aoik;
    public static int aoim;
    public static string aoin;
    public static string aoio;
    public static string aoip;
    public static string aoiq;
    public static string aojh;
    public static string aojj;
    public static string aojk;
    public static string aojl;
    public static string aojm;
    public static string aokb;
    public static string aokg;
    public static string aokl;
    public static string aoko;
    public static string aokp;
    public static string aokt;
    public static string aokw;
    public static bool aokz;
    public static bool aola;
    public static bool aolb;
    public static string aolc;
    public static string aold;
    public static string aole;
    public static string aolf;
    public static string aolh;
    public static string aolk;
    public static string aoll;
    public static string aolm;
    public static string aoln;
    public static string aolo;
    public static bool aolr;
    public static bool aolt;
    public static bool aolu;
    public static bool aolv;
    public static bool aolw;
    public static bool aolx;
    public static bool aoly;
    public static bool aolz;
    public static bool aoma;
    public static string aomb;
    public static string aomc;
    public static bool aomd;
    public static bool aome;
    public static bool aomf;
    public static string aomg;
    public static string aomh;
    public static bool aomi;
    public static string aoml;
    public static string aomm;
    public static bool aomq;
    public static bool aomr;
    public static bool aoms;
    public static bool aomt;
    public static bool aomu;
    public static bool aomy;
    public static bool aomz;
    public static bool aona;
    public static string aonb;
    public static string aonc;
    public static string aond;
    public static string aonf;
    public static string aong;
    public static string aonm;
    public static string aonn;
    public static bool aono;
    public static string aonp;
    public static string aonq;
    public static string aonr;
    public static string aons;
    public static string aont;
    public static string aonu;
    public static bool aonv;
    public static string aonz;
    public static string aooa;
    public static string aoob;
    public static string aoof;
    public static string aoog;
    public static string aooh;
    public static string aooi;
    public static string aooj;
    public static string aook;
    public static DisplayMode aooo;
    public static PostingMode aoop;
    public static UserRole aoor;
    public static ReportScope aoos;
    public static string aoot;
    public static string aoov;
    public static bool aooy;
    public static bool ApplyChangeDalamodAccess;
    public static bool ApplyPackage;
    public static string AppPath;
    public static string ArchiveMode;
    public static string ArchivePassword;
    public static string asBillType;
    public static bool asIsPrintYourOrder;
    public static bool asIsReceipt;
    public static int asPageCharSize;
    public static string asPlaceOfAdvRpt;
    public static string asPlaceOfBill;
    public static string asPlaceOfPrint;
    public static int asPosCount;
    public static string asPosPrinterName;
    public static string asPrint_Item_Group;
    public static string asPrintCustomerType;
    public static string asPrintHeaderType;
    public static string asPrintYourOrder;
    public static string asPrType;
    public static string asReceipt;
    public static string asReceiptCoName;
    public static string asReceiptEmail;
    public static string asReceiptMobile;
    public static string asReceiptRegNo;
    public static bool AuditDocuments;
    public static string AuditStation;
    public static string AuditUser;
    public static bool AutoBackupEnabled;
    public static bool AutoCheckExchange;
    public static string AutoCloseDays;
    public static bool AutoExchangeRate;
    public static bool AutoPriceLookup;
    public static bool AutoPricing;
    public static bool AutoRoundAmount;
    public static bool AutoStampDate;
    public static string awbf;
    public static string awbm;
    public static string awcd;
    public static string awcw;
    public static string awep;
    public static string BackgroundImagePath;
    public static string BackupFileFilter;
    public static string BackupFolder;
    public static string BackupInterval;
    public static int BarCodeFontSize;
    public static string BaseCurrency;
    public static bool bDesignUseYN;
    public static string BHOItemUnique;
    public static int BookMonth;
    public static int BookYear;
    public static int BraceletTimeout;
    public static string BranchAddress1;
    public static string BranchAddress2;
    public static string BranchCode;
    public static string BranchId;
    public static string BranchName;
    public static bool BulkEditDefault;
    public static string BusinessType;
    public static string CalcMode;
    public static string CalculationMethod;
    public static bool CanDesignReports;
    public static bool CanEditReports;
    public static bool CardWithoutNumber;
    public static string CashierName;
    public static string ChangeOption;
    public static string ChargeTypeSetting;
    public static bool CheckExchange;
    public static string ClientAddress;
    public static int CloseCheckMode;
    public static int CloseMonth;
    public static int CloseYear;
    public static int ClosingMonth;
    public static int CoDataTip;
    public static string Code01;
    public static string Code02;
    public static string Code03;
    public static string Code04;
    public static string Code05;
    public static string Code06;
    public static string Code07;
    public static string Code08;
    public static string Code09;
    public static string Code10;
    public static string Code11;
    public static string ColumnMode;
    public static string CompanyAdd2;
    public static string CompanyAdd3;
    public static string CompanyAddress;
    public static string CompanyAddress1;
    public static string CompanyAddress2;
    public static string CompanyAddress3;
    public static string CompanyCode;
    public static string CompanyContact;
    public static string CompanyContact1;
    public static string CompanyContact2;
    public static string CompanyEmail;
    public static string CompanyFax;
    public static string CompanyId;
    public static string CompanyName;
    public static string CompanyNature;
    public static string CompanyPhone;
    public static string CompanyRegNo;
    public static string CompanyTaxCode;
    public static string CompanyTelFax;
    public static string CompanyTypeName;
    public static string ComputerName;
    public static decimal CopyCount;
    public static string CorporationCode;
    public static string CostCheckMode;
    public static string CostingMethod;
    public static PostingMode CostingMode;
    public static int CumulativeMonth;
    public static int CumulativeYear;
    public static string CurrencyCode;
    public static string CurrentBranch;
    public static decimal CurrentDay;
    public static DisplayKind CurrentDisplayKind;
    public static DisplayMode CurrentDisplayMode;
    public static UserRole CurrentLicenseLevel;
    public static string CurrentMode;
    public static int CurrentMonth;
    public static string CurrentName;
    public static PostingMode CurrentPostingMode;
    public static ReportScope CurrentReportScope;
    public static string CurrentStation;
    public static string CurrentUser;
    public static string CurrentUserCode;
    public static string CurrentUserName;
    public static int CurrentYear;
    public static string CustomAddress;
    public static string CustomAddress1;
    public static string CustomAddress2;
    public static string CustomAddress3;
    public static string CustomButton;
    public static string CustomCompanyInfo1;
    public static string CustomCompanyInfo2;
    public static string CustomCompanyInfo3;
    public static string CustomCompanyName;
    public static string CustomDetail1;
    public static string CustomDetail2;
    public static string CustomDetail3;
    public static string CustomEmail;
    public static int CustomerDataTip;
    public static string CustomerDisplayScreen;
    public static string CustomerDisplayType;
    public static string CustomerPassword;
    public static string CustomFax;
    public static string CustomHeader1;
    public static string CustomHeader2;
    public static string CustomHeader3;
    public static string CustomHeader4;
    public static string CustomHeader5;
    public static bool CustomHeaderEnabled;
    public static string CustomHeaderLine1;
    public static string CustomHeaderLine2;
    public static string CustomHeaderLine3;
    public static string CustomHeaderLine4;
    public static string CustomHeaderLine5;
    public static string CustomLicensePrefix;
    public static string CustomPhone;
    public static string CustomReportId;
    public static string CustomStoreLine1;
    public static string CustomStoreLine2;
    public static string CustomStoreName;
    public static string CustomTaxCode;
    public static string CustomTitle;
    public static bool CustomTitleEnabled;
    public static string CustomTradeName;
    public static string DatabaseHost;
    public static string DatabaseName;
    public static string DatabasePassword;
    public static int DatabasePort;
    public static string DatabasePrefix;
    public static string DatabaseType;
    public static string DatabaseUser;
    public static string DataFolder;
    public static string DataScope;
    public static string DbHost;
    public static string DbName;
    public static string DbPassword;
    public static int DbPort;
    public static string DbServer;
    public static string DbUser;
    public static string DecimalCount;
    public static int DecimalDigits;
    public static int DecimalPlaces;
    public static decimal DecimalSetting1;
    public static decimal DecimalSetting2;
    public static decimal DecimalSetting3;
    public static string DefaultAddMode;
    public static decimal DefaultAmount;
    public static string DefaultAmountBase;
    public static string DefaultBranch;
    public static string DefaultChannel;
    public static string DefaultCode;
    public static decimal DefaultCommission;
    public static string DefaultCommissionMode;
    public static string DefaultCurrency;
    public static string DefaultCustomer;
    public static int DefaultDays;
    public static string DefaultDescription;
    public static string DefaultDiscountFrom;
    public static decimal DefaultDiscountRate;
    public static string DefaultLocation;
    public static bool DefaultLockState;
    public static decimal DefaultMarkupRate;
    public static string DefaultMarkupType;
    public static string DefaultMode;
    public static decimal DefaultPaymentDays;
    public static decimal DefaultPercent;
    public static decimal DefaultQuantity;
    public static decimal DefaultRate;
    public static string DefaultRateCode;
    public static string DefaultRateType;
    public static string DefaultRateUnit;
    public static bool DefaultReadOnly;
    public static string DefaultScenario;
    public static string DefaultSelection;
    public static string DefaultStatus;
    public static string DefaultStatusText;
    public static string DefaultStore;
    public static string DefaultTaxCode;
    public static string DefaultTaxMode;
    public static decimal DefaultTaxRate;
    public static string DefaultTaxType;
    public static int DefaultTermDays;
    public static int DeliveryDays;
    public static bool DescriptionColumnFocusable;
    public static bool DetailColumnFocusable;
    public static string discountCheckMode;
    public static bool DiscountEnabled;
    public static decimal Discounter;
    public static int DiscountFontSize;
    public static string DocOrientation;
    public static string DocumentKind;
    public static string DocumentRegime;
    public static int DueDays;
    public static string DumpFileName;
    public static string DumpPrefix;
    public static string EdcBrand;
    public static EditionType Edition;
    public static int EditorMaxHeight;
    public static int EditorMaxWidth;
    public static int EditorMinHeight;
    public static int EditorMinWidth;
    public static bool EnableAllowanceNumCode;
    public static bool EnableMoreInvoice;
    public static bool EnableRoundDiscount;
    public static bool EnterpriseLicense;
    public static string ePassword;
    public static bool ExtendedMode;
    public static string ExtraDecimalPlaces1;
    public static string ExtraDecimalPlaces2;
    public static string ExtraOption;
    public static string Fax;
    public static string FeedLines;
    public static string FileLogo;
    public static string FilterType;
    public static string FilterValue;
    public static bool FirstBackupEnabled;
    public static string FirstBackupTime;
    public static int FirstDay;
    public static int FirstMonth;
    public static string FirstNumber;
    public static string FirstNumberPosition;
    public static int FirstYear;
    public static string FixedAccount2;
    public static string FixedAccount3;
    public static string FixedBrand;
    public static string FixedMemberAccount;
    public static string FixedQuantityType;
    public static bool Flag01;
    public static bool Flag02;
    public static bool Flag03;
    public static bool Flag04;
    public static bool Flag05;
    public static bool Flag06;
    public static bool Flag07;
    public static bool Flag08;
    public static bool Flag09;
    public static bool Flag1;
    public static bool Flag10;
    public static bool Flag11;
    public static bool Flag12;
    public static bool Flag13;
    public static bool Flag14;
    public static bool Flag15;
    public static bool Flag16;
    public static bool Flag17;
    public static bool Flag18;
    public static bool Flag19;
    public static bool Flag2;
    public static bool Flag20;
    public static bool Flag21;
    public static bool Flag22;
    public static bool Flag23;
    public static bool Flag3;
    public static bool Flag4;
    public static bool Flag5;
    public static bool Flag6;
    public static bool Flag7;
    public static bool Flag8;
    public static bool Flag9;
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
    public static string FolderSeparator;
    public static string FontOption;
    public static string FontSize1;
    public static string FontSize2;
    public static string FooterImagePath;
    public static string FooterNote;
    public static bool ForceDefaultTarget;
    public static string FullStatusText;
    public static bool G_USE_AGENCY;
    public static bool G_USE_PARTNER;
    public static string GClubCode;
    public static string GCustomerCode;
    public static string GPartnerCode;
    public static string GVendorCode;
    public static bool hakAksesRptBulanan;
    public static string HeaderCode;
    public static string HeaderDescription;
    public static string HeaderFontSize;
    public static string HeaderLine1;
    public static string HeaderLine2;
    public static string HeaderLine3;
    public static string HeaderName;
    public static bool HeaderOverride;
    public static string HeaderTitle;
    public static decimal HeadImageWidth;
    public static string HiddenColumns;
    public static string ImportFileFilter;
    public static string InitialPrefix;
    public static bool IntervalBackupEnabled;
    public static int IntSetting1;
    public static int IntSetting10;
    public static int IntSetting11;
    public static int IntSetting12;
    public static int IntSetting13;
    public static int IntSetting14;
    public static int IntSetting15;
    public static int IntSetting16;
    public static int IntSetting2;
    public static int IntSetting3;
    public static int IntSetting4;
    public static int IntSetting5;
    public static int IntSetting6;
    public static int IntSetting7;
    public static int IntSetting8;
    public static int IntSetting9;
    public static string IpAddress;
    public static bool is_save_setting;
    public static bool IsAdministrator;
    public static bool isAutoDecimalPoint;
    public static bool IsEnvVisually;
    public static bool IsPortable;
    public static bool IsSupervisor;
    public static bool JoinHeader;
    public static string JumlahLabaRProdukBulan;
    public static string LabaRugiParam;
    public static string LabelCodeType;
    public static string LabelDarkness;
    public static string LabelMode;
    public static string LabelOffsetY;
    public static string LabelPriceType;
    public static string LabelSpeed;
    public static string LabelTemplate;
    public static string Language;
    public static string LayoutStyle;
    public static DisplayMode LedgerDisplay;
    public static string LimitCheck;
    public static string LineNumberMode;
    public static bool LinkAccounts;
    public static int ListMaxHeight;
    public static int ListMaxWidth;
    public static int ListMinHeight;
    public static int ListMinWidth;
    public static string ListSeparator;
    public static string LocationCode;
    public static string LocationGroupSeqId;
    public static bool LockApproval;
    public static bool LockNote;
    public static bool LockPrice;
    public static bool LockQuantity;
    public static bool LockTotal;
    public static string LoginUser;
    public static string LoginUserId;
    public static string LoginUserName;
    public static decimal LogoScale;
    public static int LogoWidth;
    public static string LogStation;
    public static string LogUser;
    public static bool LookupEnabled;
    public static string LookupKey;
    public static string LookupPassword;
    public static int LookupPort;
    public static string LookupUser;
    public static string ma_cong_ty;
    public static string MachineName;
    public static string Main;
    public static string MarkupCheckMode;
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
    public static string Mode;
    public static string ModeKey;
    public static bool MultiCurrencyEnabled;
    public static bool MustChangeDalamod;
    public static string NewLine;
    public static string NoChargeCategory;
    public static string NoDiscountType;
    public static string NoneOption;
    public static string NonTaxText;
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
    public static string OfficeCode;
    public static int OpeningMonth;
    public static int OpeningYear;
    public static string OperatorName;
    public static string OverEarnManaged;
    public static bool OverrideCompanyAddress;
    public static bool OverrideCompanyName;
    public static string OverSellingManaged;
    public static string OwnerAddress;
    public static string OwnerName;
    public static int PageSize;
    public static string PaperSource;
    public static string PaperWidth;
    public static string PathSeparator;
    public static string PayablesFilter;
    public static DisplayMode PaymentDisplay;
    public static int PeriodMonth;
    public static int PeriodYear;
    public static string Phone;
    public static FeatureState PhotoFeature;
    public static string PortableOption1;
    public static string PortableOption2;
    public static string PortableOption3;
    public static string PortableOption4;
    public static string PosAccount;
    public static string PosPassword;
    public static string PosSuffix;
    public static bool PostGeneralLedger;
    public static PostingMode Posting;
    public static PostingMode PostingMethod;
    public static string PostMode;
    public static string PresetCompanyAddress;
    public static string PresetCompanyAddress2;
    public static string PresetCompanyAddress3;
    public static string PresetCompanyName;
    public static string PriceCheckMode;
    public static bool PriceColumnFocusable;
    public static int PriceDecimals;
    public static string PriceFormat;
    public static string PriceLevel;
    public static string PriceLevelMode;
    public static string PriceListCode;
    public static string PriceMode;
    public static string priceMode;
    public static string PriceSource;
    public static string PricingMode;
    public static string PrimaryStoreId;
    public static bool PrintBarCode;
    public static string PrintCertificateBarcode;
    public static bool PrintDiscount;
    public static string PrinterCodePage;
    public static string PrinterName;
    public static string PrinterOption;
    public static string PrinterPath;
    public static string PrinterRowAdvance;
    public static string PrinterSetting;
    public static string PrinterType;
    public static bool PrintLogo;
    public static string PrintMobileBarcode;
    public static string PrintMode;
    public static bool PrintScreen1;
    public static bool PrintScreen2;
    public static int ProductCode;
    public static ReportScope ProductScope;
    public static string ProjectName;
    public static bool ProLicense;
    public static bool PromotionImmediate;
    public static int QtyDecimals;
    public static bool QuantityColumnFocusable;
    public static int QuantityDecimals;
    public static string QueryScale;
    public static string QuickSearchMode;
    public static int RateDecimals;
    public static bool RateLookupEnabled;
    public static string ReceiptOption;
    public static string ReceivablesFilter;
    public static string RecordEntryLocked;
    public static bool RecordEntryTime;
    public static bool RecordInputTime;
    public static bool RecordLineDate;
    public static bool RecordTime;
    public static string RecordValue1;
    public static string RecordValue2;
    public static string RecordValue3;
    public static string RecordValue4;
    public static string RecordValue5;
    public static string RecordValue6;
    public static string RegionalPrefix;
    public static string RegionCode;
    public static int ReminderInterval;
    public static string Report1Align;
    public static string Report1FontFamily;
    public static string Report1FontFile;
    public static int Report1FontSize;
    public static string Report1HeightLine;
    public static string Report1SampleImageAlign;
    public static bool Report1UseFooterImage;
    public static string Report1WidthLine;
    public static int Report2FontSize1;
    public static int Report2FontSize2;
    public static string Report3FontFamily;
    public static string Report3FontFile1;
    public static string Report3FontFile2;
    public static int Report3FontSize1;
    public static int Report3FontSize2;
    public static int Report3FontSize3;
    public static string Report3HeightLine;
    public static bool Report3UseImage;
    public static string Report3WidthCorrection;
    public static string ReportAddress1;
    public static string ReportAddress2;
    public static string ReportAddress3;
    public static string ReportCompanyName;
    public static string ReportDatabase;
    public static bool ReportEditAllowed;
    public static bool ReportEditingAllowed;
    public static bool ReportEditingEnabled;
    public static int ReportEditorMaxHeight;
    public static int ReportEditorMaxWidth;
    public static int ReportEditorMinHeight;
    public static int ReportEditorMinWidth;
    public static string ReportExtension;
    public static string ReportFileExtension;
    public static string ReportFormat;
    public static int ReportListMaxHeight;
    public static int ReportListMaxWidth;
    public static int ReportListMinHeight;
    public static int ReportListMinWidth;
    public static int ReportMaxHeight;
    public static int ReportMaxWidth;
    public static int ReportMinHeight;
    public static int ReportMinWidth;
    public static string ReportMode;
    public static string ReportNote;
    public static string ReportNote1;
    public static string ReportNote2;
    public static int ReportPanelMaxHeight;
    public static int ReportPanelMaxWidth;
    public static int ReportPanelMinHeight;
    public static int ReportPanelMinWidth;
    public static string ReportPassword;
    public static string ReportPasswordPrefix;
    public static int ReportPort;
    public static string ReportPrinter;
    public static string ReportSelectOption;
    public static string ReportSeparator;
    public static string ReportServer;
    public static string ReportTitle;
    public static string ReportUser;
    public static int ReportViewerMaxHeight;
    public static int ReportViewerMaxWidth;
    public static int ReportViewerMinHeight;
    public static int ReportViewerMinWidth;
    public static string RepriceOnCustomerChange;
    public static bool ReprintEnabled;
    public static bool ReprintTabletEnabled;
    public static int RoundingDigits;
    public static string RoundingMode;
    public static decimal RoundingValue;
    public static PostingMode SalesPostingMode;
    public static string SchemaPrefix;
    public static bool Screen1ShowSpecialPoint;
    public static string ScreenFontSize;
    public static string ScreenInfo;
    public static string ScreenInfoPage;
    public static bool SecondBackupEnabled;
    public static string SecondBackupTime;
    public static bool SelectColumnFocusable;
    public static bool SellBelowCost;
    public static string Separator;
    public static string ServerAddress;
    public static string ServerName;
    public static int ServerPort;
    public static string SessionKey;
    public static int SettlementMonth;
    public static int SettlementYear;
    public static string ShopCode;
    public static string ShopId;
    public static string ShopName;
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
    public static string ShowItemStock;
    public static bool ShowItemTax;
    public static bool ShowLocationColumn;
    public static string ShowLogoOnReceipt;
    public static bool ShowMarginColumn;
    public static bool ShowOptionalColumn1;
    public static bool ShowOptionalColumn2;
    public static bool ShowOptionalColumn3;
    public static bool ShowOptionalColumn4;
    public static bool ShowOptionPanel;
    public static bool ShowOverhaulColumn;
    public static string ShowOwnerAddress;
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
    public static string ShowStoreAddress;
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
    public static string SocialMediaFilter;
    public static string SoLeGiaNhap;
    public static string SoLeGiaXuat;
    public static string SoLeTien;
    public static bool StampEditTime;
    public static bool StampEntryDate;
    public static bool StampEntryTime;
    public static bool StandardLicense;
    public static int StartMonth;
    public static int StartYear;
    public static string StationCode;
    public static string StationId;
    public static string StationName;
    public static string StatusCode;
    public static string StockInTranComment;
    public static StockMethodKind StockMethod;
    public static string StockMode;
    public static string StockOption;
    public static PostingMode StockPosting;
    public static string StoreAddress;
    public static string StoreCode;
    public static string storeCode;
    public static string StoreGuid;
    public static string StoreName;
    public static string StoreType;
    public static int SubtotalDecimals;
    public static string TaxCodeCompany;
    public static bool TaxFlag;
    public static string TaxIncluded;
    public static int TaxMode;
    public static string TaxSetting;
    public static string TaxType;
    public static string TearUp4610658;
    public static string TearUp8010262;
    public static bool TemplatesEnabled;
    public static string TerminalId;
    public static string TestCarrierId;
    public static string TestCarrierType;
    public static bool TestGenerateInvoiceData;
    public static string TestInvoiceBeginNo;
    public static string TestInvoiceCurrentNo;
    public static string TestInvoiceEndNo;
    public static string TestInvoiceNoLength;
    public static string TextSetting1;
    public static string TextSetting10;
    public static string TextSetting11;
    public static string TextSetting12;
    public static string TextSetting13;
    public static string TextSetting14;
    public static string TextSetting15;
    public static string TextSetting16;
    public static string TextSetting17;
    public static string TextSetting18;
    public static string TextSetting19;
    public static string TextSetting2;
    public static string TextSetting20;
    public static string TextSetting21;
    public static string TextSetting22;
    public static string TextSetting23;
    public static string TextSetting24;
    public static string TextSetting25;
    public static string TextSetting26;
    public static string TextSetting27;
    public static string TextSetting28;
    public static string TextSetting29;
    public static string TextSetting3;
    public static string TextSetting30;
    public static string TextSetting31;
    public static string TextSetting32;
    public static string TextSetting33;
    public static string TextSetting34;
    public static string TextSetting35;
    public static string TextSetting36;
    public static string TextSetting37;
    public static string TextSetting38;
    public static string TextSetting39;
    public static string TextSetting4;
    public static string TextSetting40;
    public static string TextSetting41;
    public static string TextSetting5;
    public static string TextSetting6;
    public static string TextSetting7;
    public static string TextSetting8;
    public static string TextSetting9;
    public static string TimeDisplay;
    public static int TotalDecimals;
    public static string TotalMode;
    public static string TotalModeFlag;
    public static string TrialServiceCode;
    public static string TrialVendor;
    public static string UISkinDir;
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
    public static string User;
    public static string UserCode;
    public static int UserDepartmentId;
    public static bool UseReportAddress;
    public static bool UseReportCompanyName;
    public static bool UseReprint;
    public static string UserGroup;
    public static string UserId;
    public static string UserName;
    public static string UserPassword;
    public static bool UseScreen2;
    public static bool UseTrialVendor;
    public static bool UseUserFilter;
    public static bool UseWarehouseAccount;
    public static int ValidateOnClose;
    public static string Value01;
    public static string Value02;
    public static string Value03;
    public static string Value04;
    public static string Value05;
    public static string Value06;
    public static string Value07;
    public static string Value08;
    public static string Value09;
    public static string Value10;
    public static string Value11;
    public static string Value12;
    public static string Value13;
    public static string Value14;
    public static string Value15;
    public static string Value16;
    public static string Value17;
    public static string Value18;
    public static string Value19;
    public static string Value20;
    public static string Value22;
    public static string Value23;
    public static string Value24;
    public static string Value25;
    public static string Value26;
    public static string Value27;
    public static string Value28;
    public static string Value29;
    public static string Value30;
    public static string WarehouseCode;
    public static string Workstation;
    public static string WorkstationCode;
    public static string WorkstationId;
    public static string WorkUnit;
    public static int YearEndMonth;
    public static string ZxPrinterChars;
    public static string ZxPrinterModel;
    public static string ZxPrinterPort;
    public static string ZxPrinterRectifier;
    public static string ZxPrinterSupplier;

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

    public static string aopa()
    {
        return GetReportDatabasePath();
    }

    /// <summary>The configuration file beside the program.</summary>
    public static string awbr()
    {
        return Path.Combine(Application.StartupPath, "config.db");
    }
}
