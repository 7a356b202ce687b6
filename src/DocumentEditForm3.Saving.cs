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
	/// Saves the bill on the form. In INPUT mode it inserts a new header and detail lines. In EDIT
	/// mode it updates the header and reconciles the detail lines with the grid. Every check runs
	/// before a writer is created, so a failed check returns with nothing queued.
	/// </summary>
	private void SaveEntry()
	{
		// The mode is copied before anything below can change loadMode, so the permission check
		// always sees the mode the form was opened in.
		ValueConverter.EditMode currentMode = loadMode;
		//VERIFIKASI IJIN USER LEVEL//
		if (currentMode == ValueConverter.EditMode.Edit)
		{
			if (documentType.Equals(DocumentTypes.afzu) || documentType.Equals(DocumentTypes.afzv))
			{
				if (!(accessChecker.hel("verif_DEVELOPER", PermissionChecker.AccessLevel.BARANGMASUKRETUR, true, out exportPath)))
					return;
			}
		}
		/////

		//verifikasi user level
		AccessChecker4 moduleCheck = new AccessChecker4(ConfigValues.Session, true);
		//datatable modul detail
		if (!moduleCheck.arqd(bindingKey, "kode_modul", "status", documentType))
			return;

		//INISIALISASI
		RecordWriter3 editWriter = null;
		string args = string.Empty;
		RecordWriter3 insertWriter;
		string errorText = string.Empty; // .. penentuan keberhasilan insert atau update pada data billhd
		string billNo;
		int result;
		DataTable detailTable;
		int counter;
		DateTime billDate;

		// -1 is never a success code from the writer, so result means nothing until a duplicate
		// check or commit sets it.
		result = -1;

		//VALIDASI SEBELUM SIMPAN//
		billNo = NameEdit.Text.Trim(); // ambil no bill nya

		// Whitespace-only counts as empty because the text is trimmed first.
		if (NameEdit.Text.Trim().Equals(string.Empty))
		{
			args = "BillNo harus Tidak Boleh Kosong!";
			MessageBox.Show(args, AppInfo.ahln,
				MessageBoxButtons.OK,
				MessageBoxIcon.Warning);
			NameEdit.Focus();
			NameEdit.EditValue = billNo;
			return;
		}
		else if (documentDate.EditValue == null)
		{
			args = "Bill Date Tidak Boleh Kosong!";
			MessageBox.Show(args, AppInfo.ahln,
				MessageBoxButtons.OK,
				MessageBoxIcon.Warning);
			documentDate.Focus();
			return;	
		}
		else if (customerLookUp.Text.Trim().Equals(string.Empty))
		{
			args = "Kode Cashier Tidak Boleh Kosong !";
			MessageBox.Show(args, AppInfo.ahln,
				MessageBoxButtons.OK,
				MessageBoxIcon.Warning);
			customerLookUp.Focus();
			return;
		}
		else if (regionComboBox.EditValue == null)
		{
			args = "Shift Tidak Boleh Kosong!";
			MessageBox.Show(args, AppInfo.ahln,
				MessageBoxButtons.OK,
				MessageBoxIcon.Warning);
			regionComboBox.Focus();
			return;
		}

		// Convert.ToDecimal turns a null EditValue into 0, so empty totals pass the checks below
		// as zero.
		decimal gross_bill = Convert.ToDecimal(GrandTotalEdit.EditValue);
		decimal to_be_paid = Convert.ToDecimal(PaidEdit.EditValue);
		
		// A negative total means some grid line has a reversed sign. The bill is refused rather
		// than saved with a negative value.
		if (gross_bill < 0)
		{
			args = "Bill Value Tidak Boleh Minus.,  Periksa Kembali Pada Grid Detailnya Ada Yang berBalik Nilai";
			MessageBox.Show(args, AppInfo.ahln,
				MessageBoxButtons.OK,
				MessageBoxIcon.Warning);
			return;
		}
		else if(to_be_paid > gross_bill)
		{
			args = "Total Paid Tidak Boleh Melebihi Bill Value !";
			MessageBox.Show(args, AppInfo.ahln,
				MessageBoxButtons.OK,
				MessageBoxIcon.Warning);
			PaidEdit.Focus();
			return;
		}

		//datatable detail
		detailTable = (DataTable)ItemsGrid.DataSource;
		// The grid may have no DataSource bound yet, so null is checked before the row count.
		if (detailTable == null)
		{
			args = "Tidak Ada Data Untuk Disimpan !";
			MessageBox.Show(args, AppInfo.ahln,
				MessageBoxButtons.OK,
				MessageBoxIcon.Warning);
			return;
		}

		//validasi bila grid tidak ada data
		if (detailTable.Rows.Count == 0)
		{
			args = "Tidak Ada Data Untuk Disimpan !";
			MessageBox.Show(args, AppInfo.ahln,
				MessageBoxButtons.OK,
				MessageBoxIcon.Warning);
			return;
		}

		//validasi data kode cust dan plu sebelum disimpan
		if (loadMode == ValueConverter.EditMode.Edit)
		{
			// In EDIT mode the customer code is checked again only when it differs from the loaded
			// value. An unchanged code is assumed to be already registered.
			if (termsValue != string.Empty && termsCombo.EditValue.ToString() != termsValue) //bila kode cust diganti
			{
				bool registered = Calculator.IsStatusPositiveAlt(termsCombo.EditValue.ToString());
				args = string.Empty;
				if (!registered)
				{
					args = "Kode Customer ( " + termsCombo.EditValue.ToString() + " ) Tidak Terdaftar !";
					MessageBox.Show(args, AppInfo.ahln,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					return;
				}
			}
			// Each coupon code is checked only when it is non-empty and differs from the value
			// loaded with the bill.
			if (FirstFilter != string.Empty && currencyText != FirstFilter)
			{
				bool registered = Calculator.IsStatusPositive(FirstFilter);
				args = string.Empty;
				if (!registered)
				{
					args = "Kode BarCode ( " + FirstFilter + " ) Tidak Terdaftar !";
					MessageBox.Show(args, AppInfo.ahln,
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
					MessageBox.Show(args, AppInfo.ahln,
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
					MessageBox.Show(args, AppInfo.ahln,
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
					MessageBox.Show(args, AppInfo.ahln,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					return;
				}
			}
			// Any positive count from urd blocks the save in EDIT mode.
			if (priceCalculator.urd(NameEdit.Text, 1) > 0)
			{
				args = "BillNo Sudah Terdaftar Di Database !";
				MessageBox.Show(args, AppInfo.ahln,
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
				return;
			}
		}
		else //validasi saat input baru
		{
			// A new bill always checks the customer code, and coupon codes only when they are
			// filled.
			bool customerRegistered = Calculator.IsStatusPositiveAlt(termsCombo.EditValue.ToString());
			args = string.Empty;
			if (!customerRegistered)
			{
				args = "Kode Customer ( " + termsCombo.EditValue.ToString() + " ) Tidak Terdaftar !";
				MessageBox.Show(args, AppInfo.ahln,
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
				return;
			}
			if (FirstFilter != string.Empty)
			{
				bool firstRegistered = Calculator.IsStatusPositive(FirstFilter);
				args = string.Empty;
				if (!firstRegistered)
				{
					args = "Kode BarCode ( " + FirstFilter + " ) Tidak Terdaftar !";
					MessageBox.Show(args, AppInfo.ahln,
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
					MessageBox.Show(args, AppInfo.ahln,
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
					MessageBox.Show(args, AppInfo.ahln,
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
					MessageBox.Show(args, AppInfo.ahln,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					return;
				}
			}
 
		}
		//

		/////////////PERSIAPAN DATA SEBELUM SIMPAN//		
		billDate = DateTime.Now;
		counter = 0;
		ValueConverter.awcd(10);

		if (loadMode == ValueConverter.EditMode.New)
		{
			// The placeholder text is replaced by a generated number first, and billNo is read
			// back. This way the duplicate checks below test the real number.
			if (NameEdit.Text.Trim().ToUpper() == "BILLNO BARU")
			{
				//generate nilai bill n
				this.ApplyLocalizedName();
				billNo = NameEdit.Text.Trim();
			}

			// The number must be absent from both the bindingKey table and the defaultKey table. A
			// return of 1 from aocl means it was found.
			result = dataAccess.aocl(bindingKey, "bill_no", billNo);
			if (result == 1)
			{
				args = string.Format("BillNo : {0} Sudah Ada Di Database Server, Ganti Dengan Yang Lain !", billNo);
				MessageBox.Show(args, AppInfo.ahln,
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
				NameEdit.Focus();
				return;
			}

			result = dataAccess.aocl(defaultKey, "bill_no", billNo);
			if (result == 1)
			{
				args = string.Format("BillNo : {0} Sudah Ada Di Database Server, Ganti Dengan Yang Lain !", billNo);
				MessageBox.Show(args, AppInfo.ahln,
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
				NameEdit.Focus();
				return;
			}

			// An editable date keeps the chosen day but takes the current clock time. A read-only
			// date takes its whole value from priceCalculator.urd().
			if (documentDate.Properties.ReadOnly == false)
			{
				billDate = new DateTime(documentDate.DateTime.Year, documentDate.DateTime.Month, 
										documentDate.DateTime.Day, DateTime.Now.Hour,
											DateTime.Now.Minute, DateTime.Now.Second);
			}
			else
			{
				billDate = priceCalculator.urd();
			}
			////

			insertWriter = new RecordWriter3();
			// From here every ojc/ojf only queues work on this writer. Nothing is final until
			// ojc(out errorText) returns 0.
			insertWriter.ojd(); // mulai transaction

			//insert header bill
			insertWriter.ojc(RecordWriter3.BatchAction.Insert, bindingKey); //isi nama tabel itu sendiri
			insertWriter.ojd("bill_no", billNo); //billhd bill_no
			insertWriter.ojd("cashier_code", descriptionEdit.EditValue); //billhd cashier_code
			insertWriter.ojd("cust_code", termsCombo.EditValue); // billhd cust_code
			insertWriter.ojd("bill_date", billDate);  //billhd bill_date
			insertWriter.ojd("user_id", documentType); //billhd user_id
			insertWriter.ojd("tax", dateBox.EditValue); //billhd tax
			insertWriter.ojd("service_charge", UiHelper.MapLevel(typeCombo.Text));
			insertWriter.ojd("gross_bill", customerLookUp.EditValue);
			// On insert, empty optional fields are left out of the row. Edit writes explicit nulls
			// for them instead.
			if(!clientLookup.Text.Trim().Equals(string.Empty))
				insertWriter.ojd("bill_gross_disc", clientLookup.EditValue);
			if (!SecondFilter.Trim().Equals(string.Empty))
				insertWriter.ojd("bill_cupon3", SecondFilter); //coupon3	
			if (!ThirdFilter.Trim().Equals(string.Empty))
				insertWriter.ojd("bill_cupon4", ThirdFilter); //coupon4
			if (!FourthFilter.Trim().Equals(string.Empty))
				insertWriter.ojd("bill_cupon5", FourthFilter); //coupon5
			insertWriter.ojd("barcode", regionComboBox.EditValue);
			insertWriter.ojd("financial", amountTextBox.EditValue);
			insertWriter.ojd("store_code", Convert.ToString(notesMemo.EditValue));
			insertWriter.ojd("currency_code", QuantityTotal);
			insertWriter.ojd("kurs", WeightTotal);
			insertWriter.ojd("bill_disc", GrossTotalEdit.EditValue);
			insertWriter.ojd("employee_disc", DiscountPercentEdit.EditValue);
			insertWriter.ojd("discretionary_disc", DeductionEdit.EditValue);
			insertWriter.ojd("promo_disc", SurchargeAmountEdit.EditValue);
			insertWriter.ojd("item_disc_value", AdditionalEdit.EditValue);
			insertWriter.ojd("paid", PaidEdit.EditValue);
			insertWriter.ojd("balance", GrandTotalEdit.EditValue);
			insertWriter.ojd("change", currencyEdit.EditValue);
			insertWriter.ojd("bill_cupon1", AddToTotalMode);
			insertWriter.ojd("bill_cupon2", FirstAmount);
			insertWriter.ojd("bill_cupon6", SecondAmount);
			insertWriter.ojd("bill_cupon7", ThirdAmount);
			insertWriter.ojd("bill_cupon8", FourthAmount);
			insertWriter.ojd("last_edit_date", DateTime.Now); //tanggal entry data
			insertWriter.ojd("rn", SurchargePercentEdit.EditValue);
			insertWriter.ojd("pos_code", captionA); //pos code
			insertWriter.ojd("session_no", captionB);
			insertWriter.ojd("sales_man", SurchargeModeCombo.EditValue);
			insertWriter.ojd("shift_date", captionC);
			insertWriter.ojd("member_type_code", itemDescription);
			// An empty member code is written as null rather than an empty string.
			if (!string.IsNullOrEmpty(RoundingMode))
			{
				insertWriter.ojd("sales_member_code", RoundingMode);
			}
			else
			{
				insertWriter.ojd("sales_member_code", null);
			}
			if (!string.IsNullOrEmpty(exportPath))
			{
				insertWriter.ojd("verif_DEVELOPER", exportPath);
			}

			// ojf closes the header statement. The next ojc starts a new statement on the same
			// transaction.
			insertWriter.ojf(); //simpan

			if (isEditing.Equals(true))
			{
				this.FillRequestParameters(customerLookUp.EditValue.ToString(), billNo, ref insertWriter);
			}

			ValueConverter.awcd(20);

			//insert detail bill
			foreach (DataRow detailRow in detailTable.Rows)
			{
				string pluCode;
				decimal net_sales;

				net_sales = ValueConverter.awct(detailRow["net_sales"]);
				// Detail plu_code is stored with the bill number as a prefix. For bill "B001" and
				// grid code "123", the stored value is "B001123".
				pluCode = billNo + ValueConverter.awcr(detailRow["plu_code"]);
				insertWriter.ojc(RecordWriter3.BatchAction.Insert, tabKey); //isi nama tabel detail yg mau diinsert
				insertWriter.ojd("plu_code", pluCode); //billdt plu_code
				insertWriter.ojd("modified_cost", ValueConverter.awcu(detailRow["modified_cost"])); //modified cost
				insertWriter.ojd("bill_no", billNo); //billdt bill_no
				insertWriter.ojd("quantity", ValueConverter.awcr(detailRow["quantity"])); //billdt quantity
				insertWriter.ojd("bill_price", ValueConverter.awct(detailRow["bill_price"])); //billdt bill_price
				insertWriter.ojd("promo_price", ValueConverter.awct(detailRow["promo_price"])); //promo_price
				insertWriter.ojd("price", ValueConverter.awcr(detailRow["price"]));
				insertWriter.ojd("cost", ValueConverter.awct(detailRow["cost"])); //item cost
				insertWriter.ojd("client_disc", ValueConverter.awct(detailRow["client_disc"]));
				insertWriter.ojd("card_disc", ValueConverter.awct(detailRow["card_disc"]));
				insertWriter.ojd("promo_disc", ValueConverter.awct(detailRow["promo_disc"]));
				insertWriter.ojd("last_edit_date", DateTime.Now);
				insertWriter.ojd("disc_detail", ValueConverter.awcr(detailRow["disc_detail"]));
				insertWriter.ojd("promo_type", ValueConverter.awcr(detailRow["promo_type"]));
				insertWriter.ojd("net_sales", net_sales);
				insertWriter.ojd("discretionary_disc_type", ValueConverter.aopc(detailRow["discretionary_disc_type"]));
				insertWriter.ojd("last_stock", ValueConverter.awcr(detailRow["last_stock"]));
				if (!string.IsNullOrEmpty(ValueConverter.awcr(detailRow["verif_DEVELOPER"])))
				{
					insertWriter.ojd("sales_member_code", ValueConverter.awcr(detailRow["verif_DEVELOPER"]));
				}
				else
				{
					insertWriter.ojd("sales_member_code", null);
				}
				insertWriter.ojf(); //simpan

				////
				counter++;
				// Progress runs from 20 to 80 in proportion to the rows written. With 4 rows, each
				// row adds a quarter of that span.
				ValueConverter.aopc(detailTable.Rows.Count, counter, 20, 80);
			}

			//transfer table cuppon  
			if (!NameText.Equals(billNo))
			{
				this.Localizer.alvk(NameText, billNo, ref insertWriter);
			}

			// Journal entries are queued only for a positive payment, inside the same transaction
			// as the bill.
			if (to_be_paid > 0)
			{
				int urut = 0;
				this.textResolver.ajzj(captionA, to_be_paid, "D0", ref urut, string.Empty, decimal.Zero, string.Empty, 0, captionD, decimal.Zero, "D0", 0, AddToTotalMode, captionC, "DI", 0, string.Empty, decimal.Zero, string.Empty, 0, captionB, to_be_paid, "DI", 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, billNo, "I", billDate, "POS", notesMemo.Text, Convert.ToString(descriptionEdit.EditValue), Convert.ToString(regionComboBox.EditValue), Convert.ToDecimal(amountTextBox.EditValue), JournalWriter3.SettingKeyTwo, documentType, ref insertWriter);
			}
			///

			result = insertWriter.ojc(out errorText);

			// The writer is dropped so it cannot be used again after commit.
			insertWriter = null;

			if (result == 0) //jika insert berhasil
			{
				NoOpHelper.aayf(NoOpHelper.AuditAction.Transaksi, documentType, "Penjualan", string.Empty, billNo, NoOpHelper.AuditSource.Input, PermissionChecker.ChildSettings, AppSettings.aoik, ValueConverter.aopd(), AppSettings.aogx, DateTime.Now, AppInfo.ahlr, Application.ProductVersion, exportPath);
				//cek akses, untuk pelaporan
				if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Pusat)
				{
					SessionStateHolder approval = new SessionStateHolder(ConfigValues.Session);
					approval.RecordChange(documentType, loadMode, billNo, billNo);
				}
				//////
				NameText = billNo;
				this.LoadDocument(billNo);
				args = String.Format("BillNo : {0} Telah Sukses Disimpan ! ", billNo);

				// afko may add an extra note for the bill date. It is appended only when
				// non-empty.
				string h = Calculator.BuildYearWarning(billDate);
				if (h != string.Empty)
				{
					args = args + h;
				}

				MessageBox.Show(args, AppInfo.ahln,
					MessageBoxButtons.OK,
					MessageBoxIcon.Information);
				// After a successful save the form switches to Modified, so another click on save
				// cannot insert the same bill twice.
				loadMode = ValueConverter.EditMode.Modified;
				this.ApplyModeState();
				this.RefreshOpenForms();
				ValueConverter.aope(UiHelper.arsu);
			}
			else //Bila Gagal Simpan
			{
				// Only result -2 switches the form to EDIT. Every other failure keeps New mode
				// for a retry.
				if (result == -2)
				{
					loadMode = ValueConverter.EditMode.Edit; //kembali ke EDIT
				}
				args = String.Format("BillNo : {0} Gagal Disimpan ! \nKeterangan : {1}", billNo, errorText);
				MessageBox.Show(args, AppInfo.ahln,
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
			}
		}
		else if (loadMode == ValueConverter.EditMode.Edit)
		{
			//PERINGATAN PERUBAHAN//
			{
				SessionStateHolder approval = new SessionStateHolder(ConfigValues.Session);
				// Cancelling the approval prompt leaves the bill untouched.
				if (approval.aauc(this, documentType, loadMode, NameText) == SessionStateHolder.ApprovalResult.Cancelled)
				{
					return;
				}

				// The placeholder number is never accepted as an edited bill number.
				if (NameEdit.Text.Trim().ToUpper() == "BILLNO BARU")
				{
					args = string.Format("BillNo : {0} Sudah Ada Di Database Server, Ganti Dengan Yang Lain !", billNo);
					MessageBox.Show(args, AppInfo.ahln,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					NameEdit.Focus();
					return;
				}

				//cek duplikat
				//cek kevalidan bill no ketika di edit, jangan sampai double data
				result = dataAccess.aocl(bindingKey, "bill_no", NameText);
				// If the bill being edited no longer exists, the form is cleared (View) instead of
				// updating nothing.
				if (result == 0)
				{
					args = string.Format("BillNo : {0} Tidak Ada Di Database Server, Ganti Dengan Yang Lain !", NameText);
					MessageBox.Show(args, AppInfo.ahln,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					loadMode = ValueConverter.EditMode.View;
					this.ApplyModeState();
					return;
				}
				else if (!billNo.Equals(NameText)) //bila edit, bisa ganti billno, billno semula bisa dihapus, jadi yg dicek hanya no bill yg diganti saja
				{
					result = dataAccess.aocl(bindingKey, "bill_no", billNo);

					if (result == 1)
					{
						args = string.Format("BillNo : {0} Sudah Ada Di Database Server, Ganti Dengan Yang Lain !", billNo);
						MessageBox.Show(args, AppInfo.ahln,
							MessageBoxButtons.OK,
							MessageBoxIcon.Warning);
						NameEdit.Focus();
						return;
					}

					result = dataAccess.aocl(defaultKey, "bill_no", billNo);
					if (result == 1)
					{
						args = string.Format("BillNo : {0} Sudah Ada Di Database Server, Ganti Dengan Yang Lain !", billNo);
						MessageBox.Show(args, AppInfo.ahln,
							MessageBoxButtons.OK,
							MessageBoxIcon.Warning);
						NameEdit.Focus();
						return;
					}
				}

				// Unlike insert, edit keeps the full date and time from the picker.
				billDate = new DateTime(documentDate.DateTime.Year, documentDate.DateTime.Month, documentDate.DateTime.Day, documentDate.DateTime.Hour, documentDate.DateTime.Minute, documentDate.DateTime.Second);

				//inisialisasi objek baru
				editWriter = new RecordWriter3();
				editWriter.ojd(); //mulai transaction

				//update header
				editWriter.ojc(RecordWriter3.BatchAction.Update, bindingKey); //isi nama tabel itu sendiri
				editWriter.ojd("bill_no", billNo); //billhd bill_no
				editWriter.ojd("bill_date", billDate); //billhd bill_date
				editWriter.ojd("user_id", documentType);
				editWriter.ojd("service_charge", UiHelper.MapLevel(typeCombo.Text)); //service charge
				editWriter.ojd("tax", dateBox.EditValue); //tax
				editWriter.ojd("cust_code", termsCombo.EditValue); //cust code
				editWriter.ojd("gross_bill", customerLookUp.EditValue); //gross bill
				// Edit writes null for empty optional fields, so values cleared on the form are
				// also cleared in the row.
				if(!clientLookup.Text.Trim().Equals(string.Empty))
					editWriter.ojd("bill_gross_disc", clientLookup.EditValue); //bill gross disc
				else
					editWriter.ojd("bill_gross_disc", null); //bill gross disc					
				if (!SecondFilter.Trim().Equals(string.Empty))
					editWriter.ojd("bill_cupon3", SecondFilter); //bill cupon3				
				else
					editWriter.ojd("bill_cupon3", null); //bill cupon3
				if (!ThirdFilter.Trim().Equals(string.Empty))
					editWriter.ojd("bill_cupon4", ThirdFilter); //bill cupon4
				else
					editWriter.ojd("bill_cupon4", null); //bill cupon4
				if (!FourthFilter.Trim().Equals(string.Empty))
					editWriter.ojd("bill_cupon5", FourthFilter); //bill cupon5
				else
					editWriter.ojd("bill_cupon5", null); //bill cupon5
				editWriter.ojd("barcode", regionComboBox.EditValue); //barcode
				editWriter.ojd("financial", amountTextBox.EditValue); //financial
				editWriter.ojd("store_code", Convert.ToString(notesMemo.EditValue)); //store_code
				editWriter.ojd("bill_disc", GrossTotalEdit.EditValue);
				editWriter.ojd("employee_disc", DiscountPercentEdit.EditValue);
				editWriter.ojd("discretionary_disc", DeductionEdit.EditValue);
				editWriter.ojd("promo_disc", SurchargeAmountEdit.EditValue);
				editWriter.ojd("item_disc_value", AdditionalEdit.EditValue);
				editWriter.ojd("paid", PaidEdit.EditValue);
				editWriter.ojd("balance", GrandTotalEdit.EditValue);
				editWriter.ojd("change", currencyEdit.EditValue);
				editWriter.ojd("last_edit_date", DateTime.Now);
				editWriter.ojd("currency_code", QuantityTotal);
				editWriter.ojd("kurs", WeightTotal);
				editWriter.ojd("shift_date", captionC);
				editWriter.ojd("bill_cupon1", AddToTotalMode);
				editWriter.ojd("bill_cupon2", FirstAmount);
				editWriter.ojd("bill_cupon6", SecondAmount);
				editWriter.ojd("bill_cupon7", ThirdAmount);
				editWriter.ojd("bill_cupon8", FourthAmount);
				editWriter.ojd("rn", SurchargePercentEdit.EditValue); //rn
				editWriter.ojd("pos_code", captionA); //pos code
				editWriter.ojd("session_no", captionB);
				editWriter.ojd("sales_man", SurchargeModeCombo.EditValue);
				if (!string.IsNullOrEmpty(RoundingMode))
				{
					editWriter.ojd("sales_member_code", RoundingMode);
				}
				else
				{
					editWriter.ojd("sales_member_code", null);
				}
				if (!string.IsNullOrEmpty(exportPath))
				{
					editWriter.ojd("verif_DEVELOPER", exportPath);
				}
				// The WHERE clause uses the old number (NameText), so renaming the bill updates
				// the existing row.
				editWriter.ojc("bill_no", "=", NameText, string.Empty); //isi parameter where 
				editWriter.ojf(); //simpan

				// isEditing adds the request parameters to the same transaction as the header.
				if (isEditing)
				{
					this.FillRequestParameters(customerLookUp.EditValue.ToString(), billNo, ref editWriter);
				}

				///////
				ValueConverter.awcd(20);
				// The counter is reset so the progress of the detail pass starts from zero.
				counter = 0;

				//hapus plu yang dihapus

				string query = "select plu_code, user_id, bill_no from billdt where bill_no = @bill_no";
				DataTable existingRows = null;
				editWriter.ojc(RecordWriter3.BatchAction.Select);
				editWriter.ojc(query);
				editWriter.ojd("bill_no", NameText);
				// A nonzero return from the select ends the method before commit, so none of the
				// queued header changes are written.
				if (editWriter.ojc(ref existingRows) > 0)
				{
					return;
				}

				if (existingRows != null)
				{
					foreach (DataRow existingRow in existingRows.Rows)
					{
						string deletedPlu = ValueConverter.awcr(existingRow["plu_code"]);
						string editedBy = ValueConverter.awcr(existingRow["user_id"]);

						// Stored lines whose plu_code is no longer in the grid are deleted. For
						// the afzq/afzr types, lines with user_id "mTYPE" first get code records
						// written.
						if (ValueConverter.aopd(detailTable, "plu_code", deletedPlu) == -1)
						{
							if (documentType.Equals(DocumentTypes.afzq) || documentType.Equals(DocumentTypes.afzr))
							{
								if (editedBy.Equals("mTYPE"))
								{
									this.WriteCodeRecords(ValueConverter.awcr(existingRow["bill_no"]), ValueConverter.awcr(existingRow["plu_code"]), ref editWriter);
								}
							}

							//hapus berdasarkan plu_code
							editWriter.ojc(RecordWriter3.BatchAction.Delete, tabKey);
							editWriter.ojc("plu_code", "=", deletedPlu, string.Empty);
							editWriter.ojf();

							ValueConverter.aopc(detailTable.Rows.Count, counter, 20, 20);
						}
					}
				}

				//insert dan update plu
				if (existingRows != null)
				{

					foreach (DataRow detailRow in detailTable.Rows)
					{
				   
						string pluCode = ValueConverter.awcr(detailRow["plu_code"]);
					
						// Lines flagged TAMBAH_PLU rewrite every column of the existing detail
						// row, matched on plu_code.
						if (ValueConverter.awcr(detailRow["status_upd"]).Equals("TAMBAH_PLU"))
						{
							decimal net_sales = ValueConverter.awct(detailRow["net_sales"]);
							editWriter.ojc(RecordWriter3.BatchAction.Update, tabKey);
							editWriter.ojd("plu_code", pluCode); //plu_code
							editWriter.ojd("bill_no", billNo); //bill_no
							editWriter.ojd("modified_cost", ValueConverter.awcu(detailRow["modified_cost"])); //modified cost
							editWriter.ojd("quantity", ValueConverter.awcr(detailRow["quantity"])); //quantity
							editWriter.ojd("bill_price", ValueConverter.awct(detailRow["bill_price"])); //bill_price
							editWriter.ojd("promo_price", ValueConverter.awct(detailRow["promo_price"])); //promo
							editWriter.ojd("price", ValueConverter.awcr(detailRow["price"]));
							editWriter.ojd("cost", ValueConverter.awct(detailRow["cost"])); //item cost
							editWriter.ojd("client_disc", ValueConverter.awct(detailRow["client_disc"]));
							editWriter.ojd("card_disc", ValueConverter.awct(detailRow["card_disc"]));
							editWriter.ojd("promo_disc", ValueConverter.awct(detailRow["promo_disc"]));
							editWriter.ojd("promo_type", ValueConverter.awcr(detailRow["promo_type"]));
							editWriter.ojd("disc_detail", ValueConverter.awcr(detailRow["disc_detail"]));
							editWriter.ojd("last_edit_date", DateTime.Now);
							editWriter.ojd("net_sales", net_sales);
							editWriter.ojd("discretionary_disc_type", ValueConverter.aopc(detailRow["discretionary_disc_type"]));
							editWriter.ojd("last_stock", ValueConverter.awcr(detailRow["last_stock"]));
							if (!string.IsNullOrEmpty(ValueConverter.awcr(detailRow["verif_DEVELOPER"])))
							{
								editWriter.ojd("sales_member_code", ValueConverter.awcr(detailRow["verif_DEVELOPER"]));
							}
							else
							{
								editWriter.ojd("sales_member_code", null);
							}
							editWriter.ojc("plu_code", "=", pluCode, string.Empty); //isi parameter where 
							editWriter.ojf(); //simpan

						}
						else if (ValueConverter.awcr(detailRow["status_upd"]).Equals("UPDATE_PLU"))
						{
							decimal net_sales = ValueConverter.awct(detailRow["net_sales"]);
							// UPDATE_PLU lines are inserted with the bill-number prefix, like the
							// lines of a new bill.
							pluCode = billNo + ValueConverter.awcr(detailRow["plu_code"]);

							editWriter.ojc(RecordWriter3.BatchAction.Insert, tabKey); //isi nama tabel detail yg mau diinsert
							editWriter.ojd("plu_code", pluCode); //plu_code
							editWriter.ojd("modified_cost", ValueConverter.awcu(detailRow["modified_cost"])); //modified cost
							editWriter.ojd("bill_no", billNo); //bill_no
							editWriter.ojd("quantity", ValueConverter.awcr(detailRow["quantity"])); //quantity
							editWriter.ojd("bill_price", ValueConverter.awct(detailRow["bill_price"])); //bill_price
							editWriter.ojd("promo_price", ValueConverter.awct(detailRow["promo_price"])); //promo
							editWriter.ojd("price", ValueConverter.awcr(detailRow["price"]));
							editWriter.ojd("cost", ValueConverter.awct(detailRow["cost"])); //item cost
							editWriter.ojd("client_disc", ValueConverter.awct(detailRow["client_disc"]));
							editWriter.ojd("card_disc", ValueConverter.awct(detailRow["card_disc"]));
							editWriter.ojd("promo_disc", ValueConverter.awct(detailRow["promo_disc"]));
							editWriter.ojd("last_edit_date", DateTime.Now);
							editWriter.ojd("promo_type", ValueConverter.awcr(detailRow["promo_type"]));
							editWriter.ojd("disc_detail", ValueConverter.awcr(detailRow["disc_detail"]));
							editWriter.ojd("net_sales", net_sales);
							editWriter.ojd("discretionary_disc_type", ValueConverter.aopc(detailRow["discretionary_disc_type"]));
							editWriter.ojd("last_stock", ValueConverter.awcr(detailRow["last_stock"]));
							if (!string.IsNullOrEmpty(ValueConverter.awcr(detailRow["verif_DEVELOPER"])))
							{
								editWriter.ojd("sales_member_code", ValueConverter.awcr(detailRow["verif_DEVELOPER"]));
							}
							else
							{
								editWriter.ojd("sales_member_code", null);
							}
							editWriter.ojf(); //simpan
						}
						else
						{
							//=============================================================PROSES PENENTUAN PARAMETER WHERE DETAIL================================================================//
							editWriter.ojc(RecordWriter3.BatchAction.Update, tabKey);
							editWriter.ojd("plu_code", pluCode); //plu_code
							editWriter.ojd("modified_cost", ValueConverter.awcu(detailRow["modified_cost"])); //modified cost
							editWriter.ojc("plu_code", "=", pluCode, string.Empty); //isi parameter where 
							editWriter.ojf(); //simpan
						}

						counter++;
						ValueConverter.aopc(detailTable.Rows.Count, counter, 20, 80);
					}
				}

				// The select result is released before the journal steps.
				existingRows = null;

				//update cuppon
				if (!NameText.Equals(billNo))
				{
					this.Localizer.alvk(NameText, billNo, ref editWriter);
				}

				// This runs for the previous bill number before any new journal entries are
				// queued, all on the same writer.
				this.textResolver.ajzj(NameText, ref editWriter);

				if (to_be_paid > 0)
				{
					int urut = 0;
					this.textResolver.ajzj(captionA, to_be_paid, "D0", ref urut, string.Empty, decimal.Zero, string.Empty, 0, captionD, decimal.Zero, "D0", 0, AddToTotalMode, captionC, "DI", 0, string.Empty, decimal.Zero, string.Empty, 0, captionB, to_be_paid, "DI", 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, billNo, "I", billDate, "POS", notesMemo.Text, Convert.ToString(descriptionEdit.EditValue), Convert.ToString(regionComboBox.EditValue), Convert.ToDecimal(amountTextBox.EditValue), JournalWriter3.SettingKeyTwo, documentType, ref editWriter);
				}

				// This commits the header, the deletes, the detail changes and the journal
				// together. Only 0 means success.
				result = editWriter.ojc(out errorText);

				editWriter = null;

				if (result == 0) //jika update berhasil
				{
					NoOpHelper.aayf(NoOpHelper.AuditAction.Transaksi, documentType, "Penjualan", string.Empty, billNo, NoOpHelper.AuditSource.Edit, PermissionChecker.ChildSettings, AppSettings.aoik, ValueConverter.aopd(), AppSettings.aogx, DateTime.Now, AppInfo.ahlr, Application.ProductVersion, exportPath);
					//cek akses, untuk pelaporan
					if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Pusat)
					{
						approval.RecordChange(documentType, loadMode, billNo, NameText);
					}
					// NameText is updated only after a successful commit. A failed save keeps the
					// old number for the WHERE clause on the next try.
					NameText = billNo;
					this.LoadDocument(billNo);
					args = String.Format("BillNo : {0} Telah Sukses Disimpan ! ", billNo);
					string h = Calculator.BuildYearWarning(billDate);
					if (h != string.Empty)
					{
						args = args + h;
					}
					MessageBox.Show(args, AppInfo.ahln,
						MessageBoxButtons.OK, MessageBoxIcon.Information);
					loadMode = ValueConverter.EditMode.Modified;
					this.ApplyModeState();
					this.RefreshOpenForms();
					ValueConverter.aope(UiHelper.arsu);
				}
				else
				{

					args = String.Format("BillNo : {0} Gagal Disimpan ! \nKeterangan : {1}", billNo, errorText);
					MessageBox.Show(args, AppInfo.ahln,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
				}
			}
			///
		}
	}
}
