/*
 * Handles the edit events of the form's grids and input fields. It validates and resolves item
 * lookups, recomputes rate, quantity and amount cells when a cell changes, and deletes the
 * selected grid row after confirmation. It also makes numeric editors and some grid cells
 * non-negative, loads a resized photo, and queues re-keying writes when the name changes.
 * ValidateLookupValue stores the resolved item in currentItem, and ItemCellChanged reads it back
 * (eid, eie) to fill the rest of the row. Most handlers end in RefreshModeState or
 * RecalculateTotals. OnItemSelectionChanged clears isDirty, and while it stays false
 * ValidateLookupValue skips its duplicate check.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

public sealed partial class RecordEditForm : DevExpress.XtraEditors.XtraForm
{
  /// <summary>
  /// 必須欄位檢核事件
  /// </summary>
  /// <param name="sender">委派</param>
  /// <param name="e">觸發事件</param>
  void ValidateLookupValue(object sender, BaseContainerValidateEditorEventArgs e)
  {
    // 檢核欄位是否為空值
    string lFieldName = string.Empty;

    // Stays -1 when nothing is selected, because GetSelectedRows()[0] then throws inside the try
    // below.
    int lRow = -1;

    string lInput = string.Empty;
    string lCode = string.Empty;
    string lName = string.Empty;
    string lCdg = string.Empty;
    string lCurrency = string.Empty;
    string lUnit = string.Empty;
    string lRemark = string.Empty;
    string lExtra = string.Empty;

    decimal lCost = 0;

    try
    {
      // The whole block is best-effort. If no column is focused, the exception is swallowed,
      // lFieldName stays empty, no branch below matches and the method returns without touching e.
      lFieldName = linkGridView.FocusedColumn.FieldName;
      lRow = linkGridView.GetSelectedRows()[0];
      linkGridView.GetRowCellValue(lRow, StringTable.ains(1114638846)).ToString();
      linkGridView.GetRowCellValue(lRow, StringTable.ains(1114773296)).ToString();
      linkGridView.GetRowCellValue(lRow, StringTable.ains(1114679833)).ToString();
    }
    catch (Exception)
    {
    }

    if (lFieldName.Equals(StringTable.ains(1114773296)))        // [ 料品代號 iVid ]
    {
      try
      {
        // A null e.Value throws here and is swallowed, so lInput stays empty and the next check
        // returns. Empty or whitespace-only input is accepted without a lookup.
        lInput = e.Value.ToString().Trim();
      }
      catch (Exception)
      {
      }

      if (lInput.ToString().Equals(string.Empty))
      {
        return;
      }

      // The lookup fills the ref outputs. Return codes 0 and 1 count as a resolved item, and any
      // other code is a failure.
      int lRcd = codeResolver.LoadItemByBoolFlags(lInput, false, true, ref lCode, ref lName, ref lCdg, ref lCurrency, ref lCost, ref lUnit, ref lRemark);

      // [ 正常資料 ]
      if (lRcd == 0 || lRcd == 1)
      {
        // These values stay in currentItem for ItemCellChanged, which runs after the value is
        // committed and takes the cdg and currency for the row from here. lExtra is still empty at
        // this point.
        currentItem.eia(lCode);
        currentItem.eic(lName);
        currentItem.eid(lCdg);
        currentItem.eie(lCurrency);
        currentItem.eih(lUnit);
        currentItem.eib(lCost);
        currentItem.eil(lRemark);
        currentItem.eig(lExtra);

        if (lRcd == 0)
        {
          // The editor's value becomes the resolved code, so the committed cell holds lCode rather
          // than the raw text typed.
          e.Value = lCode;
        }
        else
        {
          e.Value = lCode;
        }

      }
      else
      {
        // On a failed lookup the same key sequence is sent twice, the error text is set, and the
        // value is cleared and marked invalid.
        SendKeys.Send(StringTable.ains(1114641750));
        SendKeys.Send(StringTable.ains(1114641750));
        e.ErrorText = UiHelper.LocalizedText02;
        e.Value = null;
        e.Valid = false;
      }

      try
      {
        // After a failure e.Value is null, so this throws and lInput keeps the trimmed input from
        // above. That path then goes on to the isDirty and duplicate checks. After a success
        // lInput becomes lCode.
        lInput = e.Value.ToString().Trim();
      }
      catch (Exception)
      {
      }

      // Reached only when the resolved code is empty. Focus is moved on with a key press instead
      // of showing an error.
      if (lInput.Equals(string.Empty))
      {
        // 如果沒有輸入到料品主檔內容，就直接跳到下個欄位
        SendKeys.Send(StringTable.ains(1114641750));

        return;
      }

      // 是否為首次顯示
      if (!isDirty)
      {
        return;
      }

      // Looks for the code in detailTable. Only a return value above zero is treated as a
      // duplicate, and then the edit is rejected with LocalizedText06.
      if (ValueConverter.FindRowIndex(detailTable, StringTable.ains(1114773296), lInput) > 0)
      {
        e.ErrorText = UiHelper.LocalizedText06;
        e.Valid = false;
      }
    }
  }
  /// <summary>
  /// 儲存格檢核變更事件 [ 細項 ]
  /// </summary>
  /// <param name="sender">委派</param>
  /// <param name="e">觸發事件</param>
  void ItemCellChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
  {
    decimal lRate = 0;
    decimal lQty = 0;
    string lCurrency = string.Empty;
    string lItemCode = string.Empty;

    decimal lAmount = 0;
    string lCdg = string.Empty;

    object lValue = e.Value;

    string lIxno = string.Empty;

    int lRowHandle = -1;

    try
    {
      // The row's state value decides below whether quantity and rate edits overwrite the state
      // cell. A null cell leaves lIxno empty.
      lIxno = linkGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114638846)).ToString();
    }
    catch (Exception)
    {
    }

    if (e.Column.FieldName.Equals(StringTable.ains(1114773296)))        // [ iVid ]
    {
      lItemCode = e.Value.ToString();
      // These come from currentItem as set by ValidateLookupValue for the same edit, so this
      // branch relies on validation having run first.
      lCdg = currentItem.eid();
      lCurrency = currentItem.eie();       // [ 幣別代號 ]
      lRate = currentItem.auml();          // [ 匯率 ]

      // Default quantity when the row's quantity cell cannot be read or converted.
      lQty = 1;

      try
      {
        // Both reads share one try. If the quantity conversion throws, lRowHandle stays -1 and the
        // row is handled as new below.
        lQty = Convert.ToDecimal(linkGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));

        lRowHandle = Convert.ToInt32(linkGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698683)));
      }
      catch (Exception)
      {
      }

      // The rate written to the row comes from changeTracker.urf for the item, the currency taken
      // from currentItem, and AppSettings.LocalCurrency.
      lRate = changeTracker.urf(lItemCode, lCurrency, AppSettings.LocalCurrency, 1);

      string lIdsc = string.Empty;

      // A handle of zero or below means a new row. It also gets an empty description, and it gets
      // the state value ains(1114642196) when its state cell is empty. Existing rows only get cdg,
      // currency, quantity and rate.
      if (lRowHandle <= 0)
      {
        // [ iXno ]
        if (lIxno.Equals(string.Empty))
        {
          linkGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642196));   // 異動狀態
        }

        linkGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114679833), lIdsc);                    // [ iIdsc ]
        linkGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114645252), lCdg);        // [ iCdg ]
        linkGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663655), lCurrency);   // [ iCrcyno ]
        linkGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), lQty);        // [ iCntu ]
        linkGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), lRate);       // [ iCp ]
      }
      else
      {
        linkGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114645252), lCdg);        // [ iCdg ]
        linkGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663655), lCurrency);   // [ iCrcyno ]
        linkGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), lQty);        // [ iCntu ]
        linkGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), lRate);       // [ iCp ]
      }

      // Reloads the status editor's choices for the newly chosen item.
      comboLoader.FillRepositoryByQuery(linkStatusEditor, lItemCode);

    }
    else if (e.Column.FieldName.Equals(StringTable.ains(1114698715)))   // [ 數量 ]
    {
      try
      {
        lItemCode = linkGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114773296)).ToString();
        lCurrency = linkGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663655)).ToString();

        // Quantity is taken as an absolute value. Example: rate 12.5 and entered quantity -3 give
        // lQty 3 and lAmount 37.5. The amount cell is written, but the quantity cell keeps the
        // value the user typed.
        lQty = Math.Abs(Convert.ToDecimal(lValue));

        lRate = changeTracker.urf(lItemCode, lCurrency, AppSettings.LocalCurrency, 1);

        lAmount = lRate * lQty;

        linkGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), lRate);      // [ iCp ]
        linkGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), lAmount);    // [ iAmount ]

        // Rows still carrying the new-row state ains(1114642196) keep it, and every other row is
        // marked with ains(1114642200).
        if (!lIxno.Equals(StringTable.ains(1114642196)))
        {
          linkGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
        }
      }
      catch (Exception)
      {
      }
    }
    else if (e.Column.FieldName.Equals(StringTable.ains(1114663786)))
    {
      try
      {
        // Same calculation with the roles swapped: absolute entered rate times absolute stored
        // quantity. Example: rate -4 and quantity 2.5 give amount 10.
        lRate = Math.Abs(Convert.ToDecimal(lValue));
        lQty = Math.Abs(Convert.ToDecimal(linkGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715))));

        lAmount = lRate * lQty;

        linkGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), lAmount);    // [ iAmount ]

        if (!lIxno.Equals(StringTable.ains(1114642196)))
        {
          linkGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
        }
      }
      catch (Exception)
      {
      }
    }

    // Runs after every change in this view, including columns that match no branch above.
    RecalculateTotals();
  }
  /// <summary>
  /// 儲存格檢核變更事件 [ 出貨 ]
  /// </summary>
  /// <param name="sender">委派</param>
  /// <param name="e">觸發事件</param>
  void UpdateTotalOnCellChange(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
  {
    string lItemCode = string.Empty;
    string lCurrency = string.Empty;

    string lFieldName = string.Empty;

    try
    {
      // Convert.ToString turns a null cell into an empty string, so a row with no item returns at
      // the check below instead of throwing.
      lItemCode = Convert.ToString(linkGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114773296)));

      ValueConverter.ToDecimal(linkGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));

      // The branch below tests the focused column's field name, not e.Column.
      lFieldName = linkGridView.FocusedColumn.FieldName;
    }
    catch (Exception)
    {
    }

    if (lItemCode.Equals(string.Empty))
    {
      return;
    }

    if (lFieldName.Equals(StringTable.ains(1114663655)))            // 幣別
    {
      lCurrency = e.Value.ToString();

      // Changing the currency fetches a fresh rate for the item and writes it into the rate cell
      // before totals are recalculated.
      decimal lKxr = changeTracker.urf(lItemCode, lCurrency, AppSettings.LocalCurrency, 1);

      // [ 匯率 ]
      linkGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), lKxr);
      RecalculateTotals();
    }
  }

  void OnItemSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
  {
    string lItemCode = string.Empty;

    int lRow = -1;
    try
    {
      // With no selection this throws. lRow then stays -1 and isDirty is left as it was, but the
      // status editor is still refilled with an empty item code.
      lRow = linkGridView.GetSelectedRows()[0];
      lItemCode = linkGridView.GetRowCellValue(lRow, StringTable.ains(1114773296)).ToString();
    }
    catch (Exception)
    {
    }

    if (lRow >= 0)
    {
      // [ 是否為首次顯示 ]
      isDirty = false;
    }

    comboLoader.FillRepositoryByQuery(linkStatusEditor, lItemCode);

    // 修正因 Grid 顯示異常 [ B ]
    if (refreshPending)
    {
      RecalculateTotals();

      refreshPending = false;
    }

    // 修正因 Grid 顯示異常 [ E ]
  }
  /// <summary>
  /// 刪除 細項
  /// </summary>
  /// <param name="sender">委派</param>
  /// <param name="e">觸發事件</param>
  void DeleteStockRow(object sender, EventArgs e)
  {
    // 刪除記錄
    int lRow = -1;
    try
    {
      // If nothing is selected, or reading the cell throws, the user gets a notice and nothing is
      // deleted.
      lRow = logGridView.GetSelectedRows()[0];
      logGridView.GetRowCellValue(lRow, StringTable.ains(1114679833)).ToString();
    }
    catch (Exception)
    {
      MessageBox.Show(StringTable.ains(1114827043), AppInfo.Title, MessageBoxButtons.OK,
        MessageBoxIcon.Asterisk);
      return;
    }

    // The confirmation only guards the delete. RecalculateTotals runs whether the user answers Yes
    // or No.
    if (MessageBox.Show(string.Format(StringTable.ains(1114775458)), 
      AppInfo.Title, MessageBoxButtons.YesNo, 
      MessageBoxIcon.Question) == DialogResult.Yes)
    {
      logGridView.DeleteRow(lRow);
    }

    RecalculateTotals();
  }
  /// <summary>
  /// 刪除 細項
  /// </summary>
  /// <param name="sender">委派</param>
  /// <param name="e">觸發事件</param>
  void DeleteItemRow(object sender, EventArgs e)
  {
    // 刪除記錄
    int lRow = -1;
    try
    {
      // Same flow as DeleteStockRow, but against linkGridView.
      lRow = linkGridView.GetSelectedRows()[0];
      linkGridView.GetRowCellValue(lRow, StringTable.ains(1114679833)).ToString();
    }
    catch (Exception)
    {
      MessageBox.Show(StringTable.ains(1114827043), AppInfo.Title, MessageBoxButtons.OK,
        MessageBoxIcon.Asterisk);
      return;
    }

    if (MessageBox.Show(string.Format(StringTable.ains(1114775458)),
      AppInfo.Title, MessageBoxButtons.YesNo,
      MessageBoxIcon.Question) == DialogResult.Yes)
    {
      linkGridView.DeleteRow(lRow);
    }

    RecalculateTotals();
  }
  /// <summary>
  /// 數量絕對值
  /// </summary>
  /// <param name="sender">委派</param>
  /// <param name="e">觸發事件</param>
  void NormalizeAmount(object sender, EventArgs e)
  {
    // Convert.ToDecimal returns 0 for a null EditValue, so an empty editor becomes 0. A value of
    // -5 becomes 5.
    decimal lValue = Convert.ToDecimal(amountEdit3.EditValue);
    lValue = Math.Abs(lValue);
    amountEdit3.EditValue = lValue;

    RefreshModeState();
  }
  /// <summary>
  /// 浏覽照片
  /// </summary>
  /// <param name="sender">委派</param>
  /// <param name="e">觸發事件</param>
  void BrowseImage(object sender, EventArgs e)
  {
    // The file name is cleared first, so cancelling the dialog leaves it empty and no image is
    // loaded.
    imageDialog.FileName = string.Empty;
    imageDialog.Title = StringTable.ains(1114775380);
    imageDialog.Multiselect = false;
    imageDialog.Filter = StringTable.ains(1114775423);
    imageDialog.ShowDialog();

    if (!imageDialog.FileName.Trim().Equals(string.Empty))
    {
      ImageResizer lResizer = new ImageResizer();

      string lMessage = string.Empty;
      // The photo editor gets the image returned by ImageResizer. RefreshModeState runs whether or
      // not a file was picked.
      photoEdit.Image = (Image)lResizer.ResizeFile(imageDialog.FileName, 300, out lMessage);
    }

    RefreshModeState();
  }

  void HandleRefresh(object sender, EventArgs e)
  {
    RefreshModeState();
  }
  /// <summary>
  /// 名稱變更時重建對應記錄
  /// </summary>
  /// <param name="writer"></param>
  /// <returns></returns>
  int RekeyLinkedRecords(ref RecordWriter3 writer)
  {
    string lValue;
    int lResult;

    string lSql = string.Empty;
    string lKey = string.Empty;
    lValue = string.Empty;
    lResult = -1;

    // Works only when the trimmed name differs from lastNameQuery. Otherwise nothing is queued and
    // 0 is returned.
    if (!nameEdit.Text.Trim().Equals(lastNameQuery))
    {
      lSql = StringTable.ains(1114771636);
      dataAccess = new QueryRunner(ConfigValues.Session);

      dataAccess.SetSql(lSql);
      // The query is parameterised with the previous name (lastNameQuery). Each matching record
      // then gets a new key built from the current name text.
      dataAccess.AddParameter(StringTable.ains(1114667153), lastNameQuery);

      DataTable lTable = null;

      // A positive result from Query ends the method with -1 before any write is queued.
      if (dataAccess.Query(StringTable.ains(1114747687), ref lTable, true) > 0)
      {
        return lResult;
      }

      // 取得資料筆數
      itemCheckedCount = 0;

      // itemCheckedCount ends up equal to the number of rows returned.
      foreach (DataRow row in lTable.Rows)
      {
        itemCheckedCount++;

        lKey = ValueConverter.ToText(row[StringTable.ains(1114644440)]);
        string lKind = ValueConverter.ToText(row[StringTable.ains(1114771872)]);
        string lSuffix = ValueConverter.ToText(row[StringTable.ains(1114663403)]);

        decimal lFirst = ValueConverter.ToDecimal(row[StringTable.ains(1114775133)]);
        decimal lSecond = ValueConverter.ToDecimal(row[StringTable.ains(1114775113)]);

        // The key layout depends on the row's kind. Every layout starts with
        // AppSettings.OfficeCode and the trimmed new name. The second and third kinds also embed
        // lFirst or lSecond, and the third appends the current DateTime ticks.
        if (lKind.Equals(StringTable.ains(1114674986)))
        {
          lValue = AppSettings.OfficeCode + StringTable.ains(1114678098) + nameEdit.Text.Trim() + StringTable.ains(1114775161) + lSuffix;
        }
        else if (lKind.Equals(StringTable.ains(1114675122)))
        {
          lValue = AppSettings.OfficeCode + StringTable.ains(1114678098) + nameEdit.Text.Trim() + StringTable.ains(1114775155) 
            + lFirst.ToString() + StringTable.ains(1114678098) + lSuffix;
        }
        else if (lKind.Equals(StringTable.ains(1114675074)))
        {
          lValue = AppSettings.OfficeCode + StringTable.ains(1114678098) + nameEdit.Text.Trim() + StringTable.ains(1114775149) 
            + lSecond.ToString() + StringTable.ains(1114678098) + lSuffix + StringTable.ains(1114678098) + DateTime.Now.Ticks.ToString();
        }
        
        // Each row queues one action on the same table, sets one field to lValue and is keyed by
        // lKey. EndCommand completes that row's entry before the next.
        writer.Begin(RecordWriter3.BatchAction.wau, StringTable.ains(1114747687));
        writer.SetValue(StringTable.ains(1114644440), lValue);
        writer.AddWhere(StringTable.ains(1114644440), StringTable.ains(1114673589), lKey, string.Empty);
        
        writer.EndCommand();
      }
    }

    // Writes are only queued on writer here. A return of 0 means the query succeeded, whether or
    // not any rows matched.
    lResult = 0;

    return lResult;
  }
  /// <summary>
  /// 類別切換
  /// </summary>
  /// <param name="sender">委派</param>
  /// <param name="e">觸發事件</param>
  void HandleRecalc(object sender, System.EventArgs e)
  {
    RefreshModeState();
  }
  /// <summary>
  /// 科目代號
  /// </summary>
  /// <param name="sender">委派</param>
  /// <param name="e">觸發事件</param>
  void UpdateCodeLabel(object sender, System.EventArgs e)
  {
    // Shows the value editChecker finds for the selected region code, then refreshes the form
    // state. A null EditValue would throw at ToString.
    codeLabel.Text = editChecker.FindIitValue(regionLookup.EditValue.ToString());

    RefreshModeState();
  }
  /// <summary>
  /// 科目名稱
  /// </summary>
  /// <param name="sender">委派</param>
  /// <param name="e">觸發事件</param>
  void UpdateGroupLabel(object sender, System.EventArgs e)
  {
    // Same lookup as UpdateCodeLabel, fed by modifiedBranchLookup.
    groupLabel.Text = editChecker.FindIitValue(modifiedBranchLookup.EditValue.ToString());

    RefreshModeState();
  }
  /// <summary>
  /// 標籤編號
  /// </summary>
  /// <param name="sender">委派</param>
  /// <param name="e">觸發事件</param>
  void UpdateCategoryLabel(object sender, System.EventArgs e)
  {
    // Same lookup, fed by branchLookup.
    categoryLabel2.Text = editChecker.FindIitValue(branchLookup.EditValue.ToString());

    RefreshModeState();
  }
  /// <summary>
  /// 大材
  /// </summary>
  void NormalizeQuantity(object sender, EventArgs e)
  {
    // Same absolute-value rule as NormalizeAmount, applied to orderCountEdit.
    decimal lValue = Convert.ToDecimal(orderCountEdit.EditValue);
    lValue = Math.Abs(lValue);
    orderCountEdit.EditValue = lValue;

    RefreshModeState();
  }
  /// <summary>
  /// 三身高
  /// </summary>
  void NormalizeRate(object sender, EventArgs e)
  {
    // Same absolute-value rule, applied to ajit.
    decimal lValue = Convert.ToDecimal(ajit.EditValue);
    lValue = Math.Abs(lValue);
    ajit.EditValue = lValue;

    RefreshModeState();
  }

  void RefreshItems(object[] items)
  {
  }

  void RefreshStock(object[] items)
  {

  }

  void RefreshTotals(object[] items)
  {

  }

  void ClampNegativeItemAmounts(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
  {
    // 設定負值為正值
    string lFieldName = e.Column.FieldName;
    int lRowHandle = e.RowHandle;

    object lCv = e.CellValue;

    // Null and DBNull cells are left alone, because Convert.ToDecimal would give 0 for null and
    // throw for DBNull.
    if (lCv == null)
    {
      return;
    }

    if (lCv == DBNull.Value)
    {
      return;
    }

    // Only the quantity and rate columns are checked. A negative value is written back as its
    // absolute value into detailsGridView, whichever view raised the event.
    if (lFieldName.Equals(StringTable.ains(1114698715)) || lFieldName.Equals(StringTable.ains(1114663786)))
    {
      decimal lValue = 0;

      lValue = Convert.ToDecimal(lCv);

      if (lValue < 0)
      {
        lValue = Math.Abs(lValue);
        detailsGridView.SetRowCellValue(lRowHandle, lFieldName, lValue);
      }
    }
  }

  void ClampNegativeStockAmounts(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
  {
    // 設定負值為正值
    string lFieldName = e.Column.FieldName;
    int lRowHandle = e.RowHandle;

    object lCv = e.CellValue;

    if (lCv == null)
    {
      return;
    }

    if (lCv == DBNull.Value)
    {
      return;
    }

    // Same rule as ClampNegativeItemAmounts, writing into logGridView.
    if (lFieldName.Equals(StringTable.ains(1114698715)) || lFieldName.Equals(StringTable.ains(1114663786)))
    {
      decimal lValue = 0;

      lValue = Convert.ToDecimal(lCv);

      if (lValue < 0)
      {
        lValue = Math.Abs(lValue);
        logGridView.SetRowCellValue(lRowHandle, lFieldName, lValue);
      }
    }
  }

  void ClampNegativeLineAmounts(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
  {
    // 設定負值為正值
    string lFieldName = e.Column.FieldName;
    int lRowHandle = e.RowHandle;

    object lCv = e.CellValue;

    if (lCv == null)
    {
      return;
    }

    if (lCv == DBNull.Value)
    {
      return;
    }

    // Same rule, writing into linkGridView.
    if (lFieldName.Equals(StringTable.ains(1114698715)) || lFieldName.Equals(StringTable.ains(1114663786)))
    {
      decimal lValue = 0;

      lValue = Convert.ToDecimal(lCv);

      if (lValue < 0)
      {
        lValue = Math.Abs(lValue);
        linkGridView.SetRowCellValue(lRowHandle, lFieldName, lValue);
      }
    }
  }

  void ClampNegativePriceAmounts(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
  {
    // 設定負值為正值
    string lFieldName = e.Column.FieldName;
    int lRowHandle = e.RowHandle;

    object lCv = e.CellValue;

    if (lCv == null)
    {
      return;
    }

    if (lCv == DBNull.Value)
    {
      return;
    }

    // The same clamp, applied to four other columns of itemsGridView.
    if (lFieldName.Equals(StringTable.ains(1114770398)) || lFieldName.Equals(StringTable.ains(1114770377)) 
      || lFieldName.Equals(StringTable.ains(1114770372)) || lFieldName.Equals(StringTable.ains(1114770431)))
    {
      decimal lValue = 0;

      lValue = Convert.ToDecimal(lCv);

      if (lValue < 0)
      {
        lValue = Math.Abs(lValue);
        itemsGridView.SetRowCellValue(lRowHandle, lFieldName, lValue);
      }
    }
  }
  /// <summary>
  /// 荷重
  /// </summary>
  /// <param name="sender">委派</param>
  /// <param name="e">觸發事件</param>
  void ApplyFormulaTotal(object sender, EventArgs e)
  {
    string lText = UiHelper.MapStatusCode(formulaCombo.Text);

    // [ 體積公式 ]
    totalEdit.EditValue = UiHelper.GetFixedRate(lText, defaultAmount);

    // An empty mapped code unlocks totalEdit and resets it to defaultAmount. Any other code locks
    // it to the value GetFixedRate returns for that code.
    if (String.IsNullOrEmpty(lText))
    {
      totalEdit.Enabled = true;
      totalEdit.EditValue = defaultAmount;
    }
    else
    {
      totalEdit.Enabled = false;
      totalEdit.EditValue = UiHelper.GetFixedRate(lText, defaultAmount);
    }

    RefreshModeState();
  }

  void OnFormulaChanged(object sender, EventArgs e)
  {
    // 體積公式 三身高
    RefreshModeState();
  }

  void OnTotalChanged(object sender, EventArgs e)
  {
    RefreshModeState();
  }

  protected override void Dispose(bool disposing)
  {
    // components holds the designer-created components, so the form releases them on an explicit
    // dispose before the base class disposes.
    if (disposing && components != null)
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }
}
