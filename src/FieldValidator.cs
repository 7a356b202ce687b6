/// <summary>
/// Runs named sets of table checks against one shared FilterState and gathers the text of every
/// failed check into a single message. Commit stores a value, opens the FilterState with it and
/// returns what Connect reports. Each Validate method builds a PendingItemList on the stored
/// connection, asks it for a table name per key, and hands that name to FilterState.CheckTable. A
/// nonzero result appends that check's text, and every check runs whether or not an earlier one
/// failed. Reset releases the FilterState and drops the reference, after which the instance can no
/// longer be used.
/// </summary>
internal sealed class FieldValidator
{
    /// <summary>
    /// Created in the constructor and used by Commit, Reset and every Validate method. Reset sets
    /// it to null, so any later call to one of those methods dereferences null.
    /// </summary>
    private FilterState filterState;
    /// <summary>
    /// Used only to build a fresh PendingItemList in each Validate method; Commit and Reset never
    /// touch it.
    /// </summary>
    private DatabaseConnection connection;

    /// <summary>
    /// Starts empty and holds the last string passed to Commit. None of the Validate methods read
    /// it.
    /// </summary>
    private string value = string.Empty;

    /// <summary>
    /// Each validator makes its own FilterState, so two validators never share check state. The
    /// connection is stored as passed, with no null check.
    /// </summary>
    public FieldValidator(DatabaseConnection connection)
    {
        this.filterState = new FilterState();
        this.connection = connection;
    }

    /// <summary>
    /// Open must run before Connect on the same FilterState. The returned int is whatever Connect
    /// reports; nothing is computed here.
    /// </summary>
    public int Commit(string value)
    {
        this.value = value;
        this.filterState.Open(this.value);
        return this.filterState.Connect();
    }

    /// <summary>
    /// Release runs before the reference is cleared. A second Reset throws, because the field is
    /// already null when Release is called.
    /// </summary>
    public void Reset()
    {
        this.filterState.Release();
        this.filterState = null;
    }

    /// <summary>
    /// Runs 18 checks in a fixed order: ValidateExtended's first seven, one extra check,
    /// ValidateExtended's remaining six, then four closing checks of its own. The return value is
    /// the CheckTable result of the last check only. So a return of 0 can still come with a
    /// non-empty message when an earlier check failed.
    /// </summary>
    public int ValidateStandard(out string message)
    {
        // field and text are reused by every step. Each GetTableName call overwrites field before
        // CheckTable reads it.
        string field = string.Empty;
        string text = string.Empty;
        // The out parameter starts empty and only grows. Texts are joined with no separator, so if
        // the second and fourth checks fail, message is the second text followed directly by the
        // fourth.
        message = string.Empty;
        // A single PendingItemList serves every lookup in this call, and the second GetTableName
        // argument is always an empty string.
        PendingItemList items = new PendingItemList(this.connection, PendingItemList.QueryMode.Default);
        field = items.GetTableName(StringTable.ains(1114681084), string.Empty);
        // Any nonzero CheckTable result counts as a failure, whatever its sign or size; a result
        // of zero adds nothing.
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115357587);
            message += text;
        }
        // The same key-to-text pairs recur with identical message keys in ValidateExtended,
        // ValidateComplete and ValidateDetailed. Changing one pair here leaves the others
        // unchanged.
        field = items.GetTableName(StringTable.ains(1114749263), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115357624);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114749212), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115357610);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114746918), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360863);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114746930), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360836);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114747082), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360873);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114746895), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360799);
            message += text;
        }
        // This key and its text appear in ValidateStandard and ValidateComplete but not in
        // ValidateExtended, which otherwise repeats the surrounding checks in the same order.
        field = items.GetTableName(StringTable.ains(1115360771), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360809);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114665182), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360991);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114743022), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360975);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114747711), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115361008);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114747656), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360921);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114747848), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360897);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114747687), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360936);
            message += text;
        }
        // The four checks from here to the end belong to ValidateStandard alone.
        field = items.GetTableName(StringTable.ains(1114749399), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115361114);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114749417), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115361102);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114749342), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115361140);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114749360), string.Empty);
        // Only this last result is kept and returned. If earlier checks fail and this one returns
        // 0, the method returns 0 while message holds the earlier texts.
        int result = this.filterState.CheckTable(field);
        if (result != 0)
        {
            text = StringTable.ains(1115361049);
            message += text;
        }
        return result;
    }

    /// <summary>
    /// Runs three checks: the key that opens ValidateStandard, ValidateExtended and
    /// ValidateComplete, then two keys used by no other method here. As elsewhere, only the third
    /// check's result is returned.
    /// </summary>
    public int ValidateBasic(out string message)
    {
        string field = string.Empty;
        string text = string.Empty;
        message = string.Empty;
        PendingItemList items = new PendingItemList(this.connection, PendingItemList.QueryMode.Default);
        field = items.GetTableName(StringTable.ains(1114681084), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115357587);
            message += text;
        }
        // Like the next key, this one is not looked up by any other Validate method.
        field = items.GetTableName(StringTable.ains(1114771233), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115361024);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114749089), string.Empty);
        // Worked case: if the first check returns 1 and this one returns 0, message holds the
        // first check's text and the method returns 0.
        int result = this.filterState.CheckTable(field);
        if (result != 0)
        {
            text = StringTable.ains(1115361074);
            message += text;
        }
        return result;
    }

    /// <summary>
    /// Runs 13 checks with the same keys and texts as ValidateStandard, minus the extra eighth
    /// check and the four closing ones. Its last check is the one that is fourteenth in
    /// ValidateStandard, so here that check alone decides the return value.
    /// </summary>
    public int ValidateExtended(out string message)
    {
        string field = string.Empty;
        string text = string.Empty;
        message = string.Empty;
        PendingItemList items = new PendingItemList(this.connection, PendingItemList.QueryMode.Default);
        field = items.GetTableName(StringTable.ains(1114681084), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115357587);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114749263), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115357624);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114749212), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115357610);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114746918), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360863);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114746930), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360836);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114747082), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360873);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114746895), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360799);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114665182), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360991);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114743022), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360975);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114747711), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115361008);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114747656), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360921);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114747848), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360897);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114747687), string.Empty);
        // Unlike ValidateStandard and ValidateComplete, this method keeps the result of this
        // check, because the list stops here.
        int result = this.filterState.CheckTable(field);
        if (result != 0)
        {
            text = StringTable.ains(1115360936);
            message += text;
        }
        return result;
    }

    /// <summary>
    /// Runs 17 checks: the first fourteen of ValidateStandard in the same order with the same
    /// texts, then three of its own. Only the seventeenth check's result is returned.
    /// </summary>
    public int ValidateComplete(out string message)
    {
        string field = string.Empty;
        string text = string.Empty;
        message = string.Empty;
        PendingItemList items = new PendingItemList(this.connection, PendingItemList.QueryMode.Default);
        field = items.GetTableName(StringTable.ains(1114681084), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115357587);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114749263), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115357624);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114749212), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115357610);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114746918), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360863);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114746930), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360836);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114747082), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360873);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114746895), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360799);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1115360771), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360809);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114665182), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360991);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114743022), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360975);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114747711), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115361008);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114747656), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360921);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114747848), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360897);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114747687), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360936);
            message += text;
        }
        // From here on, the checks differ from ValidateStandard, whose closing checks use four
        // other keys.
        field = items.GetTableName(StringTable.ains(1114747804), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115361058);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114747788), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115361235);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1115401454), string.Empty);
        // As in the other methods, failures before this point show up only in message; the return
        // value reflects this final check.
        int result = this.filterState.CheckTable(field);
        if (result != 0)
        {
            text = StringTable.ains(1115361220);
            message += text;
        }
        return result;
    }

    /// <summary>
    /// Runs three checks whose keys and texts also appear, with the same pairing, within
    /// ValidateDetailed. The return value is the third check's result.
    /// </summary>
    public int ValidateAccount(out string message)
    {
        string field = string.Empty;
        string text = string.Empty;
        message = string.Empty;
        PendingItemList items = new PendingItemList(this.connection, PendingItemList.QueryMode.Default);
        // Unlike the other group methods, this one does not start with the shared opening key.
        field = items.GetTableName(StringTable.ains(1114679925), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115361271);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114646049), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115361180);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114646228), string.Empty);
        int result = this.filterState.CheckTable(field);
        if (result != 0)
        {
            text = StringTable.ains(1115361152);
            message += text;
        }
        return result;
    }

    /// <summary>
    /// The largest set, with 34 checks. It starts from the third shared key, visits the shared keys
    /// in a different order, and adds the ValidateAccount keys plus many of its own. Order affects
    /// only where each text lands in message, since every check runs no matter what earlier ones
    /// returned.
    /// </summary>
    public int ValidateDetailed(out string message)
    {
        string field = string.Empty;
        string text = string.Empty;
        message = string.Empty;
        PendingItemList items = new PendingItemList(this.connection, PendingItemList.QueryMode.Default);
        // Starting here rather than with the shared opening key puts this check's text first in
        // message.
        field = items.GetTableName(StringTable.ains(1114749212), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115357610);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114749244), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115361204);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114749216), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360345);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114746918), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360863);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114746930), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360836);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114747082), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360873);
            message += text;
        }
        // The key that opens the other group methods comes seventh here, so its text lands later
        // in message than it does elsewhere.
        field = items.GetTableName(StringTable.ains(1114681084), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115357587);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114749263), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115357624);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114746895), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360799);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114665182), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360991);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114743022), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360975);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114747711), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115361008);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114747656), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360921);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114747848), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360897);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114747687), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360936);
            message += text;
        }
        // The checks from here until the account keys are specific to this method.
        field = items.GetTableName(StringTable.ains(1114743169), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360321);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114746485), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360372);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114743747), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360359);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114743729), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360279);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114928306), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360263);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114744044), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360301);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114744138), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360469);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1115401695), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360509);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1115360483), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360405);
            message += text;
        }
        // The three ValidateAccount keys appear from here, with the same texts, with one key of
        // this method's own placed after the first of them.
        field = items.GetTableName(StringTable.ains(1114679925), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115361271);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114652197), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360440);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114646049), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115361180);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114646228), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115361152);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1115360426), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115361152);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114699270), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360605);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114699309), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360581);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114743478), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360621);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114752587), string.Empty);
        if (this.filterState.CheckTable(field) != 0)
        {
            text = StringTable.ains(1115360531);
            message += text;
        }
        field = items.GetTableName(StringTable.ains(1114742951), string.Empty);
        // As elsewhere, this final check alone sets the return value, however many of the
        // preceding 33 checks failed.
        int result = this.filterState.CheckTable(field);
        if (result != 0)
        {
            text = StringTable.ains(1115360517);
            message += text;
        }
        return result;
    }
}
