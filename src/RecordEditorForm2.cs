/*
 * Holds the field declarations and constructors of four partial classes: two editor forms, an
 * empty helper and a pending-item list. Both editor forms build their controls with
 * InitializeComponent first, then create their services on ConfigValues.Session and set the edit
 * mode to None. They call RegisterEvents only after those services exist. RecordEditorForm2 can
 * also take a column code, which is applied before any of its services are created.
 * PendingItemList only stores its connection and query mode and starts with an empty item list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Ionic.Zip;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraBars;

public sealed partial class RecordEditorForm2 : XtraForm
{
    #region Declare variable
    private QueryRunner queryRunner;
    private QueryRunner queryRunner2;
    private QueryRunner queryRunner3;
    private long currentId;
    private long parentId;
    private string menuCode = string.Empty;
    /// <summary>
    /// Field initializers that call StringTable.Get run before any constructor body, even before
    /// InitializeComponent.
    /// </summary>
    private string templateFolder = StringTable.Get(1114699693);
    private string reportKey = StringTable.Get(1115153126);
    private string reportName = StringTable.Get(1115452107);
    private bool isEditing = false;
    private ReportService reportService;
    private PriceCalculator3 priceCalculator;
    private PermissionChecker permissionChecker;
    private AppDataService dataService;
    private JournalWriter3 journalWriter;
    private UserSettings2 userSettings = new UserSettings2();
    private bool isLoaded;
    private string filterText = String.Empty;
    private GridContextMenu gridMenu;
    private GridContextMenu detailGridMenu;
    private IContainer components = null;
    private DevExpress.XtraEditors.SimpleButton searchButton;
    private DevExpress.XtraEditors.PanelControl filterPanel;
    private DevExpress.XtraEditors.ComboBoxEdit fieldCombo;
    private System.Windows.Forms.Label fieldLabel;
    private DevExpress.XtraEditors.SimpleButton findButton;
    private DevExpress.XtraEditors.SimpleButton clearButton;
    private System.Windows.Forms.Label keywordLabel;
    private DevExpress.XtraEditors.TextEdit keywordEdit;
    private System.Windows.Forms.Label titleLabel;
    private System.Windows.Forms.Label countLabel;
    private DevExpress.XtraGrid.GridControl grid;
    /// <summary>
    /// selectedRow and focusedRow start at -1, below any valid row index.
    /// </summary>
    private int selectedRow = -1;
    private string columnCode = String.Empty;
    private string keyValue = String.Empty;
    private string nameValue = String.Empty;
    private string noteValue = String.Empty;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView;
    private DevExpress.XtraEditors.PanelControl buttonPanel;
    private System.Windows.Forms.Panel buttonHost;
    private DevExpress.XtraEditors.SimpleButton selectButton;
    private DevExpress.XtraEditors.SimpleButton addButton;
    private DevExpress.XtraEditors.SimpleButton editButton;
    private DevExpress.XtraEditors.SimpleButton deleteButton;
    private DevExpress.XtraEditors.SimpleButton printButton;
    private DevExpress.XtraEditors.SimpleButton exitButton;
    private DevExpress.XtraEditors.PanelControl headerPanel;
    private DevExpress.XtraEditors.PanelControl periodPanel;
    private DevExpress.XtraEditors.CheckButton dayCheckButton;
    private DevExpress.XtraEditors.CheckButton monthCheckButton;
    private DevExpress.XtraEditors.ComboBoxEdit monthCombo;
    private System.Windows.Forms.Label monthLabel;
    private System.Windows.Forms.Label yearLabel;
    private DevExpress.XtraEditors.SimpleButton refreshButton;
    private System.Windows.Forms.Label branchLabel;
    private DevExpress.XtraEditors.ComboBoxEdit yearCombo;
    private DevExpress.XtraEditors.ComboBoxEdit branchCombo;
    private System.Windows.Forms.Label fromLabel;
    private DevExpress.XtraEditors.DateEdit fromDateEdit;
    private DevExpress.XtraEditors.DateEdit toDateEdit;
    private System.Windows.Forms.Label toLabel;
    private System.Windows.Forms.Label statusLabel;
    private DevExpress.XtraEditors.DropDownButton exportButton;
    private DevExpress.XtraEditors.SimpleButton importButton;
    private DevExpress.XtraEditors.SimpleButton historyButton;
    /// <summary>
    /// Receives the session current when the field initializers run, ahead of the constructor body.
    /// </summary>
    private FieldValidator validator = new FieldValidator(ConfigValues.Session);
    private int focusedRow = -1;
    private string sortField = string.Empty;
    private string sortOrder = string.Empty;
    /// <summary>
    /// Each new form starts with its own empty list.
    /// </summary>
    private List<string> selectedKeys = new List<string>();

    private RecordEditorForm2.EditMode mode;
    /// <summary>
    /// barManager and popupMenu are created for each form by these initializers, not by
    /// InitializeComponent.
    /// </summary>
    private DevExpress.XtraBars.BarManager barManager = new BarManager();
    private DevExpress.XtraBars.PopupMenu popupMenu = new PopupMenu();
    #endregion Declare variable

    #region ■==== METHOD ====■
    /// <summary>
    /// Same setup as the column-code constructor, but without SetColumnCode.
    /// </summary>
    public RecordEditorForm2()
    {
        InitializeComponent();

        // Sets the editing flags explicitly, matching the initializers, so both constructors open
        // the form in the no-edit state.
        isEditing = false;
        mode = EditMode.None;
        queryRunner = new QueryRunner(ConfigValues.Session);
        reportService = new ReportService();
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        permissionChecker = new PermissionChecker();
        dataService = new AppDataService(ConfigValues.Session);
        journalWriter = new JournalWriter3();
        // Set after InitializeComponent, so it overrides whatever the designer chose for this
        // button.
        selectButton.Visible = false;
        // Called only after every service above is created, so anything RegisterEvents attaches
        // finds them set.
        RegisterEvents();
        userSettings.Load();
    }

    /// <summary>
    /// Takes a column code that SetColumnCode applies as soon as the controls exist.
    /// </summary>
    public RecordEditorForm2(string _maColumn)
    {
        InitializeComponent();
        // Runs before this constructor creates queryRunner, dataService and the other services.
        SetColumnCode(_maColumn);
        isEditing = false;
        mode = EditMode.None;
        queryRunner = new QueryRunner(ConfigValues.Session);
        reportService = new ReportService();
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        permissionChecker = new PermissionChecker();
        dataService = new AppDataService(ConfigValues.Session);
        journalWriter = new JournalWriter3();
        selectButton.Visible = false;
        RegisterEvents();
        userSettings.Load();
    }
    #endregion Constructor

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}

internal sealed partial class NoOpHelper
{
    public NoOpHelper()
    {
    }
}

public sealed partial class DetailEditorForm : DevExpress.XtraEditors.XtraForm
{
    #region Declare variable
    private QueryRunner queryRunner;
    private QueryRunner queryRunner2;
    private long currentId;
    private long parentId;
    private bool isEditing = false;
    private QueryRunner detailQueryRunner;
    private PriceCalculator3 priceCalculator;
    private ReportService reportService;
    private PermissionChecker permissionChecker;
    private AppDataService dataService;
    private JournalWriter3 journalWriter;
    private bool isLoaded = false;
    private DetailEditorForm.EditMode mode;
    private GridContextMenu gridMenu;
    private GridContextMenu detailGridMenu;
    private IContainer components = null;
    private DevExpress.XtraEditors.SimpleButton searchButton;
    private DevExpress.XtraEditors.PanelControl filterPanel;
    private DevExpress.XtraEditors.ComboBoxEdit fieldCombo;
    private System.Windows.Forms.Label fieldLabel;
    private DevExpress.XtraEditors.SimpleButton findButton;
    private DevExpress.XtraEditors.SimpleButton clearButton;
    private System.Windows.Forms.Label keywordLabel;
    private DevExpress.XtraEditors.TextEdit keywordEdit;
    private System.Windows.Forms.Label titleLabel;
    private System.Windows.Forms.Label countLabel;
    private DevExpress.XtraGrid.GridControl grid;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView;
    private DevExpress.XtraEditors.PanelControl buttonPanel;
    private System.Windows.Forms.Panel buttonHost;
    private DevExpress.XtraEditors.SimpleButton selectButton;
    private DevExpress.XtraEditors.SimpleButton addButton;
    private DevExpress.XtraEditors.SimpleButton editButton;
    private DevExpress.XtraEditors.SimpleButton deleteButton;
    private DevExpress.XtraEditors.SimpleButton printButton;
    private DevExpress.XtraEditors.SimpleButton exitButton;
    private DevExpress.XtraEditors.PanelControl headerPanel;
    private DevExpress.XtraEditors.PanelControl periodPanel;
    private DevExpress.XtraEditors.CheckButton dayCheckButton;
    private DevExpress.XtraEditors.CheckButton monthCheckButton;
    private DevExpress.XtraEditors.ComboBoxEdit monthCombo;
    private System.Windows.Forms.Label monthLabel;
    private System.Windows.Forms.Label yearLabel;
    private System.Windows.Forms.Label branchLabel;
    private DevExpress.XtraEditors.ComboBoxEdit yearCombo;
    private DevExpress.XtraEditors.ComboBoxEdit branchCombo;
    private System.Windows.Forms.Label fromLabel;
    private DevExpress.XtraEditors.DateEdit fromDateEdit;
    private DevExpress.XtraEditors.DateEdit toDateEdit;
    private System.Windows.Forms.Label toLabel;
    private System.Windows.Forms.Label statusLabel;
    private DevExpress.XtraEditors.DropDownButton exportButton;
    private string menuCode = string.Empty;
    /// <summary>
    /// The folder and both format strings are read from StringTable once per instance, when the
    /// field initializers run.
    /// </summary>
    private string templateFolder = StringTable.Get(1114699693);
    private string dateFormat = StringTable.Get(1114743747);
    private string dateTimeFormat = StringTable.Get(1114743729);
    private FilterState filterState = new FilterState();
    private FieldValidator validator = new FieldValidator(ConfigValues.Session);
    private int selectedRow = -1;
    private string keyValue = string.Empty;
    private string nameValue = string.Empty;

    private DevExpress.XtraBars.BarManager barManager = new BarManager();
    private DevExpress.XtraBars.PopupMenu popupMenu = new PopupMenu();
    private int focusedRow = -1;
    private string sortField = string.Empty;
    #endregion Declare variable

    #region ■==== METHOD ====■
    /// <summary>
    /// Stores the menu code before RegisterEvents runs. Unlike RecordEditorForm2, it creates
    /// detailQueryRunner instead of queryRunner and loads no user settings.
    /// </summary>
    public DetailEditorForm(string _menu)
    {
        InitializeComponent();

        menuCode = _menu;
        mode = EditMode.None;
        isEditing = false;
        detailQueryRunner = new QueryRunner(ConfigValues.Session);
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        reportService = new ReportService();
        permissionChecker = new PermissionChecker();
        dataService = new AppDataService(ConfigValues.Session);
        journalWriter = new JournalWriter3();
        // Last step, after menuCode and every service are set.
        RegisterEvents();
    }
    #endregion Constructor

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}

internal sealed partial class PendingItemList
{
    private DatabaseConnection connection;
    private PendingItemList.QueryMode mode;
    private ArrayList items;
    #region  Methods
    /// <summary>
    /// Stores both arguments as given and starts with a new empty ArrayList, so one list never
    /// shares its items with another.
    /// </summary>
    public PendingItemList(DatabaseConnection connection, PendingItemList.QueryMode mode)
    {
        this.connection = connection;
        this.mode = mode;
        items = new ArrayList();
    }
    #endregion
}
