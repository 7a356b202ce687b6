 /*
  * Validates the entry form and saves the document as a single batch: in New mode it inserts a
  * header and its lines, and in Edit mode it updates the header and reconciles the saved lines
  * against the grid. Every insert, update, delete, stock posting and journal entry is queued on
  * one RecordWriter3 and runs together at Execute. If a check fails before that point, nothing has
  * been written. The method reads and updates shared form state: mode, documentNo, previousStatus,
  * approvalReference and currentStep. suppressBrowserRefresh switches off dialogs, progress, audit
  * and reloads for callers that are not interactive. It returns -1 when a check fails, 0 on
  * success and 1 when the batch fails to execute.
  */
 using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

    /// <summary>
    /// 加工单发料 GF2200
    /// </summary>
    
    public sealed partial class ItemEntryForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Returns -1 when a check refuses the save, 0 when the batch executes, and 1 when Execute
        /// reports an error. showMessage governs only some dialogs. The checks for an empty code,
        /// date, account, mode or grid always show a MessageBox and leave message empty. The
        /// period, rate and success paths fill message and show a dialog only when showMessage is
        /// set. A failed execution puts the writer's error text in message.
        /// </summary>
        private int SaveRecord(bool showMessage, out string message)
        {
            // The out parameter has to be assigned on every path, so it starts empty. Early
            // returns that only show a dialog leave it that way.
            message = string.Empty;
            // The permission check runs only in Edit mode, when neither suppressBrowserRefresh nor
            // reloadRequested is set. New saves and unattended saves skip it.
            if (mode == ValueConverter.EditMode.Edit)
            {
                if (!suppressBrowserRefresh)
                {
                    if (!reloadRequested)
                    {
                        // CheckPermission fills approvalReference through its out parameter. That
                        // value is later written to the header and passed to the audit record, so
                        // a refusal here returns -1 before any of it is used.
                        if (!permissions.CheckPermission(StringTable.ains(1115378751), PermissionChecker.AccessLevel.fx, true, out approvalReference))
                        {
                            return -1;
                        }
                    }
                }
            }
            // The module-open check runs in every mode, whether or not the save is interactive.
            // isInteractive is passed to the checker, and no dialog is shown here on refusal.
            AccessChecker4 accessChecker = new AccessChecker4(ConfigValues.Session, isInteractive);
            // IsModuleOpen is given the header table key and the screen code together with two
            // fixed strings. A false result stops the save with -1 and leaves message empty.
            if (!accessChecker.IsModuleOpen(historyKey, StringTable.ains(1114684745), StringTable.ains(1114687429), screenCode))
            {
                return -1; 
            }
            // msg collects the text for the next dialog, result carries return codes from helper
            // calls, and errorText receives the writer's failure text from Execute.
            string msg=string.Empty;
            int result=-1;
            string errorText=string.Empty;
            // The code is read trimmed once here. In New mode it can be re-read after
            // ReadStoredCode, and it is the value checked for uniqueness and written as the
            // document number.
            string code=codeEdit.Text.Trim();
            // ValidateStartDate receives showMessage and fills message itself. Unlike the field
            // checks below, this one can fail silently when showMessage is false.
            if (!UiHelper.ValidateStartDate(dateEdit.DateTime,showMessage,out message))
            {
                return -1;
            }
            // A code that is blank after trimming is refused. The editor is focused and its value
            // reset to the trimmed, empty code.
            if (codeEdit.Text.Trim().Equals(string.Empty))
            {
                msg=StringTable.ains(1114699216);
                MessageBox.Show(msg,AppInfo.Title,MessageBoxButtons.OK,MessageBoxIcon.Warning);
                codeEdit.Focus();
                codeEdit.EditValue = code;
                return -1;
            }
            // A null EditValue means no date was picked. The dialog is shown even when showMessage
            // is false.
            if (dateEdit.EditValue==null)
            {
                msg=StringTable.ains(1114699253);
                MessageBox.Show(msg,AppInfo.Title,MessageBoxButtons.OK,MessageBoxIcon.Warning);
                dateEdit.Focus();
                return -1;
            }
            // Convert.ToString turns a null EditValue into an empty string, so a missing account
            // and a blank account are both refused here.
            if (System.Convert.ToString(accountEdit.EditValue).Trim().Equals(string.Empty))
            {
                msg = StringTable.ains(1115366436);
                MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                accountEdit.Focus();
                return -1;
            }
            // The mode selector must have a value. It is written to the header and passed to the
            // journal call later.
            if (modeCombo.EditValue==null)
            {
                msg=StringTable.ains(1114698445);
                MessageBox.Show(msg,AppInfo.Title,MessageBoxButtons.OK,MessageBoxIcon.Warning);
                modeCombo.Focus();
                return -1;
            }
            // The explicit cast yields null when the grid has no data source, and that case is
            // handled next. The same table is later read for every line insert and update.
            System.Data.DataTable table=(System.Data.DataTable)entryGrid.DataSource;
            // A missing table and an empty table both show the same fixed message and return -1,
            // so a document with no lines cannot be saved.
            if (table==null)
            {
                msg=StringTable.ains(1114645555);
                MessageBox.Show(msg,AppInfo.Title,MessageBoxButtons.OK,MessageBoxIcon.Warning);
                return -1;
            }
            if(table.Rows.Count==0)
            {
                msg=StringTable.ains(1114645555);
                MessageBox.Show(msg,AppInfo.Title,MessageBoxButtons.OK,MessageBoxIcon.Warning);
                return -1;
            }
            // The document type check is skipped when suppressBrowserRefresh is set.
            if(!suppressBrowserRefresh)
            {
                if (mode == ValueConverter.EditMode.Edit)
                {
                    #region 新增个性化功能－单据类型验证
                    // In Edit mode the type is checked only when a previous type is known and the
                    // selector now differs from it. For example, with previousStatus "A" and the
                    // combo still on "A", nothing is checked; switching to "B" makes
                    // IsStatusPositiveAlt("B") decide.
                    if (previousStatus != string.Empty)
                    {
                        if (accountCombo.EditValue.ToString().Trim() != previousStatus)
                        {
                            if (!(appData.IsStatusPositiveAlt(accountCombo.EditValue.ToString())))
                            {
                                // The refusal text is built as a fixed prefix, the chosen type
                                // value and a fixed suffix.
                                msg = StringTable.ains(1115372171) + accountCombo.EditValue.ToString() + StringTable.ains(1115372361);
                                MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return -1;
                            }
                        }
                    }

                    #endregion
                }
                else
                {
                    #region 新增个性化功能－单据类型验证

                    // On new and other modes the type is always checked. An empty type selector
                    // reads as an empty string, which the check refuses.
                    if (!(appData.IsStatusPositiveAlt(System.Convert.ToString(accountCombo.EditValue))))
                    {
                        msg = StringTable.ains(1115372171) + System.Convert.ToString(accountCombo.EditValue) + StringTable.ains(1115372361);
                        MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return -1;
                    }

                    #endregion
                }
            }
            // Convert.ToDecimal returns 0 for a null EditValue, so an empty prepaid, commission or
            // fee editor contributes 0. These three amounts go only to the journal call. The
            // header stores the editors' raw values instead.
            decimal prepaidAmount=Convert.ToDecimal(prepaidEdit.EditValue);
            decimal commissionAmount = Convert.ToDecimal(commissionEdit.EditValue);
            decimal feeAmount = Convert.ToDecimal(chargeEdit.EditValue);
            // These locals are declared once for both switch branches, and each branch assigns
            // them before use. The local lineKey is separate from the field this.lineKey used in
            // the existence checks.
            string note, noteText, lineKey;
            decimal lineCost;
            System.Data.DataRow oldRow;
            decimal newCost;
            string newLineKey;
            string lineId, rowKey;
            string prevLocation, currLocation;
            decimal prevQuantity, currQuantity, addedCost;
            // ValidateLineTotals returning 1 stops the save. Only an unattended caller gets a
            // fixed text in message; otherwise message stays empty and no dialog is shown here.
            result = this.ValidateLineTotals();
            if (result == 1)
            {
                if (suppressBrowserRefresh)
                {
                    msg = StringTable.ains(1115372339);
                    message = msg;
                }
                return -1;
            }
            // postDate is only a default; each branch overwrites it before any dated check or
            // write.
            DateTime postDate=DateTime.Now;
            // counter drives the progress bar and is reset before each loop over lines.
            int counter=0;   
            if(!suppressBrowserRefresh)
            {
                // Progress is set to 10 before the mode branches begin.
                ValueConverter.SetProgress(10);
            }
            // Only New and Edit write anything. Any other mode falls to the default case and
            // returns -1 after all the checks above have passed.
            switch(mode)
            {
                case ValueConverter.EditMode.New: 
                    // When the upper-cased code equals a fixed table string, ReadStoredCode is
                    // called and the code is read again from the editor. The inserted document
                    // then carries whatever that call placed in codeEdit.
                    if(codeEdit.Text.Trim().ToUpper()==StringTable.ains(1114698587))
                    {
                        this.ReadStoredCode();
                        code=codeEdit.Text.Trim();
                    }
                    // The code must be free in both the document table and the lineKey table. A
                    // result of 1 means it already exists in that table.
                    result=queryRunner.RecordExists(historyKey,StringTable.ains(1114679816),code);
                    if(result==1)
                    {
                        msg=string.Format(StringTable.ains(1114698582),code);
                        MessageBox.Show(msg,AppInfo.Title,MessageBoxButtons.OK,MessageBoxIcon.Warning);
                        codeEdit.Focus();
                        return -1;
                    }
                    // The second lookup uses the field this.lineKey as the table key. The local
                    // lineKey declared above is still unassigned at this point and is set only
                    // inside the line loop.
                    result=queryRunner.RecordExists(this.lineKey,StringTable.ains(1114679816),code);
                    if(result==1)
                    {
                        msg=string.Format(StringTable.ains(1114698582),code);
                        MessageBox.Show(msg,AppInfo.Title,MessageBoxButtons.OK,MessageBoxIcon.Warning);
                        codeEdit.Focus();
                        return -1;
                    }

                    // When the date editor is editable, the posting date takes its day from the
                    // editor and its time of day from the local clock. When the editor is
                    // read-only, the database clock decides the whole value, so local clock
                    // differences do not matter.
                    if (dateEdit.Properties.ReadOnly == false)
                    {
                        postDate=new DateTime(dateEdit.DateTime.Year,dateEdit.DateTime.Month,dateEdit.DateTime.Day,DateTime.Now.Hour,DateTime.Now.Minute,DateTime.Now.Second);                      
                    }
                    else
                    {
                        postDate=priceCalculator.GetDatabaseTime();
                    }
                    // FindLaterDate compares the posting date against taxDetailTable. Any
                    // non-empty text it returns blocks the save, and that text is returned in
                    // message. The dialog appears only when showMessage is set.
                    if(ValueConverter.HasRows(table))
                    {
                        string periodMsg=appData.FindLaterDate(taxDetailTable,postDate);
                        if(periodMsg!=string.Empty)
                        {
                            msg=periodMsg;
                            message=msg;
                            if(showMessage)
                            {
                                MessageBox.Show(msg,AppInfo.Title,MessageBoxButtons.OK,MessageBoxIcon.Warning);
                            }
                            return -1;
                        }
                    }
                    // BuildRateMessageByType checks the grid lines for the posting date and a
                    // fixed type string. A non-empty result refuses the save in the same way as
                    // the period check.
                    msg=appData.BuildRateMessageByType(table,postDate,StringTable.ains(1114680292));
                    if(msg!=string.Empty)
                    {
                        message=msg;
                        if(showMessage)
                        {
                            MessageBox.Show(msg,AppInfo.Title,MessageBoxButtons.OK,MessageBoxIcon.Warning);
                        }
                        return -1;
                    }
                    // A fresh writer is reset and opened with the opt action on the header table.
                    // The header, every line, all postings and the journal are queued on it and
                    // only reach the database at Execute.
                    RecordWriter3 writer=new RecordWriter3();
                    writer.Reset();
                    writer.Begin(RecordWriter3.BatchAction.opt,historyKey);
                    // The header's number column takes code. This can differ from documentNo when
                    // the form carried an earlier number; that case is handled after the lines.
                    writer.SetValue(StringTable.ains(1114679816),code);
                    writer.SetValue(StringTable.ains(1114698511),progressiveEdit.EditValue);
                    writer.SetValue(StringTable.ains(1115361941),accountCombo.EditValue);
                    // postDate goes in this column, while a later column takes DateTime.Now. The
                    // stored timestamp and the posting date can therefore differ.
                    writer.SetValue(StringTable.ains(1114686090),postDate);
                    writer.SetValue(StringTable.ains(1114682231),screenCode);
                    writer.SetValue(StringTable.ains(1114698741),accountEdit.EditValue);
                    writer.SetValue(StringTable.ains(1114681173),modeCombo.EditValue);
                    writer.SetValue(StringTable.ains(1114698528),amountEdit.EditValue);
                    writer.SetValue(StringTable.ains(1114686122),noteEdit.EditValue.ToString());
                    // lineValueTotal and secondaryTotal are form fields, not editors. They are
                    // written as they stand, with no recalculation here.
                    writer.SetValue(StringTable.ains(1115372513),lineValueTotal);
                    writer.SetValue(StringTable.ains(1115372433),secondaryTotal);
                    writer.SetValue(StringTable.ains(1114645807),totalEdit.EditValue);
                    writer.SetValue(StringTable.ains(1114760759),commissionEdit.EditValue);
                    writer.SetValue(StringTable.ains(1115372422),chargeEdit.EditValue);
                    // prepaidEdit.EditValue is written to two different columns of the header,
                    // here and again below.
                    writer.SetValue(StringTable.ains(1115372470),prepaidEdit.EditValue);                    
                    writer.SetValue(StringTable.ains(1114698696),currencyEdit.EditValue);
                    writer.SetValue(StringTable.ains(1114681700),DateTime.Now);                    
                    writer.SetValue(StringTable.ains(1115372455),commissionAccount);
                    writer.SetValue(StringTable.ains(1114919451),currencyCode);
                    writer.SetValue(StringTable.ains(1114914940),prepaidEdit.EditValue);
                    writer.SetValue(StringTable.ains(1115417890),calcBase);
                    // The logged-in user id and the machine name are written only on insert. The
                    // Edit branch does not set them.
                    writer.SetValue(StringTable.ains(1114698692),AppSettings.LoggedInUserId);
                    writer.SetValue(StringTable.ains(1114928486),ValueConverter.GetMachineName());
                    writer.SetValue(StringTable.ains(1115149258),discountRateEdit.EditValue);
                    writer.SetValue(StringTable.ains(1114887335),discountTypeEdit.EditValue);
                    //个性化数据
                    if (!string.IsNullOrEmpty(costCenter))
                    {
                        writer.SetValue(StringTable.ains(1114773093), costCenter);
                    }
                    else
                    {
                        writer.SetValue(StringTable.ains(1114773093), null);
                    }

                    // approvalReference is added only when CheckPermission produced one. Otherwise
                    // the column is left out of the insert entirely.
                    if (!string.IsNullOrEmpty(approvalReference))
                    {
                        writer.SetValue(StringTable.ains(1114698643), approvalReference);
                    }

                    // EndCommand closes the header command. It must run before Begin opens the
                    // first line command on the same writer.
                    writer.EndCommand();
                    if(!suppressBrowserRefresh)
                    {
                        ValueConverter.SetProgress(20);
                    }                    
                    // Each grid row becomes one detail insert plus its stock postings. All of them
                    // share the header's code.
                    foreach(System.Data.DataRow row in table.Rows)
                    {
                        string itemCode=ValueConverter.ToText(row[StringTable.ains(1114663675)]);
                        string location=ValueConverter.ToText(row[StringTable.ains(1114663655)]);
                        decimal quantity=ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]);
                        string lineBase = ValueConverter.ToText(row[StringTable.ains(1114682231)]);
                        string batchFlag =ValueConverter.ToText(row[StringTable.ains(1114769599)]);
                        // The stored line key is the document code followed by the row's line id.
                        // For example, code "X1" and line id "003" give "X1003".
                        lineKey=code+ValueConverter.ToText(row[StringTable.ains(1114679833)]);
                        // lineCost is written to the detail row and passed to the stock posting,
                        // so both use the same figure.
                        lineCost=ValueConverter.ToDecimal(row[StringTable.ains(1114959212)]);

                        string lineRef = ValueConverter.ToText(row[StringTable.ains(1115303027)]);



                        // The detail insert uses the field this.detailKey as the table key and the
                        // prefixed lineKey as the row's key.
                        writer.Begin(RecordWriter3.BatchAction.opt,this.detailKey);
                        writer.SetValue(StringTable.ains(1114679833),lineKey);
                        writer.SetValue(StringTable.ains(1114698683),ValueConverter.ToInt(row[StringTable.ains(1114698683)]));
                        writer.SetValue(StringTable.ains(1114679816),code);
                        writer.SetValue(StringTable.ains(1114663675),ValueConverter.ToText(row[StringTable.ains(1114663675)]));
                        writer.SetValue(StringTable.ains(1114698715),ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]));
                        writer.SetValue(StringTable.ains(1115372148),ValueConverter.ToDecimal(row[StringTable.ains(1115372148)]));
                        writer.SetValue(StringTable.ains(1114663655),ValueConverter.ToText(row[StringTable.ains(1114663655)]));
                        writer.SetValue(StringTable.ains(1114663786),ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]));
                        writer.SetValue(StringTable.ains(1114760780),ValueConverter.ToDecimal(row[StringTable.ains(1114760780)]));
                        writer.SetValue(StringTable.ains(1114637804),ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]));
                        writer.SetValue(StringTable.ains(1114760759),ValueConverter.ToDecimal(row[StringTable.ains(1114760759)]));
                        writer.SetValue(StringTable.ains(1114681700),DateTime.Now);
                        writer.SetValue(StringTable.ains(1115372050),ValueConverter.ToText(row[StringTable.ains(1115372050)]));
                        writer.SetValue(StringTable.ains(1115415788),ValueConverter.ToText(row[StringTable.ains(1115415788)]));
                        writer.SetValue(StringTable.ains(1115346733),ValueConverter.ToText(row[StringTable.ains(1115346733)]));
                        writer.SetValue(StringTable.ains(1115303027), ValueConverter.ToText(row[StringTable.ains(1115303027)]));                       
                        writer.SetValue(StringTable.ains(1114959212),lineCost);
                        // This column goes through ValueConverter.FromDbNull rather than a text or
                        // decimal conversion.
                        writer.SetValue(StringTable.ains(1114887458),ValueConverter.FromDbNull(row[StringTable.ains(1114887458)]));
                        writer.SetValue(StringTable.ains(1114771203),ValueConverter.ToText(row[StringTable.ains(1114771203)]));

                        //个性化
                        if (!string.IsNullOrEmpty(ValueConverter.ToText(row[StringTable.ains(1114887174)])))
                        {
                            writer.SetValue(StringTable.ains(1114773093), ValueConverter.ToText(row[StringTable.ains(1114887174)]));
                        }
                        else
                        {
                            writer.SetValue(StringTable.ains(1114773093), null);
                        }

                        // The detail command is closed before the posting helpers queue their own
                        // commands on the writer.
                        writer.EndCommand();
                        // In the ajk posting mode, stock is posted with the quantity negated. For
                        // example, a line of 5 posts -5 for its item and location under the
                        // combo's text.
                        if(AppSettings.DocumentPostingMode==AppSettings.PostingMode.ajk)
                        {
                            priceCalculator.PostStockQuantity(itemCode,accountCombo.Text,location,quantity*-1,lineCost,lineBase,true,ref writer);
                            // urd is queued only when the row's flag column equals a fixed table
                            // string. It receives the prefixed line key, the line's values and
                            // lineCost.
                            if(batchFlag.Equals(StringTable.ains(1114674954)))
                            {
                                priceCalculator.urd(lineKey,code,ValueConverter.ToText(row[StringTable.ains(1115346733)]),screenCode,accountCombo.EditValue.ToString(),ValueConverter.ToText(row[StringTable.ains(1114663675)]),ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]),ValueConverter.ToText(row[StringTable.ains(1114663655)]),lineCost,ref writer);
                            }
                        }
                        else if(AppSettings.DocumentPostingMode==AppSettings.PostingMode.akn)
                        {
                            // In the akn posting mode, urf receives the prefixed key, the line
                            // reference and the quantity unnegated. In any other posting mode no
                            // stock posting is queued.
                            priceCalculator.urf(lineKey,code,lineRef,accountCombo.Text,itemCode,quantity,location,ref writer);
                        }
                        counter++;
                        if(!suppressBrowserRefresh)
                        {
                            // Progress is updated from the grid's row count and the running
                            // counter, with the pair 20 and 80.
                            ValueConverter.UpdateProgress(table.Rows.Count,counter,20,80);
                        }
                    }
                    // When documentNo differs from the code being saved, BuildUpdateCommand is
                    // queued with both numbers so that entries under the old number follow the new
                    // one.
                    if(!documentNo.Equals(code))
                    {
                        cacheStore.BuildUpdateCommand(documentNo,code,ref writer);
                    }
                    // Detail lines and balance differences are queued after all line inserts on
                    // the same writer. They commit or fail together with the header.
                    PostDetailLines(ref writer);
                    PostBalanceDifferences(ref writer);

                    // The commission amount is zeroed only for the journal call, when the discount
                    // type text and the global PostingDiscountMode both match fixed strings. The
                    // header still stores commissionEdit's value.
                    if (discountTypeEdit.Text.Equals(StringTable.ains(1115022791))&& AppSettings.PostingDiscountMode.Equals(StringTable.ains(1114669486)))
                    {
                        commissionAmount = 0.00m;
                    }
                    // note takes the editor's display text, while the header wrote
                    // noteEdit.EditValue.ToString().
                    note = string.Empty; 
                    note = noteEdit.Text;
                    // AppSettings.aooo picks which of two fixed strings PostAmountLines receives.
                    // The other arguments are the same in both calls.
                    if (AppSettings.aooo==AppSettings.DisplayMode.aok)
                    {
                        PostAmountLines(ref writer, note, StringTable.ains(1115371640), StringTable.ains(1114675130), postDate);
                    }
                    else
                    {
                        PostAmountLines(ref writer, note, StringTable.ains(1114680627), StringTable.ains(1114675130), postDate);
                    }

                    // The journal call fills only a few of its slots: commission and fee with
                    // their accounts, calcBase with contraAccount, and currencyCode with the
                    // prepaid amount. The rest are empty strings and zeros. currentStep is passed
                    // by ref, so the call can advance it.
                    journalWriter.WriteEntryLinesByMode(string.Empty,0.00m,string.Empty,ref currentStep,commissionAccount,commissionAmount,StringTable.ains(1114675130),0,feeAccount,feeAmount,StringTable.ains(1114675178),0,calcBase,contraAccount,StringTable.ains(1114675130),0,string.Empty,0.00m,string.Empty,0,string.Empty,0.00m,string.Empty,0,currencyCode,prepaidAmount,StringTable.ains(1114675178),0,string.Empty,0.00m,string.Empty,0,string.Empty,0.00m,string.Empty,0,string.Empty,0.00m,string.Empty,0,string.Empty,0.00m,string.Empty,0,code,StringTable.ains(1114674994),postDate,StringTable.ains(1114679482),note,Convert.ToString(progressiveEdit.EditValue),Convert.ToString(modeCombo.EditValue),Convert.ToDecimal(amountEdit.EditValue),JournalWriter3.SettingKeyFour,screenCode,ref writer);
                    // Execute runs every queued command. Only a result of 0 counts as success; any
                    // other value returns 1 with errorText as the message.
                    result=writer.Execute(out errorText);
                    // The writer is dropped after execution, and no later step reuses it.
                    writer=null;
                    if(result==0)
                    {
                        if(!suppressBrowserRefresh)
                        {
                            // The audit record is written only for interactive saves. It carries
                            // the new code and approvalReference.
                            NoOpHelper.WriteAudit(NoOpHelper.AuditAction.avr,screenCode,StringTable.ains(1115378889),string.Empty,code,NoOpHelper.AuditSource.avq,PermissionChecker.ChildSettings,AppSettings.LoggedInUserId,ValueConverter.GetMachineName(),AppSettings.OfficeCode,DateTime.Now,AppInfo.Title,Application.ProductVersion,approvalReference);
                        }
                        // previousStatus stores the combo's display text and documentNo the saved
                        // code. The next Edit save compares its type against this value and finds
                        // the header by this number.
                        previousStatus = accountCombo.Text;
                        documentNo=code;
                        if(!suppressBrowserRefresh)
                        {
                            // LoadEntry reloads the saved document into the form. This is skipped
                            // for unattended saves.
                            this.LoadEntry(code);
                        }
                        // message receives the success text before any year warning is appended.
                        // An unattended caller therefore never gets the warning, and an
                        // interactive dialog may show more text than message holds.
                        msg=string.Format(StringTable.ains(1114697822),code);
                        message=msg;
                        if(showMessage)
                        {
                            if(!suppressBrowserRefresh)
                            {
                                string extraMsg=appData.BuildYearWarning(postDate);
                                if(extraMsg!=string.Empty)
                                {
                                    msg+=extraMsg;
                                }
                            }
                            MessageBox.Show(msg,AppInfo.Title,MessageBoxButtons.OK,MessageBoxIcon.Information);
                        }
                        // After a successful insert the form moves to Modified, and ApplyMode
                        // updates the editors for that state.
                        mode=ValueConverter.EditMode.Modified;
                        this.ApplyMode();
                        // RefreshBrowsers runs here even when suppressBrowserRefresh is set. The
                        // Edit branch guards the same call.
                        this.RefreshBrowsers();
                        if(!suppressBrowserRefresh)
                        {
                            ValueConverter.ShowStatus(UiHelper.LocalizedText19);
                        }
                        result=0;
                    }
                    else
                    {
                       // An Execute result of -2 switches the form to Edit mode. Every failure, -2
                       // included, returns 1.
                       if(result==-2)
                       {
                           mode=ValueConverter.EditMode.Edit;
                       }
                       result=1;
                       message=errorText;
                       msg=string.Format(StringTable.ains(1115366870),code);
                       if(showMessage)
                       {
                        // ErrorReporter receives both the formatted failure text for the code and
                        // the writer's error text.
                        ErrorReporter.Show(msg,errorText);
                       }
                    }
                    break;
                case ValueConverter.EditMode.Edit: 
                    // In Edit mode the fixed code string that triggers ReadStoredCode on insert is
                    // refused outright. message is set, and the dialog and focus apply only to
                    // interactive saves.
                    if(codeEdit.Text.Trim().ToUpper()==StringTable.ains(1114698587))
                    {
                        msg=string.Format(StringTable.ains(1114697783),code);
                        message=msg;
                        if(!suppressBrowserRefresh)
                        {
                            MessageBox.Show(msg,AppInfo.Title,MessageBoxButtons.OK,MessageBoxIcon.Warning);
                            codeEdit.Focus();
                        }
                        return -1;
                    }
                    // The stored document must still exist under documentNo. A result of 0 means
                    // it is gone, so the form drops to View mode and nothing is written.
                    result=queryRunner.RecordExists(historyKey,StringTable.ains(1114679816),documentNo);
                    if(result==0)
                    {
                        msg=string.Format(StringTable.ains(1114697974),documentNo);
                        MessageBox.Show(msg,AppInfo.Title,MessageBoxButtons.OK,MessageBoxIcon.Warning);
                        mode=ValueConverter.EditMode.View;
                        this.ApplyMode();
                        return -1;
                    }
                    // Renaming is checked only when the editor's code differs from the stored
                    // number. The new code must be free in both the header table and the
                    // this.lineKey table.
                    if(!code.Equals(documentNo))
                    {
                        result=queryRunner.RecordExists(historyKey,StringTable.ains(1114679816),code);
                        if(result==1)
                        {
                         msg=string.Format(StringTable.ains(1114698582),code);
                         MessageBox.Show(msg,AppInfo.Title,MessageBoxButtons.OK,MessageBoxIcon.Warning);
                         codeEdit.Focus();
                         return -1;
                        }
                         result=queryRunner.RecordExists(this.lineKey,StringTable.ains(1114679816),code);
                        if(result==1)
                        {
                         msg=string.Format(StringTable.ains(1114698582),code);
                         MessageBox.Show(msg,AppInfo.Title,MessageBoxButtons.OK,MessageBoxIcon.Warning);
                         codeEdit.Focus();
                         return -1;
                        }
                        // When the grid has rows, a rename is refused: the editor is set back to
                        // documentNo and -1 is returned.
                        if(ValueConverter.HasRows(table))
                        {
                            msg=string.Format(StringTable.ains(1115378914),code);
                            MessageBox.Show(msg,AppInfo.Title,MessageBoxButtons.OK,MessageBoxIcon.Warning);
                            codeEdit.Focus();
                            codeEdit.Text=documentNo;
                            return -1;
                        }
                    } 
                    // Unlike insert, the posting date takes the editor's full date and time of
                    // day, with no local or database clock involved.
                    postDate=new DateTime(dateEdit.DateTime.Year,dateEdit.DateTime.Month,dateEdit.DateTime.Day,dateEdit.DateTime.Hour,dateEdit.DateTime.Minute,dateEdit.DateTime.Second);
                    // The period and rate checks repeat those of the New branch with this posting
                    // date, and they report in the same way.
                    if(ValueConverter.HasRows(table))
                    {
                        string dateMsg=appData.FindLaterDate(taxDetailTable,postDate);
                        if(dateMsg!=string.Empty)
                        {
                            msg=dateMsg;
                            message=msg;
                            if(showMessage)
                            {
                                MessageBox.Show(msg,AppInfo.Title,MessageBoxButtons.OK,MessageBoxIcon.Warning);
                            }
                            return -1;
                        }
                    }
                    msg=appData.BuildRateMessageByType(table,postDate,StringTable.ains(1114680292));
                    if(msg!=string.Empty)
                    {
                        message=msg;
                        if(showMessage)
                        {
                            MessageBox.Show(msg,AppInfo.Title,MessageBoxButtons.OK,MessageBoxIcon.Warning);
                        }
                        return -1;
                    }
                    // A new writer is opened with the opq action on the header table. Its where
                    // clause below targets documentNo, so the row is found by its stored number
                    // even when code differs.
                    writer=new RecordWriter3();
                    writer.Reset();
                    writer.Begin(RecordWriter3.BatchAction.opq,historyKey);
                    // The number column is set to code, which renames the header when a new number
                    // was accepted above.
                    writer.SetValue(StringTable.ains(1114679816),code);
                    writer.SetValue(StringTable.ains(1114686090),postDate);
                    writer.SetValue(StringTable.ains(1114682231),screenCode);
                    writer.SetValue(StringTable.ains(1115361941),accountCombo.EditValue);

                    writer.SetValue(StringTable.ains(1114698741),accountEdit.EditValue);
                    writer.SetValue(StringTable.ains(1114681173),modeCombo.EditValue);
                    writer.SetValue(StringTable.ains(1114698528),amountEdit.EditValue);
                    writer.SetValue(StringTable.ains(1114686122),noteEdit.EditValue.ToString());
                    writer.SetValue(StringTable.ains(1115372513),lineValueTotal);
                    writer.SetValue(StringTable.ains(1115372433),secondaryTotal);
                    writer.SetValue(StringTable.ains(1114645807),totalEdit.EditValue);
                    writer.SetValue(StringTable.ains(1114760759),commissionEdit.EditValue);
                    writer.SetValue(StringTable.ains(1115372422),chargeEdit.EditValue);
                    writer.SetValue(StringTable.ains(1115372470),prepaidEdit.EditValue);
                    // The currency editor value and the timestamp are set only for interactive
                    // saves. The currency goes to a different column key from the one used on
                    // insert.
                    if(!suppressBrowserRefresh)
                    {
                        writer.SetValue(StringTable.ains(1114698111),currencyEdit.EditValue);
                        writer.SetValue(StringTable.ains(1114681700),DateTime.Now);
                    }
                                       
                    // The update sets no value for the progressive editor, the user id or the
                    // machine name, which the insert wrote.
                    writer.SetValue(StringTable.ains(1115372455),commissionAccount);
                    writer.SetValue(StringTable.ains(1114919451),currencyCode);
                    writer.SetValue(StringTable.ains(1114914940),prepaidEdit.EditValue);
                    writer.SetValue(StringTable.ains(1115417890), calcBase); 
                    writer.SetValue(StringTable.ains(1115149258),discountRateEdit.EditValue);
                    writer.SetValue(StringTable.ains(1114887335),discountTypeEdit.EditValue);
                   
                    //个性化数据
                    if (!string.IsNullOrEmpty(costCenter))
                    {
                        writer.SetValue(StringTable.ains(1114773093), costCenter);
                    }
                    else
                    {
                        writer.SetValue(StringTable.ains(1114773093), null);
                    }

                    // approvalReference is added only when one was produced by the permission
                    // check at the start.
                    if (!string.IsNullOrEmpty(approvalReference))
                    {
                        writer.SetValue(StringTable.ains(1114698643), approvalReference);
                    }

                    // The where clause compares the number column with documentNo using a fixed
                    // operator string and an empty fourth argument.
                    writer.AddWhere(StringTable.ains(1114679816),StringTable.ains(1114673589),documentNo,string.Empty);
                    writer.EndCommand();
                    if(!suppressBrowserRefresh)
                    {
                        ValueConverter.SetProgress(20);
                    }                    
                    // The saved lines are read back through the writer, keyed on the stored number, to
                    // compare them with the grid. Any read error aborts the save with -1, and the
                    // queued statements are never committed.
                    string selectSql=StringTable.ains(1115378971);
                    System.Data.DataTable oldTable=null;
                    // The ops action with SetSql queues a read rather than a write. Run executes
                    // it at once and fills oldTable, while the header update stays queued.
                    writer.Begin(RecordWriter3.BatchAction.ops);
                    writer.SetSql(selectSql);
                    writer.SetValue(StringTable.ains(1114679816),documentNo);
                    if(writer.Run(ref oldTable)>0)
                    {
                        return -1;
                    }
                    // counter restarts so the deletion pass reports its own progress.
                    counter=0;
                    if(oldTable!=null)
                    {
                        // Each saved line whose line id no longer appears in the grid is reversed
                        // and deleted. For example, with saved lines L1, L2 and L3 and a grid
                        // holding L1 and L3, only L2 is removed.
                        foreach(System.Data.DataRow oldLine in oldTable.Rows)
                        {
                            lineId=ValueConverter.ToText(oldLine[StringTable.ains(1114679833)]);
                            if(ValueConverter.FindRowIndex(table,StringTable.ains(1114679833),lineId)==-1)
                            {
                                // oldRow is looked up again by lineId in oldTable, the same table
                                // being iterated. Its quantity and, in akn mode, its item and
                                // location are used below.
                                oldRow=ValueConverter.FindRow(oldTable,StringTable.ains(1114679833),lineId);
                                decimal oldQuantity=ValueConverter.ToDecimal(oldRow[StringTable.ains(1114698715)]);
                                string oldBaseCode = ValueConverter.ToText(oldLine[StringTable.ains(1114682231)]);
                              
                               string oldRef = ValueConverter.ToText(oldLine[StringTable.ains(1115303027)]);

                                // In ajk mode the stored quantity is posted unnegated, under
                                // previousStatus rather than the combo's current text. ure is then
                                // queued with the line id, the stored number and the item.
                                if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.ajk)
                                {
                                    priceCalculator.PostStockQuantity(ValueConverter.ToText(oldLine[StringTable.ains(1114663675)]),previousStatus,ValueConverter.ToText(oldLine[StringTable.ains(1114663655)]),ValueConverter.ToDecimal(oldLine[StringTable.ains(1114698715)]),ValueConverter.ToDecimal(oldLine[StringTable.ains(1114959212)]),oldBaseCode,true,ref writer);
                                    priceCalculator.ure(lineId,ValueConverter.ToText(oldLine[StringTable.ains(1114679816)]),ValueConverter.ToText(oldLine[StringTable.ains(1115346733)]),ValueConverter.ToText(oldLine[StringTable.ains(1114663675)]),ref writer);
                                }
                                else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.akn)
                                {
                                    // In akn mode urg receives the new code together with the old
                                    // line's reference, item, quantity and location, under
                                    // previousStatus.
                                    string oldItem = ValueConverter.ToText(oldRow[StringTable.ains(1114663675)]);
                                    string oldLocation = ValueConverter.ToText(oldRow[StringTable.ains(1114663655)]);
                                    priceCalculator.urg(lineId, code, oldRef, previousStatus, oldItem, oldQuantity, oldLocation, ref writer);
                                }
                                // The opr action with a where on the line id queues the delete of
                                // the saved detail row after its postings.
                                writer.Begin(RecordWriter3.BatchAction.opr,this.detailKey);
                                writer.AddWhere(StringTable.ains(1114679833),StringTable.ains(1114673589),lineId,string.Empty);
                                writer.EndCommand();
                                counter++;
                                if(!suppressBrowserRefresh)
                                {
                                    // Deletion progress passes the grid's row count, not the saved
                                    // row count, with the pair 20 and 20.
                                    ValueConverter.UpdateProgress(table.Rows.Count,counter,20,20);
                                }
                            }
                        }
                    }
                    
                    // The second pass runs only when the read returned a table. Each grid row is
                    // handled by comparing its state column with three fixed strings; any other
                    // value falls to the last branch.
                    if(oldTable!=null)
                    {
                        counter=0;
                        foreach(System.Data.DataRow line in table.Rows)
                        {
                            rowKey=ValueConverter.ToText(line[StringTable.ains(1114679833)]);
                            // Rows matching the first state string get a full detail update plus a
                            // reversal of the saved movement and a posting of the new one.
                            if(ValueConverter.ToText(line[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642200)))
                            {
                                // savedRow is the stored version of this line, found by its key.
                                // It supplies the previous item, location, quantity and cost for
                                // the reversal.
                                System.Data.DataRow savedRow=ValueConverter.FindRow(oldTable,StringTable.ains(1114679833),rowKey);
                                string remark=ValueConverter.ToText(line[StringTable.ains(1115372050)]);
                                string savedItem=ValueConverter.ToText(savedRow[StringTable.ains(1114663675)]);
                                string newItem=ValueConverter.ToText(line[StringTable.ains(1114663675)]);
                                prevLocation=ValueConverter.ToText(savedRow[StringTable.ains(1114663655)]);
                                currLocation=ValueConverter.ToText(line[StringTable.ains(1114663655)]);
                                prevQuantity=ValueConverter.ToDecimal(savedRow[StringTable.ains(1114698715)]);
                                currQuantity=ValueConverter.ToDecimal(line[StringTable.ains(1114698715)]);

                                string newBaseCode = ValueConverter.ToText(line[StringTable.ains(1114682231)]);
                                string newBatchFlag = ValueConverter.ToText(line[StringTable.ains(1114769599)]);
                                decimal savedCost=ValueConverter.ToDecimal(savedRow[StringTable.ains(1114959212)]);
                                newCost=ValueConverter.ToDecimal(line[StringTable.ains(1114959212)]);
                                // The update keeps rowKey as the row's key because it already
                                // holds the stored, code-prefixed key. The code column takes the
                                // possibly renamed code.
                                writer.Begin(RecordWriter3.BatchAction.opq,this.detailKey);
                                writer.SetValue(StringTable.ains(1114679833),rowKey);
                                writer.SetValue(StringTable.ains(1114679816),code);
                                writer.SetValue(StringTable.ains(1114698683),ValueConverter.ToInt(line[StringTable.ains(1114698683)]));
                                writer.SetValue(StringTable.ains(1114663675),ValueConverter.ToText(line[StringTable.ains(1114663675)]));
                                writer.SetValue(StringTable.ains(1114698715),ValueConverter.ToDecimal(line[StringTable.ains(1114698715)]));
                                writer.SetValue(StringTable.ains(1115372148),ValueConverter.ToDecimal(line[StringTable.ains(1115372148)]));
                                writer.SetValue(StringTable.ains(1114663655),ValueConverter.ToText(line[StringTable.ains(1114663655)]));
                                writer.SetValue(StringTable.ains(1114663786),ValueConverter.ToDecimal(line[StringTable.ains(1114663786)]));
                                writer.SetValue(StringTable.ains(1114760780),ValueConverter.ToDecimal(line[StringTable.ains(1114760780)]));
                                writer.SetValue(StringTable.ains(1114637804),ValueConverter.ToDecimal(line[StringTable.ains(1114637804)]));
                                writer.SetValue(StringTable.ains(1114760759),ValueConverter.ToDecimal(line[StringTable.ains(1114760759)]));
                                
                                writer.SetValue(StringTable.ains(1114681700),DateTime.Now);
                                writer.SetValue(StringTable.ains(1115372050),ValueConverter.ToText(line[StringTable.ains(1115372050)]));
                                writer.SetValue(StringTable.ains(1115415788),ValueConverter.ToText(line[StringTable.ains(1115415788)]));
                                writer.SetValue(StringTable.ains(1115346733),ValueConverter.ToText(line[StringTable.ains(1115346733)]));
                                writer.SetValue(StringTable.ains(1115303027), ValueConverter.ToText(line[StringTable.ains(1115303027)]));
                                writer.SetValue(StringTable.ains(1114959212),newCost);
                                writer.SetValue(StringTable.ains(1114887458),ValueConverter.FromDbNull(line[StringTable.ains(1114887458)]));
                                writer.SetValue(StringTable.ains(1114771203),ValueConverter.ToText(line[StringTable.ains(1114771203)]));

                                //个性化数据
                                if (!string.IsNullOrEmpty(ValueConverter.ToText(line[StringTable.ains(1114887174)])))
                                {
                                    writer.SetValue(StringTable.ains(1114773093), ValueConverter.ToText(line[StringTable.ains(1114887174)]));
                                }
                                else
                                {
                                    writer.SetValue(StringTable.ains(1114773093), null);
                                }

                                // The where clause matches the detail row by rowKey, so only this
                                // line is updated.
                                writer.AddWhere(StringTable.ains(1114679833),StringTable.ains(1114673589),rowKey,string.Empty);
                                writer.EndCommand();
                                if(AppSettings.DocumentPostingMode==AppSettings.PostingMode.ajk)
                                {
                                    // ReverseAndPostMovement receives the saved item, type,
                                    // location, quantity and cost, then the new type, location,
                                    // negated quantity and cost. For example, a saved quantity of
                                    // 5 edited to 3 passes 5 and -3.
                                    priceCalculator.ReverseAndPostMovement(savedItem,previousStatus,prevLocation,prevQuantity,savedCost,accountCombo.Text,currLocation,currQuantity*-1,newCost,newBaseCode,true,ref writer);
                                    if(newBatchFlag.Equals(StringTable.ains(1114674954)))
                                    {
                                        // As on insert, urd is queued only when the row's flag
                                        // equals the fixed table string. It uses the new values
                                        // and newCost.
                                        priceCalculator.urd(rowKey,code,ValueConverter.ToText(line[StringTable.ains(1115346733)]),screenCode,accountCombo.EditValue.ToString(),ValueConverter.ToText(line[StringTable.ains(1114663675)]),ValueConverter.ToDecimal(line[StringTable.ains(1114698715)]),ValueConverter.ToText(line[StringTable.ains(1114663655)]),newCost,ref writer);
                                    }
                                }
                                else if(AppSettings.DocumentPostingMode==AppSettings.PostingMode.akn)
                                {
                                    // In akn mode this urd overload receives both the previous
                                    // quantity and location and the current ones, together with
                                    // previousStatus and the current type.
                                    priceCalculator.urd(rowKey, code, ValueConverter.ToText(line[StringTable.ains(1115303027)]),newItem, previousStatus, prevQuantity, prevLocation, accountCombo.EditValue.ToString(), currQuantity, currLocation, ref writer);

                                }
                            }
                            else if(ValueConverter.ToText(line[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
                            {        
                                newLineKey=code+ValueConverter.ToText(line[StringTable.ains(1114679833)]);
                                string remark=ValueConverter.ToText(line[StringTable.ains(1115372050)]);
                                string item=ValueConverter.ToText(line[StringTable.ains(1114663675)]);
                                string location=ValueConverter.ToText(line[StringTable.ains(1114663655)]);
                                decimal quantity=ValueConverter.ToDecimal(line[StringTable.ains(1114698715)]);
                                string lineBase = ValueConverter.ToText(line[StringTable.ains(1114682231)]);
                                string flag = ValueConverter.ToText(line[StringTable.ains(1114769599)]);
                                addedCost=ValueConverter.ToDecimal(line[StringTable.ains(1114959212)]);
                                writer.Begin(RecordWriter3.BatchAction.opt,this.detailKey);
                                writer.SetValue(StringTable.ains(1114679833),newLineKey);
                                writer.SetValue(StringTable.ains(1114698683),ValueConverter.ToInt(line[StringTable.ains(1114698683)]));
                                writer.SetValue(StringTable.ains(1114679816),code);
                                writer.SetValue(StringTable.ains(1114663675),ValueConverter.ToText(line[StringTable.ains(1114663675)]));
                                writer.SetValue(StringTable.ains(1114698715),ValueConverter.ToDecimal(line[StringTable.ains(1114698715)]));
                                writer.SetValue(StringTable.ains(1115372148),ValueConverter.ToDecimal(line[StringTable.ains(1115372148)]));
                                writer.SetValue(StringTable.ains(1114663655),ValueConverter.ToText(line[StringTable.ains(1114663655)]));
                                writer.SetValue(StringTable.ains(1114663786),ValueConverter.ToDecimal(line[StringTable.ains(1114663786)]));
                                writer.SetValue(StringTable.ains(1114760780),ValueConverter.ToDecimal(line[StringTable.ains(1114760780)]));
                                writer.SetValue(StringTable.ains(1114637804),ValueConverter.ToDecimal(line[StringTable.ains(1114637804)]));
                                writer.SetValue(StringTable.ains(1114760759),ValueConverter.ToDecimal(line[StringTable.ains(1114760759)]));
                                
                                writer.SetValue(StringTable.ains(1114681700),DateTime.Now);
                                writer.SetValue(StringTable.ains(1115372050),ValueConverter.ToText(line[StringTable.ains(1115372050)]));
                                writer.SetValue(StringTable.ains(1115415788),ValueConverter.ToText(line[StringTable.ains(1115415788)]));
                                writer.SetValue(StringTable.ains(1115346733),ValueConverter.ToText(line[StringTable.ains(1115346733)]));
                                writer.SetValue(StringTable.ains(1115303027), ValueConverter.ToText(line[StringTable.ains(1115303027)]));
                                writer.SetValue(StringTable.ains(1114959212),addedCost);
                                writer.SetValue(StringTable.ains(1114887458),ValueConverter.FromDbNull(line[StringTable.ains(1114887458)]));
                                writer.SetValue(StringTable.ains(1114771203),ValueConverter.ToText(line[StringTable.ains(1114771203)]));

                                //个性化数据
                                if (!string.IsNullOrEmpty(ValueConverter.ToText(line[StringTable.ains(1114887174)])))
                                {
                                    writer.SetValue(StringTable.ains(1114773093), ValueConverter.ToText(line[StringTable.ains(1114887174)]));
                                }
                                else
                                {
                                    writer.SetValue(StringTable.ains(1114773093), null);
                                }

                                writer.EndCommand();

                                // Postings for the added line follow the New branch: a negated
                                // quantity in ajk mode, with urd when the flag matches, or urf
                                // with the unnegated quantity in akn mode.
                                if(AppSettings.DocumentPostingMode==AppSettings.PostingMode.ajk)
                                {
                                   priceCalculator.PostStockQuantity(ValueConverter.ToText(line[StringTable.ains(1114663675)]),accountCombo.Text,ValueConverter.ToText(line[StringTable.ains(1114663655)]),ValueConverter.ToDecimal(line[StringTable.ains(1114698715)])*-1,ValueConverter.ToDecimal(line[StringTable.ains(1114959212)]),lineBase,true,ref writer);
                                    if(flag.Equals(StringTable.ains(1114674954)))
                                    {
                                        priceCalculator.urd(newLineKey,code,ValueConverter.ToText(line[StringTable.ains(1115346733)]),screenCode,accountCombo.EditValue.ToString(),ValueConverter.ToText(line[StringTable.ains(1114663675)]),ValueConverter.ToDecimal(line[StringTable.ains(1114698715)]),ValueConverter.ToText(line[StringTable.ains(1114663655)]),addedCost,ref writer);
                                    }
                                }
                                else if(AppSettings.DocumentPostingMode==AppSettings.PostingMode.akn)
                                {
                                    priceCalculator.urf(newLineKey,code,ValueConverter.ToText(line[StringTable.ains(1115303027)]),accountCombo.Text,item,ValueConverter.ToDecimal(line[StringTable.ains(1114698715)]),location,ref writer);
                                }
                            }
                            else if (ValueConverter.ToText(line[StringTable.ains(1114638846)]).Equals(StringTable.ains(1115302977)))
                            {

                                string item = ValueConverter.ToText(line[StringTable.ains(1114663675)]);
                                string location = ValueConverter.ToText(line[StringTable.ains(1114663655)]);
                                decimal quantity = ValueConverter.ToDecimal(line[StringTable.ains(1114698715)]);
                                decimal cost = ValueConverter.ToDecimal(line[StringTable.ains(1114959212)]);

                                // This local detailKey holds the row's line id. Inside this block
                                // it hides the field of the same name that serves as the detail
                                // table key elsewhere.
                                string detailKey = ValueConverter.ToText(line[StringTable.ains(1114679833)]);
                                
                                string lineBase = ValueConverter.ToText(line[StringTable.ains(1114682231)]);
                                string flag = ValueConverter.ToText(line[StringTable.ains(1114769599)]);
                                if (flag.Equals(StringTable.ains(1114674954)))
                                {
                                    priceCalculator.urd(detailKey, code, ValueConverter.ToText(line[StringTable.ains(1115346733)]), screenCode, accountCombo.EditValue.ToString(), item, quantity, location, cost, ref writer);
                                }
                            }
                            else
                            {
                                // All other rows keep their stored values apart from the one
                                // integer column updated below. savedLine supplies the previous
                                // values in case the type changed.
                                System.Data.DataRow savedLine=ValueConverter.FindRow(oldTable,StringTable.ains(1114679833),rowKey);
                                string remark=ValueConverter.ToText(line[StringTable.ains(1115372050)]);
                                string savedItem=ValueConverter.ToText(savedLine[StringTable.ains(1114663675)]);
                                string newItem=ValueConverter.ToText(line[StringTable.ains(1114663675)]);
                                string savedLocation=ValueConverter.ToText(savedLine[StringTable.ains(1114663655)]);
                                string newLocation=ValueConverter.ToText(line[StringTable.ains(1114663655)]);
                                decimal savedQuantity=ValueConverter.ToDecimal(savedLine[StringTable.ains(1114698715)]);
                                decimal newQuantity=ValueConverter.ToDecimal(line[StringTable.ains(1114698715)]);
                                string newBaseCode = ValueConverter.ToText(line[StringTable.ains(1114682231)]);
                                decimal savedCost=ValueConverter.ToDecimal(savedLine[StringTable.ains(1114959212)]);
                                decimal currentCost=ValueConverter.ToDecimal(line[StringTable.ains(1114959212)]);
                                if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.ajk)
                                {
                                    // In ajk mode a row whose own values are unchanged is still
                                    // moved when the document type differs from previousStatus.
                                    // Its saved movement is reversed and reposted under the
                                    // combo's current text.
                                    if (!previousStatus.Equals(accountCombo.Text))
                                    {
                                        priceCalculator.ReverseAndPostMovement(savedItem, previousStatus, savedLocation, savedQuantity, savedCost, accountCombo.Text, newLocation, newQuantity * -1, currentCost, newBaseCode, true, ref writer);
                                    }
                                }
                                // Only the key and the integer column are set, matched by rowKey,
                                // so this row's other stored values are left as they were.
                                writer.Begin(RecordWriter3.BatchAction.opq,this.detailKey);
                                writer.SetValue(StringTable.ains(1114679833),rowKey);
                                writer.SetValue(StringTable.ains(1114698683),ValueConverter.ToInt(line[StringTable.ains(1114698683)]));
                                writer.AddWhere(StringTable.ains(1114679833),StringTable.ains(1114673589),rowKey,string.Empty);
                                writer.EndCommand();
                            }
                            counter++;
                            if(!suppressBrowserRefresh)
                            {
                                // Update progress passes the grid's row count, the counter and the
                                // pair 20 and 80, as on insert.
                                ValueConverter.UpdateProgress(table.Rows.Count,counter,20,80);
                            }
                        }
                    }
                    oldTable=null;
                    // If the number changed, BuildUpdateCommand is queued here, after all line
                    // commands, as in the New branch.
                    if(!documentNo.Equals(code))
                    {
                        cacheStore.BuildUpdateCommand(documentNo,code,ref writer);
                    }
                    PostDetailLines(ref writer);
                    PostBalanceDifferences(ref writer);
                    // WriteHeader is called with documentNo, which still holds the stored number
                    // at this point because it is only updated after a successful Execute. The New
                    // branch does not make this call.
                    journalWriter.WriteHeader(documentNo,ref writer);
                    
                    // As on insert, the commission passed to the journal is zeroed when both
                    // fixed-string conditions match.
                    if (discountTypeEdit.Text.Equals(StringTable.ains(1115022791)) && AppSettings.PostingDiscountMode.Equals(StringTable.ains(1114669486)))
                    {
                        commissionAmount = 0.00m;
                    }
                    noteText = string.Empty;
                    noteText = noteEdit.Text;

                    if (AppSettings.aooo == AppSettings.DisplayMode.aok)  
                    {
                        PostAmountLines(ref writer, noteText, StringTable.ains(1115371640), StringTable.ains(1114675130), postDate);
                    }
                    else
                    {
                        PostAmountLines(ref writer, noteText, StringTable.ains(1114680627), StringTable.ains(1114675130), postDate);
                    }

                    // The journal call matches the New branch apart from the note variable. It
                    // uses code and this branch's posting date.
                    journalWriter.WriteEntryLinesByMode(string.Empty,0.00m,string.Empty,ref currentStep,commissionAccount,commissionAmount,StringTable.ains(1114675130),0,feeAccount,feeAmount,StringTable.ains(1114675178),0,calcBase,contraAccount,StringTable.ains(1114675130),0,string.Empty,0.00m,string.Empty,0,string.Empty,0.00m,string.Empty,0,currencyCode,prepaidAmount,StringTable.ains(1114675178),0,string.Empty,0.00m,string.Empty,0,string.Empty,0.00m,string.Empty,0,string.Empty,0.00m,string.Empty,0,string.Empty,0.00m,string.Empty,0,code,StringTable.ains(1114674994),postDate,StringTable.ains(1114679482),noteText,Convert.ToString(progressiveEdit.EditValue),Convert.ToString(modeCombo.EditValue),Convert.ToDecimal(amountEdit.EditValue),JournalWriter3.SettingKeyFour,screenCode,ref writer);

                    result=writer.Execute(out errorText);
                    writer=null;
                    // currentStep is reset to 0 after execution, whatever the result. The New
                    // branch leaves it as the journal call set it.
                    currentStep=0;
                    if(result==0)
                    {
                        if(!suppressBrowserRefresh)
                        {
                            // The audit record for an update uses a different fixed action string
                            // and source value from the insert audit.
                            NoOpHelper.WriteAudit(NoOpHelper.AuditAction.avr,screenCode,StringTable.ains(1115378198),string.Empty,code,NoOpHelper.AuditSource.avs,PermissionChecker.ChildSettings,AppSettings.LoggedInUserId,ValueConverter.GetMachineName(),AppSettings.OfficeCode,DateTime.Now,AppInfo.Title,Application.ProductVersion,approvalReference);
                        }
                        result=0;
                        // previousStatus and documentNo are refreshed only on success, so a failed
                        // save keeps comparing against the last stored state.
                        previousStatus=accountCombo.Text;
                        documentNo=code;
                        if(!suppressBrowserRefresh)
                        {
                            this.LoadEntry(code);
                        }
                        // As on insert, message holds the success text without the year warning
                        // that may be added to the dialog.
                        msg=string.Format(StringTable.ains(1114697822),code);
                        message=msg;
                        if(showMessage)
                        {
                            if(!suppressBrowserRefresh)
                            {
                                string extraMsg=appData.BuildYearWarning(postDate);
                                if(extraMsg!=string.Empty)
                                {
                                    msg+=extraMsg;
                                }
                            }
                            MessageBox.Show(msg,AppInfo.Title,MessageBoxButtons.OK,MessageBoxIcon.Information);
                        }
                        // A successful update also leaves the form in Modified mode. Here
                        // RefreshBrowsers, the status text and the final progress of 100 run only
                        // for interactive saves.
                        mode=ValueConverter.EditMode.Modified;
                        this.ApplyMode();
                        if(!suppressBrowserRefresh)
                        {
                            this.RefreshBrowsers();
                        }
                        if(!suppressBrowserRefresh)
                        {
                            ValueConverter.ShowStatus(UiHelper.LocalizedText19);
                        }
                        if(!suppressBrowserRefresh)
                        {
                            ValueConverter.SetProgress(100);
                        }
                    }
                    else
                    {
                        // An update failure returns 1 with the writer's error text in message.
                        // Unlike the New branch, a -2 result does not change the mode.
                        result=1;
                        msg=string.Format(StringTable.ains(1115366870),code);
                        message=errorText;
                        if(showMessage)
                        {
                            ErrorReporter.Show(msg,errorText);
                        }
                    }
                    break;
                // Any mode other than New or Edit writes nothing and returns -1.
                default:
                    result=-1;
                    break;
            }
            // result is 0 after a successful Execute, 1 after a failed Execute, or -1 from the
            // default case. The earlier checks return -1 directly.
            return result;
        }
    }
