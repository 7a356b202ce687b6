/*
 * Holds the part of the commission form that switches its editors and grid between editing and
 * read-only, and that works out the document totals from the grid rows. ApplyEditorState and
 * ApplyColumnFocus take one flag, where true locks the form, and combine it with permission checks
 * and settings. UpdateColumnVisibility swaps the grid columns when the detail tab changes.
 * ComputeSummary sums the grid's DataTable into the header editors and writes the final amount
 * into FreightEditor. It then calls ComputeTotals, which reads that editor back, so the summary
 * has to run first for the percentage cases to use a current total.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using DevExpress.Data;
using iResLib;

public sealed partial class CommissionForm : XtraForm {
    /// <summary>
    /// 根据编辑状态设置控件的只读与使能
    /// </summary>
    private void ApplyEditorState(bool as_) {            
        // When this permission check passes, the number editor stays read-only whatever the flag
        // says; otherwise it follows the flag.
        if (Defaults.HasAccess(StringTable.ains(1115387347), PermissionChecker.AccessLevel.handclear, true)) {
            this.nameEdit.Properties.ReadOnly = true;
        } else {
            this.nameEdit.Properties.ReadOnly = as_;
        }
        if (Defaults.HasAccess(StringTable.ains(1115387347), PermissionChecker.AccessLevel.handdate, true)) {
            this.DateEditor.Properties.ReadOnly = true;
        } else {
            this.DateEditor.Properties.ReadOnly = as_;
        }
        // SearchEditor is locked in both modes, so it is never typed into here.
        this.SearchEditor.Properties.ReadOnly = true;
        this.SupplierLookup.Properties.ReadOnly = as_;
        // SupplierLookup is only ever re-enabled here, never disabled, so a disabled lookup comes
        // back when editing starts but an enabled one is left enabled when editing stops.
        if (!as_ && !this.SupplierLookup.Enabled) {
            this.SupplierLookup.Enabled = !as_;
        }
        this.WarehouseLookup.Properties.ReadOnly = as_;
        this.TypeCombo.Properties.ReadOnly = as_;
        this.rateEdit.Properties.ReadOnly = as_;
        this.PaymentCombo.Properties.ReadOnly = as_;
        this.TotalEditor.Properties.ReadOnly = as_;
        // DiscountEditor and RateEditor are set again further down under the permission checks,
        // and those later writes win, so these two lines only matter as defaults.
        this.DiscountEditor.Properties.ReadOnly = as_;
        this.RateEditor.Properties.ReadOnly = as_;
        // AmountEditor is read-only in both modes because ComputeSummary writes its value.
        this.AmountEditor.Properties.ReadOnly = true;
        this.TaxEditor.Properties.ReadOnly = as_;
        this.FreightEditor.Properties.ReadOnly = as_;
        this.TaxRateEditor.Properties.ReadOnly = as_;
        this.NoteEditor.Properties.ReadOnly = as_;
        this.StatusCombo.Properties.ReadOnly = as_;
        this.DueDateEditor.Properties.ReadOnly = as_;
        this.ReferenceNoEditor.Properties.ReadOnly = as_;
        this.DaysSpin.Properties.ReadOnly = as_;

        // 按钮使能
        this.ExportButton.Enabled = !as_;
        this.CloseButton.Enabled = !as_;
        this.BrowseButton.Enabled = !as_;
        this.AddButton.Enabled = !as_;
        this.ResetButton.Enabled = !as_;
        this.PrintLabelButton.Enabled = !as_;
        this.ExtraButton.Enabled = !as_;
        // When this check passes, the three workflow buttons stay disabled even in edit mode.
        if (Defaults.HasAccess(StringTable.ains(1115366410), PermissionChecker.AccessLevel.browse, false)) {
            this.ReviewButton.Enabled = false;
            this.ApproveButton.Enabled = false;
            this.ReceiveButton.Enabled = false;
        } else {
            this.ReviewButton.Enabled = !as_;
            this.ApproveButton.Enabled = !as_;
            this.ReceiveButton.Enabled = !as_;
        }
                             
        // Under this check the discount and tax columns, the history columns and the two header
        // editors start locked. The two inner checks then unlock parts of them again, so the order
        // of these blocks matters.
        if (Defaults.HasAccess(StringTable.ains(1115387331), PermissionChecker.AccessLevel.browse, false)) {
            this.DiscountColumn.OptionsColumn.ReadOnly = true;
            this.TaxColumn.OptionsColumn.ReadOnly = true;
            this.HistoryDateColumn.OptionsColumn.ReadOnly = true;
            this.HistoryNumberColumn.OptionsColumn.ReadOnly = true;
            this.HistoryAmountColumn.OptionsColumn.ReadOnly = true;
            this.DiscountEditor.Properties.ReadOnly=true;
            this.RateEditor.Properties.ReadOnly=true;
            this.DiscountEditor.Enabled=false;
            this.RateEditor.Enabled=false;                
            // ProductCode is rebuilt on every call by concatenation. For example, if both inner
            // checks pass, it ends as the base value plus both suffixes; if neither passes, only
            // the base value remains.
            ProductCode = StringTable.ains(1114669486);
            if (Defaults.HasAccess(StringTable.ains(1115387382),PermissionChecker.AccessLevel.browse, false)) {
                this.TaxColumn.OptionsColumn.ReadOnly =false ;
                this.HistoryDateColumn.OptionsColumn.ReadOnly = false ;
                this.HistoryNumberColumn.OptionsColumn.ReadOnly = false ;
                this.HistoryAmountColumn.OptionsColumn.ReadOnly = false ;
                // Inside this grant the two editors follow the flag again, undoing the lock set
                // just above.
                this.DiscountEditor.Properties.ReadOnly=as_;
                this.RateEditor.Properties.ReadOnly=as_;
                this.DiscountEditor.Enabled=!as_;
                this.RateEditor.Enabled=!as_;                    
                ProductCode += StringTable.ains(1114680445);
            }
            if (Defaults.HasAccess(StringTable.ains(1115387290),PermissionChecker.AccessLevel.browse, false)) {
                this.DiscountColumn.OptionsColumn.ReadOnly = false ;
                ProductCode += StringTable.ains(1114674242);
            }                
        } else {
            // Without the outer restriction, every column is editable and the two editors follow
            // the flag, with a different ProductCode value.
            this.DiscountColumn.OptionsColumn.ReadOnly = false ;
            this.TaxColumn.OptionsColumn.ReadOnly = false ;
            this.HistoryDateColumn.OptionsColumn.ReadOnly = false ;
            this.HistoryNumberColumn.OptionsColumn.ReadOnly = false ;
            this.HistoryAmountColumn.OptionsColumn.ReadOnly = false ;   
            this.DiscountEditor.Properties.ReadOnly=as_;
            this.RateEditor.Properties.ReadOnly=as_;
            this.DiscountEditor.Enabled=!as_;
            this.RateEditor.Enabled=!as_;                
            ProductCode = StringTable.ains(1114674298);
        }

        // 表格是否可编辑
        this.ConfirmButton.Enabled = !as_;
        // Disabling the whole grid blocks all row edits in read-only mode, whatever the per-column
        // ReadOnly settings are.
        this.gridControl.Enabled = !as_;
    }


    /// <summary>
    /// 当编辑模式改变时，对列属性进行调整
    /// </summary>
    private void ApplyColumnFocus(bool as_) {
        // Each column can be forced focusable by its own setting; otherwise it can take focus only
        // when the flag is true.
        if (AppSettings.AlwaysFocusEntryColumn1) {
            QuantityColumn.OptionsColumn.AllowFocus = true;
        } else {
            QuantityColumn.OptionsColumn.AllowFocus = as_;
        }
        if (AppSettings.AlwaysFocusEntryColumn2) {
            PriceColumn.OptionsColumn.AllowFocus = true;
        } else {
            PriceColumn.OptionsColumn.AllowFocus = as_;
        }
        if (AppSettings.AlwaysFocusEntryColumn3) {
            DiscountColumn.OptionsColumn.AllowFocus = true;
        } else {
            DiscountColumn.OptionsColumn.AllowFocus = as_;
        }
        if (AppSettings.AlwaysFocusEntryColumn4) {
            TaxColumn.OptionsColumn.AllowFocus = true;
        } else {
            TaxColumn.OptionsColumn.AllowFocus = as_;
        }
        if (AppSettings.AlwaysFocusEntryColumn5) {
            NoteColumn.OptionsColumn.AllowFocus = true;
        } else {
            NoteColumn.OptionsColumn.AllowFocus = as_;
        }
    }


    /// <summary>
    /// 当前明细页选择发生变化时的调整
    /// </summary>
    private void UpdateColumnVisibility() {
        // Only these two tabs are handled; any other selected page leaves the columns as they are.
        if (this.DetailTabs.SelectedTabPage == ItemsTab) {
            UnitColumn.Visible = true;
            QuantityColumn.Visible = true;
            DiscountColumn.Visible = true;
            PriceColumn.Visible = true;
            TotalColumn.Visible = true;
            HistoryDateColumn.Visible = false;
            HistoryNumberColumn.Visible = false;
            HistoryAmountColumn.Visible = false;
            NameColumn.OptionsColumn.AllowEdit = true;

            // Code, name and date keep slots 0 to 2 on both tabs, so only the columns after them
            // move.
            CodeColumn.VisibleIndex = 0;
            NameColumn.VisibleIndex = 1;
            DateColumn.VisibleIndex = 2;
            UnitColumn.VisibleIndex = 3;
            QuantityColumn.VisibleIndex = 4;
            PriceColumn.VisibleIndex = 5;
            DiscountColumn.VisibleIndex = 6;
            TaxColumn.VisibleIndex = 7;
            TotalColumn.VisibleIndex = 8;
            // A VisibleIndex of -1 takes a column out of the visible order, matching the Visible
            // flags set above.
            HistoryDateColumn.VisibleIndex = -1;
            HistoryNumberColumn.VisibleIndex = -1;
            HistoryAmountColumn.VisibleIndex = -1;
        } else if (this.DetailTabs.SelectedTabPage == HistoryTab) {
            UnitColumn.Visible = false;
            QuantityColumn.Visible = false;
            DiscountColumn.Visible = false;
            PriceColumn.Visible = false;
            TotalColumn.Visible = false;
            HistoryDateColumn.Visible = true;
            HistoryNumberColumn.Visible = true;
            HistoryAmountColumn.Visible = true;
            // On the history tab the name column cannot be edited, unlike on the items tab.
            NameColumn.OptionsColumn.AllowEdit = false;

            CodeColumn.VisibleIndex = 0;
            NameColumn.VisibleIndex = 1;
            DateColumn.VisibleIndex = 2;
            // TaxColumn gets only a new index here and its Visible flag is never set, so it shows
            // on both tabs only if it was visible already.
            TaxColumn.VisibleIndex = 3;
            HistoryDateColumn.VisibleIndex = 4;
            HistoryNumberColumn.VisibleIndex = 5;
            HistoryAmountColumn.VisibleIndex = 6;
            UnitColumn.VisibleIndex = -1;
            QuantityColumn.VisibleIndex = -1;                
            PriceColumn.VisibleIndex = -1;
            DiscountColumn.VisibleIndex = -1;
            TotalColumn.VisibleIndex = -1;
        }
    }


    /// <summary>
    /// A change puts a saved (Ubah) entry back into Transaksi, so it can be saved again.
    /// </summary>
    private void ResetModeIfNeeded() {
        // Only the saved mode switches back. Other modes are left alone.
        if (this.formMode == ValueConverter.EditMode.Ubah) {
            formMode = ValueConverter.EditMode.Transaksi;
            ApplyModeButtons();
        }
    }

    /// <summary>
    /// 更新时对已打开界面的刷新处理
    /// </summary>
    private void RefreshOpenForms() {
        // When the form was opened by another caller, no other open windows are refreshed.
        if (IsExternalCall) {
            return;
        }
        // OpenForms is scanned by index, and each form whose Name matches is refreshed; more than
        // one can match.
        for (int ix = 0; ix < System.Windows.Forms.Application.OpenForms.Count; ix++) {
            System.Windows.Forms.Form by = System.Windows.Forms.Application.OpenForms[ix];
            // A form whose name matches must be a RefreshableForm, or the cast throws
            // InvalidCastException.
            if (by.Name.Equals(StringTable.ains(1115387278))) {
                ((RefreshableForm)by).RefreshView();
            }
        }
    }

    /// <summary>
    /// 读取缓存值作为单证号码
    /// </summary>
    private void LoadDefaultText() {
        // RecordId is kept equal to the text shown, so both hold the same number after loading.
        this.nameEdit.Text=ItemSource.ReadValue();
        // 记录此时的单证号码
        this.RecordId = nameEdit.Text;            
    }

    /// <summary>
    /// 清零单证号码
    /// </summary>
    private void ResetText() {
        // ResetFields runs before the number is set, so the new number and RecordId are the last
        // values written.
        ResetFields();
        this.nameEdit.Text = StringTable.ains(1114699045);              
        // 记录此时的单证号码
        this.RecordId = nameEdit.Text;            
    }

    /// <summary>
    /// 获取分摊资料并重新计算
    /// </summary>
    private void RecalculateFromCalculator() {
        // The four account fields are passed in. The amounts, the allocation modes and the
        // sub-modes come back through the ref fields, and ComputeTotals then works from those
        // values.
        Binder.LoadAmountsByType(Unit, Color, Size, Lot, ref OpeningBalance, ref ClosingBalance,
            ref FreightCharge,ref InsuranceCharge, ref SerialNumber,ref PageNumber,ref ColumnIndex,ref MaxRows,ref FirstRow,ref LastRow,
            ref ItemCount,ref ParentId);
        ComputeTotals();
    }

    /// <summary>
    /// 计算分摊金额
    /// </summary>
    private void ComputeTotals() {
        // An amount is cleared only when its mode is non-zero; with mode 0 it keeps its earlier
        // value, unless its account is empty at the end.
        if (SerialNumber != 0) {
            Quantity = 0;
        }
        if (PageNumber != 0) {
            UnitPrice = 0;
        }
        if (ColumnIndex != 0) {
            Discount = 0;
        }
        if (MaxRows != 0) {
            TaxAmount = 0;
        }

        // The data source is read before the null check because the mode-2 amounts below do not
        // need any rows.
        DataTable dv = (DataTable)gridControl.DataSource;

        // Mode 2 is applied once for the whole document. With sub-mode 1 it is a percentage of the
        // FreightEditor total: OpeningBalance 2 and a total of 1000 give 2 / 100 × 1000 = 20. Any
        // other sub-mode uses the fixed amount.
        if (SerialNumber == 2) {
            if (FirstRow == 1) {
                Quantity = OpeningBalance / 100 * System.Convert.ToDecimal(this.FreightEditor.EditValue);
            } else {
                Quantity = OpeningBalance;
            }
        }
        if (PageNumber == 2) {
            if (LastRow == 1) {
                UnitPrice = ClosingBalance / 100 * Convert.ToDecimal(this.FreightEditor.EditValue);
            } else {
                UnitPrice = ClosingBalance;
            }
        }
        if (ColumnIndex == 2) {
            if (ItemCount == 1) {
                Discount = FreightCharge / 100 * Convert.ToDecimal(this.FreightEditor.EditValue);
            } else {
                Discount = FreightCharge;
            }
        }
        if (MaxRows == 2) {
            if (ParentId == 1) {
                TaxAmount = InsuranceCharge / 100 * Convert.ToDecimal(this.FreightEditor.EditValue);
            } else {
                TaxAmount = InsuranceCharge;
            }
        }
        // With no data source, only the mode-2 amounts are set, and the empty-account checks at
        // the end are skipped.
        if (dv == null) {
            return;
        }
        // 依次遍历分录数据集,求累计
        foreach (DataRow dr in dv.Rows) {
            // 当折扣分摊为第一种时
            if (SerialNumber == 1) {
                // 如果分摊属性为第一种
                if (FirstRow == 1) {
                    // Mode 1 with sub-mode 1 adds a percentage of each row's amount. With
                    // OpeningBalance 5 and rows of 200 and 100 this gives 10 + 5 = 15.
                    Quantity = Quantity + OpeningBalance / 100 * ValueConverter.ToDecimal(dr[StringTable.ains(1114637804)]);
                } else if (FirstRow == 2) {
                    // 如果分摊属性为第二种
                    Quantity = Quantity + OpeningBalance;
                }
            }
            // 当折让分摊为第一种时
            if (PageNumber == 1) {
                // 如果分摊属性为第一种
                if (LastRow == 1) {
                    UnitPrice = UnitPrice + ClosingBalance / 100 * ValueConverter.ToDecimal(dr[StringTable.ains(1114637804)]);
                } else if (LastRow == 2) {
                    // 如果分摊属性为第二种
                    UnitPrice = UnitPrice + ClosingBalance;
                }
            }
            // 当现金折扣分摊为第一种时
            if (ColumnIndex == 1) {
                // 如果分摊属性为第一种
                if (ItemCount == 1) {
                    Discount = Discount + FreightCharge / 100 * ValueConverter.ToDecimal(dr[StringTable.ains(1114637804)]);
                } else if (ItemCount == 2) {
                    // 如果分摊属性为第二种
                    Discount = Discount + FreightCharge;
                }
            }
            // 当其他折扣分摊为第一种时
            if (MaxRows == 1) {
                // 如果分摊属性为第一种
                if (ParentId == 1) {
                    TaxAmount = TaxAmount + InsuranceCharge / 100 * ValueConverter.ToDecimal(dr[StringTable.ains(1114637804)]);
                } else if (ParentId == 2) {
                    // 如果分摊属性为第二种
                    TaxAmount = TaxAmount + InsuranceCharge;
                }
            }
            // 当折扣分摊为第二种时
            if (SerialNumber == 3) {
                // Mode 3 adds, for each row, whatever CalculateAmount returns for that row's two
                // text columns and one decimal column.
                Quantity = Quantity + CalculateAmount(ValueConverter.ToText(dr[StringTable.ains(1114663214)]),ValueConverter.ToText(dr[StringTable.ains(1114663403)]),
                    ValueConverter.ToDecimal(dr[StringTable.ains(1114679962)]));
            }
            // 当折让分摊为第二种时
            if (PageNumber == 3) {
                UnitPrice = UnitPrice + CalculateAmount(ValueConverter.ToText(dr[StringTable.ains(1114663214)]), ValueConverter.ToText(dr[StringTable.ains(1114663403)]),
                    ValueConverter.ToDecimal(dr[StringTable.ains(1114679962)]));
            }
            // 当现金折扣分摊为第二种时
            if (ColumnIndex == 3) {
                Discount = Discount + CalculateAmount(ValueConverter.ToText(dr[StringTable.ains(1114663214)]), ValueConverter.ToText(dr[StringTable.ains(1114663403)]),
                    ValueConverter.ToDecimal(dr[StringTable.ains(1114679962)]));
            }
            // 当其他折扣分摊为第二种时
            if (MaxRows == 3) {
                TaxAmount = TaxAmount + CalculateAmount(ValueConverter.ToText(dr[StringTable.ains(1114663214)]), ValueConverter.ToText(dr[StringTable.ains(1114663403)]),
                    ValueConverter.ToDecimal(dr[StringTable.ains(1114679962)]));
            }
        }

        // 如果折扣科目为空则变为0
        if (Unit == string.Empty) {
            Quantity = 0;
        }
        // 如果折让科目为空则变为0
        if (Color == string.Empty) {
            UnitPrice = 0;
        }
        // 如果现金折扣科目为空则变为0
        if (Size == string.Empty) {
            Discount = 0;
        }
        // 如果其他折扣科目为空则变为0
        if (Lot == string.Empty) {
            TaxAmount = 0;
        }
    }

    /// <summary>
    /// 计算总金额及整单折扣
    /// </summary>
    private void ComputeSummary() {
        decimal ax,ay,ak;
        int ai;
        DataTable dt = (DataTable)gridControl.DataSource;
        ay = 0;
        ax = 0;
        // The running sums are cleared before the null check, so with no data source CashAmount
        // and CreditAmount end at zero while the editors keep their old values, and neither
        // ComputeTotals nor ResetModeIfNeeded runs.
        CashAmount = 0;
        CreditAmount = 0;
        decimal awtaxamt=0;
        if (dt == null) {
            return;
        }
        
        ai = 0;
        // 依次遍历分录数据集,求累计
        foreach (DataRow ag in dt.Rows) {
            // One pass builds four sums and the row count; CreditAmount is only kept in its field,
            // while the other sums feed the editors.
            ay = ay + ValueConverter.ToDecimal(ag[StringTable.ains(1114637804)]);
            CashAmount = CashAmount + ValueConverter.ToDecimal(ag[StringTable.ains(1114698715)]);
            CreditAmount = CreditAmount + ValueConverter.ToDecimal(ag[StringTable.ains(1115372148)]);
            awtaxamt = awtaxamt + ValueConverter.ToDecimal(ag[StringTable.ains(1114833634)]);
            ai++;
        }
        
        // The row total is rounded with its own setting, while the later amounts use the money
        // rounding setting.
        ay = Math.Round(ay, AppSettings.TotalRoundingDecimals);
        Convert.ToDecimal(this.DiscountEditor.EditValue);
        this.TotalEditor.EditValue = ay;
        this.CommentEditor.EditValue = CashAmount;
        // The net amount is the row total less the rounded RateEditor amount. For example, a total
        // of 1000 less 50 gives 950.
        ax = ay -
            Math.Round(Convert.ToDecimal(this.RateEditor.EditValue), AppSettings.MoneyRoundingDecimals);
        decimal az = Convert.ToDecimal(this.TaxRateEditor.EditValue);
        // The default value uses AmountEditor as a percentage of the net: 13 on 950 gives 123.5.
        decimal al = Math.Round(Convert.ToDecimal(this.AmountEditor.EditValue)/100*ax, AppSettings.MoneyRoundingDecimals);
        // In the first status case the percentage is zeroed and the summed row column becomes the
        // value in TaxEditor, but it is not added to the net.
        if(this.StatusCombo.Text.Equals(StringTable.ains(1115022791))) {
            this.AmountEditor.EditValue = 0m;
            this.TaxEditor.EditValue = Math.Round(awtaxamt,AppSettings.MoneyRoundingDecimals);
        }  else if (this.StatusCombo.Text.Equals(StringTable.ains(1114841010))) {
            if(Tag == StringTable.ains(1114922723)) {
                // The factor equals 11/12, so the percentage is taken from eleven twelfths of the
                // net. A net of 1200 gives a base of 1100, and 10 percent of that gives 110.
                decimal bf = Math.Round(0.9166666666666666666666666667m * ax, AppSettings.MoneyRoundingDecimals);
                al = Math.Round(Convert.ToDecimal(this.AmountEditor.EditValue) / 100*bf, AppSettings.MoneyRoundingDecimals); 
            }
            this.TaxEditor.EditValue = al;
            // Only this branch and the default one add TaxEditor to the net. In the default branch
            // TaxEditor was just set to 0, so the net does not change.
            ax += Convert.ToDecimal(this.TaxEditor.EditValue);
        } else {
            this.AmountEditor.EditValue = 0m;
            this.TaxEditor.EditValue = 0;
            ax+= Convert.ToDecimal(this.TaxEditor.EditValue);
        }
        // The TaxRateEditor amount is added only when ModeLabel matches. Continuing the example:
        // 950 + 123.5 + 20 = 1093.5.
        if (ModeLabel.Equals(StringTable.ains(1114679524))) {
            ak = ax + az;
        } else {
            ak = ax;
        }
        // Rounding away from zero makes a midpoint such as 0.125 at two places become 0.13, not
        // the banker's 0.12.
        ak = Math.Round(ak, AppSettings.MoneyRoundingDecimals, MidpointRounding.AwayFromZero);
        this.FreightEditor.EditValue = ak;

        // The row count is passed along, so an empty table passes zero.
        AppDataService.SetEditableByCount(this.PaymentCombo, this.IsAutoSelected, ai);

        // 刷新
        ComputeTotals();
        // Every completed summary calls this, even one that changes no value.
        ResetModeIfNeeded();
    }

    private int CheckEditorState() {
        string strmbar = string.Empty;
        // The text returned through the out parameter is dropped, and only Save's integer result
        // is returned.
        return Save(true,out strmbar);
    }
}
