/*
 * Routes one workflow operation, chosen by its workflow id, to a matching form and returns that
 * form's status code and message. Each branch builds the form and runs a preparation call. It then
 * makes a second call that yields the status and writes the message into the out parameter, and
 * closes and disposes the form before returning. The first three branches return early only on a
 * nonzero status. Ids that match no branch get -1 and a default message.
 */
using System;

sealed class OperationRunner
{
    #region public methode
    /// <summary>
    /// pMsg is assigned before any branch runs, so it holds a value on every return path. wflowid
    /// must not be null, since every check calls Equals on it. business and flowname are only
    /// dereferenced in the branches that compare them, so they may be null elsewhere.
    /// </summary>
    public static int ExecuteOperation(string sccode, string spara, string wflowid, string business, string flowname, out string pMsg)
    {
        // -1 is the result for an unrecognized workflow id. It stays unless a matched branch or
        // the skip keys overwrite it.
        int iRet = -1;

        // Default message for unmatched ids. Each matched branch replaces it through its out
        // argument.
        pMsg = StringTable.Get(1115508879);
        // This opens an if/else-if chain of three branches. Unlike the later independent checks, a
        // zero status here does not return, so control goes on through the remaining checks
        // instead of leaving the method.
        if (wflowid.Equals(StringTable.Get(1114639127)))
        {
            // Only this branch and the voucher branch build their form without sccode and wflowid.
            // Here the document is opened from spara alone.
            LedgerForm ledgerForm = new LedgerForm();
            ledgerForm.OpenDocument(spara);
            iRet = ledgerForm.PostSilently(out pMsg);
            ledgerForm.Close();
            ledgerForm.Dispose();
            // An empty message from posting is swapped for a fixed table text. The swap happens
            // before the status test, so it applies whether posting succeeded or failed.
            if (pMsg.Equals(string.Empty))
            {
                pMsg = StringTable.Get(1114678098);
            }
            if (iRet != 0)
            {
                return iRet;
            }
        }
        else if (wflowid.Equals(DocumentTypes.DetailEdit))
        {
            // The preparation call runs before the status call. The form is closed and disposed
            // only after iRet and pMsg have been captured.
            DetailEditForm detailEditForm = new DetailEditForm(sccode, wflowid);
            detailEditForm.RefreshData2();
            iRet = detailEditForm.RefreshDataWithStatus(out pMsg);
            detailEditForm.Close();
            detailEditForm.Dispose();
            if (iRet != 0)
            {
                return iRet;
            }
        }
        else if (wflowid.Equals(DocumentTypes.Accrual))
        {
            // business chooses between two forms for the accrual id. The same table text is the
            // selector in the billing branch, while the document-edit 5 branch compares it against
            // flowname instead.
            if (business.Equals(StringTable.Get(1114674242)))
            {
                AccrualForm2 accrualForm = new AccrualForm2(sccode, wflowid);
                accrualForm.ReloadWithoutPrompt();
                iRet = accrualForm.ReloadWithStatus(out pMsg);
                accrualForm.Close();
                accrualForm.Dispose();
            }
            else
            {
                DocumentEditorForm documentEditorForm = new DocumentEditorForm(sccode, wflowid);
                documentEditorForm.ReloadAll();
                iRet = documentEditorForm.LoadWithStatus(out pMsg);
                documentEditorForm.Close();
                documentEditorForm.Dispose();
            }
            // Status from whichever accrual form ran. Zero continues to the later checks, like the
            // two branches above.
            if (iRet != 0)
            {
                return iRet;
            }
        }
        // From here on each check is a separate if. This id is therefore tested even after one of
        // the chain's branches finished with status 0, and this branch still returns only on a
        // nonzero status.
        if (wflowid.Equals(DocumentTypes.DocumentEdit2))
        {
            DocumentEditForm2 documentEditForm2 = new DocumentEditForm2(sccode, wflowid);
            documentEditForm2.Refresh();
            iRet = documentEditForm2.RefreshWithResult(out pMsg);
            documentEditForm2.Close();
            documentEditForm2.Dispose();
            if (iRet != 0)
            {
                return iRet;
            }
        }
        // From this branch onward, every matched branch returns its status directly, zero
        // included.
        if (wflowid.Equals(DocumentTypes.ItemEntry))
        {
            ItemEntryForm itemEntryForm = new ItemEntryForm(sccode, wflowid);
            itemEntryForm.ReloadAll();
            iRet = itemEntryForm.TryLoad(out pMsg);
            itemEntryForm.Close();
            itemEntryForm.Dispose();
            return iRet;
        }
        // Two ids share one form. The matched id itself is still passed to the constructor.
        if (wflowid.Equals(DocumentTypes.DocumentEdit6A) || wflowid.Equals(DocumentTypes.DocumentEdit6B))
        {
            DocumentEditForm6 documentEditForm6 = new DocumentEditForm6(sccode, wflowid);
            documentEditForm6.PrepareNewRecord();
            iRet = documentEditForm6.EditRecord(out pMsg);
            documentEditForm6.Close();
            documentEditForm6.Dispose();
            return iRet;
        }
        if (wflowid.Equals(DocumentTypes.DocumentEdit5A)
            || wflowid.Equals(DocumentTypes.DocumentEdit5B))
        {
            // When flowname equals the selector text, form 7 handles the id and returns before
            // form 5 is built. Otherwise form 5 runs.
            if (flowname.Equals(StringTable.Get(1114674242)))
            {
                DocumentEditForm7 documentEditForm7 = new DocumentEditForm7(sccode, wflowid);
                documentEditForm7.ApplyReadOnly();
                iRet = documentEditForm7.ApplyStateWithResult(out pMsg);
                documentEditForm7.Close();
                documentEditForm7.Dispose();
                return iRet;
            }
            DocumentEditForm5 documentEditForm5 = new DocumentEditForm5(sccode, wflowid);
            documentEditForm5.ShowReadOnly();
            iRet = documentEditForm5.SaveDocument(out pMsg);
            documentEditForm5.Close();
            documentEditForm5.Dispose();
            return iRet;
        }
        if (wflowid.Equals(DocumentTypes.BillingA)
            || wflowid.Equals(DocumentTypes.BillingB))
        {
            // business picks the billing form over the invoice form. Both paths end at the single
            // return below.
            if (business.Equals(StringTable.Get(1114674242)))
            {
                BillingForm billingForm = new BillingForm(sccode, wflowid);
                billingForm.ForceReload();
                iRet = billingForm.SaveRecord(out pMsg);
                billingForm.Close();
                billingForm.Dispose();
            }
            else
            {
                InvoiceForm invoiceForm = new InvoiceForm(sccode, wflowid);
                invoiceForm.ReloadForm();
                iRet = invoiceForm.BeginEditing(out pMsg);
                invoiceForm.Close();
                invoiceForm.Dispose();
            }
            return iRet;
        }
        if (wflowid.Equals(DocumentTypes.CalculationA) || wflowid.Equals(DocumentTypes.CalculationB))
        {
            // The count-returning load's value becomes the status code unchanged, so its sign and
            // size go straight back to the caller.
            CalculationForm calculationForm = new CalculationForm(sccode, wflowid);
            calculationForm.LoadAllRecords();
            iRet = calculationForm.LoadRecordsReturningCount(out pMsg);
            calculationForm.Close();
            calculationForm.Dispose();
            return iRet;
        }
        // Uses the same form as CalculationA and CalculationB, but runs LoadAndReleaseTables instead
        // of LoadRecordsReturningCount.
        if (wflowid.Equals(DocumentTypes.CalculationC))
        {
            CalculationForm calculationForm = new CalculationForm(sccode, wflowid);
            calculationForm.LoadAllRecords();
            iRet = calculationForm.LoadAndReleaseTables(out pMsg);
            calculationForm.Close();
            calculationForm.Dispose();
            return iRet;
        }
        if (wflowid.Equals(DocumentTypes.EntryEdit5))
        {
            EntryEditForm5 entryEditForm5 = new EntryEditForm5(sccode, wflowid);
            entryEditForm5.PrepareNew();
            iRet = entryEditForm5.Refresh(out pMsg);
            entryEditForm5.Close();
            entryEditForm5.Dispose();
            return iRet;
        }
        if (wflowid.Equals(DocumentTypes.DateFilter))
        {
            DateFilterForm dateFilterForm = new DateFilterForm(sccode, wflowid);
            dateFilterForm.ReloadWithFlags();
            iRet = dateFilterForm.StartEditing(out pMsg);
            dateFilterForm.Close();
            dateFilterForm.Dispose();
            return iRet;
        }
        if (wflowid.Equals(DocumentTypes.EntryEditor4))
        {
            EntryEditorForm4 entryEditorForm4 = new EntryEditorForm4(sccode, wflowid);
            entryEditorForm4.RefreshLocked();
            iRet = entryEditorForm4.RefreshForSave(out pMsg);
            entryEditorForm4.Close();
            entryEditorForm4.Dispose();
            return iRet;
        }
        if (wflowid.Equals(DocumentTypes.DocumentEntry2A) || wflowid.Equals(DocumentTypes.DocumentEntry2B))
        {
            DocumentEntryForm2 documentEntryForm2 = new DocumentEntryForm2(sccode, wflowid);
            documentEntryForm2.Reload();
            iRet = documentEntryForm2.SaveDocument(out pMsg);
            documentEntryForm2.Close();
            documentEntryForm2.Dispose();
            return iRet;
        }
        if (wflowid.Equals(DocumentTypes.TransactionEntryA) || wflowid.Equals(DocumentTypes.TransactionEntryB))
        {
            TransactionEntryForm transactionEntryForm = new TransactionEntryForm(sccode, wflowid);
            transactionEntryForm.ReloadSilently();
            iRet = transactionEntryForm.SaveSilently(out pMsg);
            transactionEntryForm.Close();
            transactionEntryForm.Dispose();
            return iRet;
        }
        // The voucher form takes no constructor arguments. It receives both sccode and spara in
        // the load call, and like the ledger branch it relies on spara.
        if (wflowid.Equals(DocumentTypes.Voucher))
        {
            VoucherEntryForm voucherEntryForm = new VoucherEntryForm();
            voucherEntryForm.LoadBatchVoucher(sccode, spara);
            iRet = voucherEntryForm.PostVouchers(out pMsg);
            voucherEntryForm.Close();
            voucherEntryForm.Dispose();
            return iRet;
        }
        if (wflowid.Equals(DocumentTypes.CommissionA) || wflowid.Equals(DocumentTypes.CommissionB))
        {
            CommissionForm commissionForm = new CommissionForm(sccode, wflowid);
            commissionForm.ReloadAndMark();
            iRet = commissionForm.StartSearch(out pMsg);
            commissionForm.Close();
            commissionForm.Dispose();
            return iRet;
        }
        if (wflowid.Equals(DocumentTypes.EntryEditA)
            || wflowid.Equals(DocumentTypes.EntryEditB))
        {
            EntryEditForm entryEditForm = new EntryEditForm(sccode, wflowid);
            entryEditForm.ReloadAsNew();
            iRet = entryEditForm.ReloadWithResult(out pMsg);
            entryEditForm.Close();
            entryEditForm.Dispose();
            return iRet;
        }
        // Three key-group ids map to one viewer form, which is opened and then asked for its open
        // result.
        if (wflowid.Equals(DocumentTypes.KeyGroupA) ||
   wflowid.Equals(DocumentTypes.KeyGroupC) ||
      wflowid.Equals(DocumentTypes.KeyGroupB))
        {
            EntryEditorForm2 entryEditorForm2 = new EntryEditorForm2(sccode, wflowid);
            entryEditorForm2.OpenForViewing();
            iRet = entryEditorForm2.GetOpenResult(out pMsg);
            entryEditorForm2.Close();
            entryEditorForm2.Dispose();
            return iRet;
        }
        // Skip keys reach no form. They report success as 0 with an empty message, overriding the
        // -1 and the default message.
        if (wflowid.Equals(ActionKeys.SkipA) || wflowid.Equals(ActionKeys.SkipB))
        {
            iRet = 0;
            pMsg = string.Empty;
        }
        // This return is reached by skip keys, by unmatched ids with -1, and by the first chain's
        // branches when their status was zero and no later check matched.
        return iRet;
    }
    #endregion
}
