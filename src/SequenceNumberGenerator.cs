/*
 * Builds a document number for one branch from three code parts and two separators read from a
 * settings row, where any part equal to a marker string is replaced by the next serial number.
 * GenerateNumber drives the whole path: it resets the cached serial, loads the settings, resolves
 * the parts and writes the finished number back to the branch's row. NextSerial reads the current
 * counter, increments it, stores it, and keeps the reserved value for CompleteSequence. Because
 * the serial is cached per call, several marker parts in one number share a single serial and a
 * single increment.
 */
using System;
using System.Data.SQLite;
using System.Data;
using Npgsql;

internal sealed class SequenceNumberGenerator
{
    private QueryRunner queryRunner;
    private string codeExpression1;
    private string codeExpression2;
    private string codeExpression3;
    private string separator1;
    private string separator2;
    private int serialLength;
    /// <summary>
    /// Serial reserved by the latest NextSerial; CompleteSequence writes it out and then resets it
    /// to zero.
    /// </summary>
    private long reservedSerial;

    private ValueConverter converter = new ValueConverter();
    /// <summary>
    /// Cache for the formatted serial within one GenerateNumber call; an empty string means none
    /// has been reserved yet.
    /// </summary>
    private string serialText = string.Empty;
    private string branchKey = string.Empty;

    public SequenceNumberGenerator(DatabaseConnection db, string branchCode)
    {
        serialText = string.Empty;
        branchKey = branchCode;
        serialLength = 0;
    }

    /// <summary>
    /// A nonzero result from Query is treated as failure and leaves the earlier settings in place;
    /// with no matching row the fields also stay unchanged, so serialLength keeps the zero set by
    /// GenerateNumber.
    /// </summary>
    private void LoadSettings()
    {
        queryRunner = new QueryRunner(ConfigValues.Connection);

        queryRunner.SetSql(StringTable.ains(1115302805));
        queryRunner.AddParameter(StringTable.ains(1115301982), (object)branchKey);
        System.Data.DataTable anaReader = null;

        if (queryRunner.Query(StringTable.ains(1114678444), ref anaReader, true) > 0)
        {
            return;
        }

        if (anaReader.Rows.Count > 0)
        {
            codeExpression1 = ValueConverter.ToText(anaReader.Rows[0][StringTable.ains(1115301962)]);
            codeExpression2 = ValueConverter.ToText(anaReader.Rows[0][StringTable.ains(1115301958)]);
            codeExpression3 = ValueConverter.ToText(anaReader.Rows[0][StringTable.ains(1115302002)]);
            separator1 = ValueConverter.ToText(anaReader.Rows[0][StringTable.ains(1115301998)]);
            separator2 = ValueConverter.ToText(anaReader.Rows[0][StringTable.ains(1115301913)]);
            serialLength = ValueConverter.ToInt(anaReader.Rows[0][StringTable.ains(1115301908)]);
        }

        anaReader = null;
        queryRunner = null;
    }

    /// <summary>
    /// Concatenates strFormat iLength times, for example "x" with 3 gives "xxx"; a length of zero
    /// or less gives an empty string.
    /// </summary>
    private string RepeatText(string strFormat, int iLength)
    {
        string strReturn = string.Empty;
        for (int counter = 1; counter <= iLength; ++counter)
        {
            strReturn = strReturn + strFormat;
        }
        return strReturn;
    }

    private string NextSerial()
    {
        // Returning the cached value stops a second marker part from reading and incrementing the
        // counter again.
        if (!serialText.Equals(string.Empty)) return serialText;

        long lngMax = 0;

        queryRunner = new QueryRunner(ConfigValues.Connection);

        queryRunner.SetSql(StringTable.ains(1115301889));
        queryRunner.AddParameter(StringTable.ains(1115301982), (object)branchKey);

        System.Data.DataTable anaReader = null;
        if (queryRunner.Query(StringTable.ains(1114678444), ref anaReader, true) > 0)
        {
            // On query failure the cache stays empty, so a later marker part in the same number
            // tries the query again.
            return string.Empty;
        }

        // The stored counter plus one becomes the new serial; with no row the serial is 0.
        if (anaReader.Rows.Count > 0)
        {
            lngMax = ValueConverter.ToInt64(anaReader.Rows[0][StringTable.ains(1114752562)]);
            lngMax++;
        }

        reservedSerial = lngMax;

        queryRunner.Begin(QueryRunner.CommandKind.Update, StringTable.ains(1115019941));
        queryRunner.SetValue(StringTable.ains(1114752562), (object)lngMax);
        queryRunner.AddWhere(StringTable.ains(1115302094), StringTable.ains(1114673589), (object)branchKey, string.Empty);
        // An update failure propagates out of GenerateNumber before the number is built or
        // written.
        try
        {
            queryRunner.Execute();
        }
        catch (Exception)
        {
            throw;
        }

        queryRunner = null;

        if (serialLength <= 0)
        {
            serialText = lngMax.ToString();
        }
        else
        {
            // A positive serialLength turns the repeated unit into a custom numeric format string
            // for the serial.
            serialText = lngMax.ToString(RepeatText(StringTable.ains(1114669486), serialLength));
        }

        return serialText;
    }

    /// <summary>
    /// Only an exact match with the marker yields a serial; any other expression, including an
    /// empty one, is copied unchanged.
    /// </summary>
    private string ResolveCode(string strExpression)
    {
        string strReturn = string.Empty;
        if (strExpression == StringTable.ains(1115018901))
        {
            strReturn = NextSerial();
        }
        else
        {
            strReturn = strExpression;
        }
        return strReturn;
    }

    /// <summary>
    /// Clearing serialText and serialLength first makes each call reserve a fresh serial, and keeps
    /// a length from an earlier call when the settings query finds no row. Example: with parts "A",
    /// the marker and "B", separators "-" and "/", serial 42 and serialLength 0, the result is
    /// "A-42/B".
    /// </summary>
    public string GenerateNumber()
    {
        serialText = string.Empty;
        serialLength = 0;

        LoadSettings();

        string strSequence = string.Empty;
        string strCode1 = ResolveCode(codeExpression1);
        string strCode2 = ResolveCode(codeExpression2);
        string strCode3 = ResolveCode(codeExpression3);
        strSequence = strCode1 + separator1 + strCode2 + separator2 + strCode3;

        queryRunner = new QueryRunner(ConfigValues.Connection);
        queryRunner.Begin(QueryRunner.CommandKind.Update, StringTable.ains(1115019941));
        queryRunner.SetValue(StringTable.ains(1115302137), (object)strSequence);
        queryRunner.AddWhere(StringTable.ains(1115302094), StringTable.ains(1114673589), (object)branchKey, string.Empty);
        queryRunner.Execute();

        queryRunner = null;

        return strSequence;
    }

    /// <summary>
    /// Runs one insert that carries the branch key and the serial reserved by the last NextSerial,
    /// then clears the reservation. It needs GenerateNumber to have resolved a marker part first;
    /// otherwise the value written is zero or one reserved by an earlier call.
    /// </summary>
    public void CompleteSequence(string strDocumentTypeNumber)
    {
        string strInsertQuery = string.Empty;
        string strInsertComments = string.Empty;
        strInsertQuery = StringTable.ains(1115302135);
        RecordWriter3 mMessage = new RecordWriter3();
        mMessage.Begin(RecordWriter3.BatchAction.Execute, StringTable.ains(1114685032));
        mMessage.SetSql(strInsertQuery);
        mMessage.SetValue(StringTable.ains(1115017590), (object)branchKey);
        mMessage.SetValue(StringTable.ains(1114644214), (object)reservedSerial);
        mMessage.EndCommand();
        mMessage.Execute(out strInsertComments);
        reservedSerial = 0;
    }
}
