/*
 * Opens the modal screen that belongs to a menu selection. OpenItem turns the menu key into an
 * action key through DocumentTypes, then walks a single else-if chain. In each branch a license
 * flag or a permission check decides whether to go on. Most branches also stop on a non-empty
 * duplicate message from the data service. Each branch then builds its form, styles it through
 * PrepareDialog and shows it modally. Three branches choose between two forms from a value the
 * data service returns. Four trailing branches only show an information message, and a key that
 * matches nothing does nothing.
 */
using System.Drawing;
using System.Windows.Forms;


internal sealed class ActionDispatcher
{
    /// <summary>
    /// Runs the whole open sequence for one menu selection and returns only after the chosen dialog
    /// closes, because every form is shown with ShowDialog. Each exit is either a failed permission
    /// check, a duplicate message shown as an error, or the dialog closing. In no case is a result
    /// handed back to the caller.
    /// </summary>
    public static void OpenItem (string moduleId, string menuKey)
    {
        // The checker and data service are created on every call and shared by whichever branch
        // runs. Each branch makes at most one permission check and one duplicate lookup through
        // them.
        PermissionChecker permissionChecker = new PermissionChecker();
        AppDataService dataService = new AppDataService(ConfigValues.Session);
        // The action key picks the branch. menuKey is still passed unchanged to every form
        // constructor, and the Sales branch and the last four branches test menuKey itself.
        string actionKey = DocumentTypes.GetActionKey(menuKey);
        // This holds the duplicate-check result. Each branch that uses it overwrites it before
        // reading it, so the starting value is never what gets tested.
        string message = string.Empty;
        // Each ActionKeys constant is tested with Equals on the constant, so a null actionKey just
        // fails every test and falls through to the menuKey comparisons at the end.
        if (ActionKeys.SystemBasic.Equals(actionKey))
        {
            // The pattern in most branches: when the branch's license flag is set, the permission
            // check is skipped entirely. Only without that license must the user pass
            // CheckPermission for the branch's own permission entry at View level.
            if (AppSettings.StandardLicense == false)
            {
                if (permissionChecker.CheckPermission(StringTable.GetString(1115470297), PermissionChecker.AccessLevel.View, true) == false)
                {
                    return;
                }
            }
            // The duplicate check gets the module, one of four StringTable entries chosen per
            // branch, today's date and the child settings. Any non-empty text it returns is shown
            // as an error, and the form is not opened.
            message = dataService.GetDuplicateMessage(moduleId, StringTable.GetString(1114951764), ValueConverter.GetCurrentDate(), PermissionChecker.ChildSettings);
            if (message != string.Empty)
            {
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // This is the only form that gets no Name before it is shown. Every other branch sets
            // Name from a StringTable entry.
            Form detailEditForm = new DetailEditForm(moduleId, menuKey);
            // PrepareDialog must run before ShowDialog, because StartPosition and the initial
            // window state only take effect when the form is first shown.
            PrepareDialog (detailEditForm);
            detailEditForm.ShowDialog();
        }
        else if (ActionKeys.SystemAdvanced.Equals(actionKey))
        {
            if (AppSettings.StandardLicense == false)
            {
                if (permissionChecker.CheckPermission(StringTable.GetString(1115474719), PermissionChecker.AccessLevel.View, true) == false)
                {
                    return;
                }
            }
            message = dataService.GetDuplicateMessage(moduleId, StringTable.GetString(1114951764), ValueConverter.GetCurrentDate(), PermissionChecker.ChildSettings);
            if (message != string.Empty)
            {
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The first code the data service returns for this module and entry decides which form
            // opens. A match with this StringTable entry opens AccrualForm2; anything else opens
            // DocumentEditorForm. The same entry is the comparison target in the SetupGroup and
            // Finance branches.
            if (dataService.GetFirstCodeFor(moduleId, StringTable.GetString(1114951764)).Equals(StringTable.GetString(1114674242)))
            {
                // Both forms in this branch get the same Name entry, so whichever opens carries
                // the same form name.
                AccrualForm2 accrualForm = new AccrualForm2(moduleId, menuKey);
                accrualForm.Name = StringTable.GetString(1115479881);
                PrepareDialog(accrualForm);
                accrualForm.ShowDialog();
                return;
            }
            DocumentEditorForm documentEditorForm = new DocumentEditorForm(moduleId, menuKey);
            documentEditorForm.Name = StringTable.GetString(1115479881);
            PrepareDialog(documentEditorForm);
            documentEditorForm.ShowDialog();
            return;
        }
        else if (ActionKeys.UserManagement.Equals(actionKey))
        {
            // From here through Printer, and again in DayEnd and CloseCounter, the ProLicense flag
            // is the one that lets the permission check be skipped.
            if (AppSettings.ProLicense == false)
            {
                if (permissionChecker.CheckPermission(StringTable.GetString(1115425490), PermissionChecker.AccessLevel.View, true) == false)
                {
                    return;
                }
            }
            // UserManagement, GroupManagement, SetupGroup, LockClient, Warehouse, Category and
            // StockOut all check duplicates against this same entry. The System branches, Currency
            // and StockIn use the other one shown above.
            message = dataService.GetDuplicateMessage(moduleId, StringTable.GetString(1114743747), ValueConverter.GetCurrentDate(), PermissionChecker.ChildSettings);
            if (message != string.Empty)
            {
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DocumentEditForm6 documentEditForm6 = new DocumentEditForm6(moduleId, menuKey);
            documentEditForm6.Name = StringTable.GetString(1115438327);
            PrepareDialog (documentEditForm6);
            documentEditForm6.ShowDialog();
            return;
        }
        else if (ActionKeys.GroupManagement.Equals(actionKey))
        {
            if (AppSettings.ProLicense == false)
            {
                if (permissionChecker.CheckPermission(StringTable.GetString(1115425486), PermissionChecker.AccessLevel.View, true) == false)
                {
                    return;
                }
            }
            message = dataService.GetDuplicateMessage(moduleId, StringTable.GetString(1114743747), ValueConverter.GetCurrentDate(), PermissionChecker.ChildSettings);
            if (message != string.Empty)
            {
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            CalculationForm calculationForm = new CalculationForm(moduleId, menuKey);
            calculationForm.Name = StringTable.GetString(1115448944);
            PrepareDialog(calculationForm);
            calculationForm.ShowDialog();
            return;
        }
        else if (ActionKeys.SetupGroup.Equals(actionKey))
        {
            if (AppSettings.ProLicense == false)
            {
                if (permissionChecker.CheckPermission(StringTable.GetString(1115440990), PermissionChecker.AccessLevel.View, true) == false)
                {
                    return;
                }
            }
            message = dataService.GetDuplicateMessage(moduleId, StringTable.GetString(1114743747), ValueConverter.GetCurrentDate(), PermissionChecker.ChildSettings);
            if (message != string.Empty)
            {
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // This is the same choice as in SystemAdvanced, but against this branch's own entry. A
            // matching first code opens BillingForm, otherwise InvoiceForm.
            if (dataService.GetFirstCodeFor(moduleId, StringTable.GetString(1114743747)).Equals(StringTable.GetString(1114674242)))
            {
                BillingForm billingForm = new BillingForm(moduleId, menuKey);
                billingForm.Name = StringTable.GetString(1115441330);
                PrepareDialog(billingForm);
                billingForm.ShowDialog();
                return;
            }
            InvoiceForm invoiceForm = new InvoiceForm(moduleId, menuKey);
            invoiceForm.Name = StringTable.GetString(1115441330);
            PrepareDialog(invoiceForm);
            invoiceForm.ShowDialog();
            return;
        }
        else if (ActionKeys.Printer.Equals(actionKey))
        {
            if (AppSettings.ProLicense == false)
            {
                if (permissionChecker.CheckPermission(StringTable.GetString(1115452076), PermissionChecker.AccessLevel.View, true) == false)
                {
                    return;
                }
            }
            // Printer is the only branch that checks duplicates against this entry.
            message = dataService.GetDuplicateMessage(moduleId, StringTable.GetString(1115153126), ValueConverter.GetCurrentDate(), PermissionChecker.ChildSettings);
            if (message != string.Empty)
            {
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Form entryEditForm5 = new EntryEditForm5(moduleId, menuKey);
            entryEditForm5.Name = StringTable.GetString(1115522200);
            PrepareDialog (entryEditForm5);
            entryEditForm5.ShowDialog();
        }
        else if (ActionKeys.LockClient.Equals(actionKey))
        {
            // This branch gates on the license level rather than a license flag. At any level
            // other than Trial, the permission check always runs; at Trial, the whole block is
            // skipped and the method ends without opening anything or showing a message.
            if (AppSettings.CurrentLicenseLevel != AppSettings.UserRole.Trial)
            {
                if (permissionChecker.CheckPermission(StringTable.GetString(1115525633), PermissionChecker.AccessLevel.View, true) == false)
                {
                    return;
                }
                // The duplicate check and the form sit inside the license block, so they are
                // reached only after the permission check passes.
                message = dataService.GetDuplicateMessage(moduleId, StringTable.GetString(1114743747), ValueConverter.GetCurrentDate(), PermissionChecker.ChildSettings);
                if (message != string.Empty)
                {
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                DateFilterForm dateFilterForm = new DateFilterForm(moduleId, menuKey);
                dateFilterForm.Name = StringTable.GetString(1115527827);
                PrepareDialog(dateFilterForm);
                dateFilterForm.ShowDialog();
                return;
            }
        }
        else if (ActionKeys.SystemTemp.Equals(actionKey))
        {
            // SystemTemp, StockIn, StockOut and Sales have no license bypass, so the permission
            // check always runs for them.
            if (permissionChecker.CheckPermission(StringTable.GetString(1115470293), PermissionChecker.AccessLevel.View, true) == false)
            {
                return;
            }
            message = dataService.GetDuplicateMessage(moduleId, StringTable.GetString(1114951764), ValueConverter.GetCurrentDate(), PermissionChecker.ChildSettings);
            if (message != string.Empty)
            {
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            EntryEditorForm4 entryEditorForm4 = new EntryEditorForm4(moduleId, menuKey);
            entryEditorForm4.Name = StringTable.GetString(1115526363);
            PrepareDialog(entryEditorForm4);
            entryEditorForm4.ShowDialog();
            return;
        }
        else if (ActionKeys.SystemInfo.Equals(actionKey))
        {
            if (AppSettings.EnterpriseLicense == false)
            {
                if (permissionChecker.CheckPermission(StringTable.GetString(1115372279), PermissionChecker.AccessLevel.View, true) == false)
                {
                    return;
                }
            }
            message = dataService.GetDuplicateMessage(moduleId, StringTable.GetString(1114951764), ValueConverter.GetCurrentDate(), PermissionChecker.ChildSettings);
            if (message != string.Empty)
            {
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Form documentEditForm2 = new DocumentEditForm2(moduleId, menuKey);
            documentEditForm2.Name = StringTable.GetString(1115376514);
            PrepareDialog (documentEditForm2);
            documentEditForm2.ShowDialog();
        }
        else if (ActionKeys.Currency.Equals(actionKey))
        {
            if (AppSettings.EnterpriseLicense == false)
            {
                if (permissionChecker.CheckPermission(StringTable.GetString(1115378751), PermissionChecker.AccessLevel.View, true) == false)
                {
                    return;
                }
            }
            message = dataService.GetDuplicateMessage(moduleId, StringTable.GetString(1114951764), ValueConverter.GetCurrentDate(), PermissionChecker.ChildSettings);
            if (message != string.Empty)
            {
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Form itemEntryForm = new ItemEntryForm(moduleId, menuKey);
            itemEntryForm.Name = StringTable.GetString(1115381694);
            PrepareDialog (itemEntryForm);
            itemEntryForm.ShowDialog();
        }
        else if (ActionKeys.CompanyUnit.Equals(actionKey))
        {
            if (AppSettings.EnterpriseLicense == false)
            {
                if (permissionChecker.CheckPermission(StringTable.GetString(1115366502), PermissionChecker.AccessLevel.View, true) == false)
                {
                    return;
                }
            }
            // CompanyUnit goes straight from the gate to its form with no duplicate check.
            // ProductFeatureUpdate below uses the same permission entry.
            Form entryEditForm4 = new EntryEditForm4(moduleId, menuKey);
            entryEditForm4.Name = StringTable.GetString(1115382622);
            PrepareDialog (entryEditForm4);
            entryEditForm4.ShowDialog();
        }
        else if (ActionKeys.Warehouse.Equals(actionKey))
        {
            if (AppSettings.EnterpriseLicense == false)
            {
                if (permissionChecker.CheckPermission(StringTable.GetString(1115387347), PermissionChecker.AccessLevel.View, true) == false)
                {
                    return;
                }
            }
            message = dataService.GetDuplicateMessage(moduleId, StringTable.GetString(1114743747), ValueConverter.GetCurrentDate(), PermissionChecker.ChildSettings);
            if (message != string.Empty)
            {
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Form commissionForm = new CommissionForm(moduleId, menuKey);
            commissionForm.Name = StringTable.GetString(1115457498);
            PrepareDialog (commissionForm);
            commissionForm.ShowDialog();
        }
        else if (ActionKeys.Category.Equals(actionKey))
        {
            if (AppSettings.EnterpriseLicense == false)
            {
                if (permissionChecker.CheckPermission(StringTable.GetString(1115457845), PermissionChecker.AccessLevel.View, true) == false)
                {
                    return;
                }
            }
            message = dataService.GetDuplicateMessage(moduleId, StringTable.GetString(1114743747), ValueConverter.GetCurrentDate(), PermissionChecker.ChildSettings);
            if (message != string.Empty)
            {
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            EntryEditForm entryEditForm = new EntryEditForm(moduleId, menuKey);
            entryEditForm.Name = StringTable.GetString(1115463286);
            PrepareDialog(entryEditForm);
            entryEditForm.ShowDialog();
            return;
        }
        else if (ActionKeys.StockIn.Equals(actionKey))
        {
            if (permissionChecker.CheckPermission(StringTable.GetString(1115534407), PermissionChecker.AccessLevel.View, true) == false)
            {
                return;
            }
            message = dataService.GetDuplicateMessage(moduleId, StringTable.GetString(1114951764), ValueConverter.GetCurrentDate(), PermissionChecker.ChildSettings);
            if (message != string.Empty)
            {
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Form documentEntryForm2 = new DocumentEntryForm2(moduleId, menuKey);
            documentEntryForm2.Name = StringTable.GetString(1115534266);
            PrepareDialog (documentEntryForm2);
            documentEntryForm2.ShowDialog();
        }
        else if (ActionKeys.StockOut.Equals(actionKey))
        {
            if (permissionChecker.CheckPermission(StringTable.GetString(1115533358), PermissionChecker.AccessLevel.View, true) == false)
            {
                return;
            }
            message = dataService.GetDuplicateMessage(moduleId, StringTable.GetString(1114743747), ValueConverter.GetCurrentDate(), PermissionChecker.ChildSettings);
            if (message != string.Empty)
            {
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Form transactionEntryForm = new TransactionEntryForm(moduleId, menuKey);
            transactionEntryForm.Name = StringTable.GetString(1115500044);
            PrepareDialog (transactionEntryForm);
            transactionEntryForm.ShowDialog();
        }
        else if (ActionKeys.Sales.Equals(actionKey))
        {
            // Sales is the only branch whose permission entry depends on menuKey. KeyGroupA uses
            // one entry, while KeyGroupB and KeyGroupC share another.
            string permissionKey = string.Empty;
            if (menuKey.Equals(DocumentTypes.KeyGroupA))
            {
                permissionKey = StringTable.GetString(1115527567);
            }
            else if (menuKey.Equals(DocumentTypes.KeyGroupB) || menuKey.Equals(DocumentTypes.KeyGroupC))
            {
                permissionKey = StringTable.GetString(1115527603);
            }
            if (permissionChecker.CheckPermission(permissionKey, PermissionChecker.AccessLevel.View, true) == false)
            {
                return;
            }
            // Sales is the only branch that checks duplicates against this entry.
            message = dataService.GetDuplicateMessage(moduleId, StringTable.GetString(1114747804), ValueConverter.GetCurrentDate(), PermissionChecker.ChildSettings);
            if (message != string.Empty)
            {
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Form entryEditorForm2 = new EntryEditorForm2(moduleId, menuKey);
            entryEditorForm2.Name = StringTable.GetString(1115531850);
            PrepareDialog (entryEditorForm2);
            entryEditorForm2.ShowDialog();
        }
        else if (ActionKeys.Finance.Equals(actionKey))
        {
            // Finance has no duplicate check. After the gate it decides between two forms from
            // GetLastNameFor, which takes only the module.
            if (AppSettings.EnterpriseLicense == false)
            {
                if (permissionChecker.CheckPermission(StringTable.GetString(1115459159), PermissionChecker.AccessLevel.View, true) == false)
                {
                    return;
                }
            }
            // This branch compares with == rather than Equals. A last name equal to the shared
            // comparison entry opens DocumentEditForm7; any other value opens DocumentEditForm5,
            // each under its own Name.
            if (dataService.GetLastNameFor(moduleId) == StringTable.GetString(1114674242))
            {
                Form documentEditForm7 = new DocumentEditForm7(moduleId, menuKey);
                documentEditForm7.Name = StringTable.GetString(1115466240);
                PrepareDialog(documentEditForm7);
                documentEditForm7.ShowDialog();
                return;
            }
            Form documentEditForm5 = new DocumentEditForm5(moduleId, menuKey);
            documentEditForm5.Name = StringTable.GetString(1115466823);
            PrepareDialog (documentEditForm5);
            documentEditForm5.ShowDialog();
        }
        else if (ActionKeys.DayEnd.Equals(actionKey))
        {
            // From here through CloseCounter, no branch runs a duplicate check; each goes from its
            // gate straight to its form.
            if (AppSettings.ProLicense == false)
            {
                if (permissionChecker.CheckPermission(StringTable.GetString(1115482774), PermissionChecker.AccessLevel.View, true) == false)
                {
                    return;
                }
            }
            Form documentEntryForm = new DocumentEntryForm(moduleId, menuKey);
            documentEntryForm.Name = StringTable.GetString(1115484590);
            PrepareDialog (documentEntryForm);
            documentEntryForm.ShowDialog();
        }
        else if (ActionKeys.StockTake.Equals(actionKey))
        {
            if (AppSettings.ProLicense == false)
            {
                if (permissionChecker.CheckPermission(StringTable.GetString(1115487739), PermissionChecker.AccessLevel.View, true) == false)
                {
                    return;
                }
            }
            // StockTake and StockInformation give their different forms the same Name entry.
            Form invoiceEntryForm = new InvoiceEntryForm(moduleId, menuKey);
            invoiceEntryForm.Name = StringTable.GetString(1115424026);
            PrepareDialog (invoiceEntryForm);
            invoiceEntryForm.ShowDialog();
        }
        else if (ActionKeys.StockInformation.Equals(actionKey))
        {
            // StockInformation and ReprintBill gate on StandardLicense, like the first System
            // branch.
            if (AppSettings.StandardLicense == false)
            {
                if (permissionChecker.CheckPermission(StringTable.GetString(1115478831), PermissionChecker.AccessLevel.View, true) == false)
                {
                    return;
                }
            }
            // StockInformation gates on StandardLicense, unlike StockTake just above it, which
            // uses ProLicense.
            TransactionEntryForm2 transactionEntryForm2 = new TransactionEntryForm2(moduleId, menuKey);
            transactionEntryForm2.Name = StringTable.GetString(1115424026);
            PrepareDialog (transactionEntryForm2);
            transactionEntryForm2.ShowDialog();
        }
        else if (ActionKeys.ProductFeatureUpdate.Equals(actionKey))
        {
            if (AppSettings.EnterpriseLicense == false)
            {
                if (permissionChecker.CheckPermission(StringTable.GetString(1115366502), PermissionChecker.AccessLevel.View, true) == false)
                {
                    return;
                }
            }
            Form entryEditForm3 = new EntryEditForm3(moduleId, menuKey);
            entryEditForm3.Name = StringTable.GetString(1115368368);
            PrepareDialog (entryEditForm3);
            entryEditForm3.ShowDialog();
        }
        else if (ActionKeys.StockSlipEntry.Equals(actionKey))
        {
            // StockSlipEntry gates on EnterpriseLicense, like the other branches that bypass the
            // check on that flag.
            if (AppSettings.EnterpriseLicense == false)
            {
                if (permissionChecker.CheckPermission(StringTable.GetString(1115370511), PermissionChecker.AccessLevel.View, true) == false)
                {
                    return;
                }
            }
            LedgerEntryForm2 ledgerEntryForm2 = new LedgerEntryForm2(moduleId, menuKey);
            ledgerEntryForm2.Name = StringTable.GetString(1115373308);
            PrepareDialog (ledgerEntryForm2);
            ledgerEntryForm2.ShowDialog();
        }
        else if (ActionKeys.ReprintBill.Equals(actionKey))
        {
            if (AppSettings.StandardLicense == false)
            {
                if (permissionChecker.CheckPermission(StringTable.GetString(1114981772), PermissionChecker.AccessLevel.View, true) == false)
                {
                    return;
                }
            }
            // ReprintBill and CloseCounter also share one Name entry for their two different
            // forms.
            EntryEditForm2 entryEditForm2 = new EntryEditForm2(moduleId, menuKey);
            entryEditForm2.Name = StringTable.GetString(1115483531);
            PrepareDialog (entryEditForm2);
            entryEditForm2.ShowDialog();
        }
        else if (ActionKeys.CloseCounter.Equals(actionKey))
        {
            if (AppSettings.ProLicense == false)
            {
                if (permissionChecker.CheckPermission(StringTable.GetString(1115470585), PermissionChecker.AccessLevel.View, true) == false)
                {
                    return;
                }
            }
            DocumentEditForm3 documentEditForm3 = new DocumentEditForm3(moduleId, menuKey);
            documentEditForm3.Name = StringTable.GetString(1115483531);
            PrepareDialog (documentEditForm3);
            documentEditForm3.ShowDialog();
        }
        else if (menuKey.Equals(StringTable.GetString(1114639127)))
        {
            // This and the three branches after it are reached only when actionKey matched no
            // ActionKeys constant. They compare menuKey directly, run no permission or duplicate
            // check, and only show a fixed information message.
            MessageBox.Show(StringTable.GetString(1115588417), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        else if (menuKey.Equals(StringTable.GetString(1114925504)))
        {
            MessageBox.Show(StringTable.GetString(1115588380), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        else if (menuKey.Equals(StringTable.GetString(1114652618)))
        {
            MessageBox.Show(StringTable.GetString(1115588392), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        else if (menuKey.Equals(StringTable.GetString(1114652624)))
        {
            MessageBox.Show(StringTable.GetString(1115588603), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }



    /// <summary>
    /// Applies the shared window setup that every form opened by OpenItem gets before ShowDialog.
    /// </summary>
    private static void PrepareDialog (Form form)
    {
        form.StartPosition = FormStartPosition.CenterParent;
        // The form opens maximized. The Size below is therefore the size it returns to when the
        // user restores it, not the size it first appears at.
        form.WindowState = FormWindowState.Maximized;
        // Keeping the dialog out of the taskbar leaves only the main window there while the modal
        // form is open.
        form.ShowInTaskbar = false;
        // The minimum and restore sizes are both 800 by 500, so a restored window starts at the
        // smallest size it can be shrunk to.
        form.MinimumSize = new Size(800, 500);
        form.Size = new Size(800, 500);
    }
}
