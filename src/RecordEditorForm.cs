using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Management;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

using Npgsql;

public sealed partial class RecordEditorForm : DevExpress.XtraEditors.XtraForm
{
	private QueryRunner queryRunner;
	private AppDataService appDataService;
	private JournalWriter3 journalWriter;
	private PriceCalculator3 priceCalculator;
	private ItemLookup2 itemLookup;
	/// <summary>
	/// Read once from StringTable when the form is constructed, before any constructor body runs;
	/// the value is not decoded here.
	/// </summary>
	private string defaultKey = StringTable.Get(1114665182);
	/// <summary>
	/// Empty for a new record; the edit and clone constructors set it to their code argument, and
	/// OnFormLoad passes it to LoadRecord whenever the form starts in Edit mode.
	/// </summary>
	private string recordCode = string.Empty;
	/// <summary>
	/// Only the clone constructor can make this true. OnFormLoad reads it to decide whether a
	/// loaded record stays in Edit mode or is switched to New.
	/// </summary>
	private bool isClone = false;
	/// <summary>
	/// The six counters below hold no state across records: ClearForm sets every one of them back
	/// to 0 each time the form is cleared.
	/// </summary>
	private int firstCounter;
	private int secondCounter;
	private int thirdCounter;
	private int fourthCounter;
	private int fifthCounter;
	private int sixthCounter;
	private bool isLoading;
	private DataTable mainTable;
	private DataTable itemTable;
	private DataTable componentTable;
	private DataTable serviceTable;
	/// <summary>
	/// The three detail tables are replaced by new instances in CreateDataTables on every
	/// ClearForm. Any reference to an earlier instance then points at a table no grid is bound to.
	/// </summary>
	private DataTable firstDetailTable;
	private DataTable secondDetailTable;
	private DataTable thirdDetailTable;
	private DataTable summaryTable;
	/// <summary>
	/// The form moves between modes as follows. The parameterless constructor starts in New and the
	/// other two start in Edit. OnFormLoad turns a clone into New, and SwitchToEditMode moves View
	/// to Edit. ResetChangedColumn acts only in Edit mode.
	/// </summary>
	private ValueConverter.EditMode editMode;
	/// <summary>
	/// OnDataChanged sets this to true. In the code shown, only the end of ClearForm sets it back
	/// to false, so a cleared form starts out unchanged.
	/// </summary>
	private bool isChanged;
	private LineItem lineItem = new LineItem();
	private PermissionChecker permissionChecker;
	/// <summary>
	/// ClearForm empties this value. UpdateRenamedCode compares the code column of each detail row
	/// against it to find the rows that belong to the record being renamed.
	/// </summary>
	private string currentCode = string.Empty;
	private bool isSaving;
	private bool isClosing;
	private decimal currentAmount;
	public string operatorName = string.Empty;
	private string selectedKey = string.Empty;
	private string selectedName = string.Empty;
	private bool firstOption;
	private bool secondOption;
	private bool thirdOption;
	#region Designer
	private IContainer components = null;
	private PanelControl headerPanel;
	private RadioGroup typeRadioGroup;
	private TextEdit codeTextEdit;
	private TextEdit nameTextEdit;
	private ComboBoxEdit categoryComboBox;
	private SimpleButton addCategoryButton;
	private RadioGroup regionRadioGroup;
	private MemoEdit noteMemoEdit;
	private System.Windows.Forms.Panel buttonPanel;
	private SimpleButton previewButton;
	private SimpleButton printButton;
	private SimpleButton slipButton;
	private PictureEdit imagePictureEdit;
	private SimpleButton browseImageButton;
	private SimpleButton clearImageButton;
	private OpenFileDialog openFileDialog;
	private DevExpress.XtraTab.XtraTabControl tabControl;
	private DevExpress.XtraTab.XtraTabPage generalTabPage;
	private DevExpress.XtraTab.XtraTabPage itemTabPage;
	private DevExpress.XtraTab.XtraTabPage priceTabPage;
	private LookUpEdit unitLookUpEdit;
	private TextEdit priceTextEdit;
	private Label priceLabel;
	private TextEdit markupTextEdit;
	private Label markupLabel;
	private DevExpress.XtraGrid.GridControl itemGrid;
	private GridView itemGridView;
	private DevExpress.XtraGrid.Columns.GridColumn itemCodeColumn;
	private DevExpress.XtraGrid.Columns.GridColumn itemNameColumn;
	private DevExpress.XtraGrid.Columns.GridColumn itemUnitColumn;
	private DevExpress.XtraGrid.Columns.GridColumn itemQuantityColumn;
	private DevExpress.XtraGrid.Columns.GridColumn itemPriceColumn;
	private DevExpress.XtraGrid.Columns.GridColumn itemCostColumn;
	private DevExpress.XtraGrid.Columns.GridColumn itemAmountColumn;
	private PanelControl itemPanel;
	private SimpleButton addItemButton;
	private DevExpress.XtraGrid.Columns.GridColumn itemTypeColumn;
	private RepositoryItemComboBox itemTypeRepositoryComboBox;
	private DevExpress.XtraGrid.Columns.GridColumn itemNoteColumn;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit itemNoteRepositoryTextEdit;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit itemQuantityRepositoryTextEdit;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit itemPriceRepositoryTextEdit;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit itemCostRepositoryTextEdit;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit itemAmountRepositoryTextEdit;
	private SimpleButton removeItemButton;
	private DevExpress.XtraTab.XtraTabPage componentTabPage;
	private DevExpress.XtraGrid.GridControl componentGrid;
	private GridView componentGridView;
	private DevExpress.XtraGrid.Columns.GridColumn componentCodeColumn;
	private DevExpress.XtraGrid.Columns.GridColumn componentNameColumn;
	private DevExpress.XtraGrid.Columns.GridColumn componentQuantityColumn;
	private DevExpress.XtraGrid.Columns.GridColumn componentPercentColumn;
	private SimpleButton addComponentButton;
	private DevExpress.XtraGrid.Columns.GridColumn componentNoteColumn;
	private DevExpress.XtraTab.XtraTabPage accountTabPage;
	private Label accountLabel1;
	private Label accountLabel2;
	private Label accountLabel3;
	private Label accountLabel4;
	private LookUpEdit accountLookUpEdit4;
	private LookUpEdit accountLookUpEdit3;
	private LookUpEdit accountLookUpEdit2;
	private Label accountLabel5;
	private Label accountLabel6;
	private Label accountLabel7;
	private Label accountLabel8;
	private CheckEdit optionCheckEdit1;
	private CheckEdit optionCheckEdit2;
	private LabelControl captionLabel1;
	private LabelControl captionLabel2;
	private ComboBoxEdit codeComboBox;
	private TextEdit descriptionTextEdit;
	private LabelControl captionLabel3;
	private LabelControl captionLabel4;
	private LabelControl captionLabel5;
	private LabelControl captionLabel6;
	private LabelControl captionLabel7;
	private LabelControl captionLabel8;
	private LabelControl captionLabel9;
	private System.Windows.Forms.Panel ratePanel;
	private System.Windows.Forms.Panel limitPanel;
	private LabelControl captionLabel10;
	private ComboBoxEdit groupComboBox;
	private TextEdit amountTextEdit;
	private LabelControl captionLabel11;
	private RadioGroup periodRadioGroup;
	private LabelControl captionLabel12;
	private System.Windows.Forms.Panel periodPanel;
	private LabelControl captionLabel13;
	private TextEdit maximumTextEdit;
	private TextEdit minimumTextEdit;
	private LabelControl captionLabel14;
	private DevExpress.XtraGrid.GridControl firstDetailGrid;
	private GridView firstDetailGridView;
	private DevExpress.XtraGrid.Columns.GridColumn firstDetailColumn1;
	private DevExpress.XtraGrid.Columns.GridColumn firstDetailColumn2;
	private DevExpress.XtraGrid.Columns.GridColumn firstDetailColumn3;
	private DevExpress.XtraGrid.Columns.GridColumn firstDetailColumn4;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit firstDetailRepositoryTextEdit1;
	private DevExpress.XtraGrid.Columns.GridColumn firstDetailColumn5;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit firstDetailRepositoryTextEdit2;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit firstDetailRepositoryTextEdit3;
	private SimpleButton addDetailButton;
	private DevExpress.XtraGrid.GridControl secondDetailGrid;
	private GridView secondDetailGridView;
	private DevExpress.XtraGrid.Columns.GridColumn secondDetailColumn1;
	private DevExpress.XtraGrid.Columns.GridColumn secondDetailColumn2;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit secondDetailRepositoryTextEdit1;
	private DevExpress.XtraGrid.Columns.GridColumn secondDetailColumn3;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit secondDetailRepositoryTextEdit2;
	private DevExpress.XtraGrid.Columns.GridColumn secondDetailColumn4;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit secondDetailRepositoryTextEdit3;
	private DevExpress.XtraGrid.Columns.GridColumn secondDetailColumn5;
	private DevExpress.XtraTab.XtraTabPage infoTabPage;
	private Label infoLabel;
	private System.Windows.Forms.Panel infoPanel;
	private System.Windows.Forms.Panel detailPanel;
	private LabelControl captionLabel15;
	private DevExpress.XtraGrid.Columns.GridColumn extraColumn1;
	private System.Windows.Forms.Panel summaryPanel;
	private DevExpress.XtraGrid.Columns.GridColumn extraColumn2;
	private DevExpress.XtraGrid.Columns.GridColumn extraColumn3;
	private TextEdit rateTextEdit;
	private LabelControl captionLabel16;
	private DevExpress.XtraGrid.GridControl thirdDetailGrid;
	private GridView thirdDetailGridView;
	private DevExpress.XtraGrid.Columns.GridColumn thirdDetailColumn1;
	private DevExpress.XtraGrid.Columns.GridColumn thirdDetailColumn2;
	private DevExpress.XtraGrid.Columns.GridColumn thirdDetailColumn3;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit thirdDetailRepositoryTextEdit1;
	private DevExpress.XtraGrid.Columns.GridColumn thirdDetailColumn4;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit thirdDetailRepositoryTextEdit2;
	private DevExpress.XtraGrid.Columns.GridColumn thirdDetailColumn5;
	private DevExpress.XtraEditors.Repository.RepositoryItemComboBox thirdDetailRepositoryComboBox;
	private DevExpress.XtraTab.XtraTabPage serviceTabPage;
	private DevExpress.XtraGrid.GridControl serviceGrid;
	private GridView serviceGridView;
	private DevExpress.XtraGrid.Columns.GridColumn serviceColumn1;
	private DevExpress.XtraGrid.Columns.GridColumn serviceColumn2;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit serviceRepositoryTextEdit;
	private DevExpress.XtraGrid.Columns.GridColumn serviceColumn3;
	private DevExpress.XtraEditors.Repository.RepositoryItemComboBox serviceRepositoryComboBox1;
	private SimpleButton addServiceButton;
	private LabelControl captionLabel17;
	private DevExpress.XtraGrid.Columns.GridColumn extraColumn4;
	private LabelControl noteLabel;
	private TextEdit firstNoteTextEdit;
	private LabelControl captionLabel18;
	private DevExpress.XtraGrid.Columns.GridColumn extraColumn5;
	private TextEdit secondNoteTextEdit;
	private TextEdit thirdNoteTextEdit;
	private DevExpress.XtraGrid.Columns.GridColumn extraColumn6;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit extraRepositoryTextEdit1;
	private LabelControl captionLabel19;
	private LookUpEdit accountLookUpEdit1;
	private LabelControl captionLabel20;
	private TextEdit fourthNoteTextEdit;
	private ComboBoxEdit subGroupComboBox;
	private LabelControl captionLabel21;
	private System.Windows.Forms.Panel accountPanel;
	private Label accountLabel9;
	private LookUpEdit accountLookUpEdit5;
	private Label accountLabel10;
	private Label accountLabel11;
	private DevExpress.XtraGrid.Columns.GridColumn serviceColumn4;
	private DevExpress.XtraEditors.Repository.RepositoryItemComboBox serviceRepositoryComboBox2;
	private DevExpress.XtraGrid.Columns.GridColumn serviceColumn5;
	private DevExpress.XtraEditors.Repository.RepositoryItemComboBox serviceRepositoryComboBox3;
	private LabelControl captionLabel22;
	private SimpleButton showReportButton;
	private System.Windows.Forms.Panel notePanel;
	private LabelControl captionLabel23;
	private ComboBoxEdit selectionComboBox;
	private LabelControl captionLabel24;
	private TextEdit thresholdTextEdit;
	private LabelControl captionLabel25;
	private LabelControl captionLabel26;
	private ComboBoxEdit kindComboBox;
	private SimpleButton addTypeButton;
	private CheckEdit optionCheckEdit3;
	private ComboBoxEdit modeComboBox;
	private DevExpress.XtraGrid.GridControl historyGrid;
	private GridView historyGridView;
	private DevExpress.XtraGrid.Columns.GridColumn historyColumn1;
	private DevExpress.XtraGrid.Columns.GridColumn historyColumn2;
	private DevExpress.XtraGrid.Columns.GridColumn historyColumn3;
	private DevExpress.XtraGrid.Columns.GridColumn historyColumn4;
	private DevExpress.XtraGrid.Columns.GridColumn historyColumn5;
	private DevExpress.XtraGrid.Columns.GridColumn historyColumn6;
	private DevExpress.XtraGrid.Columns.GridColumn historyColumn7;
	private DevExpress.XtraGrid.Columns.GridColumn historyColumn8;
	private DevExpress.XtraGrid.GridControl secondHistoryGrid;
	private GridView secondHistoryGridView;
	private DevExpress.XtraGrid.Columns.GridColumn secondHistoryColumn1;
	private DevExpress.XtraGrid.Columns.GridColumn secondHistoryColumn2;
	private DevExpress.XtraGrid.Columns.GridColumn secondHistoryColumn3;
	private DevExpress.XtraGrid.Columns.GridColumn secondHistoryColumn4;
	private DevExpress.XtraGrid.Columns.GridColumn secondHistoryColumn5;
	private DevExpress.XtraGrid.Columns.GridColumn secondHistoryColumn6;
	private DevExpress.XtraGrid.Columns.GridColumn secondHistoryColumn7;
	private DevExpress.XtraGrid.Columns.GridColumn secondHistoryColumn8;
	private SimpleButton actionButton1;
	private SimpleButton actionButton2;
	private LabelControl captionLabel27;
	private TextEdit quantityTextEdit;
	private DevExpress.XtraEditors.SplitContainerControl mainSplitContainer;
	private DevExpress.XtraEditors.SplitContainerControl infoSplitContainer;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit extraRepositoryTextEdit2;
	private DevExpress.XtraEditors.Repository.RepositoryItemComboBox extraRepositoryComboBox1;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit extraRepositoryTextEdit3;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit extraRepositoryTextEdit4;
	private DevExpress.XtraEditors.Repository.RepositoryItemComboBox extraRepositoryComboBox2;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit extraRepositoryTextEdit5;
	private Label accountLabel12;
	private LookUpEdit accountLookUpEdit8;
	private Label accountLabel13;
	private Label accountLabel14;
	private Label accountLabel15;
	private LookUpEdit accountLookUpEdit6;
	private LookUpEdit accountLookUpEdit7;
	private Label accountLabel16;
	private Label accountLabel17;
	private DevExpress.XtraGrid.Columns.GridColumn extraColumn7;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit extraRepositoryTextEdit6;
	private LabelControl captionLabel28;
	private TextEdit countTextEdit;
	private CheckEdit optionCheckEdit4;
	private LabelControl captionLabel29;
	private LabelControl captionLabel30;
	private TextEdit discountTextEdit;
	private DevExpress.XtraGrid.Columns.GridColumn extraColumn8;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit extraRepositoryTextEdit7;
	private LabelControl captionLabel31;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit extraRepositoryTextEdit8;
	private DevExpress.XtraEditors.Repository.RepositoryItemComboBox extraRepositoryComboBox3;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit extraRepositoryTextEdit9;
	private TextEdit firstDefaultTextEdit;
	private LabelControl captionLabel32;
	private LabelControl captionLabel33;
	private TextEdit secondDefaultTextEdit;
	private CheckEdit optionCheckEdit5;
	private CheckEdit optionCheckEdit6;
	private CheckEdit optionCheckEdit7;
	private LabelControl captionLabel34;
	private DevExpress.XtraGrid.Columns.GridColumn extraColumn9;
	private DevExpress.XtraGrid.Columns.GridColumn extraColumn10;
	private DevExpress.XtraGrid.Columns.GridColumn extraColumn11;
	private DevExpress.XtraTab.XtraTabPage extraTabPage;
	private LabelControl captionLabel35;
	private TextEdit choiceTextEdit;
	private ComboBoxEdit choiceComboBox;
	private LabelControl captionLabel36;
	private LabelControl captionLabel37;
	private TextEdit balanceTextEdit;
	private LabelControl captionLabel38;
	private LabelControl captionLabel39;
	private LabelControl captionLabel40;
	private ComboBoxEdit yesNoComboBox;
	#endregion

	#region <<< public >>>
	/// <summary>
	/// The constructor of class "RecordEditorForm". It is used to add a new record.
	/// </summary>
	public RecordEditorForm()
	{
		// InitializeComponent runs first in every constructor, so the designer controls exist
		// before SetFormTitle runs and before the Load handler clears and fills them.
		InitializeComponent();
		// Every form gets its own service objects. All of them except JournalWriter3 are built
		// from the same ConfigValues.Session.
		this.queryRunner = new QueryRunner(ConfigValues.Session);
		this.appDataService = new AppDataService(ConfigValues.Session);
		this.journalWriter = new JournalWriter3();
		this.priceCalculator = new PriceCalculator3(ConfigValues.Session);
		this.itemLookup = new ItemLookup2(ConfigValues.Session);

		// A new record starts in New mode with an empty code, so OnFormLoad only clears the form.
		// SetFormTitle receives 1 here, 2 for edit and 3 for clone.
		recordCode = string.Empty;
		editMode = ValueConverter.EditMode.New;
		permissionChecker = new PermissionChecker();

		// Initialize variables.
		isClone = false;

		// Set the form title.
		SetFormTitle(1, string.Empty);
	}

	/// <summary>
	/// The constructor of class "RecordEditorForm". It is used to edit a record.
	/// </summary>
	/// <param name="code"></param>
	public RecordEditorForm(string code)
	{
		InitializeComponent();
		this.queryRunner = new QueryRunner(ConfigValues.Session);
		this.appDataService = new AppDataService(ConfigValues.Session);
		this.journalWriter = new JournalWriter3();
		this.priceCalculator = new PriceCalculator3(ConfigValues.Session);
		this.itemLookup = new ItemLookup2(ConfigValues.Session);

		recordCode = code; // This code stores the record code for the update task

		// In Edit mode OnFormLoad calls LoadRecord(recordCode) and leaves the mode at Edit, so the
		// loaded record is treated as the existing one rather than as a copy.
		editMode = ValueConverter.EditMode.Edit;
		permissionChecker = new PermissionChecker();

		// Initialize variables.
		isClone = false;

		// Set the form title.
		SetFormTitle(2, code);
	}

	/// <summary>
	/// The constructor of class "RecordEditorForm". It is used to clone a record.
	/// </summary>
	/// <param name="code"></param>
	/// <param name="clone"></param>
	public RecordEditorForm(string code, bool clone)
	{
		// The body repeats the edit constructor step by step. Only isClone and the title argument
		// differ.
		InitializeComponent();
		this.queryRunner = new QueryRunner(ConfigValues.Session);
		this.appDataService = new AppDataService(ConfigValues.Session);
		this.journalWriter = new JournalWriter3();
		this.priceCalculator = new PriceCalculator3(ConfigValues.Session);
		this.itemLookup = new ItemLookup2(ConfigValues.Session);

		recordCode = code; // This code stores the record code for the update task

		// A clone also starts in Edit so that OnFormLoad takes the loading branch, which then
		// switches to New when isClone is true. With clone false this behaves like the edit
		// constructor except for the argument passed to SetFormTitle.
		editMode = ValueConverter.EditMode.Edit;
		permissionChecker = new PermissionChecker();

		// Initialize variables.
		isClone = clone;

		// Set the form title.
		SetFormTitle(3, code);
	}
	#endregion

	#region <<< private >>>

	/// <summary>
	/// Load the form for Edit or Clone.
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	private void OnFormLoad(object sender, System.EventArgs e)
	{
		// ClearForm runs for every mode. It rebuilds the detail tables, the combos and the
		// defaults, so LoadRecord always fills a freshly reset form. For a new record nothing else
		// happens.
		ClearForm();

		// Only the two constructors that take a code start in Edit. A form built with the
		// parameterless constructor starts in New, skips this block and stays empty.
		if (editMode == ValueConverter.EditMode.Edit)
		{
			// This code loads the record for Edit or Clone.
			if (isClone == true)
			{
				// When Clone.
				editMode = ValueConverter.EditMode.New;
				// For a clone the mode is set to New both before and after LoadRecord. The load
				// therefore runs in New mode, and the form ends in New whatever LoadRecord leaves
				// in editMode.
				LoadRecord(recordCode);
				editMode = ValueConverter.EditMode.New;
			}
			else
			{
				// When Edit.
				LoadRecord(recordCode);
			}
		}
	}

	/// <summary>
	/// Call this function to switch the edit mode to "edit".
	/// </summary>
	private void SwitchToEditMode()
	{
		// Change the edit mode to "edit" state.
		if (editMode == ValueConverter.EditMode.View)
		{
			// Only View becomes Edit. New and Edit are left as they are, so a record being created
			// stays in New mode even after the user changes it.
			editMode = ValueConverter.EditMode.Edit;
		}

		// Enable or disable the controls according to the edit mode.
		UpdateButtonState();
	}

	/// <summary>
	/// Called after every edit of the record: marks it as changed and moves a viewed record into
	/// Edit mode, so saving becomes possible.
	/// </summary>
	private void OnDataChanged()
	{
		// In the code shown, only ClearForm resets this flag, so once any edit is reported the
		// form counts as changed until it is cleared again.
		isChanged = true;
		SwitchToEditMode();
	}

	/// <summary>
	/// Before an edited record is saved under a new title, the rows of the detail tables that still
	/// carry the old code (currentCode) take the new one and are marked as changed, so the save
	/// writes them again.
	/// </summary>
	private void UpdateRenamedCode()
	{
		// The new code is the trimmed text of titleEdit, so leading and trailing spaces typed by
		// the user never reach the rows.
		string newCode = titleEdit.Text.Trim();
		// Eight tables are walked in turn. Each one is handled on its own, and a table that is
		// null or lacks the code column is skipped.
		foreach (DataTable table in new DataTable[] { itemRows, itemTable, componentTable, firstDetailTable, secondDetailTable, thirdDetailTable, itemsTable, lineTable })
		{
			// This check lets the method run safely before a table has been created, and against
			// tables whose schema has no code column.
			if (table == null || !table.Columns.Contains(StringTable.Get(1114663675)))
			{
				continue;
			}
			foreach (DataRow drRow in table.Rows)
			{
				// Cells are matched by their text form against currentCode, which is
				// case-sensitive. For example, with currentCode "A1" and titleEdit " B2 ", every
				// row coded "A1" becomes "B2" and rows with other codes are untouched. If
				// currentCode is empty, as ClearForm leaves it, rows whose code converts to empty
				// text also match.
				if (ValueConverter.ToText(drRow[StringTable.Get(1114663675)]).Equals(currentCode))
				{
					drRow[StringTable.Get(1114663675)] = newCode;
					// The changed marker gets the same StringTable value that ResetChangedColumn
					// writes, so a renamed row is flagged like any other edited row.
					drRow[StringTable.Get(1114638846)] = StringTable.Get(1114642200);
				}
			}
		}
	}

	/// <summary>
	/// Refills the part pickers of the grids and of the part combos after a dialog may have changed
	/// the parts.
	/// </summary>
	private void RefreshDetails()
	{
		// The four repository editors used inside the grids are refilled from the same list source
		// as the service combos in ClearForm.
		appDataService.FillRepositoryFromList(itemComboEditor);
		appDataService.FillRepositoryFromList(componentComboEditor);
		appDataService.FillRepositoryFromList(priceComboEditor);
		appDataService.FillRepositoryFromList(detailComboEditor);
		// These two combos use the same fill call that ClearForm uses for groupComboBox and
		// subGroupComboBox.
		appDataService.FillLfeCombo(copyPartCombo);
		appDataService.FillLfeCombo(modeCombo);
	}


	/// <summary>
	/// Clear and initialize all the user-defined variables.
	/// </summary>
	private void ClearForm()
	{
		// Initiate user-defined variables.
		// Clear the current code.
		currentCode = string.Empty;

		// Show the info tab page.
		tabControl.SelectedTabPage = infoTabPage;

		// The type radio group is enabled again and given a fixed default from StringTable, rather
		// than being left empty like the text fields.
		typeRadioGroup.Enabled = true;
		typeRadioGroup.EditValue = StringTable.Get(1114680445);

		// The region radio group is also reset to a fixed StringTable default, not to an empty
		// value.
		regionRadioGroup.EditValue = StringTable.Get(1114675194);

		// Clear codeTextEdit.
		codeTextEdit.Text = string.Empty;

		// Clear nameTextEdit.
		nameTextEdit.Text = string.Empty;

		// Clear categoryComboBox.
		categoryComboBox.Text = string.Empty;

		// Clear codeComboBox.
		codeComboBox.Text = string.Empty;

		// Clear noteMemoEdit.
		noteMemoEdit.Text = string.Empty;

		// Clear imagePictureEdit.
		imagePictureEdit.Image = null;


		// Clear descriptionTextEdit.
		descriptionTextEdit.Text = string.Empty;

		// Clear unitLookUpEdit.
		unitLookUpEdit.EditValue = string.Empty;

		// Clear groupComboBox.
		groupComboBox.EditValue = string.Empty;

		// Clear kindComboBox.
		kindComboBox.Text = string.Empty;


		// Clear minimumTextEdit.
		minimumTextEdit.EditValue = 0m;

		// Clear maximumTextEdit.
		maximumTextEdit.EditValue = 0m;

		// Clear amountTextEdit.
		amountTextEdit.EditValue = 0m;

		// Clear countTextEdit.
		countTextEdit.EditValue = 0;


		// Reset discountTextEdit.
		discountTextEdit.EditValue = 0m;

		// Reset markupTextEdit.
		markupTextEdit.EditValue = 0m;

		// Reset thresholdTextEdit.
		thresholdTextEdit.EditValue = 0m;

		// Reset balanceTextEdit.
		balanceTextEdit.EditValue = 0m;


		//Date period
		periodRadioGroup.EditValue = StringTable.Get(1114666542);


		//Clear checkbox
		optionCheckEdit4.Checked = false;

		// These checkboxes are cleared here, and three more are cleared after ApplyModeState
		// further down.
		optionCheckEdit7.Checked = false;

		optionCheckEdit5.Checked = false;

		optionCheckEdit6.Checked = false;


		// Clear firstNoteTextEdit.
		firstNoteTextEdit.Text = string.Empty;

		// Clear secondNoteTextEdit.
		secondNoteTextEdit.Text = string.Empty;

		// Clear thirdNoteTextEdit.
		thirdNoteTextEdit.Text = string.Empty;

		// Clear fourthNoteTextEdit.
		fourthNoteTextEdit.Text = string.Empty;

		// Clear firstDefaultTextEdit.
		firstDefaultTextEdit.Text = StringTable.Get(1114669486);

		//Clear secondDefaultTextEdit.
		secondDefaultTextEdit.Text = StringTable.Get(1114669486);






		// Clear firstCounter.
		firstCounter = 0;

		// Clear secondCounter.
		secondCounter = 0;

		// Clear thirdCounter.
		thirdCounter = 0;

		// Clear fourthCounter.
		fourthCounter = 0;

		// Clear fifthCounter.
		fifthCounter = 0;

		// Clear sixthCounter.
		sixthCounter = 0;

		// Fill the mode choices.
		UiHelper.FillModeChoices(modeComboBox);

		// Entry Note.
		string strNote = StringTable.Get(1114769987);
		// The note label text is built by joining four StringTable entries in order, with no
		// separator added between them.
		strNote += StringTable.Get(1114769925);
		strNote += StringTable.Get(1114770167);
		strNote += StringTable.Get(1114770066);
		noteLabel.Text = strNote;

		// PrepareForm runs before the data tables are created and bound.
		PrepareForm();

		// Create the three detail lists.
		InitDetailTable(StringTable.Get(1114684731));
		// The three lists are built in this order, before the other data tables are
		// created.
		InitDetailTable(StringTable.Get(1114770109));
		InitDetailTable(StringTable.Get(1114770103));

		// Create data tables.
		CreateDataTables();

		// Clear the grid control.
		InitItemsTable();
		// The line table is initialised directly after the items table and before ApplyModeState
		// runs.
		InitLineTable();

		// Initialize controls.
		ApplyModeState();

		// These three checkboxes are cleared after ApplyModeState, so whatever that call sets on
		// them is replaced with false.
		optionCheckEdit2.Checked = false;

		optionCheckEdit1.Checked = false;

		optionCheckEdit3.Checked = false;

		// Fill the combo boxes.

		// Fill categoryComboBox.
		appDataService.FillLfnCombo(categoryComboBox);

		// Fill kindComboBox.
		appDataService.FillLfrCombo(kindComboBox);

		// Fill codeComboBox.
		appDataService.FillCodeCombo(codeComboBox);

		// Fill groupComboBox.
		appDataService.FillLfeCombo(groupComboBox);

		// Fill subGroupComboBox.
		appDataService.FillLfeCombo(subGroupComboBox);

		// Set up unitLookUpEdit.
		appDataService.SetupLookUpFiltered(unitLookUpEdit, StringTable.Get(1114698946));


		// Fill selectionComboBox.
		appDataService.FillAndSetEnabled(selectionComboBox, true);

		// Clear unitLookUpEdit.
		unitLookUpEdit.EditValue = string.Empty;

		// Populate accountLookUpEdit1.
		journalWriter.PopulateLookUp(accountLookUpEdit1, StringTable.Get(1114675114), true);

		// Populate accountLookUpEdit2.
		journalWriter.PopulateLookUp(accountLookUpEdit2, StringTable.Get(1114674290), true);

		// Populate accountLookUpEdit3.
		journalWriter.PopulateLookUp(accountLookUpEdit3, StringTable.Get(1114680445), true);

		// Populate accountLookUpEdit4.
		journalWriter.PopulateLookUp(accountLookUpEdit4, StringTable.Get(1114674290), true);

		// Populate accountLookUpEdit5.
		journalWriter.PopulateLookUp(accountLookUpEdit5, string.Empty, true);

		// Populate accountLookUpEdit6.
		journalWriter.PopulateLookUp(accountLookUpEdit6, string.Empty, true);

		// Populate accountLookUpEdit7.
		journalWriter.PopulateLookUp(accountLookUpEdit7, string.Empty, true);

		// Populate accountLookUpEdit8.
		journalWriter.PopulateLookUp(accountLookUpEdit8, string.Empty, true);

		// Fill serviceRepositoryComboBox1.
		appDataService.FillRepositoryFromList(serviceRepositoryComboBox1);

		// Fill serviceRepositoryComboBox2.
		appDataService.FillRepositoryFromList(serviceRepositoryComboBox2);

		// Fill serviceRepositoryComboBox3.
		appDataService.FillRepositoryFromList(serviceRepositoryComboBox3);

		// Initialize user-defined variables.
		accountLookUpEdit1.EditValue = journalWriter.FindIisValue(StringTable.Get(1114688159));
		// Each account lookup gets its default only after PopulateLookUp has given it a list. Its
		// EditValue is taken from FindIisValue with a key of its own.
		accountLookUpEdit2.EditValue = journalWriter.FindIisValue(StringTable.Get(1114688130));
		accountLookUpEdit3.EditValue = journalWriter.FindIisValue(StringTable.Get(1114688346));
		accountLookUpEdit4.EditValue = journalWriter.FindIisValue(StringTable.Get(1114688182));
		// The lookups numbered five to eight were populated with an empty filter string, while the
		// first four each got a StringTable filter.
		accountLookUpEdit5.EditValue = journalWriter.FindIisValue(StringTable.Get(1114688334));
		accountLookUpEdit6.EditValue = journalWriter.FindIisValue(StringTable.Get(1114688362));
		accountLookUpEdit7.EditValue = journalWriter.FindIisValue(StringTable.Get(1114688276));
		accountLookUpEdit8.EditValue = journalWriter.FindIisValue(StringTable.Get(1114688304));

		// Initialize user-defined variables.
		codeComboBox.EditValue = AppSettings.DefaultCode;
		// The code combo is set to the application default and then disabled, so the user cannot
		// pick another code on this form.
		codeComboBox.Enabled = false;
		// The selection default is set after FillAndSetEnabled has filled the combo and enabled
		// it.
		selectionComboBox.EditValue = AppSettings.DefaultSelection;

		// Fill choiceComboBox.
		appDataService.FillChoiceCombo(choiceComboBox);

		// Clear the contents of control.
		choiceTextEdit.Text = string.Empty;

		// Fill yesNoComboBox.
		appDataService.FillYesNoCombo(yesNoComboBox);

		// Setup input format.
		ValueConverter.SetupControl(quantityTextEdit, true);
		// The header numeric editors get input setup through the overload that takes a flag. The
		// grid editors below get display formats instead.
		ValueConverter.SetupControl(amountTextEdit, true);
		ValueConverter.SetupControl(discountTextEdit, true);
		ValueConverter.SetupControl(minimumTextEdit, true);
		ValueConverter.SetupControl(maximumTextEdit, true);
		ValueConverter.SetupControl(rateTextEdit, true);

		// The four item-grid editors use the decimal format, while the matching columns further
		// down get the amount format for display.
		ValueConverter.SetDecimalFormat(itemQuantityRepositoryTextEdit);
		ValueConverter.SetDecimalFormat(itemPriceRepositoryTextEdit);
		ValueConverter.SetDecimalFormat(itemCostRepositoryTextEdit);
		ValueConverter.SetDecimalFormat(itemAmountRepositoryTextEdit);

		ValueConverter.SetAmountFormat(firstDetailRepositoryTextEdit3);
		ValueConverter.SetAmountFormat(firstDetailRepositoryTextEdit2);
		ValueConverter.SetAmountFormat(secondDetailRepositoryTextEdit3);
		ValueConverter.SetDecimalFormat(secondDetailRepositoryTextEdit2);
		ValueConverter.SetAmountFormat(thirdDetailRepositoryTextEdit2);
		ValueConverter.SetDecimalFormat(thirdDetailRepositoryTextEdit1);
		// Several grid editors get the integer format. This affects only how values are shown and
		// entered; the column types come from the data tables.
		ValueConverter.SetIntegerFormat(extraRepositoryTextEdit2);
		ValueConverter.SetAmountFormat(extraRepositoryTextEdit3);
		ValueConverter.SetIntegerFormat(extraRepositoryTextEdit4);
		ValueConverter.SetAmountFormat(extraRepositoryTextEdit5);
		ValueConverter.SetIntegerFormat(extraRepositoryTextEdit8);
		ValueConverter.SetAmountFormat(extraRepositoryTextEdit9);
		ValueConverter.SetIntegerFormat(secondDetailRepositoryTextEdit1);
		ValueConverter.SetIntegerFormat(serviceRepositoryTextEdit);
		ValueConverter.SetAmountFormat(extraRepositoryTextEdit1);
		ValueConverter.SetAmountFormat(extraRepositoryTextEdit7);

		ValueConverter.SetAmountFormat(itemQuantityColumn);
		ValueConverter.SetAmountFormat(itemPriceColumn);
		ValueConverter.SetAmountFormat(itemCostColumn);
		ValueConverter.SetAmountFormat(itemAmountColumn);

		ValueConverter.SetDecimalFormat(extraColumn2);
		ValueConverter.SetDecimalFormat(extraColumn3);
		// The component percent column and the fifth column of each history grid use the percent
		// format. The other history columns use the decimal format.
		ValueConverter.SetPercentFormat(componentPercentColumn);
		ValueConverter.SetDecimalFormat(historyColumn7);
		ValueConverter.SetDecimalFormat(historyColumn8);
		ValueConverter.SetPercentFormat(historyColumn5);
		ValueConverter.SetDecimalFormat(secondHistoryColumn7);
		ValueConverter.SetDecimalFormat(secondHistoryColumn8);
		ValueConverter.SetPercentFormat(secondHistoryColumn5);
		ValueConverter.SetDecimalFormat(extraColumn6);
		ValueConverter.SetIntegerFormat(extraRepositoryTextEdit6);
		// markupTextEdit is set to integer format through the two-argument overload, even though
		// ClearForm resets it to 0m.
		ValueConverter.SetIntegerFormat(markupTextEdit, true);
		ValueConverter.SetAmountFormat(balanceTextEdit);

		// Lock the controls.
		ValueConverter.SetupControl(headerPanel);
		// The header panel and the three print-related buttons go through the single-argument
		// SetupControl overload.
		ValueConverter.SetupControl(slipButton);
		ValueConverter.SetupControl(previewButton);
		ValueConverter.SetupControl(printButton);

		// Prepare the enviroment of file upload.
		ApplyModePanels();

		// UpdateButtonState runs after ApplyModePanels, so control enabling reflects the mode
		// panels just applied.
		UpdateButtonState();


		// This visibility choice holds only for license levels that ApplyRoleVisibility leaves
		// alone. At Premium it is forced to visible, and at Basic, Wholesale, Supplier and Retail
		// it is forced to hidden.
		if (AppSettings.ExtendedMode)
		{
			optionCheckEdit1.Visible = true;
		}
		else
		{
			optionCheckEdit1.Visible = false;
		}

		// The type radio group's height is adjusted after its value has been reset earlier in
		// ClearForm.
		UiHelper.FillRadioGroupHeight(typeRadioGroup);
		// Set the changed indicator to false.
		isChanged = false;

		// Role visibility runs last, so it overrides earlier settings. For example,
		// FillAndSetEnabled enabled selectionComboBox above, but at the Supplier level this call
		// disables it again.
		ApplyRoleVisibility();
	}

	/// <summary>
	/// Builds three new tables and rebinds the three detail grids to them, so rows from the
	/// previous record are dropped. All three share the same first four string columns: the second
	/// is the changed marker that ResetChangedColumn and UpdateRenamedCode write, and the third is
	/// the code column that UpdateRenamedCode matches. The first table then adds one int and two
	/// decimal columns, the second three decimals, and the third two decimals.
	/// </summary>
	private void CreateDataTables()
	{
		// Create the first detail datatable.
		firstDetailTable = null;
		// Each table's name comes from StringTable. The last two decimal columns use the same
		// StringTable keys in all three tables.
		firstDetailTable = new System.Data.DataTable(StringTable.Get(1114770081));
		firstDetailTable.Columns.Add(StringTable.Get(1114679833), typeof(string));
		firstDetailTable.Columns.Add(StringTable.Get(1114638846), typeof(string));
		firstDetailTable.Columns.Add(StringTable.Get(1114663675), typeof(string));
		firstDetailTable.Columns.Add(StringTable.Get(1114663655), typeof(string));
		firstDetailTable.Columns.Add(StringTable.Get(1114770262), typeof(int));
		firstDetailTable.Columns.Add(StringTable.Get(1114770242), typeof(decimal));
		firstDetailTable.Columns.Add(StringTable.Get(1114770291), typeof(decimal));

		// Create the second detail datatable.
		secondDetailTable = null;
		secondDetailTable = new System.Data.DataTable(StringTable.Get(1114770275));
		secondDetailTable.Columns.Add(StringTable.Get(1114679833), typeof(string));
		secondDetailTable.Columns.Add(StringTable.Get(1114638846), typeof(string));
		secondDetailTable.Columns.Add(StringTable.Get(1114663675), typeof(string));
		secondDetailTable.Columns.Add(StringTable.Get(1114663655), typeof(string));
		secondDetailTable.Columns.Add(StringTable.Get(1114770185), typeof(decimal));
		secondDetailTable.Columns.Add(StringTable.Get(1114770242), typeof(decimal));
		secondDetailTable.Columns.Add(StringTable.Get(1114770291), typeof(decimal));

		// Create the third detail datatable.
		thirdDetailTable = null;
		thirdDetailTable = new System.Data.DataTable(StringTable.Get(1114770233));
		thirdDetailTable.Columns.Add(StringTable.Get(1114679833), typeof(string));
		thirdDetailTable.Columns.Add(StringTable.Get(1114638846), typeof(string));
		thirdDetailTable.Columns.Add(StringTable.Get(1114663675), typeof(string));
		thirdDetailTable.Columns.Add(StringTable.Get(1114663655), typeof(string));
		thirdDetailTable.Columns.Add(StringTable.Get(1114770242), typeof(decimal));
		thirdDetailTable.Columns.Add(StringTable.Get(1114770291), typeof(decimal));


		// Bind to the first detail grid.
		firstDetailGrid.DataSource = this.firstDetailTable;

		// Bind to the second detail grid.
		secondDetailGrid.DataSource = this.secondDetailTable;

		// Bind to the third detail grid.
		thirdDetailGrid.DataSource = this.thirdDetailTable;
	}

	/// <summary>
	/// The Premium check is a standalone if, while the other four levels form one if/else-if chain.
	/// A level outside these five changes nothing. Basic collapses the split container to its first
	/// panel and Premium shows both panels; the other levels leave it as it is. Wholesale and
	/// Retail also hide the whole account tab, and Supplier disables the selection combo.
	/// </summary>
	private void ApplyRoleVisibility()
	{
		// Premium turns on every control that the other levels hide, including optionCheckEdit1,
		// whatever ExtendedMode chose in ClearForm.
		if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Premium)
		{
			optionCheckEdit1.Visible = true;
			infoSplitContainer.Visible = true;
			mainSplitContainer.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Both;
			accountLookUpEdit7.Visible = true;
			accountLookUpEdit8.Visible = true;
			accountLabel13.Visible = true;
			accountLabel17.Visible = true;
			accountLabel15.Visible = true;
			accountLabel12.Visible = true;
		}
		if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Basic)
		{
			optionCheckEdit1.Visible = false;
			infoSplitContainer.Visible = false;
			mainSplitContainer.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
			accountLookUpEdit7.Visible = false;
			accountLookUpEdit8.Visible = false;
			accountLabel13.Visible = false;
			accountLabel17.Visible = false;
			accountLabel15.Visible = false;
			accountLabel12.Visible = false;
		}
		else if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Wholesale)
		{
			optionCheckEdit1.Visible = false;
			infoSplitContainer.Visible = false;
			accountLookUpEdit7.Visible = false;
			accountLookUpEdit8.Visible = false;
			accountLookUpEdit6.Visible = false;
			accountLabel16.Visible = false;
			accountLabel13.Visible = false;
			accountLabel17.Visible = false;
			accountLabel14.Visible = false;
			accountLabel15.Visible = false;
			accountLabel12.Visible = false;
			// Hiding the page removes the whole account tab, so every account lookup on it is out
			// of view at the Wholesale level.
			accountTabPage.PageVisible = false;
		}
		else if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Supplier)
		{
			optionCheckEdit1.Visible = false;
			infoSplitContainer.Visible = false;
			accountLookUpEdit7.Visible = false;
			accountLookUpEdit8.Visible = false;
			accountLabel13.Visible = false;
			accountLabel17.Visible = false;
			accountLabel15.Visible = false;
			accountLabel12.Visible = false;
			// At the Supplier level the selection keeps the default set in ClearForm but cannot be
			// changed.
			selectionComboBox.Enabled = false;
		}
		else if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Retail)
		{
			optionCheckEdit1.Visible = false;
			infoSplitContainer.Visible = false;
			accountLookUpEdit7.Visible = false;
			accountLookUpEdit8.Visible = false;
			accountLabel13.Visible = false;
			accountLabel17.Visible = false;
			accountLabel15.Visible = false;
			accountLabel12.Visible = false;

			accountLabel14.Visible = false;
			accountLabel15.Visible = false;
			accountLabel12.Visible = false;
			// At the Retail level the account tab is hidden as well, as it is for Wholesale.
			accountTabPage.PageVisible = false;
		}

	}

	/// <summary>
	/// In Edit mode, every row of the three detail tables gets the changed marker, so all of them
	/// count as changed. In New and View mode nothing is touched. CreateDataTables must have run
	/// first, because the tables are used without a null check.
	/// </summary>
	private void ResetChangedColumn()
	{
		// Reset the Changed column.
		if (editMode == ValueConverter.EditMode.Edit)
		{
			foreach (DataRow drRow in firstDetailTable.Rows)
			{
				drRow[StringTable.Get(1114638846)] = StringTable.Get(1114642200);
			}

			foreach (DataRow drRow in secondDetailTable.Rows)
			{
				drRow[StringTable.Get(1114638846)] = StringTable.Get(1114642200);
			}

			foreach (DataRow drRow in thirdDetailTable.Rows)
			{
				drRow[StringTable.Get(1114638846)] = StringTable.Get(1114642200);
			}
		}
	}
	#endregion
	private DevExpress.XtraEditors.SimpleButton addButton;
	private string approvalCode;
	private DevExpress.XtraEditors.TextEdit balanceEdit;
	private DevExpress.XtraGrid.Views.Grid.GridView balanceView;
	private DevExpress.XtraEditors.ComboBoxEdit bankCombo;
	private DevExpress.XtraEditors.ComboBoxEdit categoryCombo;
	private DevExpress.XtraEditors.Repository.RepositoryItemComboBox categoryRepository;
	private DevExpress.XtraEditors.LabelControl cityLabel;
	private DevExpress.XtraGrid.Columns.GridColumn codeColumn;
	private DevExpress.XtraEditors.TextEdit codeEdit;
	/// <summary>
	/// This editor is one of the four grid repository editors that RefreshDetails refills; the
	/// others are itemComboEditor, priceComboEditor and detailComboEditor.
	/// </summary>
	private DevExpress.XtraEditors.Repository.RepositoryItemComboBox componentComboEditor;
	private DevExpress.XtraGrid.Columns.GridColumn componentCostColumn;
	private DevExpress.XtraEditors.Repository.RepositoryItemComboBox componentUnitComboBox;
	private DevExpress.XtraEditors.TextEdit copyDetailEdit;
	private DevExpress.XtraEditors.TextEdit copyGrossEdit;
	/// <summary>
	/// RefreshDetails refills this combo and modeCombo through FillLfeCombo after parts may have
	/// changed.
	/// </summary>
	private DevExpress.XtraEditors.ComboBoxEdit copyPartCombo;
	private DevExpress.XtraEditors.TextEdit copyQuantityEdit;
	private DevExpress.XtraGrid.Views.Grid.GridView costGrid;
	private DevExpress.XtraEditors.LabelControl countryLabel;
	private DevExpress.XtraEditors.Repository.RepositoryItemComboBox detailComboEditor;
	private DevExpress.XtraEditors.TextEdit detailEdit;
	private DevExpress.XtraGrid.Views.Grid.GridView detailGrid;
	private DevExpress.XtraEditors.TextEdit discountEdit;
	private DevExpress.XtraEditors.TextEdit displayEdit;
	private string exclusionApprovalCode;
	private DevExpress.XtraEditors.LabelControl firstCaptionLabel;
	private DevExpress.XtraTab.XtraTabPage generalTab;
	private DevExpress.XtraEditors.ComboBoxEdit gradeCombo;
	private DevExpress.XtraEditors.TextEdit grandTotalEdit;
	private DevExpress.XtraEditors.PanelControl inputPanel;
	private bool isFlagged;
	private bool isRowValidating;
	/// <summary>
	/// itemComboEditor is the first of the four repository editors refreshed in RefreshDetails.
	/// </summary>
	private DevExpress.XtraEditors.Repository.RepositoryItemComboBox itemComboEditor;
	private DevExpress.XtraGrid.Views.Grid.GridView itemDetailView;
	private DevExpress.XtraGrid.GridControl itemGridControl;
	private DevExpress.XtraGrid.GridControl itemsGrid;
	private DevExpress.XtraEditors.TextEdit keyEdit;
	private DevExpress.XtraEditors.RadioGroup kindGroup;
	private string lastPartCode;
	private DevExpress.XtraGrid.GridControl leftDetailGrid;
	private DevExpress.XtraEditors.CheckEdit lockCheck;
	private DevExpress.XtraGrid.Views.Grid.GridView lookupView;
	private DevExpress.XtraGrid.GridControl mainGridControl;
	private DevExpress.XtraTab.XtraTabControl mainTabControl;
	private DevExpress.XtraGrid.Views.Grid.GridView mainView;
	private DevExpress.XtraEditors.TextEdit markupEdit;
	private bool matchFound;
	private int maxDetailId;
	private int maxItemId;
	private int maxLeftId;
	private int maxLineId;
	private int maxMiddleId;
	private int maxRightId;
	private DevExpress.XtraGrid.GridControl middleDetailGrid;
	private DevExpress.XtraEditors.TextEdit mirrorBalanceEdit;
	/// <summary>
	/// modeCombo is refreshed by RefreshDetails together with copyPartCombo. It is separate from
	/// the modeComboBox that ClearForm fills.
	/// </summary>
	private DevExpress.XtraEditors.ComboBoxEdit modeCombo;
	private DevExpress.XtraEditors.TextEdit nameEdit;
	private DevExpress.XtraEditors.MemoEdit notesMemo;
	private DevExpress.XtraGrid.Views.Grid.GridView pendingGridView;
	private DevExpress.XtraEditors.PictureEdit photoEdit;
	private int rowKeyCounter;
	/// <summary>
	/// priceComboEditor is the third repository editor that RefreshDetails refills from the list.
	/// </summary>
	private DevExpress.XtraEditors.Repository.RepositoryItemComboBox priceComboEditor;
	private DevExpress.XtraEditors.LabelControl modeCaptionLabel;
	private DevExpress.XtraEditors.TextEdit quantityEdit;
	private DevExpress.XtraEditors.TextEdit referenceEdit;
	private bool refreshPending;
	private DevExpress.XtraEditors.LabelControl regionLabel;
	private DevExpress.XtraEditors.TextEdit remarkEdit;
	private DevExpress.XtraGrid.GridControl rightDetailGrid;
	private DevExpress.XtraEditors.SimpleButton saveButton;
	private DevExpress.XtraEditors.SimpleButton saveCloseButton;
	private DevExpress.XtraEditors.LabelControl secondCaptionLabel;
	private DevExpress.XtraEditors.Repository.RepositoryItemComboBox serviceComboEditor;
	private DevExpress.XtraGrid.GridControl serviceGridControl;
	private DevExpress.XtraTab.XtraTabPage settingsTab;
	private bool skipLoad;
	private DevExpress.XtraEditors.ComboBoxEdit sourceCombo;
	private DevExpress.XtraEditors.LabelControl stateLabel;
	private DevExpress.XtraEditors.RadioGroup statusGroup;
	private bool suppressDetailSync;
	private bool suppressMarkupSync;
	private bool suppressPriceSync;
	private DevExpress.XtraEditors.CheckEdit taxCheck;
	private DevExpress.XtraEditors.LabelControl thirdCaptionLabel;
	/// <summary>
	/// UpdateRenamedCode reads the trimmed text of this editor as the new code written into renamed
	/// detail rows.
	/// </summary>
	private DevExpress.XtraEditors.TextEdit titleEdit;
	private DevExpress.XtraEditors.ComboBoxEdit typeCombo;
	private DevExpress.XtraEditors.Repository.RepositoryItemComboBox unitComboBox;
	private DevExpress.XtraEditors.LabelControl zoneLabel;
}
