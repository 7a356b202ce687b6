/*
 * Builds and maintains the item lines of a document form. Rows enter gridTable from two
 * parameterised queries (LoadItems, AddItemsFromTable) or from an item lookup (AddTransferRows).
 * RecalculateRows and RecalculateAll rewrite the per-row amounts of the table bound to itemGrid,
 * mark the rows they touch, and finish with RecalculateTotals2 and ComputePercentFromRate so that
 * the totals follow the rows. DeleteDocument removes a whole document by queuing all its steps on
 * one RecordWriter3 batch, and it resets local state only when Execute returns 0. Grid event
 * handlers delete, edit and inspect single lines, and the shared customerType mode decides which
 * paths run.
 */
#region Using Directives

using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data;

#endregion

public sealed partial class DocumentEditForm6 : DevExpress.XtraEditors.XtraForm {
	
	#region Methods and Events
	
	/// <summary>
	/// Copies each row of the query result into a new gridTable row. The row key and batch code are
	/// taken from the stored row, not generated. Every row gets the same fixed marker in the status
	/// column, and that marker differs from the one that freshly added rows carry.
	/// </summary>
	private void LoadItems(string itemCode) {
		queryRunner.SetSql(StringTable.ains(1115436140));
		queryRunner.AddParameter(StringTable.ains(1114698231), (object)itemCode);
		// This parameter has the same name as the one AddItemsFromTable fills with documentType,
		// but here it is given userName.
		queryRunner.AddParameter(StringTable.ains(1114839342), (object)userName);
		
		DataTable dt1 = null;
		// A positive return means the query failed; the method then exits before BuildHistoryTable, so
		// the existing grid rows are kept.
		if (queryRunner.Query(StringTable.ains(1114678444), ref dt1, true) > 0) return;
		// BuildHistoryTable runs only after a successful query, so a failed query leaves gridTable
		// exactly as it was.
		BuildHistoryTable();
		if (dt1 != null) {
			for (int i = 0; i < dt1.Rows.Count; i ++) {
				DataRow dr1 = gridTable.NewRow();
				dr1[StringTable.ains(1114679833)] = ValueConverter.ToText(dt1.Rows[i][StringTable.ains(1114679833)]);
				dr1[StringTable.ains(1115390203)] = ValueConverter.ToText(dt1.Rows[i][StringTable.ains(1115390203)]);
				dr1[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
				dr1[StringTable.ains(1114769599)] = ValueConverter.ToText(dt1.Rows[i][StringTable.ains(1114769599)]);
				// The source and target column names differ here and on the last copied column, so
				// the query result and the grid do not share one schema for these two fields.
				dr1[StringTable.ains(1114682231)] = ValueConverter.ToText(dt1.Rows[i][StringTable.ains(1115389434)]);
				dr1[StringTable.ains(1114663675)] = ValueConverter.ToText(dt1.Rows[i][StringTable.ains(1114663675)]);
				dr1[StringTable.ains(1114773296)] = ValueConverter.ToText(dt1.Rows[i][StringTable.ains(1114773296)]);
				dr1[StringTable.ains(1114645252)] = ValueConverter.ToText(dt1.Rows[i][StringTable.ains(1114645252)]);
				dr1[StringTable.ains(1114698715)] = ValueConverter.ToDecimal(dt1.Rows[i][StringTable.ains(1114698715)]);
				dr1[StringTable.ains(1114663655)] = ValueConverter.ToText(dt1.Rows[i][StringTable.ains(1114663655)]);
				dr1[StringTable.ains(1115389417)] = ValueConverter.ToDecimal(dt1.Rows[i][StringTable.ains(1115389417)]);
				dr1[StringTable.ains(1115463159)] = ValueConverter.ToText(dt1.Rows[i][StringTable.ains(1115463159)]);
				dr1[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(dt1.Rows[i][StringTable.ains(1114663786)]);
				dr1[StringTable.ains(1114637804)] = ValueConverter.ToDecimal(dt1.Rows[i][StringTable.ains(1114637804)]);
				dr1[StringTable.ains(1114700248)] = ValueConverter.ToText(dt1.Rows[i][StringTable.ains(1115470988)]);
				gridTable.Rows.Add(dr1);
			}
		}
		dt1 = null;
	}
	
	
	/// <summary>
	/// Adds the rows returned for itemCode, filtered by filter and documentType, as new lines. Each
	/// row gets a freshly built key and the caller's batchCode, and it carries the marker that
	/// RecalculateRows and RecalculateAll preserve. On a failed query the method returns before it
	/// touches gridTable.
	/// </summary>
	private void AddItemsFromTable(string itemCode, string filter, string batchCode, string documentType) {
		queryRunner.SetSql(StringTable.ains(1115436378));
		queryRunner.AddParameter(StringTable.ains(1114698231), (object)itemCode);
		queryRunner.AddParameter(StringTable.ains(1114839342), (object)documentType);
		queryRunner.AddParameter(StringTable.ains(1115436475), (object)filter);
		
		DataTable dt1 = null;
		if (queryRunner.Query(StringTable.ains(1114678444), ref dt1, true) > 0) return;
		if (dt1 != null) {
			for (int i = 0; i < dt1.Rows.Count; i ++) {
				string str = ValueConverter.ToText(dt1.Rows[i][StringTable.ains(1114663675)]);
				// The key joins userEdit.Text, the item code, the current tick count and the loop
				// index, each preceded by the same separator. The index keeps rows built in one
				// pass apart even when the tick count does not change between them.
				string rowKey = StringTable.ains(1114678098) + userEdit.Text + StringTable.ains(1114678098) + str + StringTable.ains(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.ains(1114678098) + i.ToString();
				DataRow dr1 = gridTable.NewRow();
				dr1[StringTable.ains(1114679833)] = rowKey;
				dr1[StringTable.ains(1115390203)] = batchCode;
				dr1[StringTable.ains(1114638846)] = StringTable.ains(1114642196);
				dr1[StringTable.ains(1114769599)] = ValueConverter.ToText(dt1.Rows[i][StringTable.ains(1114769599)]);
				dr1[StringTable.ains(1114682231)] = ValueConverter.ToText(dt1.Rows[i][StringTable.ains(1115389434)]);
				dr1[StringTable.ains(1114663675)] = ValueConverter.ToText(dt1.Rows[i][StringTable.ains(1114663675)]);
				dr1[StringTable.ains(1114773296)] = ValueConverter.ToText(dt1.Rows[i][StringTable.ains(1114773296)]);
				dr1[StringTable.ains(1114645252)] = ValueConverter.ToText(dt1.Rows[i][StringTable.ains(1114645252)]);
				dr1[StringTable.ains(1114698715)] = ValueConverter.ToDecimal(dt1.Rows[i][StringTable.ains(1114698715)]);
				dr1[StringTable.ains(1114663655)] = ValueConverter.ToText(dt1.Rows[i][StringTable.ains(1114663655)]);
				dr1[StringTable.ains(1115389417)] = ValueConverter.ToDecimal(dt1.Rows[i][StringTable.ains(1115389417)]);
				dr1[StringTable.ains(1115463159)] = ValueConverter.ToText(dt1.Rows[i][StringTable.ains(1115463159)]);
				dr1[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(dt1.Rows[i][StringTable.ains(1114663786)]);
				dr1[StringTable.ains(1114637804)] = ValueConverter.ToDecimal(dt1.Rows[i][StringTable.ains(1114637804)]);
				dr1[StringTable.ains(1114700248)] = ValueConverter.ToText(dt1.Rows[i][StringTable.ains(1115470988)]);
				gridTable.Rows.Add(dr1);
			}
		}
		dt1 = null;
	}
	
	
	/// <summary>
	/// Reprices every row of the grid's table. Each price is looked up from the item code, the
	/// source selection, the unit, the quantity, the account type and the extra amount, then
	/// rounded, and the line total is derived from it. Nothing happens until isReady is set, and
	/// UpdateVatEnabled runs before the null check on the table.
	/// </summary>
	private void RecalculateRows() {
		decimal price;
		string itemCode, priceType, unit;
		DataTable dt = (DataTable)itemGrid.DataSource;
		itemCode = string.Empty;
		priceType = string.Empty;
		unit = string.Empty;
		price = 0;
		decimal qty;
		qty = 0;
		if (! isReady) return;
		UpdateVatEnabled();
		if (dt == null) return;
		foreach (DataRow dr1 in dt.Rows) {
			dr1.BeginEdit();
			itemCode = ValueConverter.ToText(dr1[StringTable.ains(1114663675)]);
			unit = ValueConverter.ToText(dr1[StringTable.ains(1114663655)]);
			qty = ValueConverter.ToDecimal(dr1[StringTable.ains(1114698715)]);
			priceType = ValueConverter.ToText(dr1[StringTable.ains(1114769751)]);
			// An empty price type uses the general price lookup. Any other value asks for the
			// price at that specific level.
			if (priceType.Equals(string.Empty)) {
				// sourceLookup.EditValue.ToString() and
				// Convert.ToDecimal(extraAmountEdit.EditValue) are evaluated for every row, so
				// both controls must hold values before any repricing.
				price = priceCalculator.GetItemPrice(itemCode, sourceLookup.EditValue.ToString(), unit, qty, accountTypeEdit.Text, Convert.ToDecimal(extraAmountEdit.EditValue));
			} else {
				price = priceCalculator.GetItemPriceForLevel(itemCode, sourceLookup.EditValue.ToString(), unit, qty, accountTypeEdit.Text, Convert.ToDecimal(extraAmountEdit.EditValue), priceType);
			}
			price = Math.Round(price, AppSettings.MoneyRoundingDecimals);
			dr1[StringTable.ains(1114663786)] = price;
			// Line total = round((price − pct/100 × price) × quantity), where pct is the
			// percentage column. For example, price 10, pct 5 and quantity 3 give (10 − 0.5) × 3 =
			// 28.5, which is then rounded to AppSettings.MoneyRoundingDecimals.
			dr1[StringTable.ains(1114637804)] = Math.Round((price - ValueConverter.ToDecimal(dr1[StringTable.ains(1114760780)]) / 100 * price) * ValueConverter.ToDecimal(dr1[StringTable.ains(1114698715)]), AppSettings.MoneyRoundingDecimals);
			// Rows that still carry the new-row marker keep it. Every other row, including rows
			// from LoadItems, is switched to the changed marker.
			if (! ValueConverter.ToText(dr1[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196))) {
				dr1[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
			}
			dr1.EndEdit();
		}
		// Totals are recomputed once after the loop rather than per row. The BeginEdit/EndEdit
		// pairs keep each row's changes grouped.
		RecalculateTotals2();
		ComputePercentFromRate(null, null);
	}
	
	
	/// <summary>
	/// Disables extraAmountEdit when the account type text equals the local currency. The control's
	/// value is still passed to the price lookups while it is disabled.
	/// </summary>
	private void UpdateVatEnabled() {
		if (accountTypeEdit.Text.Equals(AppSettings.LocalCurrency)) {
			extraAmountEdit.Enabled = false;
		} else {
			extraAmountEdit.Enabled = true;
		}
	}
	
	/// <summary>
	/// Rewrites the tax columns of every row according to the text of actionBox. One value computes
	/// a rate and amount per row. A second value clears the rate, amount and code. Any other value
	/// also zeroes one further column. Afterwards the same row marking and total refresh as in
	/// RecalculateRows follow.
	/// </summary>
	private void RecalculateAll() {
		string taxCode;
		decimal rate, baseAmount, taxAmount;
		DataTable dt = (DataTable)itemGrid.DataSource;
		string itemCode = string.Empty;
		taxCode = string.Empty;
		rate = 0;
		if (dt == null) return;
		foreach (DataRow dr1 in dt.Rows) {
			dr1.BeginEdit();
			itemCode = ValueConverter.ToText(dr1[StringTable.ains(1114663675)]);
			taxCode = ValueConverter.ToText(dr1[StringTable.ains(1114887174)]);
			if (actionBox.Text.Equals(StringTable.ains(1115022791))) {
				// The tax base is the line total that RecalculateRows stores, so this method
				// depends on line totals already being current.
				baseAmount = ValueConverter.ToDecimal(dr1[StringTable.ains(1114637804)]);
				taxAmount = 0;
				// The tax rate and code come from one of four sources chosen by defaultFlag; the final
				// branch uses the configured default rate and code.
				if (defaultFlag.Equals(StringTable.ains(1114680445))) {
					// ResolveItemRate chooses both the rate and the tax code from the item. The
					// other branches take them from the form's selectedRate and calcMode, from a
					// lookup on userEdit.Text, or from AppSettings.
					rate = priceCalculator.ResolveItemRate(itemCode, out taxCode);
					taxAmount = priceCalculator.CalculateRateAmount(baseAmount, rate, taxCode);
				} else if (defaultFlag.Equals(StringTable.ains(1114674242))) {
					rate = selectedRate;
					taxCode = calcMode;
					taxAmount = priceCalculator.CalculateRateAmount(baseAmount, rate, taxCode);
				} else if (defaultFlag.Equals(StringTable.ains(1114674298))) {
					string code;
					rate = priceCalculator.LookupRateFromText(userEdit.Text, out code);
					taxCode = code;
					taxAmount = priceCalculator.CalculateRateAmount(baseAmount, rate, taxCode);
				} else {
					rate = AppSettings.DefaultLineRate;
					taxCode = AppSettings.DefaultLineRateType;
					taxAmount = priceCalculator.CalculateRateAmount(baseAmount, rate, taxCode);
				}
				dr1[StringTable.ains(1114760759)] = rate;
				dr1[StringTable.ains(1114833634)] = taxAmount;
				dr1[StringTable.ains(1114887174)] = taxCode;
			} else if (actionBox.Text.Equals(StringTable.ains(1114841010))) {
				dr1[StringTable.ains(1114760759)] = 0;
				dr1[StringTable.ains(1114833634)] = 0;
				dr1[StringTable.ains(1114887174)] = string.Empty;
			} else {
				dr1[StringTable.ains(1114760759)] = 0;
				dr1[StringTable.ains(1114833634)] = 0;
				dr1[StringTable.ains(1114887174)] = string.Empty;
				dr1[StringTable.ains(1115434836)] = 0;
			}
			if (! ValueConverter.ToText(dr1[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196))) {
				dr1[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
			}
			dr1.EndEdit();
		}
		RecalculateTotals2();
		ComputePercentFromRate(null, null);
	}
	
	
	
	/// <summary>
	/// With confirm set, the user is asked before anything is removed. In Add mode nothing is
	/// written to the database: caches are updated, the batch is released and the form returns to
	/// View. In Edit or Review mode the method checks permission and approval, then queues header,
	/// journal, payment, line, partner-balance and table-delete steps on one writer and runs them
	/// together.
	/// </summary>
	private void DeleteDocument(bool confirm) {
		if (customerType == ValueConverter.EditMode.Edit || customerType == ValueConverter.EditMode.Review) {
			if (! licenseChecker.CheckPermission(StringTable.ains(1115425490), PermissionChecker.AccessLevel.Delete, true, out licenseKey)) return;
		}
		string docNo, strINV;
		RecordWriter3 c1;
		string message = string.Empty;
		docNo = documentNumber.Trim();
		string ltt = descriptionEdit.Text.Trim();
		ValueConverter.SetProgress(0);
		// A result of 2 from LoadRecordsByMode stops the delete before any prompt or change.
		if (validationService.LoadRecordsByMode(docNo, confirm, 0) == 2) return;
		if (confirm) {
			if (customerType == ValueConverter.EditMode.Add) {
				message = string.Format(StringTable.ains(1115369465), ltt);
			} else if (customerType == ValueConverter.EditMode.Edit || customerType == ValueConverter.EditMode.Review) {
				message = string.Format(StringTable.ains(1114827241), ltt);
			}
			if (MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
		}
		if (customerType == ValueConverter.EditMode.Add) {
			ValueConverter.SetProgress(50);
			// The description is cached only when its trimmed upper-case text differs from one
			// fixed value. The same test appears again after a successful delete.
			if (descriptionEdit.Text.Trim().ToUpper() != StringTable.ains(1114698587)) {
				userCacheStore.WriteValue(ltt);
			}
			templateCacheStore.WriteValue(notePrompt);
			priceCalculator.ReleaseBatch(statusText);
			customerType = ValueConverter.EditMode.View;
			ApplyModeToControls();
			ValueConverter.SetProgress(100);
			return;
		}
		if (customerType == ValueConverter.EditMode.Edit || customerType == ValueConverter.EditMode.Review) {
			SessionStateHolder uct = new SessionStateHolder(ConfigValues.Session);
			// Approval is requested before any queued step, so a cancelled approval leaves the
			// writer unused.
			if (uct.RequestApproval(this, userName, ValueConverter.EditMode.Delete, docNo) == SessionStateHolder.ApprovalResult.Cancelled) {
				return;
			}
			// In Standard posting mode a nonzero posting state blocks the delete. Other modes skip
			// this check.
			if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard && priceCalculator.CheckDocumentPostingState(string.Empty, docNo, true) != 0) return;
			c1 = new RecordWriter3();
			decimal lrn;
			DataTable dt1;
			string outl = string.Empty;
			c1.Reset();
			ValueConverter.SetProgress(30);
			journalWriter.WriteHeader(docNo, ref c1);
			if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard) {
				PostJournalLines(docNo, ref c1);
				// As in LoadDocumentLines, a null writer after PostJournalLines signals failure,
				// and the whole batch is abandoned before Execute.
				if (c1 == null) {
					strINV = string.Format(StringTable.ains(1115244322), ltt);
					ErrorReporter.Show(strINV, outl);
					return;
				}
			}
			priceCalculator.RemovePaymentEntries(docNo, userName, ref c1);
			priceCalculator.uri(docNo, userName, StringTable.ains(1114675194), ref c1);
			priceCalculator.urd(documentNumber, ref c1);
			ValueConverter.SetProgress(50);
			LoadDocumentLines(docNo, ref c1);
			if (c1 == null) {
				strINV = string.Format(StringTable.ains(1115244322), ltt);
				ErrorReporter.Show(strINV, outl);
				return;
			}
			// lsn is the document number with a fixed suffix, and it is passed to urh as its own
			// key.
			string lsn = docNo + StringTable.ains(1115434326);
			priceCalculator.urh(lsn, userName, StringTable.ains(1115434304), ref c1);
			lrn = 0;
			queryRunner.SetSql(StringTable.ains(1115436450));
			queryRunner.AddParameter(StringTable.ains(1114698231), (object)docNo);
			queryRunner.AddParameter(StringTable.ains(1115472526), (object)sourceLookup.Text);
			dt1 = null;
			if (queryRunner.Query(StringTable.ains(1114678444), ref dt1, true) > 0) {
				strINV = string.Format(StringTable.ains(1115244322), ltt);
				ErrorReporter.Show(strINV, outl);
				return;
			}
			if (dt1 != null) {
				// When several rows are returned, the value from the last row is the one used.
				foreach (DataRow dr2 in dt1.Rows) {
					lrn = ValueConverter.ToDecimal(dr2[StringTable.ains(1115346981)]);
				}
				if (lrn != 0) {
					// The balance amount is applied negated, so an amount of 250 posts −250 to the
					// partner named in sourceLookup.Text. A zero amount queues nothing.
					priceCalculator.AddPartnerBalance(sourceLookup.Text, lrn * (-1), ref c1);
				}
			}
			ValueConverter.SetProgress(60);
			// The delete from preferredUomKey2 is queued and sealed with EndCommand before the delete from preferredUomKey is
			// queued.
			c1.Begin(RecordWriter3.BatchAction.Delete, preferredUomKey2);
			c1.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), (object)docNo, string.Empty);
			c1.EndCommand();
			ValueConverter.SetProgress(80);
			c1.Begin(RecordWriter3.BatchAction.Delete, preferredUomKey);
			c1.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), (object)docNo, string.Empty);
			c1.EndCommand();
			// Execute returns 0 on success and fills outl with a message otherwise. Only a zero
			// result releases the batch, writes the audit record, refreshes the open forms and
			// returns the form to View.
			int rcode = c1.Execute(out outl);
			c1 = null;
			if (rcode == 0) {
				priceCalculator.ReleaseBatch(statusText);
				if (! isEditing) {
					// The audit record is written only after the batch succeeded, and is skipped
					// when isEditing is set.
					NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Delete, userName, StringTable.ains(1115435578), string.Empty, docNo, NoOpHelper.AuditSource.Document, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, licenseKey);
				}
				// The change record is kept only when the current license level is Supervisor.
				if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Supervisor) {
					uct.RecordChange(userName, ValueConverter.EditMode.Delete, docNo, string.Empty);
				}
				RefreshOpenForms();
				if (descriptionEdit.Text.Trim().ToUpper() != StringTable.ains(1114698587)) {
					userCacheStore.WriteValue(ltt);
				}
				templateCacheStore.WriteValue(notePrompt);
				customerType = ValueConverter.EditMode.View;
				ApplyModeToControls();
				ValueConverter.SetProgress(100);
				// Other forms showing this document are closed last, after this form has switched
				// to View mode.
				CloseMatchingForms();
				return;
			}
			strINV = string.Format(StringTable.ains(1115244322), ltt);
			ErrorReporter.Show(strINV, outl);
		}
	}
	
	/// <summary>
	/// Queues the per-line steps for docNo on the caller's writer. It selects the document's lines
	/// and calls urd for each one. When userName matches either date-filter document type, it adds
	/// posting-mode-specific steps: Standard mode also posts stock quantity, Detailed mode uses the
	/// longer urd overload, and any other mode adds nothing.
	/// </summary>
	private void LoadDocumentLines(string docNo, ref RecordWriter3 writer) {
		
		DataTable dt1;
		string sqlstr = StringTable.ains(1115435557);
		dt1 = null;
		writer.Begin(RecordWriter3.BatchAction.Select);
		writer.SetSql(sqlstr);
		writer.SetValue(StringTable.ains(1114679816), (object)docNo);
		// A failed select sets writer to null, so the caller drops the whole batch.
		if (writer.Run(ref dt1) > 0) {
			writer = null;
			return;
		}
		// A select that returns no table leaves writer as it is, so the caller carries on with no
		// line steps queued.
		if (dt1 == null) return;
		foreach (DataRow dr1 in dt1.Rows) {
			priceCalculator.urd(ValueConverter.ToText(dr1[StringTable.ains(1115374021)]), ValueConverter.ToText(dr1[StringTable.ains(1115097335)]), ValueConverter.ToText(dr1[StringTable.ains(1114663214)]), ValueConverter.ToDecimal(dr1[StringTable.ains(1115374067)]), ValueConverter.ToDecimal(dr1[StringTable.ains(1114679962)]), 0, ref writer);
			if (userName.Equals(DocumentTypes.DateFilterA) || userName.Equals(DocumentTypes.DateFilterB)) {
				if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard) {
					priceCalculator.urd(ValueConverter.ToText(dr1[StringTable.ains(1114644440)]), docNo, ValueConverter.ToText(dr1[StringTable.ains(1114663214)]), ref writer);
					priceCalculator.PostStockQuantity(ValueConverter.ToText(dr1[StringTable.ains(1114663214)]), warehouseCode, ValueConverter.ToText(dr1[StringTable.ains(1114663403)]), ValueConverter.ToDecimal(dr1[StringTable.ains(1114679962)]), ValueConverter.ToDecimal(dr1[StringTable.ains(1114959212)]), ValueConverter.ToText(dr1[StringTable.ains(1114682231)]), false, ref writer);
				} else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Detailed) {
					priceCalculator.urd(ValueConverter.ToText(dr1[StringTable.ains(1114644440)]), ValueConverter.ToText(dr1[StringTable.ains(1114684745)]), ValueConverter.ToText(dr1[StringTable.ains(1115077813)]), ValueConverter.ToText(dr1[StringTable.ains(1114663214)]), ValueConverter.ToDecimal(dr1[StringTable.ains(1114679962)]), ValueConverter.ToText(dr1[StringTable.ains(1114663403)]), ValueConverter.ToDecimal(dr1[StringTable.ains(1115288874)]), ref writer);
				}
			}
		}
		dt1 = null;
	}
	
	
	/// <summary>
	/// Adds one new line for each row that itemLookup returns for itemCode. Each line gets the
	/// new-row marker, the caller's batchCode and a generated key numbered from 1. The price comes
	/// from GetItemPrice, and the line total is quantity × price without the rounding that
	/// RecalculateRows applies.
	/// </summary>
	private void AddTransferRows(string itemCode, string batchCode) {
		DataRow dr1;
		decimal qty;
		int i = 1;
		foreach (DataRow dr2 in itemLookup.FetchRowsByCode(itemCode).Rows) {
			string unit;
			decimal price;
			string mtx = ValueConverter.ToText(dr2[StringTable.ains(1114700248)]);
			string day = ValueConverter.ToText(dr2[StringTable.ains(1114773296)]);
			unit = ValueConverter.ToText(dr2[StringTable.ains(1114663655)]);
			// sourceLookup.EditValue and extraAmountEdit.EditValue are read for every row, so both
			// must be set before this runs.
			string mpb = sourceLookup.EditValue.ToString();
			qty = ValueConverter.ToDecimal(dr2[StringTable.ains(1114698715)]);
			decimal lSTB = Convert.ToDecimal(extraAmountEdit.EditValue);
			price = priceCalculator.GetItemPrice(day, mpb, unit, qty, accountTypeEdit.Text, lSTB);
			decimal lpgs = qty * price;
			// The key is built like the one in AddItemsFromTable. The counter i, starting at 1,
			// keeps rows added in one call apart.
			string lrn = StringTable.ains(1114678098) + userEdit.Text + StringTable.ains(1114678098) + itemCode + StringTable.ains(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.ains(1114678098) + i.ToString();
			dr1 = gridTable.NewRow();
			dr1[StringTable.ains(1114663675)] = itemCode;
			dr1[StringTable.ains(1114769599)] = ValueConverter.ToText(dr2[StringTable.ains(1114769599)]);
			dr1[StringTable.ains(1114638846)] = StringTable.ains(1114642196);
			dr1[StringTable.ains(1114682231)] = ValueConverter.ToText(dr2[StringTable.ains(1115389434)]);
			dr1[StringTable.ains(1114679833)] = lrn;
			dr1[StringTable.ains(1115390203)] = batchCode;
			dr1[StringTable.ains(1114773296)] = ValueConverter.ToText(dr2[StringTable.ains(1114773296)]);
			dr1[StringTable.ains(1114645252)] = ValueConverter.ToText(dr2[StringTable.ains(1114645252)]);
			dr1[StringTable.ains(1114698715)] = qty;
			dr1[StringTable.ains(1114663655)] = unit;
			dr1[StringTable.ains(1114663786)] = price;
			dr1[StringTable.ains(1114637804)] = lpgs;
			dr1[StringTable.ains(1114700248)] = mtx;
			gridTable.Rows.Add(dr1);
			i ++;
		}
	}
	
	
	/// <summary>
	/// Saves the child entries between HideProgress and SetActivity. The text returned through astr
	/// is not used here.
	/// </summary>
	private void OnRefreshClick(object sender, System.EventArgs e) {
		ValueConverter.HideProgress();
		string astr = string.Empty;
		SaveChildEntries(true, out astr);
		ValueConverter.SetActivity();
	}
	
	/// <summary>
	/// Requires Add permission. It refuses while the form is already in Edit or Add mode, so
	/// unsaved work is not reset. Then it switches to Add mode, resets, applies the mode to the
	/// controls, clears the form and focuses the description field.
	/// </summary>
	private void OnNewClick(object sender, System.EventArgs e) {
		if (! licenseChecker.CheckPermission(StringTable.ains(1115425490), PermissionChecker.AccessLevel.Add, true, out licenseKey)) return;
		if (customerType == ValueConverter.EditMode.Edit || customerType == ValueConverter.EditMode.Add) {
			MessageBox.Show(string.Format(StringTable.ains(1114701672), descriptionEdit.EditValue), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Question);
			return;
		}
		customerType = ValueConverter.EditMode.Add;
		ResetForm();
		ApplyModeToControls();
		ClearForm();
		descriptionEdit.Focus();
	}
	
	private void OnDeleteDocumentClick(object sender, System.EventArgs e) {
		ValueConverter.HideProgress();
		DeleteDocument(true);
		ValueConverter.SetActivity();
	}
	
	private void OnCloseClick(object sender, System.EventArgs e) {
		Close();
	}
	
	/// <summary>
	/// Deletes the selected grid line after confirmation. With no selection, GetSelectedRows()[0]
	/// throws, the catch leaves pfd empty, and the user gets a message instead.
	/// </summary>
	private void OnDeleteClick(object sender, System.EventArgs e) {
		int rh = - 1;
		string pfd, ltt, lsn;
		pfd = string.Empty;
		ltt = string.Empty;
		lsn = string.Empty;
		string btdsc = documentNumber.Trim();
		try {
			rh = gridView.GetSelectedRows()[0];
			pfd = gridView.GetRowCellValue(rh, StringTable.ains(1114663675)).ToString();
			ltt = gridView.GetRowCellValue(rh, StringTable.ains(1114679833)).ToString();
			lsn = gridView.GetRowCellValue(rh, StringTable.ains(1114682231)).ToString();
		} catch (System.Exception) {
		}
		if (pfd.Equals(string.Empty)) {
			MessageBox.Show(string.Format(StringTable.ains(1115376649)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		// In Standard posting mode the line key and document number are checked first, and a
		// nonzero state cancels the delete.
		if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard && priceCalculator.CheckDocumentPostingState(ltt, btdsc, true) != 0) return;
		if (MessageBox.Show(string.Format(StringTable.ains(1114641592), pfd), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
			gridView.DeleteRow(rh);
			gridView.SelectRow(rh);
			// Linked rows in entryRowsTable with the same key are removed, except when the line's
			// column holds one specific value.
			if (! lsn.Equals(StringTable.ains(1114674298))) {
				UiHelper.RemoveRowsMatchingCode(entryRowsTable, ltt);
			}
			// The remaining rows are renumbered and the totals recomputed after every removal.
			ValueConverter.RenumberRows((DataTable)itemGrid.DataSource);
			RecalculateTotals2();
			gridView.SelectRow(rh);
		}
	}
	
	/// <summary>
	/// Opens DetailForm for the selected line, passing quantity × amount. For example, quantity 4
	/// and amount 2.5 pass 10. Lines of one type are refused with a message. If the dialog reports
	/// changes, the form state is reset and hasChanges is set.
	/// </summary>
	private void OnEditClick(object sender, System.EventArgs e) {
		int rh = - 1;
		string pfd = string.Empty;
		string lineType = string.Empty;
		string status = string.Empty;
		string lnn = string.Empty;
		decimal base1;
		base1 = 0;
		decimal pfrtot;
		pfrtot = 0;
		try {
			rh = gridView.GetSelectedRows()[0];
			pfd = gridView.GetRowCellValue(rh, StringTable.ains(1114663675)).ToString();
			lnn = gridView.GetRowCellValue(rh, StringTable.ains(1114679833)).ToString();
			gridView.GetRowCellValue(rh, StringTable.ains(1114663655)).ToString();
			lineType = gridView.GetRowCellValue(rh, StringTable.ains(1114769599)).ToString();
			// Empty quantity and amount cells read as 0, so the status after them is still read.
			base1 = ValueConverter.ToDecimal(gridView.GetRowCellValue(rh, StringTable.ains(1114698715)));
			pfrtot = ValueConverter.ToDecimal(gridView.GetRowCellValue(rh, StringTable.ains(1115372093)));
			status = gridView.GetRowCellValue(rh, StringTable.ains(1114638846)).ToString();
		} catch (System.Exception) {
		}
		if (pfd.Equals(string.Empty)) {
			MessageBox.Show(string.Format(StringTable.ains(1115377273)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		if (lineType.Equals(StringTable.ains(1114674954))) {
			MessageBox.Show(string.Format(StringTable.ains(1115377172)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		decimal gAMT = pfrtot * base1;
		DetailForm lpf = new DetailForm(pfd, lnn, null, documentNumber, gAMT, userName, status, entryRowsTable, lineTable);
		lpf.afxd(paymentMethodEdit.Text);
		lpf.ShowDialog();
		if (lpf.HasChanges()) {
			HandleStateReset();
			hasChanges = true;
		}
	}
	
	private void OnPlaceholderClick(object sender, System.EventArgs e) {
	}
	
	/// <summary>
	/// Updates the controls for the newly selected line. A cell that throws during reading ends the
	/// reads early: for example, Convert.ToDecimal on a database null throws, so the later values
	/// keep their defaults and selectionState is not updated.
	/// </summary>
	private void OnSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e) {
		int rh = - 1;
		string pfd, unit;
		pfd = string.Empty;
		string lsn = string.Empty;
		string asd = string.Empty;
		string tRF = string.Empty;
		string qwe = string.Empty;
		unit = string.Empty;
		decimal base1;
		base1 = 0;
		decimal lpg;
		lpg = 0;
		decimal pcs;
		pcs = 0;
		decimal fwsq, tsq;
		fwsq = 0;
		tsq = 0;
		try {
			rh = gridView.GetSelectedRows()[0];
			pfd = gridView.GetRowCellValue(rh, StringTable.ains(1114663675)).ToString();
			lsn = gridView.GetRowCellValue(rh, StringTable.ains(1114769599)).ToString();
			asd = gridView.GetRowCellValue(rh, StringTable.ains(1114769580)).ToString();
			qwe = gridView.GetRowCellValue(rh, StringTable.ains(1114682231)).ToString();
			unit = gridView.GetRowCellValue(rh, StringTable.ains(1114663655)).ToString();
			base1 = Convert.ToDecimal(gridView.GetRowCellValue(rh, StringTable.ains(1114663786)));
			lpg = Convert.ToDecimal(gridView.GetRowCellValue(rh, StringTable.ains(1114760780)));
			pcs = Convert.ToDecimal(gridView.GetRowCellValue(rh, StringTable.ains(1114760946)));
			fwsq = Convert.ToDecimal(gridView.GetRowCellValue(rh, StringTable.ains(1114760883)));
			tsq = Convert.ToDecimal(gridView.GetRowCellValue(rh, StringTable.ains(1114761076)));
			tRF = gridView.GetRowCellValue(rh, StringTable.ains(1114769789)).ToString();
			selectionState.eia(pfd);
			selectionState.eie(unit);
			selectionState.eil(qwe);
		} catch (System.Exception) {
		}
		// The code column can be edited only when no row is selected and the list tab is shown.
		if (rh < 0) {
			if (detailTabs.SelectedTabPage == listTab) {
				codeColumn.OptionsColumn.AllowEdit = true;
			} else {
				codeColumn.OptionsColumn.AllowEdit = false;
			}
		} else {
			codeColumn.OptionsColumn.AllowEdit = false;
		}
		// Pending new rows trigger one total refresh, and the flag is then cleared.
		if (hasNewRows) {
			RecalculateTotals2();
			hasNewRows = false;
		}
		// With no item code, all four buttons are disabled and nothing is cached. Otherwise
		// placeholderButton keeps its current state.
		if (pfd.Equals(string.Empty)) {
			editButton.Enabled = false;
			appendRowButton.Enabled = false;
			placeholderButton.Enabled = false;
			removeButton.Enabled = false;
			return;
		}
		if (lsn.Equals(StringTable.ains(1114675194))) {
			editButton.Enabled = true;
		} else {
			editButton.Enabled = false;
		}
		if (asd.Equals(StringTable.ains(1114675194))) {
			appendRowButton.Enabled = true;
		} else {
			appendRowButton.Enabled = false;
		}
		// isLocked always disables removal. Otherwise removal depends on the value of one column.
		if (isLocked) {
			removeButton.Enabled = false;
		} else if (tRF.Equals(StringTable.ains(1115388814))) {
			removeButton.Enabled = true;
		} else {
			removeButton.Enabled = false;
		}
		codeColumn.OptionsColumn.AllowEdit = false;
		// The selected line's price, four percentage values and unit are kept in fields for later
		// use by the form.
		lastPrice = base1;
		lastDiscount1 = lpg;
		lastDiscount2 = pcs;
		lastDiscount3 = fwsq;
		lastDiscount4 = tsq;
		lastUnit = unit;
		itemLookup.LoadPictureAndCaption(pfd, itemPicture, pictureLabel);
		appDataService.FillRepositoryByQuery(repositoryCombo, pfd);
	}

	#endregion
}
