/*
 * Validates, writes and loads one calculation document for the form. ValidateLineCounts compares
 * each entry row's scaled count with the matching detail rows and returns 0 to go on or 1 to stop.
 * The save helpers (SaveDetailRows, WriteJournalEntries, UpdateChargeValues, SaveRecordHeader) all
 * queue commands on one RecordWriter3 passed by ref, which also runs their lookup selects.
 * WriteJournalEntries adds to pendingAmount and UpdateChargeValues subtracts it from the base, so
 * journal entries must be written first. LoadRecord and LoadRecordDetail fill the controls and
 * fields that the save helpers later read back.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

using DevExpress.LookAndFeel;
using System.Data.Common;
using DevExpress.Utils.Win;
using DevExpress.Utils.Paint;


public sealed partial class CalculationForm : DevExpress.XtraEditors.XtraForm
{
  /// <summary>
  /// Returns 0 when saving may go on and 1 when it must stop. Only entry rows whose marker column
  /// equals the given constant are checked. With no mismatches it returns 0 and shows nothing. With
  /// askToContinue false it stops on any mismatch, and the dialog is suppressed when isExempt is
  /// set. With askToContinue true the user's Yes turns the mismatch into 0.
  /// </summary>
  private int ValidateLineCounts( bool askToContinue )
  {
    string message;
    int result, mismatchCount;
    string itemName = string.Empty;
    message = string.Empty;
    string itemCode = string.Empty;
    int actualCount;
    decimal multiplier, expectedCount;
    multiplier = default(decimal);
    result = 0;
    actualCount = 0;
    expectedCount = 0;
    mismatchCount = 0;
    // A null entry table counts as a pass, so there is nothing to validate and saving continues.
    if ( entryTable == null )
    {
      return 0;
    }

    // The message is built up during the loop but is shown only when at least one mismatch was
    // found.
    message = StringTable.ains(1115371967);
    foreach ( DataRow row in entryTable.Rows )
    {
      // Reset for each row so that a value from the previous row never carries over.
      expectedCount = 0;
      itemCode = ValueConverter.ToText(row[StringTable.ains(1114679833)]);
      // The count is read as an integer and widened to decimal, so scaling by a fractional
      // multiplier below keeps its fraction.
      expectedCount = ValueConverter.ToInt(row[StringTable.ains(1114698715)]);
      itemName = ValueConverter.ToText(row[StringTable.ains(1114663675)]);
      ValueConverter.ToText(row[StringTable.ains(1114663655)]);
      multiplier = ValueConverter.ToDecimal(row[StringTable.ains(1115372093)]);
      // The stored count is scaled by the row's multiplier: a count of 3 with multiplier 2
      // expects 6 rows, and a count of 2 with multiplier 2.5 expects 5.
      expectedCount *= multiplier;
      // Rows without this marker value are skipped and never count toward mismatchCount.
      if ( ValueConverter.ToText(row[StringTable.ains(1114769599)]).Equals(StringTable.ains(1114675194)) )
      {
        // Compared as decimals. With a count of 3 and multiplier 1.5 the expectation is 4.5, which
        // no whole row count can equal, so such a row always reports a mismatch.
        actualCount = CountDetailRows(itemCode);
        if ( expectedCount != actualCount )
        {
          // Each mismatching row adds one line naming the item and one more column from the row.
          // The row itself is not changed.
          message = message + StringTable.ains(1114928185) + itemName + StringTable.ains(1114670877) + ValueConverter.ToText(row[StringTable.ains(1114645252)]) + StringTable.ains(1115375216);
          mismatchCount++;
        }
      }

      if ( ValueConverter.ToText(row[StringTable.ains(1114682231)]).Equals(StringTable.ains(1114674298)) )
      {
      }
    }
    // The footer is appended in every case, and the extra question is added only when the user
    // will be asked Yes/No.
    message += StringTable.ains(1115375209);
    if ( askToContinue )
    {
      message += StringTable.ains(1115473080);
    }

    // Zero mismatches leaves result at its initial 0.
    if ( mismatchCount > 0 )
    {
      if ( !askToContinue )
      {
        // Exempt users get no dialog, but the result is still 1, so the save is blocked silently.
        if ( !isExempt )
        {
          MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        result = 1;
      }
      else if ( MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes )
      {
        result = 0;
      }
      else
      {
        result = 1;
      }
    }

    return result;
  }

  /// <summary>
  /// Linear scan of detailTable, counting rows whose code column equals itemCode exactly, with
  /// case-sensitive ordinal string comparison and no trimming. detailTable must not be null.
  /// </summary>
  private int CountDetailRows( string itemCode )
  {
    int count = 0;
    foreach ( object item in detailTable.Rows)
    {
      if ( ValueConverter.ToText(((DataRow)item)[StringTable.ains(1114679833)]).Equals(itemCode) )
      {
        count++;
      }
    }

    return count;
  }

  /// <summary>
  /// Same scan as CountDetailRows, but it matches on the reference column instead of the code
  /// column.
  /// </summary>
  private int CountDetailRowsByReference( string reference )
  {
    int count = 0;
    foreach ( object item in detailTable.Rows)
    {
      if ( ValueConverter.ToText(((DataRow)item)[StringTable.ains(1115393228)]).Equals(reference) )
      {
        count++;
      }
    }

    return count;
  }

  /// <summary>
  /// Reads the stored lines for code through the shared writer, then asks priceCalculator to
  /// reverse each line, queuing the reversing commands on the same writer. The key passed for each
  /// line is the detail key, a separator constant and the line code, concatenated in that order.
  /// </summary>
  private void WriteReversalEntries( string code, ref RecordWriter3 writer )
  {
    string query = string.Empty;
    string detailKey = string.Empty;
    query = StringTable.ains(1115386109);
    DataTable table = null;
    writer.Begin(RecordWriter3.BatchAction.Select);
    writer.SetSql(query);
    writer.SetValue(StringTable.ains(1115386032), code);
    // A positive return from Run is treated as failure, and the method then returns without
    // reversing anything and without reporting it.
    if ( writer.Run(ref table) > 0 )
    {
      return;
    }

    foreach ( DataRow row in table.Rows )
    {
      detailKey = ValueConverter.ToText(row[StringTable.ains(1115342924)]);
      string lineCode = ValueConverter.ToText(row[StringTable.ains(1114679833)]);
      priceCalculator.ReverseLineEntry(detailKey + StringTable.ains(1114678098) + lineCode, ValueConverter.ToText(row[StringTable.ains(1114679816)]), ValueConverter.ToText(row[StringTable.ains(1114663675)]), ref writer );
    }
  }

  /// <summary>
  /// Returns 0 on success and -1 when a row lacks the marker while creating a new document. Exempt
  /// users who are not preferred get 0 with nothing queued. On -1, commands queued for earlier rows
  /// remain on the writer, and the caller decides what happens to the batch.
  /// </summary>
  private int SaveDetailRows( ref RecordWriter3 writer )
  {
    if ( isExempt && !isPreferred )
    {
      return 0;
    }

    string documentNumber = string.Empty;
    string detailKey = string.Empty;
    string lineCode = string.Empty;
    // Preferred users first get one delete command per detail row, keyed by that row's detail key,
    // queued ahead of all other writes.
    if ( isPreferred )
    {
      foreach ( object item in detailTable.Rows)
      {
        detailKey = ValueConverter.ToText(((DataRow)item)[StringTable.ains(1115342924)]);
        writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1114959092));
        writer.AddWhere(StringTable.ains(1114958470), StringTable.ains(1114673589), detailKey, StringTable.ains(1114674021));
        writer.EndCommand();
      }
    }

    // In Edit mode the stored entries are reversed (when DocumentPostingMode is 0) and cleared by uri before the
    // rows are written again. This keeps the totals from being counted twice.
    if ( dateMode == ValueConverter.EditMode.Edit )
    {
      // The stored number codeValue drives the reversal and cleanup, while the rows below use the
      // text in codeEdit. If the two differ, the old entries are cleared under the stored number.
      documentNumber = codeValue;
      if(AppSettings.DocumentPostingMode == 0)
      {
          WriteReversalEntries(documentNumber, ref writer);
      }
      priceCalculator.uri(documentNumber, auditModule, StringTable.ains(1114675194), ref writer);
    }

    // The document number is read again from codeEdit on each iteration, so every row uses the
    // current trimmed text.
    foreach ( DataRow row in detailTable.Rows)
    {
      documentNumber = codeEdit.Text.Trim();
      detailKey = ValueConverter.ToText(row[StringTable.ains(1115342924)]);
      // Marked rows get a line code made of the document number followed by the row code, so
      // document "D1" with row code "05" gives "D105". Unmarked rows use the row code alone.
      if ( ValueConverter.ToText(row[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)) )
      {
        lineCode = documentNumber + ValueConverter.ToText(row[StringTable.ains(1114679833)]);
        if(AppSettings.DocumentPostingMode == 0)
        {
            // The first urd overload runs only when DocumentPostingMode is 0. The second overload
            // below runs in every mode.
            priceCalculator.urd(detailKey, lineCode, documentNumber, dateEdit.DateTime, auditModule, categoryCombo2.EditValue.ToString(), ValueConverter.ToText(row[StringTable.ains(1114663675)]), ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]), ref writer);
        }
        priceCalculator.urd(detailKey, ValueConverter.ToText(row[StringTable.ains(1114663675)]), lineCode, ValueConverter.ToText(row[StringTable.ains(1115393228)]), ( string )null, documentNumber, auditModule, StringTable.ains(1114674978), ref writer);
      }
      else
      {
        // An unmarked row is rejected only in New mode. In Edit or other modes it is written with
        // its bare row code.
        if ( dateMode == ValueConverter.EditMode.New )
        {
          MessageBox.Show(StringTable.ains(1115386029), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          return -1;
        }

        lineCode = ValueConverter.ToText(row[StringTable.ains(1114679833)]);
        if(AppSettings.DocumentPostingMode == 0)
        {
            priceCalculator.urd(detailKey, lineCode, documentNumber, dateEdit.DateTime, auditModule, categoryCombo2.EditValue.ToString(), ValueConverter.ToText(row[StringTable.ains(1114663675)]), ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]), ref writer);
        }
        priceCalculator.urd(detailKey, ValueConverter.ToText(row[StringTable.ains(1114663675)]), lineCode, ValueConverter.ToText(row[StringTable.ains(1115393228)]), ( string )null, documentNumber, auditModule, StringTable.ains(1114674978), ref writer);
      }
    }

    return 0;
  }

  /// <summary>
  /// Posts one charge type as journal lines. The type selects a field and table name, a select
  /// lists the document's amounts per account, and each positive amount is written through
  /// recordLoader with the next lineNumber. Unmatched charge types leave both names empty.
  /// lineNumber is a form field, so numbering continues across calls within one save.
  /// </summary>
  private void WriteJournalEntries( ref RecordWriter3 writer, string note, string chargeType, string side, DateTime postDate )
  {
    decimal amount;
    string fieldName, tableName;
    string documentNumber = string.Empty;
    string accountCode;
    string query = string.Empty;
    amount = default(decimal);
    accountCode = string.Empty;
    decimal computedAmount, rowRate;
    rowRate = default(decimal);
    string rowBasis;
    decimal discountPercent, taxPortion;
    taxPortion = default(decimal);
    rowBasis = string.Empty;
    fieldName = string.Empty;
    tableName = string.Empty;
    // Five charge types are recognized; two of them share the same table name and differ only in
    // the field.
    if ( chargeType.Equals(StringTable.ains(1114689329)) )
    {
      fieldName = StringTable.ains(1114928521);
      tableName = StringTable.ains(1114928560);
    }
    else if ( chargeType.Equals(StringTable.ains(1114680627)) )
    {
      fieldName = StringTable.ains(1114928558);
      tableName = StringTable.ains(1114928560);
    }
    else if ( chargeType.Equals(StringTable.ains(1114927692)) )
    {
      fieldName = StringTable.ains(1114927687);
      tableName = StringTable.ains(1114927717);
    }
    else if ( chargeType.Equals(StringTable.ains(1114927639)) )
    {
      fieldName = StringTable.ains(1114927618);
      tableName = StringTable.ains(1114927658);
    }
    else if ( chargeType.Equals(StringTable.ains(1114927652)) )
    {
      fieldName = StringTable.ains(1114927825);
      tableName = StringTable.ains(1114927857);
    }

    documentNumber = codeEdit.Text.Trim();
    // Two of the types, the same two that later get the tax deduction, use a different query
    // prefix and suffix around the field and table names.
    if ( chargeType.Equals(StringTable.ains(1114927692)) || chargeType.Equals(StringTable.ains(1114927639)) )
    {
      query = StringTable.ains(1115433738) + fieldName + StringTable.ains(1115419818) + tableName + StringTable.ains(1115433861) + fieldName;
    }
    else
    {
      query = StringTable.ains(1115419865) + fieldName + StringTable.ains(1115419818) + tableName + StringTable.ains(1115420145) + fieldName;
    }

    computedAmount = default(decimal);
    DataTable table = null;
    writer.Begin(RecordWriter3.BatchAction.Select);
    writer.SetSql(query);
    writer.SetValue(StringTable.ains(1114679816), documentNumber);
    // If the select fails, no lines are written for this charge type and pendingAmount is not
    // changed.
    if ( writer.Run(ref table) > 0 )
    {
      return;
    }

    foreach ( DataRow row in table.Rows )
    {
      amount = ValueConverter.ToDecimal(row[StringTable.ains(1114927170)]);
      accountCode = ValueConverter.ToText(row[StringTable.ains(1114927217)]);
      // For the first two types the row's own amount is ignored, and the posting amount is
      // recomputed per account by priceCalculator using the form's category and rate.
      if ( chargeType.Equals(StringTable.ains(1114689329)) || chargeType.Equals(StringTable.ains(1114680627)) )
      {
        computedAmount = priceCalculator.CalculateAccountPostingAmount(documentNumber, categoryCombo.Text, Convert.ToDecimal(rateEdit.EditValue), accountCode, chargeType, ref writer);
        // A zero or negative computed amount writes no line and does not advance lineNumber.
        if ( computedAmount > decimal.Zero )
        {
          // The account is redirected to the category account only for the second type, either
          // when UseRelatedPostingAccount is set or under this audit module.
          if ( AppSettings.UseRelatedPostingAccount && chargeType.Equals(StringTable.ains(1114680627)) || auditModule.Equals(DocumentTypes.CategoryAccountCalculation) && chargeType.Equals(StringTable.ains(1114680627)) )
          {
            accountCode = recordLoader.QueryRelatedString(categoryCombo2.EditValue.ToString());
          }

          // lineNumber is incremented before writing, so each written line gets a fresh number,
          // and the first line after a reset to 0 is numbered 1.
          lineNumber++;
          recordLoader.WriteDetailLinesA(accountCode, computedAmount, side, lineNumber, documentNumber, StringTable.ains(1114674994), postDate, StringTable.ains(1114679482), note, Convert.ToString(codeEdit2.EditValue), Convert.ToString(categoryCombo.EditValue), Convert.ToDecimal(rateEdit.EditValue), JournalWriter3.SettingKeyTwo, string.Empty, ref writer);
        }

        // For the first type, every computed amount is added to pendingAmount, including zero or
        // negative ones that wrote no line. UpdateChargeValues later subtracts this total from the
        // base.
        if ( chargeType.Equals(StringTable.ains(1114689329)) )
        {
          pendingAmount += computedAmount;
        }
      }
      else if ( amount > decimal.Zero )
      {
        // Discount and tax handling apply only when the type combo shows this constant. Otherwise
        // the raw row amount is posted after the final rounding.
        if ( typeCombo.Text.Equals(StringTable.ains(1115022791)) )
        {
          discountPercent = Convert.ToDecimal(amountEdit.EditValue);
          if ( discountPercent > decimal.Zero )
          {
            // The percentage is taken from amountEdit. With 10 percent of 250, the discount is 25
            // and the amount becomes 225, after the discount is rounded to MoneyRoundingDecimals.
            decimal discount = discountPercent / new decimal(100) * amount;
            amount -= Math.Round(discount, AppSettings.MoneyRoundingDecimals);
          }

          if ( chargeType.Equals(StringTable.ains(1114927692)) || chargeType.Equals(StringTable.ains(1114927639)) )
          {
            rowRate = ValueConverter.ToDecimal(row[StringTable.ains(1114887345)]);
            rowBasis = ValueConverter.ToText(row[StringTable.ains(1114773093)]);
            // The tax portion is computed from the discounted amount before it is rounded.
            taxPortion = priceCalculator.CalculateRateAmount(amount, rowRate, rowBasis);
            // Math.Round here uses the default midpoint rule, rounding to even. The tax portion is
            // subtracted only when the row rate is positive, even though it is always computed.
            amount = Math.Round(amount, AppSettings.MoneyRoundingDecimals);
            if ( rowRate > decimal.Zero )
            {
              amount -= taxPortion;
            }
          }
        }

        // Every posted amount is rounded away from zero to MoneyRoundingDecimals places, even when no discount or
        // tax applied.
        amount = Math.Round(amount, AppSettings.MoneyRoundingDecimals, MidpointRounding.AwayFromZero);
        // Shares the numbering and write call of the computed-amount branch, so lines from both
        // branches interleave in one sequence.
        lineNumber++;
        recordLoader.WriteDetailLinesA(accountCode, amount, side, lineNumber, documentNumber, StringTable.ains(1114674994), postDate, StringTable.ains(1114679482), note, Convert.ToString(codeEdit2.EditValue), Convert.ToString(categoryCombo.EditValue), Convert.ToDecimal(rateEdit.EditValue), JournalWriter3.SettingKeyTwo, string.Empty, ref writer);
      }
    }
  }

  /// <summary>
  /// For each of the cost, price, markup and tax values, method 5 recomputes the value. Basis 1
  /// takes rate percent of (base minus pendingAmount) and clamps negatives to zero; any other basis
  /// uses the rate as a flat value. Other methods keep whatever LoadRecord stored. All four values
  /// are then written to the document row in a single update.
  /// </summary>
  private void UpdateChargeValues( ref RecordWriter3 writer )
  {
    if ( costMethod == 5 )
    {
      if ( costBasis == 1 )
      {
        // With costRate 10, base 1000 and pendingAmount 200, unitCost is 80. With pendingAmount
        // 1200 the result is -20, which is clamped to 0.
        unitCost = costRate / new decimal(100) * (Convert.ToDecimal(baseEdit.EditValue) - pendingAmount);
        if ( unitCost < decimal.Zero )
        {
          unitCost = default(decimal);
        }
      }
      else
      {
        unitCost = costRate;
      }
    }

    if ( priceMethod == 5 )
    {
      if ( priceBasis == 1 )
      {
        unitPrice = priceRate / new decimal(100) * (Convert.ToDecimal(baseEdit.EditValue) - pendingAmount);
        if ( unitPrice < decimal.Zero )
        {
          unitPrice = default(decimal);
        }
      }
      else
      {
        unitPrice = priceRate;
      }
    }

    if ( markupMethod == 5 )
    {
      if ( markupBasis == 1 )
      {
        markupValue = markupRate / new decimal(100) * (Convert.ToDecimal(baseEdit.EditValue) - pendingAmount);
        if ( markupValue < decimal.Zero )
        {
          markupValue = default(decimal);
        }
      }
      else
      {
        markupValue = markupRate;
      }
    }

    if ( taxMethod == 5 )
    {
      if ( taxBasis == 1 )
      {
        taxValue = taxRate / new decimal(100) * (Convert.ToDecimal(baseEdit.EditValue) - pendingAmount);
        if ( taxValue < decimal.Zero )
        {
          taxValue = default(decimal);
        }
      }
      else
      {
        taxValue = taxRate;
      }
    }

    // The update is keyed by the trimmed codeEdit text, the same number the detail and journal
    // writers use.
    string documentNumber = codeEdit.Text.Trim();
    writer.Begin(RecordWriter3.BatchAction.Update, StringTable.ains(1114743747));
    writer.SetValue(StringTable.ains(1115418104), unitCost);
    writer.SetValue(StringTable.ains(1115418102), unitPrice);
    writer.SetValue(StringTable.ains(1115418084), markupValue);
    writer.SetValue(StringTable.ains(1115418002), taxValue);
    writer.AddWhere(StringTable.ains(1114684745), StringTable.ains(1114673589), documentNumber, string.Empty);
    writer.EndCommand();
  }

  /// <summary>
  /// Saves the header record and its detail link. An empty recordKey means the header is new: a
  /// number is drawn from binder and stored in recordKey before the insert, so the detail part
  /// below links to it. A non-empty recordKey updates the existing header. recordKey must not be
  /// null because it is trimmed.
  /// </summary>
  private void SaveRecordHeader( string documentCode, string detailKey, ref RecordWriter3 writer )
  {
    if ( recordKey.Trim().Equals(string.Empty) )
    {
      recordKey = binder.GetNextNumber(StringTable.ains(1114742951), StringTable.ains(1114655535));
      writer.Begin(RecordWriter3.BatchAction.Insert, StringTable.ains(1114742951));
      writer.SetValue(StringTable.ains(1114655535), recordKey);
      writer.SetValue(StringTable.ains(1115433076), customerLookup.EditValue);
      writer.SetValue(StringTable.ains(1114769323), recordGroup);
      writer.SetValue(StringTable.ains(1114768472), recordCategory);
      writer.SetValue(StringTable.ains(1114768469), recordOwner);
      writer.SetValue(StringTable.ains(1114768125), recordRegion);
      writer.SetValue(StringTable.ains(1114768224), recordStatus);
      writer.SetValue(StringTable.ains(1114768145), recordSource);
      writer.SetValue(StringTable.ains(1114769311), recordNote);
      // The office code is written only on insert. Updates leave the stored office code unchanged.
      writer.SetValue(StringTable.ains(1114749296), AppSettings.OfficeCode);
      // Optional fields are included only when non-empty, so an insert leaves those columns to the
      // database default.
      if ( !string.IsNullOrEmpty(recordType) )
      {
        writer.SetValue(StringTable.ains(1114768110), recordType);
      }

      if ( !string.IsNullOrEmpty(recordClass) )
      {
        writer.SetValue(StringTable.ains(1114768018), recordClass);
      }

      if ( !string.IsNullOrEmpty(recordLabel) )
      {
        writer.SetValue(StringTable.ains(1114768208), recordLabel);
      }

      if ( !string.IsNullOrEmpty(recordTag) )
      {
        writer.SetValue(StringTable.ains(1114768199), recordTag);
      }

      if ( !string.IsNullOrEmpty(recordSubject) )
      {
        writer.SetValue(StringTable.ains(1114768056), recordSubject);
      }

      if ( !string.IsNullOrEmpty(recordDetail) )
      {
        writer.SetValue(StringTable.ains(1114768043), recordDetail);
      }

      if ( !string.IsNullOrEmpty(recordRemark) )
      {
        writer.SetValue(StringTable.ains(1114768132), recordRemark);
      }

      if(!string.IsNullOrEmpty(recordComment) )
      {
        writer.SetValue(StringTable.ains(1114768172), recordComment);
      }

      writer.EndCommand();
    }
    else
    {
      writer.Begin(RecordWriter3.BatchAction.Update, StringTable.ains(1114742951));
      writer.SetValue(StringTable.ains(1115433076), customerLookup.EditValue);
      writer.SetValue(StringTable.ains(1114769323), recordGroup);
      writer.SetValue(StringTable.ains(1114768472), recordCategory);
      writer.SetValue(StringTable.ains(1114768469), recordOwner);
      writer.SetValue(StringTable.ains(1114768125), recordRegion);
      writer.SetValue(StringTable.ains(1114768224), recordStatus);
      writer.SetValue(StringTable.ains(1114768145), recordSource);
      writer.SetValue(StringTable.ains(1114769311), recordNote);
      // On update, an optional field that is now empty is not written at all, so clearing it on
      // the form keeps the old stored value.
      if ( !string.IsNullOrEmpty(recordType) )
      {
        writer.SetValue(StringTable.ains(1114768110), recordType);
      }

      if ( !string.IsNullOrEmpty(recordClass) )
      {
        writer.SetValue(StringTable.ains(1114768018), recordClass);
      }

      if ( !string.IsNullOrEmpty(recordLabel) )
      {
        writer.SetValue(StringTable.ains(1114768208), recordLabel);
      }

      if ( !string.IsNullOrEmpty(recordTag) )
      {
        writer.SetValue(StringTable.ains(1114768199), recordTag);
      }

      if ( !string.IsNullOrEmpty(recordSubject) )
      {
        writer.SetValue(StringTable.ains(1114768056), recordSubject);
      }

      if ( !string.IsNullOrEmpty(recordDetail) )
      {
        writer.SetValue(StringTable.ains(1114768043), recordDetail);
      }

      if ( !string.IsNullOrEmpty(recordRemark) )
      {
        writer.SetValue(StringTable.ains(1114768132), recordRemark);
      }

      if(!string.IsNullOrEmpty(recordComment) )
      {
        writer.SetValue(StringTable.ains(1114768172), recordComment);
      }

      // The header update is keyed by recordKey, which LoadRecordDetail filled from the stored
      // row.
      writer.AddWhere(StringTable.ains(1114655535), StringTable.ains(1114673589), recordKey, StringTable.ains(1114674021));
      writer.EndCommand();
    }

    // A new document always inserts a detail row. Otherwise an insert happens only when binder
    // finds no existing rows for detailKey.
    if ( !binder.HasRecordsFor(detailKey) || dateMode == ValueConverter.EditMode.New )
    {
      writer.Begin(RecordWriter3.BatchAction.Insert, StringTable.ains(1114743478));
      writer.SetValue(StringTable.ains(1114743482), detailKey);
      writer.SetValue(StringTable.ains(1114743258), recordKey);
      writer.SetValue(StringTable.ains(1115065736), recordReference);
      writer.SetValue(StringTable.ains(1115065793), recordLevel);
      writer.SetValue(StringTable.ains(1115065832), recordCode);
      writer.SetValue(StringTable.ains(1115065852), quantity);
      writer.SetValue(StringTable.ains(1115433061), unitPrice2);
      writer.SetValue(StringTable.ains(1114745477), totalAmount);
      writer.SetValue(StringTable.ains(1115065830), isTaxable);
      // These three columns are set, to a constant and two empty strings, only on insert. The
      // update path leaves them unchanged.
      writer.SetValue(StringTable.ains(1115423101), StringTable.ains(1115135530));
      writer.SetValue(StringTable.ains(1115423087), string.Empty);
      writer.SetValue(StringTable.ains(1115423004), string.Empty);
      writer.SetValue(StringTable.ains(1115426685), recordSummary);
      writer.EndCommand();
    }
    else
    {
      writer.Begin(RecordWriter3.BatchAction.Update, StringTable.ains(1114743478));
      writer.SetValue(StringTable.ains(1114743482), detailKey);
      writer.SetValue(StringTable.ains(1114743258), recordKey);
      writer.SetValue(StringTable.ains(1115065736), recordReference);
      // In Edit mode a negative recordLevel falls back to the level loaded from the database. With
      // recordLevel -1 and originalLevel 3, the value 3 is written.
      if ( dateMode == ValueConverter.EditMode.Edit && recordLevel < 0)
      {
        writer.SetValue(StringTable.ains(1115065793), originalLevel);
      }
      else
      {
        writer.SetValue(StringTable.ains(1115065793), recordLevel);
      }

      writer.SetValue(StringTable.ains(1115065832), recordCode);
      writer.SetValue(StringTable.ains(1115065852), quantity);
      writer.SetValue(StringTable.ains(1115433061), unitPrice2);
      writer.SetValue(StringTable.ains(1114745477), totalAmount);
      writer.SetValue(StringTable.ains(1115065830), isTaxable);
      writer.SetValue(StringTable.ains(1115426685), recordSummary);
      // The detail row is located by codeValue, while detailKey is written into the key column.
      writer.AddWhere(StringTable.ains(1114743482), StringTable.ains(1114673589), codeValue, string.Empty);
      writer.EndCommand();
    }
  }

  /// <summary>
  /// Loads the first detail row for code into the fields SaveRecordHeader writes back. A failed
  /// query or an empty result leaves every field at its previous value.
  /// </summary>
  private void LoadRecordDetail( string code )
  {
    dataClient.SetSql(StringTable.ains(1115443977));
    dataClient.AddParameter(StringTable.ains(1114698231), code);
    DataTable table = null;
    if ( dataClient.Query(StringTable.ains(1114678444), ref table, true) > 0 )
    {
      return;
    }

    if ( table != null && table.Rows.Count > 0 )
    {
      // recordKey comes from a different column than the one SaveRecordHeader filters on, and its
      // emptiness decides between insert and update there.
      recordKey = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115433345)]);
      recordGroup = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114769323)]);
      recordCategory = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114768472)]);
      recordOwner = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114768469)]);
      recordRegion = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114768125)]);
      recordStatus = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114768224)]);
      recordSource = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114768145)]);
      recordNote = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114769311)]);
      quantity = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115065852)]);
      unitPrice2 = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115433061)]);
      recordReference = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115065736)]);
      recordLevel = ValueConverter.ToInt(table.Rows[0][StringTable.ains(1115065793)]);
      recordSummary = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115426685)]);
      // Read from the same column as recordLevel and kept apart, so SaveRecordHeader can restore
      // it when recordLevel goes negative.
      originalLevel = ValueConverter.ToInt(table.Rows[0][StringTable.ains(1115065793)]);
      recordCode = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115065832)]);
      totalAmount = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1114745477)]);
      isTaxable = ValueConverter.ToBool(table.Rows[0][StringTable.ains(1115065830)]);
      recordLabel = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114768208)]);
      recordTag = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114768199)]);
      recordSubject = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114768056)]);
      recordDetail = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114768043)]);
      recordRemark = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114768132)]);
      recordComment = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114768172)]);
      recordType = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114768110)]);
      recordClass = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114768018)]);
    }
  }

  /// <summary>
  /// Loads a stored document into the form. A failed query returns before any state changes.
  /// Otherwise the form is reset, history is saved, the header row fills controls and fields, the
  /// sub-loaders run, the mode becomes Posted and totals are recalculated. hasPending is false for
  /// the whole load and true at the end, even when no row was found.
  /// </summary>
  private void LoadRecord( string code )
  {
    dataClient.SetSql(StringTable.ains(1115386249));
    dataClient.AddParameter(StringTable.ains(1114698231), code);
    DataTable table = null;
    if ( dataClient.Query(StringTable.ains(1114678444), ref table, true) > 0 )
    {
      return;
    }

    hasPending = false;
    // The reset runs first, so fields with no matching column keep new-record defaults instead of
    // values from the previous document.
    InitializeNewRecord();
    if ( !isFiltered )
    {
      // History is saved before the row count is checked, so it is recorded even for a code with
      // no row.
      binder.SaveHistory(code, createLogTitle, true, ValueConverter.GetMachineName(), PermissionChecker.ChildSettings);
    }

    if ( table != null && table.Rows.Count > 0 )
    {
      codeEdit.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114679816)]);
      codeEdit2.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114698511)]);
      currentCode = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114682231)]);
      sourceCode = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115362039)]);
      documentDate = Convert.ToDateTime(ValueConverter.FromDbNull(table.Rows[0][StringTable.ains(1114686090)]));
      categoryCombo2.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115362039)]);
      // When the loaded code equals originalCode, the date edit shows the current time instead of
      // the stored date. documentDate still keeps the stored one.
      if ( currentCode.Equals(originalCode) )
      {
        dateEdit.EditValue = DateTime.Now;
      }
      else
      {
        dateEdit.EditValue = ValueConverter.FromDbNull(table.Rows[0][StringTable.ains(1114686090)]);
      }

      customerLookup.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114698741)]);
      lookupKey = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115386425)]);
      lookupName = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115386409)]);
      lookupGroup = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115386586)]);
      lookupRegion = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115386571)]);
      // The owner lookup and the saved fields receive the same four columns as the lookup fields,
      // giving a second copy of the loaded values.
      ownerLookup.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115386425)]);
      savedKey = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115386425)]);
      savedName = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115386409)]);
      savedGroup = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115386586)]);
      savedRegion = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115386571)]);
      categoryCombo.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114681173)]);
      rateEdit.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1114698528)]);
      descriptionEdit.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114686122)]);
      baseEdit.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1114645807)]);
      amountEdit.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115417659)]);
      typeCombo.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114887335)]);
      commissionEdit.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1114760759)]);
      percentEdit.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115372470)]);
      percentEdit.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115372470)]);
      adjustmentEdit.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115372422)]);
      unitCost = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115386729)]);
      unitPrice = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115386727)]);
      markupValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115386645)]);
      taxValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115386627)]);
      headerField1 = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115473676)]);
      headerField2 = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115372455)]);
      headerField3 = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115386620)]);
      periodCode = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115461971)]);
      headerField4 = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115473727)]);
      ratePeriod = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114914816)]);
      headerField5 = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115461955)]);
      headerField6 = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115434017)]);
      headerField7 = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115462003)]);
      headerField8 = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115461987)]);
      headerField9 = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115434197)]);
      headerField10 = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115386592)]);
      descriptionText = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115434182)]);
      chargeAmount1 = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115418057)]);
      chargeAmount2 = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115473697)]);
      chargeAmount3 = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1114914940)]);
      chargeAmount4 = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115386516)]);
      chargeAmount5 = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115386499)]);
      chargeAmount6 = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115434208)]);
      // Reads the same column as chargeAmount3, keeping the loaded value apart from later changes.
      originalChargeAmount = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1114914940)]);
      // Sum of the six loaded charges, so 10, 0, 5, 0, 0 and 2.5 give 17.5.
      chargeTotal = chargeAmount1 + chargeAmount2 + chargeAmount3 + chargeAmount4 + chargeAmount5 + chargeAmount6;
      chargeCode1 = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115386559)]);
      chargeCode3 = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115386532)]);
      chargeCode5 = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115434128)]);
      chargeCode2 = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115386710)]);
      chargeCode4 = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115389562)]);
      chargeCode6 = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115434118)]);
      decimal settledAmount;
      // When the boolean column holds a value, regimeCode becomes "true" or "false" in lower case.
      // Only when that column is null is the text column used.
      if ( ValueConverter.ToNullableBool(table.Rows[0][StringTable.ains(1115417916)]).HasValue )
      {
        string regimeText = ValueConverter.ToBool(table.Rows[0][StringTable.ains(1115417916)]).ToString();
        regimeCode = regimeText.ToLower();
      }
      else
      {
        regimeCode = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115417890)]);
      }

      basisCode = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114773093)]);
      commissionPercentEdit.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115149258)]);
      commissionPercent = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115149258)]);
      batchId = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115434154)]);
      // The status label shows a constant prefix followed by the batch id.
      statusLabel2.Text = StringTable.ains(1115434854) + batchId;
      amountEdit3.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115433407)]);
      lastCustomer = customerLookup.EditValue.ToString();
      modeEdit.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114852293)]);
      linkedCode = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115077543)]);
      linkedAmount = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115077556)]);
      linkedType = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115417975)]);
      // The status combo and remarks are both filled from the same column.
      statusComboBox.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115430712)]);
      remarks = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115430712)]);
      // Any exception from reading or casting the due date is swallowed, and dueDate keeps
      // whatever value it had before.
      try
      {
        dueDate = ( DateTime )ValueConverter.FromDbNull(table.Rows[0][StringTable.ains(1115367395)]);
      }
      catch ( Exception )
      {
      }

      ApplyAttachmentState();
      recordName = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115062668)]);
      // LoadRecordDetail runs here, so recordKey, originalLevel and the other detail fields are
      // current before any later save.
      LoadAdjustments();
      LoadRecordDetail(code);
      LoadSubItems(code);
      LoadRateTable(code);
      LoadItems(code);
      // Posted (view) mode is set only after the loaders run and just before the summary.
      dateMode = ValueConverter.EditMode.Posted;
      // Totals are recalculated with the mode already set to Posted.
      Recalculate();
      decimal postedAmount = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1114914924)]);
      settledAmount = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1114914846)]);
      // Once anything is posted or settled, so their sum is above zero, the customer, search,
      // category and rate edits become read-only and two buttons are disabled. With 0 posted and
      // 50 settled the form is locked. When both are zero the controls are left as they are.
      if ( postedAmount + settledAmount > decimal.Zero )
      {
        customerLookup.Properties.ReadOnly = true;
        searchEdit.Properties.ReadOnly = true;
        resetButton.Enabled = false;
        categoryCombo.Properties.ReadOnly = true;
        rateEdit.Properties.ReadOnly = true;
        editButton.Enabled = false;
      }

      // The selection handler is invoked directly with null sender and arguments, to refresh the
      // state that depends on the selection.
      HandleSelectionChanged(null, null);
      if ( !isExempt )
      {
        SetAmountEnabled();
      }

      // While isLoading is set the overlay refresh and totals notification are skipped.
      if ( !isLoading )
      {
        OverlayManager.CloseOverlay();
        OverlayManager.SetOverlayTable(entryTable);
        PublishTotalsChange();
      }
    }

    // Set after the whole load, and also reached when the query returned no row.
    hasPending = true;
  }
}
