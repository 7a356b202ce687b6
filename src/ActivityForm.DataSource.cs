/*
 * Builds the form's in-memory data. PopulateTables replaces twelve DataTable fields with new
 * instances and gives each one of two schemas: nine columns or four columns. It fills them with
 * rows whose arguments come from integer-keyed StringTable.Get lookups, and it calls AddFlaggedRow
 * for many of the same first-argument keys against a separate flagsTable field. Rows go in through
 * three helpers, AddDefaultRow, AddBasicRow and AddFlaggedRow, which take the target table as an
 * argument. Only after every table is filled are nine of them bound to grid controls as
 * DataSource, and RefreshGridSource is called last.
 */
using System.Data;
using System.Windows.Forms;
using System.Drawing.Imaging;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class ActivityForm : DevExpress.XtraEditors.XtraForm
{
	#region DataSource
	/// <summary>
	/// Builds fresh tables on every call instead of clearing the existing ones, so rows held by the
	/// previous instances are no longer reachable through these fields or the grids once the grids
	/// are rebound at the end. Apart from StringTable lookups, the only runtime value that changes
	/// what gets added is AppSettings.CurrentLicenseLevel, which decides one flag row. Every other
	/// row, flag and integer is fixed in this method.
	/// </summary>
	private void PopulateTables()
	{
		// Runs before any table field is reassigned, so at this point the fields still hold
		// whatever tables they held before this call.
		ApplyPageVisibility();
		this.salesTable = null;
		// Nine-column schema shared by salesTable, spareTable, wholesaleTable, warehouseTable,
		// returnsTable, accountingTable, channelsTable and settingsTable: two text columns, six
		// bool columns and one int column, 2 + 6 + 1 = 9. All twelve tables built here get the
		// same TableName key.
		this.salesTable = new System.Data.DataTable(StringTable.Get(1114638785));
		// Columns.Add with only a name creates a column whose DataType is string, so the first two
		// columns of every table are text; the later columns pass an explicit type.
		this.salesTable.Columns.Add(StringTable.Get(1115609171));
		this.salesTable.Columns.Add(StringTable.Get(1114679940));
		// First of six bool columns. A new DataColumn has AllowDBNull true, so a row that leaves
		// any of these unset holds DBNull rather than false.
		this.salesTable.Columns.Add(StringTable.Get(1115611055), typeof(bool));
		this.salesTable.Columns.Add(StringTable.Get(1115610141), typeof(bool));
		this.salesTable.Columns.Add(StringTable.Get(1115610242), typeof(bool));
		this.salesTable.Columns.Add(StringTable.Get(1115610327), typeof(bool));
		this.salesTable.Columns.Add(StringTable.Get(1115610493), typeof(bool));
		this.salesTable.Columns.Add(StringTable.Get(1115610473), typeof(bool));
		// The int column closes the schema at ordinal 8. Within one table the seven names must
		// differ, or Columns.Add throws DuplicateNameException. The same seven keys are reused in
		// every nine-column table, so those tables line up column for column.
		this.salesTable.Columns.Add(StringTable.Get(1115618215), typeof(int));
		// spareTable gets the full nine-column schema, but no row helper is called on it in this
		// method, so after the call it holds columns and no rows.
		this.spareTable = null;
		this.spareTable = new System.Data.DataTable(StringTable.Get(1114638785));
		this.spareTable.Columns.Add(StringTable.Get(1115609171));
		this.spareTable.Columns.Add(StringTable.Get(1114679940));
		this.spareTable.Columns.Add(StringTable.Get(1115611055), typeof(bool));
		this.spareTable.Columns.Add(StringTable.Get(1115610141), typeof(bool));
		this.spareTable.Columns.Add(StringTable.Get(1115610242), typeof(bool));
		this.spareTable.Columns.Add(StringTable.Get(1115610327), typeof(bool));
		this.spareTable.Columns.Add(StringTable.Get(1115610493), typeof(bool));
		this.spareTable.Columns.Add(StringTable.Get(1115610473), typeof(bool));
		this.spareTable.Columns.Add(StringTable.Get(1115618215), typeof(int));
		// wholesaleTable and the five tables after it repeat the same nine keys in the same order
		// and with the same types. Code that reads a column by name or by position therefore sees
		// one layout in any of them.
		this.wholesaleTable = null;
		this.wholesaleTable = new System.Data.DataTable(StringTable.Get(1114638785));
		this.wholesaleTable.Columns.Add(StringTable.Get(1115609171));
		this.wholesaleTable.Columns.Add(StringTable.Get(1114679940));
		this.wholesaleTable.Columns.Add(StringTable.Get(1115611055), typeof(bool));
		this.wholesaleTable.Columns.Add(StringTable.Get(1115610141), typeof(bool));
		this.wholesaleTable.Columns.Add(StringTable.Get(1115610242), typeof(bool));
		this.wholesaleTable.Columns.Add(StringTable.Get(1115610327), typeof(bool));
		this.wholesaleTable.Columns.Add(StringTable.Get(1115610493), typeof(bool));
		this.wholesaleTable.Columns.Add(StringTable.Get(1115610473), typeof(bool));
		this.wholesaleTable.Columns.Add(StringTable.Get(1115618215), typeof(int));
		this.warehouseTable = null;
		this.warehouseTable = new System.Data.DataTable(StringTable.Get(1114638785));
		this.warehouseTable.Columns.Add(StringTable.Get(1115609171));
		this.warehouseTable.Columns.Add(StringTable.Get(1114679940));
		this.warehouseTable.Columns.Add(StringTable.Get(1115611055), typeof(bool));
		this.warehouseTable.Columns.Add(StringTable.Get(1115610141), typeof(bool));
		this.warehouseTable.Columns.Add(StringTable.Get(1115610242), typeof(bool));
		this.warehouseTable.Columns.Add(StringTable.Get(1115610327), typeof(bool));
		this.warehouseTable.Columns.Add(StringTable.Get(1115610493), typeof(bool));
		this.warehouseTable.Columns.Add(StringTable.Get(1115610473), typeof(bool));
		this.warehouseTable.Columns.Add(StringTable.Get(1115618215), typeof(int));
		this.returnsTable = null;
		this.returnsTable = new System.Data.DataTable(StringTable.Get(1114638785));
		this.returnsTable.Columns.Add(StringTable.Get(1115609171));
		this.returnsTable.Columns.Add(StringTable.Get(1114679940));
		this.returnsTable.Columns.Add(StringTable.Get(1115611055), typeof(bool));
		this.returnsTable.Columns.Add(StringTable.Get(1115610141), typeof(bool));
		this.returnsTable.Columns.Add(StringTable.Get(1115610242), typeof(bool));
		this.returnsTable.Columns.Add(StringTable.Get(1115610327), typeof(bool));
		this.returnsTable.Columns.Add(StringTable.Get(1115610493), typeof(bool));
		this.returnsTable.Columns.Add(StringTable.Get(1115610473), typeof(bool));
		this.returnsTable.Columns.Add(StringTable.Get(1115618215), typeof(int));
		this.accountingTable = null;
		this.accountingTable = new System.Data.DataTable(StringTable.Get(1114638785));
		this.accountingTable.Columns.Add(StringTable.Get(1115609171));
		this.accountingTable.Columns.Add(StringTable.Get(1114679940));
		this.accountingTable.Columns.Add(StringTable.Get(1115611055), typeof(bool));
		this.accountingTable.Columns.Add(StringTable.Get(1115610141), typeof(bool));
		this.accountingTable.Columns.Add(StringTable.Get(1115610242), typeof(bool));
		this.accountingTable.Columns.Add(StringTable.Get(1115610327), typeof(bool));
		this.accountingTable.Columns.Add(StringTable.Get(1115610493), typeof(bool));
		this.accountingTable.Columns.Add(StringTable.Get(1115610473), typeof(bool));
		this.accountingTable.Columns.Add(StringTable.Get(1115618215), typeof(int));
		this.channelsTable = null;
		this.channelsTable = new System.Data.DataTable(StringTable.Get(1114638785));
		this.channelsTable.Columns.Add(StringTable.Get(1115609171));
		this.channelsTable.Columns.Add(StringTable.Get(1114679940));
		this.channelsTable.Columns.Add(StringTable.Get(1115611055), typeof(bool));
		this.channelsTable.Columns.Add(StringTable.Get(1115610141), typeof(bool));
		this.channelsTable.Columns.Add(StringTable.Get(1115610242), typeof(bool));
		this.channelsTable.Columns.Add(StringTable.Get(1115610327), typeof(bool));
		this.channelsTable.Columns.Add(StringTable.Get(1115610493), typeof(bool));
		this.channelsTable.Columns.Add(StringTable.Get(1115610473), typeof(bool));
		this.channelsTable.Columns.Add(StringTable.Get(1115618215), typeof(int));
		this.settingsTable = null;
		this.settingsTable = new System.Data.DataTable(StringTable.Get(1114638785));
		this.settingsTable.Columns.Add(StringTable.Get(1115609171));
		this.settingsTable.Columns.Add(StringTable.Get(1114679940));
		this.settingsTable.Columns.Add(StringTable.Get(1115611055), typeof(bool));
		this.settingsTable.Columns.Add(StringTable.Get(1115610141), typeof(bool));
		this.settingsTable.Columns.Add(StringTable.Get(1115610242), typeof(bool));
		this.settingsTable.Columns.Add(StringTable.Get(1115610327), typeof(bool));
		this.settingsTable.Columns.Add(StringTable.Get(1115610493), typeof(bool));
		this.settingsTable.Columns.Add(StringTable.Get(1115610473), typeof(bool));
		this.settingsTable.Columns.Add(StringTable.Get(1115618215), typeof(int));
		// Four-column schema used by reportsTable, statisticsTable, cashTable and closingTable. It
		// keeps the same two text columns, only the first of the six bool keys, and the int key, 2
		// + 1 + 1 = 4. These four tables are filled only through AddBasicRow.
		this.reportsTable = null;
		this.reportsTable = new System.Data.DataTable(StringTable.Get(1114638785));
		this.reportsTable.Columns.Add(StringTable.Get(1115609171));
		this.reportsTable.Columns.Add(StringTable.Get(1114679940));
		this.reportsTable.Columns.Add(StringTable.Get(1115611055), typeof(bool));
		// The int column stays last, as in the nine-column tables, but its ordinal is 3 here
		// instead of 8. Code that reaches it by position must tell the two schemas apart.
		this.reportsTable.Columns.Add(StringTable.Get(1115618215), typeof(int));
		this.statisticsTable = null;
		this.statisticsTable = new System.Data.DataTable(StringTable.Get(1114638785));
		this.statisticsTable.Columns.Add(StringTable.Get(1115609171));
		this.statisticsTable.Columns.Add(StringTable.Get(1114679940));
		this.statisticsTable.Columns.Add(StringTable.Get(1115611055), typeof(bool));
		this.statisticsTable.Columns.Add(StringTable.Get(1115618215), typeof(int));
		this.cashTable = null;
		this.cashTable = new System.Data.DataTable(StringTable.Get(1114638785));
		this.cashTable.Columns.Add(StringTable.Get(1115609171));
		this.cashTable.Columns.Add(StringTable.Get(1114679940));
		this.cashTable.Columns.Add(StringTable.Get(1115611055), typeof(bool));
		this.cashTable.Columns.Add(StringTable.Get(1115618215), typeof(int));
		this.closingTable = null;
		this.closingTable = new System.Data.DataTable(StringTable.Get(1114638785));
		this.closingTable.Columns.Add(StringTable.Get(1115609171));
		this.closingTable.Columns.Add(StringTable.Get(1114679940));
		this.closingTable.Columns.Add(StringTable.Get(1115611055), typeof(bool));
		this.closingTable.Columns.Add(StringTable.Get(1115618215), typeof(int));

		// salesTable receives 26 rows: 24 through AddDefaultRow and the last two through
		// AddBasicRow. Each call passes the table, two looked-up strings and an integer. The
		// integers repeat, with 111 twice and 511 and 525 many times, so they do not tell rows
		// apart.
		this.AddDefaultRow(this.salesTable, StringTable.Get(1114772830), StringTable.Get(1115617362), 111);
		this.AddDefaultRow(this.salesTable, StringTable.Get(1114850441), StringTable.Get(1115617348), 112);
		this.AddDefaultRow(this.salesTable, StringTable.Get(1114840042), StringTable.Get(1115617386), 113);
		this.AddDefaultRow(this.salesTable, StringTable.Get(1114845267), StringTable.Get(1115617297), 114);
		this.AddDefaultRow(this.salesTable, StringTable.Get(1114834416), StringTable.Get(1115617284), 118);
		this.AddDefaultRow(this.salesTable, StringTable.Get(1114786377), StringTable.Get(1115617323), 111);
		// From here the integers leave the 111 to 118 group for the 510 to 530 range. 511 and 525
		// alternate below, so the rows are not ordered by that value.
		this.AddDefaultRow(this.salesTable, StringTable.Get(1114883541), StringTable.Get(1114879409), 511);
		this.AddDefaultRow(this.salesTable, StringTable.Get(1115617488), StringTable.Get(1115617473), 525);
		this.AddDefaultRow(this.salesTable, StringTable.Get(1115617526), StringTable.Get(1115617508), 525);
		this.AddDefaultRow(this.salesTable, StringTable.Get(1115617418), StringTable.Get(1115617470), 526);
		this.AddDefaultRow(this.salesTable, StringTable.Get(1114879394), StringTable.Get(1115617441), 525);
		this.AddDefaultRow(this.salesTable, StringTable.Get(1114787232), StringTable.Get(1115617648), 525);
		this.AddDefaultRow(this.salesTable, StringTable.Get(1114878536), StringTable.Get(1115617549), 525);
		this.AddDefaultRow(this.salesTable, StringTable.Get(1114796879), StringTable.Get(1115617755), 525);
		this.AddDefaultRow(this.salesTable, StringTable.Get(1114667340), StringTable.Get(1115617772), 511);
		this.AddDefaultRow(this.salesTable, StringTable.Get(1115617680), StringTable.Get(1115617668), 525);
		this.AddDefaultRow(this.salesTable, StringTable.Get(1114774317), StringTable.Get(1115617704), 511);
		this.AddDefaultRow(this.salesTable, StringTable.Get(1115555422), StringTable.Get(1115555405), 511);
		this.AddDefaultRow(this.salesTable, StringTable.Get(1114848730), StringTable.Get(1114663655), 511);
		this.AddDefaultRow(this.salesTable, StringTable.Get(1114775210), StringTable.Get(1114700248), 511);
		this.AddDefaultRow(this.salesTable, StringTable.Get(1114767632), StringTable.Get(1114767558), 511);
		this.AddDefaultRow(this.salesTable, StringTable.Get(1114775207), StringTable.Get(1114663572), 511);
		this.AddDefaultRow(this.salesTable, StringTable.Get(1115555435), StringTable.Get(1115555353), 511);
		this.AddDefaultRow(this.salesTable, StringTable.Get(1114770539), StringTable.Get(1115555350), 511);
		// AddBasicRow, the helper every four-column table uses, is applied here to a nine-column
		// table. Whatever it leaves in the six bool columns is decided inside that helper, not by
		// this call.
		this.AddBasicRow(this.salesTable, StringTable.Get(1114774287), StringTable.Get(1115555331), 511);
		this.AddBasicRow(this.salesTable, StringTable.Get(1114774334), StringTable.Get(1115555364), 511);

		// Both tests compare the same property with ==, so at most one of the two flag rows for
		// the first sales key is added. For any other licence level that key gets no flag row at
		// all, unlike the other flagged sales keys, which are added unconditionally.
		if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Standard)
		{
			// For Standard, the first sales key gets the flags true, false, true, true, false,
			// false, passed in the order of AddFlaggedRow's six bool parameters after the key.
			this.AddFlaggedRow(this.flagsTable, StringTable.Get(1114772830), true, false, true, true, false, false);
		}
		if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Discount)
		{
			// For Discount, the same key keeps only the first flag true, the pattern most keys use
			// below.
			this.AddFlaggedRow(this.flagsTable, StringTable.Get(1114772830), true, false, false, false, false, false);
		}
		// This key gets the third flag as well as the first. The four sales rows between it and
		// the first row, with integers 112 to 118, receive no flag row anywhere in this method.
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1114786377), true, false, true, false, false, false);
		// Flag calls do not follow the row order of salesTable. For example, the key added as the
		// tenth sales row is flagged after the key of the sixteenth. Every AddFlaggedRow call in
		// this method passes true as its first flag and false as its fifth.
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115617488), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1114879394), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1114878536), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1114796879), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115617680), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115617418), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115617526), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1114667340), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1114787232), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1114883541), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1114774317), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115555422), true, false, false, false, false, false);

		// This key, the next three and the one after the break below set all four leading flags.
		// They are the only sales keys with four true flags; the Standard case above has three.
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1114848730), true, true, true, true, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1114775210), true, true, true, true, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1114767632), true, true, true, true, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1114775207), true, true, true, true, false, false);
		// Breaks the run of four-flag keys. This key, although its row sits among theirs in
		// salesTable, keeps only the first flag.
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115555435), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1114770539), true, true, true, true, false, false);
		// The two keys whose rows were added through AddBasicRow are flagged the same way as
		// AddDefaultRow rows. Which row helper a key used does not decide whether it gets a flag
		// row.
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1114774287), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1114774334), true, false, false, false, false, false);

		// returnsTable gets four rows with the consecutive integers 150 to 153. Only the last key
		// receives a flag row, added straight after its row.
		this.AddDefaultRow(this.returnsTable, StringTable.Get(1115470570), StringTable.Get(1115018942), 150);
		this.AddDefaultRow(this.returnsTable, StringTable.Get(1115525633), StringTable.Get(1115018918), 151);
		this.AddDefaultRow(this.returnsTable, StringTable.Get(1115470293), StringTable.Get(1115019094), 152);
		this.AddDefaultRow(this.returnsTable, StringTable.Get(1115524334), StringTable.Get(1115555525), 153);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115524334), true, false, false, false, false, false);

		// wholesaleTable gets 14 rows: four with integers 211 to 214, then ten drawn from the 510
		// to 530 range.
		this.AddDefaultRow(this.wholesaleTable, StringTable.Get(1114981772), StringTable.Get(1115393894), 211);
		this.AddDefaultRow(this.wholesaleTable, StringTable.Get(1115470297), StringTable.Get(1114692665), 212);
		this.AddDefaultRow(this.wholesaleTable, StringTable.Get(1115478831), StringTable.Get(1115294903), 213);
		this.AddDefaultRow(this.wholesaleTable, StringTable.Get(1115474719), StringTable.Get(1115018354), 214);

		this.AddDefaultRow(this.wholesaleTable, StringTable.Get(1115588717), StringTable.Get(1115484121), 530);
		this.AddDefaultRow(this.wholesaleTable, StringTable.Get(1115470315), StringTable.Get(1115555456), 526);
		this.AddDefaultRow(this.wholesaleTable, StringTable.Get(1114868776), StringTable.Get(1115555660), 525);
		this.AddDefaultRow(this.wholesaleTable, StringTable.Get(1114796717), StringTable.Get(1115555681), 525);
		this.AddDefaultRow(this.wholesaleTable, StringTable.Get(1115470239), StringTable.Get(1115555806), 525);
		this.AddDefaultRow(this.wholesaleTable, StringTable.Get(1115484038), StringTable.Get(1115555742), 525);
		this.AddDefaultRow(this.wholesaleTable, StringTable.Get(1115484098), StringTable.Get(1115555749), 525);
		this.AddDefaultRow(this.wholesaleTable, StringTable.Get(1115470279), StringTable.Get(1115554845), 510);
		this.AddDefaultRow(this.wholesaleTable, StringTable.Get(1115480970), StringTable.Get(1115554865), 525);
		this.AddDefaultRow(this.wholesaleTable, StringTable.Get(1115478934), StringTable.Get(1115555060), 525);

		// These ten flag calls cover exactly the ten rows of the second wholesale group, in a
		// different order, each with only the first flag true. The first four wholesale rows get
		// no flag row.
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115470315), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115588717), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1114868776), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1114796717), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115470239), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115484038), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115484098), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115480970), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115470279), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115478934), true, false, false, false, false, false);

		// warehouseTable gets 34 rows. Integer 318 is used by two adjacent rows, 316 reappears
		// near the end, and 525 and 533 recur, so the integer alone cannot tell these rows apart.
		this.AddDefaultRow(this.warehouseTable, StringTable.Get(1115470585), StringTable.Get(1115393918), 315);
		this.AddDefaultRow(this.warehouseTable, StringTable.Get(1115425490), StringTable.Get(1114643557), 316);
		this.AddDefaultRow(this.warehouseTable, StringTable.Get(1115425486), StringTable.Get(1114861899), 317);
		this.AddDefaultRow(this.warehouseTable, StringTable.Get(1115452076), StringTable.Get(1114865307), 318);
		this.AddDefaultRow(this.warehouseTable, StringTable.Get(1115487739), StringTable.Get(1115295054), 318);
		this.AddDefaultRow(this.warehouseTable, StringTable.Get(1115440990), StringTable.Get(1115018339), 319);
		this.AddDefaultRow(this.warehouseTable, StringTable.Get(1115482774), StringTable.Get(1115018419), 320);
		// The eighth warehouse row is the first one that later receives a flag row; the seven rows
		// above it, with integers 315 to 320, get none.
		this.AddDefaultRow(this.warehouseTable, StringTable.Get(1115244414), StringTable.Get(1114861786), 357);
		this.AddDefaultRow(this.warehouseTable, StringTable.Get(1115435325), StringTable.Get(1115554990), 525);
		this.AddDefaultRow(this.warehouseTable, StringTable.Get(1115435183), StringTable.Get(1115555136), 525);
		this.AddDefaultRow(this.warehouseTable, StringTable.Get(1115387382), StringTable.Get(1115555085), 510);
		this.AddDefaultRow(this.warehouseTable, StringTable.Get(1115387290), StringTable.Get(1115555287), 510);
		this.AddDefaultRow(this.warehouseTable, StringTable.Get(1115435209), StringTable.Get(1115555230), 525);
		this.AddDefaultRow(this.warehouseTable, StringTable.Get(1115554393), StringTable.Get(1115434641), 531);
		this.AddDefaultRow(this.warehouseTable, StringTable.Get(1115434682), StringTable.Get(1115554378), 525);
		this.AddDefaultRow(this.warehouseTable, StringTable.Get(1115437963), StringTable.Get(1115554362), 533);
		this.AddDefaultRow(this.warehouseTable, StringTable.Get(1115446502), StringTable.Get(1115554552), 533);
		this.AddDefaultRow(this.warehouseTable, StringTable.Get(1115444500), StringTable.Get(1115554453), 525);
		this.AddDefaultRow(this.warehouseTable, StringTable.Get(1115457556), StringTable.Get(1115554477), 525);
		this.AddDefaultRow(this.warehouseTable, StringTable.Get(1115446734), StringTable.Get(1115554682), 525);
		this.AddDefaultRow(this.warehouseTable, StringTable.Get(1115447175), StringTable.Get(1115554560), 525);
		this.AddDefaultRow(this.warehouseTable, StringTable.Get(1115446358), StringTable.Get(1115554742), 525);
		this.AddDefaultRow(this.warehouseTable, StringTable.Get(1115448452), StringTable.Get(1115553829), 525);
		this.AddDefaultRow(this.warehouseTable, StringTable.Get(1115448736), StringTable.Get(1115554016), 525);
		this.AddDefaultRow(this.warehouseTable, StringTable.Get(1115249935), StringTable.Get(1115553981), 525);
		this.AddDefaultRow(this.warehouseTable, StringTable.Get(1115438220), StringTable.Get(1115554158), 525);
		this.AddDefaultRow(this.warehouseTable, StringTable.Get(1115451383), StringTable.Get(1115554082), 525);
		this.AddDefaultRow(this.warehouseTable, StringTable.Get(1115554281), StringTable.Get(1115554202), 525);
		this.AddDefaultRow(this.warehouseTable, StringTable.Get(1115422793), StringTable.Get(1115554225), 525);
		this.AddDefaultRow(this.warehouseTable, StringTable.Get(1115487639), StringTable.Get(1115557493), 525);
		this.AddDefaultRow(this.warehouseTable, StringTable.Get(1115445126), StringTable.Get(1115557408), 525);
		this.AddDefaultRow(this.warehouseTable, StringTable.Get(1115444536), StringTable.Get(1115557629), 525);
		// Reuses 316, the integer of the second warehouse row, for a row with different string
		// keys.
		this.AddDefaultRow(this.warehouseTable, StringTable.Get(1115434775), StringTable.Get(1115557514), 316);
		this.AddDefaultRow(this.warehouseTable, StringTable.Get(1115557537), StringTable.Get(1115557718), 525);

		// 27 flag calls follow, one for each warehouse row from the eighth to the last, in a
		// different order from the rows. This first one sets the fourth and sixth flags. It is one
		// of only two calls in the method with the sixth flag true; the other is for the seventh
		// channels row.
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115435325), true, false, false, true, false, true);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115435183), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115387382), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115387290), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115435209), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115554393), true, false, false, false, false, false);
		// Third flag true for the key whose row reuses integer 316.
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115434775), true, false, true, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115437963), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115446502), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115444500), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115457556), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115249935), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115438220), true, false, false, false, false, false);
		// First and fourth flags for the eighth warehouse row, the row carrying integer 357, which
		// settingsTable also uses.
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115244414), true, false, false, true, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115451383), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115554281), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115446734), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115447175), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115434682), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115446358), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115422793), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115448452), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115448736), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115487639), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115445126), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115444536), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115557537), true, false, false, false, false, false);

		// accountingTable gets 13 rows. Integers run from 249 to 258 with 253 and 254 each used
		// twice, and the last row jumps to 525.
		this.AddDefaultRow(this.accountingTable, StringTable.Get(1115469330), StringTable.Get(1115019038), 249);
		this.AddDefaultRow(this.accountingTable, StringTable.Get(1115372279), StringTable.Get(1114777200), 250);
		this.AddDefaultRow(this.accountingTable, StringTable.Get(1115378751), StringTable.Get(1115019205), 251);
		this.AddDefaultRow(this.accountingTable, StringTable.Get(1115557748), StringTable.Get(1115557735), 252);
		this.AddDefaultRow(this.accountingTable, StringTable.Get(1115366502), StringTable.Get(1115557688), 253);
		this.AddDefaultRow(this.accountingTable, StringTable.Get(1115380303), StringTable.Get(1115019136), 253);
		this.AddDefaultRow(this.accountingTable, StringTable.Get(1115471397), StringTable.Get(1115019069), 254);
		this.AddDefaultRow(this.accountingTable, StringTable.Get(1115387347), StringTable.Get(1115019229), 254);
		this.AddDefaultRow(this.accountingTable, StringTable.Get(1115457845), StringTable.Get(1115019234), 255);
		this.AddDefaultRow(this.accountingTable, StringTable.Get(1115557850), StringTable.Get(1115557838), 256);
		this.AddDefaultRow(this.accountingTable, StringTable.Get(1115370511), StringTable.Get(1115557856), 257);
		this.AddDefaultRow(this.accountingTable, StringTable.Get(1115459159), StringTable.Get(1115019183), 258);
		this.AddDefaultRow(this.accountingTable, StringTable.Get(1115557763), StringTable.Get(1115557802), 525);


		// The only accounting key with a flag row is the last one, the row with 525. Its flags are
		// the common first-only pattern.
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115557763), true, false, false, false, false, false);

		// channelsTable gets 21 rows. The first five use integers 310 to 313 and are never
		// flagged.
		this.AddDefaultRow(this.channelsTable, StringTable.Get(1115534407), StringTable.Get(1115018260), 310);
		this.AddDefaultRow(this.channelsTable, StringTable.Get(1115533358), StringTable.Get(1115018245), 312);
		this.AddDefaultRow(this.channelsTable, StringTable.Get(1115527567), StringTable.Get(1115390393), 313);
		this.AddDefaultRow(this.channelsTable, StringTable.Get(1115532106), StringTable.Get(1115393658), 313);
		this.AddDefaultRow(this.channelsTable, StringTable.Get(1115527603), StringTable.Get(1115393626), 313);
		// Each of the sixteen rows from this one to the end of the block gets a flag row below,
		// though the flag calls run in a different order.
		this.AddDefaultRow(this.channelsTable, StringTable.Get(1115619310), StringTable.Get(1115556963), 512);
		this.AddDefaultRow(this.channelsTable, StringTable.Get(1115495669), StringTable.Get(1115556873), 511);
		this.AddDefaultRow(this.channelsTable, StringTable.Get(1115619228), StringTable.Get(1115556923), 512);
		this.AddDefaultRow(this.channelsTable, StringTable.Get(1115534440), StringTable.Get(1115556898), 525);
		this.AddDefaultRow(this.channelsTable, StringTable.Get(1115497728), StringTable.Get(1115557115), 525);
		this.AddDefaultRow(this.channelsTable, StringTable.Get(1115557003), StringTable.Get(1114970430), 515);
		this.AddDefaultRow(this.channelsTable, StringTable.Get(1115618275), StringTable.Get(1115557041), 313);
		this.AddDefaultRow(this.channelsTable, StringTable.Get(1115618196), StringTable.Get(1115557203), 313);
		this.AddDefaultRow(this.channelsTable, StringTable.Get(1115618183), StringTable.Get(1115557233), 313);
		this.AddDefaultRow(this.channelsTable, StringTable.Get(1115557142), StringTable.Get(1115557124), 313);
		this.AddDefaultRow(this.channelsTable, StringTable.Get(1115557174), StringTable.Get(1115557156), 313);
		this.AddDefaultRow(this.channelsTable, StringTable.Get(1115618231), StringTable.Get(1115557334), 313);
		this.AddDefaultRow(this.channelsTable, StringTable.Get(1115619200), StringTable.Get(1115557362), 313);
		this.AddDefaultRow(this.channelsTable, StringTable.Get(1115619249), StringTable.Get(1115557264), 313);
		this.AddDefaultRow(this.channelsTable, StringTable.Get(1115498475), StringTable.Get(1115557298), 313);
		this.AddDefaultRow(this.channelsTable, StringTable.Get(1115494594), StringTable.Get(1115556417), 511);

		// The seventh channels row is the only channels key with the sixth flag set, together with
		// the first flag.
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115495669), true, false, false, false, false, true);
		// This key comes from salesTable, not channelsTable. It was already passed to
		// AddFlaggedRow in the sales block with the same six values, so one PopulateTables run
		// makes this exact call twice.
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1114883541), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115619310), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115619228), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115534440), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115497728), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115557003), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115618275), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115618196), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115618183), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115619200), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115619249), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115557142), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115557174), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115618231), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115498475), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115494594), true, false, false, false, false, false);

		// settingsTable gets 14 rows. Integer 353 is used twice in this table, and 357 also
		// appears on a warehouse row.
		this.AddDefaultRow(this.settingsTable, StringTable.Get(1114681446), StringTable.Get(1115556376), 350);
		this.AddDefaultRow(this.settingsTable, StringTable.Get(1114645592), StringTable.Get(1114646186), 351);
		this.AddDefaultRow(this.settingsTable, StringTable.Get(1114645576), StringTable.Get(1114646336), 352);
		this.AddDefaultRow(this.settingsTable, StringTable.Get(1114648420), StringTable.Get(1114648368), 353);
		this.AddDefaultRow(this.settingsTable, StringTable.Get(1114699095), StringTable.Get(1114699398), 354);
		this.AddDefaultRow(this.settingsTable, StringTable.Get(1114699135), StringTable.Get(1115018522), 355);
		this.AddDefaultRow(this.settingsTable, StringTable.Get(1114642025), StringTable.Get(1114679482), 356);
		this.AddDefaultRow(this.settingsTable, StringTable.Get(1115556358), StringTable.Get(1114684760), 357);
		this.AddDefaultRow(this.settingsTable, StringTable.Get(1114844027), StringTable.Get(1115556407), 513);
		this.AddDefaultRow(this.settingsTable, StringTable.Get(1115619236), StringTable.Get(1114695756), 514);
		this.AddDefaultRow(this.settingsTable, StringTable.Get(1115556553), StringTable.Get(1114974379), 516);
		this.AddDefaultRow(this.settingsTable, StringTable.Get(1114648262), StringTable.Get(1115556604), 518);
		this.AddDefaultRow(this.settingsTable, StringTable.Get(1114646172), StringTable.Get(1115556494), 519);
		this.AddDefaultRow(this.settingsTable, StringTable.Get(1114650192), StringTable.Get(1115556688), 353);


		// Flag rows go to the first settings row and to rows eight to fourteen; rows two to seven
		// get none. The first and the last settings keys are the only ones here with all four
		// leading flags true.
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1114681446), true, true, true, true, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1114844027), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115619236), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115556358), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1115556553), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1114648262), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1114646172), true, false, false, false, false, false);
		this.AddFlaggedRow(this.flagsTable, StringTable.Get(1114650192), true, true, true, true, false, false);

		// reportsTable gets ten rows through AddBasicRow with integers 410 to 416, where 411, 412
		// and 413 are each used twice. No AddFlaggedRow call in this method uses a key from any
		// four-column table.
		this.AddBasicRow(this.reportsTable, StringTable.Get(1115556720), StringTable.Get(1115556705), 410);
		this.AddBasicRow(this.reportsTable, StringTable.Get(1115618391), StringTable.Get(1115143380), 411);
		this.AddBasicRow(this.reportsTable, StringTable.Get(1115556630), StringTable.Get(1115160447), 412);
		this.AddBasicRow(this.reportsTable, StringTable.Get(1115618374), StringTable.Get(1115049705), 411);
		this.AddBasicRow(this.reportsTable, StringTable.Get(1115618422), StringTable.Get(1115041156), 412);
		this.AddBasicRow(this.reportsTable, StringTable.Get(1115618407), StringTable.Get(1115160340), 413);
		this.AddBasicRow(this.reportsTable, StringTable.Get(1115556613), StringTable.Get(1115556650), 413);
		this.AddBasicRow(this.reportsTable, StringTable.Get(1115618315), StringTable.Get(1115129519), 414);
		this.AddBasicRow(this.reportsTable, StringTable.Get(1115556819), StringTable.Get(1115214969), 415);
		this.AddBasicRow(this.reportsTable, StringTable.Get(1115556800), StringTable.Get(1115556851), 416);


		// statisticsTable gets 89 rows. After the first six, which use 410 to 415, every row
		// passes 416. Several second-argument keys, such as 1115143380, 1115160447 and 1115041156,
		// are also used by reportsTable rows.
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115556762), StringTable.Get(1115556749), 410);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115618360), StringTable.Get(1115556768), 411);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115555925), StringTable.Get(1114843958), 412);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115555911), StringTable.Get(1114849237), 413);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115618571), StringTable.Get(1115144516), 414);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115618618), StringTable.Get(1115143380), 415);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115618601), StringTable.Get(1115555947), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115618776), StringTable.Get(1115145406), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115618762), StringTable.Get(1115036461), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115618812), StringTable.Get(1115049705), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115618796), StringTable.Get(1115555849), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115618716), StringTable.Get(1115041261), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115618346), StringTable.Get(1115201351), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115618521), StringTable.Get(1115199914), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115555886), StringTable.Get(1115160447), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115556061), StringTable.Get(1115262718), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115556044), StringTable.Get(1115113840), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115556093), StringTable.Get(1115201184), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115556067), StringTable.Get(1115125325), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115555976), StringTable.Get(1115556028), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115556170), StringTable.Get(1115556210), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115556111), StringTable.Get(1115259394), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115556145), StringTable.Get(1115157265), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115618448), StringTable.Get(1115160409), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115556131), StringTable.Get(1115556298), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115556335), StringTable.Get(1115556242), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115618508), StringTable.Get(1115264904), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115556275), StringTable.Get(1115559515), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115559543), StringTable.Get(1115559454), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115559476), StringTable.Get(1115559644), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115559667), StringTable.Get(1115559581), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115559607), StringTable.Get(1115559762), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115559786), StringTable.Get(1115559697), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115559729), StringTable.Get(1115559896), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115618702), StringTable.Get(1115041839), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115618750), StringTable.Get(1115041156), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115618734), StringTable.Get(1115559923), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115617886), StringTable.Get(1115045969), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115617870), StringTable.Get(1115201300), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115617904), StringTable.Get(1115559817), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115617890), StringTable.Get(1115141841), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115617812), StringTable.Get(1115559848), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115617798), StringTable.Get(1115558976), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115617832), StringTable.Get(1115558941), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115618010), StringTable.Get(1115054124), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115617994), StringTable.Get(1115054312), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115618042), StringTable.Get(1115135606), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115618026), StringTable.Get(1115141688), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115617946), StringTable.Get(1115558966), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115617930), StringTable.Get(1115128095), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115559118), StringTable.Get(1115205101), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115559166), StringTable.Get(1115559150), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115559054), StringTable.Get(1115559103), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115559249), StringTable.Get(1115192809), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115559234), StringTable.Get(1115205042), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115559282), StringTable.Get(1115559266), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115559174), StringTable.Get(1115165489), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115559222), StringTable.Get(1115559206), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115559423), StringTable.Get(1115216821), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115559407), StringTable.Get(1115162228), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115618142), StringTable.Get(1115284321), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115618112), StringTable.Get(1115284272), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115559327), StringTable.Get(1115284478), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115559297), StringTable.Get(1115284412), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115617978), StringTable.Get(1115274596), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115617964), StringTable.Get(1115559347), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115558480), StringTable.Get(1115558466), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115558502), StringTable.Get(1115558421), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115558448), StringTable.Get(1115274510), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115618162), StringTable.Get(1115080763), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115558618), StringTable.Get(1115033348), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115558603), StringTable.Get(1115033536), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115558652), StringTable.Get(1115033485), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115618556), StringTable.Get(1115091566), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115618542), StringTable.Get(1115091669), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115558637), StringTable.Get(1115558544), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115558584), StringTable.Get(1115558573), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115558733), StringTable.Get(1115558771), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115618054), StringTable.Get(1115558667), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115618103), StringTable.Get(1115558711), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115558859), StringTable.Get(1115558909), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115618264), StringTable.Get(1115558884), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115618150), StringTable.Get(1115558797), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115618070), StringTable.Get(1115558824), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115618248), StringTable.Get(1115557971), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115558008), StringTable.Get(1115557992), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115557904), StringTable.Get(1115557888), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115557932), StringTable.Get(1115558108), 416);
		this.AddBasicRow(this.statisticsTable, StringTable.Get(1115558132), StringTable.Get(1115558116), 416);

		// cashTable gets 22 rows through AddBasicRow. Integers mostly rise from 510 to 529, but
		// 525 appears three times and 526, 529 and 533 recur out of order near the end.
		this.AddBasicRow(this.cashTable, StringTable.Get(1115366410), StringTable.Get(1115558019), 510);
		this.AddBasicRow(this.cashTable, StringTable.Get(1115558051), StringTable.Get(1115558239), 517);
		this.AddBasicRow(this.cashTable, StringTable.Get(1115558212), StringTable.Get(1115558263), 518);
		this.AddBasicRow(this.cashTable, StringTable.Get(1115558154), StringTable.Get(1114832815), 519);
		this.AddBasicRow(this.cashTable, StringTable.Get(1115558206), StringTable.Get(1114966609), 520);
		this.AddBasicRow(this.cashTable, StringTable.Get(1115618636), StringTable.Get(1115017152), 521);
		this.AddBasicRow(this.cashTable, StringTable.Get(1115618672), StringTable.Get(1115018966), 522);
		this.AddBasicRow(this.cashTable, StringTable.Get(1115618661), StringTable.Get(1115558177), 523);
		this.AddBasicRow(this.cashTable, StringTable.Get(1115558346), StringTable.Get(1115558398), 524);
		this.AddBasicRow(this.cashTable, StringTable.Get(1115558282), StringTable.Get(1115558332), 525);
		this.AddBasicRow(this.cashTable, StringTable.Get(1115558318), StringTable.Get(1115561552), 525);
		this.AddBasicRow(this.cashTable, StringTable.Get(1114796893), StringTable.Get(1115561538), 525);
		this.AddBasicRow(this.cashTable, StringTable.Get(1115561492), StringTable.Get(1114934304), 527);
		this.AddBasicRow(this.cashTable, StringTable.Get(1115561474), StringTable.Get(1114902097), 528);
		this.AddBasicRow(this.cashTable, StringTable.Get(1115561521), StringTable.Get(1115015445), 529);
		this.AddBasicRow(this.cashTable, StringTable.Get(1114902077), StringTable.Get(1114941578), 529);
		this.AddBasicRow(this.cashTable, StringTable.Get(1115355828), StringTable.Get(1115561509), 533);
		this.AddBasicRow(this.cashTable, StringTable.Get(1115561724), StringTable.Get(1115561696), 526);
		this.AddBasicRow(this.cashTable, StringTable.Get(1114879333), StringTable.Get(1115561610), 526);
		this.AddBasicRow(this.cashTable, StringTable.Get(1115516010), StringTable.Get(1115561644), 533);
		this.AddBasicRow(this.cashTable, StringTable.Get(1115618296), StringTable.Get(1115561805), 526);
		this.AddBasicRow(this.cashTable, StringTable.Get(1115561836), StringTable.Get(1115561758), 529);

		// closingTable gets eleven rows with integers from 534 to 546. 535 is shared by the second
		// and third rows, and 540, 542 and 543 are not used.
		this.AddBasicRow(this.closingTable, StringTable.Get(1115561780), StringTable.Get(1115561763), 534);
		this.AddBasicRow(this.closingTable, StringTable.Get(1115618437), StringTable.Get(1115561932), 535);
		this.AddBasicRow(this.closingTable, StringTable.Get(1115618487), StringTable.Get(1115561960), 535);
		this.AddBasicRow(this.closingTable, StringTable.Get(1115561876), StringTable.Get(1115561862), 536);
		this.AddBasicRow(this.closingTable, StringTable.Get(1115618649), StringTable.Get(1115561890), 537);
		this.AddBasicRow(this.closingTable, StringTable.Get(1115561039), StringTable.Get(1115561074), 538);
		this.AddBasicRow(this.closingTable, StringTable.Get(1115560991), StringTable.Get(1115560961), 539);
		this.AddBasicRow(this.closingTable, StringTable.Get(1115561005), StringTable.Get(1115561181), 541);
		this.AddBasicRow(this.closingTable, StringTable.Get(1115561159), StringTable.Get(1115561194), 544);
		this.AddBasicRow(this.closingTable, StringTable.Get(1115561111), StringTable.Get(1115561093), 545);
		this.AddBasicRow(this.closingTable, StringTable.Get(1115561127), StringTable.Get(1115561291), 546);

		// Grid names do not match the tables they show. summaryGrid shows sales, detailGrid shows
		// cash, remarksGrid shows closing, linksGrid shows wholesale, auditGrid shows warehouse,
		// accountsGrid shows returns, contactsGrid shows accounting, regionsGrid shows channels
		// and unitsGrid shows settings. These must be set after all rows are added so each grid
		// binds to the filled table instance created in this call.
		this.summaryGrid.DataSource = this.salesTable;
		this.detailGrid.DataSource = this.cashTable;
		this.remarksGrid.DataSource = this.closingTable;
		this.linksGrid.DataSource = this.wholesaleTable;
		this.auditGrid.DataSource = this.warehouseTable;
		this.accountsGrid.DataSource = this.returnsTable;
		this.contactsGrid.DataSource = this.accountingTable;
		this.regionsGrid.DataSource = this.channelsTable;
		this.unitsGrid.DataSource = this.settingsTable;

		// Called after every DataSource assignment above, so by this point each of the nine grids
		// already holds a table built in this call rather than one from the previous call.
		this.RefreshGridSource();
	}
	#endregion
	/// <summary>
	/// Nine-column table filled with 13 AddDefaultRow rows; only its last key gets a flag row.
	/// </summary>
	private System.Data.DataTable accountingTable;
	/// <summary>
	/// Four-column table with 22 AddBasicRow rows and no flag rows.
	/// </summary>
	private System.Data.DataTable cashTable;
	/// <summary>
	/// Four-column table with eleven AddBasicRow rows whose integers lie between 534 and 546.
	/// </summary>
	private System.Data.DataTable closingTable;
	/// <summary>
	/// Four-column table with ten AddBasicRow rows. Along with statisticsTable and spareTable, it
	/// is one of the three tables that PopulateTables builds but does not assign as any grid's
	/// DataSource.
	/// </summary>
	private System.Data.DataTable reportsTable;
	/// <summary>
	/// Nine-column table with four rows, integers 150 to 153, and one flag row for its last key.
	/// </summary>
	private System.Data.DataTable returnsTable;
	/// <summary>
	/// Nine-column table with 26 rows from two helpers. 21 of its keys always get flag rows, and
	/// its first key gets one only for the Standard or Discount licence level.
	/// </summary>
	private System.Data.DataTable salesTable;
	/// <summary>
	/// Nine-column table with 14 AddDefaultRow rows, eight of whose keys get flag rows.
	/// </summary>
	private System.Data.DataTable settingsTable;
	/// <summary>
	/// Recreated with the nine-column schema on every PopulateTables call and left without rows by
	/// that method.
	/// </summary>
	private System.Data.DataTable spareTable;
	/// <summary>
	/// Four-column table and the largest of the twelve, with 89 AddBasicRow rows and no flag rows.
	/// </summary>
	private System.Data.DataTable statisticsTable;
	/// <summary>
	/// Nine-column table with 34 rows; the 27 from the eighth onward each get a flag row.
	/// </summary>
	private System.Data.DataTable warehouseTable;
	/// <summary>
	/// Nine-column table with 14 rows; only the last ten get flag rows.
	/// </summary>
	private System.Data.DataTable wholesaleTable;
}
