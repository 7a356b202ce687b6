/*
 * Builds a form whose tabs, mode selector, level lookups and note list all depend on the current
 * role in AppSettings.CurrentLicenseLevel. The constructor creates the controls and then the
 * helpers, and the data helpers each get ConfigValues.Session. ReloadLookups refreshes
 * codeComboBox, rebuilds and fills the flags and notes tables, refills the two mode choices, fills
 * the four level lookups with arguments chosen by role, and then calls ApplyLookUpLock.
 * ApplyPageVisibility shows or hides tabs and mode controls for each role and appends that role's
 * rows to notesTable through AddNoteRow. It therefore depends on BuildTables having created
 * notesTable first.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.Utils;
using System.Data;
using DevExpress.XtraEditors.Controls;
using Ionic.Zip;
using DevExpress.XtraLayout.Utils;

public sealed partial class ActivityForm : XtraForm
{
    /// <summary>
    /// Created in the constructor, as are appDataService and priceCalculator, and each of the three
    /// is handed ConfigValues.Session.
    /// </summary>
    private QueryRunner queryRunner;
    private AppDataService appDataService;
    /// <summary>
    /// Its only use here is RefreshEditor on codeComboBox, which is the first step of
    /// ReloadLookups.
    /// </summary>
    private PermissionChecker editorRefresher;
    private PriceCalculator3 priceCalculator;
    private DataTable dataTable1;
    private DataTable dataTable2;
    private DataTable dataTable3;
    private DataTable dataTable4;
    private DataTable dataTable5;
    private DataTable dataTable6;
    private DataTable dataTable7;
    private DataTable dataTable8;
    private DataTable dataTable9;
    private DataTable dataTable10;
    private DataTable channelsTable;
    private DataTable dataTable11;
    /// <summary>
    /// BuildTables replaces this table on every call. It has a first text column and six bool
    /// columns, all named through StringTable ids.
    /// </summary>
    private DataTable flagsTable;
    /// <summary>
    /// Holds a single text column with one row per AddNoteRow call. It stays null until BuildTables
    /// has run once.
    /// </summary>
    private DataTable notesTable;
    /// <summary>
    /// Fills levelOneLookUp through levelFourLookUp in ReloadLookups, with the last flag set by
    /// role.
    /// </summary>
    private JournalWriter3 lookupLoader;
    /// <summary>
    /// A plain RepositoryItem that the constructor registers in summaryGrid.RepositoryItems.
    /// </summary>
    private RepositoryItem placeholderRepository;
    private IContainer components;
    private XtraTabControl mainTabs;
    private XtraTabPage generalPage;
    private PanelControl topPanel;
    private PanelControl bottomPanel;
    private ComboBoxEdit codeComboBox;
    private LabelControl groupLabel;
    private XtraTabPage detailPage;
    private XtraTabPage summaryPage;
    private GridControl summaryGrid;
    private GridColumn summaryColumn1;
    private GridColumn summaryColumn2;
    private GridColumn summaryColumn3;
    private GridColumn summaryColumn4;
    private GridColumn summaryColumn5;
    private GridColumn summaryColumn6;
    private GridColumn summaryColumn7;
    private GridControl detailGrid;
    private GridView detailGridView;
    private GridColumn detailColumn1;
    private GridColumn detailColumn2;
    private GridColumn detailColumn3;
    private GridColumn detailColumn4;
    private SimpleButton actionButton;
    private GridControl historyGrid;
    private GridView historyGridView;
    private GridColumn historyColumn1;
    private GridColumn historyColumn2;
    private GridColumn historyColumn3;
    private GridColumn historyColumn4;
    private Panel buttonPanel;
    private SimpleButton applyButton;
    private XtraTabPage remarksPage;
    private GridControl remarksGrid;
    private GridView remarksGridView;
    private GridColumn remarksColumn1;
    private GridColumn remarksColumn2;
    private GridColumn remarksColumn3;
    private GridColumn remarksColumn4;
    private LabelControl modeLabel;
    private ComboBoxEdit modeCombo;
    private XtraTabPage optionsPage;
    private LabelControl optionLabel1;
    private LabelControl optionLabel2;
    private CheckEdit activeCheck;
    private LookUpEdit levelOneLookUp;
    private LabelControl optionLabel3;
    private LabelControl optionLabel4;
    private LabelControl optionLabel5;
    private LookUpEdit levelTwoLookUp;
    private LabelControl optionLabel6;
    private LabelControl optionLabel7;
    private LookUpEdit levelThreeLookUp;
    private LabelControl optionLabel8;
    private LabelControl optionLabel9;
    private LabelControl optionLabel10;
    private LookUpEdit levelFourLookUp;
    private LabelControl optionLabel11;
    private XtraTabPage linksPage;
    private GridControl linksGrid;
    private GridColumn linksColumn1;
    private GridColumn linksColumn2;
    private GridColumn linksColumn3;
    private GridColumn linksColumn4;
    private GridColumn linksColumn5;
    private GridColumn linksColumn6;
    private GridColumn linksColumn7;
    private GridColumn linksColumn8;
    private XtraTabPage extraPage1;
    private XtraTabPage extraPage2;
    private XtraTabPage extraPage3;
    private XtraTabPage extraPage4;
    private XtraTabPage extraPage5;
    private GridControl auditGrid;
    private GridColumn auditColumn1;
    private GridColumn auditColumn2;
    private GridColumn auditColumn3;
    private GridColumn auditColumn4;
    private GridColumn auditColumn5;
    private GridColumn auditColumn6;
    private GridColumn auditColumn7;
    private GridColumn auditColumn8;
    private GridControl accountsGrid;
    private GridColumn accountsColumn1;
    private GridColumn accountsColumn2;
    private GridColumn accountsColumn3;
    private GridColumn accountsColumn4;
    private GridColumn accountsColumn5;
    private GridColumn accountsColumn6;
    private GridColumn accountsColumn7;
    private GridColumn accountsColumn8;
    private GridControl contactsGrid;
    private GridColumn contactsColumn1;
    private GridColumn contactsColumn2;
    private GridColumn contactsColumn3;
    private GridColumn contactsColumn4;
    private GridColumn contactsColumn5;
    private GridColumn contactsColumn6;
    private GridColumn contactsColumn7;
    private GridColumn contactsColumn8;
    private GridControl regionsGrid;
    private GridColumn regionsColumn1;
    private GridColumn regionsColumn2;
    private GridColumn regionsColumn3;
    private GridColumn regionsColumn4;
    private GridColumn regionsColumn5;
    private GridColumn regionsColumn6;
    private GridColumn regionsColumn7;
    private GridColumn regionsColumn8;
    private GridControl unitsGrid;
    private GridColumn unitsColumn1;
    private GridColumn unitsColumn2;
    private GridColumn unitsColumn3;
    private GridColumn unitsColumn4;
    private GridColumn unitsColumn5;
    private GridColumn unitsColumn6;
    private GridColumn unitsColumn7;
    private GridColumn unitsColumn8;
    private SimpleButton exportButton;
    private SimpleButton optionButton1;
    private SimpleButton optionButton2;
    private GridColumn tagsColumn1;
    private GridColumn tagsColumn2;
    private GridColumn tagsColumn3;
    private GridColumn tagsColumn4;
    private GridColumn tagsColumn5;
    private GridColumn tagsColumn6;
    /// <summary>
    /// Starts as string.Empty rather than null, so code that reads it before it is assigned gets an
    /// empty string.
    /// </summary>
    public string AuditUser = string.Empty;
    /// <summary>
    /// InitializeComponent has to come first because it creates the controls. The last statement
    /// uses summaryGrid, which would still be null without it.
    /// </summary>
    public ActivityForm()
    {

        this.InitializeComponent();
        // The three data helpers are built from ConfigValues.Session. PermissionChecker and
        // JournalWriter3 take no arguments.
        queryRunner = new QueryRunner(ConfigValues.Session);
        appDataService = new AppDataService(ConfigValues.Session);
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        editorRefresher = new PermissionChecker();
        lookupLoader = new JournalWriter3();
        placeholderRepository = new DevExpress.XtraEditors.Repository.RepositoryItem();
        // Registering the item with the grid's repository makes it available to summaryGrid's
        // columns and views by reference.
        summaryGrid.RepositoryItems.Add(this.placeholderRepository);
    }
    /// <summary>
    /// Resets the form's editors for the current role. The order is codeComboBox, the tables, the
    /// mode list, the mode selection, the lookups and then the lock. ApplyLookUpLock is called
    /// last, so it runs after all four lookups have been filled.
    /// </summary>
    private void ReloadLookups()
    {
        editorRefresher.RefreshEditor(this.codeComboBox);
        // BuildTables must run before PopulateTables and before ApplyPageVisibility. It replaces both
        // tables, and AddNoteRow writes into notesTable, which is null until BuildTables has run
        // once.
        this.BuildTables();
        this.PopulateTables();
        // The list is cleared before the two items are added. Without this, each call to
        // ReloadLookups would add another pair of the same entries.
        this.modeCombo.Properties.Items.Clear();
        modeCombo.Properties.Items.Add(StringTable.Get(1115619115));
        modeCombo.Properties.Items.Add(StringTable.Get(1115619293));


        // The if/else below always assigns EditValue again, so the selection this method leaves
        // comes from AppSettings.DefaultMode and not from this line.
        modeCombo.EditValue = StringTable.Get(1115619115);

        // Only the Supervisor role changes extraPage5's caption. Every other role keeps whatever
        // caption the tab already had.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Supervisor)
        {
            extraPage5.Text = StringTable.Get(1114643508);
        }
        // Equals is an instance call, so a null DefaultMode throws NullReferenceException. For
        // example, if DefaultMode equals the string for id 1114680445, the first added item
        // (1115619115) is selected. Any other value, an empty string included, selects the second
        // item (1115619293).
        if (AppSettings.DefaultMode.Equals(StringTable.Get(1114680445)))
        {
            modeCombo.EditValue = StringTable.Get(1115619115);

        }
        else
        {
            modeCombo.EditValue = StringTable.Get(1115619293);
        }

        // Manager and Administrator pass false as the last argument and every other role passes
        // true. The first three arguments are the same in both branches, and the four lookups
        // always get identical arguments to one another.
        if ((AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Manager || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Administrator))
        {
            lookupLoader.PopulateLookUpWithFlags(levelOneLookUp, string.Empty, true, false);
            lookupLoader.PopulateLookUpWithFlags(levelTwoLookUp, string.Empty, true, false);
            lookupLoader.PopulateLookUpWithFlags(levelThreeLookUp, string.Empty, true, false);
            lookupLoader.PopulateLookUpWithFlags(levelFourLookUp, string.Empty, true, false);
        }
        else
        {
            lookupLoader.PopulateLookUpWithFlags(levelOneLookUp, string.Empty, true, true);
            lookupLoader.PopulateLookUpWithFlags(levelTwoLookUp, string.Empty, true, true);
            lookupLoader.PopulateLookUpWithFlags(levelThreeLookUp, string.Empty, true, true);
            lookupLoader.PopulateLookUpWithFlags(levelFourLookUp, string.Empty, true, true);
        }
        this.ApplyLookUpLock();
    }

    /// <summary>
    /// Replaces both tables with new, empty instances, so rows and columns from an earlier call are
    /// dropped. Anything that still holds the old instances keeps them.
    /// </summary>
    private void BuildTables()
    {
        flagsTable = null;
        // The table name comes from StringTable id 1115619279. The first column is added with only
        // a name, and DataTable gives such a column the type string.
        flagsTable = new  System.Data.DataTable(StringTable.Get(1115619279));


        flagsTable.Columns.Add(StringTable.Get(1115609171));
        flagsTable.Columns.Add(StringTable.Get(1115611055), typeof(bool));
        flagsTable.Columns.Add(StringTable.Get(1115610141), typeof(bool));
        flagsTable.Columns.Add(StringTable.Get(1115610242), typeof(bool));
        flagsTable.Columns.Add(StringTable.Get(1115610327), typeof(bool));
        flagsTable.Columns.Add(StringTable.Get(1115610493), typeof(bool));
        flagsTable.Columns.Add(StringTable.Get(1115610473), typeof(bool));
        notesTable = null;
        notesTable = new System.Data.DataTable(StringTable.Get(1115619327));
        // This column id is the same as flagsTable's first column and is the one AddNoteRow writes
        // to. If the two ids ever differ, AddNoteRow's string indexer throws ArgumentException.
        notesTable.Columns.Add(StringTable.Get(1115609171));
    }
    /// <summary>
    /// Chooses exactly one branch by role through nested else-ifs. Viewer and Operator add no
    /// notes. A role that matches none of the checks leaves every page, label and combo as it was.
    /// Rows are appended without clearing notesTable, so a second call with no BuildTables in
    /// between adds every note again.
    /// </summary>
    private void ApplyPageVisibility()
    {
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Viewer)
        {
            // A Viewer loses the links, extra 2, extra 3 and options tabs, and also the mode label
            // and combo.
            linksPage.PageVisible = false;
            extraPage2.PageVisible = false;
            extraPage3.PageVisible = false;
            optionsPage.PageVisible = false;
            modeLabel.Visible = false;
            modeCombo.Visible = false;
        }
        else
        {
            // The Cashier hides the same four tabs as the Viewer, but the mode label and combo
            // stay visible. This branch adds the longest list of notes.
            if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Cashier)
            {
                linksPage.PageVisible = false;
                extraPage2.PageVisible = false;
                extraPage3.PageVisible = false;
                optionsPage.PageVisible = false;
                modeLabel.Visible = true;
                modeCombo.Visible = true;

                // Rows go into notesTable in the order of these calls. AddNoteRow does not check
                // for repeats, so ids that appear twice in this list (1115619236, 1115618150,
                // 1115618070) each produce two rows.
                this.AddNoteRow(StringTable.Get(1114850441));
                this.AddNoteRow(StringTable.Get(1115482774));
                this.AddNoteRow(StringTable.Get(1115452076));
                this.AddNoteRow(StringTable.Get(1115534407));
                this.AddNoteRow(StringTable.Get(1115533358));
                this.AddNoteRow(StringTable.Get(1115532106));
                this.AddNoteRow(StringTable.Get(1115527567));
                this.AddNoteRow(StringTable.Get(1115619310));
                this.AddNoteRow(StringTable.Get(1115619228));
                this.AddNoteRow(StringTable.Get(1115534440));
                this.AddNoteRow(StringTable.Get(1115497728));
                this.AddNoteRow(StringTable.Get(1115619200));
                this.AddNoteRow(StringTable.Get(1115619249));
                this.AddNoteRow(StringTable.Get(1114699095));
                this.AddNoteRow(StringTable.Get(1114699135));
                this.AddNoteRow(StringTable.Get(1114642025));
                this.AddNoteRow(StringTable.Get(1114844027));
                this.AddNoteRow(StringTable.Get(1115619236));
                this.AddNoteRow(StringTable.Get(1115618391));
                this.AddNoteRow(StringTable.Get(1115618374));
                this.AddNoteRow(StringTable.Get(1115618422));
                this.AddNoteRow(StringTable.Get(1115618407));
                this.AddNoteRow(StringTable.Get(1115619236));
                this.AddNoteRow(StringTable.Get(1115618315));
                this.AddNoteRow(StringTable.Get(1115618360));
                this.AddNoteRow(StringTable.Get(1115618346));
                this.AddNoteRow(StringTable.Get(1115618521));
                this.AddNoteRow(StringTable.Get(1115618508));
                this.AddNoteRow(StringTable.Get(1115618556));
                this.AddNoteRow(StringTable.Get(1115618542));
                this.AddNoteRow(StringTable.Get(1114774334));
                this.AddNoteRow(StringTable.Get(1115618448));
                this.AddNoteRow(StringTable.Get(1115618437));
                this.AddNoteRow(StringTable.Get(1115618487));
                this.AddNoteRow(StringTable.Get(1115618649));
                this.AddNoteRow(StringTable.Get(1115355828));
                this.AddNoteRow(StringTable.Get(1115618636));
                this.AddNoteRow(StringTable.Get(1115618672));
                this.AddNoteRow(StringTable.Get(1115618661));
                this.AddNoteRow(StringTable.Get(1114902077));
                this.AddNoteRow(StringTable.Get(1115618571));
                this.AddNoteRow(StringTable.Get(1115618618));
                this.AddNoteRow(StringTable.Get(1115618601));
                this.AddNoteRow(StringTable.Get(1115618776));
                this.AddNoteRow(StringTable.Get(1115618762));
                this.AddNoteRow(StringTable.Get(1115618812));
                this.AddNoteRow(StringTable.Get(1115618796));
                this.AddNoteRow(StringTable.Get(1115618716));
                this.AddNoteRow(StringTable.Get(1115618702));
                this.AddNoteRow(StringTable.Get(1115618750));
                this.AddNoteRow(StringTable.Get(1115618734));
                this.AddNoteRow(StringTable.Get(1115617886));
                this.AddNoteRow(StringTable.Get(1115617870));
                this.AddNoteRow(StringTable.Get(1115617904));
                this.AddNoteRow(StringTable.Get(1115617890));
                this.AddNoteRow(StringTable.Get(1115617812));
                this.AddNoteRow(StringTable.Get(1115617798));
                this.AddNoteRow(StringTable.Get(1115617832));
                this.AddNoteRow(StringTable.Get(1115618010));
                this.AddNoteRow(StringTable.Get(1115617994));
                this.AddNoteRow(StringTable.Get(1115618042));
                this.AddNoteRow(StringTable.Get(1115618026));
                this.AddNoteRow(StringTable.Get(1115617946));
                this.AddNoteRow(StringTable.Get(1115617930));
                this.AddNoteRow(StringTable.Get(1115617978));
                this.AddNoteRow(StringTable.Get(1115617964));
                this.AddNoteRow(StringTable.Get(1115618142));
                this.AddNoteRow(StringTable.Get(1115618112));
                this.AddNoteRow(StringTable.Get(1115618162));
                this.AddNoteRow(StringTable.Get(1115618150));
                this.AddNoteRow(StringTable.Get(1115618070));
                this.AddNoteRow(StringTable.Get(1115618054));
                this.AddNoteRow(StringTable.Get(1115618103));
                this.AddNoteRow(StringTable.Get(1115618264));
                this.AddNoteRow(StringTable.Get(1115618150));
                this.AddNoteRow(StringTable.Get(1115618070));
                this.AddNoteRow(StringTable.Get(1115618248));
                this.AddNoteRow(StringTable.Get(1115618296));
            }
            else
            {
                // The Administrator shows all four tabs and both mode controls, and adds five
                // notes.
                if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Administrator)
                {
                    linksPage.PageVisible = true;
                    extraPage2.PageVisible = true;
                    extraPage3.PageVisible = true;
                    optionsPage.PageVisible = true;
                    modeLabel.Visible = true;
                    modeCombo.Visible = true;

                    // Three of these ids (1115619200, 1115619249, 1115532106) are also added by
                    // the Cashier, Manager and Supervisor branches.
                    this.AddNoteRow(StringTable.Get(1115619200));
                    this.AddNoteRow(StringTable.Get(1115619249));
                    this.AddNoteRow(StringTable.Get(1115532106));
                    this.AddNoteRow(StringTable.Get(1115618636));
                    this.AddNoteRow(StringTable.Get(1115618672));
                }
                else
                {
                    // The Manager gets the same visibility as the Administrator except that
                    // extraPage3 stays hidden. Sixteen notes follow.
                    if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Manager)
                    {
                        this.linksPage.PageVisible = true;
                        this.extraPage2.PageVisible = true;
                        this.extraPage3.PageVisible = false;
                        this.optionsPage.PageVisible = true;
                        this.modeLabel.Visible = true;
                        this.modeCombo.Visible = true;

                        this.AddNoteRow(StringTable.Get(1115618649));
                        this.AddNoteRow(StringTable.Get(1115618374));
                        this.AddNoteRow(StringTable.Get(1115618422));
                        this.AddNoteRow(StringTable.Get(1115618636));
                        this.AddNoteRow(StringTable.Get(1115618672));
                        this.AddNoteRow(StringTable.Get(1115619200));
                        this.AddNoteRow(StringTable.Get(1115619249));
                        this.AddNoteRow(StringTable.Get(1115532106));
                        this.AddNoteRow(StringTable.Get(1115618762));
                        this.AddNoteRow(StringTable.Get(1115618812));
                        this.AddNoteRow(StringTable.Get(1115618796));
                        this.AddNoteRow(StringTable.Get(1115618716));
                        this.AddNoteRow(StringTable.Get(1115618702));
                        this.AddNoteRow(StringTable.Get(1115618750));
                        this.AddNoteRow(StringTable.Get(1115618734));
                        this.AddNoteRow(StringTable.Get(1115617886));
                    }
                    else
                    {
                        // The Supervisor shows only linksPage of the four tabs and hides the mode
                        // controls. Its 32 calls include repeats: 1115618649, 1115619200 and
                        // 1115619249 each appear twice and produce two rows each.
                        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Supervisor)
                        {
                            this.linksPage.PageVisible = true;
                            this.extraPage2.PageVisible = false;
                            this.extraPage3.PageVisible = false;
                            this.optionsPage.PageVisible = false;
                            this.modeLabel.Visible = false;
                            this.modeCombo.Visible = false;

                            this.AddNoteRow(StringTable.Get(1115452076));
                            this.AddNoteRow(StringTable.Get(1115527567));
                            this.AddNoteRow(StringTable.Get(1115532106));
                            this.AddNoteRow(StringTable.Get(1115527603));
                            this.AddNoteRow(StringTable.Get(1115618275));
                            this.AddNoteRow(StringTable.Get(1115618196));
                            this.AddNoteRow(StringTable.Get(1115618183));
                            this.AddNoteRow(StringTable.Get(1115618231));
                            this.AddNoteRow(StringTable.Get(1115619200));
                            this.AddNoteRow(StringTable.Get(1115619249));
                            this.AddNoteRow(StringTable.Get(1114699095));
                            this.AddNoteRow(StringTable.Get(1114699135));
                            this.AddNoteRow(StringTable.Get(1114642025));
                            this.AddNoteRow(StringTable.Get(1115618649));
                            this.AddNoteRow(StringTable.Get(1115618487));
                            this.AddNoteRow(StringTable.Get(1115618649));
                            this.AddNoteRow(StringTable.Get(1115355828));
                            this.AddNoteRow(StringTable.Get(1115618407));
                            this.AddNoteRow(StringTable.Get(1115618374));
                            this.AddNoteRow(StringTable.Get(1115618422));
                            this.AddNoteRow(StringTable.Get(1115618636));
                            this.AddNoteRow(StringTable.Get(1115618672));
                            this.AddNoteRow(StringTable.Get(1115619200));
                            this.AddNoteRow(StringTable.Get(1115619249));
                            this.AddNoteRow(StringTable.Get(1115618762));
                            this.AddNoteRow(StringTable.Get(1115618812));
                            this.AddNoteRow(StringTable.Get(1115618796));
                            this.AddNoteRow(StringTable.Get(1115618716));
                            this.AddNoteRow(StringTable.Get(1115618702));
                            this.AddNoteRow(StringTable.Get(1115618750));
                            this.AddNoteRow(StringTable.Get(1115618734));
                            this.AddNoteRow(StringTable.Get(1115617886));
                        }
                        else
                        {
                            // The Operator gets the same visibility as the Supervisor but adds no
                            // rows to notesTable.
                            if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Operator)
                            {
                                this.linksPage.PageVisible = true;
                                this.extraPage2.PageVisible = false;
                                this.extraPage3.PageVisible = false;
                                this.optionsPage.PageVisible = false;
                                this.modeLabel.Visible = false;
                                this.modeCombo.Visible = false;
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Appends one row that holds the given name in notesTable's single column. A null notesTable
    /// throws NullReferenceException on the first line, which happens when BuildTables has not run
    /// yet.
    /// </summary>
    private void AddNoteRow(string name)
    {
    	DataRow row;
        // NewRow only creates a row with the table's schema. The row is not part of notesTable
        // until Rows.Add runs, so the value has to be set before that call.
        row = notesTable.NewRow();
        row[StringTable.Get(1115609171)] = name;
        notesTable.Rows.Add(row);
    }
}
