/*
 * Builds a DataSet for one report number by running parameterised queries through a shared
 * QueryRunner, adjusting amounts in the master rows, linking the tables with DataRelations and
 * appending a single-row detail table. LoadReport drives everything in a fixed order: reset the
 * set, rebuild the detail table, query master rows, then item rows, then two child tables, add
 * relations, add an EntryTable, and finally fill the detail row from one more query. FeeCalculator
 * supplies period text and PriceCalculator3 supplies per-item adjustments and lookup text along
 * the way. The same DataSet instance is reset and returned on every call, so a later load clears
 * an earlier result. A second record type of kind 2 is also declared here.
 */
using System;
using System.Data;

internal sealed class ReportDataBuilder3
{
    /// <summary>
    /// Shared by every query in LoadReport; each query is prepared with SetSql and then
    /// AddParameter for the report number before Query runs, so that order has to be kept for each
    /// query.
    /// </summary>
    QueryRunner queryRunner;

    FeeCalculator feeCalculator;
    /// <summary>
    /// Recreated by BuildDetailTable on each LoadReport call and added as the last table of
    /// reportData.
    /// </summary>
    DataTable detailTable;

    PriceCalculator3 priceCalculator;

    string reportNo = string.Empty;
    /// <summary>
    /// Returned by reference from LoadReport; the next call resets this same instance, so an
    /// earlier result does not survive another load.
    /// </summary>
    DataSet reportData = new DataSet(StringTable.ains(1114684547));
    /// <summary>
    /// The constructor replaces this initial value, and LoadReport compares the current value
    /// against this same StringTable entry to decide whether to add the type filter.
    /// </summary>
    string reportType = StringTable.ains(1114680130);

    /// <summary>
    /// ConfigValues.Session is read here for both the query runner and the price calculator, so
    /// both work against the same session for the life of the builder.
    /// </summary>
    public ReportDataBuilder3(string reportNo, string reportType = "JL")
    {
        queryRunner = new QueryRunner(ConfigValues.Session);

        this.reportNo = reportNo;
        feeCalculator = new FeeCalculator();
        this.reportType = reportType;

        priceCalculator = new PriceCalculator3(ConfigValues.Session);
    }

    /// <summary>
    /// Builds a fresh table of 17 columns added by name only, so each is a string column;
    /// LoadReport writes into its single row by these same names, so a column added here must also
    /// be filled there.
    /// </summary>
    private void BuildDetailTable()
    {
        detailTable = null;

        detailTable = new DataTable(StringTable.ains(1115064224));

        detailTable.Columns.Add(StringTable.ains(1115063379));

        detailTable.Columns.Add(StringTable.ains(1115063362));

        detailTable.Columns.Add(StringTable.ains(1115063411));

        detailTable.Columns.Add(StringTable.ains(1115063397));

        detailTable.Columns.Add(StringTable.ains(1115063315));

        detailTable.Columns.Add(StringTable.ains(1115063297));

        detailTable.Columns.Add(StringTable.ains(1115063345));

        detailTable.Columns.Add(StringTable.ains(1115063330));

        detailTable.Columns.Add(StringTable.ains(1114882619));

        detailTable.Columns.Add(StringTable.ains(1115063506));

        detailTable.Columns.Add(StringTable.ains(1115063502));

        detailTable.Columns.Add(StringTable.ains(1115063548));

        detailTable.Columns.Add(StringTable.ains(1115063535));

        detailTable.Columns.Add(StringTable.ains(1115063444));

        detailTable.Columns.Add(StringTable.ains(1115063427));

        detailTable.Columns.Add(StringTable.ains(1115063476));

        detailTable.Columns.Add(StringTable.ains(1115063640));
    }

    /// <summary>
    /// Returns null when any query fails, just as LoadReport does.
    /// </summary>
    public DataSet GetReport()
    {
        return LoadReport(false, false);
    }

    /// <summary>
    /// Adds columnName to table and, when FeeCalculator.FeePeriodMode is non-zero and there is a
    /// first row, fills it with text built from that row's date, amount and code; only row 0 ever
    /// gets a value. If the mode is 0, the table is empty, or any read or conversion throws, the
    /// column is still added and row 0, if present, gets an empty string. A null table returns
    /// before any column is added.
    /// </summary>
    private void AddPeriodColumn(DataTable table, string columnName)
    {
        if (table == null)
            return;

        DateTime date;
        decimal amount;
        amount = default(decimal);

        string code = string.Empty;
        string periodText = string.Empty;

        try
        {
            if (FeeCalculator.FeePeriodMode != 0)
            {
                if (table.Rows.Count > 0)
                {
                    DataRow row = table.Rows[0];

                    date = ValueConverter.ToDateTime(row[StringTable.ains(1114679850)]);
                    amount = ValueConverter.ToDecimal(row[StringTable.ains(1114858985)]);
                    code = ValueConverter.ToText(row[StringTable.ains(1114735476)]);

                    periodText = feeCalculator.BuildPeriodText(date, amount, code);
                }
            }
        }
        catch (Exception)
        { }

        // Sits outside the try so the column exists even when building the text failed; adding a
        // name the table already has would throw here.
        table.Columns.Add(columnName);
        if (table.Rows.Count > 0)
            table.Rows[0][columnName] = periodText;
    }

    /// <summary>
    /// Runs five queries in a fixed order, each parameterised with reportNo, and returns null as
    /// soon as Query returns a positive result; tables added before that point stay in reportData
    /// until the next Reset. Master and item tables both have to be in the set before the relations
    /// are built.
    /// </summary>
    public DataSet LoadReport(bool byBrand, bool reload)
    {
        string masterFirst = string.Empty;
        string masterSecond = string.Empty;
        string masterThird = string.Empty;
        string masterFourth = string.Empty;
        string billType = string.Empty;

        string lineFirst, lineSecond, lineThird, lineFourth, lineText, lineExtra1, lineExtra2, headFirst, headSecond, headThird, headFourth;
        lineFirst = lineSecond = lineThird = lineFourth = lineText = lineExtra1 = lineExtra2 = headFirst = headSecond = headThird = headFourth = string.Empty;

        // Clears the tables and relations of the previous call; without it, adding tables under
        // the same names again would throw a duplicate-name error.
        reportData.Reset();

        BuildDetailTable();

        string typeFilter = string.Empty;

        // typeFilter is spliced between two fixed SQL fragments, so the query text changes only
        // when this comparison holds.
        if (reportType == StringTable.ains(1114680130))
        {
            typeFilter = StringTable.ains(1115063630);
        }

        string sql;
        DataTable table;

        sql = string.Empty;
        sql = StringTable.ains(1115063657) + typeFilter + StringTable.ains(1115063584);

        queryRunner.SetSql(sql);
        queryRunner.AddParameter(StringTable.ains(1114735336), reportNo);

        table = null;
        // The name passed to Query becomes the table's name, which the relation lookups further
        // down use to find this table.
        if (queryRunner.Query(StringTable.ains(1114980466), ref table, true) > 0)
            return null;

        // Both derived columns are added before the loop, so they travel with the master rows into
        // reportData.
        AddPeriodColumn(table, StringTable.ains(1115062780));
        NumberToWords.AddWordsColumn(table, StringTable.ains(1114982423));

        string category = string.Empty;
        decimal amount = 0.0M;
        decimal discount = 0.0M;

        decimal bonus;

        // category, billType and the master text fields are overwritten on every row, so the
        // values left after the loop come from the last row and drive all the branches below.
        foreach (DataRow row in table.Rows)
        {
            masterFirst = ValueConverter.ToText(row[StringTable.ains(1115062764)]);
            masterSecond = ValueConverter.ToText(row[StringTable.ains(1115062682)]);
            masterThird = ValueConverter.ToText(row[StringTable.ains(1114769311)]);
            masterFourth = ValueConverter.ToText(row[StringTable.ains(1114769323)]);
            billType = ValueConverter.ToText(row[StringTable.ains(1115062668)]);

            category = ValueConverter.ToText(row[StringTable.ains(1114887335)]);

            amount = ValueConverter.ToDecimal(row[StringTable.ains(1114982456)]);
            discount = ValueConverter.ToDecimal(row[StringTable.ains(1114887345)]);

            if (ValueConverter.ToText(row[StringTable.ains(1114773093)]).Equals(StringTable.ains(1114922723)))
            {
                // Example: an amount of 120 gives 110 before rounding; Math.Round then applies its
                // default to-even rule at MoneyRoundingDecimals places.
                bonus = System.Math.Round(0.9166666666666666666666666667M * amount, AppSettings.MoneyRoundingDecimals);
                row[StringTable.ains(1115062716)] = bonus;
            }

            if (category.Equals(StringTable.ains(1115022791)))
            {
                // The amount is written back net of discount, so 100 with a discount of 15 becomes
                // 85; the gross amount is not kept in the row.
                amount -= discount;
                row[StringTable.ains(1114982456)] = amount;
            }
        }

        DataTable masterTable = table;

        table = null;

        // The brand filter is either empty or one extra SQL fragment, as chosen by GetBrandFilter.
        sql = StringTable.ains(1115062689) + GetBrandFilter(byBrand) + StringTable.ains(1115066188);

        queryRunner.SetSql(sql);
        queryRunner.AddParameter(StringTable.ains(1114735336), reportNo);

        table = null;
        if (queryRunner.Query(StringTable.ains(1114980717), ref table, true) > 0)
            return null;

        decimal adjustment = 0.0M;

        string itemCode;
        decimal itemPrice, itemDiscount;

        // The category from the last master row gates every item row alike, so either all items
        // contribute an adjustment or none do.
        foreach (DataRow row in table.Rows)
        {
            if (category.Equals(StringTable.ains(1115022791)))
            {
                itemCode = ValueConverter.ToText(row[StringTable.ains(1114773093)]);
                itemPrice = ValueConverter.ToDecimal(row[StringTable.ains(1114745477)]);
                itemDiscount = ValueConverter.ToDecimal(row[StringTable.ains(1114887345)]);

                decimal itemAdjustment;

                // urd hands back each item's contribution through its out parameter; the sum is
                // rounded only once after the loop, so items of 0.333 and 0.333 at two decimals
                // give 0.67 rather than 0.66.
                priceCalculator.urd(itemPrice, itemDiscount, out itemAdjustment, itemCode);
                adjustment += itemAdjustment;
            }
        }

        adjustment = System.Math.Round(adjustment, AppSettings.MoneyRoundingDecimals);

        // Writes the same column that the per-row calculation above may have filled, so for this
        // category the summed adjustment is the value left in every master row.
        if (category == StringTable.ains(1115022791))
        {
            foreach (DataRow row in masterTable.Rows)
                row[StringTable.ains(1115062716)] = adjustment;
        }

        // Tables go in under the names given to Query, and the column lookups for the relations
        // depend on those names.
        reportData.Tables.Add(masterTable);
        reportData.Tables.Add(table);
        table = null;

        sql = StringTable.ains(1114986248);

        queryRunner.SetSql(sql);
        queryRunner.AddParameter(StringTable.ains(1114735336), reportNo);

        table = null;
        if (queryRunner.Query(StringTable.ains(1114986427), ref table, true) > 0)
            return null;

        reportData.Tables.Add(table);
        table = null;

        sql = StringTable.ains(1114987504);

        queryRunner.SetSql(sql);
        queryRunner.AddParameter(StringTable.ains(1114735336), reportNo);

        table = null;
        if (queryRunner.Query(StringTable.ains(1114986741), ref table, true) > 0)
            return null;

        reportData.Tables.Add(table);
        table = null;

        // 建立关联

        DataRelation addOnRelation = null;

        // A relation built this way also creates constraints by default: the parent column has to
        // hold unique values and every child value has to match a parent, or Relations.Add throws.
        DataColumn masterKey = reportData.Tables[StringTable.ains(1114980466)].Columns[StringTable.ains(1114684745)];
        DataColumn itemKey = reportData.Tables[StringTable.ains(1114980717)].Columns[StringTable.ains(1114684745)];

        DataColumn extraKey = reportData.Tables[StringTable.ains(1114986427)].Columns[StringTable.ains(1114644440)];
        DataColumn itemLineKey = reportData.Tables[StringTable.ains(1114980717)].Columns[StringTable.ains(1114644440)];

        DataColumn addOnKey = reportData.Tables[StringTable.ains(1114986741)].Columns[StringTable.ains(1114644440)];

        DataRelation masterRelation = new DataRelation(StringTable.ains(1114980639), masterKey, itemKey);
        // The item line column is the parent of two relations, one to each child table added after
        // the item table.
        DataRelation extraRelation = new DataRelation(StringTable.ains(1114986413), itemLineKey, extraKey);
        addOnRelation = new DataRelation(StringTable.ains(1114986648), itemLineKey, addOnKey);

        reportData.Relations.Add(masterRelation);
        reportData.Relations.Add(extraRelation);
        reportData.Relations.Add(addOnRelation);

        table = null;

        // The EntryTable is added with whatever fields it starts with; here no field is updated
        // before it joins the set.
        EntryTable entries = new EntryTable();
        table = entries.GetTable();
        reportData.Tables.Add(table);

        sql = StringTable.ains(1115065348);

        queryRunner.SetSql(sql);
        queryRunner.AddParameter(StringTable.ains(1114735336), reportNo);

        table = null;
        // This result only feeds the line and detail locals; it is not added to reportData, and
        // detailTable is added in its place.
        if (queryRunner.Query(StringTable.ains(1115064224), ref table, true) > 0)
            return null;

        string detailA = string.Empty;
        string detailB = string.Empty;
        string detailC = string.Empty;
        string detailD = string.Empty;
        string detailE = string.Empty;
        string detailF = string.Empty;

        bool useLookup;
        string lookupCode;

        // For these two bill types the line and detail fields come from the queried rows; with
        // several rows only the last row's values survive, and with none they stay empty.
        if (billType.Equals(StringTable.ains(1114674242)) || billType.Equals(StringTable.ains(1114674298)))
        {
            foreach (DataRow row in table.Rows)
            {
                lineFirst = ValueConverter.ToText(row[StringTable.ains(1114769323)]);
                lineSecond = ValueConverter.ToText(row[StringTable.ains(1114768472)]);
                lineThird = ValueConverter.ToText(row[StringTable.ains(1114769311)]);
                lineFourth = string.Empty;

                // The value goes through ToInt before becoming text, and is replaced by the result
                // of priceCalculator.url when the row's flag column converts to true.
                lineText = ValueConverter.ToText(ValueConverter.ToInt(row[StringTable.ains(1115065793)]));
                lineExtra1 = ValueConverter.ToText(row[StringTable.ains(1115065852)]);
                lineExtra2 = ValueConverter.ToText(row[StringTable.ains(1115065832)]);

                useLookup = ValueConverter.ToBool(row[StringTable.ains(1115065830)]);
                lookupCode = ValueConverter.ToText(row[StringTable.ains(1115065736)]);
                if (useLookup)
                    lineText = priceCalculator.url(lookupCode);

                detailA = ValueConverter.ToText(row[StringTable.ains(1114768110)]);
                detailB = ValueConverter.ToText(row[StringTable.ains(1114768018)]);
                detailC = ValueConverter.ToText(row[StringTable.ains(1114768469)]);
                detailD = ValueConverter.ToText(row[StringTable.ains(1114768125)]);
                detailE = ValueConverter.ToText(row[StringTable.ains(1114768224)]);
                detailF = ValueConverter.ToText(row[StringTable.ains(1114768145)]);
            }
        }
        else
        {
            // For other bill types the four line name fields copy the last master row, and only
            // the text and the two extra fields come from the queried rows.
            lineFirst = masterFirst;
            lineSecond = masterSecond;
            lineThird = masterThird;
            lineFourth = masterFourth;

            foreach (DataRow row in table.Rows)
            {
                lineText = ValueConverter.ToText(ValueConverter.ToInt(row[StringTable.ains(1115065793)]));
                lineExtra1 = ValueConverter.ToText(row[StringTable.ains(1115065852)]);
                lineExtra2 = ValueConverter.ToText(row[StringTable.ains(1115065832)]);

                useLookup = ValueConverter.ToBool(row[StringTable.ains(1115065830)]);
                lookupCode = ValueConverter.ToText(row[StringTable.ains(1115065736)]);
                if (useLookup)
                    lineText = priceCalculator.url(lookupCode);
            }
        }

        // For these two bill types the head fields come from cached settings; otherwise they copy
        // the last master row, with the fourth left empty.
        if (billType.Equals(StringTable.ains(1114680445)) || billType.Equals(StringTable.ains(1114674242)))
        {
            headFirst = AppSettingsCache.GetValue2(StringTable.ains(1114687412));
            headSecond = AppSettingsCache.GetValue2(StringTable.ains(1114686585));
            headThird = AppSettingsCache.GetValue2(StringTable.ains(1114686475));
            headFourth = AppSettingsCache.GetValue2(StringTable.ains(1114686522));
        }
        else
        {
            headFirst = masterFirst;
            headSecond = masterSecond;
            headThird = masterThird;
            headFourth = string.Empty;
        }

        // Exactly one detail row is built, whatever the number of queried rows.
        DataRow detailRow = detailTable.NewRow();

        detailRow[StringTable.ains(1115063379)] = headFirst;
        detailRow[StringTable.ains(1115063362)] = headSecond;
        detailRow[StringTable.ains(1115063411)] = headThird;
        detailRow[StringTable.ains(1115063397)] = headFourth;

        detailRow[StringTable.ains(1115063315)] = lineFirst;
        detailRow[StringTable.ains(1115063297)] = lineSecond;
        detailRow[StringTable.ains(1115063345)] = lineThird;
        detailRow[StringTable.ains(1115063330)] = lineFourth;

        detailRow[StringTable.ains(1114882619)] = lineText;
        detailRow[StringTable.ains(1115063506)] = lineExtra1;
        detailRow[StringTable.ains(1115063502)] = lineExtra2;

        // For other bill types the six detail columns are never assigned, so they stay DBNull in
        // the new row.
        if (billType.Equals(StringTable.ains(1114674242)) || billType.Equals(StringTable.ains(1114674298)))
        {
            detailRow[StringTable.ains(1115063548)] = detailA;
            detailRow[StringTable.ains(1115063535)] = detailB;
            detailRow[StringTable.ains(1115063444)] = detailC;
            detailRow[StringTable.ains(1115063427)] = detailD;
            detailRow[StringTable.ains(1115063476)] = detailE;
            detailRow[StringTable.ains(1115063640)] = detailF;
        }

        detailTable.Rows.Add(detailRow);

        reportData.Tables.Add(detailTable);

        return reportData;
    }

    /// <summary>
    /// Returns an empty string when byBrand is false, so the item query is just the two fixed
    /// fragments joined directly.
    /// </summary>
    private string GetBrandFilter(bool byBrand)
    {
        string filter = string.Empty;

        if (byBrand)
            filter = StringTable.ains(1115065789);

        return filter;
    }
}

/// <summary>
/// Record of kind 2 holding a title, two flags and a descriptor array that starts empty; index and
/// count start at -1, and every accessor reads or writes its field directly.
/// </summary>
internal sealed class ReportSettings : RecordBase
{
    private string title;

    private bool enabled;

    private bool locked;

    private FieldDescriptor[] items = new FieldDescriptor[0];

    private int index = -1;

    private int count = -1;

    public ReportSettings()
    {
    }

    public string GetTitle()
    {
        return title;
    }

    public void SetTitle(string value)
    {
        title = value;
    }

    public bool GetEnabled()
    {
        return enabled;
    }

    public void SetEnabled(bool value)
    {
        enabled = value;
    }

    public bool GetLocked()
    {
        return locked;
    }

    public void SetLocked(bool value)
    {
        locked = value;
    }

    public FieldDescriptor[] GetItems()
    {
        return items;
    }

    public void SetItems(FieldDescriptor[] value)
    {
        items = value;
    }

    public int GetIndex()
    {
        return index;
    }

    public void SetIndex(int value)
    {
        index = value;
    }

    public int GetCount()
    {
        return count;
    }

    public void SetCount(int value)
    {
        count = value;
    }

    public override byte GetKind()
    {
        return 2;
    }
}
