/*
 * Resolves a code to one record, either straight from a parameterized query or, when the query
 * does not give a usable row, through a RecordSearchForm from which the user picks. Most lookups
 * follow the same path. They take query text from StringTable, may append a scope or match clause,
 * and fill a format placeholder with image columns or with nothing depending on
 * AppSettings.ShowImages. They then run the text through the shared QueryRunner with the code and
 * copy row 0 into the caller's ref arguments through ValueConverter. The usual result is 0 for a
 * direct match, 1 for a pick in the dialog, and -1 for no match, a cancelled dialog or a positive
 * value from Execute. The search key stored by SetSearchKey becomes the default filter of every
 * dialog, so it must be set before the lookup that should use it.
 */
using System;
using System.Data;
using System.Drawing;

using DevExpress.XtraEditors;

/// <summary>
/// One QueryRunner and one search key are shared by every lookup here, so the lookups on an
/// instance run one after another. Each method sets its own query text and parameters before
/// executing. No-match cases give an int status rather than an exception. Exceptions can still come
/// from a null code or mode, a missing column, or a bad format string.
/// </summary>
internal sealed class ItemLookup2
{
    #region Attributes

    /// <summary>
    /// The connection given to the constructor, handed on to the QueryRunner and AppDataService
    /// built there and kept for the object's lifetime.
    /// </summary>
    private DatabaseConnection connection;

    /// <summary>
    /// Shared by every query in the class. Each method calls SetQuery first, then AddParameter for
    /// each parameter, then Execute, and reads the table only after Execute returns a value that is
    /// not positive.
    /// </summary>
    private QueryRunner queryRunner;

    private ValueConverter converter = new ValueConverter();

    private AppDataService appDataService;
      
    /// <summary>
    /// Default filter text passed through SetFilterDefault to every RecordSearchForm this class
    /// opens. It is null until SetSearchKey is called and persists across lookups, so a value set
    /// for one search is reused by later ones until it is replaced.
    /// </summary>
    private string searchKey;
    #endregion

    /// <summary>
    /// Builds the QueryRunner and AppDataService over the same connection. No null check happens
    /// here, so a null connection is stored and passed on as given.
    /// </summary>
    public ItemLookup2(DatabaseConnection databaseConnection)
    {
        connection = databaseConnection;
        queryRunner = new QueryRunner(connection);
        appDataService = new AppDataService(connection);
    }

    /// <summary>
    /// Returns the value last stored by SetSearchKey, or null if none was stored.
    /// </summary>
    public string GetSearchKey()
    {
        return searchKey;
    }

    /// <summary>
    /// Stores the default filter for dialogs opened by later lookups. It runs no query and has no
    /// effect on a lookup that resolves directly from a single row.
    /// </summary>
    public void SetSearchKey(string value)
    {
        searchKey = value;
    }

    #region ValidateOutput
    /// <summary>
    /// Existence check by code. It returns 0 when the query yields at least one row, and -1 when it
    /// yields none or when Execute returns a positive value. The code is bound as given, not
    /// upper-cased as in most lookups below. No dialog is ever shown.
    /// </summary>
    public int HasRecordForCode(string code)
    {
        DataTable table = null;
        int result = -1;
        // The query text and the parameter name come from StringTable. The same parameter name is
        // reused by FetchRowsByCode, LoadPictureAndCaption, LookupPriceByCode and
        // LookupItemByCodeAndName.
        queryRunner.SetQuery(StringTable.Get(1115306233));
        queryRunner.AddParameter(StringTable.Get(1114773181), code);
        table = null;
        // A positive return from Execute ends the method with -1 before table is read. At that
        // point table may still be null, so this early return must stay ahead of the Rows access.
        if (queryRunner.Execute(StringTable.Get(1114678444), ref table, true) > 0) return result;
        // Any count above zero counts as found, so a code with three matching rows still gives 0
        // and duplicates are not reported.
        if (table.Rows.Count > 0
            )
        {
            result = 0;
        }
        // This only drops the local reference. The DataTable is not disposed here.
        table = null;
        return result;
    }
    /// <summary>
    /// Same existence check as HasRecordForCode, narrowed by a second parameter. Only code is
    /// upper-cased: "ab1" with key "x" is bound as "AB1" and "x". A null code throws
    /// NullReferenceException at ToUpper before any query runs.
    /// </summary>
    public int HasRecordForCodeAndKey(string code, string key)
    {
        DataTable table;
        int result = -1;
        queryRunner.SetQuery(StringTable.Get(1115306309));
        queryRunner.AddParameter(StringTable.Get(1114681177), code.ToUpper());
        queryRunner.AddParameter(StringTable.Get(1114839342), key);
        table = null;
        // On a positive Execute result the method returns -1 without reading the table, the same
        // guard as in HasRecordForCode.
        if (queryRunner.Execute(StringTable.Get(1114678444), ref table, true) > 0) return result;
        if (table.Rows.Count > 0)
        {
            result = 0;
        }
        table = null;
        return result;
    }
    /// <summary>
    /// Returns the whole result table for the code, or null when Execute returns a positive value.
    /// A table with zero rows is returned as it is, so callers must check for null and for
    /// Rows.Count before indexing. The returned table belongs to the caller from here on.
    /// </summary>
    public DataTable FetchRowsByCode(string code)
    {
        queryRunner.SetQuery(StringTable.Get(1115306456));
        queryRunner.AddParameter(StringTable.Get(1114773181), code);
        DataTable table = null;
        if (queryRunner.Execute(StringTable.Get(1114678444), ref table, true) > 0) return null;
        return table;
    }
    /// <summary>
    /// Shows the record's picture and caption for a code. The fetched query text has a format
    /// placeholder that receives the image columns only when AppSettings.ShowImages is true. The
    /// result is 0 when a row exists and -1 otherwise, and no dialog is ever shown.
    /// </summary>
    public int LoadPictureAndCaption(string code, PictureEdit picture, LabelControl caption)
    {
        DataTable table;
        int result = -1;
        string sql = string.Empty,
               imageColumns = StringTable.Get(1115309592);
        sql = StringTable.Get(1115309576);
        // string.Format fills every {0} in the fetched text. Any literal brace in that text has to
        // be doubled, or Format throws FormatException before the query is set.
        if (AppSettings.ShowImages)
        {
            sql = string.Format(sql, imageColumns);
        }
        else
        {
            sql = string.Format(sql, string.Empty);
        }
        queryRunner.SetQuery(sql);
        queryRunner.AddParameter(StringTable.Get(1114773181), code);
        table = null;
        // An Execute failure returns here, before the controls are cleared, so the previous
        // picture and caption stay on screen in that case.
        if (queryRunner.Execute(StringTable.Get(1114678444), ref table, true) > 0) return result;
        // Clearing comes after a successful Execute and before the row check. A code with no rows
        // therefore leaves both controls empty and returns -1.
        picture.Image = null;
        caption.Text = string.Empty;
        if (table.Rows.Count > 0)
        {
            // With images turned off the controls stay cleared even though the row exists, and the
            // method still returns 0.
            if (AppSettings.ShowImages)
            {
                picture.Image = ValueConverter.ToImage(table.Rows[0][StringTable.Get(1114824817)]);
                // The caption is filled only when the image column converted to a non-null image,
                // so a record without a picture keeps a blank caption.
                if (picture.Image != null)
                {
                    caption.Text = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
                }
            }
            result = 0;
        }
        table = null;
        return result;
    }
    /// <summary>
    /// Resolves a code to one record, matching by code or by name according to matchMode. Exactly
    /// one row has its fields copied and returns 0. Zero or several rows open a RecordSearchForm,
    /// which returns 1 on a selection and -1 otherwise. The ref arguments are written only on the 0
    /// and 1 paths.
    /// </summary>
    public int LoadItemDetails(string code, ValueConverter.MatchMode matchMode, PictureEdit picture, LabelControl caption, ref string id, ref string name, ref string title, ref string category, ref decimal amount, ref string period, ref string owner, ref string kind, ref string status)
    {
        DataTable table;
        RecordSearchForm dialog;
        string sql;
        int result = -1;
        sql = string.Empty;
        string imageColumns = StringTable.Get(1115309753);
        sql = StringTable.Get(1115309730);
        // The match mode picks which clause is appended to the base text. A mode other than ByCode
        // or ByName appends nothing, and the base text runs alone.
        if (matchMode == ValueConverter.MatchMode.ByCode
            )
        {
            sql += StringTable.Get(1114880250);
        }
        else if (matchMode == ValueConverter.MatchMode.ByName
                 )
        {
            sql += StringTable.Get(1115309142);
        }
        // Formatting runs after the clause is appended, so a placeholder in either piece receives
        // the image columns or an empty string.
        if (AppSettings.ShowImages)
        {
            sql = string.Format(sql, imageColumns);
        }
        else
        {
            sql = string.Format(sql, string.Empty);
        }
        queryRunner.SetQuery(sql);
        // The code is upper-cased with the current culture before binding. A null code throws
        // here, after the query text was already set on the shared runner.
        queryRunner.AddParameter(StringTable.Get(1114928235), code.ToUpper());
        table = null;
        if (queryRunner.Execute(StringTable.Get(1114678444), ref table, true) > 0) return result;
        // The direct path needs exactly one row. For example, a code that matches two records
        // skips this branch and opens the dialog with the code as its caption, so the user chooses
        // between them.
        if (table.Rows.Count == 1
            )
        {
            // Unlike LoadPictureAndCaption, the controls are not cleared first. With images off,
            // both keep their earlier content; with a null image, the picture is cleared but the
            // caption keeps its earlier text.
            if (AppSettings.ShowImages)
            {
                picture.Image = ValueConverter.ToImage(table.Rows[0][StringTable.Get(1114824817)]);
                if (picture.Image != null)
                {
                    caption.Text = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
                }
            }
            // Every field reads row 0 by a column name from StringTable through
            // ValueConverter.ToText or ToDecimal. A name the query does not select makes the
            // DataRow indexer throw ArgumentException.
            id = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663675)]);
            name = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663625)]);
            title = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
            category = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663655)]);
            amount = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114770309)]);
            period = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769599)]);
            owner = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114682231)]);
            kind = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663320)]);
            status = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114676363)]);
            result = 0;
        }
        else
        {
            // The dialog gets scope All, an empty filter and the same matchMode used for the
            // query. Its boolean arguments are positional, so their order must match the
            // RecordSearchForm constructor exactly.
            dialog = new RecordSearchForm(true,
                          false,
                          true,
                          false,
                          false,
                          false,
                          ValueConverter.SearchScope.All,
                          string.Empty,
                          matchMode);
            // The typed code becomes the dialog caption, extras are switched off, and the stored
            // searchKey becomes the default filter, in that order, before the dialog is shown.
            dialog.SetCaption(code);
            dialog.SetIncludeExtra(false);
            dialog.SetFilterDefault(searchKey);
            // Only a return of exactly 1 from ShowSelectionDialog counts as a selection. Any other
            // value leaves every ref argument as the caller passed it and yields -1.
            if (dialog.ShowSelectionDialog() == 1)
            {
                id = dialog.GetSelectedId();
                name = dialog.GetSelectedName();
                title = dialog.GetSelectedTitle();
                category = dialog.GetSelectedCategory();
                amount = dialog.GetGrossAmount();
                period = dialog.GetSelectedPeriod();
                owner = dialog.GetSelectedOwner();
                kind = dialog.GetSelectedKind();
                status = dialog.GetSelectedStatus();
                result = 1;
            }
            else
            {
                result = -1;
            }
        }
        table = null;
        return result;
    }
    /// <summary>
    /// Always opens the search dialog and runs no query of its own, so it never returns 0. The
    /// filter, secondary filter, calculation option, four option texts and date go straight into
    /// the RecordSearchForm constructor. After a selection it returns 1 and copies identity,
    /// amounts, balance, summary, tax, discount, net total, kind, status and currency; otherwise it
    /// returns -1.
    /// </summary>
    public int LoadItemWithOptions(string code, PictureEdit picture, LabelControl caption, ref string id, ref string name, ref string title, ref string category, ref decimal amount, ref string period, string filter, string secondaryFilter, ref string owner, ValueConverter.SearchScope scope, bool includeExtra, ref decimal balance, ref string summary, ref string label, ref string customer, ref decimal unitPrice, ref decimal quantity, ref decimal taxAmount, ref decimal discount, ref decimal netTotal, ValueConverter.CalcOption calcOption, string optionText, string optionText2, string optionText3, string optionText4, DateTime date, ref string kind, ref string status, ref string currency)
    {
        RecordSearchForm dialog;
        int result = -1;

        string text2 = optionText2;
        string text3 = optionText3;
        string text4 = optionText4;

        // This constructor form takes the scope, both filters, the calculation option, the option
        // texts and the date after the six leading flags. The fourth flag is true here, where
        // LoadItemDetails passes false.
        dialog = new RecordSearchForm(true,
                      false,
                      true,
                      true,
                      false,
                      false,
                      scope,
                      filter,
                      secondaryFilter,
                      calcOption,
                      optionText,
                      text2,
                      text3,
                      text4,
                      date);

        dialog.SetCaption(code);
        // includeExtra from the caller is applied before the search key; both settings must be in
        // place before ShowSelectionDialog is called, which shows the form.
        dialog.SetIncludeExtra(includeExtra);
        dialog.SetFilterDefault(searchKey);
        // The ref arguments change only when the dialog returns 1. On any other value they keep
        // what the caller passed, so callers must test the result before using them.
        if (dialog.ShowSelectionDialog() == 1)
        {
            id = dialog.GetSelectedId();
            name = dialog.GetSelectedName();
            title = dialog.GetSelectedTitle();
            category = dialog.GetSelectedCategory();
            amount = dialog.GetQuantity();
            period = dialog.GetSelectedPeriod();
            owner = dialog.GetSelectedOwner();
            balance = dialog.GetBalance();
            summary = dialog.GetSummaryText();
            label = dialog.GetSelectedLabel();
            customer = dialog.GetSelectedCustomer();
            unitPrice = dialog.GetUnitPrice();
            quantity = dialog.GetQuantity();
            taxAmount = dialog.GetTaxAmount();
            discount = dialog.GetDiscount();
            netTotal = dialog.GetNetTotal();
            kind = dialog.GetSelectedKind();
            status = dialog.GetSelectedStatus();
            currency = dialog.GetSelectedCurrency();
            result = 1;
        }
        else
        {
            result = -1;
        }

        return result;
    }
    /// <summary>
    /// Same dialog-only flow and constructor arguments as LoadItemWithOptions. Instead of a net
    /// total it returns an extra charge and an extra fee, and it also returns the entry date and
    /// memo. It never queries the database itself, so its only results are 1 and -1.
    /// </summary>
    public int LoadItemWithDateOptions(string code, PictureEdit picture, LabelControl caption, ref string id, ref string name, ref string title, ref string category, ref decimal amount, ref string period, string filter, string secondaryFilter, ref string owner, ValueConverter.SearchScope scope, bool includeExtra, ref decimal balance, ref string summary, ref string label, ref string customer, ref decimal unitPrice, ref decimal quantity, ref decimal taxAmount, ref decimal discount, ref decimal extraCharge, ref decimal extraFee, ValueConverter.CalcOption calcOption, string optionText, string optionText2, string optionText3, string optionText4, DateTime date, ref string kind, ref string status, ref DateTime entryDate, ref string memo, ref string currency)
    {
        RecordSearchForm dialog;
        int result = -1;

        string text2 = optionText2;
        string text3 = optionText3;
        string text4 = optionText4;

        dialog = new RecordSearchForm(true,
                      false,
                      true,
                      true,
                      false,
                      false,
                      scope,
                      filter,
                      secondaryFilter,
                      calcOption,
                      optionText,
                      text2,
                      text3,
                      text4,
                      date);

        dialog.SetCaption(code);
        dialog.SetIncludeExtra(includeExtra);
        dialog.SetFilterDefault(searchKey);
        // As in the other dialog-only lookups, no row count decides anything here; the dialog
        // opens on every call, whatever the code.
        if (dialog.ShowSelectionDialog() == 1)
        {
            id = dialog.GetSelectedId();
            name = dialog.GetSelectedName();
            title = dialog.GetSelectedTitle();
            category = dialog.GetSelectedCategory();
            amount = dialog.GetQuantity();
            period = dialog.GetSelectedPeriod();
            owner = dialog.GetSelectedOwner();
            balance = dialog.GetBalance();
            summary = dialog.GetSummaryText();
            label = dialog.GetSelectedLabel();
            customer = dialog.GetSelectedCustomer();
            unitPrice = dialog.GetUnitPrice();
            quantity = dialog.GetQuantity();
            taxAmount = dialog.GetTaxAmount();
            discount = dialog.GetDiscount();
            extraCharge = dialog.GetExtraCharge();
            extraFee = dialog.GetExtraFee();
            kind = dialog.GetSelectedKind();
            status = dialog.GetSelectedStatus();
            // entryDate is a DateTime passed by ref, so on -1 it keeps whatever value the caller
            // supplied.
            entryDate = dialog.GetEntryDate();
            memo = dialog.GetSelectedMemo();
            currency = dialog.GetSelectedCurrency();
            result = 1;
        }
        else
        {
            result = -1;
        }

        return result;
    }
    /// <summary>
    /// Same signature and dialog setup as LoadItemWithOptions. In the copied values, amount comes
    /// from GetGrossAmount here. The results are 1 on a selection and -1 otherwise.
    /// </summary>
    public int LoadItemWithOptionsSummary(string code, PictureEdit picture, LabelControl caption, ref string id, ref string name, ref string title, ref string category, ref decimal amount, ref string period, string filter, string secondaryFilter, ref string owner, ValueConverter.SearchScope scope, bool includeExtra, ref decimal balance, ref string summary, ref string label, ref string customer, ref decimal unitPrice, ref decimal quantity, ref decimal taxAmount, ref decimal discount, ref decimal netTotal, ValueConverter.CalcOption calcOption, string optionText, string optionText2, string optionText3, string optionText4, DateTime date, ref string kind, ref string status, ref string currency)
    {
        RecordSearchForm dialog;
        int result = -1;

        string text2 = optionText2;
        string text3 = optionText3;
        string text4 = optionText4;

        dialog = new RecordSearchForm(true,
                      false,
                      true,
                      true,
                      false,
                      false,
                      scope,
                      filter,
                      secondaryFilter,
                      calcOption,
                      optionText,
                      text2,
                      text3,
                      text4,
                      date);

        dialog.SetCaption(code);
        dialog.SetIncludeExtra(includeExtra);
        dialog.SetFilterDefault(searchKey);
        // The dialog is shown once; there is no retry, so cancelling ends the lookup with -1.
        if (dialog.ShowSelectionDialog() == 1)
        {
            id = dialog.GetSelectedId();
            name = dialog.GetSelectedName();
            title = dialog.GetSelectedTitle();
            category = dialog.GetSelectedCategory();
            amount = dialog.GetGrossAmount();
            period = dialog.GetSelectedPeriod();
            owner = dialog.GetSelectedOwner();
            balance = dialog.GetBalance();
            summary = dialog.GetSummaryText();
            label = dialog.GetSelectedLabel();
            customer = dialog.GetSelectedCustomer();
            unitPrice = dialog.GetUnitPrice();
            quantity = dialog.GetQuantity();
            taxAmount = dialog.GetTaxAmount();
            discount = dialog.GetDiscount();
            netTotal = dialog.GetNetTotal();
            kind = dialog.GetSelectedKind();
            status = dialog.GetSelectedStatus();
            currency = dialog.GetSelectedCurrency();
            result = 1;
        }
        else
        {
            result = -1;
        }

        return result;
    }
    /// <summary>
    /// Convenience overload of LoadItemByFlagAndKind with an empty filter, scope All and extras
    /// off. It returns exactly what that method returns and passes every ref argument through.
    /// </summary>
    public int LoadItemByFlag(string code, PictureEdit picture, LabelControl caption, bool flag, ref string id, ref string name, ref string title, ref string category, ref decimal amount, ref string period, ref string owner, ref string kind, ref string status)
    {
        return LoadItemByFlagAndKind(code,
                    picture,
                    caption,
                    flag,
                    ref id,
                    ref name,
                    ref title,
                    ref category,
                    ref amount,
                    ref period,
                    string.Empty,
                    ref owner,
                    ValueConverter.SearchScope.All,
                    false,
                    ref kind,
                    ref status);
    }
    /// <summary>
    /// Resolves a code with a query whose rows can be limited by scope: Active and Inactive each
    /// append their own clause, and All appends none. Exactly one row fills the ref arguments and
    /// returns 0. Otherwise a dialog opens, configured by flag and limited by filter and scope,
    /// returning 1 on a selection or -1.
    /// </summary>
    public int LoadItemByFlagAndKind(string code, PictureEdit picture, LabelControl caption, bool flag, ref string id, ref string name, ref string title, ref string category, ref decimal amount, ref string period, string filter, ref string owner, ValueConverter.SearchScope scope, bool includeExtra, ref string kind, ref string status)
    {
        DataTable table;
        RecordSearchForm dialog;
        string sql;
        int result = -1;
        sql = string.Empty;
        string imageColumns = StringTable.Get(1115309753);
        sql = StringTable.Get(1115309162);
        // The two scope tests are separate ifs, but one enum value can match only one of them, so
        // at most one clause is appended.
        if (scope == ValueConverter.SearchScope.Active)
        {
            sql += StringTable.Get(1115309325);
        }
        if (scope == ValueConverter.SearchScope.Inactive)
        {
            sql += StringTable.Get(1115309356);
        }
        // Formatting comes after the scope clause, so the placeholder is filled no matter which
        // piece holds it.
        if (AppSettings.ShowImages)
        {
            sql = string.Format(sql, imageColumns);
        }
        else
        {
            sql = string.Format(sql, string.Empty);
        }
        queryRunner.SetQuery(sql);
        queryRunner.AddParameter(StringTable.Get(1114928235), code.ToUpper());
        table = null;
        // A positive Execute result returns -1 before any control or ref argument is touched.
        if (queryRunner.Execute(StringTable.Get(1114678444), ref table, true) > 0) return result;
        // Zero rows and several rows both fall to the dialog. For example, if the Active clause
        // filters two rows down to one, the lookup resolves directly.
        if (table.Rows.Count == 1
            )
        {
            if (AppSettings.ShowImages)
            {
                picture.Image = ValueConverter.ToImage(table.Rows[0][StringTable.Get(1114824817)]);
                if (picture.Image != null)
                {
                    caption.Text = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
                }
            }
            id = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663675)]);
            name = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663625)]);
            title = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
            category = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663655)]);
            amount = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114770309)]);
            period = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769599)]);
            owner = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114682231)]);
            kind = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663320)]);
            status = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114676363)]);
            result = 0;
        }
        else
        {
            // flag is passed as the third constructor argument; the dialog gets the same scope and
            // filter that limited the query.
            dialog = new RecordSearchForm(true,
                          false,
                          flag,
                          true,
                          false,
                          true,
                          scope,
                          filter);
            dialog.SetCaption(code);
            // includeExtra affects only the dialog; the direct query does not use it.
            dialog.SetIncludeExtra(includeExtra);
            dialog.SetFilterDefault(searchKey);
            if (dialog.ShowSelectionDialog() == 1)
            {
                id = dialog.GetSelectedId();
                name = dialog.GetSelectedName();
                title = dialog.GetSelectedTitle();
                category = dialog.GetSelectedCategory();
                amount = dialog.GetGrossAmount();
                period = dialog.GetSelectedPeriod();
                owner = dialog.GetSelectedOwner();
                kind = dialog.GetSelectedKind();
                status = dialog.GetSelectedStatus();
                result = 1;
            }
            else
            {
                result = -1;
            }
        }
        table = null;
        return result;
    }
    /// <summary>
    /// Same flow as LoadItemByFlagAndKind over its own base query, which also yields a currency
    /// column. Currency is filled on both the direct path and the dialog path.
    /// </summary>
    public int LoadItemByFlagAndKindOutput(string code, PictureEdit picture, LabelControl caption, bool flag, ref string id, ref string name, ref string title, ref string category, ref decimal amount, ref string period, string filter, ref string owner, ValueConverter.SearchScope scope, bool includeExtra, ref string kind, ref string status, ref string currency)
    {
        DataTable table;
        RecordSearchForm dialog;
        string sql;
        int result = -1;
        sql = string.Empty;
        string imageColumns = StringTable.Get(1115309753);
        sql = StringTable.Get(1115309515);
        if (scope == ValueConverter.SearchScope.Active)
        {
            sql += StringTable.Get(1115309325);
        }
        if (scope == ValueConverter.SearchScope.Inactive)
        {
            sql += StringTable.Get(1115309356);
        }
        if (AppSettings.ShowImages)
        {
            sql = string.Format(sql, imageColumns);
        }
        else
        {
            sql = string.Format(sql, string.Empty);
        }
        queryRunner.SetQuery(sql);
        queryRunner.AddParameter(StringTable.Get(1114928235), code.ToUpper());
        table = null;
        if (queryRunner.Execute(StringTable.Get(1114678444), ref table, true) > 0) return result;
        if (table.Rows.Count == 1
            )
        {
            if (AppSettings.ShowImages)
            {
                picture.Image = ValueConverter.ToImage(table.Rows[0][StringTable.Get(1114824817)]);
                if (picture.Image != null)
                {
                    caption.Text = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
                }
            }
            id = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663675)]);
            name = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663625)]);
            title = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
            category = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663655)]);
            amount = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114770309)]);
            period = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769599)]);
            owner = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114682231)]);
            kind = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663320)]);
            status = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114676363)]);
            // The currency column is read only after the single-row check, so the base query must
            // select it or the DataRow indexer throws ArgumentException.
            currency = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114773093)]);
            result = 0;
        }
        else
        {
            dialog = new RecordSearchForm(true,
                          false,
                          flag,
                          true,
                          false,
                          true,
                          scope,
                          filter);
            dialog.SetCaption(code);
            dialog.SetIncludeExtra(includeExtra);
            dialog.SetFilterDefault(searchKey);
            if (dialog.ShowSelectionDialog() == 1)
            {
                id = dialog.GetSelectedId();
                name = dialog.GetSelectedName();
                title = dialog.GetSelectedTitle();
                category = dialog.GetSelectedCategory();
                amount = dialog.GetGrossAmount();
                period = dialog.GetSelectedPeriod();
                owner = dialog.GetSelectedOwner();
                kind = dialog.GetSelectedKind();
                status = dialog.GetSelectedStatus();
                // On this path currency comes from the dialog's GetSelectedCurrency instead of the
                // row.
                currency = dialog.GetSelectedCurrency();
                result = 1;
            }
            else
            {
                result = -1;
            }
        }
        table = null;
        return result;
    }
    /// <summary>
    /// Convenience overload of LoadItemFlaggedKind with an empty filter, scope All and extras off,
    /// passing every ref argument through unchanged.
    /// </summary>
    public int LoadItemFlaggedFields(string code, PictureEdit picture, LabelControl caption, bool flag, ref string id, ref string name, ref string title, ref string category, ref decimal amount, ref decimal commission, ref string period, ref string owner, ref string kind, ref string status, ref string currency)
    {
        return LoadItemFlaggedKind(code,
                    picture,
                    caption,
                    flag,
                    ref id,
                    ref name,
                    ref title,
                    ref category,
                    ref amount,
                    ref commission,
                    ref period,
                    string.Empty,
                    ref owner,
                    ValueConverter.SearchScope.All,
                    false,
                    ref kind,
                    ref status,
                    ref currency);
    }
    /// <summary>
    /// Works like LoadItemByFlagAndKindOutput over its own base query and adds a commission value.
    /// The direct path reads commission from its column, and the dialog path from
    /// GetCommissionAmount. The dialog is built with its sixth argument false, where the other
    /// flag-driven lookups pass true.
    /// </summary>
    public int LoadItemFlaggedKind(string code, PictureEdit picture, LabelControl caption, bool flag, ref string id, ref string name, ref string title, ref string category, ref decimal amount, ref decimal commission, ref string period, string filter, ref string owner, ValueConverter.SearchScope scope, bool includeExtra, ref string kind, ref string status, ref string currency)
    {
        DataTable table;
        RecordSearchForm dialog;
        string sql;
        int result = -1;
        sql = string.Empty;
        string imageColumns = StringTable.Get(1115309753);
        sql = StringTable.Get(1115308701);
        if (scope == ValueConverter.SearchScope.Active)
        {
            sql += StringTable.Get(1115309325);
        }
        if (scope == ValueConverter.SearchScope.Inactive)
        {
            sql += StringTable.Get(1115309356);
        }
        if (AppSettings.ShowImages)
        {
            sql = string.Format(sql, imageColumns);
        }
        else
        {
            sql = string.Format(sql, string.Empty);
        }
        queryRunner.SetQuery(sql);
        queryRunner.AddParameter(StringTable.Get(1114928235), code.ToUpper());
        table = null;
        if (queryRunner.Execute(StringTable.Get(1114678444), ref table, true) > 0) return result;
        if (table.Rows.Count == 1
            )
        {
            if (AppSettings.ShowImages)
            {
                picture.Image = ValueConverter.ToImage(table.Rows[0][StringTable.Get(1114824817)]);
                if (picture.Image != null)
                {
                    caption.Text = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
                }
            }
            id = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663675)]);
            name = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663625)]);
            title = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
            category = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663655)]);
            amount = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114770309)]);
            // Commission is read with ToDecimal, like amount, and in the same row-0 pass as the
            // other fields.
            commission = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114773196)]);
            period = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769599)]);
            owner = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114682231)]);
            kind = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663320)]);
            status = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114676363)]);
            currency = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114773093)]);
            result = 0;
        }
        else
        {
            dialog = new RecordSearchForm(true,
                          false,
                          flag,
                          true,
                          false,
                          false,
                          scope,
                          filter);
            dialog.SetCaption(code);
            dialog.SetIncludeExtra(includeExtra);
            dialog.SetFilterDefault(searchKey);
            if (dialog.ShowSelectionDialog() == 1)
            {
                id = dialog.GetSelectedId();
                name = dialog.GetSelectedName();
                title = dialog.GetSelectedTitle();
                category = dialog.GetSelectedCategory();
                amount = dialog.GetGrossAmount();
                commission = dialog.GetCommissionAmount();
                period = dialog.GetSelectedPeriod();
                owner = dialog.GetSelectedOwner();
                kind = dialog.GetSelectedKind();
                status = dialog.GetSelectedStatus();
                currency = dialog.GetSelectedCurrency();
                result = 1;
            }
            else
            {
                result = -1;
            }
        }
        table = null;
        return result;
    }
    /// <summary>
    /// mode picks the base query: an empty mode uses one text, and the alternate mode string from
    /// StringTable another. After scope and image handling, exactly one row fills the fields
    /// including balance and returns 0. Otherwise mode also picks which dialog opens. A mode that
    /// matches neither opens no dialog and returns -1, and a null mode throws at the first Equals.
    /// </summary>
    public int LoadItemByCodeOrName(string mode, string code, PictureEdit picture, LabelControl caption, ref string id, ref string name, ref string title, ref string category, ref decimal amount, ref string period, string filter, ref string owner, ValueConverter.SearchScope scope, bool includeExtra, ref string kind, ref string status, ref decimal balance)
    {
        DataTable table;
        RecordSearchForm defaultDialog, altDialog;
        string sql;
        int result = -1;
        sql = string.Empty;
        string imageColumns = StringTable.Get(1115309753);
        // string.Equals(string) compares ordinally and case-sensitively, so a mode that differs
        // only in letter case matches neither branch.
        if (mode.Equals(string.Empty))
        {
            sql = StringTable.Get(1115308969);
        }
        else if (mode.Equals(StringTable.Get(1114643462)))
        {
            sql = StringTable.Get(1115308405);
        }
        if (scope == ValueConverter.SearchScope.Active)
        {
            sql += StringTable.Get(1115309325);
        }
        if (scope == ValueConverter.SearchScope.Inactive)
        {
            sql += StringTable.Get(1115309356);
        }
        if (AppSettings.ShowImages)
        {
            sql = string.Format(sql, imageColumns);
        }
        else
        {
            sql = string.Format(sql, string.Empty);
        }
        queryRunner.SetQuery(sql);
        queryRunner.AddParameter(StringTable.Get(1114928235), code.ToUpper());
        table = null;
        if (queryRunner.Execute(StringTable.Get(1114678444), ref table, true) > 0) return result;
        if (table.Rows.Count == 1
            )
        {
            if (AppSettings.ShowImages)
            {
                picture.Image = ValueConverter.ToImage(table.Rows[0][StringTable.Get(1114824817)]);
                if (picture.Image != null)
                {
                    caption.Text = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
                }
            }
            id = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663675)]);
            name = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663625)]);
            title = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
            category = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663655)]);
            amount = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114770309)]);
            period = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769599)]);
            owner = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114682231)]);
            kind = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663320)]);
            status = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114676363)]);
            balance = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114773015)]);
            result = 0;
        }
        else if (mode.Equals(string.Empty)
                 )
        {
            // The default dialog receives scope and filter from the caller, with the fourth and
            // sixth flags true.
            defaultDialog = new RecordSearchForm(true,
                          false,
                          false,
                          true,
                          false,
                          true,
                          scope,
                          filter);
            defaultDialog.SetCaption(code);
            defaultDialog.SetIncludeExtra(includeExtra);
            defaultDialog.SetFilterDefault(searchKey);
            if (defaultDialog.ShowSelectionDialog() == 1)
            {
                id = defaultDialog.GetSelectedId();
                name = defaultDialog.GetSelectedName();
                title = defaultDialog.GetSelectedTitle();
                category = defaultDialog.GetSelectedCategory();
                amount = defaultDialog.GetGrossAmount();
                period = defaultDialog.GetSelectedPeriod();
                owner = defaultDialog.GetSelectedOwner();
                kind = defaultDialog.GetSelectedKind();
                status = defaultDialog.GetSelectedStatus();
                balance = defaultDialog.GetBalance();
                result = 1;
            }
            else
            {
                result = -1;
            }
        }
        else if (mode.Equals(StringTable.Get(1114643462)))
        {
            // The dialog for the alternate mode passes false as its first argument and true only
            // as its third; scope and filter still come from the caller.
            altDialog = new RecordSearchForm(false,
                          false,
                          true,
                          false,
                          false,
                          false,
                          scope,
                          filter);
            altDialog.SetCaption(code);
            altDialog.SetIncludeExtra(includeExtra);
            altDialog.SetFilterDefault(searchKey);
            // Both dialog branches copy the same fields, balance included, and set 1 only on a
            // selection.
            if (altDialog.ShowSelectionDialog() == 1)
            {
                id = altDialog.GetSelectedId();
                name = altDialog.GetSelectedName();
                title = altDialog.GetSelectedTitle();
                category = altDialog.GetSelectedCategory();
                amount = altDialog.GetGrossAmount();
                period = altDialog.GetSelectedPeriod();
                owner = altDialog.GetSelectedOwner();
                kind = altDialog.GetSelectedKind();
                status = altDialog.GetSelectedStatus();
                balance = altDialog.GetBalance();
                result = 1;
            }
            else
            {
                result = -1;
            }
        }
        table = null;
        return result;
    }
    /// <summary>
    /// Same as LoadItemByCodeOrName, with its own base query for each mode. Currency is added to
    /// the direct results and to both dialog results.
    /// </summary>
    public int LoadItemByCodeOrNameDetail(string mode, string code, PictureEdit picture, LabelControl caption, ref string id, ref string name, ref string title, ref string category, ref decimal amount, ref string period, string filter, ref string owner, ValueConverter.SearchScope scope, bool includeExtra, ref string kind, ref string status, ref decimal balance, ref string currency)
    {
        DataTable table;
        RecordSearchForm defaultDialog, altDialog;
        string sql;
        int result = -1;
        sql = string.Empty;
        string imageColumns = StringTable.Get(1115309753);
        if (mode.Equals(string.Empty))
        {
            sql = StringTable.Get(1115311624);
        }
        else if (mode.Equals(StringTable.Get(1114643462)))
        {
            sql = StringTable.Get(1115312078);
        }
        if (scope == ValueConverter.SearchScope.Active)
        {
            sql += StringTable.Get(1115309325);
        }
        if (scope == ValueConverter.SearchScope.Inactive)
        {
            sql += StringTable.Get(1115309356);
        }
        if (AppSettings.ShowImages)
        {
            sql = string.Format(sql, imageColumns);
        }
        else
        {
            sql = string.Format(sql, string.Empty);
        }
        queryRunner.SetQuery(sql);
        queryRunner.AddParameter(StringTable.Get(1114928235), code.ToUpper());
        table = null;
        // On an Execute failure the method returns -1 and neither dialog opens, whatever the mode.
        if (queryRunner.Execute(StringTable.Get(1114678444), ref table, true) > 0) return result;
        if (table.Rows.Count == 1
            )
        {
            if (AppSettings.ShowImages)
            {
                picture.Image = ValueConverter.ToImage(table.Rows[0][StringTable.Get(1114824817)]);
                if (picture.Image != null)
                {
                    caption.Text = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
                }
            }
            id = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663675)]);
            name = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663625)]);
            title = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
            category = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663655)]);
            amount = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114770309)]);
            period = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769599)]);
            owner = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114682231)]);
            kind = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663320)]);
            status = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114676363)]);
            balance = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114773015)]);
            // Currency, like balance, is read only on the single-row path and needs the mode's
            // query to select that column.
            currency = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114773093)]);
            result = 0;
        }
        else if (mode.Equals(string.Empty)
                 )
        {
            defaultDialog = new RecordSearchForm(true,
                          false,
                          false,
                          true,
                          false,
                          true,
                          scope,
                          filter);
            defaultDialog.SetCaption(code);
            defaultDialog.SetIncludeExtra(includeExtra);
            defaultDialog.SetFilterDefault(searchKey);
            if (defaultDialog.ShowSelectionDialog() == 1)
            {
                id = defaultDialog.GetSelectedId();
                name = defaultDialog.GetSelectedName();
                title = defaultDialog.GetSelectedTitle();
                category = defaultDialog.GetSelectedCategory();
                amount = defaultDialog.GetGrossAmount();
                period = defaultDialog.GetSelectedPeriod();
                owner = defaultDialog.GetSelectedOwner();
                kind = defaultDialog.GetSelectedKind();
                status = defaultDialog.GetSelectedStatus();
                balance = defaultDialog.GetBalance();
                currency = defaultDialog.GetSelectedCurrency();
                result = 1;
            }
            else
            {
                result = -1;
            }
        }
        else if (mode.Equals(StringTable.Get(1114643462)))
        {
            altDialog = new RecordSearchForm(false,
                          false,
                          true,
                          false,
                          false,
                          false,
                          scope,
                          filter);
            altDialog.SetCaption(code);
            altDialog.SetIncludeExtra(includeExtra);
            altDialog.SetFilterDefault(searchKey);
            if (altDialog.ShowSelectionDialog() == 1)
            {
                id = altDialog.GetSelectedId();
                name = altDialog.GetSelectedName();
                title = altDialog.GetSelectedTitle();
                category = altDialog.GetSelectedCategory();
                amount = altDialog.GetGrossAmount();
                period = altDialog.GetSelectedPeriod();
                owner = altDialog.GetSelectedOwner();
                kind = altDialog.GetSelectedKind();
                status = altDialog.GetSelectedStatus();
                balance = altDialog.GetBalance();
                currency = altDialog.GetSelectedCurrency();
                result = 1;
            }
            else
            {
                result = -1;
            }
        }
        table = null;
        return result;
    }
    /// <summary>
    /// A lighter lookup that returns fewer fields and uses no image columns, so the placeholder is
    /// always filled with an empty string. Only the Active scope appends a clause; Inactive and All
    /// run the base query. Its dialog always has extras on and gets the caller's scope and filter.
    /// </summary>
    public int LookupItemByKind(string code, ref string id, ref string title, ref decimal amount, ValueConverter.SearchScope scope, ref string category, ref string status, ref string owner, ref string period, string filter)
    {
        DataTable table;
        int result = -1;
        string sql = StringTable.Get(1115311248);
        if (scope == ValueConverter.SearchScope.Active)
        {
            sql += StringTable.Get(1115309325);
        }
        // Format still runs without images, so a {0} in the fetched text becomes empty rather than
        // reaching the database as literal text.
        sql = string.Format(sql, string.Empty);
        queryRunner.SetQuery(sql);
        queryRunner.AddParameter(StringTable.Get(1114928235), code.ToUpper());
        table = null;
        if (queryRunner.Execute(StringTable.Get(1114678444), ref table, true) > 0) return result;
        if (table.Rows.Count == 1
            )
        {
            id = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663675)]);
            title = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
            amount = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114770309)]);
            category = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663655)]);
            // status and owner here use column names from StringTable that differ from those read
            // for the same ref names in LoadItemDetails; each method's names must match its own
            // query.
            status = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114700248)]);
            owner = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114687429)]);
            period = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769599)]);
            result = 0;
        }
        else
        {
            RecordSearchForm dialog = new RecordSearchForm(true,
                             false,
                             false,
                             true,
                             false,
                             false,
                             scope,
                             filter);
            dialog.SetCaption(code);
            // Extras are forced on here instead of being taken from a parameter.
            dialog.SetIncludeExtra(true);
            dialog.SetFilterDefault(searchKey);
            if (dialog.ShowSelectionDialog() == 1)
            {
                id = dialog.GetSelectedId();
                title = dialog.GetSelectedTitle();
                amount = dialog.GetGrossAmount();
                category = dialog.GetSelectedCategory();
                status = dialog.GetSelectedStatus();
                owner = dialog.GetSelectedOwner();
                period = dialog.GetSelectedPeriod();
                result = 1;
            }
            else
            {
                result = -1;
            }
        }
        table = null;
        return result;
    }
    /// <summary>
    /// A match-mode lookup without images or picture controls. Scope All, no extras and an empty
    /// filter are fixed locals passed to the dialog along with matchMode. It appends one clause per
    /// match mode, fills the placeholder with empty text, and returns 0, 1 or -1 in the usual way.
    /// </summary>
    public int LookupItemByMatch(string code, ref string id, ref string name, ref string title, ref string category, ref decimal amount, ref string period, ref string owner, ValueConverter.MatchMode matchMode)
    {
        string sql;
        RecordSearchForm dialog;
        DataTable table;
        int result = -1;
        sql = string.Empty;
        ValueConverter.SearchScope scope = ValueConverter.SearchScope.All;
        bool includeExtra = false;
        string filter = string.Empty;
        sql = StringTable.Get(1115311544);
        // As in LoadItemDetails, a match mode other than ByCode or ByName appends no clause; the
        // clause texts differ from those used there.
        if (matchMode == ValueConverter.MatchMode.ByCode
            )
        {
            sql += StringTable.Get(1115310781);
        }
        else if (matchMode == ValueConverter.MatchMode.ByName
                 )
        {
            sql += StringTable.Get(1115310936);
        }
        sql = string.Format(sql, string.Empty);
        queryRunner.SetQuery(sql);
        queryRunner.AddParameter(StringTable.Get(1114928235), code.ToUpper());
        table = null;
        if (queryRunner.Execute(StringTable.Get(1114678444), ref table, true) > 0) return result;
        if (table.Rows.Count == 1
            )
        {
            id = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663675)]);
            name = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663625)]);
            title = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
            category = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663655)]);
            amount = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114770309)]);
            period = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769599)]);
            owner = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114682231)]);
            result = 0;
        }
        else
        {
            // This is the only dialog in the class built with the constructor that takes scope,
            // filter and matchMode together.
            dialog = new RecordSearchForm(true,
                          false,
                          false,
                          true,
                          false,
                          false,
                          scope,
                          filter,
                          matchMode);
            dialog.SetCaption(code);
            dialog.SetIncludeExtra(includeExtra);
            dialog.SetFilterDefault(searchKey);
            if (dialog.ShowSelectionDialog() == 1)
            {
                id = dialog.GetSelectedId();
                name = dialog.GetSelectedName();
                title = dialog.GetSelectedTitle();
                category = dialog.GetSelectedCategory();
                amount = dialog.GetGrossAmount();
                period = dialog.GetSelectedPeriod();
                owner = dialog.GetSelectedOwner();
                result = 1;
            }
            else
            {
                result = -1;
            }
        }
        table = null;
        return result;
    }
    /// <summary>
    /// Binds the code as given, without upper-casing, and takes the first row whenever any rows
    /// exist, so duplicates resolve quietly to row 0 without a dialog. The dialog opens only when
    /// there are zero rows. The direct path fills description; the dialog path does not set it.
    /// </summary>
    public int LookupItemFields(string code, ref string id, ref string name, ref string title, ref string category, ref decimal amount, ref string period, ref string owner, ref string description)
    {
        DataTable table;
        int result = -1;
        queryRunner.SetQuery(StringTable.Get(1115310915));
        queryRunner.AddParameter(StringTable.Get(1114928235), code);
        table = null;
        if (queryRunner.Execute(StringTable.Get(1114678444), ref table, true) > 0) return result;
        // Greater than zero, not equal to one. For example, three rows for a code give 0 with the
        // values of the first row in whatever order the query returns them.
        if (table.Rows.Count > 0
            )
        {
            id = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663675)]);
            name = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663625)]);
            title = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
            category = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663655)]);
            amount = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114770309)]);
            period = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769599)]);
            owner = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114682231)]);
            description = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114680024)]);
            result = 0;
        }
        else
        {
            // The dialog has its first four flags true, scope All and an empty filter;
            // SetIncludeExtra is not called for it.
            RecordSearchForm dialog = new RecordSearchForm(true,
                             true,
                             true,
                             true,
                             false,
                             false,
                             ValueConverter.SearchScope.All,
                             string.Empty);
            dialog.SetCaption(code);
            dialog.SetFilterDefault(searchKey);
            if (dialog.ShowSelectionDialog() == 1)
            {
                id = dialog.GetSelectedId();
                name = dialog.GetSelectedName();
                title = dialog.GetSelectedTitle();
                category = dialog.GetSelectedCategory();
                amount = dialog.GetGrossAmount();
                period = dialog.GetSelectedPeriod();
                owner = dialog.GetSelectedOwner();
                result = 1;
            }
            else
            {
                result = -1;
            }
        }
        table = null;
        return result;
    }
    /// <summary>
    /// Same flow as LookupItemFields over its own query, with a dialog whose sixth flag is true.
    /// Here the dialog path also returns description through GetSelectedDescription.
    /// </summary>
    public int LookupItemBasic(string code, ref string id, ref string name, ref string title, ref string category, ref decimal amount, ref string period, ref string owner, ref string description)
    {
        DataTable table;
        int result = -1;
        queryRunner.SetQuery(StringTable.Get(1115311017));
        queryRunner.AddParameter(StringTable.Get(1114928235), code);
        table = null;
        // A positive Execute result returns -1 without opening the dialog, so a failed query is
        // never shown to the user as an empty search.
        if (queryRunner.Execute(StringTable.Get(1114678444), ref table, true) > 0) return result;
        if (table.Rows.Count > 0
            )
        {
            id = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663675)]);
            name = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663625)]);
            title = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
            category = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663655)]);
            amount = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114770309)]);
            period = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769599)]);
            owner = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114682231)]);
            description = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114680024)]);
            result = 0;
        }
        else
        {
            RecordSearchForm dialog = new RecordSearchForm(true,
                             true,
                             true,
                             true,
                             false,
                             true,
                             ValueConverter.SearchScope.All,
                             string.Empty);
            dialog.SetCaption(code);
            dialog.SetFilterDefault(searchKey);
            if (dialog.ShowSelectionDialog() == 1)
            {
                id = dialog.GetSelectedId();
                name = dialog.GetSelectedName();
                title = dialog.GetSelectedTitle();
                category = dialog.GetSelectedCategory();
                amount = dialog.GetGrossAmount();
                period = dialog.GetSelectedPeriod();
                owner = dialog.GetSelectedOwner();
                description = dialog.GetSelectedDescription();
                result = 1;
            }
            else
            {
                result = -1;
            }
        }
        table = null;
        return result;
    }

    #endregion
    
    /// <summary>
    /// Returns only the id of the resolved record, through code. It calls LoadItemFieldsByCode with
    /// an empty mode, so a missing or non-unique match opens that method's default dialog. code is
    /// overwritten on every path. For example, text "abc" matching one row with id "17" sets code
    /// to "17" and returns 0; a cancelled dialog sets code to "" and returns -1.
    /// </summary>
    public int LookupCodeByName(string text, ref string code)
    {
        string searchCode = text;
        // One scratch variable receives name, title, category, period and owner, so those five
        // values overwrite each other and are thrown away.
        string id = string.Empty,
               ignored = string.Empty;
        decimal amount;
        // amount exists only to satisfy the ref parameter; its value is never used after the call.
        amount = 0.0000M;
        int result = LoadItemFieldsByCode(searchCode, string.Empty, ref id, ref ignored, ref ignored, ref ignored, ref amount, ref ignored, ref ignored);
        code = id;
        return result;
    }

    /// <summary>
    /// Runs one query for the upper-cased code, whatever the mode, and exactly one row fills the
    /// fields and returns 0. Otherwise mode chooses between three dialogs: one for an empty mode,
    /// one for a flag mode string and one for the alternate mode string. Any other mode returns -1
    /// without a dialog.
    /// </summary>
    public int LoadItemFieldsByCode(string code, string mode, ref string id, ref string name, ref string title, ref string category, ref decimal amount, ref string period, ref string owner)
    {
        RecordSearchForm flagDialog, defaultDialog, altDialog;
        DataTable table;
        int result = -1;

        queryRunner.SetQuery(StringTable.Get(1115310265));
        queryRunner.AddParameter(StringTable.Get(1114928235), code.ToUpper());
        table = null;
        // The single query makes mode matter only once the row count is not one; an Execute
        // failure returns -1 before mode is examined.
        if (queryRunner.Execute(StringTable.Get(1114678444), ref table, true) > 0) return result;

        if (table.Rows.Count == 1
            )
        {
            id = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663675)]);
            name = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663625)]);
            title = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
            category = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663655)]);
            amount = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114770309)]);
            period = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769599)]);
            owner = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114682231)]);
            result = 0;
        }
        else if (mode.Equals(string.Empty)
                 )
        {
            // The default dialog has the first four flags and the sixth true, with scope All and
            // an empty filter.
            defaultDialog = new RecordSearchForm(true,
                          true,
                          true,
                          true,
                          false,
                          true,
                          ValueConverter.SearchScope.All,
                          string.Empty);
            defaultDialog.SetCaption(code);
            defaultDialog.SetFilterDefault(searchKey);
            if (defaultDialog.ShowSelectionDialog() == 1)
            {
                id = defaultDialog.GetSelectedId();
                name = defaultDialog.GetSelectedName();
                title = defaultDialog.GetSelectedTitle();
                category = defaultDialog.GetSelectedCategory();
                amount = defaultDialog.GetGrossAmount();
                period = defaultDialog.GetSelectedPeriod();
                owner = defaultDialog.GetSelectedOwner();
                result = 1;
            }
            else
            {
                result = -1;
            }
        }
        else if (mode.Equals(StringTable.Get(1114689285))
                 )
        {
            // This dialog sets only the fifth and sixth leading flags and turns extras on, unlike
            // the other two branches of this method.
            flagDialog = new RecordSearchForm(false,
                          false,
                          false,
                          false,
                          true,
                          true,
                          ValueConverter.SearchScope.All,
                          string.Empty);
            flagDialog.SetCaption(code);
            flagDialog.SetIncludeExtra(true);
            flagDialog.SetFilterDefault(searchKey);
            if (flagDialog.ShowSelectionDialog() == 1)
            {
                id = flagDialog.GetSelectedId();
                name = flagDialog.GetSelectedName();
                title = flagDialog.GetSelectedTitle();
                category = flagDialog.GetSelectedCategory();
                amount = flagDialog.GetGrossAmount();
                period = flagDialog.GetSelectedPeriod();
                owner = flagDialog.GetSelectedOwner();
                result = 1;
            }
            else
            {
                result = -1;
            }
        }
        else if (mode.Equals(StringTable.Get(1114643462))
                 )
        {
            // The alternate dialog sets only the third and sixth flags and does not call
            // SetIncludeExtra.
            altDialog = new RecordSearchForm(false,
                          false,
                          true,
                          false,
                          false,
                          true,
                          ValueConverter.SearchScope.All,
                          string.Empty);
            altDialog.SetCaption(code);
            altDialog.SetFilterDefault(searchKey);
            if (altDialog.ShowSelectionDialog() == 1)
            {
                id = altDialog.GetSelectedId();
                name = altDialog.GetSelectedName();
                title = altDialog.GetSelectedTitle();
                category = altDialog.GetSelectedCategory();
                amount = altDialog.GetGrossAmount();
                period = altDialog.GetSelectedPeriod();
                owner = altDialog.GetSelectedOwner();
                result = 1;
            }
            else
            {
                result = -1;
            }
        }
        table = null;
        return result;
    }

    /// <summary>
    /// A single-row lookup with image support and fixed scope All. Status and kind are read from
    /// their own column names. Zero or several rows open a dialog with scope All and an empty
    /// filter, and the result is 0, 1 or -1.
    /// </summary>
    public int LoadItemCommonFields(string code, PictureEdit picture, LabelControl caption, ref string id, ref string name, ref string title, ref string category, ref decimal amount, ref string period, ref string owner, ref string status, ref string kind)
    {
        DataTable table;
        RecordSearchForm dialog;
        string sql;
        int result = -1;
        sql = string.Empty;
        string imageColumns = StringTable.Get(1115309753);
        sql = StringTable.Get(1115310520);
        if (AppSettings.ShowImages)
        {
            sql = string.Format(sql, imageColumns);
        }
        else
        {
            sql = string.Format(sql, string.Empty);
        }
        queryRunner.SetQuery(sql);
        queryRunner.AddParameter(StringTable.Get(1114928235), code.ToUpper());
        table = null;
        if (queryRunner.Execute(StringTable.Get(1114678444), ref table, true) > 0) return result;
        if (table.Rows.Count == 1
            )
        {
            if (AppSettings.ShowImages)
            {
                picture.Image = ValueConverter.ToImage(table.Rows[0][StringTable.Get(1114824817)]);
                if (picture.Image != null)
                {
                    caption.Text = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
                }
            }
            id = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663675)]);
            name = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663625)]);
            title = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
            category = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663655)]);
            amount = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114770309)]);
            period = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769599)]);
            owner = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114682231)]);
            // These two column names differ from the ones read for status and kind in
            // LoadItemDetails; they belong to this method's query.
            status = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114700248)]);
            kind = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663572)]);
            result = 0;
        }
        else
        {
            // The dialog has the first four flags and the sixth true, and it gets the stored
            // search key but no SetIncludeExtra call.
            dialog = new RecordSearchForm(true,
                         true,
                         true,
                         true,
                         false,
                         true,
                         ValueConverter.SearchScope.All,
                         string.Empty);
            dialog.SetCaption(code);
            dialog.SetFilterDefault(searchKey);
            if (dialog.ShowSelectionDialog() == 1)
            {
                id = dialog.GetSelectedId();
                name = dialog.GetSelectedName();
                title = dialog.GetSelectedTitle();
                category = dialog.GetSelectedCategory();
                amount = dialog.GetGrossAmount();
                period = dialog.GetSelectedPeriod();
                owner = dialog.GetSelectedOwner();
                status = dialog.GetSelectedStatus();
                kind = dialog.GetSelectedKind();
                result = 1;
            }
            else
            {
                result = -1;
            }
        }
        table = null;
        return result;
    }
    /// <summary>
    /// Same as LoadItemCommonFields over a different base query, with a dialog in which only the
    /// first and sixth flags are true.
    /// </summary>
    public int LoadItemCommonFieldsSummary(string code, PictureEdit picture, LabelControl caption, ref string id, ref string name, ref string title, ref string category, ref decimal amount, ref string period, ref string owner, ref string status, ref string kind)
    {
        DataTable table;
        RecordSearchForm dialog;
        string sql;
        int result = -1;
        sql = string.Empty;
        string imageColumns = StringTable.Get(1115309753);
        sql = StringTable.Get(1115313835);
        if (AppSettings.ShowImages
            )
        {
            sql = string.Format(sql, imageColumns);
        }
        else
        {
            sql = string.Format(sql, string.Empty);
        }
        queryRunner.SetQuery(sql);
        queryRunner.AddParameter(StringTable.Get(1114928235), code.ToUpper());
        table = null;
        if (queryRunner.Execute(StringTable.Get(1114678444), ref table, true) > 0) return result;
        if (table.Rows.Count == 1
            )
        {
            if (AppSettings.ShowImages)
            {
                picture.Image = ValueConverter.ToImage(table.Rows[0][StringTable.Get(1114824817)]);
                if (picture.Image != null)
                {
                    caption.Text = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
                }
            }
            id = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663675)]);
            name = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663625)]);
            title = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
            category = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663655)]);
            amount = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114770309)]);
            period = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769599)]);
            owner = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114682231)]);
            status = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114700248)]);
            kind = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663572)]);
            result = 0;
        }
        else
        {
            dialog = new RecordSearchForm(true,
                         false,
                         false,
                         false,
                         false,
                         true,
                         ValueConverter.SearchScope.All,
                         string.Empty);
            dialog.SetCaption(code);
            dialog.SetFilterDefault(searchKey);
            if (dialog.ShowSelectionDialog() == 1)
            {
                id = dialog.GetSelectedId();
                name = dialog.GetSelectedName();
                title = dialog.GetSelectedTitle();
                category = dialog.GetSelectedCategory();
                amount = dialog.GetGrossAmount();
                period = dialog.GetSelectedPeriod();
                owner = dialog.GetSelectedOwner();
                status = dialog.GetSelectedStatus();
                kind = dialog.GetSelectedKind();
                result = 1;
            }
            else
            {
                result = -1;
            }
        }
        table = null;
        return result;
    }

    /// <summary>
    /// Returns the LoadItemCommonFields set of fields plus currency from its own query. The dialog
    /// has extras on. On the dialog path amount comes from GetServiceFee, while the direct path
    /// reads the usual amount column.
    /// </summary>
    public int LoadItemExtendedFields(string code, PictureEdit picture, LabelControl caption, ref string id, ref string name, ref string title, ref string category, ref decimal amount, ref string period, ref string owner, ref string status, ref string kind, ref string currency)
    {
        DataTable table;
        RecordSearchForm dialog;
        string sql;
        int result = -1;
        sql = string.Empty;
        string imageColumns = StringTable.Get(1115309753);
        sql = StringTable.Get(1115313243);
        if (AppSettings.ShowImages)
        {
            sql = string.Format(sql, imageColumns);
        }
        else
        {
            sql = string.Format(sql, string.Empty);
        }
        queryRunner.SetQuery(sql);
        queryRunner.AddParameter(StringTable.Get(1114928235), code.ToUpper());
        table = null;
        if (queryRunner.Execute(StringTable.Get(1114678444), ref table, true) > 0) return result;
        if (table.Rows.Count == 1
            )
        {
            if (AppSettings.ShowImages)
            {
                picture.Image = ValueConverter.ToImage(table.Rows[0][StringTable.Get(1114824817)]);
                if (picture.Image != null)
                {
                    caption.Text = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
                }
            }
            id = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663675)]);
            name = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663625)]);
            title = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
            category = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663655)]);
            amount = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114770309)]);
            period = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769599)]);
            owner = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114682231)]);
            status = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114700248)]);
            kind = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663572)]);
            currency = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114773093)]);
            result = 0;
        }
        else
        {
            dialog = new RecordSearchForm(true,
                          false,
                          false,
                          true,
                          false,
                          true,
                          ValueConverter.SearchScope.All,
                          string.Empty);
            dialog.SetCaption(code);
            dialog.SetFilterDefault(searchKey);
            dialog.SetIncludeExtra(true);
            if (dialog.ShowSelectionDialog() == 1)
            {
                id = dialog.GetSelectedId();
                name = dialog.GetSelectedName();
                title = dialog.GetSelectedTitle();
                category = dialog.GetSelectedCategory();
                // Callers get amount from different sources on the two paths, so any code
                // comparing amounts across lookups has to allow for that.
                amount = dialog.GetServiceFee();
                period = dialog.GetSelectedPeriod();
                owner = dialog.GetSelectedOwner();
                status = dialog.GetSelectedStatus();
                kind = dialog.GetSelectedKind();
                currency = dialog.GetSelectedCurrency();
                result = 1;
            }
            else
            {
                result = -1;
            }
        }
        table = null;
        return result;
    }
    /// <summary>
    /// Runs the same base query as LoadItemCommonFields and adds the Active or Inactive clause,
    /// passing the scope on to the dialog. With scope All the query text is identical to that of
    /// LoadItemCommonFields.
    /// </summary>
    public int LoadItemWithKind(string code, PictureEdit picture, LabelControl caption, ref string id, ref string name, ref string title, ref string category, ref decimal amount, ref string period, ref string owner, ValueConverter.SearchScope scope, ref string status, ref string kind)
    {
        DataTable table;
        RecordSearchForm dialog;
        string sql;
        int result = -1;
        sql = string.Empty;
        string imageColumns = StringTable.Get(1115309753);
        sql = StringTable.Get(1115310520);
        if (scope == ValueConverter.SearchScope.Active
            )
        {
            sql += StringTable.Get(1115309325);
        }
        if (scope == ValueConverter.SearchScope.Inactive
            )
        {
            sql += StringTable.Get(1115309356);
        }
        if (AppSettings.ShowImages)
        {
            sql = string.Format(sql, imageColumns);
        }
        else
        {
            sql = string.Format(sql, string.Empty);
        }
        queryRunner.SetQuery(sql);
        queryRunner.AddParameter(StringTable.Get(1114928235), code.ToUpper());
        table = null;
        if (queryRunner.Execute(StringTable.Get(1114678444), ref table, true) > 0) return result;
        if (table.Rows.Count == 1
            )
        {
            if (AppSettings.ShowImages)
            {
                picture.Image = ValueConverter.ToImage(table.Rows[0][StringTable.Get(1114824817)]);
                if (picture.Image != null)
                {
                    caption.Text = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
                }
            }
            id = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663675)]);
            name = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663625)]);
            title = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
            category = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663655)]);
            amount = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114770309)]);
            period = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769599)]);
            owner = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114682231)]);
            status = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114700248)]);
            kind = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663572)]);
            result = 0;
        }
        else
        {
            // The scope given here limits the dialog's list in the same way it limited the query.
            dialog = new RecordSearchForm(true,
                          true,
                          true,
                          true,
                          false,
                          true,
                          scope,
                          string.Empty);
            dialog.SetCaption(code);
            dialog.SetFilterDefault(searchKey);
            if (dialog.ShowSelectionDialog() == 1)
            {
                id = dialog.GetSelectedId();
                name = dialog.GetSelectedName();
                title = dialog.GetSelectedTitle();
                category = dialog.GetSelectedCategory();
                amount = dialog.GetGrossAmount();
                period = dialog.GetSelectedPeriod();
                owner = dialog.GetSelectedOwner();
                status = dialog.GetSelectedStatus();
                kind = dialog.GetSelectedKind();
                result = 1;
            }
            else
            {
                result = -1;
            }
        }
        table = null;
        return result;
    }

    /// <summary>
    /// mode picks the query with a plain if/else: the alternate mode string selects one text, and
    /// any other mode, empty or not, selects the default text. An unknown mode therefore still runs
    /// a query and can return 0 on a single row, but opens no dialog otherwise and returns -1.
    /// Region and balance are added to the results.
    /// </summary>
    public int LoadItemByCodeOrNameValue(string code, string mode, PictureEdit picture, LabelControl caption, ref string id, ref string name, ref string title, ref string category, ref decimal amount, ref string period, ref string region, ref string owner, ref string status, ref string kind, ref decimal balance)
    {
        DataTable table;
        RecordSearchForm defaultDialog, altDialog;
        int result = -1;
        string sql = string.Empty;
        string imageColumns = StringTable.Get(1115309753);
        if (mode.Equals(StringTable.Get(1114643462))
            )
        {
            sql = StringTable.Get(1115313534);
        }
        else
        {
            sql = StringTable.Get(1115312650);
        }
        if (AppSettings.ShowImages)
        {
            sql = string.Format(sql, imageColumns);
        }
        else
        {
            sql = string.Format(sql, string.Empty);
        }
        queryRunner.SetQuery(sql);
        queryRunner.AddParameter(StringTable.Get(1114928235), code.ToUpper());
        table = null;
        if (queryRunner.Execute(StringTable.Get(1114678444), ref table, true) > 0) return result;
        // The direct path does not depend on mode; mode decides only which query ran and, below,
        // which dialog opens.
        if (table.Rows.Count == 1
            )
        {
            if (AppSettings.ShowImages)
            {
                picture.Image = ValueConverter.ToImage(table.Rows[0][StringTable.Get(1114824817)]);
                if (picture.Image != null)
                {
                    caption.Text = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
                }
            }
            id = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663675)]);
            name = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663625)]);
            title = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
            category = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663655)]);
            amount = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114770309)]);
            period = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769599)]);
            region = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769789)]);
            owner = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114682231)]);
            status = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114700248)]);
            kind = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663572)]);
            balance = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114773015)]);
            result = 0;
        }
        else if (mode.Equals(string.Empty)
                 )
        {
            defaultDialog = new RecordSearchForm(true,
                          true,
                          true,
                          true,
                          false,
                          true,
                          ValueConverter.SearchScope.All,
                          string.Empty);
            defaultDialog.SetCaption(code);
            defaultDialog.SetFilterDefault(searchKey);
            if (defaultDialog.ShowSelectionDialog() == 1)
            {
                id = defaultDialog.GetSelectedId();
                name = defaultDialog.GetSelectedName();
                title = defaultDialog.GetSelectedTitle();
                category = defaultDialog.GetSelectedCategory();
                amount = defaultDialog.GetGrossAmount();
                period = defaultDialog.GetSelectedPeriod();
                region = defaultDialog.GetSelectedRegion();
                owner = defaultDialog.GetSelectedOwner();
                status = defaultDialog.GetSelectedStatus();
                kind = defaultDialog.GetSelectedKind();
                balance = defaultDialog.GetBalance();
                result = 1;
            }
            else
            {
                result = -1;
            }
        }
        else if (mode.Equals(StringTable.Get(1114643462))
                 )
        {
            // The alternate dialog sets only the third and sixth flags; region and balance still
            // come back from it.
            altDialog = new RecordSearchForm(false,
                          false,
                          true,
                          false,
                          false,
                          true,
                          ValueConverter.SearchScope.All,
                          string.Empty);
            altDialog.SetCaption(code);
            altDialog.SetFilterDefault(searchKey);
            if (altDialog.ShowSelectionDialog() == 1)
            {
                id = altDialog.GetSelectedId();
                name = altDialog.GetSelectedName();
                title = altDialog.GetSelectedTitle();
                category = altDialog.GetSelectedCategory();
                amount = altDialog.GetGrossAmount();
                period = altDialog.GetSelectedPeriod();
                region = altDialog.GetSelectedRegion();
                owner = altDialog.GetSelectedOwner();
                status = altDialog.GetSelectedStatus();
                kind = altDialog.GetSelectedKind();
                balance = altDialog.GetBalance();
                result = 1;
            }
            else
            {
                result = -1;
            }
        }
        table = null;
        return result;
    }
    /// <summary>
    /// Same as LoadItemByCodeOrNameValue with its own pair of queries, and currency added to every
    /// path that fills results.
    /// </summary>
    public int LoadItemByCodeOrNameValueOutput(string code, string mode, PictureEdit picture, LabelControl caption, ref string id, ref string name, ref string title, ref string category, ref decimal amount, ref string period, ref string region, ref string owner, ref string status, ref string kind, ref decimal balance, ref string currency)
    {
        DataTable table;
        RecordSearchForm defaultDialog, altDialog;
        int result = -1;
        string sql = string.Empty;
        string imageColumns = StringTable.Get(1115309753);
        if (mode.Equals(StringTable.Get(1114643462))
            )
        {
            sql = StringTable.Get(1115313113);
        }
        else
        {
            sql = StringTable.Get(1115312352);
        }
        if (AppSettings.ShowImages)
        {
            sql = string.Format(sql, imageColumns);
        }
        else
        {
            sql = string.Format(sql, string.Empty);
        }
        queryRunner.SetQuery(sql);
        queryRunner.AddParameter(StringTable.Get(1114928235), code.ToUpper());
        table = null;
        if (queryRunner.Execute(StringTable.Get(1114678444), ref table, true) > 0) return result;
        if (table.Rows.Count == 1
            )
        {
            if (AppSettings.ShowImages)
            {
                picture.Image = ValueConverter.ToImage(table.Rows[0][StringTable.Get(1114824817)]);
                if (picture.Image != null)
                {
                    caption.Text = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
                }
            }
            id = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663675)]);
            name = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663625)]);
            title = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
            category = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663655)]);
            amount = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114770309)]);
            period = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769599)]);
            region = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769789)]);
            owner = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114682231)]);
            status = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114700248)]);
            kind = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663572)]);
            balance = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114773015)]);
            currency = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114773093)]);
            result = 0;
        }
        else if (mode.Equals(string.Empty)
                 )
        {
            defaultDialog = new RecordSearchForm(true,
                          true,
                          true,
                          true,
                          false,
                          true,
                          ValueConverter.SearchScope.All,
                          string.Empty);
            defaultDialog.SetCaption(code);
            defaultDialog.SetFilterDefault(searchKey);
            if (defaultDialog.ShowSelectionDialog() == 1)
            {
                id = defaultDialog.GetSelectedId();
                name = defaultDialog.GetSelectedName();
                title = defaultDialog.GetSelectedTitle();
                category = defaultDialog.GetSelectedCategory();
                amount = defaultDialog.GetGrossAmount();
                period = defaultDialog.GetSelectedPeriod();
                region = defaultDialog.GetSelectedRegion();
                owner = defaultDialog.GetSelectedOwner();
                status = defaultDialog.GetSelectedStatus();
                kind = defaultDialog.GetSelectedKind();
                balance = defaultDialog.GetBalance();
                currency = defaultDialog.GetSelectedCurrency();
                result = 1;
            }
            else
            {
                result = -1;
            }
        }
        else if (mode.Equals(StringTable.Get(1114643462))
                 )
        {
            altDialog = new RecordSearchForm(false,
                          false,
                          true,
                          false,
                          false,
                          true,
                          ValueConverter.SearchScope.All,
                          string.Empty);
            altDialog.SetCaption(code);
            altDialog.SetFilterDefault(searchKey);
            if (altDialog.ShowSelectionDialog() == 1)
            {
                id = altDialog.GetSelectedId();
                name = altDialog.GetSelectedName();
                title = altDialog.GetSelectedTitle();
                category = altDialog.GetSelectedCategory();
                amount = altDialog.GetGrossAmount();
                period = altDialog.GetSelectedPeriod();
                region = altDialog.GetSelectedRegion();
                owner = altDialog.GetSelectedOwner();
                status = altDialog.GetSelectedStatus();
                kind = altDialog.GetSelectedKind();
                balance = altDialog.GetBalance();
                currency = altDialog.GetSelectedCurrency();
                result = 1;
            }
            else
            {
                result = -1;
            }
        }
        table = null;
        return result;
    }

    /// <summary>
    /// The column text comes from one of two fragments. firstFlag wins when both flags are true,
    /// and secondFlag counts only when firstFlag is false. The dialog receives the two flags
    /// directly as its first and fifth arguments and has extras on; it does not use the search key
    /// before that call order.
    /// </summary>
    public int LoadItemByBoolFlags(string code, bool firstFlag, bool secondFlag, ref string id, ref string name, ref string title, ref string category, ref decimal amount, ref string period, ref string owner)
    {
        RecordSearchForm dialog;
        DataTable table;
        string columns;
        int result = -1;

        string sql = string.Empty;

        columns = string.Empty;
        if (firstFlag
            )
        {
            columns += StringTable.Get(1114798784);
        }
        else if (secondFlag
                 )
        {
            columns += StringTable.Get(1114887619);
        }
        // With both flags false no branch applies, so the lookup returns -1 before the query.
        if (columns.Length == 0) return result;
        // Drops the last character of the chosen fragment before it goes between the two fixed
        // query parts. For example, a 10-character fragment contributes its first 9. The length
        // check above ensures at least one character, so Substring never gets a negative length.
        columns = columns.Substring(0, columns.Length - 1);
        sql = StringTable.Get(1115312554) + columns + StringTable.Get(1115088555);
        queryRunner.SetQuery(sql);
        queryRunner.AddParameter(StringTable.Get(1114928235), code.ToUpper());
        table = null;
        // The query is used exactly as concatenated; no string.Format step happens here, so the
        // fixed parts need no brace escaping.
        if (queryRunner.Execute(StringTable.Get(1114678444), ref table, true) > 0) return result;
        if (table.Rows.Count == 1
            )
        {
            id = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663675)]);
            name = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663625)]);
            title = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
            category = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663655)]);
            amount = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114770309)]);
            period = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769599)]);
            owner = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114682231)]);
            result = 0;
        }
        else
        {
            // Passing the flags through means the dialog lists the same kind of rows that the
            // column choice aimed at; a dialog opens only when both the query and its Execute
            // succeeded with a row count other than one.
            dialog = new RecordSearchForm(firstFlag,
                          false,
                          false,
                          false,
                          secondFlag,
                          true,
                          ValueConverter.SearchScope.All,
                          string.Empty);
            dialog.SetIncludeExtra(true);
            dialog.SetCaption(code);
            dialog.SetFilterDefault(searchKey);
            if (dialog.ShowSelectionDialog() == 1)
            {
                id = dialog.GetSelectedId();
                name = dialog.GetSelectedName();
                title = dialog.GetSelectedTitle();
                category = dialog.GetSelectedCategory();
                amount = dialog.GetGrossAmount();
                period = dialog.GetSelectedPeriod();
                owner = dialog.GetSelectedOwner();
                result = 1;
            }
            else
            {
                result = -1;
            }
        }
        table = null;
        return result;
    }

    /// <summary>
    /// Scope-aware form of the default query in LoadItemByCodeOrNameValue: the same base text, with
    /// the Active or Inactive clause appended. It returns region and balance, and the dialog gets
    /// the caller's scope.
    /// </summary>
    public int LoadItemWithKindValue(string code, PictureEdit picture, LabelControl caption, ref string id, ref string name, ref string title, ref string category, ref decimal amount, ref string period, ref string region, ref string owner, ValueConverter.SearchScope scope, ref string status, ref string kind, ref decimal balance)
    {
        DataTable table;
        RecordSearchForm dialog;
        string sql;
        int result = -1;
        sql = string.Empty;
        string imageColumns = StringTable.Get(1115309753);
        sql = StringTable.Get(1115312650);
        if (scope == ValueConverter.SearchScope.Active
            )
        {
            sql += StringTable.Get(1115309325);
        }
        if (scope == ValueConverter.SearchScope.Inactive
            )
        {
            sql += StringTable.Get(1115309356);
        }
        if (AppSettings.ShowImages)
        {
            sql = string.Format(sql, imageColumns);
        }
        else
        {
            sql = string.Format(sql, string.Empty);
        }
        queryRunner.SetQuery(sql);
        queryRunner.AddParameter(StringTable.Get(1114928235), code.ToUpper());
        table = null;
        if (queryRunner.Execute(StringTable.Get(1114678444), ref table, true) > 0) return result;
        if (table.Rows.Count == 1
            )
        {
            if (AppSettings.ShowImages)
            {
                picture.Image = ValueConverter.ToImage(table.Rows[0][StringTable.Get(1114824817)]);
                if (picture.Image != null)
                {
                    caption.Text = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
                }
            }
            id = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663675)]);
            name = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663625)]);
            title = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
            category = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663655)]);
            amount = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114770309)]);
            period = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769599)]);
            region = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769789)]);
            owner = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114682231)]);
            status = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114700248)]);
            kind = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663572)]);
            balance = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114773015)]);
            result = 0;
        }
        else
        {
            dialog = new RecordSearchForm(true,
                          true,
                          true,
                          true,
                          false,
                          true,
                          scope,
                          string.Empty);
            dialog.SetCaption(code);
            dialog.SetFilterDefault(searchKey);
            if (dialog.ShowSelectionDialog() == 1)
            {
                id = dialog.GetSelectedId();
                name = dialog.GetSelectedName();
                title = dialog.GetSelectedTitle();
                category = dialog.GetSelectedCategory();
                amount = dialog.GetGrossAmount();
                period = dialog.GetSelectedPeriod();
                region = dialog.GetSelectedRegion();
                owner = dialog.GetSelectedOwner();
                status = dialog.GetSelectedStatus();
                kind = dialog.GetSelectedKind();
                balance = dialog.GetBalance();
                result = 1;
            }
            else
            {
                result = -1;
            }
        }
        table = null;
        return result;
    }
    /// <summary>
    /// Scope-aware form of the default query in LoadItemByCodeOrNameValueOutput: the same base
    /// text, with currency added to both the direct results and the dialog results.
    /// </summary>
    public int LoadItemWithKindValueOutput(string code, PictureEdit picture, LabelControl caption, ref string id, ref string name, ref string title, ref string category, ref decimal amount, ref string period, ref string region, ref string owner, ValueConverter.SearchScope scope, ref string status, ref string kind, ref decimal balance, ref string currency)
    {
        DataTable table;
        RecordSearchForm dialog;
        string sql;
        int result = -1;
        sql = string.Empty;
        string imageColumns = StringTable.Get(1115309753);
        sql = StringTable.Get(1115312352);
        if (scope == ValueConverter.SearchScope.Active
            )
        {
            sql += StringTable.Get(1115309325);
        }
        if (scope == ValueConverter.SearchScope.Inactive
            )
        {
            sql += StringTable.Get(1115309356);
        }
        if (AppSettings.ShowImages)
        {
            sql = string.Format(sql, imageColumns);
        }
        else
        {
            sql = string.Format(sql, string.Empty);
        }
        queryRunner.SetQuery(sql);
        queryRunner.AddParameter(StringTable.Get(1114928235), code.ToUpper());
        table = null;
        if (queryRunner.Execute(StringTable.Get(1114678444), ref table, true) > 0) return result;
        if (table.Rows.Count == 1
            )
        {
            if (AppSettings.ShowImages)
            {
                picture.Image = ValueConverter.ToImage(table.Rows[0][StringTable.Get(1114824817)]);
                if (picture.Image != null)
                {
                    caption.Text = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
                }
            }
            id = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663675)]);
            name = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663625)]);
            title = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
            category = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663655)]);
            amount = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114770309)]);
            period = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769599)]);
            region = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769789)]);
            owner = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114682231)]);
            status = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114700248)]);
            kind = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663572)]);
            balance = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114773015)]);
            currency = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114773093)]);
            result = 0;
        }
        else
        {
            dialog = new RecordSearchForm(true,
                          true,
                          true,
                          true,
                          false,
                          true,
                          scope,
                          string.Empty);
            dialog.SetCaption(code);
            dialog.SetFilterDefault(searchKey);
            if (dialog.ShowSelectionDialog() == 1)
            {
                id = dialog.GetSelectedId();
                name = dialog.GetSelectedName();
                title = dialog.GetSelectedTitle();
                category = dialog.GetSelectedCategory();
                amount = dialog.GetGrossAmount();
                period = dialog.GetSelectedPeriod();
                region = dialog.GetSelectedRegion();
                owner = dialog.GetSelectedOwner();
                status = dialog.GetSelectedStatus();
                kind = dialog.GetSelectedKind();
                balance = dialog.GetBalance();
                currency = dialog.GetSelectedCurrency();
                result = 1;
            }
            else
            {
                result = -1;
            }
        }
        table = null;
        return result;
    }

    /// <summary>
    /// Two separate switches apply. alternate picks the query text, while mode picks the amount
    /// column on the direct path and the dialog on the other path. With the alternate mode string,
    /// the direct path reads a second amount column and the dialog path uses GetDepositAmount.
    /// Reference is added to the results.
    /// </summary>
    public int LoadItemByCodeWithFlag(string code, string mode, PictureEdit picture, LabelControl caption, ref string id, ref string name, ref string title, ref string category, ref decimal amount, ref string period, ref string reference, ref string owner, ref string status, ref string kind, ref decimal balance, bool alternate)
    {
        DataTable table;
        RecordSearchForm defaultDialog, altDialog;
        int result = -1;
        string sql = string.Empty;
        string imageColumns = StringTable.Get(1115309753);
        if (alternate
            )
        {
            sql = StringTable.Get(1115315874);
        }
        else
        {
            sql = StringTable.Get(1115315312);
        }
        if (AppSettings.ShowImages)
        {
            sql = string.Format(sql, imageColumns);
        }
        else
        {
            sql = string.Format(sql, string.Empty);
        }
        queryRunner.SetQuery(sql);
        queryRunner.AddParameter(StringTable.Get(1114928235), code.ToUpper());
        table = null;
        if (queryRunner.Execute(StringTable.Get(1114678444), ref table, true) > 0) return result;
        if (table.Rows.Count == 1
            )
        {
            if (AppSettings.ShowImages)
            {
                picture.Image = ValueConverter.ToImage(table.Rows[0][StringTable.Get(1114824817)]);
                if (picture.Image != null)
                {
                    caption.Text = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
                }
            }
            id = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663675)]);
            name = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663625)]);
            title = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
            category = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663655)]);
            // For example, an empty mode reads the usual amount column, and the alternate string
            // reads its own column. Any other mode leaves amount as the caller passed it while the
            // other fields are still filled and 0 is returned.
            if (mode.Equals(string.Empty)
                )
            {
                amount = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114770309)]);
            }
            else if (mode.Equals(StringTable.Get(1114643462))
                     )
            {
                amount = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114772238)]);
            }
            period = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769599)]);
            reference = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769580)]);
            owner = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114682231)]);
            status = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114700248)]);
            kind = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663572)]);
            balance = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114773015)]);
            result = 0;
        }
        else if (mode.Equals(string.Empty)
                 )
        {
            defaultDialog = new RecordSearchForm(true,
                          true,
                          true,
                          true,
                          false,
                          true,
                          ValueConverter.SearchScope.All,
                          string.Empty);
            defaultDialog.SetCaption(code);
            defaultDialog.SetFilterDefault(searchKey);
            if (defaultDialog.ShowSelectionDialog() == 1)
            {
                id = defaultDialog.GetSelectedId();
                name = defaultDialog.GetSelectedName();
                title = defaultDialog.GetSelectedTitle();
                category = defaultDialog.GetSelectedCategory();
                amount = defaultDialog.GetGrossAmount();
                period = defaultDialog.GetSelectedPeriod();
                reference = defaultDialog.GetSelectedReference();
                owner = defaultDialog.GetSelectedOwner();
                status = defaultDialog.GetSelectedStatus();
                kind = defaultDialog.GetSelectedKind();
                balance = defaultDialog.GetBalance();
                result = 1;
            }
            else
            {
                result = -1;
            }
        }
        else if (mode.Equals(StringTable.Get(1114643462))
                 )
        {
            altDialog = new RecordSearchForm(false,
                          false,
                          true,
                          false,
                          false,
                          true,
                          ValueConverter.SearchScope.All,
                          string.Empty);
            altDialog.SetCaption(code);
            altDialog.SetFilterDefault(searchKey);
            if (altDialog.ShowSelectionDialog() == 1)
            {
                id = altDialog.GetSelectedId();
                name = altDialog.GetSelectedName();
                title = altDialog.GetSelectedTitle();
                category = altDialog.GetSelectedCategory();
                // In the alternate dialog amount comes from GetDepositAmount, matching the second
                // amount column read on the direct path for this mode.
                amount = altDialog.GetDepositAmount();
                period = altDialog.GetSelectedPeriod();
                reference = altDialog.GetSelectedReference();
                owner = altDialog.GetSelectedOwner();
                status = altDialog.GetSelectedStatus();
                kind = altDialog.GetSelectedKind();
                balance = altDialog.GetBalance();
                result = 1;
            }
            else
            {
                result = -1;
            }
        }
        table = null;
        return result;
    }
    /// <summary>
    /// Extends LoadItemByCodeWithFlag with region and source, using its own pair of queries chosen
    /// by alternate. The same split between alternate and mode applies, and the same three-way
    /// result is returned. The dialog branch for the alternate mode does not copy source, so it
    /// keeps the caller's value there.
    /// </summary>
    public int LoadItemExtendedByCode(string code, string mode, PictureEdit picture, LabelControl caption, ref string id, ref string name, ref string title, ref string category, ref decimal amount, ref string period, ref string reference, ref string region, ref string source, ref string owner, ref string status, ref string kind, ref decimal balance, bool alternate)
    {
        DataTable table;
        RecordSearchForm defaultDialog, altDialog;
        int result = -1;
        string sql = string.Empty;
        string imageColumns = StringTable.Get(1115309753);
        if (alternate
            )
        {
            sql = StringTable.Get(1115315511);
        }
        else
        {
            sql = StringTable.Get(1115314943);
        }
        if (AppSettings.ShowImages)
        {
            sql = string.Format(sql, imageColumns);
        }
        else
        {
            sql = string.Format(sql, string.Empty);
        }
        queryRunner.SetQuery(sql);
        queryRunner.AddParameter(StringTable.Get(1114928235), code.ToUpper());
        table = null;
        if (queryRunner.Execute(StringTable.Get(1114678444), ref table, true) > 0) return result;
        if (table.Rows.Count == 1
            )
        {
            if (AppSettings.ShowImages)
            {
                picture.Image = ValueConverter.ToImage(table.Rows[0][StringTable.Get(1114824817)]);
                if (picture.Image != null)
                {
                    caption.Text = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
                }
            }
            id = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663675)]);
            name = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663625)]);
            title = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
            category = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663655)]);
            if (mode.Equals(string.Empty)
                )
            {
                amount = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114770309)]);
            }
            else if (mode.Equals(StringTable.Get(1114643462))
                     )
            {
                amount = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114772238)]);
            }
            period = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769599)]);
            reference = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769580)]);
            region = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769789)]);
            // source is read from its own column and only on the single-row path; the query picked
            // by alternate must select it.
            source = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114772287)]);
            owner = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114682231)]);
            status = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114700248)]);
            kind = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663572)]);
            balance = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114773015)]);
            result = 0;
        }
        else if (mode.Equals(string.Empty)
                 )
        {
            defaultDialog = new RecordSearchForm(true,
                          true,
                          true,
                          true,
                          false,
                          true,
                          ValueConverter.SearchScope.All,
                          string.Empty);
            defaultDialog.SetCaption(code);
            defaultDialog.SetFilterDefault(searchKey);
            if (defaultDialog.ShowSelectionDialog() == 1)
            {
                id = defaultDialog.GetSelectedId();
                name = defaultDialog.GetSelectedName();
                title = defaultDialog.GetSelectedTitle();
                category = defaultDialog.GetSelectedCategory();
                amount = defaultDialog.GetGrossAmount();
                period = defaultDialog.GetSelectedPeriod();
                reference = defaultDialog.GetSelectedReference();
                region = defaultDialog.GetSelectedRegion();
                source = defaultDialog.GetSelectedSource();
                owner = defaultDialog.GetSelectedOwner();
                status = defaultDialog.GetSelectedStatus();
                kind = defaultDialog.GetSelectedKind();
                balance = defaultDialog.GetBalance();
                result = 1;
            }
            else
            {
                result = -1;
            }
        }
        else if (mode.Equals(StringTable.Get(1114643462))
                 )
        {
            altDialog = new RecordSearchForm(false,
                          false,
                          true,
                          false,
                          false,
                          true,
                          ValueConverter.SearchScope.All,
                          string.Empty);
            altDialog.SetCaption(code);
            altDialog.SetFilterDefault(searchKey);
            if (altDialog.ShowSelectionDialog() == 1)
            {
                id = altDialog.GetSelectedId();
                name = altDialog.GetSelectedName();
                title = altDialog.GetSelectedTitle();
                category = altDialog.GetSelectedCategory();
                amount = altDialog.GetDepositAmount();
                period = altDialog.GetSelectedPeriod();
                reference = altDialog.GetSelectedReference();
                region = altDialog.GetSelectedRegion();
                owner = altDialog.GetSelectedOwner();
                status = altDialog.GetSelectedStatus();
                kind = altDialog.GetSelectedKind();
                balance = altDialog.GetBalance();
                result = 1;
            }
            else
            {
                result = -1;
            }
        }
        table = null;
        return result;
    }
    /// <summary>
    /// Same as LoadItemExtendedByCode with its own pair of queries and currency added to every path
    /// that fills results.
    /// </summary>
    public int LoadItemExtendedByCodeOutput(string code, string mode, PictureEdit picture, LabelControl caption, ref string id, ref string name, ref string title, ref string category, ref decimal amount, ref string period, ref string reference, ref string region, ref string source, ref string owner, ref string status, ref string kind, ref decimal balance, ref string currency, bool alternate)
    {
        DataTable table;
        RecordSearchForm defaultDialog, altDialog;
        int result = -1;
        string sql = string.Empty;
        string imageColumns = StringTable.Get(1115309753);
        if (alternate
            )
        {
            sql = StringTable.Get(1115315104);
        }
        else
        {
            sql = StringTable.Get(1115314543);
        }
        if (AppSettings.ShowImages)
        {
            sql = string.Format(sql, imageColumns);
        }
        else
        {
            sql = string.Format(sql, string.Empty);
        }
        queryRunner.SetQuery(sql);
        queryRunner.AddParameter(StringTable.Get(1114928235), code.ToUpper());
        table = null;
        if (queryRunner.Execute(StringTable.Get(1114678444), ref table, true) > 0) return result;
        if (table.Rows.Count == 1
            )
        {
            if (AppSettings.ShowImages)
            {
                picture.Image = ValueConverter.ToImage(table.Rows[0][StringTable.Get(1114824817)]);
                if (picture.Image != null)
                {
                    caption.Text = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
                }
            }
            id = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663675)]);
            name = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663625)]);
            title = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
            category = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663655)]);
            if (mode.Equals(string.Empty)
                )
            {
                amount = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114770309)]);
            }
            else if (mode.Equals(StringTable.Get(1114643462))
                     )
            {
                amount = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114772238)]);
            }
            period = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769599)]);
            reference = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769580)]);
            region = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769789)]);
            source = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114772287)]);
            owner = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114682231)]);
            status = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114700248)]);
            kind = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663572)]);
            balance = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114773015)]);
            currency = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114773093)]);
            result = 0;
        }
        else if (mode.Equals(string.Empty)
                 )
        {
            defaultDialog = new RecordSearchForm(true,
                          true,
                          true,
                          true,
                          false,
                          true,
                          ValueConverter.SearchScope.All,
                          string.Empty);
            defaultDialog.SetCaption(code);
            defaultDialog.SetFilterDefault(searchKey);
            if (defaultDialog.ShowSelectionDialog() == 1)
            {
                id = defaultDialog.GetSelectedId();
                name = defaultDialog.GetSelectedName();
                title = defaultDialog.GetSelectedTitle();
                category = defaultDialog.GetSelectedCategory();
                amount = defaultDialog.GetGrossAmount();
                period = defaultDialog.GetSelectedPeriod();
                reference = defaultDialog.GetSelectedReference();
                region = defaultDialog.GetSelectedRegion();
                source = defaultDialog.GetSelectedSource();
                owner = defaultDialog.GetSelectedOwner();
                status = defaultDialog.GetSelectedStatus();
                kind = defaultDialog.GetSelectedKind();
                balance = defaultDialog.GetBalance();
                currency = defaultDialog.GetSelectedCurrency();
                result = 1;
            }
            else
            {
                result = -1;
            }
        }
        else if (mode.Equals(StringTable.Get(1114643462))
                 )
        {
            altDialog = new RecordSearchForm(false,
                          false,
                          true,
                          false,
                          false,
                          true,
                          ValueConverter.SearchScope.All,
                          string.Empty);
            altDialog.SetCaption(code);
            altDialog.SetFilterDefault(searchKey);
            if (altDialog.ShowSelectionDialog() == 1)
            {
                id = altDialog.GetSelectedId();
                name = altDialog.GetSelectedName();
                title = altDialog.GetSelectedTitle();
                category = altDialog.GetSelectedCategory();
                amount = altDialog.GetDepositAmount();
                period = altDialog.GetSelectedPeriod();
                reference = altDialog.GetSelectedReference();
                region = altDialog.GetSelectedRegion();
                owner = altDialog.GetSelectedOwner();
                status = altDialog.GetSelectedStatus();
                kind = altDialog.GetSelectedKind();
                balance = altDialog.GetBalance();
                currency = altDialog.GetSelectedCurrency();
                result = 1;
            }
            else
            {
                result = -1;
            }
        }
        table = null;
        return result;
    }
    #region ValidateElements Toma de dimensiones

    /// <summary>
    /// Returns 0 when a row is found, and -1 when no row matches or the query fails.
    /// </summary>
    public int LookupPriceByCode(string code, ref string title, ref string category, ref decimal amount, ref string period, ref string owner)
    {
        DataTable table;
        int result = -1;
        string sql = string.Empty;
        // Format with an empty string only removes the placeholder; this lookup never adds image
        // columns. The code is bound as given and the first of any rows is used.
        sql = StringTable.Get(1115317960);
        sql = string.Format(sql, string.Empty);
        result = -1;
        queryRunner.SetQuery(sql);
        queryRunner.AddParameter(StringTable.Get(1114773181), code);
        table = null;
        // A positive Execute result leaves every ref argument untouched and returns -1.
        if (queryRunner.Execute(StringTable.Get(1114678444), ref table, true) > 0) return result;

        if (table.Rows.Count > 0
            )
        {
            title = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
            category = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663655)]);
            amount = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114770309)]);
            period = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769599)]);
            owner = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114682231)]);
            result = 0;
        }
        table = null;
        return result;
    }
    /// <summary>
    /// Like LookupPriceByCode, it returns 0 only when a row is found, and also filters by key and
    /// returns the region. No dialog is ever shown.
    /// </summary>
    public int LookupItemByCodeAndName(string code, string key, ref string title, ref string category, ref decimal amount, ref string period, ref string owner, ref string region)
    {
        DataTable table;
        int result = -1;
        string sql = string.Empty;
        sql = StringTable.Get(1115318094);
        sql = string.Format(sql, string.Empty);
        result = -1;
        queryRunner.SetQuery(sql);
        queryRunner.AddParameter(StringTable.Get(1114773181), code);
        // key is bound unchanged under its own parameter name beside the code; neither value is
        // upper-cased here.
        queryRunner.AddParameter(StringTable.Get(1114667169), key);
        table = null;
        if (queryRunner.Execute(StringTable.Get(1114678444), ref table, true) > 0) return result;

        if (table.Rows.Count > 0
            )
        {
            title = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
            category = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663655)]);
            amount = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114770309)]);
            period = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769599)]);
            owner = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114682231)]);
            // region is read from the same column name used by the lookups that return a region
            // above.
            region = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769789)]);
            result = 0;
        }
        table = null;
        return result;
    }
    #endregion

    #region OGIND config

    /// <summary>
    /// A full lookup by code as given: when any rows exist, the first fills twelve fields,
    /// including description, status, kind, note and tag, and 0 is returned. Zero rows open a
    /// dialog with all six leading flags true. The dialog path fills id through description only,
    /// leaving status, kind, note and tag as the caller passed them.
    /// </summary>
    public int LookupItemFull(string code, ref string id, ref string name, ref string title, ref string category, ref decimal amount, ref string period, ref string owner, ref string description, ref string status, ref string kind, ref string note, ref string tag)
    {
        DataTable table;
        int result = -1;
        queryRunner.SetQuery(StringTable.Get(1115317328));
        // Unlike most lookups, the code is not upper-cased here, so matching depends on how the
        // query compares text.
        queryRunner.AddParameter(StringTable.Get(1114928235), code);
        table = null;
        if (queryRunner.Execute(StringTable.Get(1114678444), ref table, true) > 0) return result;

        if (table.Rows.Count > 0
            )
        {
            id = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663675)]);
            name = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663625)]);
            title = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
            category = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663655)]);
            amount = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114770309)]);
            period = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769599)]);
            owner = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114682231)]);
            description = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114680024)]);
            status = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114676363)]);
            kind = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663320)]);
            note = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663316)]);
            tag = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114735428)]);
            result = 0;
        }
        else
        {
            RecordSearchForm dialog = new RecordSearchForm(true,
                             true,
                             true,
                             true,
                             true,
                             true,
                             ValueConverter.SearchScope.All,
                             string.Empty);
            dialog.SetCaption(code);
            dialog.SetFilterDefault(searchKey);
            if (dialog.ShowSelectionDialog() == 1)
            {
                id = dialog.GetSelectedId();
                name = dialog.GetSelectedName();
                title = dialog.GetSelectedTitle();
                category = dialog.GetSelectedCategory();
                amount = dialog.GetGrossAmount();
                period = dialog.GetSelectedPeriod();
                owner = dialog.GetSelectedOwner();
                description = dialog.GetSelectedDescription();
                result = 1;
            }
            else
            {
                result = -1;
            }
        }
        table = null;
        return result;
    }
    /// <summary>
    /// Same as LookupItemFull over its own query; its dialog path also copies status, kind, note
    /// and tag, so all twelve fields are filled on both paths.
    /// </summary>
    public int LookupItemFullSummary(string code, ref string id, ref string name, ref string title, ref string category, ref decimal amount, ref string period, ref string owner, ref string description, ref string status, ref string kind, ref string note, ref string tag)
    {
        DataTable table;
        int result = -1;
        queryRunner.SetQuery(StringTable.Get(1115317572));
        queryRunner.AddParameter(StringTable.Get(1114928235), code);
        table = null;
        if (queryRunner.Execute(StringTable.Get(1114678444), ref table, true) > 0) return result;

        if (table.Rows.Count > 0
            )
        {
            id = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663675)]);
            name = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663625)]);
            title = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114645252)]);
            category = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663655)]);
            amount = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114770309)]);
            period = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114769599)]);
            owner = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114682231)]);
            description = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114680024)]);
            status = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114676363)]);
            kind = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663320)]);
            note = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114663316)]);
            tag = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114735428)]);
            result = 0;
        }
        else
        {
            RecordSearchForm dialog = new RecordSearchForm(true,
                             true,
                             true,
                             true,
                             true,
                             true,
                             ValueConverter.SearchScope.All,
                             string.Empty);
            dialog.SetCaption(code);
            dialog.SetFilterDefault(searchKey);
            // Only a result of 1 fills the fields; any other value from the dialog gives -1 with
            // every ref argument unchanged.
            if (dialog.ShowSelectionDialog() == 1)
            {
                id = dialog.GetSelectedId();
                name = dialog.GetSelectedName();
                title = dialog.GetSelectedTitle();
                category = dialog.GetSelectedCategory();
                amount = dialog.GetGrossAmount();
                period = dialog.GetSelectedPeriod();
                owner = dialog.GetSelectedOwner();
                status = dialog.GetSelectedStatus();
                kind = dialog.GetSelectedKind();
                note = dialog.GetSelectedNote();
                tag = dialog.GetSelectedTag();
                description = dialog.GetSelectedDescription();
                result = 1;
            }
            else
            {
                result = -1;
            }
        }
        table = null;
        return result;
    }

    #endregion
}
