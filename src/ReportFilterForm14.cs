/*
 * A Windows form where the user sets report filters, picks a report from an embedded selector and
 * then previews, edits or prints it. The selector's three events each call LoadReportData.
 * LoadReportData builds SQL text from the filter controls and binds every filter value as a
 * parameter. It then refills the shared reportData set with the query result and a header table of
 * the filter captions. That data set is passed with the selected report's path to a ControlBinder
 * display or print call.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed partial class ReportFilterForm14 : XtraForm
{
	private QueryRunner queryRunner;
	private AppDataService appData;
	private ControlBinder binder;
	/// <summary>
	/// Shared result holder: LoadReportData clears and refills it on each report action, and the
	/// display and print calls read it afterwards.
	/// </summary>
	private DataSet reportData = new DataSet (StringTable.ains (1114684547));
	private UserSettings userSettings = new UserSettings ();
	private string reportOwner = string.Empty;

	/// <summary>
	/// The constructor creates the database helpers from the same connection setting and reads user
	/// settings before the form loads.
	/// </summary>
	public ReportFilterForm14 ()
	{
		InitializeComponent ();
		queryRunner = new QueryRunner (ConfigValues.Connection);
		appData = new AppDataService (ConfigValues.Connection);
		binder = new ControlBinder ();
		userSettings.Read ();
		reportOwner = StringTable.ains (1115049608);
	}

	/// <summary>
	/// Maps the Print Show combo text to an ordering fragment. Any unmatched text, including empty,
	/// gets the same fragment as the first option.
	/// </summary>
	private string GetSortExpression (string selection)
	{
		if (selection == StringTable.ains (1114737465))
			return StringTable.ains (1114878575);
		if (selection == StringTable.ains (1114741786))
			return StringTable.ains (1115049661);
		if (selection == StringTable.ains (1114700248))
			return StringTable.ains (1115049637);
		if (selection == StringTable.ains (1114642658))
			return StringTable.ains (1115049802);
		return StringTable.ains (1114878575);
	}

	/// <summary>
	/// Runs once from the Load handler and fills every filter control before the report selector is
	/// configured.
	/// </summary>
	private void LoadFilters ()
	{
		appData.FillLfnCombo (comboDateFrom);
		appData.FillLfnCombo (comboDateTo);
		appData.SetupLookUpFiltered (lookUpDepartment, StringTable.ains (1114698946));
		// An empty first item lets the POS system filter be left blank, which LoadReportData reads
		// as no POS system clause.
		comboPosSystem.Properties.Items.Add (string.Empty);
		appData.FillCodesCombo (comboPosSystem);
		appData.FillLfrCombo (comboCreditCustomer);
		appData.FillAndSetEnabled (comboEmployee, true);
		comboPrintShow.Properties.Items.Clear ();
		comboPrintShow.Properties.Items.Add (StringTable.ains (1114737465));
		comboPrintShow.Properties.Items.Add (StringTable.ains (1114741786));
		comboPrintShow.Properties.Items.Add (StringTable.ains (1114700248));
		comboPrintShow.EditValue = StringTable.ains (1114737465);
		comboPrintOut.Properties.Items.Add (StringTable.ains (1114878590));
		comboPrintOut.Properties.Items.Add (StringTable.ains (1114769599));
		// The third output choice is offered only in the Full license mode.
		if (AppState.CurrentMode == AppState.LicenseLevel.Full) {
			comboPrintOut.Properties.Items.Add (StringTable.ains (1114777200));
		}
		// This default matches neither output value that LoadReportData tests, so no output clause
		// is added unless the user changes it.
		comboPrintOut.EditValue = StringTable.ains (1114878590);
		string databasePath = AppSettings.GetReportDatabasePath ();
		string folder = Application.StartupPath + StringTable.ains (1114879357);
		reportEditor.SetDatabasePath (databasePath);
		reportEditor.SetOwner (reportOwner);
		reportEditor.SetSelectedFolder (folder);
		reportEditor.SetEditEnabled (true);
		reportEditor.SetActionsEnabled (true);
		reportEditor.SetSeparator (AppSettings.ReportFileSuffix);
		// The items are reloaded with editing enabled, and the two checks below may then turn
		// editing and actions off. Either check alone is enough to disable them.
		reportEditor.ReloadItems ();
		if (!AppSettings.AllowReportListEdit) {
			reportEditor.SetEditEnabled (false);
			reportEditor.SetActionsEnabled (false);
		}
		if (AppState.CurrentMode == AppState.LicenseLevel.Limited) {
			reportEditor.SetEditEnabled (false);
			reportEditor.SetActionsEnabled (false);
		}
		reportEditor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		reportEditor.MaximumSize = new Size (AppSettings.ReportSelectorMaxWidth, AppSettings.ReportSelectorMaxHeight);
		reportEditor.MinimumSize = new Size (AppSettings.ReportSelectorMinWidth, AppSettings.ReportSelectorMinHeight);
		// The filter group is sized to the selector plus an 8-pixel margin, so a 200-pixel
		// selector gives a 208-pixel group.
		groupFilter.Height = reportEditor.Height + 8;
	}

	/// <summary>
	/// Builds the SQL text for the given report kind, runs it and leaves two tables in reportData:
	/// the query result, then a header of filter captions. If the kind matches neither known value,
	/// the SQL starts empty.
	/// </summary>
	private void LoadReportData (string reportKind)
	{
		DataTable table;
		string sql = string.Empty;
		reportData.Tables.Clear ();
		string employeeFilter = string.Empty;
		// Single quotes in the typed employee name are doubled before the name is spliced into the
		// SQL text. A blank name adds no employee filter.
		if (!comboEmployee.Text.Trim ().Equals (string.Empty)) {
			employeeFilter = StringTable.ains (1115049843) + comboEmployee.Text.Replace ("'", "''") + StringTable.ains (1114670149);
		}
		if (reportKind.Equals (StringTable.ains (1115049753))) {
			sql = StringTable.ains (1115049740) + AppSettings.aohb.ToString () + StringTable.ains (1115049056) + employeeFilter + StringTable.ains (1115049289);
		} else if (reportKind.Equals (StringTable.ains (1115049424))) {
			sql = StringTable.ains (1115049423) + AppSettings.aohb.ToString () + StringTable.ains (1115048662) + employeeFilter + StringTable.ains (1115048725);
		}
		// A range clause is appended only when both ends are filled. The parameters below are
		// bound whatever is filled, so with only the From box set no clause uses them.
		if (!textTaxNoFrom.Text.Trim ().Equals (string.Empty) && !textTaxNoTo.Text.Trim ().Equals (string.Empty)) {
			sql += StringTable.ains (1115048861);
		}
		if (!comboDateFrom.Text.Trim ().Equals (string.Empty) && !comboDateTo.Text.Trim ().Equals (string.Empty)) {
			sql += StringTable.ains (1115048871);
		}
		if (!lookUpDepartment.Text.Trim ().Equals (string.Empty)) {
			sql += StringTable.ains (1115048032);
		}
		if (!comboCreditCustomer.Text.Trim ().Equals (string.Empty)) {
			sql += StringTable.ains (1114665016);
		}
		if (!checkCashOnly.Checked) {
			sql += StringTable.ains (1115047994);
		}
		if (!comboPosSystem.Text.Trim ().Equals (string.Empty)) {
			sql += StringTable.ains (1114880182);
		}
		if (comboPrintOut.EditValue.ToString ().Equals (StringTable.ains (1114769599))) {
			sql += StringTable.ains (1114880250);
		} else if (comboPrintOut.EditValue.ToString ().Equals (StringTable.ains (1114777200))) {
			sql += StringTable.ains (1114880158);
		}
		// The receipt clauses apply only when exactly one box is checked. With both or neither
		// checked, no receipt clause is added.
		if (checkRegularReceipt.Checked && !checkGroupReceipt.Checked) {
			sql += StringTable.ains (1114880034);
		} else if (!checkRegularReceipt.Checked && checkGroupReceipt.Checked) {
			sql += StringTable.ains (1114880010);
		}
		if (buttonPaging.Checked) {
			sql = sql + StringTable.ains (1115048136) + GetSortExpression (comboPrintShow.Text);
		} else {
			sql = sql + StringTable.ains (1115048136) + GetSortExpression (comboPrintShow.Text) + StringTable.ains (1114636898);
		}
		queryRunner.SetSql (sql);
		queryRunner.AddParameter (StringTable.ains (1115048184), textTaxNoFrom.EditValue);
		queryRunner.AddParameter (StringTable.ains (1115048181), textTaxNoTo.EditValue);
		queryRunner.AddParameter (StringTable.ains (1115048162), comboDateFrom.EditValue);
		queryRunner.AddParameter (StringTable.ains (1115048080), comboDateTo.EditValue);
		queryRunner.AddParameter (StringTable.ains (1115048078), lookUpDepartment.EditValue);
		queryRunner.AddParameter (StringTable.ains (1114667359), comboCreditCustomer.EditValue);
		queryRunner.AddParameter (StringTable.ains (1114790410), comboPosSystem.EditValue);
		table = null;
		// A result above zero is treated as failure. The method returns with reportData left
		// empty, because its tables were cleared at the start.
		if (queryRunner.Query (StringTable.ains (1114690404), ref table, true) > 0) {
			return;
		}
		reportData.Tables.Add (table);
		table = null;
		// The header table holds the filter captions as the user sees them, with each From and To
		// pair joined by one separator string.
		EntryTable header = new EntryTable ();
		header.UpdateField (StringTable.ains (1114686718), textTaxNoFrom.Text + StringTable.ains (1114680792) + textTaxNoTo.Text);
		header.UpdateField (StringTable.ains (1114642558), comboDateFrom.Text + StringTable.ains (1114680792) + comboDateTo.Text);
		header.UpdateField (StringTable.ains (1114642528), lookUpDepartment.Text);
		header.UpdateField (StringTable.ains (1115077020), comboEmployee.Text);
		table = header.GetTable ();
		reportData.Tables.Add (table);
	}

	private void ReportFilterForm14_Load (object sender, EventArgs e)
	{
		LoadFilters ();
	}

	private void comboDateFrom_SelectedIndexChanged (object sender, EventArgs e)
	{
		comboDateTo.EditValue = comboDateFrom.EditValue;
	}

	/// <summary>
	/// These two handlers together keep exactly one of the paging and change buttons checked.
	/// </summary>
	private void buttonPaging_CheckedChanged (object sender, EventArgs e)
	{
		if (buttonPaging.Checked) {
			buttonChange.Checked = false;
			return;
		}
		buttonChange.Checked = true;
	}

	private void buttonChange_CheckedChanged (object sender, EventArgs e)
	{
		if (buttonChange.Checked) {
			buttonPaging.Checked = false;
			return;
		}
		buttonPaging.Checked = true;
	}

	private void textTaxNoFrom_KeyDown (object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Return) {
			binder.BindTextValue (textTaxNoFrom);
		}
	}

	private void buttonSearchTaxNoFrom_Click (object sender, EventArgs e)
	{
		binder.FormatTextValue (textTaxNoFrom);
		textTaxNoTo.EditValue = textTaxNoFrom.Text;
	}

	/// <summary>
	/// Every edit of the From tax number copies it into To, so the range stays a single value until
	/// To is changed afterwards.
	/// </summary>
	private void textTaxNoFrom_EditValueChanged (object sender, EventArgs e)
	{
		textTaxNoTo.EditValue = textTaxNoFrom.Text;
	}

	private void buttonSearchTaxNoTo_Click (object sender, EventArgs e)
	{
		binder.FormatTextValue (textTaxNoTo);
	}

	private void textTaxNoTo_KeyDown (object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Return) {
			binder.BindTextValue (textTaxNoTo);
		}
	}

	private void reportEditor_Cancelled (object sender, EventArgs e)
	{
		base.Close ();
	}

	/// <summary>
	/// The chosen, edited and opened handlers all reload reportData for the selected report before
	/// handing it off, so each one uses the current filter values.
	/// </summary>
	private void reportEditor_Chosen (object sender, EventArgs e)
	{
		string reportPath = reportEditor.GetFullSelectedPath ();
		LoadReportData (reportEditor.GetSelectedValue ());
		ControlBinder.ShowPreviewWindow (reportPath, reportData);
	}

	private void reportEditor_Edited (object sender, EventArgs e)
	{
		string reportPath = reportEditor.GetFullSelectedPath ();
		LoadReportData (reportEditor.GetSelectedValue ());
		ControlBinder.ShowReportWindow (reportPath, reportData);
	}

	private void reportEditor_Opened (object sender, EventArgs e)
	{
		string reportPath = reportEditor.GetFullSelectedPath ();
		LoadReportData (reportEditor.GetSelectedValue ());
		ControlBinder.PrintReport (reportPath, reportData);
	}
}
