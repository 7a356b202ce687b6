/*
 * Event handlers for an entry form with a data grid. Focus handlers write localized hints to a
 * status bar. Lookup and choice dialogs update note fields on the form. The grid handlers read a
 * row's cells, recompute discounts and amounts through EntryRecord or serverClock, write the
 * results back and then call RecalculateTotals. The handlers share form state: refreshPending,
 * isClosing, isBusy, amountsAdjusted and several note strings. Key preview is switched off when
 * focus leaves a control and switched back on when the form is activated.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Resources;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Parameters;

public sealed partial class EntryEditForm4:DevExpress.XtraEditors.XtraForm{private void OpenItemOne(object sender,System.EventArgs e){ValueConverter.SetStatusText(UiHelper.LocalizedText49);}
/// <summary>
/// Each OpenItem handler only puts one localized hint in the status bar. Several controls share the
/// same text, and the ClearSelection handlers blank it.
/// </summary>
private void OpenItemTwo(object sender,System.EventArgs e){ValueConverter.SetStatusText(UiHelper.LocalizedText24);}
private void OpenItemThree(object sender,System.EventArgs e){ValueConverter.SetStatusText(UiHelper.LocalizedText25);} private void OnPlaceholderOne(object sender,System.EventArgs e){}
private void OnPlaceholderTwo(object sender,System.EventArgs e){}
private void OnPlaceholderThree(object sender,System.EventArgs e){}
private void OnPlaceholderFour(object sender,System.EventArgs e){}
private void OnPlaceholderFive(object sender,System.EventArgs e){}private void OnLeaveKeyPreview(object sender,System.EventArgs e){
// With KeyPreview off, key events go straight to the focused control without passing through the
// form first. OnActivatedRefresh turns it back on.
base.KeyPreview=false;
ValueConverter.SetStatusText(UiHelper.LocalizedText32);}private void OnActivatedRefresh(object sender,System.EventArgs e){
// A recalculation flagged elsewhere through refreshPending runs once here. The flag is then
// cleared, so later activations skip it until it is set again.
base.KeyPreview=true;if(refreshPending){
                                    RecalculateTotals();
                                    refreshPending=false;
                            }
                      }private void OpenItemFour(object sender,System.EventArgs e){ValueConverter.SetStatusText(UiHelper.LocalizedText40);}private void OpenItemFive(object sender,System.EventArgs e){ValueConverter.SetStatusText(UiHelper.LocalizedText41);}private void OpenItemSix(object sender,System.EventArgs e){ValueConverter.SetStatusText(UiHelper.LocalizedText42);}private void OpenTotalsAndRecalc(object sender,System.EventArgs e){ValueConverter.SetStatusText(UiHelper.LocalizedText43);AmountEditChanged(sender,e);}private void OpenItemSeven(object sender,System.EventArgs e){ValueConverter.SetStatusText(UiHelper.LocalizedText45);}private void OpenItemEight(object sender,System.EventArgs e){ValueConverter.SetStatusText(UiHelper.LocalizedText48);}private void OpenItemNine(object sender,System.EventArgs e){ValueConverter.SetStatusText(UiHelper.LocalizedText44);}private void OpenItemTen(object sender,System.EventArgs e){ValueConverter.SetStatusText(UiHelper.LocalizedText50);}private void OpenItemEleven(object sender,System.EventArgs e){ValueConverter.SetStatusText(UiHelper.LocalizedText50);}private void OpenItemTwelve(object sender,System.EventArgs e){ValueConverter.SetStatusText(UiHelper.LocalizedText50);}private void OpenItemThirteen(object sender,System.EventArgs e){ValueConverter.SetStatusText(UiHelper.LocalizedText50);}private void OpenItemFourteen(object sender,System.EventArgs e){ValueConverter.SetStatusText(UiHelper.LocalizedText50);}private void ClearSelectionOne(object sender,System.EventArgs e){ValueConverter.SetStatusText(string.Empty);}private void ClearSelectionTwo(object sender,System.EventArgs e){ValueConverter.SetStatusText(string.Empty);}private void ClearSelectionThree(object sender,System.EventArgs e){ValueConverter.SetStatusText(string.Empty);}private void ClearSelectionFour(object sender,System.EventArgs e){ValueConverter.SetStatusText(string.Empty);}private void ClearSelectionFive(object sender,System.EventArgs e){ValueConverter.SetStatusText(string.Empty);}private void OpenItemFifteen(object sender,System.EventArgs e){ValueConverter.SetStatusText(UiHelper.LocalizedText40);}private void OpenItemSixteen(object sender,System.EventArgs e){ValueConverter.SetStatusText(UiHelper.LocalizedText45);}private void OpenItemSeventeen(object sender,System.EventArgs e){ValueConverter.SetStatusText(UiHelper.LocalizedText46);}private void OpenItemEighteen(object sender,System.EventArgs e){ValueConverter.SetStatusText(UiHelper.LocalizedText47);}private void OpenItemNineteen(object sender,System.EventArgs e){ValueConverter.SetStatusText(UiHelper.LocalizedText48);}private void OpenItemTwenty(object sender,System.EventArgs e){ValueConverter.SetStatusText(UiHelper.LocalizedText48);}
/// <summary>
/// The lookup is seeded with the current firstNote. Only a result of 1 stores the chosen value and
/// calls RevertCancelMode; any other result leaves firstNote as it was.
/// </summary>
private void ChooseFirstNote(object sender,System.EventArgs e){LookupForm form=new LookupForm(StringTable.Get(1115381625),firstNote);if(form.ShowAndGetResult()== 1){firstNote=form.GetSelectedValue();RevertCancelMode();}} 
/// <summary>
/// This follows the same lookup pattern as ChooseFirstNote, applied to captionOne.
/// </summary>
private void ChooseSecondNote(object sender,System.EventArgs e){LookupForm form=new LookupForm(StringTable.Get(1115383229),captionOne);if(form.ShowAndGetResult()== 1){captionOne=form.GetSelectedValue();RevertCancelMode();}} private void OnInvalidRowException(object sender,
DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e){e.ExceptionMode=DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;}private void OnInitNewRow(object sender,
DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e){string fieldName=string.Empty;
// The focused column decides whether focus handling applies. The field compared below is the one
// SaveSelectedRow reads as the item code.
fieldName=this.gridView.FocusedColumn.FieldName;
// A negative handle is a row not yet in the data source, such as the grid's new-item row.
if(e.RowHandle < 0)
{if(!this.isClosing)
{if(fieldName.Equals(StringTable.Get(1114663675)))
{SetColumnFocus(false);}
// Setting isClosing makes SetColumnFocus run only on the first call for a new row. Initializing a
// row with a non-negative handle clears the flag again.
isClosing=true;}} else{
// In OnSearchKeyDown, Keys.Next is the Page Down key, which moves focus to the due-date editor.
isClosing=false;}}private void OnSearchKeyDown(object sender,
System.Windows.Forms.KeyEventArgs e){if(e.KeyCode==System.Windows.Forms.Keys.Next){this.dueDateEdit.Focus();}} private void OnRowObjectRefresh(object sender,
DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e){RecalculateTotals();} private void ChooseThirdNote(object sender,System.EventArgs e){LookupForm form=new LookupForm(StringTable.Get(1115381422),approver);
if(form.ShowAndGetResult()== 1){approver=form.GetSelectedValue();RevertCancelMode();}}
/// <summary>
/// The dialog opens showing the current batchCode and location.
/// </summary>
private void EditReferenceDialog(object sender,System.EventArgs e){ChoiceDialog dialog=new ChoiceDialog(false);dialog.SetSelectedValue(batchCode);dialog.SetNote(location);
// Only a result of 1 stores both values, recomputes the totals and then calls RevertCancelMode.
// OnSpinSuppressed marks every spin as handled, so spinning never changes the editor's value.
if(dialog.ShowAndGetResult()== 1){batchCode=dialog.GetSelectedValue();location=dialog.GetNote();RecalculateTotals();RevertCancelMode();}} private void OnSpinSuppressed(object sender,
DevExpress.XtraEditors.Controls.SpinEventArgs e){e.Handled=true;}private void RefreshRowsHandler(object sender,System.EventArgs e){RecalculateTotals();} private void OnPopupMenuShowing(object sender,
DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e){e.Allow=false;}private void ResizeNotesMemo(object sender,System.EventArgs e){
// The memo fills the width left after its left offset, the side panel and a 10-pixel margin. For
// example, form width 800, memo left 120 and panel 200 give 470. Any exception here is swallowed
// and the previous width stays.
try{this.memoEdit.Width=base.Width-this.memoEdit.Left-this.memoPanel.Width-10;}
catch(System.Exception){}}
/// <summary>
/// Reads the first selected grid row, rebuilds its figures with EntryRecord.Calculate and writes
/// the computed values back into the same row.
/// </summary>
private void SaveSelectedRow(object sender,System.EventArgs e){EntryRecord record;
int rowHandle=-1;
string itemCode=string.Empty;string recordType=string.Empty;string groupCode;string unit;
decimal bonusQuantity;decimal quantity;string discountNote;
string reference=string.Empty;
groupCode=string.Empty;
unit=string.Empty;decimal factor;factor=0m;decimal price;decimal discount;decimal netAmount;decimal reserved4;
reserved4=0m;
bonusQuantity=0m;
price=0m;
discount=0m;
// The four reserved values are never read from the grid; they reach the record as zero. The
// reference value is also always empty.
quantity=0m;decimal reserved1;reserved1=0m;decimal reserved2;reserved2=0m;decimal reserved3;reserved3=0m;
netAmount=0m;discountNote=string.Empty;
// If there is no selection, a cell is null or a value is not numeric, the exception clears
// itemCode. Values read before the failure may remain set, but the empty code stops the save
// below.
try{rowHandle=this.gridView.GetSelectedRows()[0];itemCode=this.gridView.GetRowCellValue(rowHandle,StringTable.Get(1114663675)).ToString();recordType=this.gridView.GetRowCellValue(rowHandle,StringTable.Get(1114679833)).ToString();groupCode=this.gridView.GetRowCellValue(rowHandle,StringTable.Get(1114645252)).ToString();unit=this.gridView.GetRowCellValue(rowHandle,StringTable.Get(1114663655)).ToString();
factor=System.Convert.ToDecimal(this.gridView.GetRowCellValue(rowHandle,StringTable.Get(1115381227)));
quantity=System.Convert.ToDecimal(this.gridView.GetRowCellValue(rowHandle,StringTable.Get(1114760780)));reserved1=0m;reserved2=0m;
reserved3=0m;
bonusQuantity=System.Convert.ToDecimal(this.gridView.GetRowCellValue(rowHandle,StringTable.Get(1114663786)));
price=System.Convert.ToDecimal(this.gridView.GetRowCellValue(rowHandle,StringTable.Get(1114637804)));netAmount=ValueConverter.ToDecimal(this.gridView.GetRowCellValue(rowHandle,StringTable.Get(1115372093)));
discountNote=this.gridView.GetRowCellValue(rowHandle,StringTable.Get(1114887174)).ToString();
discount=System.Convert.ToDecimal(this.gridView.GetRowCellValue(rowHandle,StringTable.Get(1114760759)));
}catch(System.Exception){itemCode=string.Empty;}
if(itemCode.Equals(string.Empty)){
// An empty item code shows the message and returns before any record is built.
System.Windows.Forms.MessageBox.Show(string.Format(StringTable.Get(1115376649)),AppInfo.ApplicationName,
System.Windows.Forms.MessageBoxButtons.OK,
System.Windows.Forms.MessageBoxIcon.Asterisk);return;}
// The record combines row values with form-level inputs: the action combo value, branchCode and
// the selected account.
record=new EntryRecord(recordType,itemCode,this.actionComboBox.EditValue.ToString());record.SetBranchCode(branchCode);record.SetGroupCode(groupCode);record.SetReference(reference);
record.SetAccount(this.accountLookUp.EditValue.ToString());record.SetUnit(unit);record.SetFactor(factor);
record.SetQuantity(quantity);
record.SetReserved1(reserved1);record.SetReserved2(reserved2);record.SetReserved3(reserved3);record.SetReserved4(reserved4);record.SetBonusQuantity(bonusQuantity);record.SetPrice(price);record.SetDiscount(discount);
// Only a Success result from Calculate writes anything back; any other result leaves the row
// unchanged.
record.SetNetAmount(netAmount);record.SetDiscountNote(discountNote);if(record.Calculate()==EntryRecord.CalculationResult.Success){this.gridView.SetRowCellValue
(rowHandle,StringTable.Get(1114663655),record.GetUnit());
// Unit, factor, price, discount and net amount are always written back. Quantity and bonus
// quantity are written only when Calculate changed them.
this.gridView.SetRowCellValue(rowHandle,StringTable.Get(1115381227),record.GetFactor());if(quantity!=record.GetQuantity()){this.gridView.SetRowCellValue
(rowHandle,StringTable.Get(1114760780),record.GetQuantity());}
if(bonusQuantity!=record.GetBonusQuantity()){this.gridView.SetRowCellValue(rowHandle,StringTable.Get(1114663786),record.GetBonusQuantity());}
this.gridView.SetRowCellValue(rowHandle,StringTable.Get(1114637804),record.GetPrice());this.gridView.SetRowCellValue(rowHandle,StringTable.Get(1114760759),record.GetDiscount());this.gridView.SetRowCellValue(rowHandle,StringTable.Get(1115372093),record.GetNetAmount());
this.gridView.RefreshData();}}
private void OnActionChanged(object sender,System.EventArgs e){
// The combo text selects one of three modes. The first shows extraColumn and disables amountEdit2.
// The second hides the column and enables amountEdit2. Any other text hides the column and
// disables amountEdit2. Every mode then reapplies itself to all rows.
if(this.actionComboBox.Text.Equals(StringTable.Get(1115022791)))
{ this.extraColumn.Visible=true;this.amountEdit2.Enabled=false;int index=this.anchorColumn.VisibleIndex;

// The column is placed right after anchorColumn. For example, if the anchor is at visible index 3,
// the extra column goes to 4.
this.extraColumn.VisibleIndex=index+1;}else if(this.actionComboBox.Text.Equals(StringTable.Get(1114841010))){this.extraColumn.Visible=false;
this.amountEdit2.Enabled=true;}else{this.extraColumn.Visible=false;
// The cast requires the grid's DataSource to be a DataTable; a missing source returns without
// changes.
this.amountEdit2.Enabled=false;}this.ApplyActionToRows();}private void ApplyActionToRows(){System.Data.DataTable table=(System.Data.DataTable)this.gridControl.DataSource;
string itemCode=string.Empty;string note=string.Empty;decimal discount;discount=0m;
if(table==null){return;}
// Each row's edits sit between BeginEdit and EndEdit, so they are committed together per row.
foreach(System.Data.DataRow row in table.Rows){row.BeginEdit();itemCode=ValueConverter.ToStringValue(row[StringTable.Get(1114663675)]);
note=ValueConverter.ToStringValue(row[StringTable.Get(1114887174)]);
// In the first mode, serverClock supplies a discount and note for each item code. ApplyDiscount
// turns the row price into the amount stored in the amount field. The other two modes zero the
// discount and amount and clear the note.
if(this.actionComboBox.Text.Equals(StringTable.Get(1115022791))){discount=this.serverClock.GetDiscount(itemCode,out note);
decimal price=ValueConverter.ToDecimalValue(row[StringTable.Get(1114637804)]);
decimal amount=this.serverClock.ApplyDiscount(price,discount,note);row[StringTable.Get(1114760759)]=discount;
row[StringTable.Get(1114833634)]=amount;row[StringTable.Get(1114887174)]=note;}else
if(this.actionComboBox.Text.Equals(StringTable.Get(1114841010))){row[StringTable.Get(1114760759)]=0;
row[StringTable.Get(1114833634)]=0;row[StringTable.Get(1114887174)]=string.Empty;}
else
{
row[StringTable.Get(1114760759)]=0;row[StringTable.Get(1114833634)]=0;
row[StringTable.Get(1114887174)]=string.Empty;}
// A row whose status field already holds the first marker keeps it; every other row is set to the
// second marker.
if(!ValueConverter.ToStringValue(row[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642196))){

row[StringTable.Get(1114638846)]=StringTable.Get(1114642200);}
// Totals are recalculated once, after all rows are updated. RefreshAndSync recalculates the totals
// and then calls RevertCancelMode.
row.EndEdit();}this.RecalculateTotals();}private void RefreshAndSync(object sender,System.EventArgs e){RecalculateTotals();RevertCancelMode();}private void OnSearchTextChanged(object sender,
System.EventArgs e){
}
/// <summary>
/// Only clicks on the discount column, the same field SaveSelectedRow reads as the discount, open
/// the editing dialog.
/// </summary>
private void OnRowCellClick(object sender,DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e){
AmountDialog dialog;string note;decimal discount;string fieldName;decimal price;
price=0m;
discount=0m;fieldName=string.Empty;note=string.Empty;try{fieldName=e.Column.FieldName;
}catch(System.Exception){fieldName=string.Empty;}
// A click without a resolvable column gives an empty field name and is ignored.
if(string.IsNullOrEmpty(fieldName)){return;}if(fieldName==StringTable.Get(1114760759)){try{
note=this.gridView.GetRowCellValue(e.RowHandle,StringTable.Get(1114887174)).ToString();price=System.Convert.ToDecimal
(this.gridView.GetRowCellValue(e.RowHandle,StringTable.Get(1114637804)));
discount=System.Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle,StringTable.Get(1114760759)));}
catch(System.Exception){}dialog=new AmountDialog();dialog.SetNote(note);
dialog.SetAmount(discount);dialog.AllowNoteEdit=true;if(dialog.ShowAndGetResult()== 1){note=dialog.GetNote();
discount=dialog.GetAmount();
// The amount is recomputed from the row price and the new discount and note. Note, discount and
// amount are written back and the totals refreshed.
decimal amount=this.serverClock.ApplyDiscount(price,discount,note);
this.gridView.SetRowCellValue(e.RowHandle,StringTable.Get(1114887174),note);
this.gridView.SetRowCellValue(e.RowHandle,StringTable.Get(1114760759),discount);
this.gridView.SetRowCellValue(e.RowHandle,StringTable.Get(1114833634),amount);this.RecalculateTotals();
}}}
/// <summary>
/// Normalizes cell values as they are shown, skipping null and DBNull cells.
/// </summary>
private void OnCustomRowCellEdit(object sender,DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e){
decimal quantity;string fieldName=e.Column.FieldName;
object cellValue;decimal value;int rowHandle=e.RowHandle;cellValue=e.CellValue;if(cellValue==null){return;}
if(cellValue==System.DBNull.Value){return;}if(fieldName.Equals(StringTable.Get(1114698715))){quantity=0m;
// For this field, any value that is not positive becomes its absolute value, and zero becomes 1.
// For example, -3 becomes 3 and 0 becomes 1; positive values are left alone.
quantity=System.Convert.ToDecimal(cellValue);if(quantity <= 0){quantity=System.Math.Abs(quantity);if(quantity==0){quantity=1m;}
this.gridView.SetRowCellValue(rowHandle,fieldName,quantity);return;}
}else if(fieldName.Equals(StringTable.Get(1114663786))||fieldName.Equals(StringTable.Get(1114760780))){value=0m;
// For bonus quantity and quantity, a negative value such as -2 becomes 2 and sets isBusy and
// amountsAdjusted; zero is kept.
value=System.Convert.ToDecimal(cellValue);if(value < 0){value=System.Math.Abs(value);isBusy=true;
amountsAdjusted=true;
// This handler is also called by OpenTotalsAndRecalc. The dialog is seeded with amountEdit2's
// value and attachmentPath as the note.
this.gridView.SetRowCellValue(rowHandle,fieldName,value);}}}private void AmountEditChanged(object sender,System.EventArgs e){
decimal amount=System.Convert.ToDecimal(this.amountEdit2.EditValue);AmountDialog dialog=new AmountDialog();
dialog.SetNote(this.attachmentPath);dialog.SetAmount(amount);dialog.AllowNoteEdit=true;if(dialog.ShowAndGetResult()== 1){{
// On a result of 1, the note and amount are stored. RefreshRowsHandler then recomputes the totals.
this.attachmentPath=dialog.GetNote();this.amountEdit2.EditValue=dialog.GetAmount();}
// The designer components are released only on an explicit dispose, and the base form is always
// disposed afterwards.
this.RefreshRowsHandler(null,null);}}protected override void Dispose(bool disposing){if(disposing && this.components != null)
{this.components.Dispose();}
base.Dispose(disposing);}
}
