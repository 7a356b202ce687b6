/*
 * Fills DevExpress combo boxes, grid editors and radio groups with texts from StringTable,
 * translates values between stored codes, shown choices and labels for several option sets, and
 * does small discount, rounding and percentage sums. The fill methods read AppSettings (posting
 * mode, license level, report scope) to decide which entries appear. The Map methods mostly come
 * in pairs that translate in opposite directions, and the lists the fill methods build are inputs
 * their Map methods recognize: FillComboWithCodes lists the texts that MapRadioValue accepts and
 * MapRadioToCode returns. The AddTranslated methods run a Map method over the rows of a DataTable
 * into a new column, and the Remove methods count matching rows and call ValueConverter.RemoveRow
 * that many times. Apart from the public fields, nothing is kept between calls, and texts are
 * fetched from StringTable at each call.
 */
using DevExpress.XtraEditors;
using System;
using System.Data;
using System.Windows.Forms;

/// <summary>
/// Although not declared static, the class has only static members, so callers use it through the
/// type name.
/// </summary>
internal sealed class UiHelper
{
    /// <summary>
    /// Each text is read from StringTable once, when the class's static fields are initialized, so
    /// a later change in StringTable does not reach these fields; they are public and writable, so
    /// any code may replace a value. Two fields built from the same key hold equal text, as
    /// LocalizedText06 and LocalizedText08 do.
    /// </summary>
    public static string LocalizedText01 = StringTable.Get(1115321874);
    public static string LocalizedText02 = StringTable.Get(1115321902);
    public static string LocalizedText03 = StringTable.Get(1115322039);
    public static string LocalizedText04 = StringTable.Get(1115322329);
    public static string LocalizedText05 = StringTable.Get(1115322296);
    public static string LocalizedText06 = StringTable.Get(1115321446);
    public static string LocalizedText07 = StringTable.Get(1115321589);
    public static string LocalizedText08 = StringTable.Get(1115321446);
    public static string LocalizedText09 = StringTable.Get(1115321609);
    public static string LocalizedText10 = StringTable.Get(1115321839);
    public static string LocalizedText11 = StringTable.Get(1115320903);
    public static string LocalizedText12 = StringTable.Get(1115320852);
    public static string LocalizedText13 = StringTable.Get(1115321032);
    public static string LocalizedText14 = StringTable.Get(1115321180);
    public static string LocalizedText15 = StringTable.Get(1115321144);
    public static string LocalizedText16 = StringTable.Get(1115321318);
    /// <summary>
    /// EmptyText is the only field in this block not taken from StringTable; it holds string.Empty.
    /// </summary>
    public static string EmptyText = string.Empty;
    public static string LocalizedText17 = StringTable.Get(1115320394);
    public static string LocalizedText18 = StringTable.Get(1115320427);
    public static string LocalizedText19 = StringTable.Get(1115320322);
    public static string LocalizedText20 = StringTable.Get(1115320554);
    public static string LocalizedText21 = StringTable.Get(1115320641);
    public static string LocalizedText22 = StringTable.Get(1115320777);
    /// <summary>
    /// LocalizedText22 and LocalizedText23 share a key, as do LocalizedText33 with LocalizedText34
    /// and LocalizedText35 with LocalizedText61, so each pair holds the same text.
    /// </summary>
    public static string LocalizedText23 = StringTable.Get(1115320777);
    public static string LocalizedText24 = StringTable.Get(1115323997);
    public static string LocalizedText25 = StringTable.Get(1115324121);
    public static string LocalizedText26 = StringTable.Get(1115324077);
    public static string LocalizedText27 = StringTable.Get(1115324160);
    public static string LocalizedText28 = StringTable.Get(1115324352);
    public static string LocalizedText29 = StringTable.Get(1115324344);
    public static string LocalizedText30 = StringTable.Get(1115323478);
    public static string LocalizedText31 = StringTable.Get(1115323493);
    public static string LocalizedText32 = StringTable.Get(1115323445);
    public static string LocalizedText33 = StringTable.Get(1115323526);
    public static string LocalizedText34 = StringTable.Get(1115323526);
    public static string LocalizedText35 = StringTable.Get(1115323693);
    public static string LocalizedText36 = StringTable.Get(1115323777);
    public static string LocalizedText37 = StringTable.Get(1115322908);
    public static string LocalizedText38 = StringTable.Get(1115323124);
    public static string LocalizedText39 = StringTable.Get(1115323011);
    public static string LocalizedText40 = StringTable.Get(1115323262);
    public static string LocalizedText41 = StringTable.Get(1115323191);
    public static string LocalizedText42 = StringTable.Get(1115323320);
    public static string LocalizedText43 = StringTable.Get(1115322383);
    public static string LocalizedText44 = StringTable.Get(1115322598);
    public static string LocalizedText45 = StringTable.Get(1115322750);
    public static string LocalizedText46 = StringTable.Get(1115322875);
    public static string LocalizedText47 = StringTable.Get(1115391564);
    public static string LocalizedText48 = StringTable.Get(1115391710);
    public static string LocalizedText49 = StringTable.Get(1115391656);
    public static string LocalizedText50 = StringTable.Get(1115391798);
    public static string LocalizedText51 = StringTable.Get(1115391977);
    public static string LocalizedText52 = StringTable.Get(1115391065);
    public static string LocalizedText53 = StringTable.Get(1115390985);
    public static string LocalizedText54 = StringTable.Get(1115391224);
    public static string LocalizedText55 = StringTable.Get(1115391160);
    public static string LocalizedText56 = StringTable.Get(1115391343);
    public static string LocalizedText57 = StringTable.Get(1115391292);
    public static string LocalizedText58 = StringTable.Get(1115391424);
    public static string LocalizedText59 = StringTable.Get(1115391365);
    public static string LocalizedText60 = StringTable.Get(1115390542);
    public static string LocalizedText61 = StringTable.Get(1115323693);
    public static string LocalizedText62 = StringTable.Get(1115390466);
    public static string LocalizedText63 = StringTable.Get(1115390627);

    /// <summary>
    /// Readable names some windows use for the same texts. Each holds the key that a near-copy
    /// window uses at the same place (EntryEditorForm2 beside TransactionEntryForm: number, date,
    /// grid, description and button hints; EntryEditorForm's number box beside the number boxes of
    /// the entry windows).
    /// </summary>
    public static string AuditStatus = StringTable.Get(1115320554);
    public static string RefreshStatus = StringTable.Get(1115320641);
    public static string PreviewOffStatus = StringTable.Get(1115323445);
    public static string PrintStatus = StringTable.Get(1115323262);
    public static string ToolStatus = StringTable.Get(1115391798);
    /// <summary>
    /// HintCode and AuditStatus are built from the same key as LocalizedText20, so all three hold
    /// the same text.
    /// </summary>
    public static string HintCode = StringTable.Get(1115320554);

    // The keys of these texts are not in the sources (no window uses a text at the same place),
    // so they stay null until the key is known.
    public static string HintType;
    public static string ContextName;
    public static string CurrentScreen;
    public static string CurrentScreenName;
    public static string QuantityRequiredText;

    /// <summary>
    /// Returns true when date falls on or after the first day of the period set by
    /// AppSettings.PeriodYear and AppSettings.PeriodMonth; otherwise returns false with message set
    /// to the formatted error text, shown in a stop-icon box only when showMessage is true. On
    /// success message is the empty string.
    /// </summary>
    public static bool ValidateStartDate(DateTime date, bool showMessage, out string message)
    {
        bool isValid = false;
        message = string.Empty;
        // The period start is midnight on day 1, so any time of day on the first passes. new
        // DateTime throws ArgumentOutOfRangeException if PeriodMonth is outside 1 to 12 or
        // PeriodYear outside 1 to 9999, and that exception reaches the caller.
        DateTime periodStart = new DateTime(AppSettings.PeriodYear, AppSettings.PeriodMonth, 1);
        if (date >= periodStart)
        {
            isValid = true;
        }
        else
        {
            string text = StringTable.Get(1115390769);
            // The table text is used as a composite format string whose first slot receives the
            // period start, itself formatted with another table text; string.Format throws
            // FormatException if the text refers to a slot above 0.
            text = string.Format(text, periodStart.ToString(StringTable.Get(1115077237)));
            message = text;
            if (showMessage)
            {
                MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            isValid = false;
        }
        return isValid;
    }
    
    /// <summary>
    /// Same rule as ValidateStartDate against the same period start, with a different message key;
    /// the returned bool depends only on date and the period settings, never on showMessage.
    /// </summary>
    public static bool ValidateEndDate(DateTime date, bool showMessage, out string message)
    {
        bool isValid = false;
        message = string.Empty;
        DateTime periodStart = new DateTime(AppSettings.PeriodYear, AppSettings.PeriodMonth, 1);
        if (date >= periodStart)
        {
            isValid = true;
        }
        else
        {
            string text = StringTable.Get(1115390877);
            text = string.Format(text, periodStart.ToString(StringTable.Get(1115077237)));
            message = text;
            if (showMessage)
            {
                MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            isValid = false;
        }
        return isValid;
    }
    
    /// <summary>
    /// Clears the list, adds two fixed texts and selects the first, so the editor starts on the
    /// first entry whatever value it held before.
    /// </summary>
    public static void FillYesNoChoices(ComboBoxEdit combo)
    {
        combo.Properties.Items.Clear();
        combo.Properties.Items.Add(StringTable.Get(1115135530));
        combo.Properties.Items.Add(StringTable.Get(1115390067));
        combo.EditValue = StringTable.Get(1115135530);
    }
    
    /// <summary>
    /// Under the Standard posting mode the list gets two texts with the first selected; under
    /// Simple it gets one, selected. For any other mode only the Clear runs, so the list is empty
    /// and EditValue keeps whatever it held.
    /// </summary>
    public static void FillModeChoices(ComboBoxEdit combo)
    {
        combo.Properties.Items.Clear();
        if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Standard)
        {
            combo.Properties.Items.Add(StringTable.Get(1114755820));
            combo.Properties.Items.Add(StringTable.Get(1114922751));
            combo.EditValue = StringTable.Get(1114755820);
        }
        else
        {
            if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Simple)
            {
                combo.Properties.Items.Add(StringTable.Get(1114755815));
                combo.EditValue = StringTable.Get(1114755815);
            }
        }
    }
    
    /// <summary>
    /// Grid-editor form of FillModeChoices with the same entries per posting mode; it selects
    /// nothing.
    /// </summary>
    public static void FillModeRepositoryChoices(DevExpress.XtraEditors.Repository.RepositoryItemComboBox combo)
    {
        // HideTextEditor turns off typing, so a cell can only take one of the listed items.
        combo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        combo.Items.Clear();
        if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Standard)
        {
            combo.Items.Add(StringTable.Get(1114755820));
            combo.Items.Add(StringTable.Get(1114922751));
        }
        else
        {
            if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Simple)
            {
                combo.Items.Add(StringTable.Get(1114755815));
            }
        }
    }
    
    /// <summary>
    /// Adds targetColumn and fills it, row by row, with MapModeToSetting of the sourceColumn text.
    /// Columns.Add(string) makes a string column and throws DuplicateNameException if the name
    /// already exists, so one call per table; a null table is skipped and a table with no rows just
    /// gains an empty column.
    /// </summary>
    public static void AddTranslatedColumn(DataTable table, string sourceColumn, string targetColumn)
    {
        if (table == null)
        {
            return;
        }
        table.Columns.Add(targetColumn);
        foreach (DataRow row in table.Rows)
        {
            row[targetColumn] = MapModeToSetting(ValueConverter.ToText(row[sourceColumn]));
        }
    }
    
    /// <summary>
    /// Turns a stored code into the choice text FillModeChoices lists; each of the three known
    /// codes has its own choice, and any other input, null or empty included, gives the first
    /// choice. MapCodeToChoice gives the same result for every input.
    /// </summary>
    public static string MapModeToSetting(string value)
    {
        string result = string.Empty;
        if (value == StringTable.Get(1114680445))
        {
            result = StringTable.Get(1114755820);
        }
        else if (value == StringTable.Get(1114674242))
        {
            result = StringTable.Get(1114922751);
        }
        else if (value == StringTable.Get(1114674298))
        {
            result = StringTable.Get(1114755815);
        }
        else
        {
            result = StringTable.Get(1114755820);
        }
        return result;
    }
    
    /// <summary>
    /// Returns the input unchanged when it is one of the three choice texts and the first choice
    /// otherwise, so an unknown or null value becomes the default choice before it is shown.
    /// </summary>
    public static string MapSettingToChoice(string value)
    {
        string result = string.Empty;
        if (value == StringTable.Get(1114755820))
        {
            result = StringTable.Get(1114755820);
        }
        else if (value == StringTable.Get(1114922751))
        {
            result = StringTable.Get(1114922751);
        }
        else if (value == StringTable.Get(1114755815))
        {
            result = StringTable.Get(1114755815);
        }
        else
        {
            result = StringTable.Get(1114755820);
        }
        return result;
    }
    
    /// <summary>
    /// Reverse of MapModeToSetting: choice text to stored code, with unknown text falling back to
    /// the first code. MapChoiceToCode(MapModeToSetting(code)) gives back code for each of the
    /// three known codes and the first code for anything else.
    /// </summary>
    public static string MapChoiceToCode(string value)
    {
        string result = string.Empty;
        if (value == StringTable.Get(1114755820))
        {
            result = StringTable.Get(1114680445);
        }
        else if (value == StringTable.Get(1114922751))
        {
            result = StringTable.Get(1114674242);
        }
        else if (value == StringTable.Get(1114755815))
        {
            result = StringTable.Get(1114674298);
        }
        else
        {
            result = StringTable.Get(1114680445);
        }
        return result;
    }
    
    /// <summary>
    /// Same three pairs and the same fallback as MapChoiceToCode, so both return the same code for
    /// every input.
    /// </summary>
    public static string MapChoiceToCodeAlt(string value)
    {
        string result = string.Empty;
        if (value == StringTable.Get(1114755820))
        {
            result = StringTable.Get(1114680445);
        }
        else if (value == StringTable.Get(1114922751))
        {
            result = StringTable.Get(1114674242);
        }
        else if (value == StringTable.Get(1114755815))
        {
            result = StringTable.Get(1114674298);
        }
        else
        {
            result = StringTable.Get(1114680445);
        }
        return result;
    }
    
    /// <summary>
    /// Code to choice text with the first choice as fallback, the same mapping as MapModeToSetting.
    /// </summary>
    public static string MapCodeToChoice(string value)
    {
        string result = string.Empty;
        if (value == StringTable.Get(1114680445))
        {
            result = StringTable.Get(1114755820);
        }
        else if (value == StringTable.Get(1114674242))
        {
            result = StringTable.Get(1114922751);
        }
        else if (value == StringTable.Get(1114674298))
        {
            result = StringTable.Get(1114755815);
        }
        else
        {
            result = StringTable.Get(1114755820);
        }
        return result;
    }
    
    /// <summary>
    /// Scans every row and returns the value-column text of the last row whose key-column text
    /// equals key exactly (case-sensitive); with no match, or no rows, it returns the empty string.
    /// The table must not be null, since its Rows are read directly.
    /// </summary>
    public static string LookupColumnValue(DataTable table, string key)
    {
        string result = string.Empty;
        foreach (DataRow row in table.Rows)
        {
            if (ValueConverter.ToText(row[StringTable.Get(1115390050)]).Equals(key))
            {
                result = ValueConverter.ToText(row[StringTable.Get(1114682345)]);
            }
        }
        return result;
    }
    
    /// <summary>
    /// Two category texts give two entries plus a third for Enterprise, a third category gives only
    /// the two entries, and two more categories give the third entry for Enterprise or
    /// Professional. Every filled case selects the first entry; an unknown category leaves the list
    /// empty and EditValue unchanged.
    /// </summary>
    public static void FillByCategory(ComboBoxEdit combo, string category)
    {
        combo.Properties.Items.Clear();
        if ((category == StringTable.Get(1115017981)) || (category == StringTable.Get(1115017954)))
        {
            combo.Properties.Items.Add(StringTable.Get(1115077417));
            combo.Properties.Items.Add(StringTable.Get(1114679437));
            if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Enterprise)
            {
                combo.Properties.Items.Add(StringTable.Get(1115077510));
            }
            combo.EditValue = StringTable.Get(1115077417);
        }
        else if (category == StringTable.Get(1115017960))
        {
            combo.Properties.Items.Add(StringTable.Get(1115077417));
            combo.Properties.Items.Add(StringTable.Get(1114679437));
            combo.EditValue = StringTable.Get(1115077417);
        }
        else if ((category == StringTable.Get(1114913686)) || (category == StringTable.Get(1114913729)))
        {
            combo.Properties.Items.Add(StringTable.Get(1115077417));
            combo.Properties.Items.Add(StringTable.Get(1114679437));
            if ((AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Enterprise) || (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Professional))
            {
                combo.Properties.Items.Add(StringTable.Get(1115077510));
            }
            combo.EditValue = StringTable.Get(1115077417);
        }
    }
    
    /// <summary>
    /// Only the two category texts of FillByCategory's first branch fill this list, with two
    /// entries and the first selected; any other kind leaves it empty. The order differs from
    /// FillByCategory: the entry that comes first there is second here.
    /// </summary>
    public static void FillByKind(ComboBoxEdit combo, string kind)
    {
        combo.Properties.Items.Clear();
        if ((kind == StringTable.Get(1115017981)) || (kind == StringTable.Get(1115017954)))
        {
            combo.Properties.Items.Add(StringTable.Get(1115389983));
            combo.Properties.Items.Add(StringTable.Get(1115077417));
            combo.EditValue = StringTable.Get(1115389983);
        }
    }
    
    /// <summary>
    /// Reads the code column of the first row only, adds a new column and puts MapOptionLabel of
    /// that code in row 0; other rows hold DBNull in the new column. A null or empty table returns
    /// before any column is added, and a second call on the same table throws
    /// DuplicateNameException.
    /// </summary>
    public static void AddTranslatedFirstRowColumn(DataTable table)
    {
        if (table == null || table.Rows.Count == 0)
        {
            return;
        }
        string code = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114915965)]);
        table.Columns.Add(StringTable.Get(1115389965));
        table.Rows[0][StringTable.Get(1115389965)] = MapOptionLabel(code);
    }
    
    /// <summary>
    /// Turns each entry that FillByCategory and FillByKind can list into its stored code; one text
    /// maps to itself, and an unknown text gives the empty string rather than a default.
    /// </summary>
    public static string MapOptionCode(string value)
    {
        string result = string.Empty;
        if (value == StringTable.Get(1115077417))
        {
            result = StringTable.Get(1114915949);
        }
        else if (value == StringTable.Get(1114686325))
        {
            result = StringTable.Get(1115389996);
        }
        else if (value == StringTable.Get(1114679437))
        {
            result = StringTable.Get(1115389989);
        }
        else if (value == StringTable.Get(1115390003))
        {
            result = StringTable.Get(1115390003);
        }
        else if (value == StringTable.Get(1115389983))
        {
            result = StringTable.Get(1115390160);
        }
        else if (value == StringTable.Get(1115077510))
        {
            result = StringTable.Get(1115017885);
        }
        return result;
    }
    
    /// <summary>
    /// Reverse of MapOptionCode for its codes, so the code given for the first FillByCategory entry
    /// comes back here as that entry. Two further inputs, keys 1115390153 and 1115390146, are keys
    /// MapOptionCode does not use; the first maps to a separate text and the second to itself.
    /// Unknown input gives the empty string.
    /// </summary>
    public static string MapOptionLabel(string value)
    {
        string result = string.Empty;
        if (value == StringTable.Get(1114915949))
        {
            result = StringTable.Get(1115077417);
        }
        else if (value == StringTable.Get(1115389996))
        {
            result = StringTable.Get(1114686325);
        }
        else if (value == StringTable.Get(1115390153))
        {
            result = StringTable.Get(1114965533);
        }
        else if (value == StringTable.Get(1115390146))
        {
            result = StringTable.Get(1115390146);
        }
        else if (value == StringTable.Get(1115390003))
        {
            result = StringTable.Get(1115390003);
        }
        else if (value == StringTable.Get(1115389989))
        {
            result = StringTable.Get(1114679437);
        }
        else if (value == StringTable.Get(1115390160))
        {
            result = StringTable.Get(1115389983);
        }
        else if (value == StringTable.Get(1115017885))
        {
            result = StringTable.Get(1115077510);
        }
        return result;
    }
    
    /// <summary>
    /// Fills two fixed entries and selects the first. Both entries, and the two from
    /// FillFixedPairAlt, are among the texts MapLevel turns into codes.
    /// </summary>
    public static void FillFixedPair(ComboBoxEdit combo)
    {
        combo.Properties.Items.Clear();
        combo.Properties.Items.Add(StringTable.Get(1114692665));
        combo.Properties.Items.Add(StringTable.Get(1114777200));
        combo.EditValue = StringTable.Get(1114692665);
    }
    
    /// <summary>
    /// Same pattern as FillFixedPair with a second pair of texts.
    /// </summary>
    public static void FillFixedPairAlt(ComboBoxEdit combo)
    {
        combo.Properties.Items.Clear();
        combo.Properties.Items.Add(StringTable.Get(1114643557));
        combo.Properties.Items.Add(StringTable.Get(1115019229));
        combo.EditValue = StringTable.Get(1114643557);
    }
    
    /// <summary>
    /// Counts rows whose text in a fixed column equals value exactly, then calls
    /// ValueConverter.RemoveRow with that column and value once per counted row. The count is fixed
    /// before any call, so whatever RemoveRow does to the table cannot change how many calls are
    /// made; a null table returns at once and zero matches makes no call.
    /// </summary>
    public static void RemoveMatchingRows(DataTable table, string value)
    {
        if (table == null)
        {
            return;
        }
        int matchCount = 0;
        for (var i = 0; i < table.Rows.Count; i++)
        {
            if (ValueConverter.ToText(table.Rows[i][StringTable.Get(1115390203)]).Equals(value))
            {
                matchCount++;
            }
        }
        for (var j = 0; j < matchCount; j++)
        {
            ValueConverter.RemoveRow(table, StringTable.Get(1115390203), value);
        }
    }
    
    /// <summary>
    /// Same count-then-remove steps as RemoveMatchingRows, on the code column that
    /// ApplyConfirmedRows and ReadAmountAndLabel also read.
    /// </summary>
    public static void RemoveRowsMatchingCode(DataTable table, string value)
    {
        if (table == null)
        {
            return;
        }
        int matchCount = 0;
        for (var i = 0; i < table.Rows.Count; i++)
        {
            if (ValueConverter.ToText(table.Rows[i][StringTable.Get(1114679833)]).Equals(value))
            {
                matchCount++;
            }
        }
        for (var j = 0; j < matchCount; j++)
        {
            ValueConverter.RemoveRow(table, StringTable.Get(1114679833), value);
        }
    }
    
    /// <summary>
    /// General form of the two methods above with the column passed in; ApplyConfirmedRows uses it
    /// on its target table.
    /// </summary>
    public static void RemoveRowsMatchingColumn(DataTable table, string value, string column)
    {
        if (table == null)
        {
            return;
        }
        int matchCount = 0;
        for (var i = 0; i < table.Rows.Count; i++)
        {
            if (ValueConverter.ToText(table.Rows[i][column]).Equals(value))
            {
                matchCount++;
            }
        }
        for (var j = 0; j < matchCount; j++)
        {
            ValueConverter.RemoveRow(table, column, value);
        }
    }
    
    /// <summary>
    /// Lists four texts for a grid editor, typing disabled and nothing selected; these are the four
    /// inputs MapOptionA turns into codes.
    /// </summary>
    public static void FillRepositoryOptions(DevExpress.XtraEditors.Repository.RepositoryItemComboBox combo)
    {
        combo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        combo.Items.Clear();
        combo.Items.Add(StringTable.Get(1114736541));
        combo.Items.Add(StringTable.Get(1114663655));
        combo.Items.Add(StringTable.Get(1114698715));
        combo.Items.Add(StringTable.Get(1114770262));
    }
    
    /// <summary>
    /// Maps each of the four FillRepositoryOptions entries to its code; anything else gives the
    /// empty string. MapOptionAReverse undoes it for the four codes.
    /// </summary>
    public static string MapOptionA(string value)
    {
        string result = string.Empty;
        if (value == StringTable.Get(1114736541))
        {
            result = StringTable.Get(1114666542);
        }
        else if (value == StringTable.Get(1114663655))
        {
            result = StringTable.Get(1114674986);
        }
        else if (value == StringTable.Get(1114698715))
        {
            result = StringTable.Get(1114675074);
        }
        else if (value == StringTable.Get(1114770262))
        {
            result = StringTable.Get(1114675122);
        }
        return result;
    }
    
    /// <summary>
    /// Code back to the FillRepositoryOptions entry; an unknown or null code gives the empty
    /// string, so nothing from the list is shown for it.
    /// </summary>
    public static string MapOptionAReverse(string value)
    {
        string result = string.Empty;
        if (value == StringTable.Get(1114666542))
        {
            result = StringTable.Get(1114736541);
        }
        else if (value == StringTable.Get(1114674986))
        {
            result = StringTable.Get(1114663655);
        }
        else if (value == StringTable.Get(1114675074))
        {
            result = StringTable.Get(1114698715);
        }
        else if (value == StringTable.Get(1114675122))
        {
            result = StringTable.Get(1114770262);
        }
        return result;
    }
    
    /// <summary>
    /// Maps the entries of FillFixedPair and FillFixedPairAlt, plus one more text, to codes;
    /// unknown input gives the empty string. MapLevelReverse undoes it for those five codes, and
    /// MapCodeToName returns the same texts for the same five codes.
    /// </summary>
    public static string MapLevel(string value)
    {
        string result = string.Empty;
        if (value == StringTable.Get(1114692665))
        {
            result = StringTable.Get(1114677674);
        }
        else if (value == StringTable.Get(1114777200))
        {
            result = StringTable.Get(1114680924);
        }
        else if (value == StringTable.Get(1114643557))
        {
            result = StringTable.Get(1114680130);
        }
        else if (value == StringTable.Get(1115019229))
        {
            result = StringTable.Get(1114680945);
        }
        else if (value == StringTable.Get(1115018918))
        {
            result = StringTable.Get(1114680911);
        }
        return result;
    }
    
    public static string MapLevelReverse(string value)
    {
        string result = string.Empty;
        if (value == StringTable.Get(1114677674))
        {
            result = StringTable.Get(1114692665);
        }
        else if (value == StringTable.Get(1114680924))
        {
            result = StringTable.Get(1114777200);
        }
        else if (value == StringTable.Get(1114680130))
        {
            result = StringTable.Get(1114643557);
        }
        else if (value == StringTable.Get(1114680945))
        {
            result = StringTable.Get(1115019229);
        }
        else if (value == StringTable.Get(1114680911))
        {
            result = StringTable.Get(1115018918);
        }
        return result;
    }
    
    /// <summary>
    /// Rebuilds the group for the license level: two items come first, then Enterprise, Trial and
    /// Developer add four more, Professional adds three (all but the one keyed 1114675114), and
    /// Basic and Lite add only the item keyed 1114669486 and set Width to 360. Any other level
    /// keeps just the first two. Item values are codes also tested by MapRadioToCode and
    /// TryRoundUpAmount; descriptions are the shown texts.
    /// </summary>
    public static void FillRadioGroupForMode(DevExpress.XtraEditors.RadioGroup group)
    {
        // Clearing first keeps repeated calls from stacking duplicate items.
        group.Properties.Items.Clear();
        DevExpress.XtraEditors.Controls.RadioGroupItem item = new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.Get(1114680445), StringTable.Get(1114776758));
        group.Properties.Items.Add(item);
        item = new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.Get(1114674242), StringTable.Get(1114882619));
        group.Properties.Items.Add(item);
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Enterprise)
        {
            item = new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.Get(1114674298), StringTable.Get(1114643462));
            group.Properties.Items.Add(item);
            item = new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.Get(1114674290), StringTable.Get(1115390189));
            group.Properties.Items.Add(item);
            item = new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.Get(1114675114), StringTable.Get(1114689285));
            group.Properties.Items.Add(item);
            item = new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.Get(1114669486), StringTable.Get(1114639145));
            group.Properties.Items.Add(item);
        }
        else
        {
            if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Professional)
            {
                item = new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.Get(1114674298), StringTable.Get(1114643462));
                group.Properties.Items.Add(item);
                item = new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.Get(1114674290), StringTable.Get(1115390189));
                group.Properties.Items.Add(item);
                item = new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.Get(1114669486), StringTable.Get(1114639145));
                group.Properties.Items.Add(item);
            }
            else
            {
                if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Basic)
                {
                    item = new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.Get(1114669486), StringTable.Get(1114639145));
                    group.Properties.Items.Add(item);
                    // Width is set only for Basic and Lite, the levels that end with three items;
                    // the other levels keep whatever width the control already had.
                    group.Width = 360;
                }
                else
                {
                    if ((AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Trial) || (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Developer))
                    {
                        item = new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.Get(1114674298), StringTable.Get(1114643462));
                        group.Properties.Items.Add(item);
                        item = new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.Get(1114674290), StringTable.Get(1115390189));
                        group.Properties.Items.Add(item);
                        item = new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.Get(1114675114), StringTable.Get(1114689285));
                        group.Properties.Items.Add(item);
                        item = new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.Get(1114669486), StringTable.Get(1114639145));
                        group.Properties.Items.Add(item);
                    }
                    else
                    {
                        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Lite)
                        {
                            item = new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.Get(1114669486), StringTable.Get(1114639145));
                            group.Properties.Items.Add(item);
                            group.Width = 360;
                        }
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Like FillRadioGroupForMode with other descriptions and without the item keyed 1114669486:
    /// Enterprise, Trial and Developer get five items, Professional four, and Basic and Lite only
    /// the first two with Height set to 40. Any other level also gets the first two, with the
    /// height left as it was.
    /// </summary>
    public static void FillRadioGroupHeight(RadioGroup group)
    {
        group.Properties.Items.Clear();
        DevExpress.XtraEditors.Controls.RadioGroupItem item = new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.Get(1114680445), StringTable.Get(1114776739));
        group.Properties.Items.Add(item);
        item = new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.Get(1114674242), StringTable.Get(1114776856));
        group.Properties.Items.Add(item);
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Enterprise)
        {
            item = new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.Get(1114674298), StringTable.Get(1114776918));
            group.Properties.Items.Add(item);
            item = new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.Get(1114674290), StringTable.Get(1115390097));
            group.Properties.Items.Add(item);
            item = new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.Get(1114675114), StringTable.Get(1114776841));
            group.Properties.Items.Add(item);
        }
        else
        {
            if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Professional)
            {
                item = new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.Get(1114674298), StringTable.Get(1114776918));
                group.Properties.Items.Add(item);
                item = new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.Get(1114674290), StringTable.Get(1115390097));
                group.Properties.Items.Add(item);
            }
            else
            {
                if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Basic)
                {
                    group.Height = 40;
                }
                else
                {
                    if ((AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Trial) || (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Developer))
                    {
                        item = new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.Get(1114674298), StringTable.Get(1114776918));
                        group.Properties.Items.Add(item);
                        item = new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.Get(1114674290), StringTable.Get(1115390097));
                        group.Properties.Items.Add(item);
                        item = new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.Get(1114675114), StringTable.Get(1114776841));
                        group.Properties.Items.Add(item);
                    }
                    else
                    {
                        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Lite)
                        {
                            group.Height = 40;
                        }
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Turns one of the five texts FillComboWithCodes lists into its mode code; anything else, null
    /// included, gives the first code. MapRadioToCode is the reverse, so
    /// MapRadioValue(MapRadioToCode(x)) returns x for each of the five codes and the first code for
    /// anything else.
    /// </summary>
    public static string MapRadioValue(string value)
    {
        string result = string.Empty;
        if (value == StringTable.Get(1115390143))
        {
            result = StringTable.Get(1114680445);
        }
        else if (value == StringTable.Get(1115390121))
        {
            result = StringTable.Get(1114674242);
        }
        else if (value == StringTable.Get(1115390115))
        {
            result = StringTable.Get(1114674298);
        }
        else if (value == StringTable.Get(1114927652))
        {
            result = StringTable.Get(1114674290);
        }
        else if (value == StringTable.Get(1115390301))
        {
            result = StringTable.Get(1114675114);
        }
        else
        {
            result = StringTable.Get(1114680445);
        }
        return result;
    }
    
    /// <summary>
    /// Adds a column with a fixed table name and fills each row with MapRadioToCode of
    /// sourceColumn; AddTranslatedColumnNamed does the same under a caller-chosen name. A null
    /// table is skipped, and a second call on the same table throws DuplicateNameException.
    /// </summary>
    public static void AddTranslatedColumnDefault(DataTable table, string sourceColumn)
    {
        if (table == null)
        {
            return;
        }
        table.Columns.Add(StringTable.Get(1114794539));
        foreach (DataRow row in table.Rows)
        {
            row[StringTable.Get(1114794539)] = MapRadioToCode(ValueConverter.ToText(row[sourceColumn]));
        }
    }
    
    public static void AddTranslatedColumnNamed(DataTable table, string sourceColumn, string targetColumn)
    {
        if (table == null)
        {
            return;
        }
        table.Columns.Add(targetColumn);
        foreach (DataRow row in table.Rows)
        {
            row[targetColumn] = MapRadioToCode(ValueConverter.ToText(row[sourceColumn]));
        }
    }
    
    /// <summary>
    /// Mode code to one of the five FillComboWithCodes texts; unknown input gives the first text,
    /// so every result is an item that list offers.
    /// </summary>
    public static string MapRadioToCode(string value)
    {
        string result = string.Empty;
        if (value == StringTable.Get(1114680445))
        {
            result = StringTable.Get(1115390143);
        }
        else if (value == StringTable.Get(1114674242))
        {
            result = StringTable.Get(1115390121);
        }
        else if (value == StringTable.Get(1114674298))
        {
            result = StringTable.Get(1115390115);
        }
        else if (value == StringTable.Get(1114674290))
        {
            result = StringTable.Get(1114927652);
        }
        else if (value == StringTable.Get(1114675114))
        {
            result = StringTable.Get(1115390301);
        }
        else
        {
            result = StringTable.Get(1115390143);
        }
        return result;
    }
    
    /// <summary>
    /// Passes through any of the five FillComboWithCodes texts and replaces everything else with
    /// the first one; an empty cell value or null becomes the first text.
    /// </summary>
    public static string NormalizeRadioValue(string value)
    {
        string result = string.Empty;
        if (value == StringTable.Get(1115390143))
        {
            result = StringTable.Get(1115390143);
        }
        else if (value == StringTable.Get(1115390121))
        {
            result = StringTable.Get(1115390121);
        }
        else if (value == StringTable.Get(1115390115))
        {
            result = StringTable.Get(1115390115);
        }
        else if (value == StringTable.Get(1114927652))
        {
            result = StringTable.Get(1114927652);
        }
        else if (value == StringTable.Get(1115390301))
        {
            result = StringTable.Get(1115390301);
        }
        else
        {
            result = StringTable.Get(1115390143);
        }
        return result;
    }
    
    /// <summary>
    /// One-way lookup from codes to names, tried in order with the first match winning; an unknown
    /// code gives the empty string. MapNameToCode reverses many of these pairs but not all: the
    /// name given here for key 1115017960 is not an input there and comes back empty.
    /// </summary>
    public static string MapCodeToName(string value)
    {
        string result = string.Empty;
        if (value == StringTable.Get(1114677674))
        {
            result = StringTable.Get(1114692665);
        }
        else if (value == StringTable.Get(1114677667))
        {
            result = StringTable.Get(1115018354);
        }
        else if (value == StringTable.Get(1114680924))
        {
            result = StringTable.Get(1114777200);
        }
        else if (value == StringTable.Get(1114680917))
        {
            result = StringTable.Get(1115019205);
        }
        else if (value == StringTable.Get(1114680130))
        {
            result = StringTable.Get(1114643557);
        }
        else if (value == StringTable.Get(1114680081))
        {
            result = StringTable.Get(1115390420);
        }
        else if (value == StringTable.Get(1114679517))
        {
            result = StringTable.Get(1115018339);
        }
        else if (value == StringTable.Get(1114680945))
        {
            result = StringTable.Get(1115019229);
        }
        else if (value == StringTable.Get(1114679414))
        {
            result = StringTable.Get(1115390458);
        }
        else if (value == StringTable.Get(1114870927))
        {
            result = StringTable.Get(1115019234);
        }
        else if (value == StringTable.Get(1115017960))
        {
            result = StringTable.Get(1115390363);
        }
        else if (value == StringTable.Get(1114680292))
        {
            result = StringTable.Get(1115018260);
        }
        else if (value == StringTable.Get(1114680248))
        {
            result = StringTable.Get(1115018245);
        }
        else if (value == StringTable.Get(1114680221))
        {
            result = StringTable.Get(1115390393);
        }
        else if (value == StringTable.Get(1114925504))
        {
            result = StringTable.Get(1115390381);
        }
        else if (value == StringTable.Get(1114639127))
        {
            result = StringTable.Get(1114683892);
        }
        else if (value == StringTable.Get(1114680911))
        {
            result = StringTable.Get(1115018918);
        }
        else if (value == StringTable.Get(1114680952))
        {
            result = StringTable.Get(1115019094);
        }
        else if (value == StringTable.Get(1114870323))
        {
            result = StringTable.Get(1114865307);
        }
        else if (value == StringTable.Get(1115018068))
        {
            result = StringTable.Get(1115393626);
        }
        else if (value == StringTable.Get(1115018063))
        {
            result = StringTable.Get(1115393658);
        }
        else if (value == StringTable.Get(1115390280))
        {
            result = StringTable.Get(1115393637);
        }
        else if (value == StringTable.Get(1115336225))
        {
            result = StringTable.Get(1115393536);
        }
        else if (value == StringTable.Get(1115390278))
        {
            result = StringTable.Get(1115393577);
        }
        else if (value == StringTable.Get(1115390326))
        {
            result = StringTable.Get(1115393745);
        }
        else if (value == StringTable.Get(1115390311))
        {
            result = StringTable.Get(1115393791);
        }
        else if (value == StringTable.Get(1115390231))
        {
            result = StringTable.Get(1115393688);
        }
        else if (value == StringTable.Get(1115390215))
        {
            result = StringTable.Get(1115393664);
        }
        else if (value == StringTable.Get(1115390263))
        {
            result = StringTable.Get(1115393705);
        }
        else if (value == StringTable.Get(1114680228))
        {
            result = StringTable.Get(1115393876);
        }
        else if (value == StringTable.Get(1114679971))
        {
            result = StringTable.Get(1115393918);
        }
        else if (value == StringTable.Get(1114680111))
        {
            result = StringTable.Get(1115393894);
        }
        else if (value == StringTable.Get(1114913729))
        {
            result = StringTable.Get(1115393806);
        }
        else if (value == StringTable.Get(1114913686))
        {
            result = StringTable.Get(1115256085);
        }
        else if (value == StringTable.Get(1114679390))
        {
            result = StringTable.Get(1115019136);
        }
        else if (value == StringTable.Get(1114752252))
        {
            result = StringTable.Get(1115393847);
        }
        else if (value == StringTable.Get(1115390424))
        {
            result = StringTable.Get(1115394014);
        }
        return result;
    }
    
    /// <summary>
    /// Name to code for part of MapCodeToName's pairs; a name outside them gives the empty string,
    /// so MapNameToCode(MapCodeToName(code)) does not give back code for every code MapCodeToName
    /// knows.
    /// </summary>
    public static string MapNameToCode(string value)
    {
        string result = string.Empty;
        if (value == StringTable.Get(1114692665))
        {
            result = StringTable.Get(1114677674);
        }
        else if (value == StringTable.Get(1115018354))
        {
            result = StringTable.Get(1114677667);
        }
        else if (value == StringTable.Get(1114777200))
        {
            result = StringTable.Get(1114680924);
        }
        else if (value == StringTable.Get(1115019205))
        {
            result = StringTable.Get(1114680917);
        }
        else if (value == StringTable.Get(1114643557))
        {
            result = StringTable.Get(1114680130);
        }
        else if (value == StringTable.Get(1115390420))
        {
            result = StringTable.Get(1114680081);
        }
        else if (value == StringTable.Get(1115018339))
        {
            result = StringTable.Get(1114679517);
        }
        else if (value == StringTable.Get(1115019229))
        {
            result = StringTable.Get(1114680945);
        }
        else if (value == StringTable.Get(1115390458))
        {
            result = StringTable.Get(1114679414);
        }
        else if (value == StringTable.Get(1115019234))
        {
            result = StringTable.Get(1114870927);
        }
        else if (value == StringTable.Get(1115018260))
        {
            result = StringTable.Get(1114680292);
        }
        else if (value == StringTable.Get(1115018245))
        {
            result = StringTable.Get(1114680248);
        }
        else if (value == StringTable.Get(1115390393))
        {
            result = StringTable.Get(1114680221);
        }
        else if (value == StringTable.Get(1115390381))
        {
            result = StringTable.Get(1114925504);
        }
        else if (value == StringTable.Get(1114683892))
        {
            result = StringTable.Get(1114639127);
        }
        else if (value == StringTable.Get(1115018918))
        {
            result = StringTable.Get(1114680911);
        }
        else if (value == StringTable.Get(1115019094))
        {
            result = StringTable.Get(1114680952);
        }
        else if (value == StringTable.Get(1114865307))
        {
            result = StringTable.Get(1114870323);
        }
        else if (value == StringTable.Get(1115393626))
        {
            result = StringTable.Get(1115018068);
        }
        else if (value == StringTable.Get(1115393658))
        {
            result = StringTable.Get(1115018063);
        }
        else if (value == StringTable.Get(1115393637))
        {
            result = StringTable.Get(1115390280);
        }
        else if (value == StringTable.Get(1115393536))
        {
            result = StringTable.Get(1115336225);
        }
        else if (value == StringTable.Get(1115393577))
        {
            result = StringTable.Get(1115390278);
        }
        else if (value == StringTable.Get(1115393791))
        {
            result = StringTable.Get(1115390311);
        }
        else if (value == StringTable.Get(1115393688))
        {
            result = StringTable.Get(1115390231);
        }
        else if (value == StringTable.Get(1115393664))
        {
            result = StringTable.Get(1115390215);
        }
        else if (value == StringTable.Get(1115393705))
        {
            result = StringTable.Get(1115390263);
        }
        return result;
    }
    
    /// <summary>
    /// For a positive amount the primary box is shown and ticked and the secondary box is shown
    /// only if showSecondary, and left unticked; for zero or a negative amount both are hidden and
    /// unticked. Both controls must be non-null, since each branch sets both.
    /// </summary>
    public static void SetCheckBoxVisibility(decimal amount, CheckEdit primaryCheck, CheckEdit secondaryCheck, bool showSecondary)
    {
        if (amount > 0)
        {
            primaryCheck.Visible = true;
            if (showSecondary)
            {
                secondaryCheck.Visible = true;
            }
            else
            {
                secondaryCheck.Visible = false;
            }
            primaryCheck.Checked = true;
            secondaryCheck.Checked = false;
        }
        else
        {
            primaryCheck.Visible = false;
            secondaryCheck.Visible = false;
            primaryCheck.Checked = false;
            secondaryCheck.Checked = false;
        }
    }
    
    /// <summary>
    /// Applies discount1 to the unit price, multiplies by quantity, then takes discount2 to
    /// discount4 off the running total one after another, so the discounts compound rather than
    /// add. Example: quantity 2, price 100, discount1 10, discount2 5 gives (100 - 10) * 2 = 180,
    /// then 180 - 9 = 171, a total cut of 14.5% rather than 15%.
    /// </summary>
    public static decimal CalculateNetPrice(decimal quantity, decimal price, decimal discount1, decimal discount2, decimal discount3, decimal discount4)
    {
        decimal total = default(decimal);
        // discount1 always applies, so zero leaves the price as it is and a negative value raises
        // it; the later discounts apply only when above zero, so negative ones have no effect.
        total = ((price - ((discount1 / 100) * price)) * quantity);
        if (discount2 > 0)
        {
            total = (total - ((discount2 / 100) * total));
        }
        if (discount3 > 0)
        {
            total = (total - ((discount3 / 100) * total));
        }
        if (discount4 > 0)
        {
            total = (total - ((discount4 / 100) * total));
        }
        // Math.Round on decimal sends midpoints to the even digit: with PriceDecimals 0, 170.5
        // becomes 170 and 171.5 becomes 172. A PriceDecimals outside 0 to 28 throws
        // ArgumentOutOfRangeException.
        return Math.Round(total, AppSettings.PriceDecimals);
    }
    
    /// <summary>
    /// Same discount chain as CalculateNetPrice without the multiplication, giving a rounded unit
    /// price: price 100, discount1 10, discount2 5 gives 90, then 85.5.
    /// </summary>
    public static decimal CalculatePriceBeforeTax(decimal quantity, decimal price, decimal discount1, decimal discount2, decimal discount3, decimal discount4)
    {
        decimal total = default(decimal);
        total = (price - ((discount1 / 100) * price));
        if (discount2 > 0)
        {
            total = (total - ((discount2 / 100) * total));
        }
        if (discount3 > 0)
        {
            total = (total - ((discount3 / 100) * total));
        }
        if (discount4 > 0)
        {
            total = (total - ((discount4 / 100) * total));
        }
        return Math.Round(total, AppSettings.PriceDecimals);
    }
    
    /// <summary>
    /// Returns the discounted unit price rounded to PriceDecimals and puts price minus that rounded
    /// value in discountAmount, so price always equals the return value plus discountAmount.
    /// </summary>
    public static decimal CalculateDiscountedPrice(decimal quantity, decimal price, decimal discount1, decimal discount2, decimal discount3, decimal discount4, out decimal discountAmount)
    {
        decimal roundedPrice = default(decimal);
        decimal netPrice = default(decimal);
        discountAmount = default(decimal);
        netPrice = (price - ((discount1 / 100) * price));
        if (discount2 > 0)
        {
            netPrice = (netPrice - ((discount2 / 100) * netPrice));
        }
        if (discount3 > 0)
        {
            netPrice = (netPrice - ((discount3 / 100) * netPrice));
        }
        if (discount4 > 0)
        {
            netPrice = (netPrice - ((discount4 / 100) * netPrice));
        }
        roundedPrice = Math.Round(netPrice, AppSettings.PriceDecimals);
        // The difference is taken after rounding. Example: price 100, discount1 10, discount2 5
        // gives 85.5; with PriceDecimals 0 it rounds to 86 (midpoint to even) and discountAmount
        // is 14.
        discountAmount = (price - roundedPrice);
        return roundedPrice;
    }
    
    /// <summary>
    /// Offers to raise amount to the next multiple of a step chosen by AppSettings.RoundingMode;
    /// when accepted, or when askUser is false, it returns 0 with roundingAmount set to the
    /// increase, otherwise -1. Example with step 100: amount 1234.50 has remainder 34.50, the
    /// rounded amount is 1300 and roundingAmount becomes 65.50. An amount of zero or less returns
    /// -1 at once, with roundingAmount unchanged and no message.
    /// </summary>
    public static int TryRoundUpAmount(decimal amount, ref decimal roundingAmount, bool askUser)
    {
        int result = -1;
        string message = string.Empty;
        if (amount > 0)
        {
            decimal roundTo = new decimal();
            // Three modes give steps of 10, 100 and 1000 and a fourth takes
            // AppSettings.RoundingValue, so with a RoundingValue of 50 the amount 1234.50 becomes
            // 1250. RoundingMode must be non-null here, as Equals is called on it.
            if (AppSettings.RoundingMode.Equals(StringTable.Get(1114669486)))
            {
                roundTo = 10;
            }
            else
            {
                if (AppSettings.RoundingMode.Equals(StringTable.Get(1114680445)))
                {
                    roundTo = 100;
                }
                else
                {
                    if (AppSettings.RoundingMode.Equals(StringTable.Get(1114674242)))
                    {
                        roundTo = 1000;
                    }
                    else
                    {
                        if (AppSettings.RoundingMode.Equals(StringTable.Get(1114674298)))
                        {
                            roundTo = AppSettings.RoundingValue;
                        }
                    }
                }
            }
            decimal difference = default(decimal);
            decimal roundedAmount = default(decimal);
            // The remainder is taken only when the amount is positive. If RoundingMode matches
            // none of the four choices, roundTo stays 0, the remainder is left at 0 and nothing
            // is offered. A RoundingValue of 0 has the same effect.
            decimal remainder = (roundTo != 0) ? (amount % roundTo) : 0;
            // For a positive amount and positive step the remainder is always below the step. With
            // a negative RoundingValue, decimal % keeps the sign of the dividend, so the remainder
            // is positive, is not below the step, and nothing is offered.
            if (((remainder != 0) && (remainder < roundTo)))
            {
                // amount - remainder drops to the multiple below, and adding the step reaches the
                // one above.
                roundedAmount = (((amount - remainder)) + roundTo);
                difference = (roundedAmount - amount);
            }
            if (difference > 0)
            {
                message = StringTable.Get(1115394045) + roundedAmount.ToString(StringTable.Get(1114674954) + AppSettings.AmountDecimals.ToString()) + StringTable.Get(1115393980) + difference.ToString(StringTable.Get(1114674954) + AppSettings.AmountDecimals.ToString()) + StringTable.Get(1115393956);
                // The message is built whether or not askUser is set but is shown only when
                // asking; it places the rounded amount and the difference between three table
                // texts, each number formatted with a table format text followed by
                // AmountDecimals.
                if (askUser)
                {
                    if ((MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
                    {
                        roundingAmount = difference;
                        result = 0;
                    }
                    else
                    {
                        // Declining sets roundingAmount to 0, while the cases that offer nothing
                        // leave the caller's value as it was.
                        roundingAmount = 0;
                        result = -1;
                    }
                }
                else
                {
                    roundingAmount = difference;
                    result = 0;
                }
            }
            else
            {
                // When nothing is offered (an exact multiple, or no usable step) and askUser is
                // set, only an information box is shown; the result stays -1 and roundingAmount is
                // untouched.
                if (askUser)
                {
                    message = StringTable.Get(1115393087);
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        return result;
    }
    
    /// <summary>
    /// Returns percent of value, rounded to AmountDecimals: value 250, percent 8 gives 20. An
    /// overflow in the multiplication is caught and 0 is returned; if only the rounding throws
    /// (AmountDecimals outside 0 to 28), the unrounded product is returned.
    /// </summary>
    public static decimal CalculatePercentOfValue(decimal value, decimal percent)
    {
        decimal result = default(decimal);
        try
        {
            result = (((percent / 100)) * value);
            result = Math.Round(result, AppSettings.AmountDecimals);
        }
        catch (Exception)
        {
        }
        return result;
    }
    
    /// <summary>
    /// Share of part in total as a percentage, not rounded: 25 of 200 gives 12.5. A total of 0
    /// throws DivideByZeroException inside the try, which is caught, so the result is 0; an
    /// overflow when multiplying by 100 likewise gives 0.
    /// </summary>
    public static decimal CalculatePercentage(decimal part, decimal total)
    {
        decimal result = default(decimal);
        try
        {
            result = ((part / total) * 100);
        }
        catch (Exception)
        {
        }
        return result;
    }
    
    /// <summary>
    /// For each source row whose key column equals key and whose second column equals a fixed text,
    /// reads the row's code and removes target rows whose column holds that code, through
    /// RemoveRowsMatchingColumn. A null target is tolerated there; source must not be null, since
    /// its Rows are read directly.
    /// </summary>
    public static void ApplyConfirmedRows(DataTable target, DataTable source, string key)
    {
        for (var i = 0; i < source.Rows.Count; i++)
        {
            if (ValueConverter.ToText(source.Rows[i][StringTable.Get(1115390203)]).Equals(key))
            {
                if (ValueConverter.ToText(source.Rows[i][StringTable.Get(1114769599)]).Equals(StringTable.Get(1114675194)))
                {
                    string code = ValueConverter.ToText(source.Rows[i][StringTable.Get(1114679833)]);
                    RemoveRowsMatchingColumn(target, code, StringTable.Get(1115393228));
                }
            }
        }
    }
    
    /// <summary>
    /// Finds rows whose code column matches code ignoring case (both sides upper-cased with the
    /// current culture) and returns the amount and label of the last match. With no match amount
    /// becomes 0 and label the empty string, overwriting what the caller passed in. code must not
    /// be null, since ToUpper is called on it; a DBNull code cell reads as the empty string.
    /// </summary>
    public static void ReadAmountAndLabel(DataTable table, string code, ref decimal amount, ref string label)
    {
        string foundLabel = default(string);
        string codeColumn = StringTable.Get(1114679833);
        decimal foundAmount = default(decimal);
        foundLabel = string.Empty;
        foreach (DataRow row in table.Rows)
        {
            if (row[codeColumn].ToString().ToUpper().Equals(code.ToUpper()))
            {
                foundAmount = ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]);
                foundLabel = ValueConverter.ToText(row[StringTable.Get(1114663655)]);
            }
        }
        amount = foundAmount;
        label = foundLabel;
    }
    
    /// <summary>
    /// Lists the five texts that MapRadioValue accepts and that MapRadioToCode and
    /// NormalizeRadioValue return, with typing disabled and nothing selected.
    /// </summary>
    public static void FillComboWithCodes(DevExpress.XtraEditors.Repository.RepositoryItemComboBox combo)
    {
        combo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        combo.Items.Clear();
        combo.Items.Add(StringTable.Get(1115390143));
        combo.Items.Add(StringTable.Get(1115390121));
        combo.Items.Add(StringTable.Get(1115390115));
        combo.Items.Add(StringTable.Get(1114927652));
        combo.Items.Add(StringTable.Get(1115390301));
    }
    
    /// <summary>
    /// Two fixed entries for a grid editor, typing disabled and nothing selected.
    /// </summary>
    public static void FillComboWithTwoCodes(DevExpress.XtraEditors.Repository.RepositoryItemComboBox combo)
    {
        combo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        combo.Items.Clear();
        combo.Items.Add(StringTable.Get(1114640298));
        combo.Items.Add(StringTable.Get(1114639730));
    }
    
    /// <summary>
    /// Returns one table text for the Lite and Basic license levels and the empty string for every
    /// other level.
    /// </summary>
    public static string GetRoleLabel()
    {
        string label = string.Empty;
        if ((AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Lite) || (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Basic))
        {
            label = StringTable.Get(1114677748);
        }
        return label;
    }
    
    /// <summary>
    /// Shows the button only for the Server report scope and hides it for Client, Branch and
    /// Standalone; any other scope leaves Visible as it was.
    /// </summary>
    public static void SetDropDownVisibility(DevExpress.XtraEditors.DropDownButton button)
    {
        if (AppSettings.CurrentReportScope == AppSettings.ReportScope.Client)
        {
            button.Visible = false;
        }
        else
        {
            if (AppSettings.CurrentReportScope == AppSettings.ReportScope.Branch)
            {
                button.Visible = false;
            }
            else
            {
                if (AppSettings.CurrentReportScope == AppSettings.ReportScope.Standalone)
                {
                    button.Visible = false;
                }
                else
                {
                    if (AppSettings.CurrentReportScope == AppSettings.ReportScope.Server)
                    {
                        button.Visible = true;
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Maps four status texts to codes, reversed by MapStatusLabel; the empty string and any
    /// unknown value both give the empty string. Its codes are the ones GetFixedRate tests, so
    /// GetFixedRate(MapStatusCode(text), d) gives 0, 11 or 12 for the four known texts and d for
    /// anything else.
    /// </summary>
    public static string MapStatusCode(string value)
    {
        string result = string.Empty;
        if (value == string.Empty)
        {
            result = string.Empty;
        }
        else if (value == StringTable.Get(1115355751))
        {
            result = StringTable.Get(1114669486);
        }
        else if (value == StringTable.Get(1115355664))
        {
            result = StringTable.Get(1114922730);
        }
        else if (value == StringTable.Get(1115355658))
        {
            result = StringTable.Get(1114752352);
        }
        else if (value == StringTable.Get(1115355708))
        {
            result = StringTable.Get(1114922723);
        }
        return result;
    }
    
    /// <summary>
    /// Inverse of MapStatusCode for its four codes; empty, null and unknown input all give the
    /// empty string, since == on strings accepts null.
    /// </summary>
    public static string MapStatusLabel(string value)
    {
        string result = string.Empty;
        if (value == string.Empty)
        {
            result = string.Empty;
        }
        else if (value == StringTable.Get(1114669486))
        {
            result = StringTable.Get(1115355751);
        }
        else if (value == StringTable.Get(1114922730))
        {
            result = StringTable.Get(1115355664);
        }
        else if (value == StringTable.Get(1114752352))
        {
            result = StringTable.Get(1115355658);
        }
        else if (value == StringTable.Get(1114922723))
        {
            result = StringTable.Get(1115355708);
        }
        return result;
    }
    
    /// <summary>
    /// Returns 0, 11 or 12 for the status codes it knows, with two codes sharing 12, and
    /// defaultRate for any other status, null included; an unknown status with defaultRate 5
    /// returns 5.
    /// </summary>
    public static decimal GetFixedRate(string status, decimal defaultRate)
    {
        if (status == StringTable.Get(1114669486))
        {
            return 0;
        }
        if (status == StringTable.Get(1114922730))
        {
            return 11;
        }
        if ((status == StringTable.Get(1114752352)) || (status == StringTable.Get(1114922723)))
        {
            return 12;
        }
        return defaultRate;
    }
}
