/*
 * Validates and saves the settings form, and runs a background lookup that fills the service-code
 * list the validation checks against. SaveSettings checks the trial-vendor and test-invoice inputs
 * first and returns at the first failure, so AppSettings changes only when every check passes. It
 * then copies the controls into AppSettings, writes most values through ReportWriter and the rest
 * through ValueRecorder, and ends by invoking SaveContext.Complete. StartLookup starts RunSearch
 * on lookupThread; RunSearch refills the shared serviceCodes list and reports back on the UI
 * thread through LookupContext. isInitialized makes the first-show load run once and keeps
 * HandleSourceChanged from clearing the loaded service code during that load.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Threading;
using System.Linq;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;


public sealed partial class SettingsForm2 : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Validation shows a message and returns before anything is assigned, so a rejected save
    /// leaves AppSettings and storage unchanged. Errors from ReportWriter.Commit are collected in
    /// the context and do not stop the ValueRecorder writes that follow.
    /// </summary>
    private void SaveSettings()
    {
        // The context carries ErrorText, ErrorCount and Result to its Complete method, which is
        // invoked on the form's thread at the end.
        SettingsForm2.SaveContext context = new SettingsForm2.SaveContext();
        context.Owner = this;
        string message = string.Empty;
        // These checks apply only when the trial vendor is enabled. Both fields are trimmed first,
        // so text made only of spaces counts as empty.
        if (useTrialVendorCheck.Checked)
        {
            if (trialVendorCombo.Text.Trim().Equals(string.Empty))
            {
                message = StringTable.Get(1115024395);
                MessageBox.Show(message, AppInfo.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (serviceCodeCombo.Text.Trim().Equals(string.Empty))
            {
                message = StringTable.Get(1115024579);
                MessageBox.Show(message, AppInfo.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // The list checks run only when the vendor or service code differs from the saved
            // AppSettings values, so re-saving unchanged values works without a lookup.
            if (!trialVendorCombo.Text.Equals(AppSettings.TrialVendor) ||
                !serviceCodeCombo.Text.Equals(AppSettings.TrialServiceCode))
            {
                // serviceCodes is filled by RunSearch. An empty list means no lookup has succeeded
                // with any codes, so nothing can be checked against it.
                if (serviceCodes.Count <= 0)
                {
                    message = StringTable.Get(1115024573);
                    MessageBox.Show(message, AppInfo.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                //試算服務代碼清單中必須有您所輸入的設定值!!
                if (!serviceCodes.Contains(serviceCodeCombo.Text))
                {
                    // The exact, case-sensitive text must be one of the codes from the last
                    // successful lookup.
                    message = StringTable.Get(1115024711);
                    MessageBox.Show(message, AppInfo.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                //檢查試算廠商是否有在清單中
                var vendors = new List<string>();
                // The combo's items are copied as strings, so Contains below compares item text
                // with the typed text.
                for (int i = 0; i < trialVendorCombo.Properties.Items.Count; i++)
                {
                    vendors.Add(trialVendorCombo.Properties.Items[i].ToString());
                }

                // The same table string that StartLookup puts in an empty vendor box is accepted
                // even when it is not one of the combo items.
                if (!vendors.Contains(trialVendorCombo.Text) && trialVendorCombo.Text != StringTable.Get(1114823017))
                {
                    message = StringTable.Get(1115024670);
                    MessageBox.Show(message, AppInfo.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
        }

        // Each of the three test-invoice numbers is checked first against the pattern and then
        // against the configured length. The first failure switches to the test-invoice tab and
        // focuses the field that failed.
        if (testInvoiceCheck.Checked)
        {
            // The pattern comes from the string table. An empty Match.Value means there was no
            // match, or that the pattern matched an empty string.
            Regex numberPattern = new Regex(StringTable.Get(1115024691));
            string beginNo = testInvoiceBeginEdit.Text.Trim().ToString();
            string endNo = testInvoiceEndEdit.Text.Trim().ToString();
            string currentNo = testInvoiceCurrentEdit.Text.Trim().ToString();

            Match beginMatch = numberPattern.Match(beginNo);
            Match endMatch = numberPattern.Match(endNo);
            Match currentMatch = numberPattern.Match(currentNo);

            // One message is shared by all three pattern checks, and a second message is shared by
            // the three length checks further down.
            message = StringTable.Get(1115024674);
            if (beginMatch.Value.Equals(string.Empty))
            {
                MessageBox.Show(message, AppInfo.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                mainTabControl.SelectedTabPage = testInvoiceTabPage;
                testInvoiceBeginEdit.Focus();
                return;
            }

            if (endMatch.Value.Equals(string.Empty))
            {
                MessageBox.Show(message, AppInfo.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                mainTabControl.SelectedTabPage = testInvoiceTabPage;
                testInvoiceEndEdit.Focus();
                return;
            }

            if (currentMatch.Value.Equals(string.Empty))
            {
                MessageBox.Show(message, AppInfo.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                mainTabControl.SelectedTabPage = testInvoiceTabPage;
                testInvoiceCurrentEdit.Focus();
                return;
            }

            message = StringTable.Get(1115024890);
            // A pattern match alone does not fix the length. For example, with a length of 10, a
            // trimmed begin number of 10 characters passes, while one of 5 characters stops the
            // save here. Convert.ToInt32 turns a null EditValue into 0.
            if (beginNo.Length != Convert.ToInt32(testInvoiceLengthEdit.EditValue))
            {
                MessageBox.Show(message, AppInfo.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                mainTabControl.SelectedTabPage = testInvoiceTabPage;
                testInvoiceBeginEdit.Focus();
                return;
            }

            if (endNo.Length != Convert.ToInt32(testInvoiceLengthEdit.EditValue))
            {
                MessageBox.Show(message, AppInfo.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                mainTabControl.SelectedTabPage = testInvoiceTabPage;
                testInvoiceEndEdit.Focus();
                return;
            }

            if (currentNo.Length != Convert.ToInt32(testInvoiceLengthEdit.EditValue))
            {
                MessageBox.Show(message, AppInfo.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                mainTabControl.SelectedTabPage = testInvoiceTabPage;
                testInvoiceCurrentEdit.Focus();
                return;
            }
        }

        // Result starts at -1, and each ValueRecorder.Save below overwrites it.
        context.ErrorText = string.Empty;
        context.Result = -1;
        context.ErrorCount = 0;

        // Convert.ToInt32 on a decimal spin value uses banker's rounding, so 10.5 becomes 10 and
        // 11.5 becomes 12.
        AppSettings.Report1FontSize = Convert.ToInt32(report1FontSizeSpin.Value);
        AppSettings.BarCodeFontSize = Convert.ToInt32(barCodeFontSizeSpin.Value);
        AppSettings.Report2FontSize1 = Convert.ToInt32(report2FontSize1Spin.Value);
        AppSettings.Report2FontSize2 = Convert.ToInt32(report2FontSize2Spin.Value);
        AppSettings.Report3FontSize1 = Convert.ToInt32(report3FontSize1Spin.Value);
        AppSettings.Report3FontSize2 = Convert.ToInt32(report3FontSize2Spin.Value);
        AppSettings.Report3FontSize3 = Convert.ToInt32(report3FontSize3Spin.Value);
        AppSettings.DiscountFontSize = Convert.ToInt32(discountFontSizeSpin.Value);
        AppSettings.HeadImageWidth = Convert.ToDecimal(headImageWidthEdit.EditValue);
        AppSettings.Discounter = Convert.ToDecimal(discounterEdit.EditValue);
        AppSettings.UseScreen2 = useScreen2Check.Checked;
        AppSettings.UseBarCode = useBarCodeCheck.Checked;
        AppSettings.UseDiscount = useDiscountCheck.Checked;
        AppSettings.EnableRoundDiscount = enableRoundDiscountCheck.Checked;
        AppSettings.PrintScreen1 = printScreen1Check.Checked;
        AppSettings.PrintScreen2 = printScreen2Check.Checked;
        AppSettings.PrintDiscount = printDiscountCheck.Checked;
        AppSettings.EnableMoreInvoice = enableMoreInvoiceCheck.Checked;
        AppSettings.PrintBarCode = printBarCodeCheck.Checked;
        // Convert.ToString gives an empty string for a null EditValue. The EditValue.ToString()
        // calls below throw on null instead.
        AppSettings.Report1FontFamily = Convert.ToString(report1FontFamilyEdit.EditValue);
        AppSettings.Report3FontFamily = Convert.ToString(report3FontFamilyEdit.EditValue);
        AppSettings.PrimaryStoreId = primaryStoreIdEdit.Text;
        AppSettings.UseTrialVendor = useTrialVendorCheck.Checked;
        AppSettings.TrialServiceCode = serviceCodeCombo.Text;
        AppSettings.TrialVendor = trialVendorCombo.Text;
        AppSettings.FooterImagePath = footerImagePathEdit.Text;

        AppSettings.Report1WidthLine = report1WidthLineEdit.EditValue.ToString();
        AppSettings.Report1HeightLine = report1HeightLineEdit.EditValue.ToString();
        AppSettings.Report3HeightLine = report3HeightLineEdit.EditValue.ToString();
        AppSettings.PrinterCodePage = printerCodePageEdit.EditValue.ToString();
        AppSettings.ArchiveMode = archiveModeEdit.Text;
        AppSettings.TaxCodeCompany = taxCodeCompanyEdit.EditValue.ToString();
        AppSettings.PrinterRowAdvance = printerRowAdvanceEdit.EditValue.ToString();
        AppSettings.TearUp4610658 = tearUp4610658Edit.EditValue.ToString();

        AppSettings.AddAmountAutoUse = addAmountAutoUseCheck.Checked;
        AppSettings.ReprintEnabled = reprintEnabledCheck.Checked;
        AppSettings.ReprintTabletEnabled = reprintTabletEnabledCheck.Checked;
        AppSettings.SellBelowCost = sellBelowCostCheck.Checked;
        AppSettings.Screen1ShowSpecialPoint = screen1SpecialPointCheck.Checked;
        AppSettings.ProLicense = screen2SpecialPointCheck.Checked;
        AppSettings.StandardLicense = showSellPriceCheck.Checked;
        AppSettings.EnterpriseLicense = showDiscountPctCheck.Checked;
        AppSettings.MobileBarcodeRemind = mobileBarcodeRemindCheck.Checked;
        AppSettings.ShowItemTax = showItemTaxCheck.Checked;
        AppSettings.UseCustomQrSeparator = customQrSeparatorCheck.Checked;
        AppSettings.PromotionImmediate = promotionImmediateCheck.Checked;

        AppSettings.ZxPrinterModel = Convert.ToString(zxPrinterModelEdit.EditValue);
        AppSettings.ZxPrinterSupplier = Convert.ToString(zxPrinterSupplierEdit.EditValue);
        AppSettings.ZxPrinterChars = Convert.ToString(zxPrinterCharsEdit.EditValue);
        AppSettings.ZxPrinterRectifier = UiHelper.MapStatusCode(Convert.ToString(zxPrinterRectifierEdit.EditValue));

        // Each font choice shown to the user is matched against four table strings and mapped to
        // the value that is stored. If none of them matches, the setting keeps its previous value,
        // and the same holds for the other mapping chains below.
        if (report1FontFileEdit.EditValue.ToString().Equals(StringTable.Get(1114736541)))
        {
            AppSettings.Report1FontFile = StringTable.Get(1114666542);
        }
        else if (report1FontFileEdit.EditValue.ToString().Equals(StringTable.Get(1114663655)))
        {
            AppSettings.Report1FontFile = StringTable.Get(1114674986);
        }
        else if (report1FontFileEdit.EditValue.ToString().Equals(StringTable.Get(1114770262)))
        {
            AppSettings.Report1FontFile = StringTable.Get(1114675122);
        }
        else if (report1FontFileEdit.EditValue.ToString().Equals(StringTable.Get(1114698715)))
        {
            AppSettings.Report1FontFile = StringTable.Get(1114675074);
        }

        if (report3FontFile1Edit.EditValue.ToString().Equals(StringTable.Get(1114736541)))
        {
            AppSettings.Report3FontFile1 = StringTable.Get(1114666542);
        }
        else if (report3FontFile1Edit.EditValue.ToString().Equals(StringTable.Get(1114663655)))
        {
            AppSettings.Report3FontFile1 = StringTable.Get(1114674986);
        }
        else if (report3FontFile1Edit.EditValue.ToString().Equals(StringTable.Get(1114770262)))
        {
            AppSettings.Report3FontFile1 = StringTable.Get(1114675122);
        }
        else if (report3FontFile1Edit.EditValue.ToString().Equals(StringTable.Get(1114698715)))
        {
            AppSettings.Report3FontFile1 = StringTable.Get(1114675074);
        }

        if (report3FontFile2Edit.EditValue.ToString().Equals(StringTable.Get(1114736541)))
        {
            AppSettings.Report3FontFile2 = StringTable.Get(1114666542);
        }
        else if (report3FontFile2Edit.EditValue.ToString().Equals(StringTable.Get(1114663655)))
        {
            AppSettings.Report3FontFile2 = StringTable.Get(1114674986);
        }
        else if (report3FontFile2Edit.EditValue.ToString().Equals(StringTable.Get(1114770262)))
        {
            AppSettings.Report3FontFile2 = StringTable.Get(1114675122);
        }
        else if (report3FontFile2Edit.EditValue.ToString().Equals(StringTable.Get(1114698715)))
        {
            AppSettings.Report3FontFile2 = StringTable.Get(1114675074);
        }

        // Only three display choices are mapped for the width correction. Any other value leaves
        // the previous setting in place.
        if (report3WidthCorrectionEdit.EditValue.ToString().Equals(StringTable.Get(1114902309)))
        {
            AppSettings.Report3WidthCorrection = StringTable.Get(1114680445);
        }
        else if (report3WidthCorrectionEdit.EditValue.ToString().Equals(StringTable.Get(1114902481)))
        {
            AppSettings.Report3WidthCorrection = StringTable.Get(1114674242);
        }
        else if (report3WidthCorrectionEdit.EditValue.ToString().Equals(StringTable.Get(1114902478)))
        {
            AppSettings.Report3WidthCorrection = StringTable.Get(1114674298);
        }

        if (report1AlignEdit.EditValue.ToString().Equals(StringTable.Get(1114902498)))
        {
            AppSettings.Report1Align = StringTable.Get(1114680445);
        }
        else if (report1AlignEdit.EditValue.ToString().Equals(StringTable.Get(1114902522)))
        {
            AppSettings.Report1Align = StringTable.Get(1114669486);
        }

        if (report1SampleImageAlignEdit.EditValue.ToString().Equals(StringTable.Get(1114902401)))
        {
            AppSettings.Report1SampleImageAlign = StringTable.Get(1114680445);
        }
        else if (report1SampleImageAlignEdit.EditValue.ToString().Equals(StringTable.Get(1114902441)))
        {
            AppSettings.Report1SampleImageAlign = StringTable.Get(1114669486);
        }

        // Four choices are mapped for auto-close days. The stored values here are the same table
        // strings that the on/off flags below use.
        if (autoCloseDaysEdit.EditValue.ToString().Equals(StringTable.Get(1115022763)))
        {
            AppSettings.AutoCloseDays = StringTable.Get(1114669486);
        }
        else if (autoCloseDaysEdit.EditValue.ToString().Equals(StringTable.Get(1115021913)))
        {
            AppSettings.AutoCloseDays = StringTable.Get(1114680445);
        }
        else if (autoCloseDaysEdit.EditValue.ToString().Equals(StringTable.Get(1115021911)))
        {
            AppSettings.AutoCloseDays = StringTable.Get(1114674242);
        }
        else if (autoCloseDaysEdit.EditValue.ToString().Equals(StringTable.Get(1115021892)))
        {
            AppSettings.AutoCloseDays = StringTable.Get(1114674298);
        }

        AppSettings.CurrentDay = Convert.ToDecimal(currentDayEdit.EditValue);
        AppSettings.ScreenFontSize = screenFontSizeEdit.EditValue.ToString();
        AppSettings.ZxPrinterPort = zxPrinterPortEdit.EditValue.ToString();
        AppSettings.LabelSpeed = labelSpeedEdit.EditValue.ToString();
        AppSettings.LabelDarkness = labelDarknessEdit.EditValue.ToString();
        AppSettings.CurrentMode = labelOffsetXEdit.EditValue.ToString();
        AppSettings.LabelOffsetY = labelOffsetYEdit.EditValue.ToString();
        AppSettings.TearUp8010262 = tearUp8010262Edit.EditValue.ToString();
        AppSettings.ShowItemStock = showItemStockEdit.EditValue.ToString();
        // These values go through Convert.ToInt32 on the EditValue, so a null EditValue is saved
        // as 0 rather than throwing.
        AppSettings.CustomerDataTip = Convert.ToInt32(customerDataTipEdit.EditValue);
        AppSettings.CoDataTip = Convert.ToInt32(coDataTipEdit.EditValue);
        AppSettings.BraceletTimeout = Convert.ToInt32(braceletTimeoutSpin.Value);

        if (printMobileBarcodeEdit.EditValue.ToString().Equals(StringTable.Get(1115022721)))
        {
            AppSettings.PrintMobileBarcode = StringTable.Get(1114680445);
        }
        else if (printMobileBarcodeEdit.EditValue.ToString().Equals(StringTable.Get(1115022782)))
        {
            AppSettings.PrintMobileBarcode = StringTable.Get(1114674242);
        }

        if (printCertificateBarcodeEdit.EditValue.ToString().Equals(StringTable.Get(1115022721)))
        {
            AppSettings.PrintCertificateBarcode = StringTable.Get(1114680445);
        }
        else if (printCertificateBarcodeEdit.EditValue.ToString().Equals(StringTable.Get(1115022782)))
        {
            AppSettings.PrintCertificateBarcode = StringTable.Get(1114674242);
        }

        AppSettings.EnableAllowanceNumCode = enableAllowanceNumCodeCheck.Checked;

        //儲存資料
        //刪除
        ReportWriter.AddCommand(QueryRunner.CommandKind.NonQuery, StringTable.Get(1114741624));
        //新增
        ReportWriter.AddCommand(StringTable.Get(1114741623),
            StringTable.Get(1114750997));
        // The values are added after the delete and insert commands and are sent together by
        // ReportWriter.Commit further down. The stored form differs by key: some flags are written
        // as 1 or 0, others as one of two table strings, so keep each key's form unchanged.
        ReportWriter.AddValue(StringTable.Get(1114754004), AppSettings.Report1FontSize);
        ReportWriter.AddValue(StringTable.Get(1114753836), AppSettings.BarCodeFontSize);
        ReportWriter.AddValue(StringTable.Get(1114754042), AppSettings.Report2FontSize1);
        ReportWriter.AddValue(StringTable.Get(1114754026), AppSettings.Report2FontSize2);
        ReportWriter.AddValue(StringTable.Get(1114753937), AppSettings.Report3FontSize1);
        ReportWriter.AddValue(StringTable.Get(1114753927), AppSettings.Report3FontSize2);
        ReportWriter.AddValue(StringTable.Get(1114753966), AppSettings.Report3FontSize3);
        ReportWriter.AddValue(StringTable.Get(1114753108), AppSettings.DiscountFontSize);
        ReportWriter.AddValue(StringTable.Get(1114753292), AppSettings.Report1FontFamily);
        ReportWriter.AddValue(StringTable.Get(1114756483), AppSettings.Report3FontFamily);
        ReportWriter.AddValue(StringTable.Get(1114753343), AppSettings.Report1WidthLine);
        ReportWriter.AddValue(StringTable.Get(1114753326), AppSettings.Report1HeightLine);
        ReportWriter.AddValue(StringTable.Get(1114756466), AppSettings.Report3HeightLine);
        ReportWriter.AddValue(StringTable.Get(1114756758), AppSettings.ZxPrinterChars);
        ReportWriter.AddValue(StringTable.Get(1114753132), AppSettings.Discounter);
        ReportWriter.AddValue(StringTable.Get(1114753492), AppSettings.PrinterCodePage);
        ReportWriter.AddValue(StringTable.Get(1114753515), AppSettings.PrinterRowAdvance);
        ReportWriter.AddValue(StringTable.Get(1114756887), AppSettings.Report3WidthCorrection);
        ReportWriter.AddValue(StringTable.Get(1114756835), AppSettings.ZxPrinterModel);
        ReportWriter.AddValue(StringTable.Get(1114756798), AppSettings.ZxPrinterSupplier);
        ReportWriter.AddValue(StringTable.Get(1114755782), AppSettings.ZxPrinterRectifier);
        ReportWriter.AddValue(StringTable.Get(1114756924), AppSettings.Report1Align);
        ReportWriter.AddValue(StringTable.Get(1114756899), AppSettings.Report1SampleImageAlign);
        ReportWriter.AddValue(StringTable.Get(1114756595), AppSettings.ScreenFontSize);
        ReportWriter.AddValue(StringTable.Get(1114754585), AppSettings.TaxCodeCompany);
        ReportWriter.AddValue(StringTable.Get(1114753144), AppSettings.HeadImageWidth);
        // This also updates the form's own headImageWidth field, so it matches the saved setting.
        headImageWidth = AppSettings.HeadImageWidth;
        ReportWriter.AddValue(StringTable.Get(1114756455), AppSettings.ShowItemStock);
        ReportWriter.AddValue(StringTable.Get(1114756352), AppSettings.CustomerDataTip);
        ReportWriter.AddValue(StringTable.Get(1114756394), AppSettings.CoDataTip);
        ReportWriter.AddValue(StringTable.Get(1114756563), AppSettings.BraceletTimeout);
        //測試用發票號碼
        AppSettings.TestInvoiceNoLength = testInvoiceLengthEdit.EditValue.ToString();
        // The test-carrier and invoice values are saved whether or not test invoices are enabled.
        // The enable flag is written separately, as its own key.
        AppSettings.TestCarrierId = testCarrierIdEdit.EditValue.ToString();
        AppSettings.TestCarrierType = testCarrierTypeEdit.EditValue.ToString();
        ReportWriter.AddValue(StringTable.Get(1114756770), AppSettings.TestInvoiceNoLength);
        ReportWriter.AddValue(StringTable.Get(1114756941), AppSettings.TestCarrierId);
        ReportWriter.AddValue(StringTable.Get(1114756971), AppSettings.TestCarrierType);
        AppSettings.TestGenerateInvoiceData = testInvoiceCheck.Checked;
        // The test-invoice flag is written with the same on/off table-string pair used for the
        // footer-image and stamp-image keys.
        if (AppSettings.TestGenerateInvoiceData)
            ReportWriter.AddValue(StringTable.Get(1114757003), StringTable.Get(1114680445));
        else
            ReportWriter.AddValue(StringTable.Get(1114757003), StringTable.Get(1114669486));
        AppSettings.TestInvoiceBeginNo = testInvoiceBeginEdit.EditValue.ToString();
        AppSettings.TestInvoiceEndNo = testInvoiceEndEdit.EditValue.ToString();
        AppSettings.TestInvoiceCurrentNo = testInvoiceCurrentEdit.EditValue.ToString();
        ReportWriter.AddValue(StringTable.Get(1114757065), AppSettings.TestInvoiceBeginNo);
        ReportWriter.AddValue(StringTable.Get(1114757119), AppSettings.TestInvoiceEndNo);
        ReportWriter.AddValue(StringTable.Get(1114757093), AppSettings.TestInvoiceCurrentNo);
        ReportWriter.AddValue(StringTable.Get(1114757047), AppSettings.ZxPrinterPort);
        //條碼機型號參數
        ReportWriter.AddValue(StringTable.Get(1114756187), AppSettings.LabelSpeed);
        ReportWriter.AddValue(StringTable.Get(1114756173), AppSettings.LabelDarkness);
        ReportWriter.AddValue(StringTable.Get(1114756223), AppSettings.CurrentMode);
        ReportWriter.AddValue(StringTable.Get(1114756198), AppSettings.LabelOffsetY);
        ReportWriter.AddValue(StringTable.Get(1114756111), AppSettings.TearUp8010262);
        ReportWriter.AddValue(StringTable.Get(1114755602), AppSettings.TearUp4610658);

        //統編非使用廠內，足部圖檔
        AppSettings.Report1UseFooterImage = report1UseFooterImageCheck.Checked;
        if (AppSettings.Report1UseFooterImage)
            ReportWriter.AddValue(StringTable.Get(1114756323), StringTable.Get(1114680445));
        else
            ReportWriter.AddValue(StringTable.Get(1114756323), StringTable.Get(1114669486));

        ReportWriter.AddValue(StringTable.Get(1114756232), AppSettings.Report1FontFile);
        ReportWriter.AddValue(StringTable.Get(1114756284), AppSettings.Report3FontFile1);
        ReportWriter.AddValue(StringTable.Get(1114756263), AppSettings.Report3FontFile2);
        //發票章
        AppSettings.Report3UseImage = report3UseImageCheck.Checked;
        if (AppSettings.Report3UseImage)
            ReportWriter.AddValue(StringTable.Get(1114756129), StringTable.Get(1114680445));
        else
            ReportWriter.AddValue(StringTable.Get(1114756129), StringTable.Get(1114669486));

        // The oversell and overearn settings use a different second table string for their off
        // value than the flags above. The chosen string is stored in AppSettings as well as
        // written.
        if (overSellingCheck.Checked)
            AppSettings.OverSellingManaged = StringTable.Get(1114680445);
        else
            AppSettings.OverSellingManaged = StringTable.Get(1114674242);
        ReportWriter.AddValue(StringTable.Get(1114753427), AppSettings.OverSellingManaged);

        if (overEarnCheck.Checked)
            AppSettings.OverEarnManaged = StringTable.Get(1114680445);
        else
            AppSettings.OverEarnManaged = StringTable.Get(1114674242);
        ReportWriter.AddValue(StringTable.Get(1114753469), AppSettings.OverEarnManaged);

        // These four flags are written as the integers 1 and 0, not as table strings.
        if (AppSettings.UseScreen2)
            ReportWriter.AddValue(StringTable.Get(1114753042), 1);
        else
            ReportWriter.AddValue(StringTable.Get(1114753042), 0);

        if (AppSettings.UseBarCode)
            ReportWriter.AddValue(StringTable.Get(1114753031), 1);
        else
            ReportWriter.AddValue(StringTable.Get(1114753031), 0);

        if (AppSettings.UseDiscount)
            ReportWriter.AddValue(StringTable.Get(1114753061), 1);
        else
            ReportWriter.AddValue(StringTable.Get(1114753061), 0);

        if (AppSettings.EnableRoundDiscount)
            ReportWriter.AddValue(StringTable.Get(1114753220), 1);
        else
            ReportWriter.AddValue(StringTable.Get(1114753220), 0);

        if (AppSettings.ShowItemTax)
            ReportWriter.AddValue(StringTable.Get(1114756525), StringTable.Get(1114680445));
        else
            ReportWriter.AddValue(StringTable.Get(1114756525), StringTable.Get(1114669486));

        if (AppSettings.EnableAllowanceNumCode)
            ReportWriter.AddValue(StringTable.Get(1115024774), 1);
        else
            ReportWriter.AddValue(StringTable.Get(1115024774), 0);

        ReportWriter.AddValue(StringTable.Get(1114755656), AppSettings.AutoCloseDays);
        ReportWriter.AddValue(StringTable.Get(1114755688), AppSettings.CurrentDay);

        //晶片卡自動累績
        if (AppSettings.AddAmountAutoUse)
            ReportWriter.AddValue(StringTable.Get(1114756691), StringTable.Get(1114680445));
        else
            ReportWriter.AddValue(StringTable.Get(1114756691), StringTable.Get(1114674242));

        //重印功能啟用與否（收銀）
        if (AppSettings.ReprintEnabled)
            ReportWriter.AddValue(StringTable.Get(1114756675), StringTable.Get(1114680445));
        else
            ReportWriter.AddValue(StringTable.Get(1114756675), StringTable.Get(1114674242));

        //重印功能啟用與否（小白平版）
        if (AppSettings.ReprintTabletEnabled)
            ReportWriter.AddValue(StringTable.Get(1114756723), StringTable.Get(1114680445));
        else
            ReportWriter.AddValue(StringTable.Get(1114756723), StringTable.Get(1114674242));

        //賣贈功能立即生效
        if (AppSettings.PromotionImmediate)
            ReportWriter.AddValue(StringTable.Get(1114756710), StringTable.Get(1114680445));
        else
            ReportWriter.AddValue(StringTable.Get(1114756710), StringTable.Get(1114674242));

        //允許使用低於原價銷售
        if (AppSettings.SellBelowCost)
            ReportWriter.AddValue(StringTable.Get(1114753442), StringTable.Get(1114680445));
        else
            ReportWriter.AddValue(StringTable.Get(1114753442), StringTable.Get(1114674242));

        //主機畫面依快速鍵顯示
        if (AppSettings.Screen1ShowSpecialPoint)
            ReportWriter.AddValue(StringTable.Get(1114756617), StringTable.Get(1114680445));
        else
            ReportWriter.AddValue(StringTable.Get(1114756617), StringTable.Get(1114674242));

        //副機畫面依快速鍵顯示
        if (AppSettings.ProLicense)
            ReportWriter.AddValue(StringTable.Get(1114756670), StringTable.Get(1114680445));
        else
            ReportWriter.AddValue(StringTable.Get(1114756670), StringTable.Get(1114674242));

        //銷售螢幕顯示金額
        if (AppSettings.StandardLicense)
            ReportWriter.AddValue(StringTable.Get(1114756643), StringTable.Get(1114680445));
        else
            ReportWriter.AddValue(StringTable.Get(1114756643), StringTable.Get(1114674242));

        //顯示門市商品折扣
        if (AppSettings.EnterpriseLicense)
            ReportWriter.AddValue(StringTable.Get(1114756808), StringTable.Get(1114680445));
        else
            ReportWriter.AddValue(StringTable.Get(1114756808), StringTable.Get(1114674242));

        //顯示手機條碼小於6碼提醒
        if (AppSettings.MobileBarcodeRemind)
            ReportWriter.AddValue(StringTable.Get(1114756862), StringTable.Get(1114680445));
        else
            ReportWriter.AddValue(StringTable.Get(1114756862), StringTable.Get(1114674242));

        //啟用自定義QRCODE分隔碼
        if (AppSettings.UseCustomQrSeparator)
            ReportWriter.AddValue(StringTable.Get(1114756296), StringTable.Get(1114680445));
        else
            ReportWriter.AddValue(StringTable.Get(1114756296), StringTable.Get(1114674242));

        //列印手機條碼
        ReportWriter.AddValue(StringTable.Get(1114756507), AppSettings.PrintMobileBarcode);

        //列印自然人憑證條碼
        ReportWriter.AddValue(StringTable.Get(1114755803), AppSettings.PrintCertificateBarcode);

        // A failing commit is not rethrown. Its message is added to ErrorText between two table
        // strings and counted in ErrorCount, and saving continues with ValueRecorder.
        try
        {
            ReportWriter.Commit();
        }
        catch (System.Exception ex)
        {
            context.ErrorText = context.ErrorText + StringTable.Get(1115019560) + ex.Message + StringTable.Get(1114675397);
            context.ErrorCount++;
        }


        // These keys are saved through ValueRecorder rather than ReportWriter, and each call does
        // its own write. An exception here is not caught in this method.
        if (AppSettings.PrintScreen1)
            context.Result = ValueRecorder.Save(StringTable.Get(1114750980), StringTable.Get(1114680445));
        else
            context.Result = ValueRecorder.Save(StringTable.Get(1114750980), StringTable.Get(1114669486));

        if (AppSettings.PrintScreen2)
            context.Result = ValueRecorder.Save(StringTable.Get(1114751228), StringTable.Get(1114680445));
        else
            context.Result = ValueRecorder.Save(StringTable.Get(1114751228), StringTable.Get(1114669486));

        if (AppSettings.PrintDiscount)
            context.Result = ValueRecorder.Save(StringTable.Get(1114751201), StringTable.Get(1114680445));
        else
            context.Result = ValueRecorder.Save(StringTable.Get(1114751201), StringTable.Get(1114669486));

        if (AppSettings.PrintBarCode)
            context.Result = ValueRecorder.Save(StringTable.Get(1114751126), StringTable.Get(1114680445));
        else
            context.Result = ValueRecorder.Save(StringTable.Get(1114751126), StringTable.Get(1114669486));

        if (AppSettings.UseTrialVendor)
            context.Result = ValueRecorder.Save(StringTable.Get(1114751020), StringTable.Get(1114680445));
        else
            context.Result = ValueRecorder.Save(StringTable.Get(1114751020), StringTable.Get(1114669486));

        if (AppSettings.EnableMoreInvoice)
            context.Result = ValueRecorder.Save(StringTable.Get(1114754439), StringTable.Get(1114680445));
        else
            context.Result = ValueRecorder.Save(StringTable.Get(1114754439), StringTable.Get(1114669486));

        // Trial settings, the footer image path, the archive mode and the primary store id are
        // written as the raw control text.
        context.Result = ValueRecorder.Save(StringTable.Get(1114751183), AppSettings.TrialServiceCode);
        context.Result = ValueRecorder.Save(StringTable.Get(1114751184), AppSettings.TrialVendor);
        context.Result = ValueRecorder.Save(StringTable.Get(1114751149), AppSettings.FooterImagePath);
        context.Result = ValueRecorder.Save(StringTable.Get(1114754675), AppSettings.ArchiveMode);
        // After this call, Result holds the return of this last Save. context.Complete is then run
        // through Invoke on the form's thread.
        context.Result = ValueRecorder.Save(StringTable.Get(1114754561), AppSettings.PrimaryStoreId);

        //回跳至主執行緒呼叫【介面主現線程傳回執行緒事件】方法
        base.Invoke(new MethodInvoker(context.Complete));
    }

    /// <summary>
    /// Calls DispatchCancel on each open form whose Name equals the table string, casting it to
    /// StatusForm. The loop goes through Application.OpenForms by index at the time of each call.
    /// </summary>
    private void CloseOpenForms()
    {
        //刷新參數設定
        for (int i = 0; i < Application.OpenForms.Count; i++)
        {
            Form form = Application.OpenForms[i];
            if (form.Name.Equals(StringTable.Get(1114655603)))
            {
                ((StatusForm)form).DispatchCancel();
            }
        }
    }

    /// <summary>
    /// An empty vendor box is first filled with the default table string, which SaveSettings also
    /// accepts. Each call starts a new thread and replaces lookupThread without waiting for an
    /// earlier one.
    /// </summary>
    private void StartLookup()
    {
        if (trialVendorCombo.Text.Trim().Equals(string.Empty))
        {
            trialVendorCombo.Text = StringTable.Get(1114823017);
        }

        //開啟執行緒
        lookupThread = new Thread(new ThreadStart(RunSearch));
        lookupThread.Start();
    }

    /// <summary>
    /// Rebuilds the service-code combo items from serviceCodes in list order. Clearing first keeps
    /// codes from an earlier vendor out of the list.
    /// </summary>
    private void FillItemsFromList()
    {
        //試算服務代碼
        serviceCodeCombo.Properties.Items.Clear();
        foreach (string code in serviceCodes)
        {
            serviceCodeCombo.Properties.Items.Add(code);
        }
    }

    /// <summary>
    /// Runs on lookupThread. It reads the vendor text and the lookup connection settings, and
    /// queries the names that become the service-code list.
    /// </summary>
    private void RunSearch()
    {
        SettingsForm2.LookupContext context = new SettingsForm2.LookupContext();
        context.Owner = this;
        context.ErrorMessage = string.Empty;

        // A null result means failure, and the out parameter carries the error message to
        // ReportFailure.
        ArrayList codes = DatabaseConnection.ListTableNames(trialVendorCombo.Text, AppSettings.LookupPort, AppSettings.LookupUser, AppSettings.LookupPassword, out context.ErrorMessage);
        // On failure, serviceCodes is left unchanged, so the last successful list still governs
        // the save check.
        if (codes == null)
        {
            //回跳至主執行緒呼叫【主執行緒取得執行緒代碼】方法
            if (this.InvokeRequired)
            {
                this.Invoke(new SettingsForm2.UiCallback(context.ReportFailure));
            }

            return;
        }

        // The shared list is cleared and refilled on this worker thread before ReportSuccess is
        // invoked on the UI thread.
        serviceCodes.Clear();
        foreach (string code in codes)
        {
            serviceCodes.Add(code);
        }

        //回跳至主執行緒呼叫【主執行緒取得執行緒代碼】方法
        if (this.InvokeRequired)
        {
            // Both callbacks run only when InvokeRequired is true, so nothing is reported if this
            // method is called directly on the UI thread.
            this.Invoke(new SettingsForm2.UiCallback(context.ReportSuccess));
        }
    }

    /// <summary>
    /// Shows the message with this form as owner and a title from the string table.
    /// </summary>
    private void ShowError(string message)
    {
        MessageBox.Show(this, message, StringTable.Get(1114675697), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
    }

    /// <summary>
    /// Controls are loaded only on the first call. isInitialized turns true only after loading, so
    /// HandleSourceChanged leaves the loaded service code alone during the load.
    /// </summary>
    private void HandleFirstShow(object sender, EventArgs e)
    {
        if (!isInitialized)
        {
            LoadSettingsIntoControls();
            isInitialized = true;
        }
    }

    private void HandleIgnored(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Closes the form without saving.
    /// </summary>
    private void HandleCancel(object sender, EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// Saving runs synchronously on the UI thread, and any message box blocks until it is closed.
    /// </summary>
    private void HandleSaveClick(object sender, EventArgs e)
    {
        SaveSettings();
    }

    private void HandleKeyDown(object sender, KeyEventArgs e)
    {

    }

    /// <summary>
    /// Returns once the lookup thread has started; the results arrive later through the
    /// LookupContext callbacks.
    /// </summary>
    private void HandleLookupClick(object sender, EventArgs e)
    {
        StartLookup();
    }

    /// <summary>
    /// Clears the combo items, since they belong to the previous vendor. serviceCodes itself is not
    /// cleared here.
    /// </summary>
    private void HandleSourceChanged(object sender, EventArgs e)
    {
        serviceCodeCombo.Properties.Items.Clear();

        // The typed service code is cleared only after the first load, so the value shown from
        // saved settings survives the initial events.
        if (isInitialized)
        {
            serviceCodeCombo.EditValue = string.Empty;
        }
    }

    /// <summary>
    /// Drops the form's reference to the lookup thread. The thread is not joined or stopped here.
    /// </summary>
    private void HandleFormClosing(object sender, FormClosingEventArgs e)
    {
        lookupThread = null;
    }

    /// <summary>
    /// Lets the user pick the footer image, previews it, and stores its path, which SaveSettings
    /// later saves as FooterImagePath.
    /// </summary>
    private void HandleBrowseClick(object sender, EventArgs e)
    {
        // Resetting FileName lets the empty-name check below detect a cancelled dialog, because
        // the DialogResult is not read.
        openFileDialog1.FileName = string.Empty;
        openFileDialog1.Title = StringTable.Get(1114775380);
        openFileDialog1.Multiselect = false;
        openFileDialog1.Filter = StringTable.Get(1115024814);
        openFileDialog1.ShowDialog();

        if (!openFileDialog1.FileName.Trim().Equals(string.Empty))
        {
            // Image.FromFile throws if the file cannot be read as an image, so the path box is set
            // only after the preview has loaded.
            footerImagePicture.Image = Image.FromFile(openFileDialog1.FileName);
            footerImagePathEdit.Text = openFileDialog1.FileName;
        }
    }

    /// <summary>
    /// Clearing the path box means the next save stores an empty FooterImagePath.
    /// </summary>
    private void HandleClearImageClick(object sender, EventArgs e)
    {
        footerImagePicture.Image = null;
        footerImagePathEdit.Text = string.Empty;
    }
    /// <summary>
    /// Holds the most recent thread started by StartLookup. HandleFormClosing sets it to null.
    /// </summary>
    private Thread lookupThread;
}
