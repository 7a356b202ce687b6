/*
 * Handles the item entry form's commands and its line-item grid, and posts a document's detail
 * rows through priceCalculator into a shared RecordWriter3. Grid edits start in
 * OnCellValueChanged, which fills or reprices the edited row, recalculates totals and raises
 * hasPendingChange. OnSelectionChanged then recalculates once more and clears the flag.
 * OnValidateRow normalises a committed row and may open DetailForm, while OnAddItemClick opens the
 * same dialog on demand for the selected line. The mode field decides whether a new document can
 * be started and what closing the form asks before it records history.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraReports.UI;
using DevExpress.Data;

public sealed partial class ItemEntryForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Posts each detail row of the given document through priceCalculator. All calls write into
    /// the same writer, passed by reference, so the caller collects their combined output. The rows
    /// come from one query with documentId as its parameter.
    /// </summary>
    private void LoadDetailRows(string documentId, ref RecordWriter3 writer)
    {
        queryRunner.SetSql(StringTable.ains(1115378026));
        queryRunner.AddParameter(StringTable.ains(1114698231), documentId);

        DataTable haveRecord = null;

        // Query fills haveRecord through ref, but its return value is checked first. A positive
        // result ends the method before the table is looked at.
        if( queryRunner.Query(this.detailKey, ref haveRecord, true) > 0 ) {
            return;
        }

        if( haveRecord == null ) {
            return;
        }

        foreach (DataRow dr in haveRecord.Rows)
        {
            // paymentId is read once per row and used by the first posting mode only; the second
            // mode reads the same column again inline.
            string paymentId = ValueConverter.ToText(dr[StringTable.ains(1114644440)]);

            // The posting mode picks which pair of priceCalculator calls runs per row; a mode matching
            // neither branch skips every row without error.
            if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.ajk)
            {
                // ure runs before PostStockQuantity for each row, so its writes reach writer
                // first. previousStatus is a form field and has the same value for every row.
                priceCalculator.ure(paymentId, documentId, ValueConverter.ToText(dr[StringTable.ains(1115295113)]),
                           ValueConverter.ToText(dr[StringTable.ains(1114663214)]), ref writer);

                priceCalculator.PostStockQuantity( ValueConverter.ToText(dr[StringTable.ains(1114663214)]),
                          this.previousStatus, ValueConverter.ToText(dr[StringTable.ains(1114663403)]),
                          ValueConverter.ToDecimal(dr[StringTable.ains(1114679962)]), ValueConverter.ToDecimal(dr[StringTable.ains(1114959212)]), ValueConverter.ToText(dr[StringTable.ains(1114682231)]), true, ref writer);
            }
            else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.ajm)
            {
                // In this mode each row is posted by a single urg call, and PostStockQuantity is
                // not called.
                priceCalculator.urg(ValueConverter.ToText(dr[StringTable.ains(1114644440)]), ValueConverter.ToText(dr[StringTable.ains(1114684745)]), ValueConverter.ToText(dr[StringTable.ains(1115378684)]),
                         ValueConverter.ToText(dr[StringTable.ains(1115140411)]), ValueConverter.ToText(dr[StringTable.ains(1114663214)]), ValueConverter.ToDecimal(dr[StringTable.ains(1114679962)]), ValueConverter.ToText(dr[StringTable.ains(1114663403)]), ref writer);
            }
        }
        haveRecord = null;
    }

    /// <summary>
    /// Saves the open record with SaveRecord(true, ...) between the two progress calls.
    /// </summary>
    private void OnRefreshClick(object sender, EventArgs e)
    {
        // HideProgress and aope bracket the save; keep any new work between them so it runs inside the
        // same pair.
        ValueConverter.HideProgress();

        string message = string.Empty;

        SaveRecord(true, out message);

        ValueConverter.SetActivity();
    }

    private void OnSaveClick(object sender, EventArgs e)
    {
        // A new document needs this permission check first. The check writes the form field
        // approvalReference through out.
        if(!permissions.CheckPermission(StringTable.ains(1115378751), PermissionChecker.AccessLevel.fx, true, out approvalReference))
            return;

        // A document already in Edit or New mode blocks starting another. The message names the
        // current code, and the form keeps its contents.
        if( mode == ValueConverter.EditMode.Edit || mode == ValueConverter.EditMode.New ) {
            System.Windows.Forms.MessageBox.Show(string.Format(StringTable.ains(1114701672), codeEdit.EditValue), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question);
            return;
        }

        // Switches to New and rebuilds the form in this order: clear the fields, apply the mode,
        // then set the default code.
        mode = ValueConverter.EditMode.New;

        ResetForm();
        ApplyMode();
        SetDefaultCode();
    }

    /// <summary>
    /// Deletes the whole document with DeleteDocument(true), between the same progress calls that
    /// OnRefreshClick uses.
    /// </summary>
    private void OnDeleteDocumentClick(object sender, EventArgs e)
    {
            ValueConverter.HideProgress();
            
            DeleteDocument(true);
            
            ValueConverter.SetActivity();
    }

    private void OnCloseClick(object sender, EventArgs e)
    {
        this.Close();
    }

    private void OnBlankClick(object sender, EventArgs e)
    {
       
    }

    // Remove Item From List
    private void OnDeleteClick(object sender, EventArgs e)
    {
        // selectRow stays -1 and id stays empty when nothing is selected, because indexing
        // GetSelectedRows throws and the catch swallows it. A null cell value does the same
        // through ToString.
        int selectRow = -1;

        string id = string.Empty;
        string saleInvoiceId = string.Empty;

        this.documentNo.Trim();

        try
        {
            selectRow = this.gridView.GetSelectedRows()[0];
            id  = this.gridView.GetRowCellValue(selectRow, StringTable.ains(1114663675)).ToString();
            saleInvoiceId = this.gridView.GetRowCellValue(selectRow, StringTable.ains(1114679833)).ToString();
        }
        catch (Exception)
        {

        }

        // An empty id, whether from no selection or an empty cell, ends the method without asking.
        if (id.Equals(String.Empty))
        {
            return;
        }

        // The prompt names the line's id. Any answer but Yes leaves the grid and the tables
        // untouched.
        if (System.Windows.Forms.MessageBox.Show(string.Format(StringTable.ains(1114641592), id), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
        {
            // After DeleteRow the same handle is selected again, which picks the row that moved up
            // into that place. For example, deleting row 2 of 5 selects the former row 3.
            this.gridView.DeleteRow(selectRow);
            this.gridView.SelectRow(selectRow);
            
           
            // Matching rows in taxDetailTable are removed by the line's sale id, keeping the detail
            // records in step with the grid.
            UiHelper.RemoveRowsMatchingCode(this.taxDetailTable, saleInvoiceId );

            // The grid's table is passed to RenumberRows after the delete and before the totals are
            // recalculated.
            ValueConverter.RenumberRows((DataTable)this.entryGrid.DataSource );

            // Totals are rebuilt last, after the row and its detail records are gone.
            this.RecalculateTotals();
        }
    }

    /// <summary>
    /// Opens DetailForm for the selected line with taxDetailTable and subItemsTable. It does so
    /// only when a line is selected and its unit is not the value rejected below.
    /// </summary>
    private void OnAddItemClick(object sender, EventArgs e)
    {
     

        int selectRow = -1;
        
        string stockBarcodeId = string.Empty;
        
        string stockCode = string.Empty;
        
        string stockAlias = string.Empty;
        
        string unitId = string.Empty;
        
        string saleInvoiceId = string.Empty;
       
        string barcode = string.Empty;
        
        decimal price;
            price = 0;

        decimal amountQuantity;
            amountQuantity = 0;
        
        // A throw in any read keeps the values read before it and the defaults for the rest. The
        // line counts as unselected only if stockBarcodeId is still empty.
        try
        {
            selectRow = this.gridView.GetSelectedRows()[0];

            stockBarcodeId = this.gridView.GetRowCellValue(selectRow, StringTable.ains(1114663675)).ToString();
            saleInvoiceId  = this.gridView.GetRowCellValue(selectRow, StringTable.ains(1114679833)).ToString();
            stockCode      = this.gridView.GetRowCellValue(selectRow, StringTable.ains(1115346733)).ToString();
            barcode        = this.gridView.GetRowCellValue(selectRow, StringTable.ains(1114663655)).ToString();
            unitId         = this.gridView.GetRowCellValue(selectRow, StringTable.ains(1114769599)).ToString();
            // Empty numeric cells read as 0, so the fields after them are still read.
            price          = ValueConverter.ToDecimal(this.gridView.GetRowCellValue(selectRow, StringTable.ains(1114698715)));
            stockAlias     = this.gridView.GetRowCellValue(selectRow, StringTable.ains(1114638846)).ToString();
            // The barcode passed to DetailForm is the one read here, which replaces the value read
            // earlier from the other column.
            barcode        = this.gridView.GetRowCellValue(selectRow, StringTable.ains(1115303027)).ToString();
            amountQuantity = ValueConverter.ToDecimal(this.gridView.GetRowCellValue(selectRow, StringTable.ains(1115372093)));
            
        }
        catch (Exception)
        {
        }

        if (stockBarcodeId.Equals(string.Empty))
        {
            System.Windows.Forms.MessageBox.Show(string.Format(StringTable.ains(1115377273)), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            return;
        }

        // A line whose unit matches this value gets a message and no dialog.
        if (unitId.Equals(StringTable.ains(1114674954)))
        {
            System.Windows.Forms.MessageBox.Show(string.Format(StringTable.ains(1115377172)), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            return;
        }

        // The dialog receives the line amount; for example, quantity 3 at price 12.50 gives 37.50.
        decimal priceAmount = amountQuantity * price;

        DetailForm uForm = new DetailForm( stockBarcodeId, saleInvoiceId, null,
                                  stockCode, documentNo, barcode, priceAmount, screenCode, stockAlias, this.taxDetailTable, this.subItemsTable);

        // The account text is handed to the dialog before it is shown modally.
        uForm.afxd( this.accountCombo.Text );

        uForm.ShowDialog();

        // Only a dialog that reports changes moves the form into edit mode. Closing it without
        // changes keeps the current mode.
        if( uForm.HasChanges())
        {
            this.SwitchToEditMode();    
        }
    }

    private void OnSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
        // Runs on every selection change. It sets whether the key column is editable and applies
        // any recalculation left pending by OnCellValueChanged. It then enables the edit button
        // for one unit value and loads the selected item's picture and codes.
        int selectRow = -1;
        string id = string.Empty;

        string unitId = string.Empty;
        string prKey = string.Empty;

        try
        {
            selectRow = this.gridView.GetSelectedRows()[0];
            id  = this.gridView.GetRowCellValue(selectRow, StringTable.ains(1114663675)).ToString();
            unitId  = this.gridView.GetRowCellValue(selectRow, StringTable.ains(1114769599)).ToString();
            prKey = this.gridView.GetRowCellValue(selectRow, StringTable.ains(1114663655)).ToString();
        }
        catch (Exception)
        {
        }

        // selectRow is still -1 only when the first read failed, meaning no row is selected. The
        // key column is then open for typing a new item.
        if (selectRow < 0)
        {
            this.keyColumn.OptionsColumn.AllowEdit = true;
        }
        else
        {
            this.keyColumn.OptionsColumn.AllowEdit = false;
        }

        // hasPendingChange is raised by every cell change. Totals are recalculated here once more
        // and the flag is cleared, so later selection changes skip this step.
        if( hasPendingChange ) {
            this.RecalculateTotals();
            hasPendingChange = false;
        }


        // A selected row without an id, such as a blank new line, disables the edit button and
        // loads nothing.
        if (id.Equals(String.Empty))
        {
            this.editButton.Enabled = false;
            return;
        }

        // Only the unit value checked here enables the edit button. The same value triggers the
        // floor and the dialog in OnValidateRow.
        if (unitId.Equals(StringTable.ains(1114675194)))
        {
            this.editButton.Enabled = true;
        }
        else
        {
            this.editButton.Enabled = false;
        }

        this.keyColumn.OptionsColumn.AllowEdit = false;


        // The picture, the caption and itemCodeRepository follow the selected item's id.
        this.itemLookup.LoadPictureAndCaption( id, this.itemPicture, this.logoLabel);
        this.appData.FillRepositoryByQuery( this.itemCodeRepository, id);
    }
    
    private void OnCellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {

        // Handles one cell edit according to the column edited. The key column fills the whole row
        // from currentLine, and the other priced columns recompute discountPrice and the rate
        // amount. Every path ends with a totals recalculation and raises hasPendingChange, also
        // when the column matches no branch.
        object val = e.Value;

        decimal netPrice = 0;
        string stockNumber;

        decimal discountPrice = 0;   
        decimal perDis = 0;

        decimal discountPercent = 0;
        string fieldUnitId = string.Empty;

        // fieldUnitId stays empty when the cell is null, since ToString then throws inside the
        // try. Several branches below compare against it.
        try
        {
            fieldUnitId = this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114638846)).ToString();
        }
        catch (Exception )
        {  }

        // Skuid
        if (e.Column.FieldName.Equals(StringTable.ains(1114663675)))
        {
            // Throws if the new value is null; the value read here is then replaced by
            // currentLine below.
            string skuId = e.Value.ToString();

            string stockId = string.Empty;
            string unitId = string.Empty;

            string stockName = string.Empty;
            string lotNo = string.Empty;
            string secId = string.Empty;
            string batchNo = string.Empty;

            decimal vat = 0;
            string vId = string.Empty;

            decimal stdCost = 0;
            decimal amQuantity = 0;

            int count = 0;

            string barcode = string.Empty;
           
            decimal discountMax = 0; // ส่วนลดสูงสุดที่สามารถอนุญาติให้ลงได้
            
            string wh = string.Empty;

            // The row is filled from currentLine, not from the edited value, so currentLine has to
            // describe the item just chosen.
            skuId = currentLine.aumi();
            stockName = currentLine.eid();
            barcode = currentLine.eie();
            unitId = currentLine.eih();
            perDis = currentLine.auml();
            lotNo = currentLine.eil();
            batchNo = currentLine.eig();
            secId = currentLine.eif();
            stockId = currentLine.eio();
            stockNumber = currentLine.ein();
            wh = currentLine.eie();

            // Only this discount type text carries the item's vat and vId. In the other cases vat
            // is 0 and vId stays empty, and discountMax is 0 in all three until it is computed
            // below.
            if (this.discountTypeEdit.Text.Equals(StringTable.ains(1115022791)))
            {
                vat = currentLine.aump();
                vId = currentLine.eiq();
                discountMax = 0;
            }
            else if (this.discountTypeEdit.Text.Equals(StringTable.ains(1114841010)))
            {
                vat = 0;
                discountMax = 0;
            }
            else
            {
                vat = 0;
                discountMax = 0;
            }

            

            stdCost = currentLine.aumr();
            amQuantity = currentLine.aumq();
            discountPercent = currentLine.aums();

            // count starts from the number of rows in itemsTable and is bumped once below, giving this
            // line the next index.
            count = ValueConverter.GetMaxLineNumber(itemsTable);

            // knewVatRate keeps 1 when reading the cell throws, for instance on DBNull. The value
            // is written back to the same column below.
            decimal knewVatRate = decimal.One;

            try
            {
                knewVatRate = System.Convert.ToDecimal( gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
            }
            catch (Exception )
            {               
            }
            
            // perDis and stdCost are rounded to AppSettings.MoneyRoundingDecimals; for example,
            // 10.4567 becomes 10.46 with 2 decimals.
            perDis = System.Math.Round(perDis, AppSettings.MoneyRoundingDecimals );
            stdCost = System.Math.Round(stdCost, AppSettings.MoneyRoundingDecimals );

            // check discount
            discountMax = priceCalculator.CalculateRateAmount(stdCost, vat, vId);

            // The base-unit quantity for one unit of this item and barcode goes into the column
            // that OnAddItemClick later reads as amountQuantity.
            decimal keyVatRate = priceCalculator.GetQuantityInBaseUnits(skuId, barcode, decimal.One);

            string skuLine = string.Empty;

            // itemCount is bumped before the line id is built. Two lines made within the same
            // clock tick therefore still differ in their last part.
            this.itemCount++;
            count++;  

            // skuLine generate
            skuLine = StringTable.ains(1114678098) + this.progressiveEdit.Text + StringTable.ains(1114678098) + System.DateTime.Now.Ticks.ToString()
                    + StringTable.ains(1114678098) + this.itemCount.ToString();


            // The column read into fieldUnitId gets its starting value only when it was empty, so
            // an existing value is kept.
            if( fieldUnitId.Equals(string.Empty))
            {
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642196));
            }
            
            
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114679833), skuLine); // salesLine

            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114698683), count); // Index

            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114645252), stockName);
            
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663655), barcode);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), knewVatRate);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), stdCost); // Price
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760780), discountPercent);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760759), vat);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114769599), unitId);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114682231), lotNo);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663320), batchNo);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114676363), secId);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115415788), string.Empty); // Remark
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), discountMax);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115346733), stockId);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115303027), stockNumber);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115379690), amQuantity);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115379611), wh);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115379596), stdCost);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115372093), keyVatRate);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114887174), vId);

            // The time column is written only when AppSettings.ShowEntryColumnPair is on.
            if (AppSettings.ShowEntryColumnPair)
            {
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114887458), System.DateTime.Now); // salesTime
            }

            // The key column is locked once the row is filled, so the item of a filled line is not
            // retyped.
            this.keyColumn.OptionsColumn.AllowEdit = false;

            // itemCodeRepository is refilled for the new item, the same way OnSelectionChanged
            // does it for a selected line.
            this.appData.FillRepositoryByQuery( this.itemCodeRepository, skuId);
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1115415788))) // Remark Column
        {
            try
            {
                // A remark edit sets the fieldUnitId column to a second value unless it already
                // holds the value given to lines filled in this session. Those lines keep their
                // value.
                if (!fieldUnitId.Equals(StringTable.ains(1114642196)))
                    this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
            }
            catch (Exception )
            {}
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114698715)))
        {
            // A failure in any step, such as DBNull in a cell, silently skips the remaining steps
            // of this branch and leaves later cells unchanged.
            try
            {
                // This branch and the next two share one formula, discountPrice = netPrice *
                // (perDis - discountPercent / 100 * perDis), rounded. For example, netPrice 2,
                // perDis 100 and discountPercent 10 give 2 * (100 - 10) = 180. Only the source of
                // the edited value differs between them.
                perDis = System.Math.Round(System.Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663786))), AppSettings.MoneyRoundingDecimals );
                // The edited value is taken as absolute, so -3 counts as 3.
                netPrice = System.Math.Abs(System.Convert.ToDecimal(val));
                discountPercent = System.Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760780)));
                discountPrice = System.Math.Round(netPrice * (perDis - (discountPercent / 100) * perDis), AppSettings.MoneyRoundingDecimals);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), discountPrice);

                if (!fieldUnitId.Equals(StringTable.ains(1114642196)))
                {
                    this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }

                // The rate amount is recomputed from the new discountPrice with the row's rate and
                // code. It goes into the column that holds discountMax when the line is filled.
                string vCode = this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114887174)).ToString();
                decimal rate = System.Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760759)));

                decimal newDis = priceCalculator.CalculateRateAmount(discountPrice, rate, vCode);

                this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), newDis);
            }
            catch (Exception)
            {

            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114663786))) // Stock Price
        {
            try
            {
                // Here the edited value becomes perDis, made positive and rounded, and netPrice
                // comes from the cell instead.
                perDis = System.Math.Round(System.Math.Abs(System.Convert.ToDecimal(val)), AppSettings.MoneyRoundingDecimals );
                netPrice = System.Math.Abs(System.Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715))));
                discountPercent = System.Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760780)));
                discountPrice = System.Math.Round(netPrice * (perDis - (discountPercent / 100) * perDis), AppSettings.MoneyRoundingDecimals);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), discountPrice);

                if (!fieldUnitId.Equals(StringTable.ains(1114642196)))
                {
                    this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }

                string vCode = this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114887174)).ToString();
                decimal rate = System.Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760759)));

                decimal newDis = priceCalculator.CalculateRateAmount(discountPrice, rate, vCode);

                this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), newDis);
            }
            catch (Exception)
            {

            }

        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114760780))) // ส่วนลดเปอรเซ็น
        {
            try
            {
                perDis = System.Math.Round(System.Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663786))),AppSettings.MoneyRoundingDecimals );
                netPrice = System.Math.Abs(System.Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715))));

                // The percent is made positive, so -10 acts as 10. A value over 100 turns
                // discountPrice negative; for example, 2 * (100 - 1.5 * 100) = -100.
                discountPercent = System.Math.Abs(System.Convert.ToDecimal(val));

                discountPrice = System.Math.Round(netPrice * (perDis - (discountPercent / 100) * perDis), AppSettings.MoneyRoundingDecimals);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), discountPrice);

                if (!fieldUnitId.Equals(StringTable.ains(1114642196)))
                {
                    this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }

                string vCode = this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114887174)).ToString();
                decimal rate = System.Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760759)));

                decimal newDis = priceCalculator.CalculateRateAmount(discountPrice, rate, vCode);

                this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), newDis);

            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114760759))) // ส่วนลดเป็นจำนวนเงิน
        {
            try
            {
                // This branch does not recompute the line total. It reads the stored total and
                // passes the entered amount as the second argument, where the other branches pass
                // the row's rate.
                decimal lineTotal = System.Math.Round(Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114637804))), AppSettings.MoneyRoundingDecimals );
                decimal discountAmount = System.Math.Abs(System.Convert.ToDecimal(val));
                string vCode = this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114887174)).ToString();

                decimal newDis = priceCalculator.CalculateRateAmount(lineTotal, discountAmount, vCode);

                this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), newDis);

                if (!fieldUnitId.Equals(StringTable.ains(1114642196)))
                {
                    this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }
            }
            catch (Exception)
            {
            }

        }
        else if ( e.Column.FieldName.Equals(StringTable.ains(1114887458)) || e.Column.FieldName.Equals(StringTable.ains(1114771203)))
        {
            // Edits to these two columns only update the fieldUnitId column, with the same rule as
            // the remark branch.
            try
            {
           

                if (! fieldUnitId.Equals(StringTable.ains(1114642196)))
                {
                    this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }
            }
            catch (Exception)
            {
            }
        }


        // Totals are recalculated after every cell change, and the flag asks OnSelectionChanged
        // for one more recalculation.
        RecalculateTotals();
        hasPendingChange = true;

    }

    private void OnInvalidRow(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
    {
        // The grid shows no message of its own for a row that OnValidateRow marks invalid.
        e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
    }

    private void OnValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
    {
        // Runs when a row is committed. It rejects a row without a sku id, floors the value for
        // one unit type and may open DetailForm, then writes three numeric cells back as
        // non-negative values. The steps after the sku check run even when the row is rejected.
        decimal unitPrice = 0;
        decimal discountPercent = 0;
        decimal discountPrice = 0;

        string skuId = string.Empty;
        string unitId =string.Empty;
        string lineNum = string.Empty;
        string barcode = string.Empty;
        string fieldUnitId  = string.Empty;
        string keyVatCode = string.Empty;

        decimal currentQuantity = 0;
        
        // A throw in any read leaves that value and all later ones at their defaults. An empty
        // skuId then rejects the row.
        try
        {
            unitPrice = ValueConverter.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
            discountPercent = ValueConverter.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663786)));
            discountPrice = ValueConverter.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760780)));
            unitId = System.Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114769599)));
            skuId = System.Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663675)));

            System.Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663655)));

            lineNum = System.Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114679833)));
            fieldUnitId = System.Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114638846)));
            keyVatCode = System.Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1115346733)));
            barcode = System.Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1115303027)));
            currentQuantity = System.Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1115372093)));
        }
        catch (Exception)
        {
        }

        if (skuId.Equals(String.Empty))
        {

            e.Valid = false;

            // Besides rejecting the row, a key sequence is sent to the focused control.
            System.Windows.Forms.SendKeys.Send(StringTable.ains(1114641750));
        }

        // For this unit type the quantity is cut to a whole number, e.g. 2.7 becomes 2, and the
        // detail dialog opens once when newRowFocusMoved is set.
        if (unitId.Equals(StringTable.ains(1114675194)))
        {
            unitPrice = System.Math.Floor(unitPrice);

            if (this.newRowFocusMoved)
            {
                // The dialog gets the quantity times the floored value; for example, 1.5 * 2 = 3.
                decimal qty = currentQuantity * unitPrice;

                DetailForm uForm = new DetailForm(skuId, lineNum, null, 
                                     keyVatCode, documentNo, barcode, qty, screenCode, fieldUnitId, this.taxDetailTable, this.subItemsTable);

                uForm.afxd(this.accountCombo.Text);

                uForm.ShowDialog(); 

            }

        }

        // Floor runs before Abs, so for this unit type -2.7 becomes -3 and then 3, not 2.
        unitPrice = System.Math.Abs(unitPrice);
        discountPercent = System.Math.Abs(discountPercent);
        discountPrice = System.Math.Abs(discountPrice);

        // The non-negative values are written back to the same three columns they were read from.
        this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), unitPrice);
        this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), discountPercent);
        this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760780), discountPrice);

        this.SetColumnFocus( true);

        // A negative handle, such as the new-item row's, reopens the key column for entering an
        // item.
        if (e.RowHandle < 0)
        {
            this.keyColumn.OptionsColumn.AllowEdit = true;
        }

        // Clearing newRowFocusMoved means the dialog opens at most once per time the flag is raised.
        newRowFocusMoved = false;
    }

    private void OnAmountChanged(object sender, System.EventArgs e)
    {
        // Convert.ToDecimal turns a null EditValue into 0, and the value is made positive before
        // the totals use it; for example, -50 becomes 50.
        chargeEdit.EditValue =  System.Math.Abs(System.Convert.ToDecimal(chargeEdit.EditValue));
        this.RecalculateTotals();
    }

    // Today Date
    private void OnClockTick(object sender, System.EventArgs e)
    {
        // On each tick, clockEdit shows the current time in the format taken from StringTable.
        this.clockEdit.Text = System.DateTime.Now.ToString(StringTable.ains(1114701816));
    }

    // Exit
    private void OnFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
        // A result of 1 from ValidateLineTotals keeps the form open before any prompt is shown.
        if( ValidateLineTotals() == 1 )
        {
            e.Cancel = true;
            return;
        }

        // Only a document in Edit or New mode prompts. In other modes the form records history and
        // closes.
        if (mode == ValueConverter.EditMode.Edit || mode == ValueConverter.EditMode.New)
        {
            object suInId = this.codeEdit.EditValue;

            System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(string.Format(StringTable.ains(1114701815), suInId), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question);
            if (dialogResult == System.Windows.Forms.DialogResult.Yes)
            {
                string ac = string.Empty;
                // Yes saves the record and still keeps the form open, so closing needs a second
                // attempt.
                SaveRecord( true, out ac );

                e.Cancel = true;
                return;
            }
            else if (dialogResult == System.Windows.Forms.DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            else if (dialogResult == System.Windows.Forms.DialogResult.No && mode == ValueConverter.EditMode.New )
            {
             
                // No on a New document removes it with DeleteDocument(false). No in Edit mode
                // closes without saving or deleting.
                DeleteDocument(false);
            }
        }

        // History is recorded on each close that gets past the checks above, and the status text
        // is then cleared.
        appData.SaveHistory(documentNo, historyKey, false, string.Empty, string.Empty);

        
        ValueConverter.ShowStatus( UiHelper.EmptyText);
    }
}
