/*
 * A Windows Forms dialog that lets the user pick a key range and a sort order, then preview, print
 * or edit a report built from the matching records. The constructor stores the entry mode, and the
 * Load event calls SetupForm, which fills the sort list and points the report list at the database
 * and folder for that mode. When the report list raises an action, LoadReportData builds SQL from
 * the filter controls, fills reportData, and passes it to ControlBinder together with the selected
 * report path. The shared reportData set is reused for every action.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

public sealed class SearchResultsForm : DevExpress.XtraEditors.XtraForm
{
	/// <summary>
	/// Holds the data handed to every report window: the query result table, then a one-row table
	/// describing the key range. LoadReportData clears its tables before each rebuild.
	/// </summary>
	DataSet reportData = new DataSet (StringTable.Get (1114684547));

	QueryRunner queryRunner;
	AppDataService dataService;
	UserSettings userSettings = new UserSettings ();
	ControlBinder binder;
	/// <summary>
	/// Mode passed to the constructor. It chooses the report owner, the window title, the extra SQL
	/// columns and the mode query parameter.
	/// </summary>
	string entryMode = string.Empty;
	System.ComponentModel.IContainer components;
	DevExpress.XtraEditors.LabelControl labelFrom;
	DevExpress.XtraEditors.LabelControl labelTo;
	DevExpress.XtraEditors.TextEdit textTo;
	DevExpress.XtraEditors.TextEdit textFrom;
	DevExpress.XtraEditors.LabelControl labelSort;
	DevExpress.XtraEditors.ComboBoxEdit comboSort;
	DevExpress.XtraEditors.CheckButton buttonDescending;
	DevExpress.XtraEditors.CheckButton buttonAscending;
	DevExpress.XtraEditors.SimpleButton buttonFindTo;
	DevExpress.XtraEditors.SimpleButton buttonFindFrom;
	ImageListEditor reportList;
	GroupBox groupFilter;

	/// <summary>
	/// InitializeComponent runs before entryMode is set. This order works only because entryMode is
	/// first read in the Load handler, not during control creation.
	/// </summary>
	public SearchResultsForm (string mode)
	{
		InitializeComponent ();
		queryRunner = new QueryRunner (ConfigValues.Session);
		dataService = new AppDataService (ConfigValues.Session);
		binder = new ControlBinder ();
		userSettings.Load ();
		entryMode = mode;
	}

	/// <summary>
	/// Maps a sort-combo caption to a column name by comparing it with the same five entries that
	/// SetupForm adds to comboSort. Any other text, including an empty combo, falls back to the
	/// same column as the first caption.
	/// </summary>
	string GetSortColumn (string sortName)
	{
		string column = string.Empty;
		if (sortName == StringTable.Get (1114682345)) {
			column = StringTable.Get (1115056040);
		} else if (sortName == StringTable.Get (1114682340)) {
			column = StringTable.Get (1114769293);
		} else if (sortName == StringTable.Get (1114769169)) {
			column = StringTable.Get (1115055197);
		} else if (sortName == StringTable.Get (1114840480)) {
			column = StringTable.Get (1115055170);
		} else if (sortName == StringTable.Get (1114835206)) {
			column = StringTable.Get (1115055211);
		} else {
			column = StringTable.Get (1115056040);
		}
		return column;
	}

	/// <summary>
	/// Runs from the Load event. It must run after the constructor has set entryMode, because
	/// LoadReportList reads it.
	/// </summary>
	void SetupForm ()
	{
		((System.Collections.CollectionBase)comboSort.Properties.Items).Clear ();
		comboSort.Properties.Items.Add (StringTable.Get (1114682345));
		comboSort.Properties.Items.Add (StringTable.Get (1114682340));
		comboSort.Properties.Items.Add (StringTable.Get (1114769169));
		comboSort.Properties.Items.Add (StringTable.Get (1114840480));
		comboSort.Properties.Items.Add (StringTable.Get (1114835206));
		// The default selection is the first caption, so GetSortColumn has a known match from the
		// start.
		comboSort.EditValue = StringTable.Get (1114682345);
		LoadReportList ();
		// These checks must stay after LoadReportList, which always re-enables editing and
		// actions. Placed earlier, the restrictions would be undone.
		if (!AppSettings.ReportEditingAllowed) {
			reportList.SetEditEnabled (false);
			reportList.SetActionsEnabled (false);
		}
		if (AppState.CurrentMode == AppState.LicenseLevel.Limited) {
			reportList.SetEditEnabled (false);
			reportList.SetActionsEnabled (false);
		}
		reportList.Anchor = (( AnchorStyles.Top | AnchorStyles.Left ) | AnchorStyles.Right);
		reportList.MaximumSize = new System.Drawing.Size (AppSettings.MaxReportPanelWidth, AppSettings.MaxReportPanelHeight);
		reportList.MinimumSize = new System.Drawing.Size (AppSettings.MinReportPanelWidth, AppSettings.MinReportPanelHeight);
		// Sizes the filter group from the report list's height after the minimum and maximum size
		// limits are applied, plus an 8-pixel margin.
		groupFilter.Height = reportList.Height + 8;
	}

	/// <summary>
	/// Configures the report list for the current mode and reloads its items. Three mode values are
	/// recognised. For any other mode the owner stays empty and the window title keeps its
	/// design-time text.
	/// </summary>
	void LoadReportList ()
	{
		string owner = string.Empty;
		if (entryMode.Equals (StringTable.Get (1114698946))) {
			owner = StringTable.Get (1115055122);
			this.Text = StringTable.Get (1115055109);
		} else if (entryMode.Equals (StringTable.Get (1114699693))) {
			owner = StringTable.Get (1115055137);
			this.Text = StringTable.Get (1115055317);
		} else if (entryMode.Equals (StringTable.Get (1114840329))) {
			owner = StringTable.Get (1115055346);
			this.Text = StringTable.Get (1115055330);
		}
		string databasePath = AppSettings.GetDatabasePath ();
		// The report folder is the application's startup directory with a fixed string-table
		// suffix appended directly, with no separator inserted.
		string folder = Application.StartupPath + StringTable.Get (1114879357);
		reportList.SetDatabasePath (databasePath);
		reportList.SetOwner (owner);
		reportList.SetSelectedFolder (folder);
		reportList.SetEditEnabled (true);
		reportList.SetActionsEnabled (true);
		reportList.SetSeparator (AppSettings.PathSeparator);
		reportList.ReloadItems ();
	}

	/// <summary>
	/// Each GetExtraColumnN returns an SQL fragment only in the one mode these four methods test,
	/// and an empty string otherwise. The fragments are concatenated in order 1 to 4 between the
	/// two fixed SQL parts.
	/// </summary>
	string GetExtraColumn1 ()
	{
		string column = string.Empty;
		if (entryMode.Equals (StringTable.Get (1114699693))) {
			column = StringTable.Get (1115055243);
		}
		return column;
	}

	string GetExtraColumn2 ()
	{
		string column = string.Empty;
		if (entryMode.Equals (StringTable.Get (1114699693))) {
			column = StringTable.Get (1115055459);
		}
		return column;
	}

	string GetExtraColumn3 ()
	{
		string column = string.Empty;
		if (entryMode.Equals (StringTable.Get (1114699693))) {
			column = StringTable.Get (1115055609);
		}
		return column;
	}

	string GetExtraColumn4 ()
	{
		string column = string.Empty;
		if (entryMode.Equals (StringTable.Get (1114699693))) {
			column = StringTable.Get (1115055550);
		}
		return column;
	}

	/// <summary>
	/// Rebuilds reportData for the selected report. An empty report name returns before the tables
	/// are cleared, so any tables from an earlier call are left in place and still reach the report
	/// window.
	/// </summary>
	void LoadReportData (string reportName)
	{
		DataTable table;
		string sql = string.Empty;
		if (reportName.Equals (string.Empty)) {
			return;
		}
		reportData.Tables.Clear ();
		sql = StringTable.Get (1115054678);
		sql = sql + GetExtraColumn1 ();
		sql = sql + GetExtraColumn2 ();
		sql = sql + GetExtraColumn3 ();
		sql = sql + GetExtraColumn4 ();
		sql += StringTable.Get (1115054724);
		if (entryMode.Equals (StringTable.Get (1114699693))) {
			sql += StringTable.Get (1115054762);
		}
		sql += StringTable.Get (1115055068);
		// The range clause is added only when both From and To contain non-blank text. If either
		// is blank, no range filter is applied, although both range parameters are still added
		// below.
		if (!( (textFrom.Text.Trim ().Equals (string.Empty)) || (textTo.Text.Trim ().Equals (string.Empty)) )) {
			sql += StringTable.Get (1115055090);
		}
		// Both branches append the same order-by fragment and column. Descending adds one more
		// string-table suffix. For example, with the first sort caption and ascending checked, the
		// SQL ends with that fragment followed by the first caption's column.
		if (buttonAscending.Checked) {
			sql = ( sql + StringTable.Get (1115048136) ) + GetSortColumn (comboSort.Text);
		} else {
			sql = ( sql + StringTable.Get (1115048136) ) + GetSortColumn (comboSort.Text) + StringTable.Get (1114636898);
		}
		queryRunner.SetCommandText (sql);
		queryRunner.AddParameter (StringTable.Get (1114880457), entryMode);
		queryRunner.AddParameter (StringTable.Get (1115048184), textFrom.EditValue);
		queryRunner.AddParameter (StringTable.Get (1115048181), textTo.EditValue);
		table = null;
		// Fill is given the same string-table name that names the DataSet. When it returns a value
		// above zero, the method stops with reportData already cleared, so the report is shown
		// with no tables.
		if (queryRunner.Fill (StringTable.Get (1114684547), ref table, true) > 0) {
			return;
		}
		reportData.Tables.Add (table);
		table = null;
		// Adds a second table whose one updated field holds From, a string-table separator, then
		// To, built from the editors' current text.
		EntryTable entries = new EntryTable ();
		entries.UpdateField (StringTable.Get (1114686718), textFrom.Text + StringTable.Get (1114680792) + textTo.Text);
		table = entries.GetTable ();
		reportData.Tables.Add (table);
	}

	void OnFormLoad (object sender, EventArgs e)
	{
		SetupForm ();
	}

	/// <summary>
	/// This handler and OnDescendingChanged each set the other button to the opposite state, so
	/// exactly one of the pair stays checked. Ascending starts checked at design time, before
	/// either handler is attached.
	/// </summary>
	void OnAscendingChanged (object sender, EventArgs e)
	{
		if (buttonAscending.Checked) {
			buttonDescending.Checked = false;
		} else {
			buttonDescending.Checked = true;
		}
	}

	void OnDescendingChanged (object sender, EventArgs e)
	{
		if (buttonDescending.Checked) {
			buttonAscending.Checked = false;
		} else {
			buttonAscending.Checked = true;
		}
	}

	void OnFindFromClick (object sender, EventArgs e)
	{
		// After the key lookup fills From, To is set to the same text, so a single lookup yields a
		// one-key range until To is changed.
		binder.BindEditByKey (textFrom, entryMode);
		textTo.EditValue = textFrom.Text;
	}

	void OnFindToClick (object sender, EventArgs e)
	{
		binder.BindEditByKey (textTo, entryMode);
	}

	void OnReportCancelled (object sender, EventArgs e)
	{
		Close ();
	}

	/// <summary>
	/// The edit, print and preview handlers share one sequence: read the selected path, reload
	/// reportData for the selected value, then pass both to ControlBinder. The path is read before
	/// LoadReportData runs.
	/// </summary>
	void OnReportEdit (object sender, EventArgs e)
	{
		string path = reportList.GetFullSelectedPath ();
		LoadReportData (reportList.GetSelectedValue ());
		ControlBinder.ShowReportWindow (path, reportData);
	}

	void OnReportPrint (object sender, EventArgs e)
	{
		string path = reportList.GetFullSelectedPath ();
		LoadReportData (reportList.GetSelectedValue ());
		ControlBinder.PrintReport (path, reportData);
	}

	void OnReportPreview (object sender, EventArgs e)
	{
		string path = reportList.GetFullSelectedPath ();
		LoadReportData (reportList.GetSelectedValue ());
		ControlBinder.ShowPreviewWindow (path, reportData);
	}

	protected override void Dispose (bool disposing)
	{
		if (disposing && components != null) {
			components.Dispose ();
		}
		base.Dispose (disposing);
	}

	/// <summary>
	/// Creates and lays out the controls. The BeginInit/EndInit pairs and
	/// SuspendLayout/ResumeLayout bracket the property setup so the editors and layout are
	/// finalised once at the end.
	/// </summary>
	void InitializeComponent ()
	{
		buttonDescending = new DevExpress.XtraEditors.CheckButton ();
		buttonAscending = new DevExpress.XtraEditors.CheckButton ();
		labelSort = new DevExpress.XtraEditors.LabelControl ();
		comboSort = new DevExpress.XtraEditors.ComboBoxEdit ();
		buttonFindTo = new DevExpress.XtraEditors.SimpleButton ();
		labelTo = new DevExpress.XtraEditors.LabelControl ();
		textTo = new DevExpress.XtraEditors.TextEdit ();
		buttonFindFrom = new DevExpress.XtraEditors.SimpleButton ();
		textFrom = new DevExpress.XtraEditors.TextEdit ();
		labelFrom = new DevExpress.XtraEditors.LabelControl ();
		reportList = new ImageListEditor ();
		groupFilter = new GroupBox ();
		((System.ComponentModel.ISupportInitialize)comboSort.Properties).BeginInit ();
		((System.ComponentModel.ISupportInitialize)textTo.Properties).BeginInit ();
		((System.ComponentModel.ISupportInitialize)textFrom.Properties).BeginInit ();
		groupFilter.SuspendLayout ();
		SuspendLayout ();
		buttonDescending.Image = global::iResLib.Properties.Resources.SORT_DESC3;
		buttonDescending.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
		buttonDescending.Location = new System.Drawing.Point (258, 79);
		buttonDescending.Name = StringTable.Get (1114637170);
		buttonDescending.Size = new System.Drawing.Size (27, 25);
		buttonDescending.TabIndex = 9;
		buttonDescending.CheckedChanged += OnDescendingChanged;
		buttonAscending.Image = global::iResLib.Properties.Resources.SORT_ASC3;
		buttonAscending.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
		buttonAscending.Location = new System.Drawing.Point (231, 79);
		buttonAscending.Name = StringTable.Get (1114637065);
		buttonAscending.Size = new System.Drawing.Size (27, 25);
		buttonAscending.TabIndex = 8;
		// Set before the CheckedChanged handler is attached, so this initial state does not run
		// OnAscendingChanged.
		buttonAscending.Checked = true;
		buttonAscending.CheckedChanged += OnAscendingChanged;
		labelSort.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		labelSort.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		labelSort.Location = new System.Drawing.Point (6, 85);
		labelSort.Name = StringTable.Get (1114685431);
		labelSort.Size = new System.Drawing.Size (90, 13);
		labelSort.TabIndex = 6;
		labelSort.Text = StringTable.Get (1115048399);
		comboSort.Location = new System.Drawing.Point (102, 82);
		comboSort.Name = StringTable.Get (1115048437);
		comboSort.Properties.Buttons.AddRange (new EditorButton[] { new EditorButton( ButtonPredefines.Combo ) });
		comboSort.Size = new System.Drawing.Size (123, 20);
		comboSort.TabIndex = 7;
		buttonFindTo.Image = global::iResLib.Properties.Resources.magnifier;
		buttonFindTo.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
		buttonFindTo.Location = new System.Drawing.Point (390, 35);
		buttonFindTo.Name = StringTable.Get (1115055033);
		buttonFindTo.Size = new System.Drawing.Size (26, 23);
		buttonFindTo.TabIndex = 5;
		buttonFindTo.Click += OnFindToClick;
		labelTo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		labelTo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		labelTo.Location = new System.Drawing.Point (225, 39);
		labelTo.Name = StringTable.Get (1114685097);
		labelTo.Size = new System.Drawing.Size (37, 13);
		labelTo.TabIndex = 3;
		labelTo.Text = StringTable.Get (1114686796);
		textTo.Location = new System.Drawing.Point (264, 36);
		textTo.Name = StringTable.Get (1115055017);
		textTo.Size = new System.Drawing.Size (123, 20);
		textTo.TabIndex = 4;
		buttonFindFrom.Image = global::iResLib.Properties.Resources.magnifier;
		buttonFindFrom.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
		buttonFindFrom.Location = new System.Drawing.Point (199, 35);
		buttonFindFrom.Name = StringTable.Get (1115055015);
		buttonFindFrom.Size = new System.Drawing.Size (26, 23);
		buttonFindFrom.TabIndex = 2;
		buttonFindFrom.Click += OnFindFromClick;
		textFrom.Location = new System.Drawing.Point (73, 36);
		textFrom.Name = StringTable.Get (1115054167);
		textFrom.Size = new System.Drawing.Size (123, 20);
		textFrom.TabIndex = 1;
		labelFrom.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		labelFrom.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		labelFrom.Location = new System.Drawing.Point (6, 39);
		labelFrom.Name = StringTable.Get (1114676699);
		labelFrom.Size = new System.Drawing.Size (63, 13);
		labelFrom.TabIndex = 0;
		labelFrom.Text = StringTable.Get (1115054149);
		reportList.SetEditEnabled (true);
		reportList.SetActionsEnabled (true);
		// The empty path, owner and folder set here are design-time placeholders. LoadReportList
		// replaces them when the form loads.
		reportList.SetDatabasePath (string.Empty);
		reportList.SetOwner (string.Empty);
		reportList.Location = new System.Drawing.Point (453, 19);
		reportList.Name = StringTable.Get (1115092792);
		reportList.SetSeparator (StringTable.Get (1114677127));
		reportList.Size = new System.Drawing.Size (312, 230);
		reportList.SetSelectedFolder (string.Empty);
		reportList.TabIndex = 1;
		// Maps the report list's four actions: chosen opens a preview, opened prints, edited opens
		// the report editor, and cancelled closes this form.
		reportList.AddChosenHandler (OnReportPreview);
		reportList.AddOpenedHandler (OnReportPrint);
		reportList.AddEditedHandler (OnReportEdit);
		reportList.AddCancelledHandler (OnReportCancelled);
		groupFilter.Controls.Add (buttonDescending);
		groupFilter.Controls.Add (buttonAscending);
		groupFilter.Controls.Add (labelSort);
		groupFilter.Controls.Add (comboSort);
		groupFilter.Controls.Add (buttonFindTo);
		groupFilter.Controls.Add (labelTo);
		groupFilter.Controls.Add (textTo);
		groupFilter.Controls.Add (buttonFindFrom);
		groupFilter.Controls.Add (textFrom);
		groupFilter.Controls.Add (labelFrom);
		groupFilter.Location = new System.Drawing.Point (12, 13);
		groupFilter.Name = StringTable.Get (1115079426);
		groupFilter.Size = new System.Drawing.Size (435, 236);
		groupFilter.TabIndex = 0;
		groupFilter.TabStop = false;
		AutoScaleDimensions = new System.Drawing.SizeF (6f, 13f);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		ClientSize = new System.Drawing.Size (786, 341);
		Controls.Add (reportList);
		Controls.Add (groupFilter);
		Name = StringTable.Get (1115054199);
		Text = StringTable.Get (1115054109);
		// SetupForm runs through this Load handler, so mode-dependent setup happens only once the
		// form is first shown.
		Load += OnFormLoad;
		((System.ComponentModel.ISupportInitialize)comboSort.Properties).EndInit ();
		((System.ComponentModel.ISupportInitialize)textTo.Properties).EndInit ();
		((System.ComponentModel.ISupportInitialize)textFrom.Properties).EndInit ();
		groupFilter.ResumeLayout (false);
		ResumeLayout (false);
	}
}
