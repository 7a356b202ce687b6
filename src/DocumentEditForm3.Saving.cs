/*
 * Saves one bill from the form's controls: a header row, one detail row per grid line, and
 * optional payment entries. SaveEntry runs in this order: permission and module checks,
 * required-field and total checks, code lookups, then a New-mode insert branch or an Edit-mode
 * update branch. Each branch queues every statement on a single RecordWriter3 and commits them all
 * with one Execute call. Only an Execute result of 0 writes the audit, reloads the bill, and moves
 * loadMode to Modified. The method reads and updates form state shared with the rest of the
 * partial class, mainly loadMode, NameText (the bill number last loaded or saved), exportPath, and
 * the filter, caption and amount fields.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.Data.SQLite;
using MRG.Controls.UI;

public sealed partial class DocumentEditForm3 : DevExpress.XtraEditors.XtraForm
{
	/// <summary>
	/// Validates the form and, in New or Edit mode, writes the bill through one batched
	/// RecordWriter3. Any failed check shows a warning and returns before Execute runs, so nothing
	/// is written. Other loadMode values pass validation but reach neither branch and save nothing.
	/// </summary>
	private void SaveEntry()
	{
		// This snapshot is used only by the permission gate below. Every later branch reads
		// loadMode directly.
		ValueConverter.EditMode currentMode = loadMode;
		//VERIFIKASI IJIN USER LEVEL//
		if (currentMode == ValueConverter.EditMode.Edit)
		{
			// The extra permission is required only when editing a DocumentEdit3A or
			// DocumentEdit3B document. On success CheckPermission fills exportPath through its out
			// parameter. The header later writes exportPath as verif_DEVELOPER, and the audit
			// record receives it.
			if (documentType.Equals(DocumentTypes.DocumentEdit3A) || documentType.Equals(DocumentTypes.DocumentEdit3B))
			{
				if (!(accessChecker.CheckPermission("verif_DEVELOPER", PermissionChecker.AccessLevel.BARANGMASUKRETUR, true, out exportPath)))
					return;
			}
		}
		/////

		//verifikasi user level
		AccessChecker4 moduleCheck = new AccessChecker4(ConfigValues.Session, true);
		//datatable modul detail
		if (!moduleCheck.IsModuleOpen(bindingKey, "kode_modul", "status", documentType))
			return;

		//INISIALISASI
		RecordWriter3 editWriter = null;
		// args is reused as the text of every message box below.
		string args = string.Empty;
		RecordWriter3 insertWriter;
		string errorText = string.Empty; // .. penentuan keberhasilan insert atau update pada data billhd
		// billNo is the trimmed bill number as typed. It can differ from NameText, the stored
		// number, when an existing bill is renamed in Edit mode.
		string billNo;
		// result first holds RecordExists answers (1 means found, 0 means absent) and then the
		// Execute status (0 means success, -2 means return to Edit mode).
		int result;
		DataTable detailTable;
		int counter;
		// billDate starts as the local clock. Each branch replaces it before it is written.
		DateTime billDate;

		result = -1;

		//VALIDASI SEBELUM SIMPAN//
		billNo = NameEdit.Text.Trim(); // ambil no bill nya

		// Whitespace-only input counts as empty. These checks stop at the first missing field and
		// move focus to it.
		if (NameEdit.Text.Trim().Equals(string.Empty))
		{
			args = "BillNo harus Tidak Boleh Kosong!";
			MessageBox.Show(args, AppInfo.Title,
				MessageBoxButtons.OK,
				MessageBoxIcon.Warning);
			NameEdit.Focus();
			// Writes the trimmed, empty value back, so a whitespace-only entry is cleared in the
			// editor.
			NameEdit.EditValue = billNo;
			return;
		}
		else if (documentDate.EditValue == null)
		{
			args = "Bill Date Tidak Boleh Kosong!";
			MessageBox.Show(args, AppInfo.Title,
				MessageBoxButtons.OK,
				MessageBoxIcon.Warning);
			documentDate.Focus();
			return;	
		}
		else if (customerLookUp.Text.Trim().Equals(string.Empty))
		{
			// The check reads customerLookUp's text, and on failure focus goes back to that
			// control.
			args = "Kode Cashier Tidak Boleh Kosong !";
			MessageBox.Show(args, AppInfo.Title,
				MessageBoxButtons.OK,
				MessageBoxIcon.Warning);
			customerLookUp.Focus();
			return;
		}
		else if (regionComboBox.EditValue == null)
		{
			// regionComboBox is checked by EditValue rather than text, so any non-null selection
			// passes.
			args = "Shift Tidak Boleh Kosong!";
			MessageBox.Show(args, AppInfo.Title,
				MessageBoxButtons.OK,
				MessageBoxIcon.Warning);
			regionComboBox.Focus();
			return;
		}

		// Convert.ToDecimal turns a null EditValue into 0, so an empty total passes the negative
		// check, and an empty paid field later skips the payment entries.
		decimal gross_bill = Convert.ToDecimal(GrandTotalEdit.EditValue);
		decimal to_be_paid = Convert.ToDecimal(PaidEdit.EditValue);
		
		// For example, a total of 100 with 120 paid is refused, while 100 paid or 0 paid is
		// accepted. A total below zero is refused whatever was paid.
		if (gross_bill < 0)
		{
			args = "Bill Value Tidak Boleh Minus.,  Periksa Kembali Pada Grid Detailnya Ada Yang berBalik Nilai";
			MessageBox.Show(args, AppInfo.Title,
				MessageBoxButtons.OK,
				MessageBoxIcon.Warning);
			return;
		}
		else if(to_be_paid > gross_bill)
		{
			args = "Total Paid Tidak Boleh Melebihi Bill Value !";
			MessageBox.Show(args, AppInfo.Title,
				MessageBoxButtons.OK,
				MessageBoxIcon.Warning);
			PaidEdit.Focus();
			return;
		}

		//datatable detail
		detailTable = (DataTable)ItemsGrid.DataSource;
		// A null DataSource reaches this check. A DataSource of any other type would throw at the
		// cast above.
		if (detailTable == null)
		{
			args = "Tidak Ada Data Untuk Disimpan !";
			MessageBox.Show(args, AppInfo.Title,
				MessageBoxButtons.OK,
				MessageBoxIcon.Warning);
			return;
		}

		//validasi bila grid tidak ada data
		if (detailTable.Rows.Count == 0)
		{
			// An empty grid is refused, so every saved bill has at least one detail line.
			args = "Tidak Ada Data Untuk Disimpan !";
			MessageBox.Show(args, AppInfo.Title,
				MessageBoxButtons.OK,
				MessageBoxIcon.Warning);
			return;
		}

		//validasi data kode cust dan plu sebelum disimpan
		if (loadMode == ValueConverter.EditMode.Edit)
		{
			// In Edit mode a code is looked up again only when a value was stored at load and the
			// control now differs from it. An unchanged code skips the registry lookup. Here the
			// customer code in termsCombo is compared with termsValue.
			if (termsValue != string.Empty && termsCombo.EditValue.ToString() != termsValue) //bila kode cust diganti
			{
				// The customer code uses IsStatusPositiveAlt, while the four filter codes below
				// use IsStatusPositive.
				bool registered = Calculator.IsStatusPositiveAlt(termsCombo.EditValue.ToString());
				args = string.Empty;
				if (!registered)
				{
					args = "Kode Customer ( " + termsCombo.EditValue.ToString() + " ) Tidak Terdaftar !";
					MessageBox.Show(args, AppInfo.Title,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					return;
				}
			}
			// Each of the four filters is compared with its own stored counterpart: FirstFilter
			// with currencyText, SecondFilter with typeText, ThirdFilter with notesText,
			// FourthFilter with termsText.
			if (FirstFilter != string.Empty && currencyText != FirstFilter)
			{
				bool registered = Calculator.IsStatusPositive(FirstFilter);
				args = string.Empty;
				if (!registered)
				{
					args = "Kode BarCode ( " + FirstFilter + " ) Tidak Terdaftar !";
					MessageBox.Show(args, AppInfo.Title,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					return;
				}
			}
			if (SecondFilter != string.Empty && typeText != SecondFilter)
			{
				bool registered = Calculator.IsStatusPositive(SecondFilter);
				args = string.Empty;
				if (!registered)
				{
					args = "Kode BarCode ( " + SecondFilter + " ) Tidak Terdaftar !";
					MessageBox.Show(args, AppInfo.Title,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					return;
				}
			}
			if (ThirdFilter != string.Empty && notesText != ThirdFilter)
			{
				bool registered = Calculator.IsStatusPositive(ThirdFilter);
				args = string.Empty;
				if (!registered)
				{
					args = "Kode BarCode ( " + ThirdFilter + " ) Tidak Terdaftar !";
					MessageBox.Show(args, AppInfo.Title,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					return;
				}
			}
			if (FourthFilter != string.Empty && termsText != FourthFilter)
			{
				bool registered = Calculator.IsStatusPositive(FourthFilter);
				args = string.Empty;
				if (!registered)
				{
					args = "Kode BarCode ( " + FourthFilter + " ) Tidak Terdaftar !";
					MessageBox.Show(args, AppInfo.Title,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					return;
				}
			}
			// In Edit mode, any positive count from CountDocumentsWithNumber for the typed bill
			// number, with argument 1, stops the save before the approval prompt.
			if (priceCalculator.CountDocumentsWithNumber(NameEdit.Text, 1) > 0)
			{
				args = "BillNo Sudah Terdaftar Di Database !";
				MessageBox.Show(args, AppInfo.Title,
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
				return;
			}
		}
		else //validasi saat input baru
		{
			// For a new bill the customer code is always looked up. termsCombo.EditValue must be
			// non-null here because ToString is called on it directly.
			bool customerRegistered = Calculator.IsStatusPositiveAlt(termsCombo.EditValue.ToString());
			args = string.Empty;
			if (!customerRegistered)
			{
				args = "Kode Customer ( " + termsCombo.EditValue.ToString() + " ) Tidak Terdaftar !";
				MessageBox.Show(args, AppInfo.Title,
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
				return;
			}
			// In New mode each filter code is looked up whenever it is non-empty, with no stored
			// value to compare against.
			if (FirstFilter != string.Empty)
			{
				bool firstRegistered = Calculator.IsStatusPositive(FirstFilter);
				args = string.Empty;
				if (!firstRegistered)
				{
					args = "Kode BarCode ( " + FirstFilter + " ) Tidak Terdaftar !";
					MessageBox.Show(args, AppInfo.Title,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					return;
				}
			}
			if (SecondFilter != string.Empty)
			{
				bool secondRegistered = Calculator.IsStatusPositive(SecondFilter);
				args = string.Empty;
				if (!secondRegistered)
				{
					args = "Kode BarCode ( " + SecondFilter + " ) Tidak Terdaftar !";
					MessageBox.Show(args, AppInfo.Title,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					return;
				}
			}
			if (ThirdFilter != string.Empty)
			{
				bool thirdRegistered = Calculator.IsStatusPositive(ThirdFilter);
				args = string.Empty;
				if (!thirdRegistered)
				{
					args = "Kode BarCode ( " + ThirdFilter + " ) Tidak Terdaftar !";
					MessageBox.Show(args, AppInfo.Title,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					return;
				}
			}
			if (FourthFilter != string.Empty)
			{
				bool fourthRegistered = Calculator.IsStatusPositive(FourthFilter);
				args = string.Empty;
				if (!fourthRegistered)
				{
					args = "Kode BarCode ( " + FourthFilter + " ) Tidak Terdaftar !";
					MessageBox.Show(args, AppInfo.Title,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					return;
				}
			}
 
		}
		//

		/////////////PERSIAPAN DATA SEBELUM SIMPAN//		
		billDate = DateTime.Now;
		// counter counts processed grid rows, and it drives the progress bar through
		// UpdateProgress.
		counter = 0;
		// Progress runs from 10 here, to 20 after the header, and then toward 80 while the detail
		// rows are queued.
		ValueConverter.SetProgress(10);

		if (loadMode == ValueConverter.EditMode.New)
		{
			// The placeholder comparison ignores case, so "billno baru" also matches.
			// ApplyLocalizedName sets a new number in NameEdit, which is then read back into
			// billNo.
			if (NameEdit.Text.Trim().ToUpper() == "BILLNO BARU")
			{
				//generate nilai bill n
				this.ApplyLocalizedName();
				billNo = NameEdit.Text.Trim();
			}

			// The number must be absent from both the bindingKey table and the defaultKey table. A
			// match in either one stops the save.
			result = dataAccess.RecordExists(bindingKey, "bill_no", billNo);
			if (result == 1)
			{
				args = string.Format("BillNo : {0} Sudah Ada Di Database Server, Ganti Dengan Yang Lain !", billNo);
				MessageBox.Show(args, AppInfo.Title,
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
				NameEdit.Focus();
				return;
			}

			result = dataAccess.RecordExists(defaultKey, "bill_no", billNo);
			if (result == 1)
			{
				args = string.Format("BillNo : {0} Sudah Ada Di Database Server, Ganti Dengan Yang Lain !", billNo);
				MessageBox.Show(args, AppInfo.Title,
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
				NameEdit.Focus();
				return;
			}

			// An editable date keeps the chosen day and takes the current clock time. For example,
			// a chosen day saved at 14:05:30 is stored as that day at 14:05:30. A read-only date
			// uses the database server's time instead.
			if (documentDate.Properties.ReadOnly == false)
			{
				billDate = new DateTime(documentDate.DateTime.Year, documentDate.DateTime.Month, 
										documentDate.DateTime.Day, DateTime.Now.Hour,
											DateTime.Now.Minute, DateTime.Now.Second);
			}
			else
			{
				billDate = priceCalculator.GetDatabaseTime();
			}
			////

			insertWriter = new RecordWriter3();
			// From here every ojc/EndCommand only queues work on this writer. Nothing is final until
			// ojc(out errorText) returns 0.
			insertWriter.Reset(); // mulai transaction

			//insert header bill
			insertWriter.Begin(RecordWriter3.BatchAction.Insert, bindingKey); //isi nama tabel itu sendiri
			// Header columns are filled from controls whose names do not match them. For example,
			// gross_bill takes customerLookUp, balance takes GrandTotalEdit, and currency_code and
			// kurs take QuantityTotal and WeightTotal.
			insertWriter.SetValue("bill_no", billNo); //billhd bill_no
			insertWriter.SetValue("cashier_code", descriptionEdit.EditValue); //billhd cashier_code
			insertWriter.SetValue("cust_code", termsCombo.EditValue); // billhd cust_code
			insertWriter.SetValue("bill_date", billDate);  //billhd bill_date
			insertWriter.SetValue("user_id", documentType); //billhd user_id
			insertWriter.SetValue("tax", dateBox.EditValue); //billhd tax
			insertWriter.SetValue("service_charge", UiHelper.MapLevel(typeCombo.Text));
			insertWriter.SetValue("gross_bill", customerLookUp.EditValue);
			// Blank optional fields are simply not set on insert. The Edit branch sets the same
			// columns to null instead.
			if(!clientLookup.Text.Trim().Equals(string.Empty))
				insertWriter.SetValue("bill_gross_disc", clientLookup.EditValue);
			if (!SecondFilter.Trim().Equals(string.Empty))
				insertWriter.SetValue("bill_cupon3", SecondFilter); //coupon3	
			if (!ThirdFilter.Trim().Equals(string.Empty))
				insertWriter.SetValue("bill_cupon4", ThirdFilter); //coupon4
			if (!FourthFilter.Trim().Equals(string.Empty))
				insertWriter.SetValue("bill_cupon5", FourthFilter); //coupon5
			insertWriter.SetValue("barcode", regionComboBox.EditValue);
			insertWriter.SetValue("financial", amountTextBox.EditValue);
			insertWriter.SetValue("store_code", Convert.ToString(notesMemo.EditValue));
			insertWriter.SetValue("currency_code", QuantityTotal);
			insertWriter.SetValue("kurs", WeightTotal);
			insertWriter.SetValue("bill_disc", GrossTotalEdit.EditValue);
			insertWriter.SetValue("employee_disc", DiscountPercentEdit.EditValue);
			insertWriter.SetValue("discretionary_disc", DeductionEdit.EditValue);
			insertWriter.SetValue("promo_disc", SurchargeAmountEdit.EditValue);
			insertWriter.SetValue("item_disc_value", AdditionalEdit.EditValue);
			insertWriter.SetValue("paid", PaidEdit.EditValue);
			insertWriter.SetValue("balance", GrandTotalEdit.EditValue);
			insertWriter.SetValue("change", currencyEdit.EditValue);
			insertWriter.SetValue("bill_cupon1", AddToTotalMode);
			insertWriter.SetValue("bill_cupon2", FirstAmount);
			insertWriter.SetValue("bill_cupon6", SecondAmount);
			insertWriter.SetValue("bill_cupon7", ThirdAmount);
			insertWriter.SetValue("bill_cupon8", FourthAmount);
			insertWriter.SetValue("last_edit_date", DateTime.Now); //tanggal entry data
			insertWriter.SetValue("rn", SurchargePercentEdit.EditValue);
			insertWriter.SetValue("pos_code", captionA); //pos code
			insertWriter.SetValue("session_no", captionB);
			insertWriter.SetValue("sales_man", SurchargeModeCombo.EditValue);
			insertWriter.SetValue("shift_date", captionC);
			insertWriter.SetValue("member_type_code", itemDescription);
			// An empty RoundingMode stores null rather than an empty string in sales_member_code.
			if (!string.IsNullOrEmpty(RoundingMode))
			{
				insertWriter.SetValue("sales_member_code", RoundingMode);
			}
			else
			{
				insertWriter.SetValue("sales_member_code", null);
			}
			// verif_DEVELOPER is written only when the permission check at the start filled
			// exportPath.
			if (!string.IsNullOrEmpty(exportPath))
			{
				insertWriter.SetValue("verif_DEVELOPER", exportPath);
			}

			// EndCommand closes the header statement. The next ojc starts a new statement on the same
			// transaction.
			insertWriter.EndCommand(); //simpan

			if (isEditing.Equals(true))
			{
				// FillRequestParameters receives the writer by ref, so its statements join this
				// batch and are committed or dropped together with the header.
				this.FillRequestParameters(customerLookUp.EditValue.ToString(), billNo, ref insertWriter);
			}

			// The detail loop advances the bar from 20 to 80 in proportion to counter over the row
			// count.
			ValueConverter.SetProgress(20);

			//insert detail bill
			foreach (DataRow detailRow in detailTable.Rows)
			{
				string pluCode;
				decimal net_sales;

				// Each row is read through ValueConverter helpers, so quantity, price, disc_detail
				// and last_stock are stored as text, and costs and discounts are stored as
				// decimals.
				net_sales = ValueConverter.ToDecimal(detailRow["net_sales"]);
				// The stored key joins the bill number and the grid's plu_code. For example, bill
				// "B001" with grid code "123" is stored as "B001123".
				pluCode = billNo + ValueConverter.ToText(detailRow["plu_code"]);
				// tabKey names the detail table, while bindingKey above names the header table.
				insertWriter.Begin(RecordWriter3.BatchAction.Insert, tabKey); //isi nama tabel detail yg mau diinsert
				insertWriter.SetValue("plu_code", pluCode); //billdt plu_code
				insertWriter.SetValue("modified_cost", ValueConverter.ToInt(detailRow["modified_cost"])); //modified cost
				insertWriter.SetValue("bill_no", billNo); //billdt bill_no
				insertWriter.SetValue("quantity", ValueConverter.ToText(detailRow["quantity"])); //billdt quantity
				insertWriter.SetValue("bill_price", ValueConverter.ToDecimal(detailRow["bill_price"])); //billdt bill_price
				insertWriter.SetValue("promo_price", ValueConverter.ToDecimal(detailRow["promo_price"])); //promo_price
				insertWriter.SetValue("price", ValueConverter.ToText(detailRow["price"]));
				insertWriter.SetValue("cost", ValueConverter.ToDecimal(detailRow["cost"])); //item cost
				insertWriter.SetValue("client_disc", ValueConverter.ToDecimal(detailRow["client_disc"]));
				insertWriter.SetValue("card_disc", ValueConverter.ToDecimal(detailRow["card_disc"]));
				insertWriter.SetValue("promo_disc", ValueConverter.ToDecimal(detailRow["promo_disc"]));
				insertWriter.SetValue("last_edit_date", DateTime.Now);
				insertWriter.SetValue("disc_detail", ValueConverter.ToText(detailRow["disc_detail"]));
				insertWriter.SetValue("promo_type", ValueConverter.ToText(detailRow["promo_type"]));
				insertWriter.SetValue("net_sales", net_sales);
				// FromDbNull converts this column's DBNull before it is stored.
				insertWriter.SetValue("discretionary_disc_type", ValueConverter.FromDbNull(detailRow["discretionary_disc_type"]));
				insertWriter.SetValue("last_stock", ValueConverter.ToText(detailRow["last_stock"]));
				// The row's verif_DEVELOPER value goes into sales_member_code, and a blank value
				// is stored as null.
				if (!string.IsNullOrEmpty(ValueConverter.ToText(detailRow["verif_DEVELOPER"])))
				{
					insertWriter.SetValue("sales_member_code", ValueConverter.ToText(detailRow["verif_DEVELOPER"]));
				}
				else
				{
					insertWriter.SetValue("sales_member_code", null);
				}
				insertWriter.EndCommand(); //simpan

				////
				counter++;
				ValueConverter.UpdateProgress(detailTable.Rows.Count, counter, 20, 80);
			}

			//transfer table cuppon  
			if (!NameText.Equals(billNo))
			{
				// When the bill number differs from NameText, BuildUpdateCommand queues on the
				// same writer the statements that move the related records from the old number to
				// the new one.
				this.Localizer.BuildUpdateCommand(NameText, billNo, ref insertWriter);
			}

			// Payment entries are queued only for a positive paid amount. urut is passed by ref as
			// a running sequence that starts at 0.
			if (to_be_paid > 0)
			{
				int urut = 0;
				this.textResolver.WriteEntryLinesByMode(captionA, to_be_paid, "D0", ref urut, string.Empty, decimal.Zero, string.Empty, 0, captionD, decimal.Zero, "D0", 0, AddToTotalMode, captionC, "DI", 0, string.Empty, decimal.Zero, string.Empty, 0, captionB, to_be_paid, "DI", 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, billNo, "I", billDate, "POS", notesMemo.Text, Convert.ToString(descriptionEdit.EditValue), Convert.ToString(regionComboBox.EditValue), Convert.ToDecimal(amountTextBox.EditValue), JournalWriter3.SettingKeyTwo, documentType, ref insertWriter);
			}
			///

			result = insertWriter.Execute(out errorText);

			// The writer is discarded after Execute, and every save builds a new one.
			insertWriter = null;

			if (result == 0) //jika insert berhasil
			{
				// The audit record is written only after a successful commit, marked as Input, and
				// it carries exportPath.
				NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Transaksi, documentType, "Penjualan", string.Empty, billNo, NoOpHelper.AuditSource.Input, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, exportPath);
				//cek akses, untuk pelaporan
				if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Pusat)
				{
					// At Pusat licence level the change is recorded, with billNo passed as both
					// the old number and the new one.
					SessionStateHolder approval = new SessionStateHolder(ConfigValues.Session);
					approval.RecordChange(documentType, loadMode, billNo, billNo);
				}
				//////
				NameText = billNo;
				this.LoadDocument(billNo);
				args = String.Format("BillNo : {0} Telah Sukses Disimpan ! ", billNo);

				// BuildYearWarning returns extra text for billDate, which is added to the success
				// message when it is not empty.
				string h = Calculator.BuildYearWarning(billDate);
				if (h != string.Empty)
				{
					args = args + h;
				}

				MessageBox.Show(args, AppInfo.Title,
					MessageBoxButtons.OK,
					MessageBoxIcon.Information);
				// After a successful save the form switches to Modified, so another click on save
				// cannot insert the same bill twice.
				loadMode = ValueConverter.EditMode.Modified;
				// ApplyModeState runs after the mode change so the controls match Modified.
				// RefreshOpenForms then updates the other open forms.
				this.ApplyModeState();
				this.RefreshOpenForms();
				ValueConverter.ShowStatus(UiHelper.LocalizedText19);
			}
			else //Bila Gagal Simpan
			{
				// Only result -2 switches the form to EDIT. Every other failure keeps New mode
				// for a retry.
				if (result == -2)
				{
					loadMode = ValueConverter.EditMode.Edit; //kembali ke EDIT
				}
				// errorText is the message Execute returned for this failed commit.
				args = String.Format("BillNo : {0} Gagal Disimpan ! \nKeterangan : {1}", billNo, errorText);
				MessageBox.Show(args, AppInfo.Title,
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
			}
		}
		else if (loadMode == ValueConverter.EditMode.Edit)
		{
			//PERINGATAN PERUBAHAN//
			{
				// The approval prompt comes first. If the user cancels, the method returns before
				// any duplicate checks or writes. The same approval object records the change
				// after a successful save.
				SessionStateHolder approval = new SessionStateHolder(ConfigValues.Session);
				if (approval.RequestApproval(this, documentType, loadMode, NameText) == SessionStateHolder.ApprovalResult.Cancelled)
				{
					return;
				}

				// The New-mode placeholder is refused in Edit mode rather than being replaced with
				// a generated number.
				if (NameEdit.Text.Trim().ToUpper() == "BILLNO BARU")
				{
					args = string.Format("BillNo : {0} Sudah Ada Di Database Server, Ganti Dengan Yang Lain !", billNo);
					MessageBox.Show(args, AppInfo.Title,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					NameEdit.Focus();
					return;
				}

				//cek duplikat
				//cek kevalidan bill no ketika di edit, jangan sampai double data
				result = dataAccess.RecordExists(bindingKey, "bill_no", NameText);
				// If the bill being edited no longer exists, the form is cleared (View) instead of
				// updating nothing.
				if (result == 0)
				{
					// NameText, the number as loaded, is what is checked here. The typed billNo is
					// not.
					args = string.Format("BillNo : {0} Tidak Ada Di Database Server, Ganti Dengan Yang Lain !", NameText);
					MessageBox.Show(args, AppInfo.Title,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					loadMode = ValueConverter.EditMode.View;
					this.ApplyModeState();
					return;
				}
				else if (!billNo.Equals(NameText)) //bila edit, bisa ganti billno, billno semula bisa dihapus, jadi yg dicek hanya no bill yg diganti saja
				{
					// Only a renamed bill needs this check. The new number must be absent from
					// both the bindingKey and defaultKey tables, as for a new bill.
					result = dataAccess.RecordExists(bindingKey, "bill_no", billNo);

					if (result == 1)
					{
						args = string.Format("BillNo : {0} Sudah Ada Di Database Server, Ganti Dengan Yang Lain !", billNo);
						MessageBox.Show(args, AppInfo.Title,
							MessageBoxButtons.OK,
							MessageBoxIcon.Warning);
						NameEdit.Focus();
						return;
					}

					result = dataAccess.RecordExists(defaultKey, "bill_no", billNo);
					if (result == 1)
					{
						args = string.Format("BillNo : {0} Sudah Ada Di Database Server, Ganti Dengan Yang Lain !", billNo);
						MessageBox.Show(args, AppInfo.Title,
							MessageBoxButtons.OK,
							MessageBoxIcon.Warning);
						NameEdit.Focus();
						return;
					}
				}

				// Unlike New mode, Edit keeps the control's own time of day, so the stored time is
				// preserved unless the user changed it.
				billDate = new DateTime(documentDate.DateTime.Year, documentDate.DateTime.Month, documentDate.DateTime.Day, documentDate.DateTime.Hour, documentDate.DateTime.Minute, documentDate.DateTime.Second);

				//inisialisasi objek baru
				editWriter = new RecordWriter3();
				editWriter.Reset(); //mulai transaction

				//update header
				editWriter.Begin(RecordWriter3.BatchAction.Update, bindingKey); //isi nama tabel itu sendiri
				// The WHERE clause below matches on the old number NameText, so writing billNo
				// here renames the header row in place.
				editWriter.SetValue("bill_no", billNo); //billhd bill_no
				editWriter.SetValue("bill_date", billDate); //billhd bill_date
				editWriter.SetValue("user_id", documentType);
				editWriter.SetValue("service_charge", UiHelper.MapLevel(typeCombo.Text)); //service charge
				editWriter.SetValue("tax", dateBox.EditValue); //tax
				editWriter.SetValue("cust_code", termsCombo.EditValue); //cust code
				editWriter.SetValue("gross_bill", customerLookUp.EditValue); //gross bill
				// Each blank optional field is written as null, so a value cleared in the form
				// also clears the stored column.
				if(!clientLookup.Text.Trim().Equals(string.Empty))
					editWriter.SetValue("bill_gross_disc", clientLookup.EditValue); //bill gross disc
				else
					editWriter.SetValue("bill_gross_disc", null); //bill gross disc					
				if (!SecondFilter.Trim().Equals(string.Empty))
					editWriter.SetValue("bill_cupon3", SecondFilter); //bill cupon3				
				else
					editWriter.SetValue("bill_cupon3", null); //bill cupon3
				if (!ThirdFilter.Trim().Equals(string.Empty))
					editWriter.SetValue("bill_cupon4", ThirdFilter); //bill cupon4
				else
					editWriter.SetValue("bill_cupon4", null); //bill cupon4
				if (!FourthFilter.Trim().Equals(string.Empty))
					editWriter.SetValue("bill_cupon5", FourthFilter); //bill cupon5
				else
					editWriter.SetValue("bill_cupon5", null); //bill cupon5
				editWriter.SetValue("barcode", regionComboBox.EditValue); //barcode
				editWriter.SetValue("financial", amountTextBox.EditValue); //financial
				editWriter.SetValue("store_code", Convert.ToString(notesMemo.EditValue)); //store_code
				editWriter.SetValue("bill_disc", GrossTotalEdit.EditValue);
				editWriter.SetValue("employee_disc", DiscountPercentEdit.EditValue);
				editWriter.SetValue("discretionary_disc", DeductionEdit.EditValue);
				editWriter.SetValue("promo_disc", SurchargeAmountEdit.EditValue);
				editWriter.SetValue("item_disc_value", AdditionalEdit.EditValue);
				editWriter.SetValue("paid", PaidEdit.EditValue);
				editWriter.SetValue("balance", GrandTotalEdit.EditValue);
				editWriter.SetValue("change", currencyEdit.EditValue);
				editWriter.SetValue("last_edit_date", DateTime.Now);
				editWriter.SetValue("currency_code", QuantityTotal);
				editWriter.SetValue("kurs", WeightTotal);
				editWriter.SetValue("shift_date", captionC);
				editWriter.SetValue("bill_cupon1", AddToTotalMode);
				editWriter.SetValue("bill_cupon2", FirstAmount);
				editWriter.SetValue("bill_cupon6", SecondAmount);
				editWriter.SetValue("bill_cupon7", ThirdAmount);
				editWriter.SetValue("bill_cupon8", FourthAmount);
				editWriter.SetValue("rn", SurchargePercentEdit.EditValue); //rn
				editWriter.SetValue("pos_code", captionA); //pos code
				editWriter.SetValue("session_no", captionB);
				editWriter.SetValue("sales_man", SurchargeModeCombo.EditValue);
				if (!string.IsNullOrEmpty(RoundingMode))
				{
					editWriter.SetValue("sales_member_code", RoundingMode);
				}
				else
				{
					editWriter.SetValue("sales_member_code", null);
				}
				if (!string.IsNullOrEmpty(exportPath))
				{
					editWriter.SetValue("verif_DEVELOPER", exportPath);
				}
				// The header is found by the number it was loaded with, not the typed one.
				editWriter.AddWhere("bill_no", "=", NameText, string.Empty); //isi parameter where 
				editWriter.EndCommand(); //simpan

				if (isEditing)
				{
					// FillRequestParameters receives billNo, the new number, and its statements
					// join the same batch.
					this.FillRequestParameters(customerLookUp.EditValue.ToString(), billNo, ref editWriter);
				}

				///////
				ValueConverter.SetProgress(20);
				// counter is reset for the detail passes. The deletion pass below does not advance
				// it.
				counter = 0;

				//hapus plu yang dihapus

				string query = "select plu_code, user_id, bill_no from billdt where bill_no = @bill_no";
				// Unlike the queued statements, Run executes this select at once and fills
				// existingRows with the lines currently stored for NameText.
				DataTable existingRows = null;
				editWriter.Begin(RecordWriter3.BatchAction.Select);
				editWriter.SetSql(query);
				editWriter.SetValue("bill_no", NameText);
				// A positive return from Run ends the method here, and the header statement queued
				// so far is not executed.
				if (editWriter.Run(ref existingRows) > 0)
				{
					return;
				}

				// When existingRows is null, both the delete pass and the line pass are skipped.
				// Only the header, transfer, WriteHeader and payment statements are executed.
				if (existingRows != null)
				{
					foreach (DataRow existingRow in existingRows.Rows)
					{
						string deletedPlu = ValueConverter.ToText(existingRow["plu_code"]);
						string editedBy = ValueConverter.ToText(existingRow["user_id"]);

						// Stored lines whose plu_code is no longer in the grid are deleted. For
						// the GroupPricedA/GroupPricedB types, lines with user_id "mTYPE" first get code records
						// written.
						if (ValueConverter.FindRowIndex(detailTable, "plu_code", deletedPlu) == -1)
						{
							if (documentType.Equals(DocumentTypes.GroupPricedA) || documentType.Equals(DocumentTypes.GroupPricedB))
							{
								if (editedBy.Equals("mTYPE"))
								{
									this.WriteCodeRecords(ValueConverter.ToText(existingRow["bill_no"]), ValueConverter.ToText(existingRow["plu_code"]), ref editWriter);
								}
							}

							//hapus berdasarkan plu_code
							editWriter.Begin(RecordWriter3.BatchAction.Delete, tabKey);
							// The delete matches on plu_code alone, with no bill_no condition.
							editWriter.AddWhere("plu_code", "=", deletedPlu, string.Empty);
							editWriter.EndCommand();

							// The start and end values passed are both 20, so the bar stays at 20
							// during deletions.
							ValueConverter.UpdateProgress(detailTable.Rows.Count, counter, 20, 20);
						}
					}
				}

				//insert dan update plu
				if (existingRows != null)
				{

					foreach (DataRow detailRow in detailTable.Rows)
					{
				   
						// pluCode is the grid value as it stands. Only the UPDATE_PLU branch
						// prefixes it with billNo.
						string pluCode = ValueConverter.ToText(detailRow["plu_code"]);
					
						// status_upd chooses the action for each row. "TAMBAH_PLU" queues an
						// Update matched on plu_code. "UPDATE_PLU" queues an Insert with the
						// billNo-prefixed code. Any other value rewrites only plu_code and
						// modified_cost.
						if (ValueConverter.ToText(detailRow["status_upd"]).Equals("TAMBAH_PLU"))
						{
							decimal net_sales = ValueConverter.ToDecimal(detailRow["net_sales"]);
							editWriter.Begin(RecordWriter3.BatchAction.Update, tabKey);
							editWriter.SetValue("plu_code", pluCode); //plu_code
							// bill_no is set to the typed number, so a renamed bill's lines follow
							// the header.
							editWriter.SetValue("bill_no", billNo); //bill_no
							editWriter.SetValue("modified_cost", ValueConverter.ToInt(detailRow["modified_cost"])); //modified cost
							editWriter.SetValue("quantity", ValueConverter.ToText(detailRow["quantity"])); //quantity
							editWriter.SetValue("bill_price", ValueConverter.ToDecimal(detailRow["bill_price"])); //bill_price
							editWriter.SetValue("promo_price", ValueConverter.ToDecimal(detailRow["promo_price"])); //promo
							editWriter.SetValue("price", ValueConverter.ToText(detailRow["price"]));
							editWriter.SetValue("cost", ValueConverter.ToDecimal(detailRow["cost"])); //item cost
							editWriter.SetValue("client_disc", ValueConverter.ToDecimal(detailRow["client_disc"]));
							editWriter.SetValue("card_disc", ValueConverter.ToDecimal(detailRow["card_disc"]));
							editWriter.SetValue("promo_disc", ValueConverter.ToDecimal(detailRow["promo_disc"]));
							editWriter.SetValue("promo_type", ValueConverter.ToText(detailRow["promo_type"]));
							editWriter.SetValue("disc_detail", ValueConverter.ToText(detailRow["disc_detail"]));
							editWriter.SetValue("last_edit_date", DateTime.Now);
							editWriter.SetValue("net_sales", net_sales);
							editWriter.SetValue("discretionary_disc_type", ValueConverter.FromDbNull(detailRow["discretionary_disc_type"]));
							editWriter.SetValue("last_stock", ValueConverter.ToText(detailRow["last_stock"]));
							if (!string.IsNullOrEmpty(ValueConverter.ToText(detailRow["verif_DEVELOPER"])))
							{
								editWriter.SetValue("sales_member_code", ValueConverter.ToText(detailRow["verif_DEVELOPER"]));
							}
							else
							{
								editWriter.SetValue("sales_member_code", null);
							}
							editWriter.AddWhere("plu_code", "=", pluCode, string.Empty); //isi parameter where 
							editWriter.EndCommand(); //simpan

						}
						else if (ValueConverter.ToText(detailRow["status_upd"]).Equals("UPDATE_PLU"))
						{
							decimal net_sales = ValueConverter.ToDecimal(detailRow["net_sales"]);
							// This branch builds the key the same way as New mode. For example,
							// bill "B001" with grid code "123" becomes "B001123".
							pluCode = billNo + ValueConverter.ToText(detailRow["plu_code"]);

							editWriter.Begin(RecordWriter3.BatchAction.Insert, tabKey); //isi nama tabel detail yg mau diinsert
							editWriter.SetValue("plu_code", pluCode); //plu_code
							editWriter.SetValue("modified_cost", ValueConverter.ToInt(detailRow["modified_cost"])); //modified cost
							editWriter.SetValue("bill_no", billNo); //bill_no
							editWriter.SetValue("quantity", ValueConverter.ToText(detailRow["quantity"])); //quantity
							editWriter.SetValue("bill_price", ValueConverter.ToDecimal(detailRow["bill_price"])); //bill_price
							editWriter.SetValue("promo_price", ValueConverter.ToDecimal(detailRow["promo_price"])); //promo
							editWriter.SetValue("price", ValueConverter.ToText(detailRow["price"]));
							editWriter.SetValue("cost", ValueConverter.ToDecimal(detailRow["cost"])); //item cost
							editWriter.SetValue("client_disc", ValueConverter.ToDecimal(detailRow["client_disc"]));
							editWriter.SetValue("card_disc", ValueConverter.ToDecimal(detailRow["card_disc"]));
							editWriter.SetValue("promo_disc", ValueConverter.ToDecimal(detailRow["promo_disc"]));
							editWriter.SetValue("last_edit_date", DateTime.Now);
							editWriter.SetValue("promo_type", ValueConverter.ToText(detailRow["promo_type"]));
							editWriter.SetValue("disc_detail", ValueConverter.ToText(detailRow["disc_detail"]));
							editWriter.SetValue("net_sales", net_sales);
							editWriter.SetValue("discretionary_disc_type", ValueConverter.FromDbNull(detailRow["discretionary_disc_type"]));
							editWriter.SetValue("last_stock", ValueConverter.ToText(detailRow["last_stock"]));
							if (!string.IsNullOrEmpty(ValueConverter.ToText(detailRow["verif_DEVELOPER"])))
							{
								editWriter.SetValue("sales_member_code", ValueConverter.ToText(detailRow["verif_DEVELOPER"]));
							}
							else
							{
								editWriter.SetValue("sales_member_code", null);
							}
							editWriter.EndCommand(); //simpan
						}
						else
						{
							//=============================================================PROSES PENENTUAN PARAMETER WHERE DETAIL================================================================//
							editWriter.Begin(RecordWriter3.BatchAction.Update, tabKey);
							// Rows with no recognised status are rewritten with only these two
							// columns, so their other stored columns stay unchanged.
							editWriter.SetValue("plu_code", pluCode); //plu_code
							editWriter.SetValue("modified_cost", ValueConverter.ToInt(detailRow["modified_cost"])); //modified cost
							editWriter.AddWhere("plu_code", "=", pluCode, string.Empty); //isi parameter where 
							editWriter.EndCommand(); //simpan
						}

						counter++;
						// The bar moves from 20 toward 80 as rows are processed, in the same way
						// as in New mode.
						ValueConverter.UpdateProgress(detailTable.Rows.Count, counter, 20, 80);
					}
				}

				// The stored-line table is no longer needed once the delete and line statements
				// are queued.
				existingRows = null;

				//update cuppon
				if (!NameText.Equals(billNo))
				{
					// A renamed bill's related records are moved to the new number inside the same
					// batch, so they commit together with the header rename.
					this.Localizer.BuildUpdateCommand(NameText, billNo, ref editWriter);
				}

				// WriteHeader is queued for the old number NameText, ahead of the payment entries
				// that are queued for billNo.
				this.textResolver.WriteHeader(NameText, ref editWriter);

				if (to_be_paid > 0)
				{
					int urut = 0;
					// Same payment entries as New mode, queued only when the paid amount is
					// positive.
					this.textResolver.WriteEntryLinesByMode(captionA, to_be_paid, "D0", ref urut, string.Empty, decimal.Zero, string.Empty, 0, captionD, decimal.Zero, "D0", 0, AddToTotalMode, captionC, "DI", 0, string.Empty, decimal.Zero, string.Empty, 0, captionB, to_be_paid, "DI", 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, billNo, "I", billDate, "POS", notesMemo.Text, Convert.ToString(descriptionEdit.EditValue), Convert.ToString(regionComboBox.EditValue), Convert.ToDecimal(amountTextBox.EditValue), JournalWriter3.SettingKeyTwo, documentType, ref editWriter);
				}

				// Execute commits everything queued since Reset, including the deletes, line
				// statements and payments.
				result = editWriter.Execute(out errorText);

				editWriter = null;

				if (result == 0) //jika update berhasil
				{
					NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Transaksi, documentType, "Penjualan", string.Empty, billNo, NoOpHelper.AuditSource.Edit, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, exportPath);
					//cek akses, untuk pelaporan
					if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Pusat)
					{
						// At Pusat level the change is recorded with NameText as the previous
						// number, so a rename is recorded as old number and new number.
						approval.RecordChange(documentType, loadMode, billNo, NameText);
					}
					// NameText takes the new number before the reload, so the following save
					// compares against it.
					NameText = billNo;
					this.LoadDocument(billNo);
					args = String.Format("BillNo : {0} Telah Sukses Disimpan ! ", billNo);
					string h = Calculator.BuildYearWarning(billDate);
					if (h != string.Empty)
					{
						args = args + h;
					}
					MessageBox.Show(args, AppInfo.Title,
						MessageBoxButtons.OK, MessageBoxIcon.Information);
					// After a successful edit the form moves to Modified, just as after a first
					// insert.
					loadMode = ValueConverter.EditMode.Modified;
					this.ApplyModeState();
					this.RefreshOpenForms();
					ValueConverter.ShowStatus(UiHelper.LocalizedText19);
				}
				else
				{

					// On failure, unlike New mode, no result code changes loadMode, so the form
					// stays in Edit for another try.
					args = String.Format("BillNo : {0} Gagal Disimpan ! \nKeterangan : {1}", billNo, errorText);
					MessageBox.Show(args, AppInfo.Title,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
				}
			}
			///
		}
	}
}
