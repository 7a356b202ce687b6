/*
 * Shows one of two record lists in a paged, filterable grid and lets the user add, edit, delete
 * and bulk-flag records. The constructor's tipe argument picks the list, and that choice shapes
 * the columns, the search options, the SQL filter and which permission keys are checked.
 * RefreshData does all the loading. It runs a count query to size the pages, then a page query
 * with the same filter parameters, adds a derived label column and binds the result to the grid.
 * Almost every filter control and pager button calls RefreshData. halamanSaatIni_, a zero-based
 * page index, is the state these handlers share.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

public sealed class RecordBrowserForm4 : DevExpress.XtraEditors.XtraForm
{
	public RecordBrowserForm4(string tipe)
	{
		InitializeComponent();
		// RefreshData checks this flag and returns at once while it is false. Filling combo boxes
		// and date editors during Load raises change events, and this keeps those events from
		// firing queries.
		isFirstLoad_ = false;
		data_ = new QueryRunner(ConfigValues.Session);
		packData_ = new JournalWriter3();
		tipeData_ = tipe;
		hakAkses_ = new PermissionChecker();
		hakAksesLokal_ = new PriceCalculator3(ConfigValues.Session);
	}

	#region Key

	/// <summary>
	/// Used by the add, edit and delete handlers. Each checks a different access level, and its out
	/// string is passed on as the approval reference.
	/// </summary>
	private PermissionChecker hakAkses_;
	private PriceCalculator3 hakAksesLokal_;
	private string judulData_ = string.Empty;
	private string tipeData_ = string.Empty;
	private QueryRunner data_;
	private QueryRunner dataPage_;
	private QueryRunner dataAcc_;
	/// <summary>
	/// Holds the page count, not the row count; RefreshData assigns the computed page total here.
	/// </summary>
	private long maxData_;
	/// <summary>
	/// Zero-based index of the page shown. RefreshData multiplies it by the page size to get the
	/// row offset, and resets it to 0 when it passes the last page.
	/// </summary>
	private long halamanSaatIni_;
	private bool isFirstLoad_;
	private JournalWriter3 packData_;
	/// <summary>
	/// The bulk-flag update and the delete both write to this table.
	/// </summary>
	private string tblUtama_ = StringTable.ains(1114699270);
	/// <summary>
	/// Delete clears rows in this table, keyed by the record id, before it removes the main row.
	/// </summary>
	private string tblDetail_ = StringTable.ains(1114699309);
	private FilterState filterState_ = new FilterState();
	private FieldValidator validator_ = new FieldValidator(ConfigValues.Session);
	/// <summary>
	/// Stays -1 until a grid click or ShowDetail reads the first selected row handle into it.
	/// </summary>
	private int current_row_ = -1;
	private string selectedId_ = string.Empty;
	private string msg_ = string.Empty;

	#endregion

	#region Form

	private GridContextMenu mnuBlnc_;
	private GridContextMenu mnuCrt_;
	private BarManager barManager_ = new BarManager();
	private PopupMenu popupMenu_ = new PopupMenu();

	/// <summary>
	/// Order matters here. Columns and combo items must exist before isFirstLoad_ turns on, and the
	/// list title is set before the explicit RefreshData, so that call builds its SQL with the
	/// right title.
	/// </summary>
	private void RecordBrowserForm4_Load(object sender, EventArgs e)
	{
		InitGridColumns();
		InitPopupMenu();
		isFirstLoad_ = true;
		// isFirstLoad_ is already true at this point, so the CheckedChanged this raises can query.
		chkToggleNonActive.Checked = true;
		txefJenAkunCrt.Properties.Items.Clear();
		txefJenAkunCrt.Properties.Items.Add(string.Empty);
		txefJenAkunCrt.Properties.Items.Add(StringTable.ains(1114699996));
		txefJenAkunCrt.Properties.Items.Add(StringTable.ains(1114699976));

		if(this.tipeData_.Equals(ActionKeys.RecordEdit5FirstList))
		{
			this.judulData_ = StringTable.ains(1114699693);
			this.Text = StringTable.ains(1114699972);
		}
		else if(this.tipeData_.Equals(ActionKeys.RecordEdit5SecondList))
		{
			this.judulData_ = StringTable.ains(1114698946);
			this.Text = StringTable.ains(1114700003);
		}
		this.RefreshData();

		//<--- Hiding Tombol Master
		btnNewSup.Visible = false;
		// Viewer-level users lose the bulk-flag dropdown. Everyone else gets its dropdown
		// visibility set up through UiHelper.
		if(AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Viewer)
		{
			btnCross.Visible = false;
		}
		else
		{
			GridViewMenu();
		}
		//<---
		ValueConverter.ApplyButtonLook(pnlTombol);
		ValueConverter.ApplyButtonLook(btnCrt);
		ValueConverter.ApplyButtonLook(btnDetailsB);
		ValueConverter.ApplyButtonLook(btnDetailsD);
		ValueConverter.ApplyButtonLook(btnLast);
		ValueConverter.ApplyButtonLook(btnPrev);
		ValueConverter.ApplyButtonLook(btnNext);
		ValueConverter.ApplyButtonLook(btnNewSup);
		ValueConverter.ApplyButtonLook((SimpleButton)btnCross);
	}

	/// <summary>
	/// Builds the bulk-flag dropdown. Its two items share one click handler, which tells them apart
	/// only by their Hint strings, so the Hint values here must match the comparisons in
	/// miscMenuBlnc.
	/// </summary>
	private void InitPopupMenu()
	{
		mnuCrt_ = new GridContextMenu(this);
		mnuCrt_.AddStandardButtons(true, true, true, false, false);

		this.barManager_.Form = this;
		this.popupMenu_.Manager = this.barManager_;
		BarButtonItem vres = new BarButtonItem();

		vres.Caption = StringTable.ains(1114699908);
		vres.Id = 0;
		vres.Hint = StringTable.ains(1114680445);
		vres.Glyph = global::iResLib.Properties.Resources.checkbox_yes;
		vres.ItemClick += new ItemClickEventHandler(this.miscMenuBlnc);
		this.popupMenu_.ItemLinks.Add(vres);
		this.barManager_.Items.Add(vres);

		vres = new BarButtonItem();
		vres.Caption = StringTable.ains(1114699943);
		vres.Id = 1;
		vres.Hint = StringTable.ains(1114674242);
		vres.Glyph = global::iResLib.Properties.Resources.checkbox_no;
		vres.ItemClick += new ItemClickEventHandler(this.miscMenuBlnc);
		this.popupMenu_.ItemLinks.Add(vres);
		this.barManager_.Items.Add(vres);

		this.btnCross.DropDownControl = popupMenu_;
	}

	/// <summary>
	/// Sets a flag column to true or false on every selected row, issuing one update per row. For
	/// example, three selected rows give three updates and up to three refreshes.
	/// </summary>
	private void miscMenuBlnc(object sender, ItemClickEventArgs e)
	{
		RecordWriter3 vea;
		int vid;
		string[] sId;
		int[] selectedRows;

		string vmsgOut = string.Empty;
		// All ids are read before any update runs. RefreshData rebinds the grid and resets the
		// selection, so row handles read after the first refresh would no longer point at the rows
		// the user picked.
		selectedRows = this.gvbBlnc.GetSelectedRows();
		sId = new string[this.gvbBlnc.GetSelectedRows().Length];
		for(vid = 0; vid < sId.Length; vid++)
		{
			sId[vid] = this.gvbBlnc.GetRowCellValue(selectedRows[vid], StringTable.ains(1114684745)).ToString();
		}
		for(vid = 0; vid < sId.Length; vid++)
		{
			vea = new RecordWriter3();
			vea.Begin(RecordWriter3.BatchAction.Update, tblUtama_);
			if(e.Item.Hint == StringTable.ains(1114680445))
			{
				vea.SetValue(StringTable.ains(1114700156), (object)true);
			}
			else if(e.Item.Hint == StringTable.ains(1114674242))
			{
				vea.SetValue(StringTable.ains(1114700156), (object)false);
			}
			vea.AddWhere(StringTable.ains(1114684745), StringTable.ains(1114673589), (object)sId[vid], string.Empty);
			vea.EndCommand();

			// A result of 0 means the update succeeded. Only then is the grid reloaded. A failed
			// update leaves vmsgOut unread and moves on to the next id.
			int vok = vea.Execute(out vmsgOut);
			vea = null;
			if(vok == 0)
			{
				this.RefreshData();
			}
		}
	}

	private void GridViewMenu()
	{
		UiHelper.SetDropDownVisibility(btnCross);
	}

	/// <summary>
	/// Maps a caption chosen in cboCariBy to the column name that RefreshData splices into the page
	/// query. The type caption differs between the two lists. Any caption not listed falls back to
	/// the same column as the first caption.
	/// </summary>
	private string GetSearchColumn(string caption)
	{
		string kolom = string.Empty;
		string captionTipe;
		if(this.tipeData_.Equals(ActionKeys.RecordEdit5FirstList))
		{
			captionTipe = StringTable.ains(1114700141);
		}
		else
		{
			captionTipe = StringTable.ains(1114700084);
		}

		if(caption == StringTable.ains(1114686184))
		{
			kolom = StringTable.ains(1114684745);
		}
		else if(caption == StringTable.ains(1114686090))
		{
			kolom = StringTable.ains(1114679850);
		}
		else if(caption == captionTipe)
		{
			kolom = StringTable.ains(1114698741);
		}
		else if(caption == StringTable.ains(1114682340))
		{
			kolom = StringTable.ains(1114682340);
		}
		else if(caption == StringTable.ains(1114689368))
		{
			kolom = StringTable.ains(1114681173);
		}
		else if(caption == StringTable.ains(1114686122))
		{
			kolom = StringTable.ains(1114700050);
		}
		else
		{
			kolom = StringTable.ains(1114684745);
		}
		return kolom;
	}

	/// <summary>
	/// Builds the grid columns and the search and filter controls, and is called once from Load.
	/// The column bound to the field that RefreshData adds at runtime must be declared here so the
	/// derived label shows.
	/// </summary>
	private void InitGridColumns()
	{
		mnuBlnc_ = new GridContextMenu(this);
		mnuBlnc_.SetMenuFlags(true, true);
		mnuBlnc_.AddStandardButtons(true, true, true, false, false);
		mnuBlnc_.AddHandler(new GridContextMenu.ItemInvokedHandler(miscSearch));

		ValueConverter.AddGridColumn(gvbBlnc, StringTable.ains(1114686184), StringTable.ains(1114684745), StringTable.ains(1114684745), 120, false, string.Empty, true, 0);
		ValueConverter.AddGridColumn(gvbBlnc, StringTable.ains(1114686090), StringTable.ains(1114679850), StringTable.ains(1114679850), 120, false, StringTable.ains(1114675090), true, 1);
		ValueConverter.AddGridColumn(gvbBlnc, StringTable.ains(1114700248), StringTable.ains(1114700244), StringTable.ains(1114700244), 70, false, string.Empty, true, 1);
		if(this.tipeData_.Equals(ActionKeys.RecordEdit5FirstList))
		{
			ValueConverter.AddGridColumn(gvbBlnc, StringTable.ains(1114700226), StringTable.ains(1114698741), StringTable.ains(1114698741), 70, false, string.Empty, true, 1);
		}
		else if(this.tipeData_.Equals(ActionKeys.RecordEdit5SecondList))
		{
			ValueConverter.AddGridColumn(gvbBlnc, StringTable.ains(1114700272), StringTable.ains(1114698741), StringTable.ains(1114698741), 70, false, string.Empty, true, 1);
		}
		ValueConverter.AddGridColumn(gvbBlnc, StringTable.ains(1114682340), StringTable.ains(1114682340), StringTable.ains(1114682340), 150, false, string.Empty, true, 1);
		ValueConverter.AddGridColumn(gvbBlnc, StringTable.ains(1114686122), StringTable.ains(1114680024), StringTable.ains(1114680024), 200, false, string.Empty, true, 1);
		ValueConverter.AddGridColumn(gvbBlnc, StringTable.ains(1114689368), StringTable.ains(1114681173), StringTable.ains(1114681173), 70, false, string.Empty, true, 1);
		ValueConverter.AddGridColumn(gvbBlnc, StringTable.ains(1114698715), StringTable.ains(1114698715), StringTable.ains(1114698715), 100, false, StringTable.ains(1114674954) + AppSettings.MoneyRoundingDecimals.ToString(), true, 1);
		ValueConverter.AddGridColumn(gvbBlnc, StringTable.ains(1114700271), StringTable.ains(1114700191), StringTable.ains(1114700191), 80, false, string.Empty, true, 1);
		ValueConverter.AddGridColumn(gvbBlnc, StringTable.ains(1114700171), StringTable.ains(1114700219), StringTable.ains(1114700219), 80, false, string.Empty, true, 1);
		ValueConverter.AddGridColumn(gvbBlnc, StringTable.ains(1114700215), StringTable.ains(1114698643), StringTable.ains(1114698643), 80, false, string.Empty, true, 1);
		ValueConverter.AddGridColumn(gvbBlnc, StringTable.ains(1114637915), StringTable.ains(1114637910), StringTable.ains(1114637910), 80, false, string.Empty, true, 1);
		// Binds the raw code field that RefreshData reads for each row to choose the label shown
		// in the column above.
		ValueConverter.AddGridColumn(gvbBlnc, StringTable.ains(1114637888), StringTable.ains(1114687429), StringTable.ains(1114687429), 80, false, string.Empty, false, -1);

		// These items must match the captions GetSearchColumn recognises. The type caption is
		// added only for the list it belongs to.
		cboCariBy.Properties.Items.Add(StringTable.ains(1114686184));
		cboCariBy.Properties.Items.Add(StringTable.ains(1114686090));
		if(this.tipeData_.Equals(ActionKeys.RecordEdit5FirstList))
		{
			cboCariBy.Properties.Items.Add(StringTable.ains(1114700141));
		}
		else if(this.tipeData_.Equals(ActionKeys.RecordEdit5SecondList))
		{
			cboCariBy.Properties.Items.Add(StringTable.ains(1114700084));
		}
		cboCariBy.Properties.Items.Add(StringTable.ains(1114682340));
		cboCariBy.Properties.Items.Add(StringTable.ains(1114689368));
		cboCariBy.Properties.Items.Add(StringTable.ains(1114686122));
		cboCariBy.EditValue = StringTable.ains(1114686090);

		// The empty first item means no day filter. Any other item is turned into a whole number
		// of days by RefreshData.
		cboHari.Properties.Items.Add(string.Empty);
		cboHari.Properties.Items.Add(StringTable.ains(1114674298));
		cboHari.Properties.Items.Add(StringTable.ains(1114674266));
		cboHari.Properties.Items.Add(StringTable.ains(1114637936));
		cboHari.Properties.Items.Add(StringTable.ains(1114637929));
		cboHari.Properties.Items.Add(StringTable.ains(1114637922));
		cboHari.EditValue = string.Empty;
		lblHari.Visible = false;
		cboHari.Visible = false;
		lblHariSatuan.Visible = false;

		// The default range is the whole current month. For a 30-day month it runs from day 1 at
		// 00:00:00 to day 30 at 23:59:59, because one month is added and one second taken away.
		DateTime awal = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
		DateTime akhir = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
		akhir = akhir.AddMonths(1).AddSeconds(-1d);
		dtefFromCrt.EditValue = awal;
		dtefToCrt.EditValue = akhir;
	}

	/// <summary>
	/// Dispatches a grid context-menu choice, matched by its text, to the add, edit or delete
	/// handler.
	/// </summary>
	private void miscSearch(object e, object x)
	{
		if(x.ToString().Equals(StringTable.ains(1114686247)))
		{
			mCtgList(null, null);
		}
		else if(x.ToString().Equals(StringTable.ains(1114686417)))
		{
			mCtgWg(null, null);
		}
		else if(x.ToString().Equals(StringTable.ains(1114686412)))
		{
			mCtgWl(null, null);
		}
	}

	/// <summary>
	/// Reloads the current page. Both queries share the same filter text and must get the same
	/// parameter names, or the count and the rows will disagree.
	/// </summary>
	public void RefreshData()
	{
		#region DeclV
		if(!isFirstLoad_)
		{
			return;
		}
		string vSql;
		string sqlData = string.Empty;
		string sqlPage = string.Empty;
		vSql = string.Empty;
		DataTable dataItem;
		long maxh, maxData;
		int tmpNilai, index;
		DateTime tmp = System.DateTime.Now;
		tmpNilai = 0;
		maxData = 0;
		maxh = 0;
		string valid_akun;

		DateTime toCrt = dtefToCrt.DateTime;
		// Fresh runners are created on each call, so parameters from an earlier refresh do not
		// carry over.
		dataPage_ = new QueryRunner(ConfigValues.Session);
		dataAcc_ = new QueryRunner(ConfigValues.Session);
		#endregion
		// sqlData fetches rows and sqlPage counts them. Each filter fragment below is appended to
		// both.
		sqlData = StringTable.ains(1114637851) + judulData_ + StringTable.ains(1114638199);
		sqlPage = StringTable.ains(1114638177) + judulData_ + StringTable.ains(1114638219);
		// A chosen type appends a filter on one code. The empty choice replaces vSql with a clause
		// that covers both codes of the current list.
		if(!this.tipeData_.Equals(string.Empty))
		{
			if(this.tipeData_.Equals(ActionKeys.RecordEdit5FirstList))
			{
				if(txefJenAkunCrt.Text.Equals(StringTable.ains(1114699996)))
				{
					vSql = vSql + StringTable.ains(1114638214) + DocumentTypes.RecordEdit5First + StringTable.ains(1114637404);
				}
				else if(txefJenAkunCrt.Text.Equals(StringTable.ains(1114699976)))
				{
					vSql = vSql + StringTable.ains(1114638214) + DocumentTypes.RecordEdit5FirstAlt + StringTable.ains(1114637404);
				}
				else
				{
					vSql = StringTable.ains(1114637398) + DocumentTypes.RecordEdit5First + StringTable.ains(1114637422) + DocumentTypes.RecordEdit5FirstAlt + StringTable.ains(1114637338);
				}
			}
			if(this.tipeData_.Equals(ActionKeys.RecordEdit5SecondList))
			{
				if(txefJenAkunCrt.Text.Equals(StringTable.ains(1114699996)))
				{
					vSql = vSql + StringTable.ains(1114637333) + DocumentTypes.RecordEdit5Second + StringTable.ains(1114638199);
				}
				else if(txefJenAkunCrt.Text.Equals(StringTable.ains(1114699976)))
				{
					vSql = vSql + StringTable.ains(1114637333) + DocumentTypes.RecordEdit5SecondAlt + StringTable.ains(1114638199);
				}
				else
				{
					vSql = StringTable.ains(1114637398) + DocumentTypes.RecordEdit5Second + StringTable.ains(1114637422) + DocumentTypes.RecordEdit5SecondAlt + StringTable.ains(1114637338);
				}
			}
		}
		sqlData += vSql;
		sqlPage += vSql;

		// A day selection such as 7 moves tmp to seven days before now. The matching parameter is
		// bound below only when that number is positive.
		if(!cboHari.EditValue.ToString().Equals(string.Empty))
		{
			vSql = StringTable.ains(1114637355);
			tmpNilai = System.Convert.ToInt32(cboHari.EditValue);
			tmp = tmp.AddDays(tmpNilai * -1);
			sqlData += vSql;
			sqlPage += vSql;
		}
		vSql = StringTable.ains(1114637507);
		vSql += StringTable.ains(1114637675);
		sqlData += vSql;
		sqlPage += vSql;

		dataPage_.SetSql(sqlPage);
		// The search text is wrapped on both sides by the same string and bound under four
		// parameter names. The page query binds these same values.
		dataPage_.AddParameter(StringTable.ains(1114698231), (object)(StringTable.ains(1114637616) + txefCrtId.Text + StringTable.ains(1114637616)));
		dataPage_.AddParameter(StringTable.ains(1114637608), (object)(StringTable.ains(1114637616) + txefCrtId.Text + StringTable.ains(1114637616)));
		dataPage_.AddParameter(StringTable.ains(1114637786), (object)(StringTable.ains(1114637616) + txefCrtId.Text + StringTable.ains(1114637616)));
		dataPage_.AddParameter(StringTable.ains(1114637771), (object)(StringTable.ains(1114637616) + txefCrtId.Text + StringTable.ains(1114637616)));

		dataPage_.AddParameter(StringTable.ains(1114687450), dtefFromCrt.EditValue);
		dataPage_.AddParameter(StringTable.ains(1114683844), (object)toCrt);

		if(tmpNilai > 0)
		{
			dataPage_.AddParameter(StringTable.ains(1114637767), (object)tmp);
		}
		dataItem = null;
		// A nonzero result from Query ends the refresh early. The grid, labels and page buttons
		// then keep their previous state.
		if(dataPage_.Query(StringTable.ains(1114678444), ref dataItem, true) > 0) { return; }
		if(dataItem.Rows.Count > 0)
		{
			maxData = System.Convert.ToInt64(dataItem.Rows[0][StringTable.ains(1114637804)]);
		}
		dataPage_ = null;

		// This is ceiling division into pages of AppSettings.RecordPageSize rows. With RecordPageSize 20, 45 rows give
		// 3 pages and 40 rows give 2. Zero rows give 0 pages.
		if(maxData % AppSettings.RecordPageSize == 0)
		{
			maxh = maxData / AppSettings.RecordPageSize;
		}
		else
		{
			maxh = maxData / AppSettings.RecordPageSize + 1;
		}
		maxData_ = maxh;
		// An index past the last page goes back to the first page. For example, index 4 with 3
		// pages resets to 0, which can happen after the filter narrows the count.
		if(halamanSaatIni_ + 1 > maxh)
		{
			halamanSaatIni_ = 0;
		}

		// With no pages or one page both arrows are off. On the first of several pages only Next
		// is on, and on the last only Prev is on.
		if(maxh == 1 || maxh == 0)
		{
			btnPrev.Enabled = false;
			btnNext.Enabled = false;
		}
		else if(halamanSaatIni_ + 1 == 1)
		{
			btnPrev.Enabled = false;
			btnNext.Enabled = true;
		}
		else if(halamanSaatIni_ + 1 == maxData_)
		{
			btnPrev.Enabled = true;
			btnNext.Enabled = false;
		}
		else
		{
			btnPrev.Enabled = true;
			btnNext.Enabled = true;
		}

		if(maxh == 0)
		{
			lblPageNumber.Text = StringTable.ains(1114678098);
		}
		else
		{
			// The label shows the page one-based, so index 0 of 3 pages reads as page 1 of 3.
			lblPageNumber.Text = StringTable.ains(1114637720) + (halamanSaatIni_ + 1).ToString() + StringTable.ains(1114637715) + maxh.ToString();
		}

		if(maxData > 0)
		{
			lblPageTotInf.Text = StringTable.ains(1114637709) + maxData.ToString() + StringTable.ains(1114670870);
		}
		else
		{
			lblPageTotInf.Text = StringTable.ains(1114637728);
		}

		// The suffix after the search column depends on which of the two paired toggles is
		// checked.
		if(chkToggleActive.Checked)
		{
			sqlData = sqlData + StringTable.ains(1114636869) + GetSearchColumn(cboCariBy.Text) + StringTable.ains(1114636918);
		}
		else
		{
			sqlData = sqlData + StringTable.ains(1114636869) + GetSearchColumn(cboCariBy.Text) + StringTable.ains(1114636898);
		}
		// The page is fetched with a limit of RecordPageSize rows and an offset of page index times RecordPageSize.
		// For example, page index 2 with RecordPageSize 20 skips 40 rows.
		sqlData = sqlData + StringTable.ains(1114636831) + AppSettings.RecordPageSize.ToString() + StringTable.ains(1114636812) + (halamanSaatIni_ * AppSettings.RecordPageSize).ToString() + StringTable.ains(1114674021);

		dataAcc_.SetSql(sqlData);
		dataAcc_.AddParameter(StringTable.ains(1114698231), (object)(StringTable.ains(1114637616) + txefCrtId.Text + StringTable.ains(1114637616)));
		dataAcc_.AddParameter(StringTable.ains(1114637608), (object)(StringTable.ains(1114637616) + txefCrtId.Text + StringTable.ains(1114637616)));
		dataAcc_.AddParameter(StringTable.ains(1114637786), (object)(StringTable.ains(1114637616) + txefCrtId.Text + StringTable.ains(1114637616)));
		dataAcc_.AddParameter(StringTable.ains(1114637771), (object)(StringTable.ains(1114637616) + txefCrtId.Text + StringTable.ains(1114637616)));

		dataAcc_.AddParameter(StringTable.ains(1114687450), dtefFromCrt.EditValue);
		dataAcc_.AddParameter(StringTable.ains(1114683844), (object)toCrt);

		if(tmpNilai > 0)
		{
			dataAcc_.AddParameter(StringTable.ains(1114637767), (object)tmp);
		}
		dataItem = null;

		if(dataAcc_.Query(StringTable.ains(1114678444), ref dataItem, true) > 0) { return; }

		// The label column is added to the client-side table only, and the loop below fills it.
		dataItem.Columns.Add(StringTable.ains(1114637910), typeof(string));

		index = 0;
		valid_akun = string.Empty;
		foreach(DataRow r in dataItem.Rows)
		{
			valid_akun = ValueConverter.ToText(r[StringTable.ains(1114687429)]);
			// Only the RecordEdit5FirstAlt and RecordEdit5SecondAlt codes get the second label. Every other value, including an
			// empty one, gets the first label.
			if(valid_akun.Equals(DocumentTypes.RecordEdit5FirstAlt) || valid_akun.Equals(DocumentTypes.RecordEdit5SecondAlt))
			{
				dataItem.Rows[index][StringTable.ains(1114637910)] = StringTable.ains(1114699976);
			}
			else
			{
				dataItem.Rows[index][StringTable.ains(1114637910)] = StringTable.ains(1114699996);
			}
			index++;
		}

		// Remembers the first selected row handle. With no selection, indexing the empty array
		// throws, the exception is ignored and rf stays -1.
		int rf = -1;

		try
		{
			rf = this.gvbBlnc.GetSelectedRows()[0];
		}
		catch (Exception) {}

		// Multi-select is turned back on at every refresh because entering the grid turns it off.
		gvbBlnc.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
		gvbBlnc.OptionsSelection.MultiSelect = true;

		gcBlnc.DataSource = dataItem;
		dataAcc_ = null;

		// The same row position is selected again after rebinding. If the rows shifted, that
		// position may now hold a different record.
		this.gvbBlnc.ClearSelection();
		this.gvbBlnc.SelectRow(rf);
		dataAcc_ = null;
	}

	/// <summary>
	/// Stretches the search box to the form width, less 120 pixels, and keeps the two buttons next
	/// to it 5 pixels apart. For example, width 863 with Left 114 gives a box 629 wide. Any layout
	/// exception is ignored.
	/// </summary>
	private void RecordBrowserForm4_Resize(object sender, EventArgs e)
	{
		try
		{
			txefCrtId.Width = base.Width - txefCrtId.Left - 120;

			btnCtgId.Left = txefCrtId.Left + txefCrtId.Width + 5;
			btnCtg.Left = btnCtgId.Left + btnCtgId.Width + 5;
		}
		catch (Exception) {}
	}

	/// <summary>
	/// Reloads without changing the page index.
	/// </summary>
	private void btnPrevStok_Click(object sender, EventArgs e)
	{
		RefreshData();
	}

	/// <summary>
	/// Moves the page index back one before reloading. RefreshData then resets the index if it no
	/// longer lands on a page.
	/// </summary>
	private void btnFirstStok_Click(object sender, EventArgs e)
	{
		halamanSaatIni_--;
		RefreshData();
	}

	/// <summary>
	/// Moves the page index forward one. RefreshData resets it to 0 if this goes past the last
	/// page.
	/// </summary>
	private void btnNextStok_Click(object sender, EventArgs e)
	{
		halamanSaatIni_++;
		RefreshData();
	}

	private void btnLast_Click(object sender, EventArgs e)
	{
		base.Close();
	}

	/// <summary>
	/// Clears the search text and reloads, which drops the text filter.
	/// </summary>
	private void txecCrtIdEditValueChanged(object sender, EventArgs e)
	{
		txefCrtId.Text = string.Empty;
		RefreshData();
	}

	private void txefCrtIdTextChanged(object sender, EventArgs e)
	{
		RefreshData();
	}

	private void chkOffTglDifilter(object sender, EventArgs e)
	{
		RefreshData();
	}

	/// <summary>
	/// Opens a blank edit form for the current list once the add permission check passes. When
	/// IsFormOpen reports true, the new form is dropped and not shown.
	/// </summary>
	private void mCtgList(object sender, EventArgs e)
	{
		if(this.tipeData_.Equals(ActionKeys.RecordEdit5FirstList))
		{
			string sOut;
			if(!hakAkses_.CheckPermission(StringTable.ains(1114699095), PermissionChecker.AccessLevel.Add, true, out sOut))
			{
				return;
			}
			RecordEditForm5 tAdd = new RecordEditForm5(DocumentTypes.RecordEdit5First);
			tAdd.ApprovalReference = sOut;
			if(ValueConverter.IsFormOpen((Form)tAdd, this.MdiParent, false, true))
			{
				tAdd = null;
				return;
			}
			tAdd.MdiParent = this.MdiParent;
			tAdd.Show();
		}
		else if(this.tipeData_.Equals(ActionKeys.RecordEdit5SecondList))
		{
			string sOut;
			if(!hakAkses_.CheckPermission(StringTable.ains(1114699135), PermissionChecker.AccessLevel.Add, true, out sOut))
			{
				return;
			}
			RecordEditForm5 tBud = new RecordEditForm5(DocumentTypes.RecordEdit5Second);
			tBud.ApprovalReference = sOut;
			if(ValueConverter.IsFormOpen((Form)tBud, this.MdiParent, false, true))
			{
				tBud = null;
				return;
			}
			tBud.MdiParent = this.MdiParent;
			tBud.Show();
		}
	}

	/// <summary>
	/// Edits the first selected row, using its id and a second cell value. With no selection,
	/// indexing the empty array throws, so the user gets a message and nothing opens.
	/// </summary>
	private void mCtgWg(object sender, EventArgs e)
	{
		RecordEditForm5 tNewComp, tNewMut;
		string sId;
		int rf = -1;
		sId = string.Empty;

		string judul = string.Empty;
		try
		{
			rf = this.gvbBlnc.GetSelectedRows()[0];
			sId = this.gvbBlnc.GetRowCellValue(rf, StringTable.ains(1114684745)).ToString();
			judul = this.gvbBlnc.GetRowCellValue(rf, StringTable.ains(1114687429)).ToString();
		}
		catch (Exception)
		{
			MessageBox.Show(StringTable.ains(1114685906), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}
		if(this.tipeData_.Equals(ActionKeys.RecordEdit5FirstList))
		{
			string sOut = string.Empty;
			// When AppSettings.SkipEditPermissionCheck is set, the edit permission check is skipped, and sOut stays
			// empty for the edit form.
			if(!AppSettings.SkipEditPermissionCheck)
			{
				if(!hakAkses_.CheckPermission(StringTable.ains(1114699095), PermissionChecker.AccessLevel.Edit, true, out sOut))
				{
					return;
				}
			}
			tNewMut = new RecordEditForm5(sId, judul);
			tNewMut.ApprovalReference = sOut;
			if(ValueConverter.IsFormOpen((Form)tNewMut, this.MdiParent, false, true))
			{
				tNewMut = null;
				return;
			}
			tNewMut.MdiParent = this.MdiParent;
			tNewMut.Show();
		}
		else if(this.tipeData_.Equals(ActionKeys.RecordEdit5SecondList))
		{
			string sOut = string.Empty;
			if(!AppSettings.SkipEditPermissionCheck)
			{
				if(!hakAkses_.CheckPermission(StringTable.ains(1114699135), PermissionChecker.AccessLevel.Edit, true, out sOut))
				{
					return;
				}
			}
			tNewComp = new RecordEditForm5(sId, judul);
			tNewComp.ApprovalReference = sOut;
			// The second list passes the id to IsFormOpen. The first list's call above does not.
			if(ValueConverter.IsFormOpen((Form)tNewComp, this.MdiParent, false, true, sId))
			{
				tNewComp = null;
				return;
			}
			tNewComp.MdiParent = this.MdiParent;
			tNewComp.Show();
		}
	}

	/// <summary>
	/// Deletes the first selected record after a permission check and a confirmation. The
	/// permission check runs before the selection is read.
	/// </summary>
	private void mCtgWl(object sender, EventArgs e)
	{
		string sOut = string.Empty;
		if(this.tipeData_.Equals(ActionKeys.RecordEdit5FirstList))
		{
			if(!hakAkses_.CheckPermission(StringTable.ains(1114699095), PermissionChecker.AccessLevel.Delete, true, out sOut))
			{
				return;
			}
		}
		else if(this.tipeData_.Equals(ActionKeys.RecordEdit5SecondList))
		{
			if(!hakAkses_.CheckPermission(StringTable.ains(1114699135), PermissionChecker.AccessLevel.Delete, true, out sOut))
			{
				return;
			}
		}

		int rf = -1;
		string sId = string.Empty;
		try
		{
			rf = this.gvbBlnc.GetSelectedRows()[0];
			sId = this.gvbBlnc.GetRowCellValue(rf, StringTable.ains(1114684745)).ToString();
		}
		catch (Exception)
		{
			MessageBox.Show(StringTable.ains(1114685906), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}

		if(MessageBox.Show(string.Format(StringTable.ains(1114636859), sId), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
		{
			// One batch writes a journal header, then deletes the detail rows and then the main
			// row, and is executed once. A result of 0 leads to an audit entry carrying the
			// approval reference and a refresh. Any other result shows msgOut.
			RecordWriter3 oeh = new RecordWriter3();
			string msgOut = string.Empty;
			packData_.WriteHeader(sId, ref oeh);
			oeh.Begin(RecordWriter3.BatchAction.Delete, tblDetail_);
			oeh.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), (object)sId, string.Empty);
			oeh.EndCommand();
			oeh.Begin(RecordWriter3.BatchAction.Delete, tblUtama_);
			oeh.AddWhere(StringTable.ains(1114684745), StringTable.ains(1114673589), (object)sId, string.Empty);
			oeh.EndCommand();
			int dr = oeh.Execute(out msgOut);
			oeh = null;
			if(dr == 0)
			{
				NoOpHelper.WriteAudit(NoOpHelper.AuditAction3.Delete, string.Empty, StringTable.ains(1114701492), string.Empty, sId, string.Empty, NoOpHelper.AuditSource.Local, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, System.Windows.Forms.Application.ProductVersion, sOut);
				RefreshData();
			}
			else
			{
				MessageBox.Show(string.Format(StringTable.ains(1114689102), msgOut), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
	}

	/// <summary>
	/// Keeps the two toggles exclusive. Setting the other toggle raises its CheckedChanged, which
	/// also calls RefreshData, so a single click can reload twice.
	/// </summary>
	private void chkBlncShowInactiveClick(object sender, EventArgs e)
	{
		if(chkToggleActive.Checked)
		{
			chkToggleNonActive.Checked = false;
		}
		else
		{
			chkToggleNonActive.Checked = true;
		}
		RefreshData();
	}

	private void chkBlncHideInactiveClick(object sender, EventArgs e)
	{
		if(chkToggleNonActive.Checked)
		{
			chkToggleActive.Checked = false;
		}
		else
		{
			chkToggleActive.Checked = true;
		}
		RefreshData();
	}

	/// <summary>
	/// The search box filters only when Enter is pressed. Typing alone does not query.
	/// </summary>
	private void tdefDateFiltering(object sender, KeyEventArgs e)
	{
		if(e.KeyCode == Keys.Return)
		{
			RefreshData();
		}
	}

	/// <summary>
	/// A new day filter starts again from the first page.
	/// </summary>
	private void txefPager_EditValueChanged(object sender, EventArgs e)
	{
		halamanSaatIni_ = 0;
		RefreshData();
	}

	/// <summary>
	/// Wired to the grid's Enter event, where it turns multi-select off. RefreshData turns it on
	/// again.
	/// </summary>
	private void GridViewBlnc_DoubleClick(object sender, EventArgs e)
	{
		this.gvbBlnc.OptionsSelection.MultiSelect = false;
		ValueConverter.ShowStatus(UiHelper.LocalizedText35);
	}

	/// <summary>
	/// A right mouse click opens the custom grid menu. The grid's built-in popup is blocked in
	/// gvbBlnc_PopupMenuShowing.
	/// </summary>
	private void gvbBlnc_MouseUp(object sender, MouseEventArgs e)
	{
		if(e.Button == System.Windows.Forms.MouseButtons.Right)
		{
			mnuBlnc_.ShowGridMenu(this.gcBlnc, e.Location, System.Windows.Forms.Control.MousePosition);
		}
	}

	private void txefCrtId_Enter(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText35);
	}

	/// <summary>
	/// Ctrl key combinations in the grid are handed to ValueConverter together with the day combo
	/// and the add button.
	/// </summary>
	private void txecCrtIdKeyDown(object sender, KeyEventArgs e)
	{
		if(e.Control)
		{
			ValueConverter.HandleShortcut(e.KeyCode, (Control)cboHari, (Control)btnCrt);
		}
	}

	private void cboCariBy_Enter(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText35);
	}

	/// <summary>
	/// The form's keyboard map. F9, F11 and F12 run add, edit and delete only while the matching
	/// button is enabled. F5 and F6 move focus. End closes the form only when the flag is set, and
	/// that flag is Control from the KeyDown handler.
	/// </summary>
	private void miscBlncCtxMnu_Close(Keys key, bool alt, ref bool hd)
	{
		hd = false;
		switch (key)
		{
			case Keys.F9: if(btnCrt.Enabled == false) { return; } mCtgList(null, null); return;
			case Keys.F11: if(btnDetailsB.Enabled == false) { return; } mCtgWg(null, null); return;
			case Keys.F12: if(btnDetailsD.Enabled == false) { return; } mCtgWl(null, null); return;
			case Keys.F5: this.txefCrtId.Focus(); return;
			case Keys.F6: this.gcBlnc.Focus(); return;
			case Keys.End: if(!alt)
				{
					return;
				}
				btnLast_Click(null, null);
				return;
		}
		hd = false;
	}

	/// <summary>
	/// KeyPreview is on, so the form sees keys before the focused control does.
	/// </summary>
	private void RecordBrowserForm4_KeyDown(object sender, KeyEventArgs e)
	{
		bool hd = false;
		miscBlncCtxMnu_Close(e.KeyCode, e.Control, ref hd);
		if(hd)
		{
			e.Handled = hd;
		}
	}

	private void RecordBrowserForm4_FormClosing(object sender, FormClosingEventArgs e)
	{
		ValueConverter.ShowStatus(string.Empty);
	}

	private void gvbBlnc_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
	{
		e.Allow = false;
	}

	private void txefJenAkunCrt_SelectedIndexChanged(object sender, EventArgs e)
	{
		RefreshData();
	}

	private void dtefFromCrt_EditValueChanged(object sender, EventArgs e)
	{
		halamanSaatIni_ = 0;
		RefreshData();
	}

	private void dtefToCrt_EditValueChanged(object sender, EventArgs e)
	{
		halamanSaatIni_ = 0;
		RefreshData();
	}

	/// <summary>
	/// On a grid click, the label in the first selected row decides whether the bulk-flag dropdown
	/// is enabled. With no selection the exception is ignored and the button stays as it was.
	/// </summary>
	private void mnuBlncCls(object sender, EventArgs e)
	{
		string tmp_post_stat = string.Empty;
		try
		{
			current_row_ = this.gvbBlnc.GetSelectedRows()[0];
			tmp_post_stat = this.gvbBlnc.GetRowCellValue(current_row_, StringTable.ains(1114637910)).ToString();
			if(tmp_post_stat.Equals(StringTable.ains(1114699976)))
			{
				this.btnCross.Enabled = false;
			}
			else if(tmp_post_stat.Equals(StringTable.ains(1114699996)))
			{
				this.btnCross.Enabled = true;
			}
		}
		catch(Exception) {}
	}

	/// <summary>
	/// Hands the list type, the selected id and this form to DetailForm3, then calls its llp
	/// method.
	/// </summary>
	private void ShowDetail(object sender, EventArgs e)
	{
		try
		{
			current_row_ = this.gvbBlnc.GetSelectedRows()[0];
			selectedId_ = this.gvbBlnc.GetRowCellValue(current_row_, StringTable.ains(1114684745)).ToString();
		}
		catch(Exception)
		{
			msg_ = StringTable.ains(1114685906);
			MessageBox.Show(msg_, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}
		DetailForm3 detail = new DetailForm3(tipeData_, selectedId_, this);
		detail.llp();
	}

	/// <summary>
	/// Opens the bulk-flag popup menu that InitPopupMenu attached to btnCross.
	/// </summary>
	private void miscBranchBalanceGridMenu(object sender, EventArgs e)
	{
		btnCross.ShowDropDown();
	}

	#endregion

	#region Designer

	private IContainer components = null;
	private SimpleButton btnDetailsB;
	private PanelControl pnlCari;
	private ComboBoxEdit cboCariBy;
	private Label lblCariBy;
	private SimpleButton btnCtg;
	private SimpleButton btnCtgId;
	private Label lblPageTotInf;
	private TextEdit txefCrtId;
	private Label lblCrtId;
	private Label lblPageNumber;
	private GridControl gcBlnc;
	private GridView gvbBlnc;
	private PanelControl pnlTombol;
	private Panel pnlKanan;
	private SimpleButton btnNewSup;
	private SimpleButton btnLast;
	private SimpleButton btnDetailsD;
	private SimpleButton btnCrt;
	private SimpleButton btnNext;
	private SimpleButton btnPrev;
	private PanelControl pnlGrid;
	private PanelControl pnlUtama;
	private CheckButton chkToggleActive;
	private CheckButton chkToggleNonActive;
	private ComboBoxEdit cboHari;
	private Label lblHari;
	private Label lblHariSatuan;
	private ComboBoxEdit txefJenAkunCrt;
	private Label lblJenAkun;
	private DateEdit dtefFromCrt;
	private DateEdit dtefToCrt;
	private Label lblTo;
	private Label lblFrom;
	private DropDownButton btnCross;

	/// <summary>
	/// Disposes the designer's component container, if one was created, before the base form cleans
	/// up.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if(disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Designer layout and event wiring. btnPrev calls btnFirstStok_Click, btnNext calls
	/// btnNextStok_Click, btnCtgId calls the plain reload and btnCtg clears the search text.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(RecordBrowserForm4));
		this.btnDetailsB = new SimpleButton();
		this.pnlCari = new PanelControl();
		this.dtefFromCrt = new DateEdit();
		this.dtefToCrt = new DateEdit();
		this.lblTo = new Label();
		this.lblFrom = new Label();
		this.txefJenAkunCrt = new ComboBoxEdit();
		this.lblJenAkun = new Label();
		this.lblHariSatuan = new Label();
		this.cboHari = new ComboBoxEdit();
		this.lblHari = new Label();
		this.chkToggleNonActive = new CheckButton();
		this.chkToggleActive = new CheckButton();
		this.cboCariBy = new ComboBoxEdit();
		this.lblCariBy = new Label();
		this.btnCtg = new SimpleButton();
		this.btnCtgId = new SimpleButton();
		this.lblPageTotInf = new Label();
		this.txefCrtId = new TextEdit();
		this.lblCrtId = new Label();
		this.lblPageNumber = new Label();
		this.gcBlnc = new GridControl();
		this.gvbBlnc = new GridView();
		this.pnlTombol = new PanelControl();
		this.btnCross = new DropDownButton();
		this.pnlKanan = new Panel();
		this.btnNewSup = new SimpleButton();
		this.btnLast = new SimpleButton();
		this.btnDetailsD = new SimpleButton();
		this.btnCrt = new SimpleButton();
		this.btnNext = new SimpleButton();
		this.btnPrev = new SimpleButton();
		this.pnlGrid = new PanelControl();
		this.pnlUtama = new PanelControl();
		((ISupportInitialize)(this.pnlCari)).BeginInit();
		this.pnlCari.SuspendLayout();
		((ISupportInitialize)(this.dtefFromCrt.Properties.VistaTimeProperties)).BeginInit();
		((ISupportInitialize)(this.dtefFromCrt.Properties)).BeginInit();
		((ISupportInitialize)(this.dtefToCrt.Properties.VistaTimeProperties)).BeginInit();
		((ISupportInitialize)(this.dtefToCrt.Properties)).BeginInit();
		((ISupportInitialize)(this.txefJenAkunCrt.Properties)).BeginInit();
		((ISupportInitialize)(this.cboHari.Properties)).BeginInit();
		((ISupportInitialize)(this.cboCariBy.Properties)).BeginInit();
		((ISupportInitialize)(this.txefCrtId.Properties)).BeginInit();
		((ISupportInitialize)(this.gcBlnc)).BeginInit();
		((ISupportInitialize)(this.gvbBlnc)).BeginInit();
		((ISupportInitialize)(this.pnlTombol)).BeginInit();
		this.pnlTombol.SuspendLayout();
		this.pnlKanan.SuspendLayout();
		((ISupportInitialize)(this.pnlGrid)).BeginInit();
		this.pnlGrid.SuspendLayout();
		((ISupportInitialize)(this.pnlUtama)).BeginInit();
		this.pnlUtama.SuspendLayout();
		this.SuspendLayout();
		// 
		// btnDetailsB
		// 
		this.btnDetailsB.Image = ((Image)(resources.GetObject(StringTable.ains(1114689039))));
		this.btnDetailsB.Location = new Point(258, 6);
		this.btnDetailsB.Name = StringTable.ains(1114689075);
		this.btnDetailsB.Size = new Size(84, 24);
		this.btnDetailsB.TabIndex = 3;
		this.btnDetailsB.Text = StringTable.ains(1114637010);
		this.btnDetailsB.Click += new EventHandler(this.mCtgWg);
		// 
		// pnlCari
		// 
		this.pnlCari.BorderStyle = BorderStyles.NoBorder;
		this.pnlCari.Controls.Add(this.dtefFromCrt);
		this.pnlCari.Controls.Add(this.dtefToCrt);
		this.pnlCari.Controls.Add(this.lblTo);
		this.pnlCari.Controls.Add(this.lblFrom);
		this.pnlCari.Controls.Add(this.txefJenAkunCrt);
		this.pnlCari.Controls.Add(this.lblJenAkun);
		this.pnlCari.Controls.Add(this.lblHariSatuan);
		this.pnlCari.Controls.Add(this.cboHari);
		this.pnlCari.Controls.Add(this.lblHari);
		this.pnlCari.Controls.Add(this.chkToggleNonActive);
		this.pnlCari.Controls.Add(this.chkToggleActive);
		this.pnlCari.Controls.Add(this.cboCariBy);
		this.pnlCari.Controls.Add(this.lblCariBy);
		this.pnlCari.Controls.Add(this.btnCtg);
		this.pnlCari.Controls.Add(this.btnCtgId);
		this.pnlCari.Controls.Add(this.lblPageTotInf);
		this.pnlCari.Controls.Add(this.txefCrtId);
		this.pnlCari.Controls.Add(this.lblCrtId);
		this.pnlCari.Dock = DockStyle.Top;
		this.pnlCari.Location = new Point(0, 0);
		this.pnlCari.Name = StringTable.ains(1114685133);
		this.pnlCari.Size = new Size(863, 89);
		this.pnlCari.TabIndex = 0;
		// 
		// dtefFromCrt
		// 
		this.dtefFromCrt.EditValue = null;
		this.dtefFromCrt.Location = new Point(461, 38);
		this.dtefFromCrt.Name = StringTable.ains(1114686740);
		this.dtefFromCrt.Properties.Appearance.Font = new Font(StringTable.ains(1114677807), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		this.dtefFromCrt.Properties.Appearance.Options.UseFont = true;
		this.dtefFromCrt.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
		this.dtefFromCrt.Properties.ValidateOnEnterKey = true;
		this.dtefFromCrt.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
		this.dtefFromCrt.Size = new Size(118, 20);
		this.dtefFromCrt.TabIndex = 69;
		this.dtefFromCrt.EditValueChanged += new EventHandler(this.dtefFromCrt_EditValueChanged);
		// 
		// dtefToCrt
		// 
		this.dtefToCrt.EditValue = null;
		this.dtefToCrt.Location = new Point(617, 38);
		this.dtefToCrt.Name = StringTable.ains(1114686818);
		this.dtefToCrt.Properties.Appearance.Font = new Font(StringTable.ains(1114677807), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		this.dtefToCrt.Properties.Appearance.Options.UseFont = true;
		this.dtefToCrt.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
		this.dtefToCrt.Properties.ValidateOnEnterKey = true;
		this.dtefToCrt.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
		this.dtefToCrt.Size = new Size(118, 20);
		this.dtefToCrt.TabIndex = 72;
		this.dtefToCrt.EditValueChanged += new EventHandler(this.dtefToCrt_EditValueChanged);
		// 
		// lblTo
		// 
		this.lblTo.Font = new Font(StringTable.ains(1114677807), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		this.lblTo.Location = new Point(585, 38);
		this.lblTo.Name = StringTable.ains(1114693549);
		this.lblTo.Size = new Size(26, 18);
		this.lblTo.TabIndex = 71;
		this.lblTo.Text = StringTable.ains(1114686796);
		this.lblTo.TextAlign = ContentAlignment.MiddleCenter;
		// 
		// lblFrom
		// 
		this.lblFrom.Font = new Font(StringTable.ains(1114677807), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		this.lblFrom.Location = new Point(334, 38);
		this.lblFrom.Name = StringTable.ains(1114692412);
		this.lblFrom.Size = new Size(121, 18);
		this.lblFrom.TabIndex = 70;
		this.lblFrom.Text = StringTable.ains(1114686639);
		this.lblFrom.TextAlign = ContentAlignment.MiddleRight;
		// 
		// txefJenAkunCrt
		// 
		this.txefJenAkunCrt.Location = new Point(179, 98);
		this.txefJenAkunCrt.Name = StringTable.ains(1114637006);
		this.txefJenAkunCrt.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
		this.txefJenAkunCrt.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		this.txefJenAkunCrt.Size = new Size(84, 20);
		this.txefJenAkunCrt.TabIndex = 23;
		this.txefJenAkunCrt.Visible = false;
		this.txefJenAkunCrt.SelectedIndexChanged += new EventHandler(this.txefJenAkunCrt_SelectedIndexChanged);
		// 
		// lblJenAkun
		// 
		this.lblJenAkun.Location = new Point(49, 98);
		this.lblJenAkun.Name = StringTable.ains(1114637052);
		this.lblJenAkun.Size = new Size(133, 18);
		this.lblJenAkun.TabIndex = 22;
		this.lblJenAkun.Text = StringTable.ains(1114637038);
		this.lblJenAkun.TextAlign = ContentAlignment.MiddleRight;
		this.lblJenAkun.Visible = false;
		// 
		// lblHariSatuan
		// 
		this.lblHariSatuan.Location = new Point(377, 98);
		this.lblHariSatuan.Name = StringTable.ains(1114692529);
		this.lblHariSatuan.Size = new Size(133, 18);
		this.lblHariSatuan.TabIndex = 8;
		this.lblHariSatuan.Text = StringTable.ains(1114636941);
		this.lblHariSatuan.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// cboHari
		// 
		this.cboHari.Location = new Point(327, 97);
		this.cboHari.Name = StringTable.ains(1114636977);
		this.cboHari.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
		this.cboHari.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		this.cboHari.Size = new Size(44, 20);
		this.cboHari.TabIndex = 6;
		this.cboHari.SelectedIndexChanged += new EventHandler(this.txefPager_EditValueChanged);
		// 
		// lblHari
		// 
		this.lblHari.Location = new Point(188, 97);
		this.lblHari.Name = StringTable.ains(1114692497);
		this.lblHari.Size = new Size(136, 18);
		this.lblHari.TabIndex = 6;
		this.lblHari.Text = StringTable.ains(1114636973);
		this.lblHari.TextAlign = ContentAlignment.MiddleRight;
		// 
		// chkToggleNonActive
		// 
		this.chkToggleNonActive.Image = ((Image)(resources.GetObject(StringTable.ains(1114637131))));
		this.chkToggleNonActive.ImageLocation = ImageLocation.MiddleCenter;
		this.chkToggleNonActive.Location = new Point(295, 36);
		this.chkToggleNonActive.Name = StringTable.ains(1114637170);
		this.chkToggleNonActive.Size = new Size(27, 25);
		this.chkToggleNonActive.TabIndex = 5;
		this.chkToggleNonActive.CheckedChanged += new EventHandler(this.chkBlncHideInactiveClick);
		// 
		// chkToggleActive
		// 
		this.chkToggleActive.Image = ((Image)(resources.GetObject(StringTable.ains(1114637155))));
		this.chkToggleActive.ImageLocation = ImageLocation.MiddleCenter;
		this.chkToggleActive.Location = new Point(268, 36);
		this.chkToggleActive.Name = StringTable.ains(1114637065);
		this.chkToggleActive.Size = new Size(27, 25);
		this.chkToggleActive.TabIndex = 4;
		this.chkToggleActive.CheckedChanged += new EventHandler(this.chkBlncShowInactiveClick);
		// 
		// cboCariBy
		// 
		this.cboCariBy.Location = new Point(114, 38);
		this.cboCariBy.Name = StringTable.ains(1114637113);
		this.cboCariBy.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
		this.cboCariBy.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		this.cboCariBy.Size = new Size(150, 20);
		this.cboCariBy.TabIndex = 3;
		this.cboCariBy.SelectedIndexChanged += new EventHandler(this.chkOffTglDifilter);
		this.cboCariBy.Enter += new EventHandler(this.cboCariBy_Enter);
		// 
		// lblCariBy
		// 
		this.lblCariBy.Location = new Point(12, 38);
		this.lblCariBy.Name = StringTable.ains(1114693770);
		this.lblCariBy.Size = new Size(96, 18);
		this.lblCariBy.TabIndex = 9;
		this.lblCariBy.Text = StringTable.ains(1114637109);
		this.lblCariBy.TextAlign = ContentAlignment.MiddleRight;
		// 
		// btnCtg
		// 
		this.btnCtg.Image = ((Image)(resources.GetObject(StringTable.ains(1114637275))));
		this.btnCtg.ImageLocation = ImageLocation.MiddleCenter;
		this.btnCtg.Location = new Point(693, 10);
		this.btnCtg.Name = StringTable.ains(1114637250);
		this.btnCtg.Size = new Size(42, 24);
		this.btnCtg.TabIndex = 2;
		this.btnCtg.Click += new EventHandler(this.txecCrtIdEditValueChanged);
		// 
		// btnCtgId
		// 
		this.btnCtgId.Image = ((Image)(resources.GetObject(StringTable.ains(1114637299))));
		this.btnCtgId.ImageLocation = ImageLocation.MiddleCenter;
		this.btnCtgId.Location = new Point(648, 10);
		this.btnCtgId.Name = StringTable.ains(1114637287);
		this.btnCtgId.Size = new Size(42, 24);
		this.btnCtgId.TabIndex = 1;
		this.btnCtgId.Click += new EventHandler(this.btnPrevStok_Click);
		// 
		// lblPageTotInf
		// 
		this.lblPageTotInf.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		this.lblPageTotInf.Font = new Font(StringTable.ains(1114677807), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
		this.lblPageTotInf.Location = new Point(591, 61);
		this.lblPageTotInf.Name = StringTable.ains(1114637205);
		this.lblPageTotInf.Size = new Size(265, 18);
		this.lblPageTotInf.TabIndex = 13;
		this.lblPageTotInf.Text = StringTable.ains(1114637728);
		this.lblPageTotInf.TextAlign = ContentAlignment.MiddleRight;
		// 
		// txefCrtId
		// 
		this.txefCrtId.Location = new Point(114, 12);
		this.txefCrtId.Name = StringTable.ains(1114637185);
		this.txefCrtId.Size = new Size(530, 20);
		this.txefCrtId.TabIndex = 0;
		this.txefCrtId.Enter += new EventHandler(this.txefCrtId_Enter);
		this.txefCrtId.KeyDown += new KeyEventHandler(this.tdefDateFiltering);
		// 
		// lblCrtId
		// 
		this.lblCrtId.Location = new Point(12, 12);
		this.lblCrtId.Name = StringTable.ains(1114692573);
		this.lblCrtId.Size = new Size(96, 18);
		this.lblCrtId.TabIndex = 0;
		this.lblCrtId.Text = StringTable.ains(1114637234);
		this.lblCrtId.TextAlign = ContentAlignment.MiddleRight;
		// 
		// lblPageNumber
		// 
		this.lblPageNumber.Location = new Point(39, 10);
		this.lblPageNumber.Name = StringTable.ains(1114637221);
		this.lblPageNumber.Size = new Size(72, 18);
		this.lblPageNumber.TabIndex = 1;
		this.lblPageNumber.Text = StringTable.ains(1114636373);
		this.lblPageNumber.TextAlign = ContentAlignment.MiddleCenter;
		// 
		// gcBlnc
		// 
		this.gcBlnc.Dock = DockStyle.Fill;
		this.gcBlnc.Location = new Point(0, 0);
		this.gcBlnc.MainView = this.gvbBlnc;
		this.gcBlnc.Name = StringTable.ains(1114686157);
		this.gcBlnc.Size = new Size(863, 348);
		this.gcBlnc.TabIndex = 1;
		this.gcBlnc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvbBlnc });
		this.gcBlnc.Click += new EventHandler(this.mnuBlncCls);
		this.gcBlnc.Enter += new EventHandler(this.GridViewBlnc_DoubleClick);
		this.gcBlnc.KeyDown += new KeyEventHandler(this.txecCrtIdKeyDown);
		// 
		// gvbBlnc
		// 
		this.gvbBlnc.GridControl = this.gcBlnc;
		this.gvbBlnc.Name = StringTable.ains(1114686202);
		this.gvbBlnc.OptionsView.ColumnAutoWidth = false;
		this.gvbBlnc.OptionsView.ShowGroupPanel = false;
		this.gvbBlnc.PopupMenuShowing += new PopupMenuShowingEventHandler(this.gvbBlnc_PopupMenuShowing);
		this.gvbBlnc.MouseUp += new MouseEventHandler(this.gvbBlnc_MouseUp);
		// 
		// pnlTombol
		// 
		this.pnlTombol.BorderStyle = BorderStyles.NoBorder;
		this.pnlTombol.Controls.Add(this.btnCross);
		this.pnlTombol.Controls.Add(this.lblPageNumber);
		this.pnlTombol.Controls.Add(this.btnDetailsB);
		this.pnlTombol.Controls.Add(this.pnlKanan);
		this.pnlTombol.Controls.Add(this.btnDetailsD);
		this.pnlTombol.Controls.Add(this.btnCrt);
		this.pnlTombol.Controls.Add(this.btnNext);
		this.pnlTombol.Controls.Add(this.btnPrev);
		this.pnlTombol.Dock = DockStyle.Bottom;
		this.pnlTombol.Location = new Point(0, 348);
		this.pnlTombol.Name = StringTable.ains(1114686880);
		this.pnlTombol.Size = new Size(863, 36);
		this.pnlTombol.TabIndex = 0;
		// 
		// btnCross
		// 
		this.btnCross.Image = ((Image)(resources.GetObject(StringTable.ains(1114636357))));
		this.btnCross.Location = new Point(438, 6);
		this.btnCross.Name = StringTable.ains(1114636392);
		this.btnCross.Size = new Size(136, 24);
		this.btnCross.TabIndex = 18;
		this.btnCross.Text = StringTable.ains(1114636389);
		this.btnCross.Click += new EventHandler(this.miscBranchBalanceGridMenu);
		// 
		// pnlKanan
		// 
		this.pnlKanan.Controls.Add(this.btnNewSup);
		this.pnlKanan.Controls.Add(this.btnLast);
		this.pnlKanan.Dock = DockStyle.Right;
		this.pnlKanan.Location = new Point(677, 0);
		this.pnlKanan.Name = StringTable.ains(1114696445);
		this.pnlKanan.Size = new Size(186, 36);
		this.pnlKanan.TabIndex = 5;
		// 
		// btnNewSup
		// 
		this.btnNewSup.Image = ((Image)(resources.GetObject(StringTable.ains(1114636299))));
		this.btnNewSup.Location = new Point(6, 6);
		this.btnNewSup.Name = StringTable.ains(1114636336);
		this.btnNewSup.Size = new Size(84, 24);
		this.btnNewSup.TabIndex = 0;
		this.btnNewSup.Text = StringTable.ains(1114636335);
		// 
		// btnLast
		// 
		this.btnLast.Image = ((Image)(resources.GetObject(StringTable.ains(1114686932))));
		this.btnLast.Location = new Point(95, 6);
		this.btnLast.Name = StringTable.ains(1114686969);
		this.btnLast.Size = new Size(84, 24);
		this.btnLast.TabIndex = 1;
		this.btnLast.Text = StringTable.ains(1114686952);
		this.btnLast.Click += new EventHandler(this.btnLast_Click);
		// 
		// btnDetailsD
		// 
		this.btnDetailsD.Image = ((Image)(resources.GetObject(StringTable.ains(1114676797))));
		this.btnDetailsD.Location = new Point(348, 6);
		this.btnDetailsD.Name = StringTable.ains(1114676770);
		this.btnDetailsD.Size = new Size(84, 24);
		this.btnDetailsD.TabIndex = 4;
		this.btnDetailsD.Text = StringTable.ains(1114636507);
		this.btnDetailsD.Click += new EventHandler(this.mCtgWl);
		// 
		// btnCrt
		// 
		this.btnCrt.Image = ((Image)(resources.GetObject(StringTable.ains(1114689233))));
		this.btnCrt.Location = new Point(168, 6);
		this.btnCrt.Name = StringTable.ains(1114689221);
		this.btnCrt.Size = new Size(84, 24);
		this.btnCrt.TabIndex = 2;
		this.btnCrt.Text = StringTable.ains(1114636488);
		this.btnCrt.Click += new EventHandler(this.mCtgList);
		// 
		// btnNext
		// 
		this.btnNext.Image = ((Image)(resources.GetObject(StringTable.ains(1114636486))));
		this.btnNext.Location = new Point(114, 6);
		this.btnNext.Name = StringTable.ains(1114636525);
		this.btnNext.Size = new Size(30, 23);
		this.btnNext.TabIndex = 1;
		this.btnNext.Click += new EventHandler(this.btnNextStok_Click);
		// 
		// btnPrev
		// 
		this.btnPrev.Image = ((Image)(resources.GetObject(StringTable.ains(1114636446))));
		this.btnPrev.Location = new Point(6, 6);
		this.btnPrev.Name = StringTable.ains(1114636421);
		this.btnPrev.Size = new Size(30, 23);
		this.btnPrev.TabIndex = 0;
		this.btnPrev.Click += new EventHandler(this.btnFirstStok_Click);
		// 
		// pnlGrid
		// 
		this.pnlGrid.BorderStyle = BorderStyles.NoBorder;
		this.pnlGrid.Controls.Add(this.gcBlnc);
		this.pnlGrid.Controls.Add(this.pnlTombol);
		this.pnlGrid.Dock = DockStyle.Fill;
		this.pnlGrid.Location = new Point(0, 89);
		this.pnlGrid.Name = StringTable.ains(1114636470);
		this.pnlGrid.Size = new Size(863, 384);
		this.pnlGrid.TabIndex = 1;
		// 
		// pnlUtama
		// 
		this.pnlUtama.BorderStyle = BorderStyles.NoBorder;
		this.pnlUtama.Controls.Add(this.pnlGrid);
		this.pnlUtama.Controls.Add(this.pnlCari);
		this.pnlUtama.Dock = DockStyle.Fill;
		this.pnlUtama.Location = new Point(0, 0);
		this.pnlUtama.Name = StringTable.ains(1114636634);
		this.pnlUtama.Size = new Size(863, 473);
		this.pnlUtama.TabIndex = 0;
		// 
		// RecordBrowserForm4
		// 
		this.AutoScaleDimensions = new SizeF(6F, 13F);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.ClientSize = new Size(863, 473);
		this.Controls.Add(this.pnlUtama);
		this.Icon = ((Icon)(resources.GetObject(StringTable.ains(1114676726))));
		this.KeyPreview = true;
		this.Name = StringTable.ains(1114636622);
		this.Text = StringTable.ains(1114636659);
		this.FormClosing += new FormClosingEventHandler(this.RecordBrowserForm4_FormClosing);
		this.Load += new EventHandler(this.RecordBrowserForm4_Load);
		this.KeyDown += new KeyEventHandler(this.RecordBrowserForm4_KeyDown);
		this.Resize += new EventHandler(this.RecordBrowserForm4_Resize);
		((ISupportInitialize)(this.pnlCari)).EndInit();
		this.pnlCari.ResumeLayout(false);
		((ISupportInitialize)(this.dtefFromCrt.Properties.VistaTimeProperties)).EndInit();
		((ISupportInitialize)(this.dtefFromCrt.Properties)).EndInit();
		((ISupportInitialize)(this.dtefToCrt.Properties.VistaTimeProperties)).EndInit();
		((ISupportInitialize)(this.dtefToCrt.Properties)).EndInit();
		((ISupportInitialize)(this.txefJenAkunCrt.Properties)).EndInit();
		((ISupportInitialize)(this.cboHari.Properties)).EndInit();
		((ISupportInitialize)(this.cboCariBy.Properties)).EndInit();
		((ISupportInitialize)(this.txefCrtId.Properties)).EndInit();
		((ISupportInitialize)(this.gcBlnc)).EndInit();
		((ISupportInitialize)(this.gvbBlnc)).EndInit();
		((ISupportInitialize)(this.pnlTombol)).EndInit();
		this.pnlTombol.ResumeLayout(false);
		this.pnlKanan.ResumeLayout(false);
		((ISupportInitialize)(this.pnlGrid)).EndInit();
		this.pnlGrid.ResumeLayout(false);
		((ISupportInitialize)(this.pnlUtama)).EndInit();
		this.pnlUtama.ResumeLayout(false);
		this.ResumeLayout(false);
	}

	#endregion
}
