/*
 * Saves the receipt document being edited in this form to the database as one batch, covering both
 * its header fields and its item grid. SaveDocument first asks for approval in Revise mode and
 * checks edit rights. It then validates the required inputs, the VAT status and the discount
 * codes, and stops with a warning at the first failure. In Add mode it inserts a header and one
 * line per grid row. In Revise mode it updates the header under the old number, deletes stored
 * lines missing from the grid, and updates or inserts the rest by each row's QTY_DELETE flag. Both
 * paths then run a single Execute and, on success, reload the document and switch to View.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed partial class DocumentEditForm : XtraForm
{
    #region Save PO Data

    /// <summary>
    /// Save PO
    /// </summary>
    private void SaveDocument()
    {
        // ผู้ใช้ ไม่มีสิทธิ์ Revise แต่เป็น Admin ให้เบิกผ่านเมานช่องใส่เหตุผล
        if (currentMode == ValueConverter.EditMode.Revise && !accessGuard.RequestApproval("IS_FORM_HD/PHD", PermissionChecker.AccessLevel.AccessApprove, true, out approvalCode))
        {
            // A refused or cancelled approval ends the save here, before any field is validated.
            // In Revise mode RequestApproval also fills approvalCode, which is later passed to the
            // audit record.
            return;
        }

        // Edit rights are checked against the defaultTitle table with the DOC_KEY and BILL_NO
        // columns and the current documentType. A false result ends the save with no message from
        // this method.
        AccessChecker4 accessChecker = new AccessChecker4(ConfigValues.Session, true);
        if (!accessChecker.CanEdit(defaultTitle, "DOC_KEY", "BILL_NO", documentType))
        {
            // Nothing has been queued yet, so returning here leaves the database untouched.
            return;
        }

        RecordWriter3 w;
        string resultMessage = string.Empty;

        // Holds the return codes of CheckRecord and of Execute in turn. A CheckRecord result of 1
        // means the number already exists and 0 means it does not. An Execute result of 0 means
        // success and -2 gets special handling.
        int s = -1;

        // s1 is the trimmed document number used as BILL_NO everywhere below. It can be replaced
        // when the number is AUTO in Add mode.
        string s1 = documentNumberEdit.Text.Trim();       // เอกสารการเงิน

        // ตรวจสอบก่อนค่าว่าง
        if (documentNumberEdit.Text.Trim().Equals(string.Empty))
        {
            MessageBox.Show("กรุณาระบุ [ เลขที่ใบรับสินค้า ]", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            documentNumberEdit.Focus();

            // Writes back the trimmed text, which is empty here, so a number made only of spaces
            // is cleared from the editor.
            documentNumberEdit.EditValue = s1;
            return;
        }

        if (dateInput.EditValue == null)
        {
            MessageBox.Show("กรุณาระบุ [ วันที่ ]", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            dateInput.Focus();
            return;
        }

        if (customerLookUp.Text.Trim().Equals(string.Empty))
        {
            MessageBox.Show("กรุณาระบุ [ แหล่งอ้างอิง ]", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            customerLookUp.Focus();
            return;
        }

        if (categoryCombo.EditValue == null)
        {
            MessageBox.Show("กรุณาระบุ [ สถานะการเสียภาษี ]", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            categoryCombo.Focus();
            return;
        }

        // Convert.ToDecimal turns a null EditValue into 0, so an empty net amount passes the check
        // below. Only a negative value stops the save.
        decimal ShipPrice = Convert.ToDecimal(amountEdit2.EditValue);
        Convert.ToDecimal(adjustmentEdit.EditValue);

        if (ShipPrice < 0)
        {
            MessageBox.Show("ยอดสุทธิ ต้องมากว่าหรือเท่ากับ 0", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        DataTable tb1;

        // The grid must be bound to a DataTable. A null source and a table with no rows both stop
        // the save with the same message.
        tb1 = (DataTable)itemsGrid.DataSource;

        if (tb1 == null)
        {
            MessageBox.Show("ไม่มีข้อมูลสินค้า", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        if (tb1.Rows.Count == 0)
        {
            MessageBox.Show("ไม่มีข้อมูลสินค้า", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        #region ตรวจสอบสถานะ VatStatus Check เพราะถ้าแก้ไขจะได้มีผล

        // An empty VAT status skips this whole block. In that case neither the VAT status nor any
        // discount code is checked.
        if (ledgerEdit.EditValue.ToString() != string.Empty)
        {
            // In Revise mode the VAT status is checked only when it differs from the loaded
            // currencyCode. For example, keeping the loaded code skips IsStatusPositiveAlt, while
            // picking another code sends that new code to it.
            if (currentMode == ValueConverter.EditMode.Revise)
            {
                // สำหรับ Revise ตรวจสอบสถานะ VatStatus ต่างกัน
                if (currencyCode != string.Empty && ledgerEdit.EditValue.ToString() != currencyCode)
                {
                    // A failed check puts currencyCode back into the editor. The user then sees
                    // the value the document was loaded with.
                    if (!codeValidator.IsStatusPositiveAlt(ledgerEdit.EditValue.ToString()))
                    {
                        MessageBox.Show(StringTable.Get(1115471605), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        ledgerEdit.Focus();

                        ledgerEdit.EditValue = currencyCode;
                        return;
                    }
                }

                // สำหรับ Revise ตรวจสอบเปอเซ็นส่วนลด ห้ามแก้
                if (analysisCodeOne != string.Empty && unitCode != analysisCodeOne)
                {
                    // Each discount code is checked only when it is non-empty and differs from its
                    // paired field. The pairs are analysisCodeOne with unitCode, Two with
                    // unitName, Three with branchCode2, and Four with branchName.
                    if (!codeValidator.IsStatusPositive(analysisCodeOne))
                    {
                        // The message names the rejected code. Returning here means no partial
                        // save takes place.
                        MessageBox.Show("มีการแก้ไขส่วนลด [ " + analysisCodeOne + " ] ไม่สามารถแก้ไขข้อมูลครั้งนี้ได้", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                if (analysisCodeTwo != string.Empty && unitName != analysisCodeTwo)
                {
                    if (!codeValidator.IsStatusPositive(analysisCodeTwo))
                    {
                        MessageBox.Show("มีการแก้ไขส่วนลด [ " + analysisCodeTwo + " ] ไม่สามารถแก้ไขข้อมูลครั้งนี้ได้", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                if (analysisCodeThree != string.Empty && branchCode2 != analysisCodeThree)
                {
                    if (!codeValidator.IsStatusPositive(analysisCodeThree))
                    {
                        MessageBox.Show("มีการแก้ไขส่วนลด [ " + analysisCodeThree + " ] ไม่สามารถแก้ไขข้อมูลครั้งนี้ได้", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                if (analysisCodeFour != string.Empty && branchName != analysisCodeFour)
                {
                    if (!codeValidator.IsStatusPositive(analysisCodeFour))
                    {
                        MessageBox.Show("มีการแก้ไขส่วนลด [ " + analysisCodeFour + " ] ไม่สามารถแก้ไขข้อมูลครั้งนี้ได้", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }
            else
            {
                // Outside Revise mode the VAT status is always checked, whether or not it changed.
                // A failure restores currencyCode, as in the Revise branch.
                if (!codeValidator.IsStatusPositiveAlt(Convert.ToString(ledgerEdit.EditValue)))
                {
                    MessageBox.Show(StringTable.Get(1115471605), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ledgerEdit.Focus();

                    ledgerEdit.EditValue = currencyCode;
                    return;
                }

                // Codes one and two are again checked only when they differ from unitCode and
                // unitName.
                if (analysisCodeOne != string.Empty && unitCode != analysisCodeOne)
                {
                    if (!codeValidator.IsStatusPositive(analysisCodeOne))
                    {
                        MessageBox.Show("มีการแก้ไขส่วนลด [ " + analysisCodeOne + " ] ไม่สามารถแก้ไขข้อมูลครั้งนี้ได้", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                if (analysisCodeTwo != string.Empty && unitName != analysisCodeTwo)
                {
                    if (!codeValidator.IsStatusPositive(analysisCodeTwo))
                    {
                        MessageBox.Show("มีการแก้ไขส่วนลด [ " + analysisCodeTwo + " ] ไม่สามารถแก้ไขข้อมูลครั้งนี้ได้", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                // Unlike the Revise branch, codes three and four are checked whenever they are
                // non-empty. They are not compared with any other field first.
                if (analysisCodeThree != string.Empty)
                {
                    if (!codeValidator.IsStatusPositive(analysisCodeThree))
                    {
                        MessageBox.Show("มีการแก้ไขส่วนลด [ " + analysisCodeThree + " ] ไม่สามารถแก้ไขข้อมูลครั้งนี้ได้", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                if (analysisCodeFour != string.Empty)
                {
                    if (!codeValidator.IsStatusPositive(analysisCodeFour))
                    {
                        MessageBox.Show("มีการแก้ไขส่วนลด [ " + analysisCodeFour + " ] ไม่สามารถแก้ไขข้อมูลครั้งนี้ได้", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }
        }

        #endregion

        // Counts processed grid rows for the progress updates below.
        int count = 0;

        // This default of the current time is replaced in both branches before it is written.
        DateTime docDate = DateTime.Now;

        // Progress starts at 10 once validation has passed. It moves to 20 after the header is
        // queued.
        ValueConverter.ShowProgress(10);

        // Add inserts a new document. Every other mode goes to the else branch, and there only
        // Revise does any work.
        if (currentMode == ValueConverter.EditMode.Add)
        {
            #region Auto Gen Check

            // The comparison is trimmed and case-insensitive, so "auto" also triggers number
            // generation. LoadGeneratedNumber puts the new number into the editor, and s1 is read
            // from it again.
            if (documentNumberEdit.Text.Trim().ToUpper() == "AUTO")
            {
                LoadGeneratedNumber();
                s1 = documentNumberEdit.Text.Trim();
            }

            // ตรวจสอบเอกสารรายการ PD และ DD
            s = database.CheckRecord(this.defaultTitle, "BILL_NO", s1);

            // A number already in the defaultTitle table is rejected. Any CheckRecord result other
            // than 1 lets the save continue.
            if (s == 1)
            {
                MessageBox.Show(String.Format("เอกสาร [ {0} ] มีการใช้งานแล้ว ไม่สามารถบันทึกได้", s1), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                documentNumberEdit.Focus();
                return;
            }

            // ตรวจสอบเอกสารในตะกร้า
            s = database.CheckRecord(this.defaultSuffix, "BILL_NO", s1);

            // The same number must also be unused in the defaultSuffix table. Otherwise the same
            // warning is shown.
            if (s == 1)
            {
                MessageBox.Show(String.Format("เอกสาร [ {0} ] มีการใช้งานแล้ว ไม่สามารถบันทึกได้", s1), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                documentNumberEdit.Focus();
                return;
            }

            #endregion

            // When the date is editable, the picker supplies the day and the clock supplies the
            // hour, minute and second. A read-only date takes pricingService.GetCurrentDate()
            // instead.
            if (dateInput.Properties.ReadOnly == false)
            {
                int year = dateInput.DateTime.Year;
                int month = dateInput.DateTime.Month;
                int day = dateInput.DateTime.Day;
                int hour = DateTime.Now.Hour;
                int minute = DateTime.Now.Minute;

                docDate = new DateTime(year, month, day, hour, minute, DateTime.Now.Second);
            }
            else
            {
                docDate = pricingService.GetCurrentDate();
            }

            // All commands from here to Execute go into this one RecordWriter3. Each BeginCommand
            // must be closed by EndCommand before the next one begins.
            w = new RecordWriter3();

            w.Reset();

            // The header row is inserted into the defaultTitle table.
            w.BeginCommand(RecordWriter3.BatchAction.Save, this.defaultTitle);
            w.AddParameter("BILL_NO", s1);
            w.AddParameter("AR", codeEdit.EditValue);      // AR
            w.AddParameter("VAT_STATUS", ledgerEdit.EditValue);
            w.AddParameter("DOC_DATE", docDate);
            w.AddParameter("DOC_TYPE", this.documentType);
            w.AddParameter("MON_DATE", dueDateEdit.EditValue);
            w.AddParameter("W_TAX", UiHelper.MapLevel(directionInput.Text));    // กรณีใช้ MapLevel เพราะไม่อยากแก้ใน Method

            // CUST_CODE takes the lookup's EditValue, while the check above tested only its
            // display text.
            w.AddParameter("CUST_CODE", customerLookUp.EditValue);

            // In Add mode, PRICE_LEVEL and DISC_2 to DISC_4 are added only when they have values.
            // When blank, the columns are left out of the insert entirely.
            if (!branchLookUp.Text.Trim().Equals(string.Empty))
            {
                w.AddParameter("PRICE_LEVEL", branchLookUp.EditValue);
            }

            if (!this.analysisCodeTwo.Trim().Equals(string.Empty))
            {
                w.AddParameter("DISC_2", this.analysisCodeTwo);
            }

            if (!this.analysisCodeThree.Trim().Equals(string.Empty))
            {
                w.AddParameter("DISC_3", this.analysisCodeThree);
            }

            if (!this.analysisCodeFour.Trim().Equals(string.Empty))
            {
                w.AddParameter("DISC_4", this.analysisCodeFour);
            }

            #region Save เพิ่ม หลังจาก Review

            w.AddParameter("MENU_KET", categoryCombo.EditValue);
            w.AddParameter("REMARK", amountEdit.EditValue);
            w.AddParameter("TOTAL_VAT", noteMemo.EditValue.ToString());                                                                                          // เพราะ ขาด ปัดเศษสตางค์ ใส่ UserControl ไม่ได้
            w.AddParameter("T_ADD_VALUE", this.bonusTotal);                                                                         // ต้นทุนเพิ่ม / บาท / กรณี POS V2012
            w.AddParameter("T_ADD_VALUE_PER", this.adjustmentTotal);                                                             // ต้นทุนเพิ่ม / เปอเซ็น / กรณี POS V2012

            w.AddParameter("DOWN_PAY", currencyEdit2.EditValue);
            w.AddParameter("DOC_STATUS", amountInput.EditValue);
            w.AddParameter("DISC_INT", adjustmentEdit.EditValue);
            // These column names come from StringTable lookups and are passed through unchanged.
            w.AddParameter(StringTable.Get(1115372470), amountEdit2.EditValue);
            w.AddParameter(StringTable.Get(1114698696), currencyEdit.EditValue);
            w.AddParameter(StringTable.Get(1115417890), this.statusText);
            w.AddParameter(StringTable.Get(1115386729), this.baseAmount2);
            w.AddParameter(StringTable.Get(1115386727), this.extraRate);
            w.AddParameter(StringTable.Get(1115386645), this.taxBase);
            w.AddParameter(StringTable.Get(1115386627), this.fourthDiscountTotal);
            // DOC_LASTMODI is stamped with the current time, not with docDate.
            w.AddParameter("DOC_LASTMODI", DateTime.Now);
            w.AddParameter(StringTable.Get(1115149258), manualAmountEdit.EditValue);
            w.AddParameter(StringTable.Get(1115417643), this.costCenterCode);
            w.AddParameter(StringTable.Get(1115417305), this.branchCode);

            // TO_DOC_NO is stored from modeComboBox's EditValue.
            w.AddParameter("TO_DOC_NO", modeComboBox.EditValue);

            // An empty attachmentName is written as an explicit null TO_DOC_KEY rather than an
            // empty string.
            if (!string.IsNullOrEmpty(this.attachmentName))
            {
                w.AddParameter("TO_DOC_KEY", this.attachmentName);
            }
            else
            {
                w.AddParameter("TO_DOC_KEY", null);
            }

            // ระบบเสริม ID ของศูนย์กระจายสินค้า กรณีที่ใบรับสินค้าเป็น Consignment และ ใบรับสินค้ามาจากใบปะหน้า (P) เลือกเฉพาะสาขาที่ใบปะหน้ามีการระบุคลังไว้                
            if (!string.IsNullOrEmpty(this.approvalCode))
            {
                w.AddParameter("CONSIGNMENT_CENTER_CODE", this.approvalCode);
            }

            #endregion

            // Closes the header command before the line commands begin.
            w.EndCommand();

            ValueConverter.ShowProgress(20);

            // Each grid row becomes one insert into the defaultPrefix table. All of them share
            // BILL_NO s1.
            foreach (DataRow r in tb1.Rows)
            {
                ValueConverter.ToText(r["QTY"]);
                ValueConverter.ToText(r["DISCOUNT"]);

                ValueConverter.ToDecimal(r["DOC_COST"]);
                // The cost read from the StringTable-named column is stored as DOC_COST_NF. The
                // Revise branch instead reads the DOC_COST_NF column directly.
                decimal H_COST = ValueConverter.ToDecimal(r[StringTable.Get(1115372093)]);

                // A line key is the document number followed by the row's own key. For example, s1
                // "R001" with a row key "3" gives "R0013".
                string deckKey = s1 + ValueConverter.ToText(r["DECK_KEY"]);

                w.BeginCommand(RecordWriter3.BatchAction.Save, defaultPrefix);
                w.AddParameter("DECK_KEY", deckKey);
                w.AddParameter("DOC_NO", ValueConverter.ToCode(r["DOC_NO"]));
                w.AddParameter("BILL_NO", s1);
                w.AddParameter("QTY", ValueConverter.ToText(r["QTY"]));
                w.AddParameter("DOC_COST", ValueConverter.ToDecimal(r["DOC_COST"]));
                w.AddParameter("EXPENSES", ValueConverter.ToDecimal(r["EXPENSES"]));
                w.AddParameter("DISCOUNT", ValueConverter.ToText(r["DISCOUNT"]));
                w.AddParameter("DOC_TOTAL", ValueConverter.ToDecimal(r["DOC_TOTAL"]));
                w.AddParameter("W_VAT", ValueConverter.ToDecimal(r["W_VAT"]));
                w.AddParameter("KIND_KEY", ValueConverter.ToDecimal(r["KIND_KEY"]));
                w.AddParameter("DOC_STATUS", ValueConverter.ToDecimal(r["DOC_STATUS"]));
                w.AddParameter("DOC_LASTMODI", DateTime.Now);
                w.AddParameter("BARCODE", ValueConverter.ToText(r["BARCODE"]));
                w.AddParameter(StringTable.Get(1114769751), ValueConverter.ToText(r[StringTable.Get(1114769751)]));
                w.AddParameter("DOC_COST_NF", H_COST);
                // This column goes through ToDbValue, while the other line values use ToText,
                // ToCode or ToDecimal.
                w.AddParameter(StringTable.Get(1114887458), ValueConverter.ToDbValue(r[StringTable.Get(1114887458)]));
                w.AddParameter("DEPT_CODE", ValueConverter.ToText(r["DEPT_CODE"]));

                // An empty per-line TO_DOC_KEY is stored as null, as the header does.
                if (!string.IsNullOrEmpty(ValueConverter.ToText(r["TO_DOC_KEY"])))
                {
                    w.AddParameter("TO_DOC_KEY", ValueConverter.ToText(r["TO_DOC_KEY"]));
                }
                else
                {
                    w.AddParameter("TO_DOC_KEY", null);
                }

                w.EndCommand();

                // count tracks finished rows for UpdateProgress.
                count++;

                // Progress receives the row total, the rows done so far, and the bounds 20 and 80.
                ValueConverter.UpdateProgress(tb1.Rows.Count, count, 20, 80);
            }

            # region หลังบันทึก Save ความเคลื่อนไหว

            // เดิม ไม่เคยเช็คว่าใบเดิม กับ ใบใหม่ เลขเหมือนกันไฟไหม ทำให้ ยอดเคลื่อนไหวผิด

            if (!this.documentNo.Equals(s1))
            {
                // Runs only when s1 differs from documentNo. The old and new numbers go to
                // BuildUpdateCommand, and the batch is passed by ref so its commands run in the
                // same Execute.
                numberGenerator.BuildUpdateCommand(this.documentNo, s1, ref w);
            }

            // Detail-log commands are added only for the GoodsReceipt and ConsignmentReceipt
            // document types.
            if (this.documentType.Equals(DocumentTypes.GoodsReceipt) || this.documentType.Equals(DocumentTypes.ConsignmentReceipt))
            {
                // WriteDetailLog adds to the same batch through ref w.
                WriteDetailLog(ref w);
            }

            #endregion

            // Execute runs every queued command and reports any error text through resultMessage.
            // A result of 0 is success and every other value is a failure.
            s = w.Execute(out resultMessage);

            // The writer is dropped after one use. Each save builds a fresh RecordWriter3.
            w = null;

            if (s == 0)
            {
                // The audit entry for a new document uses AuditSource.Posting. The approval code
                // is passed as the last argument.
                NoOpHelper.WriteAudit(NoOpHelper.AuditAction.ab00001, string.Empty,
                    "ใบรับสินค้า / บันทึกใหม่ || ",
                    string.Empty,
                    s1,
                    NoOpHelper.AuditSource.Posting,
                    PermissionChecker.ChildSettings,
                    AppSettings.SessionKey,
                    ValueConverter.GetMachineId(),
                    AppSettings.UserName,
                    DateTime.Now,
                    AppInfo.Version,
                    Application.ProductVersion,
                    approvalCode);

                // documentNo is set before LoadDocument. That way a later Revise compares against
                // and updates the number just saved.
                this.documentNo = s1;

                // Reloads the saved document from the database, so the form shows the stored
                // values.
                LoadDocument(s1);

                MessageBox.Show(String.Format("บันทึกเลขที่เอกสาร [ {0} ] เรียบร้อยแล้ว", s1), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                // เปลี่ยนตัวแปร State
                currentMode = ValueConverter.EditMode.View;

                // ApplyModeState is called only after currentMode is set to View. It reads that
                // mode to set up the form.
                ApplyModeState();
                // CloseMatchingForms runs only after a successful save.
                CloseMatchingForms();

                // The status bar message is set last, after the form has left edit mode.
                ValueConverter.ShowStatus(UiHelper.LocalizedText19);
            }
            else
            {
                // On -2 only currentMode changes. The next Save then takes the Revise branch,
                // which updates instead of inserting and asks for approval at the top.
                if (s == -2)
                {
                    // รอดตาย ถ้าปรากฎ Key ซ้ำ 
                    this.currentMode = ValueConverter.EditMode.Revise;
                }

                // The failure text includes resultMessage from Execute. Nothing is reloaded, so
                // the user's edits stay on the form.
                MessageBox.Show(String.Format("บันทึกเลขเอกสาร  [ {0} ] ไม่สำเร็จ" + AppSettings.NewLine + "{1}", s1, resultMessage), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        else
        {
            #region อัพเดตข้อมูลบิลเดิม

            // Any mode other than Add or Revise reaches no code here, so the method ends without
            // writing.
            if (currentMode == ValueConverter.EditMode.Revise)
            {
                // ตรวจสอบถัดไป 
                if (documentNumberEdit.Text.Trim().ToUpper() == "AUTO")
                {
                    // ไม่ให้ Gen ใหม่ เพราะ จะบันทึกทบ เลขที่เอกสารเดิม
                    MessageBox.Show(String.Format("ประเภทเอกสาร [ {0} ] ห้ามใช้เลขเอกสาร AUTO", s1), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Revise cannot take AUTO, because a generated number would not match the
                    // stored document being updated.
                    documentNumberEdit.Focus();
                    return;
                }

                // Revise
                s = database.CheckRecord(this.defaultTitle, "BILL_NO", this.documentNo);

                // ถ้าไม่เจอ Error
                if (s == 0)
                {
                    // When the original number is no longer in the defaultTitle table, the message
                    // is shown and the form switches to Add. The next Save then inserts the
                    // document as new.
                    MessageBox.Show(String.Format("ไม่พบเลขเอกสารเดิม [ {0} ] ในเมนู รับสินค้า บันทึกเป็น ใหม่ ดูในตะกร้าแล้ว ถ้าไม่เจอ " + AppSettings.NewLine + "บันทึกเป็น ใหม่" + AppSettings.NewLine + "แล้วยกเลิก", documentNo), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // ApplyModeState is called right after the change, so the form reflects Add
                    // mode before returning.
                    this.currentMode = ValueConverter.EditMode.Add;
                    ApplyModeState();
                    return;
                }

                // A renamed document must pass the same two uniqueness checks as a new one.
                // Keeping the old number skips them.
                if (!s1.Equals(this.documentNo))
                {
                    s = database.CheckRecord(this.defaultTitle, "BILL_NO", s1);

                    if (s == 1)
                    {
                        MessageBox.Show(String.Format("เอกสาร [ {0} ] มีการใช้งานแล้ว ไม่สามารถบันทึกได้", s1), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        documentNumberEdit.Focus();
                        return;
                    }

                    s = database.CheckRecord(defaultSuffix, "BILL_NO", s1);

                    if (s == 1)
                    {
                        MessageBox.Show(String.Format("เอกสาร [ {0} ] มีการใช้งานแล้ว ไม่สามารถบันทึกได้", s1), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        documentNumberEdit.Focus();
                        return;
                    }
                }

                // Unlike Add, Revise keeps the full time of day from the picker rather than using
                // the clock.
                int year = dateInput.DateTime.Year;
                int month = dateInput.DateTime.Month;
                int day = dateInput.DateTime.Day;
                int hour = dateInput.DateTime.Hour;
                int minute = dateInput.DateTime.Minute;

                docDate = new DateTime(year, month, day, hour, minute, dateInput.DateTime.Second);

                // A fresh batch holds the header update, the line changes and the follow-up
                // commands for one Execute.
                w = new RecordWriter3();

                w.Reset();

                // The header is updated in place rather than inserted.
                w.BeginCommand(RecordWriter3.BatchAction.Update, this.defaultTitle);
                w.AddParameter("BILL_NO", s1);
                w.AddParameter("DOC_DATE", docDate);
                w.AddParameter("DOC_TYPE", this.documentType);
                w.AddParameter("MON_DATE", dueDateEdit.EditValue);
                w.AddParameter("VAT_STATUS", ledgerEdit.EditValue);
                w.AddParameter("W_TAX", UiHelper.MapLevel(directionInput.Text));    // กรณีใช้ MapLevel เพราะไม่อยากแก้ใน Method

                w.AddParameter("CUST_CODE", customerLookUp.EditValue);

                // In Revise mode a blank PRICE_LEVEL or discount code is sent as an explicit null.
                // Clearing a field therefore clears the stored column, which Add does not need to
                // do.
                if (!branchLookUp.Text.Trim().Equals(string.Empty))
                {
                    w.AddParameter("PRICE_LEVEL", branchLookUp.EditValue);
                }
                else
                {
                    w.AddParameter("PRICE_LEVEL", null);
                }

                if (!this.analysisCodeTwo.Trim().Equals(string.Empty))
                {
                    w.AddParameter("DISC_2", this.analysisCodeTwo);
                }
                else
                {
                    w.AddParameter("DISC_2", null);
                }

                if (!this.analysisCodeThree.Trim().Equals(string.Empty))
                {
                    w.AddParameter("DISC_3", this.analysisCodeThree);
                }
                else
                {
                    w.AddParameter("DISC_3", null);
                }

                if (!this.analysisCodeFour.Trim().Equals(string.Empty))
                {
                    w.AddParameter("DISC_4", this.analysisCodeFour);
                }
                else
                {
                    w.AddParameter("DISC_4", null);
                }

                #region Save เพิ่ม หลังจาก Review

                w.AddParameter("MENU_KET", categoryCombo.EditValue);
                w.AddParameter("REMARK", amountEdit.EditValue);
                w.AddParameter("TOTAL_VAT", noteMemo.EditValue.ToString());                                                                                          // เพราะ ขาด ปัดเศษสตางค์ ใส่ UserControl ไม่ได้
                w.AddParameter("T_ADD_VALUE", this.bonusTotal);                                                                         // ต้นทุนเพิ่ม / บาท / กรณี POS V2012
                w.AddParameter("T_ADD_VALUE_PER", this.adjustmentTotal);                                                             // ต้นทุนเพิ่ม / เปอเซ็น / กรณี POS V2012

                w.AddParameter("DOWN_PAY", currencyEdit2.EditValue);
                w.AddParameter("DOC_STATUS", amountInput.EditValue);
                w.AddParameter("DISC_INT", adjustmentEdit.EditValue);
                w.AddParameter(StringTable.Get(1115372470), amountEdit2.EditValue);
                // currencyEdit's column name here comes from a different StringTable key than in
                // the Add branch.
                w.AddParameter(StringTable.Get(1114698111), currencyEdit.EditValue);
                w.AddParameter("DOC_LASTMODI", DateTime.Now);
                w.AddParameter(StringTable.Get(1115417890), this.statusText);
                w.AddParameter(StringTable.Get(1115386729), this.baseAmount2);
                w.AddParameter(StringTable.Get(1115386727), this.extraRate);
                w.AddParameter(StringTable.Get(1115386645), this.taxBase);
                w.AddParameter(StringTable.Get(1115386627), this.fourthDiscountTotal);
                w.AddParameter(StringTable.Get(1115149258), manualAmountEdit.EditValue);
                w.AddParameter(StringTable.Get(1115417643), this.costCenterCode);
                w.AddParameter(StringTable.Get(1115417305), this.branchCode);

                // TO_DOC_NO is written in both branches from modeComboBox's EditValue.
                w.AddParameter("TO_DOC_NO", modeComboBox.EditValue);

                if (!string.IsNullOrEmpty(this.attachmentName))
                {
                    w.AddParameter("TO_DOC_KEY", this.attachmentName);
                }
                else
                {
                    w.AddParameter("TO_DOC_KEY", null);
                }

                // ระบบเสริม ID ของศูนย์กระจายสินค้า กรณีที่ใบรับสินค้าเป็น Consignment และ ใบรับสินค้ามาจากใบปะหน้า (P) เลือกเฉพาะสาขาที่ใบปะหน้ามีการระบุคลังไว้                
                if (!string.IsNullOrEmpty(this.approvalCode))
                {
                    w.AddParameter("CONSIGNMENT_CENTER_CODE", this.approvalCode);
                }

                #endregion

                // The row is matched on the old documentNo, not on s1. A changed number is written
                // into BILL_NO of that same row. The comparison operator comes from StringTable.
                w.AddCondition("BILL_NO", StringTable.Get(1114673589), this.documentNo, string.Empty);
                w.EndCommand();

                // Progress moves to 20 once the header command is closed.
                ValueConverter.ShowProgress(20);

                // DELETE ITEM -----------------------------------------------------
                count = 0;

                // The stored procedure returns the lines currently stored under the old number.
                // They are compared with the grid below.
                string procedure = "{CALL SP_HD00005(:DECKKEY)}";

                DataTable tb2 = null;

                // This command only reads data. Fill runs it right away and fills tb2.
                w.BeginCommand(RecordWriter3.BatchAction.Connect);
                w.SetCommandText(procedure);
                w.AddParameter("BILL_NO", this.documentNo);

                // A positive Fill result ends the method with no message. The batch built so far
                // is never executed.
                if (w.Fill(ref tb2) > 0)
                {
                    return;
                }

                // A null tb2 skips both the delete loop and the update loop below. Only the header
                // update and the follow-up commands run then.
                if (tb2 != null)
                {
                    foreach (DataRow r in tb2.Rows)
                    {
                        // Each stored line's key and DOC_TYPE are read before checking whether the
                        // grid still holds it.
                        string deletedKey = ValueConverter.ToText(r["DECK_KEY"]);
                        string rowDocType = ValueConverter.ToText(r["DOC_TYPE"]);

                        // FindRowIndex returns -1 when no grid row has this DECK_KEY. Only such
                        // lines are deleted.
                        if (ValueConverter.FindRowIndex(tb1, "DECK_KEY", deletedKey) == -1)
                        {
                            // ตรวจสอบจะส่งหาเสือ อัพเดตยอดค้าง
                            if (this.documentType.Equals(DocumentTypes.GoodsReceipt) || this.documentType.Equals(DocumentTypes.ConsignmentReceipt))
                            {
                                // For receipt document types, deleting a POD line first adds a
                                // WriteRecordLog command with that line's BILL_NO and DECK_KEY.
                                if (rowDocType.Equals("POD"))
                                {
                                    WriteRecordLog(ValueConverter.ToText(r["BILL_NO"]), ValueConverter.ToText(r["DECK_KEY"]), ref w);
                                }
                            }

                            // The delete is matched on the stored DECK_KEY, using the operator
                            // from StringTable.
                            w.BeginCommand(RecordWriter3.BatchAction.DeleteData, defaultPrefix);
                            w.AddCondition("DECK_KEY", StringTable.Get(1114673589), deletedKey, string.Empty);
                            w.EndCommand();

                            // This progress call uses 20 for both bounds.
                            ValueConverter.UpdateProgress(tb1.Rows.Count, count, 20, 20);
                        }
                    }
                }

                // UPDATE ITEM -----------------------------------------------------
                if (tb2 != null)
                {
                    // Every grid row is handled by its QTY_DELETE flag. A flag of "I" gives a full
                    // update, the StringTable value gives an insert, and anything else rewrites
                    // only DECK_KEY and DOC_NO.
                    foreach (DataRow r in tb1.Rows)
                    {
                        // Existing rows keep their stored key unchanged. Only inserted rows get
                        // the s1 prefix.
                        string u = ValueConverter.ToText(r["DECK_KEY"]);

                        if (ValueConverter.ToText(r["QTY_DELETE"]).Equals("I"))
                        {
                            ValueConverter.ToText(r["QTY"]);
                            ValueConverter.ToText(r["DISCOUNT"]);

                            ValueConverter.ToDecimal(r["DOC_COST"]);
                            // This path reads DOC_COST_NF straight from the grid, not from the
                            // StringTable-named column used in Add.
                            decimal HCOST1 = ValueConverter.ToDecimal(r["DOC_COST_NF"]);

                            w.BeginCommand(RecordWriter3.BatchAction.Update, defaultPrefix);
                            w.AddParameter("DECK_KEY", u);
                            w.AddParameter("BILL_NO", s1);
                            w.AddParameter("DOC_NO", ValueConverter.ToCode(r["DOC_NO"]));
                            w.AddParameter("QTY", ValueConverter.ToText(r["QTY"]));
                            w.AddParameter("DOC_COST", ValueConverter.ToDecimal(r["DOC_COST"]));
                            w.AddParameter("EXPENSES", ValueConverter.ToDecimal(r["EXPENSES"]));
                            w.AddParameter("DISCOUNT", ValueConverter.ToText(r["DISCOUNT"]));
                            w.AddParameter("DOC_TOTAL", ValueConverter.ToDecimal(r["DOC_TOTAL"]));
                            w.AddParameter("W_VAT", ValueConverter.ToDecimal(r["W_VAT"]));
                            w.AddParameter("KIND_KEY", ValueConverter.ToDecimal(r["KIND_KEY"]));
                            w.AddParameter("DOC_STATUS", ValueConverter.ToDecimal(r["DOC_STATUS"]));
                            w.AddParameter("BARCODE", ValueConverter.ToText(r["BARCODE"]));
                            w.AddParameter("DOC_LASTMODI", DateTime.Now);
                            w.AddParameter(StringTable.Get(1114769751), ValueConverter.ToText(r[StringTable.Get(1114769751)]));
                            w.AddParameter("DOC_COST_NF", HCOST1);
                            w.AddParameter(StringTable.Get(1114887458), ValueConverter.ToDbValue(r[StringTable.Get(1114887458)]));
                            w.AddParameter("DEPT_CODE", ValueConverter.ToText(r["DEPT_CODE"]));

                            if (!string.IsNullOrEmpty(ValueConverter.ToText(r["TO_DOC_KEY"])))
                            {
                                w.AddParameter("TO_DOC_KEY", ValueConverter.ToText(r["TO_DOC_KEY"]));
                            }
                            else
                            {
                                w.AddParameter("TO_DOC_KEY", null);
                            }

                            // The update is matched on the row's own DECK_KEY, so BILL_NO is
                            // rewritten to s1 even when the number changed.
                            w.AddCondition("DECK_KEY", StringTable.Get(1114673589), u, string.Empty);
                            w.EndCommand();
                        }
                        else if (ValueConverter.ToText(r["QTY_DELETE"]).Equals(StringTable.Get(1114642196)))
                        {
                            // New rows follow the Add rule: s1 followed by the row key.
                            string newDeckKey = s1 + ValueConverter.ToText(r["DECK_KEY"]);

                            ValueConverter.ToText(r["QTY"]);
                            ValueConverter.ToText(r["DISCOUNT"]);

                            ValueConverter.ToDecimal(r["DOC_COST"]);
                            decimal HCOST2 = ValueConverter.ToDecimal(r["DOC_COST_NF"]);

                            // Inserted into defaultPrefix like the lines of a new document.
                            w.BeginCommand(RecordWriter3.BatchAction.Save, defaultPrefix);
                            w.AddParameter("DECK_KEY", newDeckKey);
                            w.AddParameter("DOC_NO", ValueConverter.ToCode(r["DOC_NO"]));
                            w.AddParameter("BILL_NO", s1);
                            w.AddParameter("QTY", ValueConverter.ToText(r["QTY"]));
                            w.AddParameter("DOC_COST", ValueConverter.ToDecimal(r["DOC_COST"]));
                            w.AddParameter("EXPENSES", ValueConverter.ToDecimal(r["EXPENSES"]));
                            w.AddParameter("DISCOUNT", ValueConverter.ToText(r["DISCOUNT"]));
                            w.AddParameter("DOC_TOTAL", ValueConverter.ToDecimal(r["DOC_TOTAL"]));
                            w.AddParameter("W_VAT", ValueConverter.ToDecimal(r["W_VAT"]));
                            w.AddParameter("KIND_KEY", ValueConverter.ToDecimal(r["KIND_KEY"]));
                            w.AddParameter("DOC_STATUS", ValueConverter.ToDecimal(r["DOC_STATUS"]));
                            w.AddParameter("DOC_LASTMODI", DateTime.Now);
                            w.AddParameter(StringTable.Get(1114769751), ValueConverter.ToText(r[StringTable.Get(1114769751)]));
                            w.AddParameter("BARCODE", ValueConverter.ToText(r["BARCODE"]));
                            w.AddParameter(StringTable.Get(1114887458), ValueConverter.ToDbValue(r[StringTable.Get(1114887458)]));
                            w.AddParameter("DEPT_CODE", ValueConverter.ToText(r["DEPT_CODE"]));
                            w.AddParameter("DOC_COST_NF", HCOST2);

                            if (!string.IsNullOrEmpty(ValueConverter.ToText(r["TO_DOC_KEY"])))
                            {
                                w.AddParameter("TO_DOC_KEY", ValueConverter.ToText(r["TO_DOC_KEY"]));
                            }
                            else
                            {
                                w.AddParameter("TO_DOC_KEY", null);
                            }

                            w.EndCommand();
                        }
                        else
                        {
                            // Rows with any other flag have only DECK_KEY and DOC_NO rewritten.
                            // Their quantities, costs and BILL_NO stay as stored.
                            w.BeginCommand(RecordWriter3.BatchAction.Update, defaultPrefix);
                            w.AddParameter("DECK_KEY", u);
                            w.AddParameter("DOC_NO", ValueConverter.ToCode(r["DOC_NO"]));
                            w.AddCondition("DECK_KEY", StringTable.Get(1114673589), u, string.Empty);
                            w.EndCommand();
                        }

                        count++;

                        // Progress advances over the 20 to 80 range in the same way as the Add
                        // loop.
                        ValueConverter.UpdateProgress(tb1.Rows.Count, count, 20, 80);
                    }
                }

                // tb2 is not needed after the line commands are queued.
                tb2 = null;

                # region หลังบันทึก Save ความเคลื่อนไหว

                // เดิม ไม่เคยเช็คว่าใบเดิม กับ ใบใหม่ เลขเหมือนกันไฟไหม ทำให้ ยอดเคลื่อนไหวผิด

                if (!this.documentNo.Equals(s1))
                {
                    numberGenerator.BuildUpdateCommand(this.documentNo, s1, ref w);
                }

                if (this.documentType.Equals(DocumentTypes.GoodsReceipt) || this.documentType.Equals(DocumentTypes.ConsignmentReceipt))
                {
                    WriteDetailLog(ref w);
                }

                #endregion

                s = w.Execute(out resultMessage);

                w = null;

                // A 0 result means every queued command succeeded.
                if (s == 0)
                {
                    // Post Ref
                    NoOpHelper.WriteAudit(NoOpHelper.AuditAction.ab00001, string.Empty,
                        "ใบรับสินค้า / แก้ไข || ",
                        string.Empty,
                        s1,
                        NoOpHelper.AuditSource.Editing,
                        PermissionChecker.ChildSettings,
                        AppSettings.SessionKey,
                        ValueConverter.GetMachineId(),
                        AppSettings.UserName,
                        DateTime.Now,
                        AppInfo.Version,
                        Application.ProductVersion,
                        approvalCode);

                    // After a rename, documentNo now holds the new number, so later saves match on
                    // it.
                    this.documentNo = s1;

                    // Reloading shows the lines as stored, including the prefixed keys of inserted
                    // rows.
                    LoadDocument(s1);

                    MessageBox.Show(String.Format("บันทึกเลขที่เอกสาร [ {0} ] เรียบร้อยแล้ว", s1), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    // เปลี่ยนตัวแปร State
                    currentMode = ValueConverter.EditMode.View;
                    // ApplyModeState is applied after switching to View, as in the Add path.
                    ApplyModeState();
                    // CloseMatchingForms runs only on success.
                    CloseMatchingForms();

                    // The status text is the same as after a successful new save.
                    ValueConverter.ShowStatus(UiHelper.LocalizedText19);
                }
                else
                {
                    // On failure the mode stays Revise and the edits stay on the form, so the user
                    // can retry.
                    MessageBox.Show(String.Format("บันทึกเลขเอกสาร  [ {0} ] ไม่สำเร็จ" + AppSettings.NewLine + "{1}", s1, resultMessage), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            #endregion
        }
    }

    #endregion
}
