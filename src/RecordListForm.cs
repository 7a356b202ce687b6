/*
 * Shows a modal, paged grid of records loaded through QueryRunner, with an optional date-range
 * filter, a report view of the selected row and deletion of it. RefreshPage does the loading: it
 * counts rows, derives the page count, sets the paging buttons and label, runs a query limited to
 * one page, and rebinds the grid while keeping the selected row handle. The paging and filter
 * buttons only change pageIndex or useDateFilter and then call RefreshPage, which does nothing
 * until the form has first been shown. Viewing and deleting both read the selected row by the
 * field keys registered in SetupGridColumns, and both stop on records for which
 * dataService.HasRecordFlag returns true.
 */
using System;
using System.Data;
using System.Windows.Forms;

public sealed class RecordListForm : DevExpress.XtraEditors.XtraForm
{
	private QueryRunner countQuery;

	private QueryRunner pageQuery;

	private PermissionChecker permissionChecker;

	private AppDataService dataService;

	private PriceCalculator3 priceCalculator;

	/// <summary>
	/// Number of pages from the last count, so it is zero when there are no rows; RefreshPage
	/// compares pageIndex against it to choose which paging buttons to enable.
	/// </summary>
	private long pageCount;

	/// <summary>
	/// Zero-based page being shown; the paging buttons move it by one, and RefreshPage resets it to
	/// 0 when it falls beyond the page count.
	/// </summary>
	private long pageIndex;

	/// <summary>
	/// Gate for RefreshPage: it stays false until the Shown handler runs, so no query runs while
	/// the form is still being built.
	/// </summary>
	private bool isShown;

	/// <summary>
	/// One runner shared by the three Load* methods, so their SetSql, AddParameter and Fill calls
	/// run one after another and never overlap.
	/// </summary>
	private QueryRunner lookupQuery;

	/// <summary>
	/// Set by filterButton_Click and never cleared in this class, so after the first filter click
	/// each refresh applies the date range whenever both date editors hold a value.
	/// </summary>
	private bool useDateFilter;

	private int result;

	private System.ComponentModel.IContainer components;

	private DevExpress.XtraEditors.PanelControl filterPanel;

	private System.Windows.Forms.Label fromLabel;

	private System.Windows.Forms.Label pageLabel;

	private DevExpress.XtraGrid.GridControl grid;

	private DevExpress.XtraGrid.Views.Grid.GridView gridView;

	private DevExpress.XtraEditors.PanelControl bottomPanel;

	private System.Windows.Forms.Panel closePanel;

	private DevExpress.XtraEditors.SimpleButton closeButton;

	private DevExpress.XtraEditors.SimpleButton nextButton;

	private DevExpress.XtraEditors.SimpleButton previousButton;

	private DevExpress.XtraEditors.PanelControl contentPanel;

	private DevExpress.XtraEditors.PanelControl mainPanel;

	private DevExpress.XtraEditors.DateEdit toDateEdit;

	private DevExpress.XtraEditors.DateEdit fromDateEdit;

	private System.Windows.Forms.Label toLabel;

	private DevExpress.XtraEditors.SimpleButton filterButton;

	private DevExpress.XtraEditors.SimpleButton viewButton;

	private DevExpress.XtraEditors.SimpleButton deleteButton;

	/// <summary>
	/// The services are built after InitializeComponent, and each one is handed
	/// ConfigValues.Session.
	/// </summary>
	public RecordListForm()
	{
		this.InitializeComponent();
		this.isShown = false;
		this.lookupQuery = new QueryRunner(ConfigValues.Session);
		this.permissionChecker = new PermissionChecker();
		this.dataService = new AppDataService(ConfigValues.Session);
		this.priceCalculator = new PriceCalculator3(ConfigValues.Session);
	}

	/// <summary>
	/// Registers the grid columns before the first refresh, which runs later from Shown, and then
	/// themes the bottom panel and its buttons.
	/// </summary>
	private void RecordListForm_Load(object sender, EventArgs e)
	{
		this.SetupGridColumns();
		ValueConverter.ApplyTheme(this.bottomPanel);
		ValueConverter.ApplyTheme(this.deleteButton);
		ValueConverter.ApplyTheme(this.viewButton);
		ValueConverter.ApplyTheme(this.closeButton);
		ValueConverter.ApplyTheme(this.nextButton);
		ValueConverter.ApplyTheme(this.previousButton);
	}

	private void RecordListForm_Shown(object sender, EventArgs e)
	{
		// Shown can fire more than once, so the flag limits the automatic first load to the first
		// time.
		if (!this.isShown)
		{
			this.isShown = true;
			this.RefreshPage();
		}
	}

	/// <summary>
	/// Adds eleven columns with widths from 50 to 150. The same key goes in as the second and third
	/// arguments, and those keys are the cell names that viewButton_Click and deleteButton_Click
	/// read back. The four columns at widths of 100 take a value built from one StringTable entry
	/// with AppSettings.DecimalPlaces appended.
	/// </summary>
	private void SetupGridColumns()
	{
		ValueConverter.AddGridColumn(this.gridView, StringTable.Get(1115241330), StringTable.Get(1115241316), StringTable.Get(1115241316), 130, false, StringTable.Get(1114675090), true, 1);
		ValueConverter.AddGridColumn(this.gridView, StringTable.Get(1115241236), StringTable.Get(1115241222), StringTable.Get(1115241222), 130, false, StringTable.Get(1114675090), true, 1);
		ValueConverter.AddGridColumn(this.gridView, StringTable.Get(1115241270), StringTable.Get(1115241254), StringTable.Get(1115241254), 90, false, string.Empty, true, 1);
		ValueConverter.AddGridColumn(this.gridView, StringTable.Get(1115010039), StringTable.Get(1114860249), StringTable.Get(1114860249), 90, false, string.Empty, true, 1);
		ValueConverter.AddGridColumn(this.gridView, StringTable.Get(1115241430), StringTable.Get(1115241413), StringTable.Get(1115241413), 100, false, StringTable.Get(1114674954) + AppSettings.DecimalPlaces.ToString(), true, 1);
		ValueConverter.AddGridColumn(this.gridView, StringTable.Get(1114646186), StringTable.Get(1115241460), StringTable.Get(1115241460), 100, false, StringTable.Get(1114674954) + AppSettings.DecimalPlaces.ToString(), true, 1);
		ValueConverter.AddGridColumn(this.gridView, StringTable.Get(1114646336), StringTable.Get(1115241444), StringTable.Get(1115241444), 100, false, StringTable.Get(1114674954) + AppSettings.DecimalPlaces.ToString(), true, 1);
		ValueConverter.AddGridColumn(this.gridView, StringTable.Get(1115241365), StringTable.Get(1115241349), StringTable.Get(1115241349), 100, false, StringTable.Get(1114674954) + AppSettings.DecimalPlaces.ToString(), true, 1);
		ValueConverter.AddGridColumn(this.gridView, StringTable.Get(1115241397), StringTable.Get(1115240537), StringTable.Get(1115240537), 150, false, string.Empty, true, 1);
		ValueConverter.AddGridColumn(this.gridView, StringTable.Get(1115009992), StringTable.Get(1114684745), StringTable.Get(1114684745), 150, false, string.Empty, true, 1);
		ValueConverter.AddGridColumn(this.gridView, StringTable.Get(1115240525), StringTable.Get(1115240574), StringTable.Get(1115240574), 50, false, string.Empty, true, 1);
	}

	/// <summary>
	/// Blocks until the dialog closes, then returns the result field.
	/// </summary>
	public int ShowAndGetResult()
	{
		base.ShowDialog();
		return this.result;
	}

	/// <summary>
	/// Full reload of the current page; the paging, filter and delete handlers call it after
	/// changing state.
	/// </summary>
	public void RefreshPage()
	{
		if (!this.isShown)
		{
			return;
		}
		string sql = string.Empty;
		long pages;
		long total = 0L;
		string tableName = StringTable.Get(1115240559);
		this.countQuery = new QueryRunner(ConfigValues.Session);
		this.pageQuery = new QueryRunner(ConfigValues.Session);
		this.countQuery.SetSql(StringTable.Get(1115240465));
		DataTable dataTable = null;
		// A positive result from Fill stops the refresh before any paging state or grid binding
		// changes.
		if (this.countQuery.Fill(tableName, ref dataTable, true) > 0)
		{
			return;
		}
		// If the count table has no rows, total stays 0, which leads to zero pages.
		if (dataTable.Rows.Count > 0)
		{
			total = Convert.ToInt64(dataTable.Rows[0][StringTable.Get(1114637804)]);
		}
		this.countQuery = null;
		// Rounds the page count up. With PageSize 20, a total of 40 gives 2 pages and a total of
		// 45 gives 2 + 1 = 3. The count query adds no parameters, so this total does not depend on
		// the date filter.
		if (total % AppSettings.PageSize == 0L)
		{
			pages = total / AppSettings.PageSize;
		}
		else
		{
			pages = total / AppSettings.PageSize + 1L;
		}
		this.pageCount = pages;
		// Sends pageIndex back to the first page when it points past the end, for example index 3
		// with only 3 pages after a delete; with 0 pages it always resets.
		if (this.pageIndex + 1L > pages)
		{
			this.pageIndex = 0L;
		}
		// Covers four cases: a single page or none disables both buttons, the first page disables
		// Previous, the last page disables Next, and any page in between enables both.
		if (pages == 1L || pages == 0L)
		{
			this.previousButton.Enabled = false;
			this.nextButton.Enabled = false;
		}
		else if (this.pageIndex + 1L == 1L)
		{
			this.previousButton.Enabled = false;
			this.nextButton.Enabled = true;
		}
		else if (this.pageIndex + 1L == this.pageCount)
		{
			this.previousButton.Enabled = true;
			this.nextButton.Enabled = false;
		}
		else
		{
			this.previousButton.Enabled = true;
			this.nextButton.Enabled = true;
		}
		// With no pages a fixed text is shown instead of a page number, since there is none to
		// display.
		if (pages == 0L)
		{
			this.pageLabel.Text = StringTable.Get(1114678098);
		}
		else
		{
			this.pageLabel.Text = StringTable.Get(1114637720) + (this.pageIndex + 1L).ToString() + StringTable.Get(1114637715) + pages.ToString();
		}
		sql = StringTable.Get(1115240481);
		// This test must match the one before the parameters are added, so the filter clause and
		// its two parameters go into the query together or not at all.
		if (this.useDateFilter && this.fromDateEdit.EditValue != null && this.toDateEdit.EditValue != null)
		{
			sql += StringTable.Get(1115240642);
		}
		sql += StringTable.Get(1115240633);
		// Adds the page size and an offset of pageIndex times PageSize, for example index 2 with
		// PageSize 20 gives offset 40.
		sql = sql + StringTable.Get(1115009468) + AppSettings.PageSize.ToString() + StringTable.Get(1114636812) + (this.pageIndex * AppSettings.PageSize).ToString() + StringTable.Get(1114674021);
		this.pageQuery.SetSql(sql);
		if (this.useDateFilter && this.fromDateEdit.EditValue != null && this.toDateEdit.EditValue != null)
		{
			this.pageQuery.AddParameter(StringTable.Get(1115009496), this.fromDateEdit.EditValue);
			// The upper bound passed is one day later than the date picked in the end editor.
			this.pageQuery.AddParameter(StringTable.Get(1115009481), Convert.ToDateTime(this.toDateEdit.EditValue).AddDays(1.0));
		}
		dataTable = null;
		if (this.pageQuery.Fill(tableName, ref dataTable, true) > 0)
		{
			return;
		}
		// GetSelectedRows returns an empty array when nothing is selected, so indexing it throws;
		// the empty catch leaves the handle at -1.
		int selectedRowHandle = -1;
		try
		{
			selectedRowHandle = this.gridView.GetSelectedRows()[0];
		}
		catch (Exception)
		{
		}
		// Reselects the same row handle on the new data, so the highlight keeps its position
		// across pages rather than following a record.
		this.gridView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect;
		this.gridView.OptionsSelection.MultiSelect = true;
		this.grid.DataSource = dataTable;
		this.gridView.ClearSelection();
		this.gridView.SelectRow(selectedRowHandle);
		this.countQuery = null;
	}

	private void previousButton_Click(object sender, EventArgs e)
	{
		this.pageIndex--;
		this.RefreshPage();
	}

	private void nextButton_Click(object sender, EventArgs e)
	{
		this.pageIndex++;
		this.RefreshPage();
	}

	private void closeButton_Click(object sender, EventArgs e)
	{
		base.Close();
	}

	private void gridView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
	{
		e.Allow = false;
	}

	private void filterButton_Click(object sender, EventArgs e)
	{
		this.useDateFilter = true;
		this.RefreshPage();
	}

	/// <summary>
	/// Reads every needed cell of the first selected row, then loads the three lookup lists for its
	/// record id and opens ReportForm12 modally with all of them.
	/// </summary>
	private void viewButton_Click(object sender, EventArgs e)
	{
		int rowHandle = -1;
		string recordId;
		string documentNumber = string.Empty;
		string referenceNumber = string.Empty;
		string firstDate;
		string secondDate;
		string remarks;
		decimal firstAmount = default(decimal);
		decimal secondAmount = default(decimal);
		decimal thirdAmount = default(decimal);
		decimal fourthAmount = default(decimal);
		firstDate = string.Empty;
		secondDate = string.Empty;
		remarks = string.Empty;
		recordId = string.Empty;
		try
		{
			// Any failure in this block, such as no selection or a null cell on ToString, shows
			// one message and ends the handler.
			rowHandle = this.gridView.GetSelectedRows()[0];
			documentNumber = this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1115241254)).ToString();
			referenceNumber = this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1114860249)).ToString();
			firstAmount = Convert.ToDecimal(this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1115241413)));
			secondAmount = Convert.ToDecimal(this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1115241460)));
			thirdAmount = Convert.ToDecimal(this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1115241444)));
			fourthAmount = Convert.ToDecimal(this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1115241349)));
			firstDate = this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1115241316)).ToString();
			secondDate = this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1115241222)).ToString();
			remarks = this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1115240537)).ToString();
			recordId = this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1114684745)).ToString();
		}
		catch (Exception)
		{
			MessageBox.Show(StringTable.Get(1114685906), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		// The warning has only an OK button, so for a flagged record the check always returns and
		// the report is not opened.
		if (this.dataService.HasRecordFlag(recordId) && MessageBox.Show(string.Format(StringTable.Get(1115240793), recordId), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation) == DialogResult.OK)
		{
			return;
		}
		decimal[] quantities = this.LoadQuantities(recordId);
		string[] readOperations = this.LoadReadOperations(recordId);
		string[] nextOperations = this.LoadNextOperations(recordId);
		string operatorLink = this.GetOperatorLink();
		ReportForm12 reportForm = new ReportForm12(documentNumber, referenceNumber, remarks, firstAmount, secondAmount, thirdAmount, fourthAmount, firstDate, secondDate, quantities, readOperations, nextOperations, operatorLink, recordId);
		((Form)reportForm).ShowDialog();
	}

	private string GetOperatorLink()
	{
		return StringTable.Get(1114860415);
	}

	/// <summary>
	/// Runs the lookup for recordId and converts one column of each row to decimal. If Fill leaves
	/// the table null, an empty array comes back; the return value of Fill is not checked here.
	/// </summary>
	private decimal[] LoadQuantities(string recordId)
	{
		DataTable dataTable = null;
		this.lookupQuery.SetSql(StringTable.Get(1115240734));
		this.lookupQuery.AddParameter(StringTable.Get(1114744429), recordId);
		this.lookupQuery.Fill(StringTable.Get(1114678444), ref dataTable, true);
		decimal[] array = new decimal[(dataTable != null) ? dataTable.Rows.Count : 0];
		if (dataTable != null)
		{
			for (int i = 0; i < dataTable.Rows.Count; i++)
			{
				array[i] = ValueConverter.ToDecimal(dataTable.Rows[i][StringTable.Get(1115241444)]);
			}
		}
		dataTable = null;
		return array;
	}

	/// <summary>
	/// Same pattern as LoadQuantities, but gathers one text column per row through
	/// ValueConverter.ToText.
	/// </summary>
	private string[] LoadReadOperations(string recordId)
	{
		DataTable dataTable = null;
		this.lookupQuery.SetSql(StringTable.Get(1115240907));
		this.lookupQuery.AddParameter(StringTable.Get(1114744429), recordId);
		this.lookupQuery.Fill(StringTable.Get(1114678444), ref dataTable, true);
		string[] array = new string[(dataTable != null) ? dataTable.Rows.Count : 0];
		if (dataTable != null)
		{
			for (int i = 0; i < dataTable.Rows.Count; i++)
			{
				array[i] = ValueConverter.ToText(dataTable.Rows[i][StringTable.Get(1115240892)]);
			}
		}
		dataTable = null;
		return array;
	}

	/// <summary>
	/// Same pattern again, with a different query and source column.
	/// </summary>
	private string[] LoadNextOperations(string recordId)
	{
		DataTable dataTable = null;
		this.lookupQuery.SetSql(StringTable.Get(1115240865));
		this.lookupQuery.AddParameter(StringTable.Get(1114744429), recordId);
		this.lookupQuery.Fill(StringTable.Get(1114678444), ref dataTable, true);
		string[] array = new string[(dataTable != null) ? dataTable.Rows.Count : 0];
		if (dataTable != null)
		{
			for (int i = 0; i < dataTable.Rows.Count; i++)
			{
				array[i] = ValueConverter.ToText(dataTable.Rows[i][StringTable.Get(1115244048)]);
			}
		}
		dataTable = null;
		return array;
	}

	/// <summary>
	/// The permission check runs before any row is read. The authorizedBy value it returns goes
	/// through to DeleteRecord for the audit entry.
	/// </summary>
	private void deleteButton_Click(object sender, EventArgs e)
	{
		string authorizedBy;
		if (!this.permissionChecker.CheckAccess(StringTable.Get(1115244414), PermissionChecker.AccessLevel.Delete, true, out authorizedBy))
		{
			return;
		}
		int rowHandle = -1;
		string recordId = string.Empty;
		try
		{
			rowHandle = this.gridView.GetSelectedRows()[0];
			recordId = this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1114684745)).ToString();
		}
		catch (Exception)
		{
			MessageBox.Show(StringTable.Get(1114685906), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		this.DeleteRecord(true, recordId, authorizedBy);
		// Runs even when DeleteRecord cancels or fails, so the grid always reloads after this
		// button.
		this.RefreshPage();
	}

	/// <summary>
	/// Runs in a fixed order: an optional Yes/No confirmation, a stop for flagged records, a delete
	/// filtered on the record id column, and then an audit entry with a success message only when
	/// Execute returns 0.
	/// </summary>
	private void DeleteRecord(bool askConfirmation, string recordId, string authorizedBy)
	{
		string value = recordId;
		if (askConfirmation && MessageBox.Show(string.Format(StringTable.Get(1114827241), value), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
		{
			return;
		}
		// As in viewButton_Click, the OK-only warning means a flagged record always ends the
		// delete here.
		if (this.dataService.HasRecordFlag(recordId) && MessageBox.Show(string.Format(StringTable.Get(1115244397), recordId), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation) == DialogResult.OK)
		{
			return;
		}
		RecordWriter3 writer = new RecordWriter3();
		string errorMessage = string.Empty;
		writer.SetAction(RecordWriter3.BatchAction.Delete, StringTable.Get(1115240559));
		writer.AddFilter(StringTable.Get(1114684745), StringTable.Get(1114673589), recordId, string.Empty);
		writer.Build();
		// A non-zero result shows the error with the writer's message and returns before the audit
		// entry is written.
		if (writer.Execute(out errorMessage) != 0)
		{
			ErrorReporter.ShowError(string.Format(StringTable.Get(1115244322), value), errorMessage);
			return;
		}
		NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Delete, string.Empty, StringTable.Get(1115244541), recordId, string.Empty, NoOpHelper.AuditSource.Form, PermissionChecker.CurrentUser, AppSettings.BranchCode, ValueConverter.GetComputerName(), AppSettings.StationName, DateTime.Now, AppInfo.ModuleName, Application.ProductVersion, authorizedBy);
		MessageBox.Show(string.Format(StringTable.Get(1115244514), value), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Lays out the filter panel at the top and, below it, the grid above the bottom panel, then
	/// wires the button, menu, Load and Shown events. closeButton also serves as the form's
	/// CancelButton, so Escape closes it.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resourceManager = new System.ComponentModel.ComponentResourceManager(typeof(RecordListForm));
		DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition = new DevExpress.XtraGrid.StyleFormatCondition();
		this.filterPanel = new DevExpress.XtraEditors.PanelControl();
		this.filterButton = new DevExpress.XtraEditors.SimpleButton();
		this.toDateEdit = new DevExpress.XtraEditors.DateEdit();
		this.fromDateEdit = new DevExpress.XtraEditors.DateEdit();
		this.toLabel = new System.Windows.Forms.Label();
		this.fromLabel = new System.Windows.Forms.Label();
		this.pageLabel = new System.Windows.Forms.Label();
		this.grid = new DevExpress.XtraGrid.GridControl();
		this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
		this.bottomPanel = new DevExpress.XtraEditors.PanelControl();
		this.deleteButton = new DevExpress.XtraEditors.SimpleButton();
		this.viewButton = new DevExpress.XtraEditors.SimpleButton();
		this.closePanel = new System.Windows.Forms.Panel();
		this.closeButton = new DevExpress.XtraEditors.SimpleButton();
		this.nextButton = new DevExpress.XtraEditors.SimpleButton();
		this.previousButton = new DevExpress.XtraEditors.SimpleButton();
		this.contentPanel = new DevExpress.XtraEditors.PanelControl();
		this.mainPanel = new DevExpress.XtraEditors.PanelControl();
		((System.ComponentModel.ISupportInitialize)this.filterPanel).BeginInit();
		this.filterPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.toDateEdit.Properties.VistaTimeProperties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.toDateEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.fromDateEdit.Properties.VistaTimeProperties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.fromDateEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.grid).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.gridView).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.bottomPanel).BeginInit();
		this.bottomPanel.SuspendLayout();
		this.closePanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.contentPanel).BeginInit();
		this.contentPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.mainPanel).BeginInit();
		this.mainPanel.SuspendLayout();
		base.SuspendLayout();
		this.filterPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.filterPanel.Controls.Add(this.filterButton);
		this.filterPanel.Controls.Add(this.toDateEdit);
		this.filterPanel.Controls.Add(this.fromDateEdit);
		this.filterPanel.Controls.Add(this.toLabel);
		this.filterPanel.Controls.Add(this.fromLabel);
		this.filterPanel.Dock = System.Windows.Forms.DockStyle.Top;
		this.filterPanel.Location = new System.Drawing.Point(0, 0);
		this.filterPanel.Name = StringTable.Get(1114685133);
		this.filterPanel.Size = new System.Drawing.Size(743, 42);
		this.filterPanel.TabIndex = 0;
		this.filterButton.Image = (System.Drawing.Image)resourceManager.GetObject(StringTable.Get(1114637299));
		this.filterButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
		this.filterButton.Location = new System.Drawing.Point(325, 5);
		this.filterButton.Name = StringTable.Get(1114637287);
		this.filterButton.Size = new System.Drawing.Size(42, 24);
		this.filterButton.TabIndex = 16;
		this.filterButton.TabStop = false;
		this.filterButton.Click += new System.EventHandler(this.filterButton_Click);
		this.toDateEdit.EditValue = null;
		this.toDateEdit.Location = new System.Drawing.Point(219, 9);
		this.toDateEdit.Name = StringTable.Get(1115011734);
		this.toDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.toDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton()
		});
		this.toDateEdit.Size = new System.Drawing.Size(100, 20);
		this.toDateEdit.TabIndex = 3;
		this.fromDateEdit.EditValue = null;
		this.fromDateEdit.Location = new System.Drawing.Point(44, 9);
		this.fromDateEdit.Name = StringTable.Get(1115011770);
		this.fromDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.fromDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton()
		});
		this.fromDateEdit.Size = new System.Drawing.Size(100, 20);
		this.fromDateEdit.TabIndex = 2;
		this.toLabel.Location = new System.Drawing.Point(166, 9);
		this.toLabel.Name = StringTable.Get(1114692573);
		this.toLabel.Size = new System.Drawing.Size(47, 18);
		this.toLabel.TabIndex = 1;
		this.toLabel.Text = StringTable.Get(1115011757);
		this.toLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.fromLabel.Location = new System.Drawing.Point(3, 9);
		this.fromLabel.Name = StringTable.Get(1115011931);
		this.fromLabel.Size = new System.Drawing.Size(41, 18);
		this.fromLabel.TabIndex = 0;
		this.fromLabel.Text = StringTable.Get(1115011925);
		this.fromLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.pageLabel.Location = new System.Drawing.Point(39, 10);
		this.pageLabel.Name = StringTable.Get(1114637221);
		this.pageLabel.Size = new System.Drawing.Size(72, 18);
		this.pageLabel.TabIndex = 11;
		this.pageLabel.Text = StringTable.Get(1114636373);
		this.pageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
		this.grid.Location = new System.Drawing.Point(0, 0);
		this.grid.MainView = this.gridView;
		this.grid.Name = StringTable.Get(1114686157);
		this.grid.Size = new System.Drawing.Size(743, 259);
		this.grid.TabIndex = 0;
		this.grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]
		{
			this.gridView
		});
		this.gridView.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[]
		{
			styleFormatCondition
		});
		this.gridView.GridControl = this.grid;
		this.gridView.Name = StringTable.Get(1114686202);
		this.gridView.OptionsView.ColumnAutoWidth = false;
		this.gridView.OptionsView.ShowGroupPanel = false;
		this.gridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView_PopupMenuShowing);
		this.bottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.bottomPanel.Controls.Add(this.deleteButton);
		this.bottomPanel.Controls.Add(this.viewButton);
		this.bottomPanel.Controls.Add(this.pageLabel);
		this.bottomPanel.Controls.Add(this.closePanel);
		this.bottomPanel.Controls.Add(this.nextButton);
		this.bottomPanel.Controls.Add(this.previousButton);
		this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.bottomPanel.Location = new System.Drawing.Point(0, 259);
		this.bottomPanel.Name = StringTable.Get(1114686880);
		this.bottomPanel.Size = new System.Drawing.Size(743, 36);
		this.bottomPanel.TabIndex = 1;
		this.deleteButton.Image = (System.Drawing.Image)resourceManager.GetObject(StringTable.Get(1114676797));
		this.deleteButton.Location = new System.Drawing.Point(259, 6);
		this.deleteButton.Name = StringTable.Get(1114676770);
		this.deleteButton.Size = new System.Drawing.Size(84, 24);
		this.deleteButton.TabIndex = 15;
		this.deleteButton.Text = StringTable.Get(1114636507);
		this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
		this.viewButton.Image = (System.Drawing.Image)resourceManager.GetObject(StringTable.Get(1114686724));
		this.viewButton.Location = new System.Drawing.Point(169, 6);
		this.viewButton.Name = StringTable.Get(1114686761);
		this.viewButton.Size = new System.Drawing.Size(84, 24);
		this.viewButton.TabIndex = 14;
		this.viewButton.Text = StringTable.Get(1114686936);
		this.viewButton.Click += new System.EventHandler(this.viewButton_Click);
		this.closePanel.Controls.Add(this.closeButton);
		this.closePanel.Dock = System.Windows.Forms.DockStyle.Right;
		this.closePanel.Location = new System.Drawing.Point(558, 0);
		this.closePanel.Name = StringTable.Get(1114696445);
		this.closePanel.Size = new System.Drawing.Size(185, 36);
		this.closePanel.TabIndex = 2;
		this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.closeButton.Image = (System.Drawing.Image)resourceManager.GetObject(StringTable.Get(1114686932));
		this.closeButton.Location = new System.Drawing.Point(93, 6);
		this.closeButton.Name = StringTable.Get(1114686969);
		this.closeButton.Size = new System.Drawing.Size(84, 24);
		this.closeButton.TabIndex = 1;
		this.closeButton.Text = StringTable.Get(1114686952);
		this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
		this.nextButton.Image = (System.Drawing.Image)resourceManager.GetObject(StringTable.Get(1114636486));
		this.nextButton.Location = new System.Drawing.Point(114, 6);
		this.nextButton.Name = StringTable.Get(1114636525);
		this.nextButton.Size = new System.Drawing.Size(30, 23);
		this.nextButton.TabIndex = 1;
		this.nextButton.TabStop = false;
		this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
		this.previousButton.Image = (System.Drawing.Image)resourceManager.GetObject(StringTable.Get(1114636446));
		this.previousButton.Location = new System.Drawing.Point(6, 6);
		this.previousButton.Name = StringTable.Get(1114636421);
		this.previousButton.Size = new System.Drawing.Size(30, 23);
		this.previousButton.TabIndex = 0;
		this.previousButton.TabStop = false;
		this.previousButton.Click += new System.EventHandler(this.previousButton_Click);
		this.contentPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.contentPanel.Controls.Add(this.grid);
		this.contentPanel.Controls.Add(this.bottomPanel);
		this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.contentPanel.Location = new System.Drawing.Point(0, 42);
		this.contentPanel.Name = StringTable.Get(1114636470);
		this.contentPanel.Size = new System.Drawing.Size(743, 295);
		this.contentPanel.TabIndex = 6;
		this.mainPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.mainPanel.Controls.Add(this.contentPanel);
		this.mainPanel.Controls.Add(this.filterPanel);
		this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.mainPanel.Location = new System.Drawing.Point(0, 0);
		this.mainPanel.Name = StringTable.Get(1114636634);
		this.mainPanel.Size = new System.Drawing.Size(743, 337);
		this.mainPanel.TabIndex = 0;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.CancelButton = this.closeButton;
		base.ClientSize = new System.Drawing.Size(743, 337);
		base.Controls.Add(this.mainPanel);
		base.Icon = (System.Drawing.Icon)resourceManager.GetObject(StringTable.Get(1114676726));
		base.KeyPreview = true;
		base.Name = StringTable.Get(1115244464);
		base.ShowInTaskbar = false;
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = StringTable.Get(1115244452);
		this.Load += new System.EventHandler(this.RecordListForm_Load);
		this.Shown += new System.EventHandler(this.RecordListForm_Shown);
		((System.ComponentModel.ISupportInitialize)this.filterPanel).EndInit();
		this.filterPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.toDateEdit.Properties.VistaTimeProperties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.toDateEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.fromDateEdit.Properties.VistaTimeProperties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.fromDateEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.grid).EndInit();
		((System.ComponentModel.ISupportInitialize)this.gridView).EndInit();
		((System.ComponentModel.ISupportInitialize)this.bottomPanel).EndInit();
		this.bottomPanel.ResumeLayout(false);
		this.closePanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.contentPanel).EndInit();
		this.contentPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.mainPanel).EndInit();
		this.mainPanel.ResumeLayout(false);
		base.ResumeLayout(false);
	}
}
