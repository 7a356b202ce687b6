/*
 * Validates the entry form, then saves one document with its item rows and the related stock,
 * payment and journal commands through a single RecordWriter3 batch that one Execute call runs.
 * SaveRecord branches on dateMode. New inserts the document row and every grid row. Edit updates
 * the row stored under the last saved number, reads its stored item rows, and queues deletes,
 * updates and inserts by comparing them with the grid. priceCalculator, recordLoader and
 * historyLogger are handed the same batch by ref. A successful Execute refreshes codeValue,
 * sourceCode and savedDate, which the next Edit save uses to find and reverse stored data.
 */
using System;
using System.Data;
using System.Windows.Forms;

public sealed partial class CalculationForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Returns -1 when a check fails or the method stops before Execute, 0 after a successful
    /// Execute, and 1 when Execute reports an error. bErrorWarning decides whether the empty-grid
    /// warning and the final success or error dialog are shown; most other validation warnings
    /// appear either way. sResultMessage receives the date validator's text, the success text,
    /// Execute's error text, or the refusal text for an unsaved number in Edit mode. Other early
    /// returns leave it empty.
    /// </summary>
    private int SaveRecord(bool bErrorWarning, out string sResultMessage)
    {
        sResultMessage = string.Empty;
        // Starts at -1 so every early return reports a failed check without its own assignment.
        // Only the two outcomes after Execute change it, to 0 or 1.
        int nResult = -1;
        int nResultQuery = -1;
        // The trimmed number is the key for the duplicate checks, the document row and the
        // item-row keys. The New branch reads it again after a number is generated.
        string sTodBarcode = codeEdit.Text.Trim();
        string sMessage = string.Empty;
        string sError = string.Empty;

        // The date check runs first and writes its own text into sResultMessage, which is returned
        // as it is. bErrorWarning is passed through to it.
        if (!UiHelper.ValidateStartDate(dateEdit.DateTime, bErrorWarning, out sResultMessage))
        {
            return nResult;
        }
        if (codeEdit.Text.Trim().Equals(string.Empty))
        {
            sMessage = StringTable.GetText(1114699216);
            MessageBox.Show(sMessage, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            codeEdit.Focus();
            // Writing back the trimmed text replaces whitespace-only input with an empty value
            // before the box gets focus.
            codeEdit.EditValue = sTodBarcode;
            return nResult;
        }

        // A date editor with no value stops the save even after the start-date check above has
        // passed.
        if (dateEdit.EditValue == null)
        {
            sMessage = StringTable.GetText(1114699253);
            MessageBox.Show(sMessage, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            dateEdit.Focus();
            return nResult;
        }

        // With isExempt the selected EditValue must be non-blank; Convert.ToString turns a null
        // value into an empty string, so no selection fails. Otherwise the displayed text is
        // checked, so a value whose display text is blank also fails.
        if (isExempt)
        {
            if (Convert.ToString(customerLookup.EditValue).Trim().Equals(string.Empty))
            {
                sMessage = StringTable.GetText(1115444687);
                MessageBox.Show(sMessage, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                customerLookup.Focus();
                return nResult;
            }
        }
        else if (customerLookup.Text.Trim().Equals(string.Empty))
        {
            sMessage = StringTable.GetText(1115444687);
            MessageBox.Show(sMessage, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            customerLookup.Focus();
            return nResult;
        }

        // The grid source is cast directly, so a source that is not a DataTable throws
        // InvalidCastException here. No source at all gives null and the warning below.
        DataTable dt = (DataTable)itemGrid.DataSource;
        if (dt == null)
        {
            sMessage = StringTable.GetText(1114645555);
            MessageBox.Show(sMessage, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return nResult;
        }

        // An empty grid always returns -1, but the warning appears only with bErrorWarning, so a
        // silent caller gets -1 and an empty sResultMessage.
        if (dt.Rows.Count == 0)
        {
            if (bErrorWarning)
            {
                sMessage = StringTable.GetText(1114645555);
                MessageBox.Show(sMessage, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return nResult;
            }
            return nResult;
        }

        // Progress and status updates are skipped throughout when isExempt is set. In the New
        // branch progress goes from this 10 to 20 after the document row, then steps across the
        // item rows.
        if (!isExempt)
        {
            ValueConverter.SetProgress(10);
        }

        decimal decTotalvalue = 0;

        // These locals are shared by both branches and overwritten for each row, so every loop
        // iteration reads its own row before using them.
        string sCode, sCode1, sCode2;
        decimal dTotal, dDiscount, dDeliveryFees, dAmount;
        string sProNo, sUnitA;
        decimal dBaseQtyA, dLineTotal;
        decimal dProID;
        string sDone1;
        string sOldCode, sNewCode, sOldProNo, sNewProNo;
        decimal dOldQty, dNewQty, dOldTotal, dNewTotal;
        decimal dCashDiscount;
        string sJournalDesc, sReference, sDiscountDoc;

        // Convert.ToDecimal returns 0 for a null EditValue, so an empty editor adds a zero amount.
        // These four amounts feed only the journal lines; the document row stores the editors' raw
        // values.
        dTotal = Convert.ToDecimal(amountEdit2.EditValue);
        dDeliveryFees = Convert.ToDecimal(commissionEdit.EditValue);
        dDiscount = Convert.ToDecimal(adjustmentEdit.EditValue);
        dAmount = Convert.ToDecimal(amountEdit3.EditValue);

        // decTotalvalue must not be negative; zero is accepted. It is also the base that caps the
        // cash discount computed before the journal lines.
        decTotalvalue = Convert.ToDecimal(percentEdit.EditValue);
        if (decTotalvalue < 0)
        {
            sMessage = StringTable.GetText(1115372402);
            MessageBox.Show(sMessage, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return nResult;
        }

        // Both save branches replace dtSave before any command uses it.
        DateTime dtSave = DateTime.Now;
        int nRowAffected = 0;

        {
            if (dateMode == ValueConverter.EditMode.New)
            {
                // The typed number is upper-cased before it is compared with that StringTable
                // text. On a match, LoadDocumentNumber fills codeEdit and the number is read
                // again, so the checks and inserts below use the generated number.
                if (codeEdit.Text.Trim().ToUpper() == StringTable.GetText(1114698587))
                {
                    LoadDocumentNumber();
                    sTodBarcode = codeEdit.Text.Trim();
                }

                // The number is looked up in two stores, createLogTitle and then errorMessage. A
                // result of 1 from either stops the save; any other result lets it continue.
                nResultQuery = dataClient.RecordExists(createLogTitle, StringTable.GetText(1114679816), (object)sTodBarcode);

                if (nResultQuery == 1)
                {
                    sMessage = string.Format(StringTable.GetText(1114698582), sTodBarcode);
                    MessageBox.Show(sMessage, AppInfo.Caption, MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    codeEdit.Focus();
                    return nResult;
                }

                nResultQuery = dataClient.RecordExists(errorMessage, StringTable.GetText(1114679816), (object)sTodBarcode);

                if (nResultQuery == 1)
                {
                    sMessage = string.Format(StringTable.GetText(1114698582), sTodBarcode);
                    MessageBox.Show(sMessage, AppInfo.Caption, MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    codeEdit.Focus();
                    return nResult;
                }

                // With an editable date, the day comes from dateEdit and the hour, minute and
                // second from the local clock, so the editor's own time part is dropped.
                if (!dateEdit.Properties.ReadOnly)
                {
                    DateTime dt1 = dateEdit.DateTime;
                    int nYear = dt1.Year;
                    dt1 = dateEdit.DateTime;
                    int nMonth = dt1.Month;
                    dt1 = dateEdit.DateTime;
                    int nDay = dt1.Day;
                    dt1 = DateTime.Now;
                    int nHour = dt1.Hour;
                    dt1 = DateTime.Now;
                    int nMinute = dt1.Minute;
                    dt1 = DateTime.Now;
                    dtSave = new DateTime(nYear, nMonth, nDay, nHour, nMinute, dt1.Second);
                }
                else
                {
                    // A read-only date takes both date and time from priceCalculator.GetServerTime
                    // instead of the local clock.
                    dtSave = priceCalculator.GetServerTime();
                }

                // Begin starts the batch. Each command is opened by SetCommand, filled by AddField
                // and closed by AddToBatch, and nothing is sent until Execute.
                RecordWriter3 dbExecute = new RecordWriter3();
                dbExecute.Begin();
                dbExecute.SetCommand(RecordWriter3.BatchAction.Insert, createLogTitle);
                dbExecute.AddField(StringTable.GetText(1114679816), (object)sTodBarcode);
                dbExecute.AddField(StringTable.GetText(1114698511), codeEdit2.EditValue);
                dbExecute.AddField(StringTable.GetText(1115362039), categoryCombo2.EditValue);
                dbExecute.AddField(StringTable.GetText(1114686090), (object)dtSave);
                dbExecute.AddField(StringTable.GetText(1114682231), (object)originalCode);

                // In this insert, blank customer, owner, savedName, savedGroup and savedRegion
                // values are left out of the command rather than written as null. The Edit update
                // writes null for them instead.
                if (!Convert.ToString(customerLookup.EditValue).Trim().Equals(string.Empty))
                {
                    dbExecute.AddField(StringTable.GetText(1114698741), customerLookup.EditValue);
                }

                if (!ownerLookup.Text.Trim().Equals(string.Empty))
                {
                    dbExecute.AddField(StringTable.GetText(1115386425), ownerLookup.EditValue);
                }

                if (!savedName.Trim().Equals(string.Empty))
                {
                    dbExecute.AddField(StringTable.GetText(1115386409), (object)savedName);
                }

                if (!savedGroup.Trim().Equals(string.Empty))
                {
                    dbExecute.AddField(StringTable.GetText(1115386586), (object)savedGroup);
                }

                if (!savedRegion.Trim().Equals(string.Empty))
                {
                    dbExecute.AddField(StringTable.GetText(1115386571), (object)savedRegion);
                }

                dbExecute.AddField(StringTable.GetText(1114681173), categoryCombo.EditValue);
                dbExecute.AddField(StringTable.GetText(1114698528), rateEdit.EditValue);
                dbExecute.AddField(StringTable.GetText(1114686122), (object)descriptionEdit.EditValue.ToString());

                dbExecute.AddField(StringTable.GetText(1115372513), (object)totalAmount);
                dbExecute.AddField(StringTable.GetText(1115372433), (object)totalAmount2);

                dbExecute.AddField(StringTable.GetText(1114645807), baseEdit.EditValue);
                dbExecute.AddField(StringTable.GetText(1115417659), amountEdit.EditValue);
                dbExecute.AddField(StringTable.GetText(1115077453), amountEdit2.EditValue);
                dbExecute.AddField(StringTable.GetText(1114760759), commissionEdit.EditValue);
                dbExecute.AddField(StringTable.GetText(1115372422), adjustmentEdit.EditValue);
                dbExecute.AddField(StringTable.GetText(1115372470), percentEdit.EditValue);
                dbExecute.AddField(StringTable.GetText(1114698696), codeTextBox.EditValue);
                // This timestamp is the save moment from the local clock. It is separate from
                // dtSave, which may come from the editor or the server.
                dbExecute.AddField(StringTable.GetText(1114681700), (object)DateTime.Now);

                dbExecute.AddField(StringTable.GetText(1115473676), (object)headerField1);
                dbExecute.AddField(StringTable.GetText(1115372455), (object)headerField2);
                dbExecute.AddField(StringTable.GetText(1115386620), (object)headerField3);
                dbExecute.AddField(StringTable.GetText(1115461971), (object)periodCode);
                dbExecute.AddField(StringTable.GetText(1115473727), (object)headerField4);
                dbExecute.AddField(StringTable.GetText(1114914816), (object)ratePeriod);
                dbExecute.AddField(StringTable.GetText(1115461955), (object)headerField5);
                dbExecute.AddField(StringTable.GetText(1115434017), (object)headerField6);
                dbExecute.AddField(StringTable.GetText(1115462003), (object)headerField7);
                dbExecute.AddField(StringTable.GetText(1115461987), (object)headerField8);
                dbExecute.AddField(StringTable.GetText(1115434197), (object)headerField9);
                dbExecute.AddField(StringTable.GetText(1115386592), (object)headerField10);
                dbExecute.AddField(StringTable.GetText(1115434182), (object)descriptionText);
                dbExecute.AddField(StringTable.GetText(1115418057), (object)chargeAmount1);
                dbExecute.AddField(StringTable.GetText(1115473697), (object)chargeAmount2);
                dbExecute.AddField(StringTable.GetText(1114914940), (object)chargeAmount3);
                dbExecute.AddField(StringTable.GetText(1115386516), (object)chargeAmount4);
                dbExecute.AddField(StringTable.GetText(1115386499), (object)chargeAmount5);
                dbExecute.AddField(StringTable.GetText(1115434208), (object)chargeAmount6);
                dbExecute.AddField(StringTable.GetText(1115367395), (object)dueDate.Date);

                // chargeCode1, chargeCode3 and chargeCode5 are stored as null when blank after
                // trimming, while chargeCode2, chargeCode4 and chargeCode6 are written as they
                // are.
                if (!chargeCode1.Trim().Equals(string.Empty))
                {
                    dbExecute.AddField(StringTable.GetText(1115386559), (object)chargeCode1);
                }
                else
                {
                    dbExecute.AddField(StringTable.GetText(1115386559), (object)null);
                }
                if (!chargeCode3.Trim().Equals(string.Empty))
                {
                    dbExecute.AddField(StringTable.GetText(1115386532), (object)chargeCode3);
                }
                else
                {
                    dbExecute.AddField(StringTable.GetText(1115386532), (object)null);
                }
                if (!chargeCode5.Trim().Equals(string.Empty))
                {
                    dbExecute.AddField(StringTable.GetText(1115434128), (object)chargeCode5);
                }
                else
                {
                    dbExecute.AddField(StringTable.GetText(1115434128), (object)null);
                }
                dbExecute.AddField(StringTable.GetText(1115386710), (object)chargeCode2);
                dbExecute.AddField(StringTable.GetText(1115386745), (object)chargeCode4);
                dbExecute.AddField(StringTable.GetText(1115434118), (object)chargeCode6);

                dbExecute.AddField(StringTable.GetText(1115386729), (object)unitCost);
                dbExecute.AddField(StringTable.GetText(1115386727), (object)unitPrice);
                dbExecute.AddField(StringTable.GetText(1115386645), (object)markupValue);
                dbExecute.AddField(StringTable.GetText(1115386627), (object)taxValue);
                dbExecute.AddField(StringTable.GetText(1115417890), (object)regimeCode);

                // Only this insert writes the user code and machine name; the Edit update does not
                // write these two fields.
                dbExecute.AddField(StringTable.GetText(1114698692), (object)AppSettings.UserCode);
                dbExecute.AddField(StringTable.GetText(1114928486), (object)ValueConverter.GetMachineName());

                dbExecute.AddField(StringTable.GetText(1115149258), commissionPercentEdit.EditValue);
                dbExecute.AddField(StringTable.GetText(1114887335), typeCombo.EditValue);
                dbExecute.AddField(StringTable.GetText(1115062668), (object)recordName);
                dbExecute.AddField(StringTable.GetText(1115077472), amountEdit3.EditValue);
                dbExecute.AddField(StringTable.GetText(1115077543), (object)linkedCode);
                dbExecute.AddField(StringTable.GetText(1115077556), (object)linkedAmount);
                dbExecute.AddField(StringTable.GetText(1115417975), (object)linkedType);
                // string.IsNullOrEmpty does not trim, so a whitespace-only basisCode or status
                // text is stored as it is. Only a null or empty value becomes null.
                if (!string.IsNullOrEmpty(basisCode))
                {
                    dbExecute.AddField(StringTable.GetText(1114773093), (object)basisCode);
                }
                else
                {
                    dbExecute.AddField(StringTable.GetText(1114773093), (object)null);
                }
                if (!string.IsNullOrEmpty(statusComboBox.Text))
                {
                    dbExecute.AddField(StringTable.GetText(1115430712), (object)statusComboBox.Text);
                }
                else
                {
                    dbExecute.AddField(StringTable.GetText(1115430712), (object)null);
                }
                dbExecute.AddToBatch();

                if (!isExempt)
                {
                    ValueConverter.SetProgress(20);
                }

                // Each grid row becomes one item-row insert and, depending on the posting mode,
                // its stock commands, all queued in grid order.
                foreach (DataRow rdr in dt.Rows)
                {
                    sCode = ValueConverter.ToText(rdr[StringTable.GetText(1114663675)]);
                    sProNo = ValueConverter.ToText(rdr[StringTable.GetText(1114663655)]);
                    dBaseQtyA = ValueConverter.ToDecimal(rdr[StringTable.GetText(1114698715)]);
                    sUnitA = ValueConverter.ToText(rdr[StringTable.GetText(1114682231)]);
                    sDone1 = ValueConverter.ToText(rdr[StringTable.GetText(1114769599)]);
                    // An item key is the document number with the grid row's key appended and no
                    // separator. For example, number N100 and row key 7 give N1007.
                    sCode1 = sTodBarcode + ValueConverter.ToText(rdr[StringTable.GetText(1114679833)]);
                    dLineTotal = ValueConverter.ToDecimal(rdr[StringTable.GetText(1114959212)]);
                    dbExecute.SetCommand(RecordWriter3.BatchAction.Insert, updateLogTitle);
                    dbExecute.AddField(StringTable.GetText(1114679833), (object)sCode1);
                    dbExecute.AddField(StringTable.GetText(1114698683), (object)ValueConverter.ToInt(rdr[StringTable.GetText(1114698683)]));
                    dbExecute.AddField(StringTable.GetText(1114679816), (object)sTodBarcode);
                    dbExecute.AddField(StringTable.GetText(1114663675), (object)ValueConverter.ToText(rdr[StringTable.GetText(1114663675)]));
                    dbExecute.AddField(StringTable.GetText(1114698715), (object)ValueConverter.ToDecimal(rdr[StringTable.GetText(1114698715)]));
                    dbExecute.AddField(StringTable.GetText(1115372148), (object)ValueConverter.ToDecimal(rdr[StringTable.GetText(1115372148)]));
                    dbExecute.AddField(StringTable.GetText(1114663655), (object)ValueConverter.ToText(rdr[StringTable.GetText(1114663655)]));
                    dbExecute.AddField(StringTable.GetText(1114663786), (object)ValueConverter.ToDecimal(rdr[StringTable.GetText(1114663786)]));
                    dbExecute.AddField(StringTable.GetText(1114760780), (object)ValueConverter.ToDecimal(rdr[StringTable.GetText(1114760780)]));
                    dbExecute.AddField(StringTable.GetText(1114760946), (object)ValueConverter.ToDecimal(rdr[StringTable.GetText(1114760946)]));
                    dbExecute.AddField(StringTable.GetText(1114760883), (object)ValueConverter.ToDecimal(rdr[StringTable.GetText(1114760883)]));
                    dbExecute.AddField(StringTable.GetText(1114761076), (object)ValueConverter.ToDecimal(rdr[StringTable.GetText(1114761076)]));
                    dbExecute.AddField(StringTable.GetText(1114637804), (object)ValueConverter.ToDecimal(rdr[StringTable.GetText(1114637804)]));
                    dbExecute.AddField(StringTable.GetText(1114760759), (object)ValueConverter.ToDecimal(rdr[StringTable.GetText(1114760759)]));
                    dbExecute.AddField(StringTable.GetText(1114681700), (object)DateTime.Now);
                    dbExecute.AddField(StringTable.GetText(1115372050), (object)ValueConverter.ToText(rdr[StringTable.GetText(1115372050)]));
                    dbExecute.AddField(StringTable.GetText(1115415788), (object)ValueConverter.ToText(rdr[StringTable.GetText(1115415788)]));
                    dbExecute.AddField(StringTable.GetText(1114769751), (object)ValueConverter.ToText(rdr[StringTable.GetText(1114769751)]));
                    dbExecute.AddField(StringTable.GetText(1115444413), (object)ValueConverter.ToText(rdr[StringTable.GetText(1115444413)]));
                    dbExecute.AddField(StringTable.GetText(1115444397), (object)ValueConverter.ToDecimal(rdr[StringTable.GetText(1115444397)]));
                    dbExecute.AddField(StringTable.GetText(1115444573), (object)ValueConverter.ToText(rdr[StringTable.GetText(1115444573)]));
                    dbExecute.AddField(StringTable.GetText(1114882231), (object)ValueConverter.ToDate(rdr[StringTable.GetText(1114882231)]));
                    dbExecute.AddField(StringTable.GetText(1115444557), (object)ValueConverter.ToText(rdr[StringTable.GetText(1115444557)]));
                    dbExecute.AddField(StringTable.GetText(1114959212), (object)dLineTotal);
                    dbExecute.AddField(StringTable.GetText(1114887458), ValueConverter.ToDbValue(rdr[StringTable.GetText(1114887458)]));
                    dbExecute.AddField(StringTable.GetText(1114771203), (object)ValueConverter.ToText(rdr[StringTable.GetText(1114771203)]));
                    // Each item's basis value comes from a separate grid column but is stored
                    // under the same field name as the document-level basisCode. An empty value
                    // becomes null.
                    if (!string.IsNullOrEmpty(ValueConverter.ToText(rdr[StringTable.GetText(1114887174)])))
                    {
                        dbExecute.AddField(StringTable.GetText(1114773093), (object)ValueConverter.ToText(rdr[StringTable.GetText(1114887174)]));
                    }
                    else
                    {
                        dbExecute.AddField(StringTable.GetText(1114773093), (object)null);
                    }
                    dbExecute.AddToBatch();

                    // In BillTransfer mode UpdateStock gets the row quantity negated (5 becomes
                    // -5), the line total, the categoryCombo2 text and the flag true. A stock card
                    // is also posted when sDone1 matches. StockQty queues AddStockMovement with
                    // the positive quantity. Any other posting mode queues no stock command.
                    if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.BillTransfer)
                    {
                        priceCalculator.UpdateStock(sCode, categoryCombo2.Text, sProNo, -1 * dBaseQtyA, dLineTotal, sUnitA, true, ref dbExecute);

                        if (sDone1.Equals(StringTable.GetText(1114674954)))
                        {
                            priceCalculator.PostStockCard(sCode1, sTodBarcode, dtSave, originalCode, sUnitA, categoryCombo2.EditValue.ToString(), ValueConverter.ToText(rdr[StringTable.GetText(1114663675)]), ValueConverter.ToDecimal(rdr[StringTable.GetText(1114698715)]), ValueConverter.ToText(rdr[StringTable.GetText(1114663655)]), dLineTotal, ref dbExecute);
                        }
                    }
                    else if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.StockQty)
                    {
                        priceCalculator.AddStockMovement(sCode1, sTodBarcode, categoryCombo2.Text, sUnitA, sCode, dBaseQtyA, sProNo, ref dbExecute);
                    }

                    // nRowAffected is only a progress counter here. StepProgress gets it with the
                    // row total and the values 20 and 80, which follow the 20 set after the
                    // document row.
                    nRowAffected++;

                    if (!isExempt)
                    {
                        ValueConverter.StepProgress(dt.Rows.Count, nRowAffected, 20, 80);
                    }
                }

                // When the number differs from codeValue, historyLogger receives both numbers and
                // the batch to queue its commands for the change.
                if (!codeValue.Equals(sTodBarcode))
                {
                    historyLogger.BuildUpdateCommand(codeValue, sTodBarcode, ref dbExecute);
                }

                // A -1 from SaveDetailRows returns before Execute, so this method runs none of the
                // queued commands and sResultMessage stays empty.
                if (SaveDetailRows(ref dbExecute) == -1)
                {
                    return nResult;
                }

                // Payments are queued only when they were changed. A zero transfer amount queues
                // nothing. The flag is cleared only once Execute succeeds, so a retry after a
                // failed save queues the payment again.
                if (paymentChanged)
                {
                    if (chargeAmount2 != 0)
                    {
                        priceCalculator.PostPayment(sTodBarcode, headerField4, dtSave, auditModule, chargeAmount2, customerLookup.EditValue.ToString(), codeEdit2.EditValue.ToString(), StringTable.GetText(1115443795), ref dbExecute);
                    }
                }

                // The discount payment gets its own document id, the number plus a fixed suffix.
                // It is posted only when linkedAmount is positive and linkedCode matches the code
                // that also selects the first pair of linked journal records below.
                if (linkedAmount > 0 && linkedCode.Equals(StringTable.GetText(1114680445)))
                {
                    sDiscountDoc = sTodBarcode + StringTable.GetText(1115434326);
                    priceCalculator.PostPayment(sDiscountDoc, headerField4, dtSave, auditModule, linkedAmount, customerLookup.EditValue.ToString(), codeEdit2.EditValue.ToString(), StringTable.GetText(1115437157), ref dbExecute);
                }

                // For this document type, the amount paired with headerField1 in the journal call
                // below is posted as zero.
                if (typeCombo.Text.Equals(StringTable.GetText(1115022791)))
                {
                    dTotal = 0;
                }

                // dCashDiscount is chargeAmount1, capped by what is left of decTotalvalue after
                // chargeAmount2. With 100 and 30, a chargeAmount1 of 50 stays 50 and one of 80
                // becomes 70. If chargeAmount2 exceeds decTotalvalue, the remainder and the
                // discount are negative. A chargeAmount1 of zero or less leaves 0.
                dCashDiscount = 0;
                if (chargeAmount1 > 0)
                {
                    if (decTotalvalue - chargeAmount2 >= chargeAmount1)
                    {
                        dCashDiscount = chargeAmount1;
                    }
                    if (decTotalvalue - chargeAmount2 < chargeAmount1)
                    {
                        dCashDiscount = decTotalvalue - chargeAmount2;
                    }
                }

                // The description is built once and shared by every journal line of this save.
                sJournalDesc = StringTable.GetText(1115445849) + sTodBarcode + StringTable.GetText(1114923826) + descriptionEdit.Text;
                // Each of the four WriteJournalEntries calls passes a different StringTable key
                // with one of the two side values also used by the lines below, all on the same
                // description and dtSave.
                WriteJournalEntries(ref dbExecute, sJournalDesc, StringTable.GetText(1114680627), StringTable.GetText(1114675130), dtSave);
                WriteJournalEntries(ref dbExecute, sJournalDesc, StringTable.GetText(1114689329), StringTable.GetText(1114675178), dtSave);
                WriteJournalEntries(ref dbExecute, sJournalDesc, StringTable.GetText(1114927639), StringTable.GetText(1114675130), dtSave);
                WriteJournalEntries(ref dbExecute, sJournalDesc, StringTable.GetText(1114927692), StringTable.GetText(1114675130), dtSave);
                // WriteEntryLinesWithTax takes each account with its amount and side value, and
                // journalLineNo by ref, so the counter is left wherever that call moves it.
                // dDiscount is sent three times: to headerField3, offsetAccount and memoAccount,
                // the last with an empty side value.
                recordLoader.WriteEntryLinesWithTax(string.Empty, 0m, string.Empty, ref journalLineNo,
                    headerField2, dDeliveryFees, StringTable.GetText(1114675130), 0,
                    headerField3, dDiscount, StringTable.GetText(1114675130), 0,
                    regimeCode, headerField10, StringTable.GetText(1114675178), 0,
                    headerField1, dTotal, StringTable.GetText(1114675178), 0,
                    periodCode, dCashDiscount, StringTable.GetText(1114675178), 0,
                    ratePeriod, chargeAmount3, StringTable.GetText(1114675178), 0,
                    headerField7, chargeAmount4, StringTable.GetText(1114675178), 0,
                    headerField8, chargeAmount5, StringTable.GetText(1114675178), 0,
                    headerField4, chargeAmount2, StringTable.GetText(1114675178), 0,
                    offsetAccount, dDiscount, StringTable.GetText(1114675130), 0,
                    memoAccount, dDiscount, string.Empty, 0,
                    sTodBarcode, StringTable.GetText(1114674994), dtSave, StringTable.GetText(1114679482), sJournalDesc,
                    Convert.ToString(codeEdit2.EditValue), Convert.ToString(categoryCombo.EditValue), Convert.ToDecimal(rateEdit.EditValue),
                    JournalWriter3.SettingKeyTwo, auditModule, ref dbExecute);
                // WriteDetailLinesA takes the line number by value, so the counter is advanced
                // first to give each detail line a number after the previous ones.
                journalLineNo++;
                // chargeAmount6 goes to headerField9, and dAmount, read from amountEdit3, goes to
                // descriptionText, each as its own numbered line.
                recordLoader.WriteDetailLinesA(headerField9, chargeAmount6, StringTable.GetText(1114675178), journalLineNo, sTodBarcode, StringTable.GetText(1114674994), dtSave, StringTable.GetText(1114679482), sJournalDesc,
                    Convert.ToString(codeEdit2.EditValue), Convert.ToString(categoryCombo.EditValue), Convert.ToDecimal(rateEdit.EditValue),
                    JournalWriter3.SettingKeyTwo, string.Empty, ref dbExecute);
                journalLineNo++;
                recordLoader.WriteDetailLinesA(descriptionText, dAmount, StringTable.GetText(1114675130), journalLineNo, sTodBarcode, StringTable.GetText(1114674994), dtSave, StringTable.GetText(1114679482), sJournalDesc,
                    Convert.ToString(codeEdit2.EditValue), Convert.ToString(categoryCombo.EditValue), Convert.ToDecimal(rateEdit.EditValue),
                    JournalWriter3.SettingKeyTwo, string.Empty, ref dbExecute);

                // A positive linkedAmount adds a two-record entry. The first record carries the
                // amount in the first amount column on periodCode; the second carries it in the
                // second column on an account that linkedCode chooses. Any other linkedCode adds
                // nothing.
                if (linkedAmount > 0)
                {
                    if (linkedCode.Equals(StringTable.GetText(1114680445)))
                    {
                        sReference = string.Empty;
                        // A record gets creditNote as its reference only when
                        // recordLoader.ContainsIiwKey finds its account; otherwise the reference
                        // stays empty.
                        if (recordLoader.ContainsIiwKey(periodCode))
                        {
                            sReference = creditNote;
                        }
                        // The counter advances before each record, so the pair gets two
                        // consecutive numbers after the detail lines.
                        journalLineNo++;
                        recordLoader.WriteRecord(journalLineNo, sTodBarcode, StringTable.GetText(1114674994), dtSave, StringTable.GetText(1114679482), sJournalDesc,
                            periodCode, StringTable.GetText(1114675178), linkedAmount, 0m,
                            Convert.ToString(codeEdit2.EditValue), StringTable.GetText(1114679479), 1m, JournalWriter3.SettingKeyTwo, sReference, ref dbExecute);
                        journalLineNo++;
                        sReference = string.Empty;
                        if (recordLoader.ContainsIiwKey(headerField4))
                        {
                            sReference = creditNote;
                        }
                        recordLoader.WriteRecord(journalLineNo, sTodBarcode, StringTable.GetText(1114674994), dtSave, StringTable.GetText(1114679482), sJournalDesc,
                            headerField4, StringTable.GetText(1114675130), 0m, linkedAmount,
                            Convert.ToString(codeEdit2.EditValue), StringTable.GetText(1114679479), 1m, JournalWriter3.SettingKeyTwo, sReference, ref dbExecute);
                    }
                    else if (linkedCode.Equals(StringTable.GetText(1114674242)))
                    {
                        // For this code the second account is linkedType, and only the periodCode
                        // record can carry a reference, debitNote.
                        sReference = string.Empty;
                        if (recordLoader.ContainsIiwKey(periodCode))
                        {
                            sReference = debitNote;
                        }
                        journalLineNo++;
                        recordLoader.WriteRecord(journalLineNo, sTodBarcode, StringTable.GetText(1114674994), dtSave, StringTable.GetText(1114679482), sJournalDesc,
                            periodCode, StringTable.GetText(1114675178), linkedAmount, 0m,
                            Convert.ToString(codeEdit2.EditValue), StringTable.GetText(1114679479), 1m, JournalWriter3.SettingKeyTwo, sReference, ref dbExecute);
                        journalLineNo++;
                        recordLoader.WriteRecord(journalLineNo, sTodBarcode, StringTable.GetText(1114674994), dtSave, StringTable.GetText(1114679482), sJournalDesc,
                            linkedType, StringTable.GetText(1114675130), 0m, linkedAmount,
                            Convert.ToString(codeEdit2.EditValue), StringTable.GetText(1114679479), 1m, JournalWriter3.SettingKeyTwo, string.Empty, ref dbExecute);
                    }
                }

                // Execute runs every queued command and reports 0 on success. The local is cleared
                // afterwards so the batch is not reused.
                int nResultExecute = dbExecute.Execute(out sError);
                dbExecute = null;
                if (nResultExecute == 0)
                {
                    // On success the form state is refreshed before ApplyModeState runs, and a
                    // retry is no longer needed for the payment.
                    paymentChanged = false;
                    // The Edit branch keys its update condition, the stored-row query, the payment
                    // removal and WriteHeader on codeValue, so codeValue must hold the number now
                    // stored.
                    codeValue = sTodBarcode;
                    // sourceCode is the value the Edit branch reverses stock from, so it must
                    // match what was posted here.
                    sourceCode = categoryCombo2.Text;
                    savedDate = dateEdit.DateTime;
                    if (!isExempt)
                    {
                        // The audit entry is written only when isExempt is off, and it is marked
                        // as a new document through AuditSource.New.
                        NoOpHelper.WriteAuditLog(NoOpHelper.AuditAction.DocumentSave, originalCode, StringTable.GetText(1115445824), string.Empty,
                            sTodBarcode, NoOpHelper.AuditSource.New, PermissionChecker.ChildSettings, AppSettings.UserCode, ValueConverter.GetMachineName(), AppSettings.StationCode, DateTime.Now, AppInfo.ProductName, Application.ProductVersion, auditDetail);
                    }
                    historyLogger.WriteValue(sTodBarcode);

                    sMessage = string.Format(StringTable.GetText(1114697822), sTodBarcode);
                    sResultMessage = sMessage;
                    if (bErrorWarning)
                    {
                        MessageBox.Show(sMessage, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    // ApplyModeState refreshes the form for Posted mode. Previews and the status
                    // text are touched only when isExempt is off.
                    dateMode = ValueConverter.EditMode.Posted;
                    ApplyModeState();
                    if (!isExempt)
                    {
                        CloseOpenPreviews();
                    }
                    if (!isExempt)
                    {
                        ValueConverter.SetStatus(UiHelper.LocalizedText19);
                    }
                    nResult = 0;
                }
                else
                {
                    // Only in New mode does -2 from Execute switch the form to Edit, so the next
                    // SaveRecord call takes the Edit branch instead of inserting again.
                    if (nResultExecute == -2)
                    {
                        dateMode = ValueConverter.EditMode.Edit;
                    }
                    // The Execute error text is returned even when bErrorWarning hides the dialog,
                    // and the method reports 1.
                    sResultMessage = sError;
                    sMessage = string.Format(StringTable.GetText(1115366870), sTodBarcode);
                    if (bErrorWarning)
                    {
                        ErrorReporter.ShowError(sMessage, sError);
                    }
                    nResult = 1;
                }
            }
            else if (dateMode == ValueConverter.EditMode.Edit)
            {
                // A number still equal to that StringTable text is refused in Edit mode. The
                // warning and focus are skipped for isExempt, but the text is still returned in
                // sResultMessage.
                if (codeEdit.Text.Trim().ToUpper() == StringTable.GetText(1114698587))
                {
                    sMessage = string.Format(StringTable.GetText(1114697783), sTodBarcode);
                    sResultMessage = sMessage;
                    if (!isExempt)
                    {
                        MessageBox.Show(sMessage, AppInfo.Caption, MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                        codeEdit.Focus();
                    }
                    return nResult;
                }

                // Duplicate checks run only when the number changed, so an unchanged number never
                // matches the document's own stored row.
                if (!sTodBarcode.Equals(codeValue))
                {
                    nResultQuery = dataClient.RecordExists(createLogTitle, StringTable.GetText(1114679816), (object)sTodBarcode);

                    if (nResultQuery == 1)
                    {
                        sMessage = string.Format(StringTable.GetText(1114698582), sTodBarcode);
                        MessageBox.Show(sMessage, AppInfo.Caption, MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                        codeEdit.Focus();
                        return nResult;
                    }

                    nResultQuery = dataClient.RecordExists(errorMessage, StringTable.GetText(1114679816), (object)sTodBarcode);

                    if (nResultQuery == 1)
                    {
                        sMessage = string.Format(StringTable.GetText(1114698582), sTodBarcode);
                        MessageBox.Show(sMessage, AppInfo.Caption, MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                        codeEdit.Focus();
                        return nResult;
                    }
                }

                // Unlike the New branch, date and time both come from dateEdit, so the stored time
                // is the editor's.
                DateTime dt2 = dateEdit.DateTime;
                int nYear = dt2.Year;
                dt2 = dateEdit.DateTime;
                int nMonth = dt2.Month;
                dt2 = dateEdit.DateTime;
                int nDay = dt2.Day;
                dt2 = dateEdit.DateTime;
                int nHour = dt2.Hour;
                dt2 = dateEdit.DateTime;
                int nMinute = dt2.Minute;
                dt2 = dateEdit.DateTime;
                dtSave = new DateTime(nYear, nMonth, nDay, nHour, nMinute, dt2.Second);

                // A new batch: the document-row update, the stored-row query, item changes,
                // payments and journal lines all share it.
                RecordWriter3 _sqlDb = new RecordWriter3();
                _sqlDb.Begin();
                // The update writes the number field with the new value, while its condition,
                // added after the fields, matches codeValue. A changed number therefore renames
                // the stored row.
                _sqlDb.SetCommand(RecordWriter3.BatchAction.Update, createLogTitle);
                _sqlDb.AddField(StringTable.GetText(1114679816), (object)sTodBarcode);
                _sqlDb.AddField(StringTable.GetText(1114686090), (object)dtSave);
                _sqlDb.AddField(StringTable.GetText(1114682231), (object)originalCode);

                // Each optional field is written explicitly, as null when blank, so clearing a
                // value in the form clears it in the stored row.
                if (!Convert.ToString(customerLookup.EditValue).Trim().Equals(string.Empty))
                {
                    _sqlDb.AddField(StringTable.GetText(1114698741), customerLookup.EditValue);
                }
                else
                {
                    _sqlDb.AddField(StringTable.GetText(1114698741), (object)null);
                }

                if (!ownerLookup.Text.Trim().Equals(string.Empty))
                {
                    _sqlDb.AddField(StringTable.GetText(1115386425), ownerLookup.EditValue);
                }
                else
                {
                    _sqlDb.AddField(StringTable.GetText(1115386425), (object)null);
                }

                if (!savedName.Trim().Equals(string.Empty))
                {
                    _sqlDb.AddField(StringTable.GetText(1115386409), (object)savedName);
                }
                else
                {
                    _sqlDb.AddField(StringTable.GetText(1115386409), (object)null);
                }

                if (!savedGroup.Trim().Equals(string.Empty))
                {
                    _sqlDb.AddField(StringTable.GetText(1115386586), (object)savedGroup);
                }
                else
                {
                    _sqlDb.AddField(StringTable.GetText(1115386586), (object)null);
                }

                if (!savedRegion.Trim().Equals(string.Empty))
                {
                    _sqlDb.AddField(StringTable.GetText(1115386571), (object)savedRegion);
                }
                else
                {
                    _sqlDb.AddField(StringTable.GetText(1115386571), (object)null);
                }

                _sqlDb.AddField(StringTable.GetText(1114681173), categoryCombo.EditValue);
                _sqlDb.AddField(StringTable.GetText(1114698528), rateEdit.EditValue);
                _sqlDb.AddField(StringTable.GetText(1115362039), categoryCombo2.EditValue);
                _sqlDb.AddField(StringTable.GetText(1114686122), (object)descriptionEdit.EditValue.ToString());
                _sqlDb.AddField(StringTable.GetText(1115372513), (object)totalAmount);
                _sqlDb.AddField(StringTable.GetText(1115372433), (object)totalAmount2);
                _sqlDb.AddField(StringTable.GetText(1114645807), baseEdit.EditValue);
                _sqlDb.AddField(StringTable.GetText(1115417659), amountEdit.EditValue);
                _sqlDb.AddField(StringTable.GetText(1115077453), amountEdit2.EditValue);
                _sqlDb.AddField(StringTable.GetText(1114760759), commissionEdit.EditValue);
                _sqlDb.AddField(StringTable.GetText(1115372422), adjustmentEdit.EditValue);
                _sqlDb.AddField(StringTable.GetText(1115372470), percentEdit.EditValue);
                // The codeTextBox value goes to a different field than in the insert, and it is
                // written with the timestamp only when isExempt is off.
                if (!isExempt)
                {
                    _sqlDb.AddField(StringTable.GetText(1114698111), codeTextBox.EditValue);
                    _sqlDb.AddField(StringTable.GetText(1114681700), (object)DateTime.Now);
                }

                _sqlDb.AddField(StringTable.GetText(1115473676), (object)headerField1);
                _sqlDb.AddField(StringTable.GetText(1115372455), (object)headerField2);
                _sqlDb.AddField(StringTable.GetText(1115386620), (object)headerField3);
                _sqlDb.AddField(StringTable.GetText(1115461971), (object)periodCode);
                _sqlDb.AddField(StringTable.GetText(1115473727), (object)headerField4);
                _sqlDb.AddField(StringTable.GetText(1114914816), (object)ratePeriod);
                _sqlDb.AddField(StringTable.GetText(1115461955), (object)headerField5);
                _sqlDb.AddField(StringTable.GetText(1115434017), (object)headerField6);
                _sqlDb.AddField(StringTable.GetText(1115462003), (object)headerField7);
                _sqlDb.AddField(StringTable.GetText(1115461987), (object)headerField8);
                // headerField9 and descriptionText become null here when blank, while the insert
                // writes them as they are.
                if (!headerField9.Trim().Equals(string.Empty))
                {
                    _sqlDb.AddField(StringTable.GetText(1115434197), (object)headerField9);
                }
                else
                {
                    _sqlDb.AddField(StringTable.GetText(1115434197), (object)null);
                }

                _sqlDb.AddField(StringTable.GetText(1115386592), (object)headerField10);
                _sqlDb.AddField(StringTable.GetText(1115418057), (object)chargeAmount1);
                _sqlDb.AddField(StringTable.GetText(1115473697), (object)chargeAmount2);
                _sqlDb.AddField(StringTable.GetText(1114914940), (object)chargeAmount3);
                _sqlDb.AddField(StringTable.GetText(1115386516), (object)chargeAmount4);
                _sqlDb.AddField(StringTable.GetText(1115386499), (object)chargeAmount5);
                _sqlDb.AddField(StringTable.GetText(1115434208), (object)chargeAmount6);
                _sqlDb.AddField(StringTable.GetText(1115367395), (object)dueDate.Date);

                if (!chargeCode1.Trim().Equals(string.Empty))
                {
                    _sqlDb.AddField(StringTable.GetText(1115386559), (object)chargeCode1);
                }
                else
                {
                    _sqlDb.AddField(StringTable.GetText(1115386559), (object)null);
                }
                if (!chargeCode3.Trim().Equals(string.Empty))
                {
                    _sqlDb.AddField(StringTable.GetText(1115386532), (object)chargeCode3);
                }
                else
                {
                    _sqlDb.AddField(StringTable.GetText(1115386532), (object)null);
                }
                if (!chargeCode5.Trim().Equals(string.Empty))
                {
                    _sqlDb.AddField(StringTable.GetText(1115434128), (object)chargeCode5);
                }
                else
                {
                    _sqlDb.AddField(StringTable.GetText(1115434128), (object)null);
                }
                if (!descriptionText.Trim().Equals(string.Empty))
                {
                    _sqlDb.AddField(StringTable.GetText(1115434182), (object)descriptionText);
                }
                else
                {
                    _sqlDb.AddField(StringTable.GetText(1115434182), (object)null);
                }

                _sqlDb.AddField(StringTable.GetText(1115386710), (object)chargeCode2);
                _sqlDb.AddField(StringTable.GetText(1115386745), (object)chargeCode4);
                _sqlDb.AddField(StringTable.GetText(1115434118), (object)chargeCode6);
                _sqlDb.AddField(StringTable.GetText(1115386729), (object)unitCost);
                _sqlDb.AddField(StringTable.GetText(1115386727), (object)unitPrice);
                _sqlDb.AddField(StringTable.GetText(1115386645), (object)markupValue);
                _sqlDb.AddField(StringTable.GetText(1115386627), (object)taxValue);
                _sqlDb.AddField(StringTable.GetText(1115417890), (object)regimeCode);

                _sqlDb.AddField(StringTable.GetText(1115149258), commissionPercentEdit.EditValue);
                _sqlDb.AddField(StringTable.GetText(1114887335), typeCombo.EditValue);
                _sqlDb.AddField(StringTable.GetText(1115062668), (object)recordName);
                _sqlDb.AddField(StringTable.GetText(1115077472), amountEdit3.EditValue);
                _sqlDb.AddField(StringTable.GetText(1115077543), (object)linkedCode);
                _sqlDb.AddField(StringTable.GetText(1115077556), (object)linkedAmount);
                _sqlDb.AddField(StringTable.GetText(1115417975), (object)linkedType);
                if (!string.IsNullOrEmpty(basisCode))
                {
                    _sqlDb.AddField(StringTable.GetText(1114773093), (object)basisCode);
                }
                else
                {
                    _sqlDb.AddField(StringTable.GetText(1114773093), (object)null);
                }
                if (!string.IsNullOrEmpty(statusComboBox.Text))
                {
                    _sqlDb.AddField(StringTable.GetText(1115430712), (object)statusComboBox.Text);
                }
                else
                {
                    _sqlDb.AddField(StringTable.GetText(1115430712), (object)null);
                }
                // The condition matches the number field against codeValue. Its operator comes
                // from StringTable, like the field names.
                _sqlDb.AddCondition(StringTable.GetText(1114679816),
                            StringTable.GetText(1114673589),
                            (object)codeValue,
                            string.Empty);
                _sqlDb.AddToBatch();

                if (!isExempt)
                {
                    ValueConverter.SetProgress(20);
                }

                // The stored item rows are read by the old number while the header update is still
                // only queued. If the query fails, the method returns -1 and the queued batch is
                // dropped.
                string cmdText = StringTable.GetText(1115445787);
                DataTable dtDetail = null;
                _sqlDb.SetAction(RecordWriter3.BatchAction.Select);
                _sqlDb.SetCommandText(cmdText);
                _sqlDb.AddField(StringTable.GetText(1114679816), (object)codeValue);

                if (_sqlDb.ExecuteQuery(ref dtDetail) > 0)
                {
                    return nResult;
                }

                // First pass over the stored rows: each stored row whose key is no longer in the
                // grid has its stock reversed and is deleted. nRowAffected restarts for its
                // progress.
                nRowAffected = 0;
                if (dtDetail != null)
                {
                    foreach (DataRow rdrDetail in dtDetail.Rows)
                    {
                        sCode1 = ValueConverter.ToText(rdrDetail[StringTable.GetText(1114679833)]);
                        sUnitA = ValueConverter.ToText(rdrDetail[StringTable.GetText(1114682231)]);
                        // Stored keys are compared with the grid key column as it is. The
                        // matching, updates and deletes here never add the number prefix that
                        // inserts use.
                        if (ValueConverter.FindRowIndex(dt, StringTable.GetText(1114679833), sCode1) == -1)
                        {
                            // rowOld is looked up in dtDetail by the same key, so it is the stored
                            // row itself. Its quantity feeds the StockQty reversal.
                            DataRow rowOld = ValueConverter.FindRow(dtDetail, StringTable.GetText(1114679833), sCode1);

                            dBaseQtyA = ValueConverter.ToDecimal(rowOld[StringTable.GetText(1114698715)]);

                            // The BillTransfer reversal sends the stored quantity and line total
                            // back to sourceCode with a positive quantity and the flag false, the
                            // opposite of the insert's negated quantity and true. A quantity
                            // posted as -5 is reversed with 5. DeleteStockCard is queued for the
                            // item too.
                            if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.BillTransfer)
                            {
                                priceCalculator.UpdateStock(ValueConverter.ToText(rdrDetail[StringTable.GetText(1114663675)]),
                                    sourceCode, ValueConverter.ToText(rdrDetail[StringTable.GetText(1114663655)]), ValueConverter.ToDecimal(rdrDetail[StringTable.GetText(1114698715)]), ValueConverter.ToDecimal(rdrDetail[StringTable.GetText(1114959212)]), sUnitA, false,
                                    ref _sqlDb);
                                priceCalculator.DeleteStockCard(sCode1, ValueConverter.ToText(rdrDetail[StringTable.GetText(1114679816)]), ValueConverter.ToText(rdrDetail[StringTable.GetText(1114663675)]), ref _sqlDb);
                            }
                            else if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.StockQty)
                            {
                                // The StockQty reversal passes the stored row's code, quantity,
                                // sProNo and dProID values with sourceCode to RemoveStockMovement.
                                sCode = ValueConverter.ToText(rowOld[StringTable.GetText(1114663675)]);
                                sProNo = ValueConverter.ToText(rowOld[StringTable.GetText(1114663655)]);
                                dProID = ValueConverter.ToDecimal(rowOld[StringTable.GetText(1115288874)]);
                                priceCalculator.RemoveStockMovement(sCode1, sTodBarcode, sourceCode, sCode, dBaseQtyA, sProNo, dProID,
                                    ref _sqlDb);
                            }

                            // The stored item row is deleted by its key after its stock commands
                            // are queued.
                            _sqlDb.SetCommand(RecordWriter3.BatchAction.Delete, updateLogTitle);
                            _sqlDb.AddCondition(StringTable.GetText(1114679833),
                                        StringTable.GetText(1114673589),
                                        (object)sCode1,
                                        string.Empty);
                            _sqlDb.AddToBatch();

                            nRowAffected++;

                            if (!isExempt)
                            {
                                // Deletions report progress with the values 20 and 20, unlike the
                                // 20 and 80 used for the grid pass.
                                ValueConverter.StepProgress(dt.Rows.Count, nRowAffected, 20, 20);
                            }
                        }
                    }
                }

                // Second pass over the grid, run only when the stored rows were read. Each row's
                // state column selects one of four paths: a full update, an insert, a stock-card
                // posting only, or an update of a single integer field.
                if (dtDetail != null)
                {
                    nRowAffected = 0;
                    foreach (DataRow rdrd in dt.Rows)
                    {
                        sCode2 = ValueConverter.ToText(rdrd[StringTable.GetText(1114679833)]);
                        if (ValueConverter.ToText(rdrd[StringTable.GetText(1114638846)]).Equals(StringTable.GetText(1114642200)))
                        {
                            // The matching stored row supplies the old code, sProNo, quantity and
                            // line total; every new value comes from the grid row.
                            DataRow rowFind = ValueConverter.FindRow(dtDetail, StringTable.GetText(1114679833), sCode2);
                            sOldCode = ValueConverter.ToText(rowFind[StringTable.GetText(1114663675)]);
                            sNewCode = ValueConverter.ToText(rdrd[StringTable.GetText(1114663675)]);
                            sOldProNo = ValueConverter.ToText(rowFind[StringTable.GetText(1114663655)]);
                            sNewProNo = ValueConverter.ToText(rdrd[StringTable.GetText(1114663655)]);
                            dOldQty = ValueConverter.ToDecimal(rowFind[StringTable.GetText(1114698715)]);
                            dNewQty = ValueConverter.ToDecimal(rdrd[StringTable.GetText(1114698715)]);
                            sUnitA = ValueConverter.ToText(rdrd[StringTable.GetText(1114682231)]);
                            sDone1 = ValueConverter.ToText(rdrd[StringTable.GetText(1114769599)]);
                            dOldTotal = ValueConverter.ToDecimal(rowFind[StringTable.GetText(1114959212)]);
                            dNewTotal = ValueConverter.ToDecimal(rdrd[StringTable.GetText(1114959212)]);
                            // Every column is rewritten from the grid, and the number field is set
                            // to sTodBarcode, so item rows follow a renamed document.
                            _sqlDb.SetCommand(RecordWriter3.BatchAction.Update, updateLogTitle);
                            _sqlDb.AddField(StringTable.GetText(1114679833), (object)sCode2);
                            _sqlDb.AddField(StringTable.GetText(1114679816), (object)sTodBarcode);
                            _sqlDb.AddField(StringTable.GetText(1114698683), (object)ValueConverter.ToInt(rdrd[StringTable.GetText(1114698683)]));
                            _sqlDb.AddField(StringTable.GetText(1114663675), (object)ValueConverter.ToText(rdrd[StringTable.GetText(1114663675)]));
                            _sqlDb.AddField(StringTable.GetText(1114698715), (object)ValueConverter.ToDecimal(rdrd[StringTable.GetText(1114698715)]));
                            _sqlDb.AddField(StringTable.GetText(1115372148), (object)ValueConverter.ToDecimal(rdrd[StringTable.GetText(1115372148)]));
                            _sqlDb.AddField(StringTable.GetText(1114663655), (object)ValueConverter.ToText(rdrd[StringTable.GetText(1114663655)]));
                            _sqlDb.AddField(StringTable.GetText(1114663786), (object)ValueConverter.ToDecimal(rdrd[StringTable.GetText(1114663786)]));
                            _sqlDb.AddField(StringTable.GetText(1114760780), (object)ValueConverter.ToDecimal(rdrd[StringTable.GetText(1114760780)]));
                            _sqlDb.AddField(StringTable.GetText(1114760946), (object)ValueConverter.ToDecimal(rdrd[StringTable.GetText(1114760946)]));
                            _sqlDb.AddField(StringTable.GetText(1114760883), (object)ValueConverter.ToDecimal(rdrd[StringTable.GetText(1114760883)]));
                            _sqlDb.AddField(StringTable.GetText(1114761076), (object)ValueConverter.ToDecimal(rdrd[StringTable.GetText(1114761076)]));
                            _sqlDb.AddField(StringTable.GetText(1114637804), (object)ValueConverter.ToDecimal(rdrd[StringTable.GetText(1114637804)]));
                            _sqlDb.AddField(StringTable.GetText(1114760759), (object)ValueConverter.ToDecimal(rdrd[StringTable.GetText(1114760759)]));
                            _sqlDb.AddField(StringTable.GetText(1114681700), (object)DateTime.Now);
                            _sqlDb.AddField(StringTable.GetText(1115372050), (object)ValueConverter.ToText(rdrd[StringTable.GetText(1115372050)]));
                            _sqlDb.AddField(StringTable.GetText(1115415788), (object)ValueConverter.ToText(rdrd[StringTable.GetText(1115415788)]));
                            _sqlDb.AddField(StringTable.GetText(1114769751), (object)ValueConverter.ToText(rdrd[StringTable.GetText(1114769751)]));
                            _sqlDb.AddField(StringTable.GetText(1115444413), (object)ValueConverter.ToText(rdrd[StringTable.GetText(1115444413)]));
                            _sqlDb.AddField(StringTable.GetText(1115444397), (object)ValueConverter.ToDecimal(rdrd[StringTable.GetText(1115444397)]));
                            _sqlDb.AddField(StringTable.GetText(1115444573), (object)ValueConverter.ToText(rdrd[StringTable.GetText(1115444573)]));
                            _sqlDb.AddField(StringTable.GetText(1114882231), (object)ValueConverter.ToDate(rdrd[StringTable.GetText(1114882231)]));
                            _sqlDb.AddField(StringTable.GetText(1115444557), (object)ValueConverter.ToText(rdrd[StringTable.GetText(1115444557)]));
                            _sqlDb.AddField(StringTable.GetText(1114959212), (object)dNewTotal);
                            _sqlDb.AddField(StringTable.GetText(1114887458), ValueConverter.ToDbValue(rdrd[StringTable.GetText(1114887458)]));
                            _sqlDb.AddField(StringTable.GetText(1114771203), (object)ValueConverter.ToText(rdrd[StringTable.GetText(1114771203)]));
                            if (!string.IsNullOrEmpty(ValueConverter.ToText(rdrd[StringTable.GetText(1114887174)])))
                            {
                                _sqlDb.AddField(StringTable.GetText(1114773093), (object)ValueConverter.ToText(rdrd[StringTable.GetText(1114887174)]));
                            }
                            else
                            {
                                _sqlDb.AddField(StringTable.GetText(1114773093), (object)null);
                            }
                            _sqlDb.AddCondition(StringTable.GetText(1114679833),
                                        StringTable.GetText(1114673589),
                                        (object)sCode2,
                                        string.Empty);
                            _sqlDb.AddToBatch();

                            // BillTransfer passes the old code, sProNo, quantity and total with
                            // sourceCode, and the new quantity negated with the new total and the
                            // categoryCombo2 text. For example, 5 stored and 8 now are passed as 5
                            // and -8. sDone1 again decides whether a stock card is posted.
                            if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.BillTransfer)
                            {
                                priceCalculator.UpdateStockChange(sOldCode, sourceCode, sOldProNo, dOldQty, dOldTotal, categoryCombo2.Text, sNewProNo, -1 * dNewQty, dNewTotal, sUnitA, true,
                                    ref _sqlDb);
                                if (sDone1.Equals(StringTable.GetText(1114674954)))
                                {
                                    priceCalculator.PostStockCard(ValueConverter.ToText(rdrd[StringTable.GetText(1114679833)]),
                                        sTodBarcode, dtSave, originalCode, sUnitA, categoryCombo2.EditValue.ToString(), ValueConverter.ToText(rdrd[StringTable.GetText(1114663675)]), ValueConverter.ToDecimal(rdrd[StringTable.GetText(1114698715)]), ValueConverter.ToText(rdrd[StringTable.GetText(1114663655)]), dNewTotal, ref _sqlDb);
                                }
                            }
                            else if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.StockQty)
                            {
                                // StockQty passes the old and new quantity and sProNo, sourceCode
                                // and the categoryCombo2 value to ChangeStockMovement, with dProID
                                // read from the stored row.
                                dProID = ValueConverter.ToDecimal(rowFind[StringTable.GetText(1115288874)]);
                                priceCalculator.ChangeStockMovement(sCode2, sTodBarcode, sNewCode, sUnitA, sourceCode, dOldQty, sOldProNo, dProID, categoryCombo2.EditValue.ToString(), dNewQty, sNewProNo, ref _sqlDb);
                            }
                        }
                        else if (ValueConverter.ToText(rdrd[StringTable.GetText(1114638846)]).Equals(StringTable.GetText(1114642196)))
                        {
                            // Rows in this state are inserted exactly as in the New branch, with
                            // the number prefix on the key and the same stock commands.
                            sCode = ValueConverter.ToText(rdrd[StringTable.GetText(1114663675)]);
                            sProNo = ValueConverter.ToText(rdrd[StringTable.GetText(1114663655)]);
                            dBaseQtyA = ValueConverter.ToDecimal(rdrd[StringTable.GetText(1114698715)]);
                            sUnitA = ValueConverter.ToText(rdrd[StringTable.GetText(1114682231)]);
                            sDone1 = ValueConverter.ToText(rdrd[StringTable.GetText(1114769599)]);
                            sCode1 = sTodBarcode + ValueConverter.ToText(rdrd[StringTable.GetText(1114679833)]);
                            dLineTotal = ValueConverter.ToDecimal(rdrd[StringTable.GetText(1114959212)]);
                            _sqlDb.SetCommand(RecordWriter3.BatchAction.Insert, updateLogTitle);
                            _sqlDb.AddField(StringTable.GetText(1114679833), (object)sCode1);
                            _sqlDb.AddField(StringTable.GetText(1114698683), (object)ValueConverter.ToInt(rdrd[StringTable.GetText(1114698683)]));
                            _sqlDb.AddField(StringTable.GetText(1114679816), (object)sTodBarcode);
                            _sqlDb.AddField(StringTable.GetText(1114663675), (object)ValueConverter.ToText(rdrd[StringTable.GetText(1114663675)]));
                            _sqlDb.AddField(StringTable.GetText(1114698715), (object)ValueConverter.ToDecimal(rdrd[StringTable.GetText(1114698715)]));
                            _sqlDb.AddField(StringTable.GetText(1115372148), (object)ValueConverter.ToDecimal(rdrd[StringTable.GetText(1115372148)]));
                            _sqlDb.AddField(StringTable.GetText(1114663655), (object)ValueConverter.ToText(rdrd[StringTable.GetText(1114663655)]));
                            _sqlDb.AddField(StringTable.GetText(1114663786), (object)ValueConverter.ToDecimal(rdrd[StringTable.GetText(1114663786)]));
                            _sqlDb.AddField(StringTable.GetText(1114760780), (object)ValueConverter.ToDecimal(rdrd[StringTable.GetText(1114760780)]));
                            _sqlDb.AddField(StringTable.GetText(1114760946), (object)ValueConverter.ToDecimal(rdrd[StringTable.GetText(1114760946)]));
                            _sqlDb.AddField(StringTable.GetText(1114760883), (object)ValueConverter.ToDecimal(rdrd[StringTable.GetText(1114760883)]));
                            _sqlDb.AddField(StringTable.GetText(1114761076), (object)ValueConverter.ToDecimal(rdrd[StringTable.GetText(1114761076)]));
                            _sqlDb.AddField(StringTable.GetText(1114637804), (object)ValueConverter.ToDecimal(rdrd[StringTable.GetText(1114637804)]));
                            _sqlDb.AddField(StringTable.GetText(1114760759), (object)ValueConverter.ToDecimal(rdrd[StringTable.GetText(1114760759)]));
                            _sqlDb.AddField(StringTable.GetText(1114681700), (object)DateTime.Now);
                            _sqlDb.AddField(StringTable.GetText(1115372050), (object)ValueConverter.ToText(rdrd[StringTable.GetText(1115372050)]));
                            _sqlDb.AddField(StringTable.GetText(1115415788), (object)ValueConverter.ToText(rdrd[StringTable.GetText(1115415788)]));
                            _sqlDb.AddField(StringTable.GetText(1114769751), (object)ValueConverter.ToText(rdrd[StringTable.GetText(1114769751)]));
                            _sqlDb.AddField(StringTable.GetText(1115444413), (object)ValueConverter.ToText(rdrd[StringTable.GetText(1115444413)]));
                            _sqlDb.AddField(StringTable.GetText(1115444397), (object)ValueConverter.ToDecimal(rdrd[StringTable.GetText(1115444397)]));
                            _sqlDb.AddField(StringTable.GetText(1115444573), (object)ValueConverter.ToText(rdrd[StringTable.GetText(1115444573)]));
                            _sqlDb.AddField(StringTable.GetText(1114882231), (object)ValueConverter.ToDate(rdrd[StringTable.GetText(1114882231)]));
                            _sqlDb.AddField(StringTable.GetText(1115444557), (object)ValueConverter.ToText(rdrd[StringTable.GetText(1115444557)]));
                            _sqlDb.AddField(StringTable.GetText(1114959212), (object)dLineTotal);
                            _sqlDb.AddField(StringTable.GetText(1114887458), ValueConverter.ToDbValue(rdrd[StringTable.GetText(1114887458)]));
                            _sqlDb.AddField(StringTable.GetText(1114771203), (object)ValueConverter.ToText(rdrd[StringTable.GetText(1114771203)]));
                            if (!string.IsNullOrEmpty(ValueConverter.ToText(rdrd[StringTable.GetText(1114887174)])))
                            {
                                _sqlDb.AddField(StringTable.GetText(1114773093), (object)ValueConverter.ToText(rdrd[StringTable.GetText(1114887174)]));
                            }
                            else
                            {
                                _sqlDb.AddField(StringTable.GetText(1114773093), (object)null);
                            }
                            _sqlDb.AddToBatch();
                            if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.BillTransfer)
                            {
                                priceCalculator.UpdateStock(sCode, categoryCombo2.Text, sProNo, -1 * dBaseQtyA, dLineTotal, sUnitA, true,
                                    ref _sqlDb);
                                if (sDone1.Equals(StringTable.GetText(1114674954)))
                                {
                                    priceCalculator.PostStockCard(sCode1,
                                        sTodBarcode, dtSave, originalCode, sUnitA, categoryCombo2.EditValue.ToString(), ValueConverter.ToText(rdrd[StringTable.GetText(1114663675)]), ValueConverter.ToDecimal(rdrd[StringTable.GetText(1114698715)]), ValueConverter.ToText(rdrd[StringTable.GetText(1114663655)]), dLineTotal, ref _sqlDb);
                                }
                            }
                            else if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.StockQty)
                            {
                                priceCalculator.AddStockMovement(sCode1, sTodBarcode, categoryCombo2.Text, sUnitA, sCode, dBaseQtyA, sProNo, ref _sqlDb);
                            }
                        }
                        else if (ValueConverter.ToText(rdrd[StringTable.GetText(1114638846)]).Equals(StringTable.GetText(1115302977)))
                        {
                            // This state writes no item row. It only posts a stock card when
                            // sDone1 matches, in any posting mode, using the grid quantity but the
                            // stored row's line total.
                            DataRow rowFind = ValueConverter.FindRow(dtDetail, StringTable.GetText(1114679833), sCode2);
                            sCode = ValueConverter.ToText(rdrd[StringTable.GetText(1114663675)]);
                            sProNo = ValueConverter.ToText(rdrd[StringTable.GetText(1114663655)]);
                            dBaseQtyA = ValueConverter.ToDecimal(rdrd[StringTable.GetText(1114698715)]);
                            sUnitA = ValueConverter.ToText(rdrd[StringTable.GetText(1114682231)]);
                            sDone1 = ValueConverter.ToText(rdrd[StringTable.GetText(1114769599)]);
                            sCode1 = ValueConverter.ToText(rdrd[StringTable.GetText(1114679833)]);
                            dLineTotal = ValueConverter.ToDecimal(rowFind[StringTable.GetText(1114959212)]);
                            if (sDone1.Equals(StringTable.GetText(1114674954)))
                            {
                                priceCalculator.PostStockCard(sCode1, sTodBarcode, dtSave, auditModule, sUnitA, categoryCombo2.EditValue.ToString(), sCode, dBaseQtyA, sProNo, dLineTotal, ref _sqlDb);
                            }
                        }
                        else
                        {
                            // Every other state only rewrites one integer field, with the key
                            // written back as its own value; the old and new quantities serve only
                            // the stock change below.
                            DataRow rowFind = ValueConverter.FindRow(dtDetail, StringTable.GetText(1114679833), sCode2);
                            sOldCode = ValueConverter.ToText(rowFind[StringTable.GetText(1114663675)]);
                            sOldProNo = ValueConverter.ToText(rowFind[StringTable.GetText(1114663655)]);
                            sNewProNo = ValueConverter.ToText(rdrd[StringTable.GetText(1114663655)]);
                            dOldQty = ValueConverter.ToDecimal(rowFind[StringTable.GetText(1114698715)]);
                            dNewQty = ValueConverter.ToDecimal(rdrd[StringTable.GetText(1114698715)]);
                            sUnitA = ValueConverter.ToText(rdrd[StringTable.GetText(1114682231)]);
                            sDone1 = ValueConverter.ToText(rdrd[StringTable.GetText(1114769599)]);
                            dOldTotal = ValueConverter.ToDecimal(rowFind[StringTable.GetText(1114959212)]);
                            dNewTotal = ValueConverter.ToDecimal(rdrd[StringTable.GetText(1114959212)]);
                            _sqlDb.SetCommand(RecordWriter3.BatchAction.Update, updateLogTitle);
                            _sqlDb.AddField(StringTable.GetText(1114679833), (object)sCode2);
                            _sqlDb.AddField(StringTable.GetText(1114698683), (object)ValueConverter.ToInt(rdrd[StringTable.GetText(1114698683)]));
                            _sqlDb.AddCondition(StringTable.GetText(1114679833),
                                        StringTable.GetText(1114673589),
                                        (object)sCode2,
                                        string.Empty);
                            _sqlDb.AddToBatch();

                            // Stock moves only when the categoryCombo2 text differs from
                            // sourceCode in BillTransfer mode. With sourceCode L1 and L2 now, the
                            // old quantity is given back at L1 and the new one is posted, negated,
                            // at L2. An unchanged value queues no stock change.
                            if (!sourceCode.Equals(categoryCombo2.Text) && AppSettings.CurrentPostingMode == AppSettings.PostingMode.BillTransfer)
                            {
                                priceCalculator.UpdateStockChange(sOldCode, sourceCode, sOldProNo, dOldQty, dOldTotal, categoryCombo2.Text, sNewProNo, -1 * dNewQty, dNewTotal, sUnitA, true,
                                    ref _sqlDb);
                            }

                            // The stock card is posted whenever sDone1 matches in BillTransfer
                            // mode, whether or not the value above changed.
                            if (sDone1.Equals(StringTable.GetText(1114674954)) && AppSettings.CurrentPostingMode == AppSettings.PostingMode.BillTransfer)
                            {
                                priceCalculator.PostStockCard(ValueConverter.ToText(rdrd[StringTable.GetText(1114679833)]),
                                    sTodBarcode, dtSave, originalCode, sUnitA, categoryCombo2.EditValue.ToString(), ValueConverter.ToText(rdrd[StringTable.GetText(1114663675)]), ValueConverter.ToDecimal(rdrd[StringTable.GetText(1114698715)]), ValueConverter.ToText(rdrd[StringTable.GetText(1114663655)]), dNewTotal, ref _sqlDb);
                            }
                        }
                        // Every grid row, whatever its state, advances the progress count.
                        nRowAffected++;
                        if (!isExempt)
                        {
                            ValueConverter.StepProgress(dt.Rows.Count, nRowAffected, 20, 80);
                        }
                    }
                }
                dtDetail = null;
                if (!isExempt)
                {
                    // The Edit branch sets progress to 100 here, before the payment and journal
                    // commands are queued, and again after a successful Execute.
                    ValueConverter.SetProgress(100);
                }
                // This is the same rename step as in the New branch, queued after the item
                // changes.
                if (!codeValue.Equals(sTodBarcode))
                {
                    historyLogger.BuildUpdateCommand(codeValue, sTodBarcode, ref _sqlDb);
                }

                // As in the New branch, a -1 from SaveDetailRows returns before Execute, so this
                // batch is not run.
                if (SaveDetailRows(ref _sqlDb) == -1)
                {
                    return nResult;
                }

                // When the payment changed, DeletePayments is queued for codeValue first, then the
                // payment is posted again under the current number if chargeAmount2 is non-zero.
                // An unchanged payment queues nothing.
                if (paymentChanged)
                {
                    priceCalculator.DeletePayments(codeValue, auditModule, ref _sqlDb);
                    if (chargeAmount2 != 0)
                    {
                        priceCalculator.PostPayment(sTodBarcode, headerField4, dtSave, auditModule, chargeAmount2, customerLookup.EditValue.ToString(), codeEdit2.EditValue.ToString(), StringTable.GetText(1115443795), ref _sqlDb);
                    }
                }

                // The discount payment stored under the old number is removed before it is posted
                // again, so an edit does not add a second one.
                priceCalculator.DeleteEntry(codeValue + StringTable.GetText(1115434326), auditModule, StringTable.GetText(1115437157), ref _sqlDb);
                // The discount payment is posted again only under the same condition as in the New
                // branch, so one whose linkedAmount was cleared is not posted again.
                if (linkedAmount > 0 && linkedCode.Equals(StringTable.GetText(1114680445)))
                {
                    sDiscountDoc = sTodBarcode + StringTable.GetText(1115434326);
                    priceCalculator.PostPayment(sDiscountDoc, headerField4, dtSave, auditModule, linkedAmount, customerLookup.EditValue.ToString(), codeEdit2.EditValue.ToString(), StringTable.GetText(1115437157), ref _sqlDb);
                }

                // WriteHeader is given codeValue, the number stored before this save, and is
                // queued before any journal line of this save.
                recordLoader.WriteHeader(codeValue, ref _sqlDb);

                if (typeCombo.Text.Equals(StringTable.GetText(1115022791)))
                {
                    dTotal = 0;
                }

                // This is the same cap as in the New branch. With decTotalvalue 200, chargeAmount2
                // 150 and chargeAmount1 60, only 50 remains, so dCashDiscount is 50.
                dCashDiscount = 0;
                if (chargeAmount1 > 0)
                {
                    if (decTotalvalue - chargeAmount2 >= chargeAmount1)
                    {
                        dCashDiscount = chargeAmount1;
                    }
                    if (decTotalvalue - chargeAmount2 < chargeAmount1)
                    {
                        dCashDiscount = decTotalvalue - chargeAmount2;
                    }
                }

                sJournalDesc = StringTable.GetText(1115445849) + sTodBarcode + StringTable.GetText(1114923826) + descriptionEdit.Text;
                WriteJournalEntries(ref _sqlDb, sJournalDesc, StringTable.GetText(1114680627), StringTable.GetText(1114675130), dtSave);
                WriteJournalEntries(ref _sqlDb, sJournalDesc, StringTable.GetText(1114689329), StringTable.GetText(1114675178), dtSave);
                WriteJournalEntries(ref _sqlDb, sJournalDesc, StringTable.GetText(1114927639), StringTable.GetText(1114675130), dtSave);
                WriteJournalEntries(ref _sqlDb, sJournalDesc, StringTable.GetText(1114927692), StringTable.GetText(1114675130), dtSave);
                // The journal calls match the New branch one for one, so a change to either
                // branch's journal lines must be repeated in the other.
                recordLoader.WriteEntryLinesWithTax(string.Empty, 0m, string.Empty, ref journalLineNo,
                    headerField2, dDeliveryFees, StringTable.GetText(1114675130), 0,
                    headerField3, dDiscount, StringTable.GetText(1114675130), 0,
                    regimeCode, headerField10, StringTable.GetText(1114675178), 0,
                    headerField1, dTotal, StringTable.GetText(1114675178), 0,
                    periodCode, dCashDiscount, StringTable.GetText(1114675178), 0,
                    ratePeriod, chargeAmount3, StringTable.GetText(1114675178), 0,
                    headerField7, chargeAmount4, StringTable.GetText(1114675178), 0,
                    headerField8, chargeAmount5, StringTable.GetText(1114675178), 0,
                    headerField4, chargeAmount2, StringTable.GetText(1114675178), 0,
                    offsetAccount, dDiscount, StringTable.GetText(1114675130), 0,
                    memoAccount, dDiscount, string.Empty, 0,
                    sTodBarcode, StringTable.GetText(1114674994), dtSave, StringTable.GetText(1114679482), sJournalDesc,
                    Convert.ToString(codeEdit2.EditValue), Convert.ToString(categoryCombo.EditValue), Convert.ToDecimal(rateEdit.EditValue),
                    JournalWriter3.SettingKeyTwo, auditModule, ref _sqlDb);
                journalLineNo++;
                recordLoader.WriteDetailLinesA(headerField9, chargeAmount6, StringTable.GetText(1114675178), journalLineNo, sTodBarcode, StringTable.GetText(1114674994), dtSave, StringTable.GetText(1114679482), sJournalDesc,
                    Convert.ToString(codeEdit2.EditValue), Convert.ToString(categoryCombo.EditValue), Convert.ToDecimal(rateEdit.EditValue),
                    JournalWriter3.SettingKeyTwo, string.Empty, ref _sqlDb);
                journalLineNo++;
                recordLoader.WriteDetailLinesA(descriptionText, dAmount, StringTable.GetText(1114675130), journalLineNo, sTodBarcode, StringTable.GetText(1114674994), dtSave, StringTable.GetText(1114679482), sJournalDesc,
                    Convert.ToString(codeEdit2.EditValue), Convert.ToString(categoryCombo.EditValue), Convert.ToDecimal(rateEdit.EditValue),
                    JournalWriter3.SettingKeyTwo, string.Empty, ref _sqlDb);

                if (linkedAmount > 0)
                {
                    if (linkedCode.Equals(StringTable.GetText(1114680445)))
                    {
                        sReference = string.Empty;
                        if (recordLoader.ContainsIiwKey(periodCode))
                        {
                            sReference = creditNote;
                        }
                        journalLineNo++;
                        recordLoader.WriteRecord(journalLineNo, sTodBarcode, StringTable.GetText(1114674994), dtSave, StringTable.GetText(1114679482), sJournalDesc,
                            periodCode, StringTable.GetText(1114675178), linkedAmount, 0m,
                            Convert.ToString(codeEdit2.EditValue), StringTable.GetText(1114679479), 1m, JournalWriter3.SettingKeyTwo, sReference, ref _sqlDb);
                        journalLineNo++;
                        sReference = string.Empty;
                        if (recordLoader.ContainsIiwKey(headerField4))
                        {
                            sReference = creditNote;
                        }
                        recordLoader.WriteRecord(journalLineNo, sTodBarcode, StringTable.GetText(1114674994), dtSave, StringTable.GetText(1114679482), sJournalDesc,
                            headerField4, StringTable.GetText(1114675130), 0m, linkedAmount,
                            Convert.ToString(codeEdit2.EditValue), StringTable.GetText(1114679479), 1m, JournalWriter3.SettingKeyTwo, sReference, ref _sqlDb);
                    }
                    else if (linkedCode.Equals(StringTable.GetText(1114674242)))
                    {
                        sReference = string.Empty;
                        if (recordLoader.ContainsIiwKey(periodCode))
                        {
                            sReference = debitNote;
                        }
                        journalLineNo++;
                        recordLoader.WriteRecord(journalLineNo, sTodBarcode, StringTable.GetText(1114674994), dtSave, StringTable.GetText(1114679482), sJournalDesc,
                            periodCode, StringTable.GetText(1114675178), linkedAmount, 0m,
                            Convert.ToString(codeEdit2.EditValue), StringTable.GetText(1114679479), 1m, JournalWriter3.SettingKeyTwo, sReference, ref _sqlDb);
                        journalLineNo++;
                        recordLoader.WriteRecord(journalLineNo, sTodBarcode, StringTable.GetText(1114674994), dtSave, StringTable.GetText(1114679482), sJournalDesc,
                            linkedType, StringTable.GetText(1114675130), 0m, linkedAmount,
                            Convert.ToString(codeEdit2.EditValue), StringTable.GetText(1114679479), 1m, JournalWriter3.SettingKeyTwo, string.Empty, ref _sqlDb);
                    }
                }

                // nResultQuery is reused for the Execute result, where 0 means success.
                nResultQuery = _sqlDb.Execute(out sError);
                _sqlDb = null;
                if (nResultQuery == 0)
                {
                    paymentChanged = false;
                    // The state refresh matches the insert path, and codeValue now holds the new
                    // number, so a later edit of a renamed document finds its stored row.
                    codeValue = sTodBarcode;
                    sourceCode = categoryCombo2.Text;
                    savedDate = dateEdit.DateTime;
                    if (!isExempt)
                    {
                        // The audit entry is marked as an edit through AuditSource.Edit and a
                        // different StringTable text.
                        NoOpHelper.WriteAuditLog(NoOpHelper.AuditAction.DocumentSave, originalCode, StringTable.GetText(1115446121), string.Empty,
                            sTodBarcode, NoOpHelper.AuditSource.Edit, PermissionChecker.ChildSettings, AppSettings.UserCode, ValueConverter.GetMachineName(), AppSettings.StationCode, DateTime.Now, AppInfo.ProductName, Application.ProductVersion, auditDetail);
                    }

                    historyLogger.WriteValue(sTodBarcode);

                    sMessage = string.Format(StringTable.GetText(1114697822), sTodBarcode);
                    sResultMessage = sMessage;
                    if (bErrorWarning)
                    {
                        MessageBox.Show(sMessage, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    dateMode = ValueConverter.EditMode.Posted;
                    ApplyModeState();
                    if (!isExempt)
                    {
                        CloseOpenPreviews();
                    }
                    if (!isExempt)
                    {
                        ValueConverter.SetStatus(UiHelper.LocalizedText19);
                    }
                    if (!isExempt)
                    {
                        ValueConverter.SetProgress(100);
                    }
                    nResult = 0;
                }
                else
                {
                    // Unlike the New branch, a failed Execute here never changes dateMode, so the
                    // form stays in Edit mode and the next save tries the update again.
                    sMessage = string.Format(StringTable.GetText(1115366870), sTodBarcode);
                    if (bErrorWarning)
                    {
                        ErrorReporter.ShowError(sMessage, sError);
                    }
                    // The error text is returned after any dialog, even when bErrorWarning hides
                    // it.
                    sResultMessage = sError;
                    nResult = 1;
                }
            }
            // Both branches reach this return after Execute. A dateMode other than New or Edit
            // skips both branches and returns -1 without saving.
            return nResult;
        }
    }
}
