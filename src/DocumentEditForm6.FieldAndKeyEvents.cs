partial class DocumentEditForm6 {
    private void OnReportClick(object sender, System.EventArgs e) {
        ReportDialog form = new ReportDialog(documentNumber.Trim(), userName);
        form.SetFileName(StringTable.Get(1115484488));
        form.ShowDialog();
    }

    private void OnFieldChanged(object sender, System.EventArgs e) {
        HandleStateReset();
    }

    private void OnAccountTypeChanged(object sender, System.EventArgs e) {
        if (!AppSettings.AutoPricing) {
            return;
        }

        decimal price = 0;
        string productpackage = string.Empty;
        AccountPosting.GetAccountTypePrice(accountTypeEdit.Text, ref price, ref productpackage, ref vendorName, ref taxCode, ref productpackage);
        rateEdit.EditValue = price;

        RecalculateRows();
    }

    private void OnFieldChanged2(object sender, System.EventArgs e) {
        HandleStateReset();
    }

    private void OnFieldChanged3(object sender, System.EventArgs e) {
        HandleStateReset();
    }

    private void OnCodeChanged(object sender, System.EventArgs e) {
        string productid = string.Empty;
        string barcode = string.Empty;
        string productname = string.Empty;
        string productunit = string.Empty;
        string productpackage = string.Empty;
        int pkgsize = 0;
        decimal productprice = 0;

        AccountPosting.LoadCodeDetails(sourceLookup.EditValue.ToString(), out barcode, out productid, out productname, out productunit,
            out productpackage, out pkgsize, out productprice, out itemAttribute2, out itemAttribute1, out itemAttribute3, out vatCode,
            out sourceCode, out calcMode);

        accountTypeEdit.EditValue = productname;
        infoMemo.Text = productid;
        actionBox.EditValue = productunit;
        daysSpin.Value = pkgsize;
        reportCaption = barcode;

        if (AppSettings.ApplyPackage.Equals(true)) {
            warehouseLookup.EditValue = productpackage;
        }

        if (actionBox.EditValue != null && actionBox.EditValue.ToString().Equals(productunit)) {
            OnActionChanged(null, null);
        }

        if (AppSettings.PriceCheckMode.Equals(StringTable.Get(1114674242)) && !sourceLookup.EditValue.ToString().Trim().Equals(pendingReason.Trim())) {
            RecalculatePrices();
            pendingReason = sourceLookup.EditValue.ToString().Trim();
        }

        UpdateVendorFromCode(sourceLookup.EditValue.ToString().Trim());

        HandleStateReset();
    }

    private void OnRateChanged(object sender, System.EventArgs e) {
        if (System.Convert.ToDecimal(rateEdit.EditValue) <= 0) {
            rateEdit.EditValue = 1m;
        }

        RecalculateRows();

        HandleStateReset();
    }

    private void OnFieldChanged4(object sender, System.EventArgs e) {
        HandleStateReset();
    }

    private void OnFieldChanged5(object sender, System.EventArgs e) {
        HandleStateReset();
    }

    private void OnFieldChanged6(object sender, System.EventArgs e) {
        HandleStateReset();
    }

    private void OnRelatedChanged(object sender, System.EventArgs e) {
        FillRelatedRows(null);
        HandleStateReset();
    }

    private void OnFormKeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
        if (e.KeyCode == System.Windows.Forms.Keys.Return) {
            System.Windows.Forms.SendKeys.Send(StringTable.Get(1114684991));
        }

        bool flag = true;
        HandleShortcut(e.KeyCode, e.Control, ref flag);

        if (!flag) {
            e.Handled = flag;
        }
    }

    private void HandleShortcut(System.Windows.Forms.Keys key, bool ctrl, ref bool flag) {
        flag = true;
        switch (key) {
            case System.Windows.Forms.Keys.F9:
                //New order
                if (newButton.Enabled) {
                    OnNewClick(null, null);
                }

                break;
            case System.Windows.Forms.Keys.F11:
                flag = false;
                noteMemo.Focus();
                if (refreshButton.Enabled) {
                    OnRefreshClick(null, null);
                }

                break;
            case System.Windows.Forms.Keys.F12:
                if (saveButton.Enabled) {
                    OnDeleteDocumentClick(null, null);
                }

                break;
            case System.Windows.Forms.Keys.P:
                if (ctrl && processButton.Enabled) {
                    OnReportClick(null, null);
                }

                break;
            case System.Windows.Forms.Keys.End:
                if (ctrl) {
                    OnCloseClick(null, null);
                    break;
                }

                noteMemo.Focus();
                if (extraActionButton.Enabled) {
                    OnPaymentClick(null, null);
                }

                break;
            case System.Windows.Forms.Keys.PageDown:
                if (!itemGrid.Focused) {
                    itemGrid.Focus();
                } else {
                    warehouseLookup.Focus();
                }

                break;
            case System.Windows.Forms.Keys.PageUp:
                descriptionEdit.Focus();
                break;
            case System.Windows.Forms.Keys.F2:
                if (printButton.Enabled) {
                    OnPrintClick(null, null);
                }

                break;
            case System.Windows.Forms.Keys.F4:
                if (appendRowButton.Enabled) {
                    OnAppendRow(null, null);
                }

                break;
            case System.Windows.Forms.Keys.F7:
                if (historyButton.Enabled) {
                    OnEditRowClick(null, null);
                }

                break;
            default:
                flag = true;
                break;
        }
    }

    private void OnLookupKeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
        if (e.KeyCode == System.Windows.Forms.Keys.F3) {
            LookupAndApply(null, null);
        }
    }

    private void OnGridKeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
        if (e.KeyCode == System.Windows.Forms.Keys.Delete) {
            OnDeleteClick(null, null);
        } else {
            OnFormKeyDown(sender, e);
        }
    }

    private void OnEnterHint20(object sender, System.EventArgs e) {
        ValueConverter.ShowHint(UiHelper.LocalizedText20);
    }

    private void OnEnterHint21(object sender, System.EventArgs e) {
        ValueConverter.ShowHint(UiHelper.LocalizedText21);
    }

    private void OnEnterHint22(object sender, System.EventArgs e) {
        ValueConverter.ShowHint(UiHelper.LocalizedText22);

        if (AppSettings.QuickSearchMode.Equals(StringTable.Get(1115021874))) {
            quickSearchEdit.Visible = true;
            quickSearchEdit.Focus();
            quickSearchEdit.SelectAll();
        }
    }

    private void OnEnterHint49(object sender, System.EventArgs e) {
        ValueConverter.ShowHint(UiHelper.LocalizedText49);
    }

    private void OnEnterHint24(object sender, System.EventArgs e) {
        ValueConverter.ShowHint(UiHelper.LocalizedText24);
    }

    private void OnEnterHint25(object sender, System.EventArgs e) {
        ValueConverter.ShowHint(UiHelper.LocalizedText25);
    }

    private void OnEnterHint26(object sender, System.EventArgs e) {
        ValueConverter.ShowHint(UiHelper.LocalizedText26);
        KeyPreview = false;
    }

    private void OnLeaveRestoreKeys(object sender, System.EventArgs e) {
        KeyPreview = true;
    }

    private void OnEnterHint27(object sender, System.EventArgs e) {
        ValueConverter.ShowHint(UiHelper.LocalizedText27);
    }

    private void OnEnterHint28(object sender, System.EventArgs e) {
        ValueConverter.ShowHint(UiHelper.LocalizedText28);
    }

    private void OnEnterHint29(object sender, System.EventArgs e) {
        ValueConverter.ShowHint(UiHelper.LocalizedText29);
    }

    private void OnEnterHint34(object sender, System.EventArgs e) {
        KeyPreview = false;
        ValueConverter.ShowHint(UiHelper.LocalizedText34);
    }

    private void OnEnterHint40(object sender, System.EventArgs e) {
        ValueConverter.ShowHint(UiHelper.LocalizedText40);
    }

    private void OnEnterHint41(object sender, System.EventArgs e) {
        ValueConverter.ShowHint(UiHelper.LocalizedText41);
    }

    private void OnEnterHint42(object sender, System.EventArgs e) {
        ValueConverter.ShowHint(UiHelper.LocalizedText42);
    }

    private void OnEnterHint43(object sender, System.EventArgs e) {
        ValueConverter.ShowHint(UiHelper.LocalizedText43);
        OnEditNote(sender, e);
    }

    private void OnEnterHint45(object sender, System.EventArgs e) {
        ValueConverter.ShowHint(UiHelper.LocalizedText45);
    }

    private void OnEnterHint48(object sender, System.EventArgs e) {
        ValueConverter.ShowHint(UiHelper.LocalizedText48);
    }

    private void OnEnterHint44(object sender, System.EventArgs e) {
        ValueConverter.ShowHint(UiHelper.LocalizedText44);
    }

    private void OnEnterHint50(object sender, System.EventArgs e) {
        ValueConverter.ShowHint(UiHelper.LocalizedText50);
    }

    private void OnEnterHint50B(object sender, System.EventArgs e) {
        ValueConverter.ShowHint(UiHelper.LocalizedText50);
    }

    private void OnEnterHint50C(object sender, System.EventArgs e) {
        ValueConverter.ShowHint(UiHelper.LocalizedText50);
    }

    private void OnEnterHint50D(object sender, System.EventArgs e) {
        ValueConverter.ShowHint(UiHelper.LocalizedText50);
    }

    private void OnEnterHint50E(object sender, System.EventArgs e) {
        ValueConverter.ShowHint(UiHelper.LocalizedText50);
    }

    private void OnEnterClearHint(object sender, System.EventArgs e) {
        ValueConverter.ShowHint(string.Empty);
    }

    private void OnEnterClearHint2(object sender, System.EventArgs e) {
        ValueConverter.ShowHint(string.Empty);
    }

    private void OnEnterClearHint3(object sender, System.EventArgs e) {
        ValueConverter.ShowHint(string.Empty);
    }

    private void OnEnterClearHint4(object sender, System.EventArgs e) {
        ValueConverter.ShowHint(string.Empty);
    }

    private void OnEnterClearHint5(object sender, System.EventArgs e) {
        ValueConverter.ShowHint(string.Empty);
    }

    private void OnEnterHint40B(object sender, System.EventArgs e) {
        ValueConverter.ShowHint(UiHelper.LocalizedText40);
    }

    private void OnEnterHint45B(object sender, System.EventArgs e) {
        ValueConverter.ShowHint(UiHelper.LocalizedText45);
    }

    private void OnEnterHint46(object sender, System.EventArgs e) {
        ValueConverter.ShowHint(UiHelper.LocalizedText46);
    }

    private void OnEnterHint47(object sender, System.EventArgs e) {
        ValueConverter.ShowHint(UiHelper.LocalizedText47);
    }

    private void OnEnterHint48B(object sender, System.EventArgs e) {
        ValueConverter.ShowHint(UiHelper.LocalizedText48);
    }

    private void OnEnterHint48C(object sender, System.EventArgs e) {
        ValueConverter.ShowHint(UiHelper.LocalizedText48);
    }

    private void OnCustomerCodeLookup(object sender, System.EventArgs e) {
        LookupForm productlookup = new LookupForm(StringTable.Get(1115436008), customerCode);
        if (productlookup.ShowAndGetResult() == 1) {
            customerCode = productlookup.GetSelectedValue();

            HandleStateReset();
        }
    }

    private void OnSecondCodeLookup(object sender, System.EventArgs e) {
        LookupForm productlookup = new LookupForm(StringTable.Get(1115387992), secondCode);
        if (productlookup.ShowAndGetResult() == 1) {
            secondCode = productlookup.GetSelectedValue();

            HandleStateReset();
        }
    }

    private void OnThirdCodeLookup(object sender, System.EventArgs e) {
        LookupForm productlookup = new LookupForm(StringTable.Get(1115388019), thirdCode);
        if (productlookup.ShowAndGetResult() == 1) {
            thirdCode = productlookup.GetSelectedValue();

            HandleStateReset();
        }
    }

    private void OnTaxCodeLookup(object sender, System.EventArgs e) {
        LookupForm productlookup = new LookupForm(StringTable.Get(1115463993), taxCode);
        productlookup.SetFilterValue(UiHelper.GetRoleLabel());
        if (productlookup.ShowAndGetResult() == 1) {
            taxCode = productlookup.GetSelectedValue();

            HandleStateReset();
        }
    }

    private void OnVendorLookup(object sender, System.EventArgs e) {
        LookupForm productlookup = new LookupForm(StringTable.Get(1115464148), vendorName);
        if (productlookup.ShowAndGetResult() == 1) {
            vendorName = productlookup.GetSelectedValue();

            HandleStateReset();
        }
    }

    private void OnRowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e) {
        RecalculateTotals2();
    }

    private void OnInvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e) {
        e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
    }

    private void OnSummaryKeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
        if (e.KeyCode == System.Windows.Forms.Keys.PageDown) {
            valueDate.Focus();
        }
    }

    private void OnDetailEnter(object sender, System.EventArgs e) {
        KeyPreview = true;

        if (hasNewRows == true) {
            RecalculateTotals2();
            hasNewRows = false;
        }
    }

    private void OnWarehouseButtonClick(object sender, System.EventArgs e) {
        SelectionDialog2 form = new SelectionDialog2();
        if (form.ShowAndGetResult() == 1) {
            AccountPosting.FillLookup(warehouseLookup, StringTable.Get(1114840329));
            warehouseLookup.EditValue = form.GetSelectedValue();

            HandleStateReset();
        } else {
            warehouseLookup.EditValue = string.Empty;
        }
    }

    private void OnWarehouseChanged(object sender, System.EventArgs e) {
        receiptNumber = warehouseLookup.EditValue.ToString();
        RecalculateTotals();
        HandleStateReset();
    }

    private void OnTabChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e) {
        ArrangeColumns();
    }

    private void OnMemberClick(object sender, System.EventArgs e) {
        if (licenseChecker.HasAccess(
                StringTable.Get(1115434775),
                PermissionChecker.AccessLevel.Edit, true)) {
            ContactEditorForm form = new ContactEditorForm();

            ComputeTotals();

            form.SetMemberCode(memberCode);
            form.SetFirstValue(receiptNumber);
            form.SetSecondValue(referenceCode);
            form.SetThirdValue(serialNumber);
            form.SetFourthValue(lotNumber2);

            form.SetFirstValue(discountAmount);
            form.SetSecondValue(chargeAmount);
            form.SetThirdValue(feeAmount);
            form.SetFourthValue(creditAmount);

            if (form.ShowAndGetResult() == 1) {
                memberCode = form.GetMemberCode();
                receiptNumber = form.GetFirstCode();
                referenceCode = form.GetSecondCode();
                serialNumber = form.GetThirdCode();
                lotNumber2 = form.GetFourthCode();
                discountAmount = form.GetFirstAmount();
                chargeAmount = form.GetSecondAmount();
                feeAmount = form.GetThirdAmount();
                creditAmount = form.GetFourthAmount();

                warehouseLookup.EditValue = receiptNumber;
                RecalculateTotals();
                HandleStateReset();
            }

            System.Windows.Forms.SendKeys.Send(StringTable.Get(1114684991));
        } else {
            return;
        }
    }

    private void OnStatusClick(object sender, System.EventArgs e) {
        decimal receivedamt = 0;
        try {
            receivedamt = System.Convert.ToDecimal(rateAmountEdit.EditValue);
        } catch {
        }

        if (!string.IsNullOrEmpty(statusText) && receivedamt > 0) {
            UpdatePercentage(null, null);
        } else {
            ComputePercentFromRate(null, null);
        }
    }

    private void OnOptionClick(object sender, System.EventArgs e) {
        ChoiceDialog orderopentable = new ChoiceDialog(true);
        orderopentable.SetSelectedValue(roundingKey);
        orderopentable.SetNote(itemName);
        if (orderopentable.ShowAndGetResult() == 1) {
            roundingKey = orderopentable.GetSelectedValue();
            itemName = orderopentable.GetNote();
            RecalculateTotals2();

            HandleStateReset();
        }
    }

    private void OnShowDetailClick(object sender, System.EventArgs e) {
        int temprow = -1;

        string membercode = string.Empty;
        try {
            //Select row
            temprow = gridView.GetSelectedRows()[0];

            membercode = gridView.GetRowCellValue(temprow, StringTable.Get(1114663675)).ToString();
        } catch (System.Exception) {
        }

        if (membercode.Equals(string.Empty)) {
            return;
        }

        DetailForm2 optform = new DetailForm2(membercode);
        optform.ShowDialog();
    }

    private void OnRecalculatePricesClick(object sender, System.EventArgs e) {
        RecalculatePrices();
    }

    private void RecalculatePrices() {
        if (AppSettings.PriceCheckMode.Equals(StringTable.Get(1114680445))) {
            if (System.Windows.Forms
                    .MessageBox
                    .Show(StringTable.Get(1115387907), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.YesNo,
                        System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) ==
                System.Windows.Forms.DialogResult.No) {
                return;
            }
        }

        var table = (System.Data.DataTable)itemGrid.DataSource;
        if (table == null) {
            return;
        }

        decimal productunit = 0;
        decimal uprice = 0;
        decimal originalprice = 0;
        decimal specialprice = 0;
        decimal moneydiscount = 0;
        decimal tempmultiprice = 0;
        decimal tempqty = 0;

        string tempbarcode = string.Empty;
        string productid = string.Empty;
        string productname = string.Empty;
        string packinfo = string.Empty;
        string qtyinfo = string.Empty;
        string barcodeinfo = string.Empty;
        string productpackage = string.Empty;
        string baseproductid = string.Empty;

        string barcode = priceGroupEdit.EditValue.ToString().Trim().ToUpper();

        AccountPosting.GetMultiPrice(sourceLookup.EditValue.ToString(), productid, out tempbarcode, out tempmultiprice, out moneydiscount,
            out specialprice, out originalprice);

        if (tempbarcode.Equals(StringTable.Get(1114840527))) {
            priceInfoEdit.EditValue = 0m;
            priceInfoEdit.EditValue = tempmultiprice;

            //Check invalid markup
            bool showmsg = false;
            bool showmsgmarkup = false;
            string datagrid = string.Empty;
            string datagridmarkup = string.Empty;
            string tempstr = string.Empty;

            foreach (System.Data.DataRow row in table.Rows) {
                productid = ValueConverter.ToText(row[StringTable.Get(1114663675)]);
                baseproductid = ValueConverter.ToText(row[StringTable.Get(1114663655)]);
                productunit = ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]);
                uprice = ValueConverter.ToDecimal(row[StringTable.Get(1114663786)]);
                productpackage = ValueConverter.ToText(row[StringTable.Get(1114769751)]);

                tempmultiprice = 0;
                moneydiscount = 0;
                specialprice = 0;
                originalprice = 0;

                CalculationService.LoadProductInfo(productid, baseproductid, out packinfo, out qtyinfo, out barcodeinfo, out productname);

                if (isLocked) {
                    if (AppSettings.PriceSource.Equals(StringTable.Get(1114666542))) {
                        uprice = CalculationService.GetSalePrice(productid, sourceLookup.EditValue.ToString(), baseproductid, productunit,
                            accountTypeEdit.Text, System.Convert.ToDecimal(rateEdit.EditValue), StringTable.Get(1114666542));
                    } else if (AppSettings.PriceSource.Equals(StringTable.Get(1114674986))) {
                        uprice = CalculationService.GetSalePrice(productid, sourceLookup.EditValue.ToString(), baseproductid, productunit,
                            accountTypeEdit.Text, System.Convert.ToDecimal(rateEdit.EditValue), StringTable.Get(1114674986));
                    } else if (AppSettings.PriceSource.Equals(StringTable.Get(1114675074))) {
                        uprice = CalculationService.GetSalePrice(productid, sourceLookup.EditValue.ToString(), baseproductid, productunit,
                            accountTypeEdit.Text, System.Convert.ToDecimal(rateEdit.EditValue), StringTable.Get(1114675074));
                    } else if (AppSettings.PriceSource.Equals(StringTable.Get(1114675122))) {
                        uprice = CalculationService.GetSalePrice(productid, sourceLookup.EditValue.ToString(), baseproductid, productunit,
                            accountTypeEdit.Text, System.Convert.ToDecimal(rateEdit.EditValue), StringTable.Get(1114675122));
                    }
                } else if (productpackage.Equals(string.Empty)) {
                    uprice = CalculationService.GetSalePrice(productid, sourceLookup.EditValue.ToString(), baseproductid, productunit,
                        accountTypeEdit.Text, System.Convert.ToDecimal(rateEdit.EditValue));
                } else {
                    uprice = CalculationService.GetSalePrice(productid, sourceLookup.EditValue.ToString(), baseproductid, productunit,
                        accountTypeEdit.Text, System.Convert.ToDecimal(rateEdit.EditValue), productpackage);
                }

                uprice = System.Math.Round(uprice, AppSettings.PriceDecimals);

                AccountPosting.ApplyPromotion(productid, vatCode, baseproductid, GetSelectedDateTime(), uprice, ref tempmultiprice, ref moneydiscount,
                    ref specialprice, ref originalprice, barcode);

                if (AppSettings.MarkupCheckMode.Equals(StringTable.Get(1114680445))) {
                    //Check invalid markup
                    decimal validmarkup = UiHelper.CalculatePriceBeforeTax(productunit, uprice, tempmultiprice, moneydiscount, specialprice,
                        originalprice);

                    decimal validprice = CalculationService.GetValidPrice(productid, baseproductid, accountTypeEdit.Text, System.Convert.ToDecimal(rateEdit.EditValue));

                    string invalidmarkupstr = AccountPosting.ValidateMarkup(validmarkup, validprice, false);

                    if (string.IsNullOrEmpty(invalidmarkupstr) == false) {
                        showmsg = true;

                        tempstr = invalidmarkupstr;

                        datagrid = datagrid + StringTable.Get(1115435910) + productid + StringTable.Get(1114653529);

                        if (validmarkup <= validprice) {
                            showmsgmarkup = true;
                            datagridmarkup = datagridmarkup + StringTable.Get(1115435910) + productid + StringTable.Get(1114653529);
                        }
                    }
                }

                tempqty = UiHelper.CalculateNetPrice(productunit, uprice, tempmultiprice, moneydiscount, specialprice, originalprice);

                if (ValueConverter.ToText(row[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642196)) == false) {
                    row[StringTable.Get(1114638846)] = StringTable.Get(1114642200);
                }

                row[StringTable.Get(1114663786)] = uprice;
                row[StringTable.Get(1114760780)] = tempmultiprice;
                row[StringTable.Get(1114760946)] = moneydiscount;
                row[StringTable.Get(1114760883)] = specialprice;
                row[StringTable.Get(1114761076)] = originalprice;
                row[StringTable.Get(1114637804)] = tempqty;
            }

            //Show msg of invalid markup
            if (showmsg) {
                System.Windows.Forms.MessageBox.Show(tempstr + StringTable.Get(1115435967) + datagrid, AppInfo.Title,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Information);
            }

            if (showmsgmarkup) {
                System.Windows.Forms.MessageBox.Show(UiHelper.LocalizedText63 + StringTable.Get(1115435967) + datagridmarkup, AppInfo.Title,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Information);
            }
        } else {
            priceInfoEdit.EditValue = 0m;
            bool showmsg = false;
            bool showmsgmarkup = false;
            string datagrid = string.Empty;
            string datagridmarkup = string.Empty;
            string tempstr = string.Empty;

            foreach (System.Data.DataRow row in table.Rows) {
                baseproductid = ValueConverter.ToText(row[StringTable.Get(1114663655)]);
                productid = ValueConverter.ToText(row[StringTable.Get(1114663675)]);
                productunit = ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]);

                uprice = ValueConverter.ToDecimal(row[StringTable.Get(1114663786)]);

                productpackage = ValueConverter.ToText(row[StringTable.Get(1114769751)]);

                CalculationService.LoadProductInfo(productid, baseproductid, out packinfo, out qtyinfo, out barcodeinfo, out productname);

                if (isLocked) {
                    if (AppSettings.PriceSource.Equals(StringTable.Get(1114666542))) {
                        uprice = CalculationService.GetSalePrice(productid, sourceLookup.EditValue.ToString(), baseproductid, productunit,
                            accountTypeEdit.Text, System.Convert.ToDecimal(rateEdit.EditValue), StringTable.Get(1114666542));
                    } else if (AppSettings.PriceSource.Equals(StringTable.Get(1114674986))) {
                        uprice = CalculationService.GetSalePrice(productid, sourceLookup.EditValue.ToString(), baseproductid, productunit,
                            accountTypeEdit.Text, System.Convert.ToDecimal(rateEdit.EditValue), StringTable.Get(1114674986));
                    } else if (AppSettings.PriceSource.Equals(StringTable.Get(1114675074))) {
                        uprice = CalculationService.GetSalePrice(productid, sourceLookup.EditValue.ToString(), baseproductid, productunit,
                            accountTypeEdit.Text, System.Convert.ToDecimal(rateEdit.EditValue), StringTable.Get(1114675074));
                    } else if (AppSettings.PriceSource.Equals(StringTable.Get(1114675122))) {
                        uprice = CalculationService.GetSalePrice(productid, sourceLookup.EditValue.ToString(), baseproductid, productunit,
                            accountTypeEdit.Text, System.Convert.ToDecimal(rateEdit.EditValue), StringTable.Get(1114675122));
                    }
                } else if (productpackage.Equals(string.Empty)) {
                    uprice = CalculationService.GetSalePrice(productid, sourceLookup.EditValue.ToString(), baseproductid, productunit,
                        accountTypeEdit.Text, System.Convert.ToDecimal(rateEdit.EditValue));
                } else {
                    uprice = CalculationService.GetSalePrice(productid, sourceLookup.EditValue.ToString(), baseproductid, productunit,
                        accountTypeEdit.Text, System.Convert.ToDecimal(rateEdit.EditValue), productpackage);
                }

                uprice = System.Math.Round(uprice, AppSettings.PriceDecimals);

                AccountPosting.GetMultiPrice(sourceLookup.EditValue.ToString(), productid, out tempbarcode, out tempmultiprice,
                    out moneydiscount, out specialprice, out originalprice);

                AccountPosting.ApplyPromotion(productid, vatCode, baseproductid, GetSelectedDateTime(), uprice, ref tempmultiprice, ref moneydiscount,
                    ref specialprice, ref originalprice, barcode);

                if (AppSettings.MarkupCheckMode.Equals(StringTable.Get(1114680445))) {
                    //Check invalid markup
                    decimal validmarkup = UiHelper.CalculatePriceBeforeTax(productunit, uprice, tempmultiprice, moneydiscount, specialprice,
                        originalprice);

                    decimal validprice = CalculationService.GetValidPrice(productid, baseproductid, accountTypeEdit.Text, System.Convert.ToDecimal(rateEdit.EditValue));

                    string invalidmarkupstr = AccountPosting.ValidateMarkup(validmarkup, validprice, false);

                    if (string.IsNullOrEmpty(invalidmarkupstr) == false) {
                        showmsg = true;
                        tempstr = invalidmarkupstr;
                        datagrid = datagrid + StringTable.Get(1115435910) + productid + StringTable.Get(1114653529);

                        if (validmarkup <= validprice) {
                            showmsgmarkup = true;
                            datagridmarkup = datagridmarkup + StringTable.Get(1115435910) + productid +
                                             StringTable.Get(1114653529);
                        }
                    }
                }

                tempqty = UiHelper.CalculateNetPrice(productunit, uprice, tempmultiprice, moneydiscount, specialprice, originalprice);

                if (ValueConverter.ToText(row[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642196)) == false) {
                    row[StringTable.Get(1114638846)] = StringTable.Get(1114642200);
                }

                row[StringTable.Get(1114663786)] = uprice;
                row[StringTable.Get(1114760780)] = tempmultiprice;
                row[StringTable.Get(1114760946)] = moneydiscount;
                row[StringTable.Get(1114760883)] = specialprice;
                row[StringTable.Get(1114761076)] = originalprice;
                row[StringTable.Get(1114637804)] = tempqty;
            }

            //Show msg of invalid markup
            if (showmsg) {
                System.Windows.Forms.MessageBox.Show(tempstr + StringTable.Get(1115435967) + datagrid, AppInfo.Title,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Information);
            }

            if (showmsgmarkup) {
                System.Windows.Forms.MessageBox.Show(UiHelper.LocalizedText63 + StringTable.Get(1115435967) + datagridmarkup, AppInfo.Title,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

        RecalculateTotals2();
    }

    private void OnCodeLeave(object sender, System.EventArgs e) {
        if (userName.Equals(DocumentTypes.Invoice) || userName.Equals(DocumentTypes.Order)) {
            if (AppSettings.PriceCheckMode.Equals(StringTable.Get(1114680445))) {
                if (!sourceLookup.EditValue.ToString().Trim().Equals(pendingReason.Trim())) {
                    RecalculatePrices();
                    pendingReason = sourceLookup.EditValue.ToString().Trim();
                }
            }
        }
    }

    private void UpdateVendorFromCode(string barcode) {
        string temp = AccountPosting.GetVendorForCode(barcode);
        if (temp != string.Empty) {
            vendorName = temp;
        } else {
            vendorName = defaultVendorName;
        }
    }

    private void OnPaymentClick(object sender, System.EventArgs e) {
        decimal tempdeliver = 0;

        tempdeliver = System.Convert.ToDecimal(amountDue.EditValue) - System.Convert.ToDecimal(paidAmount.EditValue);

        tempdeliver = System.Math.Round(tempdeliver, AppSettings.PriceDecimals);

        if (tempdeliver <= 0) {
            System.Windows.Forms.MessageBox.Show(StringTable.Get(1115435939), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Information);
            return;
        }

        //Payment
        DocumentData payment_khr = new DocumentData();
        payment_khr.SetDocumentType(userName);
        payment_khr.SetDepositAmount(System.Convert.ToDecimal(depositAmount.EditValue));
        payment_khr.SetAdvanceAmount(System.Convert.ToDecimal(advanceAmount.EditValue));
        payment_khr.SetChangeDue(System.Convert.ToDecimal(changeDue.EditValue));
        payment_khr.SetVoucherAmount(voucherAmount);
        payment_khr.SetDiscountTotal(discountTotal);
        payment_khr.SetOtherPayment(pointsAmount);
        payment_khr.SetCashDue(tempdeliver);
        payment_khr.SetSourceCode(sourceCode);
        payment_khr.SetDescription(descriptionEdit.Text.Trim());
        payment_khr.SetExtraValue1(extraValue1);
        payment_khr.SetExtraValue2(extraValue2);
        payment_khr.SetExtraValue3(extraValue3);
        payment_khr.SetExtraCode1(extraCode1);
        payment_khr.SetExtraCode2(extraCode2);
        payment_khr.SetExtraCode3(extraCode3);
        payment_khr.SetDepartmentName(departmentName);
        payment_khr.SetVendorName(vendorName);
        payment_khr.SetProjectName(projectName);
        payment_khr.SetCostCenterName(costCenterName);
        payment_khr.SetTaxCode(taxCode);
        payment_khr.SetCustomerName(customerName);
        payment_khr.SetReference(codeEdit.EditValue.ToString());
        try {
            payment_khr.SetCode(sourceLookup.EditValue.ToString());
        } catch (System.Exception) {
        }

        payment_khr.SetOwner(this);
        payment_khr.SetDocumentDate(documentDate.DateTime);
        payment_khr.SetValueDate(valueDate.DateTime);
        payment_khr.SetLotNumber(lotNumber);
        payment_khr.SetLotReference(lotReference);
        payment_khr.SetAltQuantity(altQuantity);
        payment_khr.SetLotDescription(lotDescription);
        payment_khr.CustomerType = customerType;
        payment_khr.PartnerType = partyKind;

        int i = payment_khr.ShowAndGetResult();
        if (i == 1) {
            return;
        } else if (i == 2) {
            depositAmount.EditValue = payment_khr.GetDepositAmount();
            advanceAmount.EditValue = payment_khr.GetAdvanceAmount();
            changeDue.EditValue = payment_khr.GetChangeDue();

            voucherAmount = payment_khr.GetVoucherAmount();
            discountTotal = payment_khr.GetDiscountTotal();
            pointsAmount = ValueConverter.ToDecimal(payment_khr.GetOtherPayment());

            grandTotal = System.Convert.ToDecimal(depositAmount.EditValue) + System.Convert.ToDecimal(advanceAmount.EditValue) +
                   System.Convert.ToDecimal(changeDue.EditValue) + voucherAmount + discountTotal + pointsAmount;

            extraValue1 = payment_khr.GetExtraValue1();
            extraValue2 = payment_khr.GetExtraValue2();
            extraValue3 = payment_khr.GetExtraValue3();
            extraCode1 = payment_khr.GetExtraCode1();
            extraCode2 = payment_khr.GetExtraCode2();
            extraCode3 = payment_khr.GetExtraCode3();
            vendorName = payment_khr.GetVendorName();
            departmentName = payment_khr.GetDepartmentName();
            projectName = payment_khr.GetProjectName();
            costCenterName = payment_khr.GetCostCenterName();
            taxCode = payment_khr.GetTaxCode();
            customerName = payment_khr.GetCustomerName();

            sourceLookup.EditValue = payment_khr.GetCode();

            valueDate.DateTime = payment_khr.GetValueDate();

            lotDescription = payment_khr.GetLotDescription();
            lotNumber = payment_khr.GetLotNumber();
            lotReference = payment_khr.GetLotReference();
            customerType = ValueConverter.EditMode.Edit;

            ApplyModeToControls();

            return;
        } else if (i == 3) {
            OnNewClick(null, null);
            return;
        }
    }
}
