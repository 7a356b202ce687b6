/*
 * Saves the document on this form in one of two ways, chosen by formMode. Tampil inserts a new
 * master row with one detail row per grid line, and Transaksi updates the stored master and
 * reconciles the stored detail rows against the grid. Before either branch runs, Save applies
 * permission and access gates, required-field checks, code-status checks through Binder, a freight
 * check and, in Immediate posting mode, a detail-count check; a failure at any of these returns
 * -1. Each branch builds its statements and its stock, balance, cost, journal and tax entries on
 * one RecordWriter3, which it passes by ref to the helper calls, and then calls Commit once. On a
 * zero commit status the form stores the saved number, payment text and date in RecordId,
 * PaymentType and EntryDate, which the next update compares against.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using iResLib;

public sealed partial class CommissionForm : DevExpress.XtraEditors.XtraForm
{
	/// <summary>
	/// Lưu
	/// </summary>
	private System.Int32 Save(System.Boolean showMessage, out System.String resultMessage)
	{
		// An out parameter must be assigned before any return, so it starts empty; many of the
		// checks below return without setting it again.
		resultMessage = String.Empty;
		RecordWriter3 updateWriter, insertWriter;
		String message, documentNo;
		// result stays -1 until one of the two commit outcomes sets it.
		System.Int32 result = -1;

		// Edit permission is required only when updating (Transaksi) from an interactive,
		// non-forced call; Tampil saves, external calls and forced saves skip it. When it runs,
		// HasPermission also writes Title through its out parameter, and that Title is later
		// stored in the master row when non-empty and passed to the audit record.
		if (formMode == ValueConverter.EditMode.Transaksi && IsExternalCall == false && IsForced == false && Defaults.HasPermission(StringTable.Get(1115387347), PermissionChecker.AccessLevel.Edit, true, out Title) == false)
		{
			return result;
		}

		// The access gate applies to every mode and call type: CanModify is asked about SaveKey
		// and TargetCode, and a false answer returns -1 with resultMessage still empty.
		var accessChecker = new AccessChecker4(ConfigValues.Session, IsFirstLoad);
		if (accessChecker.CanModify(SaveKey, StringTable.Get(1114684745), StringTable.Get(1114687429), TargetCode) == false)
		{
			return result;
		}

		System.Int32 status;
		System.Int32 processedCount;
		String errorText = String.Empty;

		// ClearHistory runs after both gates but before any field check, so a save that later
		// fails validation has already cleared it.
		ClearHistory();

		message = String.Empty;

		DataTable detailTable;
		DateTime documentDate;

		status = -1;

		// documentNo holds the trimmed number. It keys the master row, prefixes new detail-line
		// ids and fills the saved and error messages, and the Tampil branch may re-read it after
		// LoadDefaultText.
		documentNo = nameEdit.Text.Trim();

		// This start-date check is the only field check that takes showMessage and reports through
		// resultMessage; the required-field checks after it show their warning box regardless of
		// showMessage.
		if (UiHelper.ValidateStartDate(DateEditor.DateTime, showMessage, out resultMessage) == false)
		{
			return result;
		}

		if (nameEdit.Text.Trim().Equals(String.Empty))
		{
			message = StringTable.Get(1114699216);
			System.Windows.Forms.MessageBox.Show(message, AppInfo.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
			nameEdit.Focus();
			// Writing the trimmed value back replaces a whitespace-only entry with the empty
			// string before returning.
			nameEdit.EditValue = documentNo;
			return result;
		}

		if (DateEditor.EditValue == null)
		{
			message = StringTable.Get(1114699253);
			System.Windows.Forms.MessageBox.Show(message, AppInfo.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
			DateEditor.Focus();
			return result;
		}

		// Convert.ToString turns a null EditValue into an empty string, so an unset lookup and a
		// blank one fail this check alike.
		if (Convert.ToString(SupplierLookup.EditValue).Trim().Equals(String.Empty))
		{
			message = StringTable.Get(1115387316);
			System.Windows.Forms.MessageBox.Show(message, AppInfo.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
			SupplierLookup.Focus();
			return result;
		}

		if (TypeCombo.EditValue == null)
		{
			message = StringTable.Get(1114698445);
			System.Windows.Forms.MessageBox.Show(message, AppInfo.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
			TypeCombo.Focus();
			return result;
		}

		// The grid's data source is read as a DataTable; a null table is caught next and an empty
		// one after that, and both show the same message.
		detailTable = (DataTable) gridControl.DataSource;

		if (detailTable == null)
		{
			message = StringTable.Get(1114645555);
			System.Windows.Forms.MessageBox.Show(message, AppInfo.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
			return result;
		}

		if (detailTable.Rows.Count == 0)
		{
			message = StringTable.Get(1114645555);
			System.Windows.Forms.MessageBox.Show(message, AppInfo.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
			return result;
		}

		// CHECK TAI KHOAN

		if (formMode == ValueConverter.EditMode.Transaksi)
		{
			// In update mode the payment code is re-checked only when it differs from PaymentType,
			// the text recorded by the last successful save; an unchanged value or an empty
			// PaymentType skips the check. The warning places the code between two table strings.
			if (PaymentType != String.Empty && PaymentCombo.EditValue.ToString() != PaymentType)
			{
				var accountValid = Binder.IsStatusPositiveAlt(PaymentCombo.EditValue.ToString());
				message = String.Empty;
				if (accountValid == false)
				{
					message = StringTable.Get(1115372171) + PaymentCombo.EditValue.ToString() + StringTable.Get(1115372361);
					System.Windows.Forms.MessageBox.Show(message, AppInfo.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
					return result;
				}
			}

			// The four code pairs follow the same pattern: Unit is checked only when it is
			// non-empty and differs from Grade, then Color against Expiry, Size against Batch and
			// Lot against Location. Each failure message uses one shared prefix string, the code
			// itself and the same suffix as the payment warning.
			if (Unit != String.Empty && Grade != Unit)
			{
				var codeValid = Binder.IsStatusPositive(Unit);
				message = String.Empty;
				if (codeValid == false)
				{
					message = StringTable.Get(1115386492) + Unit + StringTable.Get(1115372361);
					System.Windows.Forms.MessageBox.Show(message, AppInfo.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
					return result;
				}
			}

			if (Color != String.Empty && Expiry != Color)
			{
				var codeValid = Binder.IsStatusPositive(Color);
				message = String.Empty;
				if (codeValid == false)
				{
					message = StringTable.Get(1115386492) + Color + StringTable.Get(1115372361);
					System.Windows.Forms.MessageBox.Show(message, AppInfo.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
					return result;
				}
			}

			if (Size != String.Empty && Batch != Size)
			{
				var codeValid = Binder.IsStatusPositive(Size);
				message = String.Empty;
				if (codeValid == false)
				{
					message = StringTable.Get(1115386492) + Size + StringTable.Get(1115372361);
					System.Windows.Forms.MessageBox.Show(message, AppInfo.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
					return result;
				}
			}

			if (Lot != String.Empty && Location != Lot)
			{
				var codeValid = Binder.IsStatusPositive(Lot);
				message = String.Empty;
				if (codeValid == false)
				{
					message = StringTable.Get(1115386492) + Lot + StringTable.Get(1115372361);
					System.Windows.Forms.MessageBox.Show(message, AppInfo.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
					return result;
				}
			}
		}
		else
		{
			// Outside Transaksi, which covers Tampil and any other mode, the payment code is
			// always checked, and each of Unit, Color, Size and Lot is checked whenever it is
			// non-empty, with no comparison against a stored value.
			var accountValid = Binder.IsStatusPositiveAlt(PaymentCombo.EditValue.ToString());
			message = String.Empty;
			if (accountValid == false)
			{
				message = StringTable.Get(1115372171) + PaymentCombo.EditValue.ToString() + StringTable.Get(1115372361);
				System.Windows.Forms.MessageBox.Show(message, AppInfo.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
				return result;
			}

			// An empty code is allowed here; only a filled one must pass IsStatusPositive.
			if (Unit != String.Empty)
			{
				var codeValid = Binder.IsStatusPositive(Unit);
				message = String.Empty;
				if (codeValid == false)
				{
					message = StringTable.Get(1115386492) + Unit + StringTable.Get(1115372361);
					System.Windows.Forms.MessageBox.Show(message, AppInfo.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
					return result;
				}
			}

			if (Color != String.Empty)
			{
				var codeValid = Binder.IsStatusPositive(Color);
				message = String.Empty;
				if (codeValid == false)
				{
					message = StringTable.Get(1115386492) + Color + StringTable.Get(1115372361);
					System.Windows.Forms.MessageBox.Show(message, AppInfo.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
					return result;
				}
			}

			if (Size != String.Empty)
			{
				var codeValid = Binder.IsStatusPositive(Size);
				message = String.Empty;
				if (codeValid == false)
				{
					message = StringTable.Get(1115386492) + Size + StringTable.Get(1115372361);
					System.Windows.Forms.MessageBox.Show(message, AppInfo.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
					return result;
				}
			}

			if (Lot != String.Empty)
			{
				var codeValid = Binder.IsStatusPositive(Lot);
				message = String.Empty;
				if (codeValid == false)
				{
					message = StringTable.Get(1115386492) + Lot + StringTable.Get(1115372361);
					System.Windows.Forms.MessageBox.Show(message, AppInfo.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
					return result;
				}
			}
		}

		// Interactive calls drive the progress bar; an external call skips this step and each
		// later progress update.
		if (IsExternalCall == false)
		{
			ValueConverter.SetProgress(10);
		}

		// CHECK TONG

		Decimal taxRateAmount;

		taxRateAmount = default(Decimal);

		// Convert.ToDecimal returns 0 for a null EditValue, so an empty freight editor counts as
		// zero and passes the check below.
		Decimal freightAmount = Convert.ToDecimal(FreightEditor.EditValue);
		Convert.ToDecimal(RateEditor.EditValue);
		Convert.ToDecimal(TaxEditor.EditValue);

		// taxRateAmount is passed to WriteEntryLinesWithTax near the end of whichever branch runs.
		taxRateAmount = Convert.ToDecimal(TaxRateEditor.EditValue);

		// Only a negative freight amount is refused; zero is accepted.
		if (freightAmount < 0)
		{
			message = StringTable.Get(1115372402);
			System.Windows.Forms.MessageBox.Show(message, AppInfo.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
			return result;
		}

		// VALIDATE

		if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Immediate)
		{
			// The detail-count check runs only in Immediate posting mode. A status of 1 stops the
			// save; an external caller gets the message in resultMessage, and an interactive
			// caller gets nothing from this block.
			status = ValidateDetailCounts();
			if (status == 1)
			{
				if (IsExternalCall)
				{
					message = StringTable.Get(1115372339);
					resultMessage = message;
				}
				return result;
			}
		}

		// THUC HIEN

		documentDate = System.DateTime.Now;
		// processedCount feeds the progress steps of the detail loops; the update branch resets it
		// before each of its two passes.
		processedCount = 0;

		System.Collections.ArrayList rateList = new System.Collections.ArrayList();

		foreach (DataRow row in detailTable.Rows)
		{
			FeeCalculator.RateTier rateTier = default(FeeCalculator.RateTier);
			rateTier.Code = ValueConverter.ToText(row[StringTable.Get(1114663675)]);
			rateTier.Name = ValueConverter.ToText(row[StringTable.Get(1114663403)]);
			rateTier.Rate = ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]);
			rateList.Add(rateTier);
		}

		// Tampil saves a new document. The number must be free and the document date is fixed
		// first; then the master, the detail lines and all related entries are built on
		// insertWriter and committed together.
		if (formMode == ValueConverter.EditMode.Tampil)
		{
			// CHECK CHUNG TU

			if (nameEdit.Text.Trim().ToUpper() == StringTable.Get(1114698587))
			{
				// When the typed number, upper-cased, equals that table string, LoadDefaultText
				// refills the editor and documentNo is re-read. The number inserted is then the
				// one that call placed in the editor, not what was typed.
				LoadDefaultText();
				documentNo = nameEdit.Text.Trim();
			}

			// The number must be absent from both SaveKey and ViewKey. A status of 1 from either
			// check counts as a duplicate and returns -1 with focus on the number editor.
			status = ClientService.CheckExists(SaveKey, StringTable.Get(1114679816), documentNo);

			if (status == 1)
			{
				message = String.Format(StringTable.Get(1114698582), documentNo);
				System.Windows.Forms.MessageBox.Show(message, AppInfo.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
				nameEdit.Focus();
				return result;
			}

			status = ClientService.CheckExists(ViewKey, StringTable.Get(1114679816), documentNo);
			if (status == 1)
			{
				message = String.Format(StringTable.Get(1114698582), documentNo);
				System.Windows.Forms.MessageBox.Show(message, AppInfo.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
				nameEdit.Focus();
				return result;
			}

			// An editable date editor supplies the year, month and day, and the local clock
			// supplies the hour, minute and second, so the document carries the editor's day with
			// the time it was saved. When the editor is read-only, the server time from
			// ClockService is used instead.
			if (DateEditor.Properties.ReadOnly == false)
			{
				DateTime datetime = DateEditor.DateTime;
				var year_ = datetime.Year;
				datetime = DateEditor.DateTime;
				var month_ = datetime.Month;
				datetime = DateEditor.DateTime;
				var day_ = datetime.Day;
				datetime = DateTime.Now;
				var hour_ = datetime.Hour;
				datetime = DateTime.Now;
				var minute_ = datetime.Minute;
				datetime = DateTime.Now;
				documentDate = new DateTime(year_, month_, day_, hour_, minute_, datetime.Second);
			}
			else
			{
				documentDate = ClockService.GetServerTime();
			}

			// When the grid has posted rows, FindEarlierAmount is given the document date, and a
			// non-empty string from it stops the save. That string always goes to resultMessage
			// and is shown only when showMessage is true.
			if (ValueConverter.HasPostedRows(detailTable))
			{
				var periodError = Binder.FindEarlierAmount(DetailTable, documentDate);

				if (periodError != String.Empty)
				{
					message = periodError;
					resultMessage = message;
					if (showMessage)
					{
						System.Windows.Forms.MessageBox.Show(message, AppInfo.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
					}
					return result;
				}
			}

			// INSERT MASTER

			insertWriter = new RecordWriter3();
			// A new writer is reset and then opened with an Insert on SaveKey; the later
			// statements and helper calls in this branch all use this same writer until Commit.
			insertWriter.Reset();

			insertWriter.Begin(RecordWriter3.BatchAction.Insert, SaveKey);
			insertWriter.SetValue(StringTable.Get(1114679816), documentNo);
			insertWriter.SetValue(StringTable.Get(1114698511), CustomerEditor.EditValue);
			insertWriter.SetValue(StringTable.Get(1115362039), PaymentCombo.EditValue);
			insertWriter.SetValue(StringTable.Get(1114686090), documentDate);
			insertWriter.SetValue(StringTable.Get(1114682231), TargetCode);
			insertWriter.SetValue(StringTable.Get(1114698741), SupplierLookup.EditValue);
			// Warehouse, Color, Size and Lot are set only when non-blank, so a new row leaves
			// those columns out; the update branch writes null for them instead.
			if (Convert.ToString(WarehouseLookup.EditValue).Trim().Equals(String.Empty) == false)
			{
				insertWriter.SetValue(StringTable.Get(1115386425), WarehouseLookup.EditValue);
			}
			if (Color.Trim().Equals(String.Empty) == false)
			{
				insertWriter.SetValue(StringTable.Get(1115386409), Color);
			}
			if (Size.Trim().Equals(String.Empty) == false)
			{
				insertWriter.SetValue(StringTable.Get(1115386586), Size);
			}
			if (Lot.Trim().Equals(String.Empty) == false)
			{
				insertWriter.SetValue(StringTable.Get(1115386571), Lot);
			}
			insertWriter.SetValue(StringTable.Get(1115372528), SearchEditor.EditValue);
			insertWriter.SetValue(StringTable.Get(1114681173), TypeCombo.EditValue);
			insertWriter.SetValue(StringTable.Get(1114698528), rateEdit.EditValue);
			insertWriter.SetValue(StringTable.Get(1114686122), NoteEditor.EditValue.ToString());
			insertWriter.SetValue(StringTable.Get(1115372513), CashAmount);
			insertWriter.SetValue(StringTable.Get(1115372433), CreditAmount);
			insertWriter.SetValue(StringTable.Get(1114645807), TotalEditor.EditValue);
			insertWriter.SetValue(StringTable.Get(1115417659), DiscountEditor.EditValue);
			insertWriter.SetValue(StringTable.Get(1115077453), RateEditor.EditValue);
			insertWriter.SetValue(StringTable.Get(1114760759), TaxEditor.EditValue);
			insertWriter.SetValue(StringTable.Get(1115372422), TaxRateEditor.EditValue);
			insertWriter.SetValue(StringTable.Get(1115372470), FreightEditor.EditValue);
			insertWriter.SetValue(StringTable.Get(1114698696), ModeEditor.EditValue);
			insertWriter.SetValue(StringTable.Get(1114681700), System.DateTime.Now);
			insertWriter.SetValue(StringTable.Get(1115372455), SupplierCode);
			insertWriter.SetValue(StringTable.Get(1115386620), WarehouseName);
			insertWriter.SetValue(StringTable.Get(1115386592), WarehouseCode);
			insertWriter.SetValue(StringTable.Get(1114919451), ShipMode);
			insertWriter.SetValue(StringTable.Get(1115371607), ReferenceNoEditor.EditValue);
			// A missing due date is stored as today. A set one keeps only its date part, with any
			// time dropped.
			if (DueDateEditor.EditValue == null)
			{
				insertWriter.SetValue(StringTable.Get(1115367395), System.DateTime.Today);
			}
			else
			{
				insertWriter.SetValue(StringTable.Get(1115367395), DueDateEditor.DateTime.Date);
			}
			insertWriter.SetValue(StringTable.Get(1115386516), PackingCharge);
			insertWriter.SetValue(StringTable.Get(1115386499), HandlingCharge);
			// Blank Owner and Modifier values are stored as null rather than as empty strings;
			// Creator, Status and the amounts after them are written as they are.
			if (Owner.Trim().Equals(String.Empty) == false)
			{
				insertWriter.SetValue(StringTable.Get(1115386559), Owner);
			}
			else
			{
				insertWriter.SetValue(StringTable.Get(1115386559), null);
			}
			if (Modifier.Trim().Equals(String.Empty) == false)
			{
				insertWriter.SetValue(StringTable.Get(1115386532), Modifier);
			}
			else
			{
				insertWriter.SetValue(StringTable.Get(1115386532), null);
			}
			insertWriter.SetValue(StringTable.Get(1115386710), Creator);
			insertWriter.SetValue(StringTable.Get(1115386745), Status);
			insertWriter.SetValue(StringTable.Get(1115386729), Quantity);
			insertWriter.SetValue(StringTable.Get(1115386727), UnitPrice);
			insertWriter.SetValue(StringTable.Get(1115386645), Discount);
			insertWriter.SetValue(StringTable.Get(1115386627), TaxAmount);
			insertWriter.SetValue(StringTable.Get(1115417890), ModeLabel);
			// The user name and machine name are written only on insert; the update branch does
			// not set those columns.
			insertWriter.SetValue(StringTable.Get(1114698692), AppSettings.UserName);
			insertWriter.SetValue(StringTable.Get(1114928486), ValueConverter.GetMachineName());
			insertWriter.SetValue(StringTable.Get(1115149258), AmountEditor.EditValue);
			insertWriter.SetValue(StringTable.Get(1115149279), ReceiverEditor.EditValue);
			insertWriter.SetValue(StringTable.Get(1114887335), StatusCombo.EditValue);
			// Tag uses IsNullOrEmpty rather than a trimmed check, so a whitespace-only Tag is
			// stored as given, while a null or empty one becomes null.
			if (string.IsNullOrEmpty(Tag) == false)
			{
				insertWriter.SetValue(StringTable.Get(1114773093), Tag);
			}
			else
			{
				insertWriter.SetValue(StringTable.Get(1114773093), null);
			}
			// Title, filled by the permission check when it ran, is set only when non-empty. There
			// is no null branch, so an empty Title leaves the column out.
			if (string.IsNullOrEmpty(Title) == false)
			{
				insertWriter.SetValue(StringTable.Get(1114698643), Title);
			}
			insertWriter.EndStatement();

			if (IsExternalCall == false)
			{
				// Progress moves to 20 once the master statement is built, and the detail loop
				// steps on from there.
				ValueConverter.SetProgress(20);
			}

			// INSERT DETAIL

			foreach (DataRow line in detailTable.Rows)
			{
				var itemCode = ValueConverter.ToText(line[StringTable.Get(1114663675)]);
				var itemUnit = ValueConverter.ToText(line[StringTable.Get(1114663655)]);
				var quantity = ValueConverter.ToDecimal(line[StringTable.Get(1114698715)]);
				var lineTarget = ValueConverter.ToText(line[StringTable.Get(1114682231)]);
				var lineType = ValueConverter.ToText(line[StringTable.Get(1114769599)]);
				// Each new line's id is the document number followed by the grid's line id; for
				// example, number A1 with grid id 003 gives A1003. This prefixed id is stored on
				// the row and passed to the linked and cost entries.
				var lineId = documentNo + ValueConverter.ToText(line[StringTable.Get(1114679833)]);
				var lineRate = ValueConverter.ToDecimal(line[StringTable.Get(1114959212)]);

				insertWriter.Begin(RecordWriter3.BatchAction.Insert, ListKey);
				insertWriter.SetValue(StringTable.Get(1114679833), lineId);
				// The remaining columns are copied from the grid row and converted with ToInt,
				// ToDecimal, ToText or ToDbValue. The last text column read is written as null
				// when empty.
				insertWriter.SetValue(StringTable.Get(1114698683), ValueConverter.ToInt(line[StringTable.Get(1114698683)]));
				insertWriter.SetValue(StringTable.Get(1114679816), documentNo);
				insertWriter.SetValue(StringTable.Get(1114663675), ValueConverter.ToText(line[StringTable.Get(1114663675)]));
				insertWriter.SetValue(StringTable.Get(1114698715), ValueConverter.ToDecimal(line[StringTable.Get(1114698715)]));
				insertWriter.SetValue(StringTable.Get(1115372148), ValueConverter.ToDecimal(line[StringTable.Get(1115372148)]));
				insertWriter.SetValue(StringTable.Get(1114663655), ValueConverter.ToText(line[StringTable.Get(1114663655)]));
				insertWriter.SetValue(StringTable.Get(1114663786), ValueConverter.ToDecimal(line[StringTable.Get(1114663786)]));
				insertWriter.SetValue(StringTable.Get(1114760780), ValueConverter.ToDecimal(line[StringTable.Get(1114760780)]));
				insertWriter.SetValue(StringTable.Get(1114760946), ValueConverter.ToDecimal(line[StringTable.Get(1114760946)]));
				insertWriter.SetValue(StringTable.Get(1114760883), ValueConverter.ToDecimal(line[StringTable.Get(1114760883)]));
				insertWriter.SetValue(StringTable.Get(1114761076), ValueConverter.ToDecimal(line[StringTable.Get(1114761076)]));
				insertWriter.SetValue(StringTable.Get(1114637804), ValueConverter.ToDecimal(line[StringTable.Get(1114637804)]));
				insertWriter.SetValue(StringTable.Get(1114760759), ValueConverter.ToDecimal(line[StringTable.Get(1114760759)]));
				insertWriter.SetValue(StringTable.Get(1114681700), System.DateTime.Now);
				insertWriter.SetValue(StringTable.Get(1115372050), ValueConverter.ToText(line[StringTable.Get(1115372050)]));
				insertWriter.SetValue(StringTable.Get(1115415788), ValueConverter.ToText(line[StringTable.Get(1115415788)]));
				insertWriter.SetValue(StringTable.Get(1114769751), ValueConverter.ToText(line[StringTable.Get(1114769751)]));
				insertWriter.SetValue(StringTable.Get(1114959212), lineRate);
				insertWriter.SetValue(StringTable.Get(1114887458), ValueConverter.ToDbValue(line[StringTable.Get(1114887458)]));
				insertWriter.SetValue(StringTable.Get(1114771203), ValueConverter.ToText(line[StringTable.Get(1114771203)]));
				if (string.IsNullOrEmpty(ValueConverter.ToText(line[StringTable.Get(1114887174)])) == false)
				{
					insertWriter.SetValue(StringTable.Get(1114773093), ValueConverter.ToText(line[StringTable.Get(1114887174)]));
				}
				else
				{
					insertWriter.SetValue(StringTable.Get(1114773093), null);
				}
				// After the row statement ends, UpdateStock gets 0 and the line quantity in the
				// same positions where the update branch passes the stored quantity and the new
				// quantity, since a new line has no stored quantity.
				insertWriter.EndStatement();

				// TAO CHUNG TU BALANCE

				ClockService.UpdateStock(
						ValueConverter.ToText(line[StringTable.Get(1115372050)]), 
						SearchEditor.Text, 
						ValueConverter.ToText(line[StringTable.Get(1114663675)]), 
						ValueConverter.ToDecimal(line[StringTable.Get(1115372148)]), 
						0, 
						ValueConverter.ToDecimal(line[StringTable.Get(1114698715)]),
						ref insertWriter
						);

				// In Immediate mode the balance gets the line quantity negated, so 5 becomes -5,
				// and lines whose type matches that table string also get a linked entry on
				// interactive calls. Deferred mode writes a cost entry instead, and any other
				// posting mode writes neither.
				if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Immediate)
				{
					ClockService.UpdateBalance(itemCode, PaymentCombo.Text, itemUnit, (-1) * quantity, lineRate, lineTarget, true, ref insertWriter);

					if ((lineType.Equals(StringTable.Get(1114674954))) && (IsExternalCall == false))
					{
						ClockService.WriteLinkedEntry(lineId, documentNo, documentDate, TargetCode, lineTarget, PaymentCombo.EditValue.ToString(), ValueConverter.ToText(line[StringTable.Get(1114663675)]), ValueConverter.ToDecimal(line[StringTable.Get(1114698715)]), ValueConverter.ToText(line[StringTable.Get(1114663655)]), lineRate, ref insertWriter);
					}
				}
				else if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Deferred)
				{
					ClockService.WriteCostEntry(lineId, documentNo, PaymentCombo.Text, lineTarget, itemCode, quantity, itemUnit, ref insertWriter);
				}

				processedCount++;
				if (IsExternalCall == false)
				{
					// Progress advances once per grid row; the row count and processed count are
					// passed with 20 and 80.
					ValueConverter.StepProgress(detailTable.Rows.Count, processedCount, 20, 80);
				}
			}

			// *** CHECK TRUNG MA CHUNG TU

			if (RecordId.Equals(documentNo) == false)
			{
				// When the number being inserted differs from RecordId, BuildUpdateCommand
				// receives both numbers and adds its work to this same writer.
				ItemSource.BuildUpdateCommand(RecordId, documentNo, ref insertWriter);
			}

			// *** INSERT CHI SO

			if (WriteDetails(ref insertWriter) == (-1))
			{
				// A -1 from WriteDetails ends the save with -1 before Commit, so this method
				// commits nothing built on insertWriter so far.
				return result;
			}

			// *** INSERT BALANCE DIEU CHINH THU CHI

			var noteText = String.Empty;
			noteText = NoteEditor.Text;
			// Both journal calls share the note text and document date and differ only in their
			// pair of table strings; here the note comes from NoteEditor.Text.
			WriteJournalEntries(ref insertWriter, noteText, StringTable.Get(1114680627), StringTable.Get(1114675130), documentDate);
			WriteJournalEntries(ref insertWriter, noteText, StringTable.Get(1115338168), StringTable.Get(1114675178), documentDate);

			Translator.WriteEntryLinesWithTax(
				String.Empty, 0, String.Empty, ref SelectedRow, String.Empty, 0, String.Empty, 0,
				WarehouseName, taxRateAmount, StringTable.Get(1114675130), 0, ModeLabel, WarehouseCode, StringTable.Get(1114675178), 0,
				String.Empty, 0, String.Empty, 0,
				String.Empty, 0, String.Empty, 0,
				String.Empty, 0, String.Empty, 0,
				String.Empty, 0, String.Empty, 0,
				String.Empty, 0, String.Empty, 0,
				String.Empty, 0, String.Empty, 0,
				String.Empty, 0, String.Empty, 0,
				String.Empty, 0, String.Empty, 0,
				documentNo, StringTable.Get(1114674994), documentDate, StringTable.Get(1114679482), noteText,
				System.Convert.ToString(CustomerEditor.EditValue),
				System.Convert.ToString(TypeCombo.EditValue),
				System.Convert.ToDecimal(rateEdit.EditValue),
				JournalWriter3.SettingKeyFour,
				TargetCode,
				ref insertWriter);

			// SelectedRow was passed by ref to WriteEntryLinesWithTax above; resetting it before
			// Commit keeps that value from carrying into the next save.
			SelectedRow = 0;
			// A status of 0 means success. Any other status is treated as failure, and errorText
			// is what is reported.
			status = insertWriter.Commit(out errorText);

			// The writer reference is dropped whatever the status; the next Save builds a new one.
			insertWriter = null;

			if ((status == 0))
			{
				if (IsExternalCall == false)
				{
					// Interactive saves write an audit record of the insert that includes Title
					// from the permission check.
					NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Save, TargetCode, StringTable.Get(1115386673), String.Empty, documentNo, NoOpHelper.AuditSource.Insert, PermissionChecker.ChildSettings,
						AppSettings.UserName, ValueConverter.GetMachineName(), AppSettings.BranchCode, System.DateTime.Now, AppInfo.AppName, System.Windows.Forms.Application.ProductVersion, Title);
				}
				// The next Transaksi save compares against these three values: PaymentType for the
				// payment check and balance changes, and EntryDate and RecordId for rewriting
				// linked entries of unchanged lines.
				RecordId = documentNo;
				PaymentType = PaymentCombo.Text;
				EntryDate = DateEditor.DateTime;

				if (IsExternalCall == false)
				{
					ItemSource.WriteValue(documentNo);
				}

				// resultMessage is taken before the period warning is appended. Callers therefore
				// get only the saved message, while the box, shown only with showMessage, may add
				// the BuildYearWarning text on interactive calls.
				message = string.Format(StringTable.Get(1114697822), documentNo);
				resultMessage = message;
				if (showMessage)
				{
					if (IsExternalCall == false)
					{
						var periodWarning = Binder.BuildYearWarning(documentDate);
						if (periodWarning != String.Empty)
						{
							message += periodWarning;
						}
					}
					System.Windows.Forms.MessageBox.Show(message, AppInfo.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				}
				// After a save, the form goes to Ubah mode, and the next edit compares against the
				// values just stored.
				formMode = ValueConverter.EditMode.Ubah;
				// The insert branch calls RefreshOpenForms for every caller; the update branch
				// does so only for interactive calls.
				ApplyModeButtons();
				RefreshOpenForms();
				if (IsExternalCall == false)
				{
					ValueConverter.ShowStatus(UiHelper.LocalizedText19);
				}
				result = 0;
			}
			else
			{
				// A commit status of -2 switches the form to Transaksi, so the next Save takes the
				// update branch; any other failure keeps Tampil. In both cases the box shows the
				// formatted message with errorText, while resultMessage carries only the raw
				// errorText.
				if (status == (-2))
				{
					formMode = ValueConverter.EditMode.Transaksi;
				}
				message = string.Format(StringTable.Get(1115366870), documentNo);
				resultMessage = errorText;
				if (showMessage)
				{
					ErrorReporter.Show(message, errorText);
				}
				result = 1;
			}
		}
		// UPDATE
		else if (formMode == ValueConverter.EditMode.Transaksi)
		{
			// needIndex decides whether WriteDetails runs. It starts true and is cleared only by
			// an unchanged line met before any removal or full-row update while IsBusy is false. A
			// later added or linked-entry-only line, a full-row update with a changed quantity,
			// unit or rate, or an unchanged line with a new date or number sets it true again. If
			// no stored details load, both passes are skipped and it stays true.
			var needIndex = true;
			var removedRows = false;
			var changedRows = false;

			// CHECK CHUNG TU

			if (nameEdit.Text.Trim().ToUpper() == StringTable.Get(1114698587))
			{
				// In update mode this special number is refused rather than replaced. The message
				// goes to resultMessage and, for interactive calls, to a warning box.
				message = string.Format(StringTable.Get(1114697783), documentNo);
				resultMessage = message;
				if (IsExternalCall == false)
				{
					System.Windows.Forms.MessageBox.Show(message, AppInfo.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
					nameEdit.Focus();
				}
				return result;
			}

			// A status of 0 means the loaded record no longer exists under its original number.
			// The form is cleared (Hapus) instead of saving.
			status = ClientService.CheckExists(SaveKey, StringTable.Get(1114679816), RecordId);
			if (status == 0)
			{
				message = string.Format(StringTable.Get(1114697974), RecordId);
				System.Windows.Forms.MessageBox.Show(message, AppInfo.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
				formMode = ValueConverter.EditMode.Hapus;
				ApplyModeButtons();
				return result;
			}

			// A renamed document needs the new number to be free in both SaveKey and ViewKey. The
			// rename is refused outright when the grid has posted rows, and the editor is then
			// reset to RecordId.
			if ((documentNo.Equals(RecordId) == false))
			{
				status = ClientService.CheckExists(SaveKey, StringTable.Get(1114679816), documentNo);
				if (status == 1)
				{
					message = string.Format(StringTable.Get(1114698582), documentNo);
					System.Windows.Forms.MessageBox.Show(message, AppInfo.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
					nameEdit.Focus();
					return result;
				}

				status = ClientService.CheckExists(ViewKey, StringTable.Get(1114679816), documentNo);
				if (status == 1)
				{
					message = string.Format(StringTable.Get(1114698582), documentNo);
					System.Windows.Forms.MessageBox.Show(message, AppInfo.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
					nameEdit.Focus();
					return result;
				}

				var hasPostedRows = ValueConverter.HasPostedRows(detailTable);
				if (hasPostedRows)
				{
					message = string.Format(StringTable.Get(1115378914), documentNo);
					System.Windows.Forms.MessageBox.Show(message, AppInfo.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
					nameEdit.Focus();
					nameEdit.Text = RecordId;
					return result;
				}
			}

			// Unlike the insert branch, every part of the date, including hour, minute and second,
			// comes from the date editor.
			var dateValue = DateEditor.DateTime;
			var year_ = dateValue.Year;
			dateValue = DateEditor.DateTime;
			var month_ = dateValue.Month;
			dateValue = DateEditor.DateTime;
			var day_ = dateValue.Day;
			dateValue = DateEditor.DateTime;
			var hour_ = dateValue.Hour;
			dateValue = DateEditor.DateTime;
			var minute_ = dateValue.Minute;
			dateValue = DateEditor.DateTime;
			documentDate = new DateTime(year_, month_, day_, hour_, minute_, dateValue.Second);
			// The same posted-row period check as on insert runs here with this date.
			if (ValueConverter.HasPostedRows(detailTable))
			{
				var periodError = Binder.FindEarlierAmount(DetailTable, documentDate);

				if (periodError != String.Empty)
				{
					message = periodError;
					resultMessage = message;
					if (showMessage)
					{
						System.Windows.Forms.MessageBox.Show(message, AppInfo.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
					}
					return result;
				}
			}

			// UPDATE MASTER

			updateWriter = new RecordWriter3();
			// The master update sets the number column to documentNo and, through the condition
			// added at the end, finds the row by RecordId, so a renamed document keeps its row
			// under the new number.
			updateWriter.Reset();

			updateWriter.Begin(RecordWriter3.BatchAction.Update, SaveKey);
			updateWriter.SetValue(StringTable.Get(1114679816), documentNo);
			updateWriter.SetValue(StringTable.Get(1114686090), documentDate);
			updateWriter.SetValue(StringTable.Get(1114682231), TargetCode);
			updateWriter.SetValue(StringTable.Get(1114698741), SupplierLookup.EditValue);

			// Blank optional values are written as null here, which clears anything stored; the
			// insert branch leaves these columns out instead.
			if (Convert.ToString(WarehouseLookup.EditValue).Trim().Equals(string.Empty) == false)
			{
				updateWriter.SetValue(StringTable.Get(1115386425), WarehouseLookup.EditValue);
			}
			else
			{
				updateWriter.SetValue(StringTable.Get(1115386425), null);
			}

			if (Color.Trim().Equals(string.Empty) == false)
			{
				updateWriter.SetValue(StringTable.Get(1115386409), Color);
			}
			else
			{
				updateWriter.SetValue(StringTable.Get(1115386409), null);
			}

			if (Size.Trim().Equals(string.Empty) == false)
			{
				updateWriter.SetValue(StringTable.Get(1115386586), Size);
			}
			else
			{
				updateWriter.SetValue(StringTable.Get(1115386586), null);
			}

			if (Lot.Trim().Equals(string.Empty) == false)
			{
				updateWriter.SetValue(StringTable.Get(1115386571), Lot);
			}
			else
			{
				updateWriter.SetValue(StringTable.Get(1115386571), null);
			}

			updateWriter.SetValue(StringTable.Get(1115372528), SearchEditor.EditValue);
			updateWriter.SetValue(StringTable.Get(1114681173), TypeCombo.EditValue);
			updateWriter.SetValue(StringTable.Get(1114698528), rateEdit.EditValue);
			updateWriter.SetValue(StringTable.Get(1115362039), PaymentCombo.EditValue);
			updateWriter.SetValue(StringTable.Get(1114686122), NoteEditor.EditValue.ToString());
			updateWriter.SetValue(StringTable.Get(1115372513), CashAmount);
			updateWriter.SetValue(StringTable.Get(1115372433), CreditAmount);
			updateWriter.SetValue(StringTable.Get(1114645807), TotalEditor.EditValue);
			updateWriter.SetValue(StringTable.Get(1115417659), DiscountEditor.EditValue);
			updateWriter.SetValue(StringTable.Get(1115077453), RateEditor.EditValue);
			updateWriter.SetValue(StringTable.Get(1114760759), TaxEditor.EditValue);
			updateWriter.SetValue(StringTable.Get(1115372422), TaxRateEditor.EditValue);
			updateWriter.SetValue(StringTable.Get(1115372470), FreightEditor.EditValue);

			// ModeEditor and the current time are written only for interactive calls; an external
			// save leaves those two columns as they are stored.
			if (IsExternalCall == false)
			{
				updateWriter.SetValue(StringTable.Get(1114698111), ModeEditor.EditValue);
				updateWriter.SetValue(StringTable.Get(1114681700), System.DateTime.Now);
			}

			updateWriter.SetValue(StringTable.Get(1115372455), SupplierCode);
			updateWriter.SetValue(StringTable.Get(1115386620), WarehouseName);
			updateWriter.SetValue(StringTable.Get(1115386592), WarehouseCode);
			updateWriter.SetValue(StringTable.Get(1114919451), ShipMode);
			updateWriter.SetValue(StringTable.Get(1115371607), ReferenceNoEditor.EditValue);
			if (DueDateEditor.EditValue == null)
			{
				updateWriter.SetValue(StringTable.Get(1115367395), System.DateTime.Today);
			}
			else
			{
				updateWriter.SetValue(StringTable.Get(1115367395), DueDateEditor.DateTime.Date);
			}
			updateWriter.SetValue(StringTable.Get(1115386516), PackingCharge);
			updateWriter.SetValue(StringTable.Get(1115386499), HandlingCharge);
			if (Owner.Trim().Equals(string.Empty) == false)
			{
				updateWriter.SetValue(StringTable.Get(1115386559), Owner);
			}
			else
			{
				updateWriter.SetValue(StringTable.Get(1115386559), null);
			}
			if (Modifier.Trim().Equals(string.Empty) == false)
			{
				updateWriter.SetValue(StringTable.Get(1115386532), Modifier);
			}
			else
			{
				updateWriter.SetValue(StringTable.Get(1115386532), null);
			}
			updateWriter.SetValue(StringTable.Get(1115386710), Creator);
			updateWriter.SetValue(StringTable.Get(1115386745), Status);
			updateWriter.SetValue(StringTable.Get(1115386729), Quantity);
			updateWriter.SetValue(StringTable.Get(1115386727), UnitPrice);
			updateWriter.SetValue(StringTable.Get(1115386645), Discount);
			updateWriter.SetValue(StringTable.Get(1115386627), TaxAmount);
			updateWriter.SetValue(StringTable.Get(1115417890), ModeLabel);
			updateWriter.SetValue(StringTable.Get(1115149258), AmountEditor.EditValue);
			updateWriter.SetValue(StringTable.Get(1115149279), ReceiverEditor.EditValue);
			updateWriter.SetValue(StringTable.Get(1114887335), StatusCombo.EditValue);
			if (string.IsNullOrEmpty(Tag) == false)
			{
				updateWriter.SetValue(StringTable.Get(1114773093), Tag);
			}
			else
			{
				updateWriter.SetValue(StringTable.Get(1114773093), null);
			}
			if (string.IsNullOrEmpty(Title) == false)
			{
				updateWriter.SetValue(StringTable.Get(1114698643), Title);
			}
			// The row is matched on the number column against RecordId, which still holds the
			// number the document had before this save.
			updateWriter.AddCondition(StringTable.Get(1114679816), StringTable.Get(1114673589), RecordId, String.Empty);
			updateWriter.EndStatement();

			if (IsExternalCall == false)
			{
				ValueConverter.SetProgress(20);
			}

			// The same writer is switched to Select, with a table command and RecordId as the
			// parameter, to load the stored detail lines. A Fill result above zero stops the save
			// with -1 before Commit.
			var detailQuery = StringTable.Get(1115386837);
			DataTable oldDetails = null;
			updateWriter.SetAction(RecordWriter3.BatchAction.Select);
			updateWriter.SetCommand(detailQuery);
			updateWriter.SetValue(StringTable.Get(1114679816), RecordId);
			if (updateWriter.Fill(ref oldDetails) > 0)
			{
				return result;
			}

			processedCount = 0;
			// Removal pass: each stored line whose id is not found in the grid has its postings
			// reversed and its row deleted.
			if (oldDetails != null)
			{
				foreach (DataRow savedLine in oldDetails.Rows)
				{
					var removedLineId = ValueConverter.ToText(savedLine[StringTable.Get(1114679833)]);
					var removedTarget = ValueConverter.ToText(savedLine[StringTable.Get(1114682231)]);
					if (ValueConverter.IndexOf(detailTable, StringTable.Get(1114679833), removedLineId) == (-1))
					{
						var removedRow = ValueConverter.FindRow(oldDetails, StringTable.Get(1114679833), removedLineId);
						var removedQuantity = ValueConverter.ToDecimal(removedRow[StringTable.Get(1114698715)]);
						// A removed line's stock update passes the stored quantity as the old
						// value and 0 as the new one, the reverse of the insert call.
						ClockService.UpdateStock(ValueConverter.ToText(removedRow[StringTable.Get(1115372050)]), SearchEditor.Text, ValueConverter.ToText(savedLine[StringTable.Get(1114663675)]), ValueConverter.ToDecimal(removedRow[StringTable.Get(1115372148)]), removedQuantity, 0, ref updateWriter);
						if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Immediate)
						{
							// In Immediate mode the balance gets the stored quantity as a positive
							// value with the flag false, the opposite of the negated quantity and
							// true flag used when a line is added, and the line's linked entry is
							// deleted. Deferred mode reverses the cost entry using the stored cost
							// column.
							ClockService.UpdateBalance(ValueConverter.ToText(savedLine[StringTable.Get(1114663675)]), PaymentType, ValueConverter.ToText(savedLine[StringTable.Get(1114663655)]), ValueConverter.ToDecimal(savedLine[StringTable.Get(1114698715)]), ValueConverter.ToDecimal(savedLine[StringTable.Get(1114959212)]), removedTarget, false, ref updateWriter);
							ClockService.DeleteLinkedEntry(removedLineId, ValueConverter.ToText(savedLine[StringTable.Get(1114679816)]), ValueConverter.ToText(savedLine[StringTable.Get(1114663675)]), ref updateWriter);
						}
						else if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Deferred)
						{
							var removedItem = ValueConverter.ToText(removedRow[StringTable.Get(1114663675)]);
							var removedUnit = ValueConverter.ToText(removedRow[StringTable.Get(1114663655)]);
							var removedCost = ValueConverter.ToDecimal(removedRow[StringTable.Get(1115288874)]);
							ClockService.ReverseCostEntry(removedLineId, documentNo, PaymentType, removedItem, removedQuantity, removedUnit, removedCost, ref updateWriter);
						}

						// After its postings are reversed, the detail row is deleted by its line
						// id.
						updateWriter.Begin(RecordWriter3.BatchAction.Delete, ListKey);
						updateWriter.AddCondition(StringTable.Get(1114679833), StringTable.Get(1114673589), removedLineId, String.Empty);
						updateWriter.EndStatement();

						processedCount++;
						if (IsExternalCall == false)
						{
							ValueConverter.StepProgress(detailTable.Rows.Count, processedCount, 20, 20);
						}

						// A removal keeps needIndex true and sets removedRows, which stops any
						// later unchanged line from clearing needIndex.
						removedRows = true;
						needIndex = true;
					}
				}
			}

			// Second pass: each grid row is handled according to its state column, which is
			// compared with three table strings for a full-row update, an insert and a
			// linked-entry-only case. Any other value rewrites only the row's integer column.
			if (oldDetails != null)
			{
				processedCount = 0;
				foreach (DataRow line in detailTable.Rows)
				{
					var lineId = ValueConverter.ToText(line[StringTable.Get(1114679833)]);
					if (ValueConverter.ToText(line[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642200)))
					{
						// Existing rows use the grid's line id without the document prefix and
						// find their stored row by it; the stored row supplies the old item, unit,
						// quantity, rate and warehouse-side values.
						var savedRow = ValueConverter.FindRow(oldDetails, StringTable.Get(1114679833), lineId);
						var oldItem = ValueConverter.ToText(savedRow[StringTable.Get(1114663675)]);
						var newItem = ValueConverter.ToText(line[StringTable.Get(1114663675)]);
						var oldUnit = ValueConverter.ToText(savedRow[StringTable.Get(1114663655)]);
						var newUnit = ValueConverter.ToText(line[StringTable.Get(1114663655)]);
						var oldQuantity = ValueConverter.ToDecimal(savedRow[StringTable.Get(1114698715)]);
						var newQuantity = ValueConverter.ToDecimal(line[StringTable.Get(1114698715)]);
						var lineTarget = ValueConverter.ToText(line[StringTable.Get(1114682231)]);
						var lineType = ValueConverter.ToText(line[StringTable.Get(1114769599)]);
						var oldRate = ValueConverter.ToDecimal(savedRow[StringTable.Get(1114959212)]);
						var newRate = ValueConverter.ToDecimal(line[StringTable.Get(1114959212)]);

						// The whole row is rewritten from the grid and matched by its line id.
						updateWriter.Begin(RecordWriter3.BatchAction.Update, ListKey);
						updateWriter.SetValue(StringTable.Get(1114679833), lineId);
						updateWriter.SetValue(StringTable.Get(1114679816), documentNo);
						updateWriter.SetValue(StringTable.Get(1114698683), ValueConverter.ToInt(line[StringTable.Get(1114698683)]));
						updateWriter.SetValue(StringTable.Get(1114663675), ValueConverter.ToText(line[StringTable.Get(1114663675)]));
						updateWriter.SetValue(StringTable.Get(1114698715), ValueConverter.ToDecimal(line[StringTable.Get(1114698715)]));
						updateWriter.SetValue(StringTable.Get(1115372148), ValueConverter.ToDecimal(line[StringTable.Get(1115372148)]));
						updateWriter.SetValue(StringTable.Get(1114663655), ValueConverter.ToText(line[StringTable.Get(1114663655)]));
						updateWriter.SetValue(StringTable.Get(1114663786), ValueConverter.ToDecimal(line[StringTable.Get(1114663786)]));
						updateWriter.SetValue(StringTable.Get(1114760780), ValueConverter.ToDecimal(line[StringTable.Get(1114760780)]));
						updateWriter.SetValue(StringTable.Get(1114760946), ValueConverter.ToDecimal(line[StringTable.Get(1114760946)]));
						updateWriter.SetValue(StringTable.Get(1114760883), ValueConverter.ToDecimal(line[StringTable.Get(1114760883)]));
						updateWriter.SetValue(StringTable.Get(1114761076), ValueConverter.ToDecimal(line[StringTable.Get(1114761076)]));
						updateWriter.SetValue(StringTable.Get(1114637804), ValueConverter.ToDecimal(line[StringTable.Get(1114637804)]));
						updateWriter.SetValue(StringTable.Get(1114760759), ValueConverter.ToDecimal(line[StringTable.Get(1114760759)]));
						updateWriter.SetValue(StringTable.Get(1114681700), System.DateTime.Now);
						updateWriter.SetValue(StringTable.Get(1115372050), ValueConverter.ToText(line[StringTable.Get(1115372050)]));
						updateWriter.SetValue(StringTable.Get(1115415788), ValueConverter.ToText(line[StringTable.Get(1115415788)]));
						updateWriter.SetValue(StringTable.Get(1114769751), ValueConverter.ToText(line[StringTable.Get(1114769751)]));
						updateWriter.SetValue(StringTable.Get(1114959212), newRate);
						updateWriter.SetValue(StringTable.Get(1114887458), ValueConverter.ToDbValue(line[StringTable.Get(1114887458)]));
						updateWriter.SetValue(StringTable.Get(1114771203), ValueConverter.ToText(line[StringTable.Get(1114771203)]));
						if (string.IsNullOrEmpty(ValueConverter.ToText(line[StringTable.Get(1114887174)])) == false)
						{
							updateWriter.SetValue(StringTable.Get(1114773093), ValueConverter.ToText(line[StringTable.Get(1114887174)]));
						}
						else
						{
							updateWriter.SetValue(StringTable.Get(1114773093), null);
						}
						updateWriter.AddCondition(StringTable.Get(1114679833), StringTable.Get(1114673589), lineId, String.Empty);
						updateWriter.EndStatement();

						// Stock is updated for each row in this branch, with the stored item and
						// quantity next to the new quantity; for example, stored 5 and grid 7
						// passes 5 and 7.
						ClockService.UpdateStock(ValueConverter.ToText(savedRow[StringTable.Get(1115372050)]), SearchEditor.Text, oldItem, ValueConverter.ToDecimal(line[StringTable.Get(1115372148)]), oldQuantity, newQuantity, ref updateWriter);

						// UPDATE

						if ((oldQuantity != newQuantity) || (oldUnit != newUnit) || (oldRate != newRate))
						{
							// Balance or cost postings change only when the quantity, unit or rate
							// differs from the stored row. In Immediate mode ChangeBalance gets
							// the stored values with PaymentType and the new values with the
							// current payment text and the quantity negated; for example, 5
							// changing to 7 passes 5 and -7.
							if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Immediate)
							{
								ClockService.ChangeBalance(oldItem, PaymentType, oldUnit, oldQuantity, oldRate, PaymentCombo.Text, newUnit, (-1) * newQuantity, newRate, lineTarget, true, ref updateWriter);
								if ((lineType.Equals(StringTable.Get(1114674954))) && (IsExternalCall) == false)
								{
									ClockService.WriteLinkedEntry(
										ValueConverter.ToText(line[StringTable.Get(1114679833)]), 
										documentNo, 
										documentDate, 
										TargetCode, 
										lineTarget, 
										PaymentCombo.EditValue.ToString(), 
										ValueConverter.ToText(line[StringTable.Get(1114663675)]), 
										ValueConverter.ToDecimal(line[StringTable.Get(1114698715)]), 
										ValueConverter.ToText(line[StringTable.Get(1114663655)]), 
										newRate, 
										ref updateWriter
										);
								}
							}
							else if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Deferred)
							{
								// Deferred mode replaces the cost entry, using the stored cost,
								// stored quantity and stored unit together with the new quantity
								// and unit.
								var oldCost = ValueConverter.ToDecimal(savedRow[StringTable.Get(1115288874)]);
								ClockService.ChangeCostEntry(lineId, documentNo, newItem, lineTarget, PaymentType, oldQuantity, oldUnit, oldCost, PaymentCombo.EditValue.ToString(), newQuantity, newUnit, ref updateWriter);
							}

							needIndex = true;
						}

						// changedRows is set for each row in this branch, even when no posting
						// changed, so later unchanged rows cannot clear needIndex.
						changedRows = true;
					}
					else if (ValueConverter.ToText(line[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642196)))
					{
						// THEM MOI

						var addedItem = ValueConverter.ToText(line[StringTable.Get(1114663675)]);
						var addedUnit = ValueConverter.ToText(line[StringTable.Get(1114663655)]);
						var addedQuantity = ValueConverter.ToDecimal(line[StringTable.Get(1114698715)]);
						var addedTarget = ValueConverter.ToText(line[StringTable.Get(1114682231)]);
						var addedType = ValueConverter.ToText(line[StringTable.Get(1114769599)]);
						// Added rows get the document-number prefix, as on insert; for example, A1
						// and 004 give A1004.
						var addedLineId = documentNo + ValueConverter.ToText(line[StringTable.Get(1114679833)]);
						var addedRate = ValueConverter.ToDecimal(line[StringTable.Get(1114959212)]);

						updateWriter.Begin(RecordWriter3.BatchAction.Insert, ListKey);
						updateWriter.SetValue(StringTable.Get(1114679833), addedLineId);
						updateWriter.SetValue(StringTable.Get(1114698683), ValueConverter.ToInt(line[StringTable.Get(1114698683)]));
						updateWriter.SetValue(StringTable.Get(1114679816), documentNo);
						updateWriter.SetValue(StringTable.Get(1114663675), ValueConverter.ToText(line[StringTable.Get(1114663675)]));
						updateWriter.SetValue(StringTable.Get(1114698715), ValueConverter.ToDecimal(line[StringTable.Get(1114698715)]));
						updateWriter.SetValue(StringTable.Get(1115372148), ValueConverter.ToDecimal(line[StringTable.Get(1115372148)]));
						updateWriter.SetValue(StringTable.Get(1114663655), ValueConverter.ToText(line[StringTable.Get(1114663655)]));
						updateWriter.SetValue(StringTable.Get(1114663786), ValueConverter.ToDecimal(line[StringTable.Get(1114663786)]));
						updateWriter.SetValue(StringTable.Get(1114760780), ValueConverter.ToDecimal(line[StringTable.Get(1114760780)]));
						updateWriter.SetValue(StringTable.Get(1114760946), ValueConverter.ToDecimal(line[StringTable.Get(1114760946)]));
						updateWriter.SetValue(StringTable.Get(1114760883), ValueConverter.ToDecimal(line[StringTable.Get(1114760883)]));
						updateWriter.SetValue(StringTable.Get(1114761076), ValueConverter.ToDecimal(line[StringTable.Get(1114761076)]));
						updateWriter.SetValue(StringTable.Get(1114637804), ValueConverter.ToDecimal(line[StringTable.Get(1114637804)]));
						updateWriter.SetValue(StringTable.Get(1114760759), ValueConverter.ToDecimal(line[StringTable.Get(1114760759)]));
						updateWriter.SetValue(StringTable.Get(1114681700), System.DateTime.Now);
						updateWriter.SetValue(StringTable.Get(1115415788), ValueConverter.ToText(line[StringTable.Get(1115415788)]));
						updateWriter.SetValue(StringTable.Get(1115372050), ValueConverter.ToText(line[StringTable.Get(1115372050)]));
						updateWriter.SetValue(StringTable.Get(1114769751), ValueConverter.ToText(line[StringTable.Get(1114769751)]));
						updateWriter.SetValue(StringTable.Get(1114959212), addedRate);
						updateWriter.SetValue(StringTable.Get(1114887458), ValueConverter.ToDbValue(line[StringTable.Get(1114887458)]));
						updateWriter.SetValue(StringTable.Get(1114771203), ValueConverter.ToText(line[StringTable.Get(1114771203)]));
						if (string.IsNullOrEmpty(ValueConverter.ToText(line[StringTable.Get(1114887174)])) == false)
						{
							updateWriter.SetValue(StringTable.Get(1114773093), ValueConverter.ToText(line[StringTable.Get(1114887174)]));
						}
						else
						{
							updateWriter.SetValue(StringTable.Get(1114773093), null);
						}
						updateWriter.EndStatement();

						// Added lines post like new lines on insert, except that the linked entry
						// here is written for external calls as well.
						if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Immediate)
						{
							ClockService.UpdateBalance(addedItem, PaymentCombo.Text, addedUnit, (-1) * addedQuantity, addedRate, addedTarget, true, ref updateWriter);

							if (addedType.Equals(StringTable.Get(1114674954)))
							{
								ClockService.WriteLinkedEntry(addedLineId, documentNo, documentDate, TargetCode, addedTarget, PaymentCombo.EditValue.ToString(), ValueConverter.ToText(line[StringTable.Get(1114663675)]), ValueConverter.ToDecimal(line[StringTable.Get(1114698715)]), ValueConverter.ToText(line[StringTable.Get(1114663655)]), addedRate, ref updateWriter);
							}
						}
						else if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Deferred)
						{
							ClockService.WriteCostEntry(addedLineId, documentNo, PaymentCombo.Text, addedTarget, addedItem, addedQuantity, addedUnit, ref updateWriter);
						}

						needIndex = true;
					}
					else if (ValueConverter.ToText(line[StringTable.Get(1114638846)]).Equals(StringTable.Get(1115302977)))
					{
						// This third state writes no detail row. It writes only a linked entry,
						// when the type matches, with no posting-mode or external-call check, and
						// it uses the unprefixed line id.
						var relinkItem = ValueConverter.ToText(line[StringTable.Get(1114663675)]);
						var relinkUnit = ValueConverter.ToText(line[StringTable.Get(1114663655)]);
						var relinkQuantity = ValueConverter.ToDecimal(line[StringTable.Get(1114698715)]);
						var relinkTarget = ValueConverter.ToText(line[StringTable.Get(1114682231)]);
						var relinkType = ValueConverter.ToText(line[StringTable.Get(1114769599)]);
						var relinkLineId = ValueConverter.ToText(line[StringTable.Get(1114679833)]);
						var relinkRate = ValueConverter.ToDecimal(line[StringTable.Get(1114959212)]);

						if (relinkType.Equals(StringTable.Get(1114674954)))
						{
							ClockService.WriteLinkedEntry(relinkLineId, documentNo, documentDate, TargetCode, relinkTarget, PaymentCombo.EditValue.ToString(), relinkItem, relinkQuantity, relinkUnit, relinkRate, ref updateWriter);
						}

						needIndex = true;
					}
					else
					{
						// Any other state rewrites only the integer column of the row; postings
						// follow only from a changed payment text or a changed date or number.
						var storedRow = ValueConverter.FindRow(oldDetails, StringTable.Get(1114679833), lineId);
						var storedItem = ValueConverter.ToText(storedRow[StringTable.Get(1114663675)]);
						var storedUnit = ValueConverter.ToText(storedRow[StringTable.Get(1114663655)]);
						var currentUnit = ValueConverter.ToText(line[StringTable.Get(1114663655)]);
						var storedQuantity = ValueConverter.ToDecimal(storedRow[StringTable.Get(1114698715)]);
						var currentQuantity = ValueConverter.ToDecimal(line[StringTable.Get(1114698715)]);
						var currentTarget = ValueConverter.ToText(line[StringTable.Get(1114682231)]);
						var currentType = ValueConverter.ToText(line[StringTable.Get(1114769599)]);
						var storedRate = ValueConverter.ToDecimal(storedRow[StringTable.Get(1114959212)]);
						var currentRate = ValueConverter.ToDecimal(line[StringTable.Get(1114959212)]);

						updateWriter.Begin(RecordWriter3.BatchAction.Update, ListKey);
						updateWriter.SetValue(StringTable.Get(1114679833), lineId);
						updateWriter.SetValue(StringTable.Get(1114698683), ValueConverter.ToInt(line[StringTable.Get(1114698683)]));
						updateWriter.AddCondition(StringTable.Get(1114679833), StringTable.Get(1114673589), lineId, String.Empty);
						updateWriter.EndStatement();

						// This is the only place needIndex is cleared. For example, a grid with a
						// single unchanged line, nothing removed and IsBusy false skips
						// WriteDetails unless the date or number changed.
						if ((removedRows == false) && (changedRows == false) && (IsBusy == false))
						{
							needIndex = false;
						}

						// With Immediate posting, a payment text that differs from PaymentType
						// moves the line's balance from the stored values to the current ones,
						// with the current quantity negated.
						if ((PaymentType.Equals(PaymentCombo.Text) == false) && (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Immediate))
						{
							ClockService.ChangeBalance(storedItem, PaymentType, storedUnit, storedQuantity, storedRate, PaymentCombo.Text, currentUnit, (-1) * currentQuantity, currentRate, currentTarget, true, ref updateWriter);
						}

						// EntryDate is compared including its time, so changing only the time in
						// the date editor also rewrites the linked entry for matching interactive
						// lines and sets needIndex.
						if ((EntryDate.Equals(DateEditor.DateTime) == false) || (RecordId.Equals(nameEdit.Text) == false))
						{
							if ((currentType.Equals(StringTable.Get(1114674954))) && (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Immediate) && (IsExternalCall == false))
							{
								ClockService.WriteLinkedEntry(
									ValueConverter.ToText(line[StringTable.Get(1114679833)]), 
									documentNo, 
									documentDate, 
									TargetCode, 
									currentTarget, 
									PaymentCombo.EditValue.ToString(), 
									ValueConverter.ToText(line[StringTable.Get(1114663675)]), 
									ValueConverter.ToDecimal(line[StringTable.Get(1114698715)]), 
									ValueConverter.ToText(line[StringTable.Get(1114663655)]), 
									currentRate, 
									ref updateWriter
									);
							}

							needIndex = true;
						}
					}

					// Each grid row counts toward progress in this pass, whatever its state.
					processedCount++;

					if (IsExternalCall == false)
					{
						ValueConverter.StepProgress(detailTable.Rows.Count, processedCount, 20, 80);
					}
				}
			}

			// Both passes have now built their statements, so the stored rows are no longer
			// needed.
			oldDetails = null;

			if (IsExternalCall == false)
			{
				// Progress jumps to 100 once the detail passes are built, before the journal and
				// tax entries.
				ValueConverter.SetProgress(100);
			}

			// *** CHECK TRUNG MA CHUNG TU

			if (documentNo.Equals(RecordId) == false)
			{
				// A renamed document gets the same BuildUpdateCommand call as on insert, with the
				// old and new numbers.
				ItemSource.BuildUpdateCommand(RecordId, documentNo, ref updateWriter);
			}

			// INSERT CHI SO

			if (needIndex)
			{
				// WriteDetails runs only when needIndex is still true; a -1 stops the save before
				// Commit.
				if (WriteDetails(ref updateWriter) == (-1))
				{
					return result;
				}
			}

			// WriteHeader gets RecordId, which still holds the number from before this save
			// because it is updated only after a successful Commit.
			Translator.WriteHeader(RecordId, ref updateWriter);

			// *** INSERT BALANCE DIEU CHINH THU CHI

			var noteText = String.Empty;
			noteText = NoteEditor.Text;
			// The same two journal calls and tax entry as on insert follow, on the update writer.
			WriteJournalEntries(ref updateWriter, noteText, StringTable.Get(1114680627), StringTable.Get(1114675130), documentDate);
			WriteJournalEntries(ref updateWriter, noteText, StringTable.Get(1115338168), StringTable.Get(1114675178), documentDate);

			Translator.WriteEntryLinesWithTax(
				String.Empty, 0, String.Empty, ref SelectedRow, String.Empty, 0, String.Empty, 0,
				WarehouseName, taxRateAmount, StringTable.Get(1114675130), 0, ModeLabel, WarehouseCode, StringTable.Get(1114675178), 0,
				String.Empty, 0, String.Empty, 0,
				String.Empty, 0, String.Empty, 0,
				String.Empty, 0, String.Empty, 0,
				String.Empty, 0, String.Empty, 0,
				String.Empty, 0, String.Empty, 0,
				String.Empty, 0, String.Empty, 0,
				String.Empty, 0, String.Empty, 0,
				String.Empty, 0, String.Empty, 0,
				documentNo, StringTable.Get(1114674994), documentDate, StringTable.Get(1114679482), noteText,
				System.Convert.ToString(CustomerEditor.EditValue),
				System.Convert.ToString(TypeCombo.EditValue),
				System.Convert.ToDecimal(rateEdit.EditValue),
				JournalWriter3.SettingKeyFour,
				TargetCode,
				ref updateWriter);

			SelectedRow = 0;
			// As on insert, status 0 means success and errorText carries the failure text
			// otherwise.
			status = updateWriter.Commit(out errorText);

			updateWriter = null;

			if ((status == 0))
			{
				// IsBusy is cleared only after a successful update commit; while it is true,
				// unchanged lines cannot clear needIndex.
				IsBusy = false;
				if (IsExternalCall == false)
				{
					NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Save, TargetCode, StringTable.Get(1115386075), string.Empty, documentNo, NoOpHelper.AuditSource.Update, PermissionChecker.ChildSettings,
						AppSettings.UserName, ValueConverter.GetMachineName(), AppSettings.BranchCode, System.DateTime.Now, AppInfo.AppName, System.Windows.Forms.Application.ProductVersion, Title);
				}
				// The saved number, payment text and date become the new basis for the next
				// Transaksi comparison.
				RecordId = documentNo;
				PaymentType = PaymentCombo.Text;
				EntryDate = DateEditor.DateTime;

				if (IsExternalCall == false)
				{
					ItemSource.WriteValue(documentNo);
				}

				// As on insert, resultMessage is taken before any period warning is appended to
				// the box text.
				message = String.Format(StringTable.Get(1114697822), documentNo);
				resultMessage = message;
				if (showMessage)
				{
					if (IsExternalCall == false)
					{
						var periodWarning = Binder.BuildYearWarning(documentDate);
						if (periodWarning != String.Empty)
						{
							message += periodWarning;
						}
					}
					System.Windows.Forms.MessageBox.Show(message, AppInfo.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				}

				// Unlike the insert branch, RefreshOpenForms runs here only for interactive calls.
				formMode = ValueConverter.EditMode.Ubah;
				ApplyModeButtons();
				if (IsExternalCall == false)
				{
					RefreshOpenForms();
				}

				if (IsExternalCall == false)
				{
					ValueConverter.ShowStatus(UiHelper.LocalizedText19);
				}
				if (IsExternalCall == false)
				{
					// Progress is set to 100 a second time after success; it was already set once
					// after the detail passes.
					ValueConverter.SetProgress(100);
				}

				result = 0;
			}
			else
			{
				// A failed update keeps the form in Transaksi and leaves IsBusy as it was; no
				// status gets special handling here, unlike -2 on insert.
				message = string.Format(StringTable.Get(1115366870), documentNo);
				resultMessage = errorText;
				if (showMessage)
				{
					ErrorReporter.Show(message, errorText);
				}
				result = 1;
			}
		}

		// Reached after either branch's commit outcome, or with -1 when formMode is neither Tampil
		// nor Transaksi; in that case the checks run but nothing is written.
		return result;
	}

}
