/*
 * Builds a batch of insert, update and delete commands on a shared RecordWriter3 from the form's
 * editors and in-memory DataTables, and handles the form's buttons and detail grid events. The
 * save methods share one pattern: query the stored rows for the trimmed title through dataAccess,
 * queue a delete for each stored id missing from the matching in-memory table, then walk the
 * in-memory rows and choose a command from the row's status column. The grid handlers write those
 * status values into rows as the user edits them. Keys are built by joining
 * AppSettings.OfficeCode, the trimmed title and row values, often with DateTime.Now ticks, so many
 * keys change on every save. CollectPendingChanges ends by calling RekeyLinkedRecords unless
 * skipLoad is set.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;

/// <summary>
///		กำหนดสินค้า
/// </summary>
public sealed partial class RecordEditorForm : DevExpress.XtraEditors.XtraForm 
{
	/// <summary>
	/// Queues the header command first, then brings the stored lines into line with lineTable.
	/// Returns 0 on every path. When the query's result is above zero, the method stops right after
	/// the header command, and no line deletes or line inserts are queued.
	/// </summary>
	private int SaveRecord( ref RecordWriter3 writer )
	{
		string key		= string.Empty ;
		string status	= string.Empty ;
		// rows refers to the lineTable field itself, since DataTable is a reference type, so the
		// comparison below sees the grid's current rows.
		DataTable rows	= lineTable ;

		status 		= string.Empty ;
		key			= string.Empty ;

		// The line loop later resets this counter to 0. This increment lasts only when the method
		// returns before that loop runs.
		maxLineId++ ;

		if( keyEdit.Text.Equals( string.Empty ) == true )
		{
			// An empty keyEdit selects the insert path. For example, with OfficeCode "01" and
			// title "ABC", the key is "01", the joining text, "ABC", the joining text, the current
			// tick count, then the text from ains(1114771656).
			key = ( AppSettings.OfficeCode + StringTable.ains(1114678098) + titleEdit.Text.Trim() + StringTable.ains(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.ains(1114771656) ) ;

			writer.Begin( RecordWriter3.BatchAction.Insert , StringTable.ains(1114747711) ) ;
			writer.SetValue( StringTable.ains(1114679833) , key ) ;
			writer.SetValue( StringTable.ains(1114663675) , titleEdit.Text.Trim() ) ;
			writer.SetValue( StringTable.ains(1114663655) , modeCombo.EditValue.ToString() ) ;
			writer.SetValue( StringTable.ains(1114770329) , quantityEdit.EditValue ) ;
			writer.SetValue( StringTable.ains(1114770324) , 1 ) ;
			// Detail text that is blank or whitespace-only is stored as DBNull. Any other text is
			// stored untrimmed, exactly as typed.
			if( detailEdit.Text.Trim().Equals( String.Empty ) == false )
			{
				writer.SetValue( StringTable.ains(1114663625) , detailEdit.Text ) ;
			}
			else
			{
				writer.SetValue( StringTable.ains(1114663625) , DBNull.Value ) ;
			}
			writer.SetValue( StringTable.ains(1114770309) , ReferenceText.EditValue ) ;
			writer.SetValue( StringTable.ains(1114770358) , discountEdit.EditValue ) ;
			writer.SetValue( StringTable.ains(1114682231) , StringTable.ains(1114675178) ) ;
			writer.SetValue( StringTable.ains(1114681700) , DateTime.Now ) ;
			writer.EndCommand() ;
		}
		else
		{
			// The update path also writes a freshly built key into the key column. The stored
			// header key is therefore replaced on every save, while the row is still found through
			// the WHERE on codeEdit.Text.
			key = ( AppSettings.OfficeCode + StringTable.ains(1114678098) + titleEdit.Text.Trim() + StringTable.ains(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.ains(1114771656) ) ;

			writer.Begin( RecordWriter3.BatchAction.Update , StringTable.ains(1114747711) ) ;
			writer.SetValue( StringTable.ains(1114663675) , titleEdit.Text.Trim() ) ;
			writer.SetValue( StringTable.ains(1114679833) , key ) ;
			writer.SetValue( StringTable.ains(1114663655) , modeCombo.EditValue.ToString() ) ;
			writer.SetValue( StringTable.ains(1114770329) , quantityEdit.EditValue ) ;
			writer.SetValue( StringTable.ains(1114770324) , 1 ) ;
			if( detailEdit.Text.Trim().Equals( String.Empty ) == false )
			{
				writer.SetValue( StringTable.ains(1114663625) , detailEdit.Text ) ;
			}
			else
			{
				writer.SetValue( StringTable.ains(1114663625) , DBNull.Value ) ;
			}
			writer.SetValue( StringTable.ains(1114770309) , ReferenceText.EditValue ) ;
			writer.SetValue( StringTable.ains(1114770358) , discountEdit.EditValue ) ;
			writer.SetValue( StringTable.ains(1114682231) , StringTable.ains(1114675178) ) ;
			writer.SetValue( StringTable.ains(1114681700) , DateTime.Now ) ;
			// The row to update is matched by codeEdit.Text, not by the key just built above.
			writer.AddWhere( StringTable.ains(1114679833) , StringTable.ains(1114673589) , codeEdit.Text , string.Empty ) ;
			writer.EndCommand() ;
		}

		// Reads the stored rows for the trimmed title from the same table the header was written
		// to. This result is what the delete pass compares against lineTable.
		dataAccess.SetSql( StringTable.ains(1114771649) ) ;
		dataAccess.AddParameter( StringTable.ains(1114773181) , titleEdit.Text.Trim() ) ;

		DataTable existing = null ;
		if( dataAccess.Query( StringTable.ains(1114747711) , ref existing , true ) > 0 )
		{
			return 0 ;
		}

		// A null result skips the delete pass and goes straight to the line loop.
		if( existing != null )
		{
			// - เมื่อพบแถวในตารางจริง แต่ไม่พบในตารางใหม่ ให้ลบทิ้ง -

			foreach( DataRow existingRow in existing.Rows )
			{
				string existingId = ValueConverter.ToText( existingRow[StringTable.ains(1114679833)] ) ;
				// A result other than -1 means the stored id is still present in lineTable, so
				// that row is kept. Every stored id that is not found gets a Delete command.
				if( ValueConverter.FindRowIndex( rows , StringTable.ains(1114679833) , existingId ) != -1 )
				{
					continue ;
				}

				writer.Begin( RecordWriter3.BatchAction.Delete , StringTable.ains(1114747711) ) ;
				writer.AddWhere( StringTable.ains(1114679833) , StringTable.ains(1114673589) , existingId , string.Empty ) ;
				writer.EndCommand() ;
			}
		}

		// With no lineTable, only the header command and any deletes are queued.
		if( rows == null )
		{
			return 0 ;
		}

		// The counter restarts so each line's key ends with its position in lineTable. Every row
		// is counted, whatever its status. For example, the third row gets suffix "3" even when
		// the first two rows are unchanged.
		maxLineId = 0 ;

		foreach( DataRow row in rows.Rows )
		{
			status			= ValueConverter.ToText( row[StringTable.ains(1114638846)] ) ;
			maxLineId++ ;

			// This status value is the one OnCellValueChanged writes into rows that have no id
			// yet, so these rows are inserted with a new key.
			if( status.Equals( StringTable.ains(1114642196) ) == true )
			{
				key = ( AppSettings.OfficeCode + StringTable.ains(1114678098) + titleEdit.Text.Trim() + StringTable.ains(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.ains(1114678098) + (maxLineId).ToString() ) ;

				writer.Begin( RecordWriter3.BatchAction.Insert , StringTable.ains(1114747711) ) ;
				writer.SetValue( StringTable.ains(1114679833) , key ) ;
				writer.SetValue( StringTable.ains(1114663675) , titleEdit.Text.Trim() ) ;
				writer.SetValue( StringTable.ains(1114663655) , ValueConverter.ToText( row[StringTable.ains(1114663655)] ) ) ;
				writer.SetValue( StringTable.ains(1114770329) , ValueConverter.ToInt( row[StringTable.ains(1114770329)] ) ) ;
				// A blank detail on an inserted line leaves the detail column out of the command
				// entirely. The update branch writes DBNull in that case instead.
				if( ValueConverter.ToText( row[StringTable.ains(1114663625)] ).Trim().Equals( String.Empty ) == false )
				{
					writer.SetValue( StringTable.ains(1114663625) , ValueConverter.ToText( row[StringTable.ains(1114663625)] ) ) ;
				}
				writer.SetValue( StringTable.ains(1114770324) , ValueConverter.ToDecimal( row[StringTable.ains(1114770324)] ) );
				writer.SetValue( StringTable.ains(1114770309) , ValueConverter.ToDecimal( row[StringTable.ains(1114770309)] ) ) ;
				writer.SetValue( StringTable.ains(1114770358) , ValueConverter.ToDecimal( row[StringTable.ains(1114770358)] ) ) ;
				// Line rows get the text from ains(1114675130) in this column, while the header
				// gets ains(1114675178).
				writer.SetValue( StringTable.ains(1114682231) , StringTable.ains(1114675130) ) ;
				writer.SetValue( StringTable.ains(1114681700) , DateTime.Now ) ;
				writer.EndCommand() ;
				continue ;
			}
			else if( status.Equals( StringTable.ains(1114642200) ) == true )
			{
				key = ( AppSettings.OfficeCode + StringTable.ains(1114678098) + titleEdit.Text.Trim() + StringTable.ains(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.ains(1114678098) + (maxLineId).ToString() ) ;

				writer.Begin( RecordWriter3.BatchAction.Update , StringTable.ains(1114747711) ) ;
				writer.SetValue( StringTable.ains(1114679833) , key ) ;
				writer.SetValue( StringTable.ains(1114663675) , titleEdit.Text.Trim() ) ;
				writer.SetValue( StringTable.ains(1114663655) , ValueConverter.ToText( row[StringTable.ains(1114663655)] ) ) ;
				writer.SetValue( StringTable.ains(1114770329) , ValueConverter.ToInt( row[StringTable.ains(1114770329)] ) ) ;
				writer.SetValue( StringTable.ains(1114770324) , ValueConverter.ToDecimal( row[StringTable.ains(1114770324)] ) );
				if( ValueConverter.ToText( row[StringTable.ains(1114663625)] ).Trim().Equals( String.Empty ) == false )
				{
					writer.SetValue( StringTable.ains(1114663625) , ValueConverter.ToText( row[StringTable.ains(1114663625)] ) ) ;
				}
				else
				{
                    writer.SetValue(StringTable.ains(1114663625), DBNull.Value);
				}
				writer.SetValue( StringTable.ains(1114770309) , ValueConverter.ToDecimal( row[StringTable.ains(1114770309)] ) ) ;
				writer.SetValue( StringTable.ains(1114770358) , ValueConverter.ToDecimal( row[StringTable.ains(1114770358)] ) ) ;
				writer.SetValue( StringTable.ains(1114682231) , StringTable.ains(1114675130) ) ;
				writer.SetValue( StringTable.ains(1114681700) , DateTime.Now ) ;
				writer.AddWhere( StringTable.ains(1114679833) , StringTable.ains(1114673589) , ValueConverter.ToText( row[StringTable.ains(1114679833)] ) , string.Empty ) ;
				writer.EndCommand() ;
				continue ;
			}
			else if( status.Equals( StringTable.ains(1114641560) ) == true )
			{
				key = ( AppSettings.OfficeCode + StringTable.ains(1114678098) + titleEdit.Text.Trim() + StringTable.ains(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.ains(1114678098) + (maxLineId).ToString() ) ;

				writer.Begin( RecordWriter3.BatchAction.Update , StringTable.ains(1114747711) ) ;
				writer.SetValue( StringTable.ains(1114679833) , key ) ;
				writer.AddWhere( StringTable.ains(1114679833) , StringTable.ains(1114673589) , ValueConverter.ToText( row[StringTable.ains(1114679833)] ) , string.Empty ) ;
				writer.EndCommand() ;
				continue ;
			}
		}

		return 0 ;
	}

	/// <summary>
	/// Runs only when the title differs from currentCode. It loads rows in tableName linked to the
	/// old code and queues one update per row that replaces its key with one built from the new
	/// title. Returns -1 when the query's result is above zero; otherwise returns 0, including when
	/// the title is unchanged and nothing is queued.
	/// </summary>
	private int RekeyLinkedRecords( ref RecordWriter3 writer , string tableName )
	{
		string key		= string.Empty ;
		string type		= string.Empty ;
		string refCode	= string.Empty ;
		string rowId	= string.Empty ;
		int result		= -1 ;
		string query	= string.Empty ;

		rowId 			= string.Empty ;
		result 			= -1 ;

		// string.Equals here is ordinal and case-sensitive, so a change in letter case alone also
		// triggers re-keying.
		if( titleEdit.Text.Trim().Equals( currentCode ) == false )
		{
			query = StringTable.ains(1114771716) ;
			if( tableName.Trim().Equals( StringTable.ains(1114640806) ) == true )
			{
				query = StringTable.ains(1114771636) ;
			}

			// This assigns a new QueryRunner to the form's dataAccess field, so any later use of
			// dataAccess goes through this new instance.
			dataAccess = new QueryRunner( ConfigValues.Session ) ;
			dataAccess.SetSql( query ) ;
			dataAccess.AddParameter( StringTable.ains(1114667153) , currentCode ) ;
			dataAccess.AddParameter( StringTable.ains(1114771903) , tableName ) ;

			DataTable found = null ;
			if( dataAccess.Query( StringTable.ains(1114747687) , ref found , true ) > 0 )
			{
				return result ;
			}

			maxLineId = 0 ;
			// maxLineId counts the rows read here and is left at that count afterwards.
			foreach( DataRow row in found.Rows )
			{
				maxLineId++ ;

				rowId			= ValueConverter.ToText( row[StringTable.ains(1114644440)] ) ;
				type			= ValueConverter.ToText( row[StringTable.ains(1114771872)] ) ;
				refCode			= ValueConverter.ToText( row[StringTable.ains(1114663403)] ) ;
				decimal order	= ValueConverter.ToDecimal( row[StringTable.ains(1114775133)] ) ;
				decimal amount	= ValueConverter.ToDecimal( row[StringTable.ains(1114775113)] ) ;

				// key is not reset inside the loop. A row whose type matches none of the three
				// values reuses the key built for the previous row, or the empty string if it is
				// the first row.
				if( type.Equals( StringTable.ains(1114674986) ) )
				{
					// These three key shapes are the same ones CollectPendingChanges builds for
					// the same type values, so re-keyed rows keep the layout that a later save
					// would produce.
					key = ( AppSettings.OfficeCode + StringTable.ains(1114678098) + titleEdit.Text.Trim() + StringTable.ains(1114775161) + refCode ) ;
				}
				else if( type.Equals( StringTable.ains(1114675122) ) )
				{
					key = ( AppSettings.OfficeCode + StringTable.ains(1114678098) + titleEdit.Text.Trim() + StringTable.ains(1114775155) + order.ToString() + StringTable.ains(1114678098) + refCode ) ;
				}
				else if( type.Equals( StringTable.ains(1114675074) ) )
				{
					// Only this type adds the tick count, so its key differs each time it is
					// rebuilt.
					key = ( AppSettings.OfficeCode + StringTable.ains(1114678098) + titleEdit.Text.Trim() + StringTable.ains(1114775149) + amount.ToString( StringTable.ains(1114775143) ) + StringTable.ains(1114678098) + refCode + StringTable.ains(1114678098) + (DateTime.Now ).Ticks.ToString() ) ;
				}

				writer.Begin( RecordWriter3.BatchAction.Update , StringTable.ains(1114747687) ) ;
				writer.SetValue( StringTable.ains(1114644440) , key ) ;
				// The same column holds both the new key and the old rowId. The WHERE uses the
				// value read before this command, so the right row is changed.
				writer.AddWhere( StringTable.ains(1114644440) , StringTable.ains(1114673589) , rowId , string.Empty ) ;
				writer.EndCommand() ;

			}
		}

		result = 0 ;
		return result ;
	}

	/// <summary>
	/// tableName picks one of three in-memory tables. For any other name, table stays null and the
	/// method returns after the delete pass. Unlike SaveRecord, rows whose status is neither new
	/// nor edited still get their key rewritten. Returns 0 on every path.
	/// </summary>
	private int SaveTable( ref RecordWriter3 writer , string tableName )
	{
		DataTable table = null ;

		if( tableName.Equals( StringTable.ains(1114684731) ) == true ) table = itemRows ;
		else if( tableName.Equals( StringTable.ains(1114770109) ) == true ) table = itemTable ;
		else if( tableName.Equals( StringTable.ains(1114770103) ) == true ) table = componentTable ;

		string key		= string.Empty ;
		string status	= string.Empty ;
		string subCode	= string.Empty ;

		status 		= string.Empty ;
		key			= string.Empty ;
		subCode		= string.Empty ;

		// The stored rows are filtered by both the title and tableName, so the delete pass only
		// removes rows of this one table kind.
		dataAccess.SetSql( StringTable.ains(1114775059) ) ;
		dataAccess.AddParameter( StringTable.ains(1114773181) , titleEdit.Text.Trim() ) ;
		dataAccess.AddParameter( StringTable.ains(1114667188) , tableName ) ;

		DataTable existing = null ;
		if( dataAccess.Query( StringTable.ains(1114747848) , ref existing , true ) > 0 )
		{
			return 0 ;
		}

		if( existing != null )
		{
			// - เมื่อพบแถวในตารางจริง แต่ไม่พบในตารางใหม่ ให้ลบรายการทิ้ง -

			foreach( DataRow existingRow in existing.Rows )
			{
				string existingId	= ValueConverter.ToText( existingRow[StringTable.ains(1114679833)] ) ;
				if( ValueConverter.FindRowIndex( table , StringTable.ains(1114679833) , existingId ) != -1 )
				{
					continue ;
				}

				writer.Begin( RecordWriter3.BatchAction.Delete , StringTable.ains(1114747848) ) ;
				writer.AddWhere( StringTable.ains(1114679833) , StringTable.ains(1114673589) , existingId , string.Empty ) ;
				writer.EndCommand() ;
			}
		}

		if( table == null )
		{
			return 0 ;
		}

		// rowKeyCounter restarts on each call and counts every row. Keys are numbered by position
		// within this one table.
		rowKeyCounter = 0 ;

		foreach( DataRow row in table.Rows )
		{
			status		= ValueConverter.ToText( row[StringTable.ains(1114638846)] ) ;
			subCode		= ValueConverter.ToText( row[StringTable.ains(1114773296)] ) ;

			rowKeyCounter++ ;

			if( status.Equals( StringTable.ains(1114642196) ) == true )
			{
				// For example, the second row with subCode "S1" gets OfficeCode, the title,
				// tableName, "S1", the current ticks and "2", with the joining text between each
				// part.
				key = ( AppSettings.OfficeCode + StringTable.ains(1114678098) + titleEdit.Text.Trim() + StringTable.ains(1114678098) + tableName + StringTable.ains(1114678098) + subCode + StringTable.ains(1114678098) + (DateTime.Now).Ticks.ToString() + StringTable.ains(1114678098) + (rowKeyCounter).ToString() ) ;

				writer.Begin( RecordWriter3.BatchAction.Insert , StringTable.ains(1114747848) ) ;
				writer.SetValue( StringTable.ains(1114679833) , key ) ;
				writer.SetValue( StringTable.ains(1114663675) , titleEdit.Text.Trim() ) ;
				writer.SetValue( StringTable.ains(1114773296) , ValueConverter.ToText( row[StringTable.ains(1114773296)] ) ) ;
				writer.SetValue( StringTable.ains(1114698715) , ValueConverter.ToDecimal( row[StringTable.ains(1114698715)] ) ) ;
				writer.SetValue( StringTable.ains(1114663655) , ValueConverter.ToText( row[StringTable.ains(1114663655)] ) ) ;
				writer.SetValue( StringTable.ains(1114663786) , ValueConverter.ToDecimal( row[StringTable.ains(1114663786)] ) ) ;
				writer.SetValue( StringTable.ains(1114637804) , ValueConverter.ToDecimal( row[StringTable.ains(1114637804)] ) ) ;
				writer.SetValue( StringTable.ains(1114681700) , DateTime.Now ) ;
				writer.SetValue( StringTable.ains(1114700248) , tableName ) ;
				writer.EndCommand() ;

				continue ;
			}

			if( status.Equals( StringTable.ains(1114642200) ) == true )
			{
				key = ( AppSettings.OfficeCode + StringTable.ains(1114678098) + titleEdit.Text.Trim() + StringTable.ains(1114678098) + tableName + StringTable.ains(1114678098) + subCode + StringTable.ains(1114678098) + (DateTime.Now).Ticks.ToString() + StringTable.ains(1114678098) + (rowKeyCounter).ToString() ) ;
				// status is reused here to hold the row's current id, which the WHERE below
				// matches on.
				status = ValueConverter.ToText( row[StringTable.ains(1114679833)] ) ;

				writer.Begin( RecordWriter3.BatchAction.Update , StringTable.ains(1114747848) ) ;
				writer.SetValue( StringTable.ains(1114679833) , key ) ;
				writer.SetValue( StringTable.ains(1114663675) , titleEdit.Text.Trim() ) ;
				writer.SetValue( StringTable.ains(1114773296) , ValueConverter.ToText( row[StringTable.ains(1114773296)] ) ) ;
				writer.SetValue( StringTable.ains(1114698715) , ValueConverter.ToDecimal( row[StringTable.ains(1114698715)] ) ) ;
				writer.SetValue( StringTable.ains(1114663655) , ValueConverter.ToText( row[StringTable.ains(1114663655)] ) ) ;
				writer.SetValue( StringTable.ains(1114663786) , ValueConverter.ToDecimal( row[StringTable.ains(1114663786)] ) ) ;
				writer.SetValue( StringTable.ains(1114637804) , ValueConverter.ToDecimal( row[StringTable.ains(1114637804)] ) ) ;
				writer.SetValue( StringTable.ains(1114681700) , DateTime.Now ) ;
				writer.SetValue( StringTable.ains(1114700248) , tableName ) ;
				writer.AddWhere( StringTable.ains(1114679833) , StringTable.ains(1114673589) , status , string.Empty ) ;
				writer.EndCommand() ;

				continue ;
			}

			// This is reached by every row that is neither new nor edited, including unchanged
			// rows. Because the tick count changes, their stored keys are replaced on every save.
			key = ( AppSettings.OfficeCode + StringTable.ains(1114678098) + titleEdit.Text.Trim() + StringTable.ains(1114678098) + tableName + StringTable.ains(1114678098) + subCode + StringTable.ains(1114678098) + (DateTime.Now).Ticks.ToString() + StringTable.ains(1114678098) + (rowKeyCounter).ToString() ) ;
			status = ValueConverter.ToText( row[StringTable.ains(1114679833)] ) ;

			writer.Begin( RecordWriter3.BatchAction.Update , StringTable.ains(1114747848) ) ;
			writer.SetValue( StringTable.ains(1114679833) , key ) ;
			writer.AddWhere( StringTable.ains(1114679833) , StringTable.ains(1114673589) , status , string.Empty ) ;
			writer.EndCommand() ;
		}

		return 0 ;
	}

	/// <summary>
	/// Syncs three in-memory tables into the table named by ains(1114747687), using a type column
	/// to tell their rows apart. Stored rows are deleted per type only when missing from that
	/// type's table; rows of any other type are left alone. New and edited rows are then inserted
	/// or updated. Finally RekeyLinkedRecords runs unless skipLoad is true. Returns 0 on every
	/// path.
	/// </summary>
	private int CollectPendingChanges( ref RecordWriter3 writer )
	{
		string key		= string.Empty ;
		string newKey	= string.Empty ;
		string status	= string.Empty ;

		newKey 		= string.Empty ;
		key			= string.Empty ;

		// The stored rows come from the query ains(1114775238) filtered by title. Each returned
		// row's type value decides which in-memory table its id is looked up in.
		dataAccess.SetSql( StringTable.ains(1114775238) ) ;
		dataAccess.AddParameter( StringTable.ains(1114773181) , titleEdit.Text.Trim() ) ;

		DataTable existing = null ;
		if( dataAccess.Query( StringTable.ains(1114747848) , ref existing , true ) > 0 )
		{
			return 0 ;
		}

		string existingType, existingId;

		if( existing != null )
		{
			// - เมื่อพบแถวในตารางจริง แต่ไม่พบในตารางใหม่ ให้ลบรายการทิ้ง -

			foreach( DataRow existingRow in existing.Rows )
			{
				existingType = ValueConverter.ToText( existingRow[StringTable.ains(1114773251)] ) ;
				existingId = ValueConverter.ToText( existingRow[StringTable.ains(1114679833)] ) ;
				// This type value pairs with firstDetailTable, the next with secondDetailTable,
				// and the last with thirdDetailTable. The same values are written into the type
				// column on insert below.
				if( existingType.Equals( StringTable.ains(1114675122) ) == true )
				{
					if( ValueConverter.FindRowIndex( firstDetailTable , StringTable.ains(1114679833) , existingId ) == -1 )
					{
						writer.Begin( RecordWriter3.BatchAction.Delete , StringTable.ains(1114747687) ) ;
						writer.AddWhere( StringTable.ains(1114679833) , StringTable.ains(1114673589) , existingId , string.Empty ) ;
						writer.EndCommand() ;
					}
				}
				else if( existingType.Equals( StringTable.ains(1114675074) ) == true )
				{
					if( ValueConverter.FindRowIndex( secondDetailTable , StringTable.ains(1114679833) , existingId ) == -1 )
					{
						writer.Begin( RecordWriter3.BatchAction.Delete , StringTable.ains(1114747687) ) ;
						writer.AddWhere( StringTable.ains(1114679833) , StringTable.ains(1114673589) , existingId , string.Empty ) ;
						writer.EndCommand() ;
					}
				}
				else if( existingType.Equals( StringTable.ains(1114674986) ) == true )
				{
					if( ValueConverter.FindRowIndex( thirdDetailTable , StringTable.ains(1114679833) , existingId ) == -1 )
					{
						writer.Begin( RecordWriter3.BatchAction.Delete , StringTable.ains(1114747687) ) ;
						writer.AddWhere( StringTable.ains(1114679833) , StringTable.ains(1114673589) , existingId , string.Empty ) ;
						writer.EndCommand() ;
					}
				}
			}
		}

		// firstDetailTable, secondDetailTable and thirdDetailTable are used without null checks, so all three must
		// exist before this method runs.
		foreach( DataRow orderRow in firstDetailTable.Rows )
		{
			status			= ValueConverter.ToText( orderRow[StringTable.ains(1114638846)] ) ;
			// Only new and edited rows get a command in all three loops. Rows with any other
			// status are skipped.
			if( status.Equals( StringTable.ains(1114642196) ) == true )
			{
				maxLeftId++ ;
				// This key contains no tick count, so it stays stable across saves. For example,
				// title "ABC", number 3 and code "X" give OfficeCode, the joining text, "ABC", the
				// text from ains(1114775155), "3", the joining text, then "X". Two rows with the
				// same number and code get the same key.
				key = ( AppSettings.OfficeCode + StringTable.ains(1114678098) + titleEdit.Text.Trim() + StringTable.ains(1114775155) + ValueConverter.ToInt( orderRow[StringTable.ains(1114770262)] ).ToString() + StringTable.ains(1114678098) + ValueConverter.ToText( orderRow[StringTable.ains(1114663655)] ) ) ;

				writer.Begin( RecordWriter3.BatchAction.Insert , StringTable.ains(1114747687) ) ;
				writer.SetValue( StringTable.ains(1114679833) , key ) ;
				writer.SetValue( StringTable.ains(1114663675) , titleEdit.Text.Trim() ) ;
				writer.SetValue( StringTable.ains(1114663655) , ValueConverter.ToText( orderRow[StringTable.ains(1114663655)] ) ) ;
				writer.SetValue( StringTable.ains(1114770262) , ValueConverter.ToInt( orderRow[StringTable.ains(1114770262)] ) ) ;
				writer.SetValue( StringTable.ains(1114773251) , StringTable.ains(1114675122) ) ;
				writer.SetValue( StringTable.ains(1114770242) , ValueConverter.ToDecimal( orderRow[StringTable.ains(1114770242)] ) ) ;
				writer.SetValue( StringTable.ains(1114770291) , ValueConverter.ToDecimal( orderRow[StringTable.ains(1114770291)] ) ) ;
				writer.SetValue( StringTable.ains(1114681700) , DateTime.Now ) ;
				writer.EndCommand() ;
				
				continue ;
			}

			if( status.Equals( StringTable.ains(1114642200) ) == true )
			{
				newKey = ( AppSettings.OfficeCode + StringTable.ains(1114678098) + titleEdit.Text.Trim() + StringTable.ains(1114775155) + ValueConverter.ToInt( orderRow[StringTable.ains(1114770262)] ).ToString() + StringTable.ains(1114678098) + ValueConverter.ToText( orderRow[StringTable.ains(1114663655)] ) ) ;
				// key keeps the row's old id for the WHERE. newKey is the recomputed value written
				// into the key column.
				key		= ValueConverter.ToText( orderRow[StringTable.ains(1114679833)] ) ;

				writer.Begin( RecordWriter3.BatchAction.Update , StringTable.ains(1114747687) ) ;
				writer.SetValue( StringTable.ains(1114679833) , newKey ) ;
				writer.SetValue( StringTable.ains(1114663675) , titleEdit.Text.Trim() ) ;
				writer.SetValue( StringTable.ains(1114663655) , ValueConverter.ToText( orderRow[StringTable.ains(1114663655)] ) ) ;
				writer.SetValue( StringTable.ains(1114770262) , ValueConverter.ToInt( orderRow[StringTable.ains(1114770262)] ) ) ;
				writer.SetValue( StringTable.ains(1114773251) , StringTable.ains(1114675122) ) ;
				writer.SetValue( StringTable.ains(1114770242) , ValueConverter.ToDecimal( orderRow[StringTable.ains(1114770242)] ) ) ;
				writer.SetValue( StringTable.ains(1114770291) , ValueConverter.ToDecimal( orderRow[StringTable.ains(1114770291)] ) ) ;
				writer.SetValue( StringTable.ains(1114681700) , DateTime.Now ) ;
				writer.AddWhere( StringTable.ains(1114679833) , StringTable.ains(1114673589) , key , string.Empty ) ;
				writer.EndCommand() ;

				continue ;
			}
		}

		foreach( DataRow sampleRow in secondDetailTable.Rows )
		{
			status			= ValueConverter.ToText( sampleRow[StringTable.ains(1114638846)] ) ;
			if( status.Equals( StringTable.ains(1114642196) ) == true )
			{
				maxMiddleId++ ;
				// This key ends with the tick count, so rows of this type get a different key on
				// every insert or update. The amount is formatted with ains(1114775143), the same
				// format RekeyLinkedRecords uses.
				key = ( AppSettings.OfficeCode + StringTable.ains(1114678098) + titleEdit.Text.Trim() + StringTable.ains(1114775149) + ValueConverter.ToDecimal( sampleRow[StringTable.ains(1114770185)] ).ToString( StringTable.ains(1114775143) ) + StringTable.ains(1114678098) + ValueConverter.ToText( sampleRow[StringTable.ains(1114663655)] ) + StringTable.ains(1114678098) + DateTime.Now.Ticks.ToString() ) ;

				writer.Begin( RecordWriter3.BatchAction.Insert , StringTable.ains(1114747687) ) ;
				writer.SetValue( StringTable.ains(1114679833) , key ) ;
				writer.SetValue( StringTable.ains(1114663675) , titleEdit.Text.Trim() ) ;
				writer.SetValue( StringTable.ains(1114663655) , ValueConverter.ToText( sampleRow[StringTable.ains(1114663655)] ) ) ;
				writer.SetValue( StringTable.ains(1114770185) , ValueConverter.ToDecimal( sampleRow[StringTable.ains(1114770185)] ) ) ;
				writer.SetValue( StringTable.ains(1114773251) , StringTable.ains(1114675074) ) ;
				writer.SetValue( StringTable.ains(1114770242) , ValueConverter.ToDecimal( sampleRow[StringTable.ains(1114770242)] ) ) ;
				writer.SetValue( StringTable.ains(1114770291) , ValueConverter.ToDecimal( sampleRow[StringTable.ains(1114770291)] ) ) ;
				writer.SetValue( StringTable.ains(1114681700) , DateTime.Now ) ;
				writer.EndCommand() ;

				continue ;
			}

			if( status.Equals( StringTable.ains(1114642200) ) == true )
			{
				newKey = ( AppSettings.OfficeCode + StringTable.ains(1114678098) + titleEdit.Text.Trim() + StringTable.ains(1114775149) + ValueConverter.ToDecimal( sampleRow[StringTable.ains(1114770185)] ).ToString( StringTable.ains(1114775143) ) + StringTable.ains(1114678098) + ValueConverter.ToText( sampleRow[StringTable.ains(1114663655)] ) + StringTable.ains(1114678098) + DateTime.Now.Ticks.ToString() ) ;
				key		= ValueConverter.ToText( sampleRow[StringTable.ains(1114679833)] ) ;

				writer.Begin( RecordWriter3.BatchAction.Update , StringTable.ains(1114747687) ) ;
				writer.SetValue( StringTable.ains(1114679833) , newKey ) ;
				writer.SetValue( StringTable.ains(1114663675) , titleEdit.Text.Trim() ) ;
				writer.SetValue( StringTable.ains(1114663655) , ValueConverter.ToText( sampleRow[StringTable.ains(1114663655)] ) ) ;
				writer.SetValue( StringTable.ains(1114770185) , ValueConverter.ToDecimal( sampleRow[StringTable.ains(1114770185)] ) ) ;
				writer.SetValue( StringTable.ains(1114773251) , StringTable.ains(1114675074) ) ;
				writer.SetValue( StringTable.ains(1114770242) , ValueConverter.ToDecimal( sampleRow[StringTable.ains(1114770242)] ) ) ;
				writer.SetValue( StringTable.ains(1114770291) , ValueConverter.ToDecimal( sampleRow[StringTable.ains(1114770291)] ) ) ;
				writer.SetValue( StringTable.ains(1114681700) , DateTime.Now ) ;
				writer.AddWhere( StringTable.ains(1114679833) , StringTable.ains(1114673589) , key , string.Empty ) ;
				writer.EndCommand() ;

				continue ;
			}
		}

		foreach( DataRow itemRow in thirdDetailTable.Rows )
		{
			status			= ValueConverter.ToText( itemRow[StringTable.ains(1114638846)] ) ;
			if( status.Equals( StringTable.ains(1114642196) ) == true )
			{
				maxRightId++ ;
				// The key is only the title and the row's code, so two rows with the same code in
				// thirdDetailTable produce the same key.
				key = ( AppSettings.OfficeCode + StringTable.ains(1114678098) + titleEdit.Text.Trim() + StringTable.ains(1114775161) + ValueConverter.ToText( itemRow[StringTable.ains(1114663655)] ) ) ;

				writer.Begin( RecordWriter3.BatchAction.Insert , StringTable.ains(1114747687) ) ;
				writer.SetValue( StringTable.ains(1114679833) , key ) ;
				writer.SetValue( StringTable.ains(1114663675) , titleEdit.Text.Trim() ) ;
				writer.SetValue( StringTable.ains(1114663655) , ValueConverter.ToText( itemRow[StringTable.ains(1114663655)] ) ) ;
				writer.SetValue( StringTable.ains(1114773251) , StringTable.ains(1114674986) ) ;
				writer.SetValue( StringTable.ains(1114770242) , ValueConverter.ToDecimal( itemRow[StringTable.ains(1114770242)] ) ) ;
				writer.SetValue( StringTable.ains(1114770291) , ValueConverter.ToDecimal( itemRow[StringTable.ains(1114770291)] ) ) ;
				writer.SetValue( StringTable.ains(1114681700) , DateTime.Now ) ;
				writer.EndCommand() ;

				continue ;
			}

			if( status.Equals( StringTable.ains(1114642200) ) == true )
			{
				newKey = ( AppSettings.OfficeCode + StringTable.ains(1114678098) + titleEdit.Text.Trim() + StringTable.ains(1114775161) + ValueConverter.ToText( itemRow[StringTable.ains(1114663655)] ) ) ;
				key		= ValueConverter.ToText( itemRow[StringTable.ains(1114679833)] ) ;

				writer.Begin( RecordWriter3.BatchAction.Update , StringTable.ains(1114747687) ) ;
				writer.SetValue( StringTable.ains(1114679833) , newKey ) ;
				writer.SetValue( StringTable.ains(1114663675) , titleEdit.Text.Trim() ) ;
				writer.SetValue( StringTable.ains(1114663655) , ValueConverter.ToText( itemRow[StringTable.ains(1114663655)] ) ) ;
				writer.SetValue( StringTable.ains(1114773251) , StringTable.ains(1114674986) ) ;
				writer.SetValue( StringTable.ains(1114770242) , ValueConverter.ToDecimal( itemRow[StringTable.ains(1114770242)] ) ) ;
				writer.SetValue( StringTable.ains(1114770291) , ValueConverter.ToDecimal( itemRow[StringTable.ains(1114770291)] ) ) ;
				writer.SetValue( StringTable.ains(1114681700) , DateTime.Now ) ;
				writer.AddWhere( StringTable.ains(1114679833) , StringTable.ains(1114673589) , key , string.Empty ) ;
				writer.EndCommand() ;

				continue ;
			}
		}

		int result = 0;
		// The re-key call's -1 or 0 result is not used, so this method returns 0 either way.
		if( skipLoad == false )
		{
			RekeyLinkedRecords( ref writer , StringTable.ains(1114640806) ) ;
		}

		return result ;
	}

	/// <summary>
	/// This calls a parameterless SaveRecord, which is a different overload from the writer-taking
	/// method in this file.
	/// </summary>
	private void OnSaveClicked( object sender , EventArgs e )
	{
		SaveRecord();
		
	}

	private void OnCloseClicked( object sender , EventArgs e )
	{
		// ยกเลิก
		Close();
	}

	private void OnAddCategoryClicked( object sender , EventArgs e )
	{
		// The permission check happens first, and the dialog opens only when HasAccess returns
		// true.
		if( permissionChecker.HasAccess( StringTable.ains(1114775210) , PermissionChecker.AccessLevel.View , true ) == false )
		{
			return ;
		}

		// ShowDialog blocks until the dialog closes, so the combo refill below picks up any
		// category added in it.
		CategoryEditForm dialog = new CategoryEditForm() ;
		dialog.ShowDialog() ;
		appDataService.FillLfnCombo( categoryCombo ) ;
		OnDataChanged() ;
	}

	private void OnAddTypeClicked( object sender , EventArgs e )
	{
		// Same flow as the category button, but with the ains(1114775207) permission and
		// gradeCombo.
		if( permissionChecker.HasAccess( StringTable.ains(1114775207) , PermissionChecker.AccessLevel.View , true ) == false )
		{
			return ;
		}

		DetailDialog2 dialog = new DetailDialog2() ;
		dialog.ShowDialog() ;
		appDataService.FillLfrCombo( gradeCombo ) ;
		OnDataChanged() ;
	}

	private void OnShowReportClicked( object sender , EventArgs e )
	{
		ReportForm28 dialog = new ReportForm28() ;
		dialog.ShowDialog() ;
	}

	private void OnBrowseImageClicked( object sender , EventArgs e )
	{
		// เติม
		openFileDialog.FileName			= string.Empty ;
		openFileDialog.Title				= StringTable.ains(1114775380) ;
		openFileDialog.Multiselect			= false ;
		openFileDialog.Filter				= StringTable.ains(1114775423) ;
		openFileDialog.ShowDialog() ;

		if( openFileDialog.FileName.Trim().Equals( string.Empty ) == false )
		{
			ImageResizer resizer = new ImageResizer() ;
			string message = string.Empty ;

			// ResizeFile receives 300 along with the path, and the message it returns through the
			// out parameter is not read.
			photoEdit.Image				= resizer.ResizeFile( openFileDialog.FileName , 300 , out message ) ;
		}

		// OnDataChanged runs even when the dialog was cancelled.
		OnDataChanged() ;
	}

	private void OnClearImageClicked( object sender , EventArgs e )
	{
		// เลิกเติม
		photoEdit.Image				= null ;
		// The cleared image counts as a change, so OnDataChanged is raised.
		OnDataChanged() ;
	}

	private void OnDeleteClicked( object sender , EventArgs e )
	{
		// Nothing changes unless the user answers Yes.
		if( MessageBox.Show( string.Format(StringTable.ains(1114775396)) , AppInfo.Title , MessageBoxButtons.YesNo , MessageBoxIcon.Question ) == DialogResult.No )
		{
			return ;
		}
		// A record that was never saved has nothing to reload, so the form is only cleared.
		if( editMode == ValueConverter.EditMode.New )
		{
			ClearForm() ;
			return ;
		}

		// ClearForm empties currentCode, so the code is kept for the reload.
		string code = currentCode ;
		ClearForm() ;
		// Reloading from the stored code throws away unsaved edits for an existing record.
		LoadRecord( code ) ;
	}

    /// <summary>
    /// Marks grid rows for the save methods. A row without an id becomes new, and a row with an id
    /// becomes edited unless it is already new. Changes to the id, status or title columns, which
    /// this handler writes itself, only raise OnDataChanged.
    /// </summary>
    private void OnCellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        string rowId				= string.Empty ;
        string status				= string.Empty ;
        string fieldName			= string.Empty ;

        // A null cell makes ToString throw. The exception is swallowed, so any value not yet read
        // stays empty. A row with a null id is therefore treated as new.
        try
        {
            fieldName				= e.Column.FieldName ;
            rowId					= detailGrid.GetRowCellValue( e.RowHandle , StringTable.ains(1114679833) ).ToString() ;
            status					= detailGrid.GetRowCellValue( e.RowHandle , StringTable.ains(1114638846) ).ToString() ;
        }
        catch( Exception )
        {
        }

        if( fieldName == StringTable.ains(1114679833) || fieldName == StringTable.ains(1114638846) || fieldName == StringTable.ains(1114663675) )
        {
            OnDataChanged() ;
            return ;
        }

        if( rowId.Equals( string.Empty ) == true )
        {
            // New rows get the joining text as their title and the new-row status that the save
            // loops check for.
            detailGrid.SetRowCellValue( e.RowHandle , StringTable.ains(1114663675) , StringTable.ains(1114678098) ) ;
            detailGrid.SetRowCellValue( e.RowHandle , StringTable.ains(1114638846) , StringTable.ains(1114642196) ) ;
        }
        else
        {
            // A row already marked new keeps that status, so it is still inserted rather than
            // updated.
            if( status.Equals( StringTable.ains(1114642196) ) == false )
            {
                detailGrid.SetRowCellValue( e.RowHandle , StringTable.ains(1114638846) , StringTable.ains(1114642200) ) ;
            }
        }

        OnDataChanged() ;
    }

    /// <summary>
    /// Blocks saving a grid row only when the column ains(1114770223) holds whitespace and nothing
    /// else. A null cell makes ToString throw, and the row is then accepted. An empty value is
    /// accepted too. For example, "" passes while "  " fails with a message.
    /// </summary>
    private void OnValidateRow( object sender , DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e )
    {
        string value				= string.Empty ;

        try
        {
            value					= detailGrid.GetRowCellValue( e.RowHandle , StringTable.ains(1114770223) ).ToString() ;
        }
        catch( Exception )
        {
            return ;
        }

        if( value.Equals( string.Empty ) == true )
        {
            return ;
        }

        // This runs only for non-empty values, so it catches strings made up entirely of
        // whitespace.
        if( value.Trim().Equals( string.Empty ) == true )
        {
            e.Valid			= false ;
            MessageBox.Show( StringTable.ains(1114775346) , AppInfo.Title , MessageBoxButtons.OK , MessageBoxIcon.Asterisk ) ;
        }
    }
}
