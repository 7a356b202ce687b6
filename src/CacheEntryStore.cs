/*
 * Reads, writes and renames one user name stored against the key passed to the constructor, using
 * SQL text and parameter names fetched from StringTable. Every query is filtered by both that key
 * and AppSettings.ePassword. Each call builds a fresh QueryRunner on ConfigValues.Session, so no
 * query state carries over between calls.
 */
using System;

sealed class CacheEntryStore
{
    private QueryRunner _Obj_Csms;
    private ValueConverter _Obj_GU = new ValueConverter();
    private string _PJCID = string.Empty;

    public CacheEntryStore(string _PJCID)
    {
        this._PJCID = _PJCID;
    }

    /// <summary>
    /// A return above zero from _ExecuteQuery, or a null table, yields an empty string. If several
    /// rows come back, the loop keeps only the last row's value.
    /// </summary>
    public string ReadValue()
    {
        string _UserName = string.Empty;

        _Obj_Csms = new QueryRunner(ConfigValues.Session);
        _Obj_Csms._AddCommandText(StringTable.Get(1115302229));
        _Obj_Csms._AddParameter(StringTable.Get(1115302173), _PJCID);
        _Obj_Csms._AddParameter(StringTable.Get(1114677498), AppSettings.ePassword);
        System.Data.DataTable _DT = null;
        if (_Obj_Csms._ExecuteQuery(StringTable.Get(1114678444), ref _DT, true) > 0) return string.Empty;

        if (_DT == null) return string.Empty;

        foreach (System.Data.DataRow _Row in _DT.Rows)
        {
            _UserName = ValueConverter.ToText(_Row[StringTable.Get(1115302153)]);
        }

        _UserName = _UserName.Trim();
        // The Replace runs after Trim, so whitespace that sits behind the removed text stays in
        // the result.
        _UserName = _UserName.Replace(StringTable.Get(1114674021), string.Empty);
        return _UserName;
    }

    /// <summary>
    /// userName goes only into the first query. That query's rows only decide whether the follow-up
    /// batch runs.
    /// </summary>
    public void WriteValue(string userName)
    {
        string _Sql_qry = string.Empty;
        _Sql_qry += StringTable.Get(1115302150);
        _Obj_Csms = new QueryRunner(ConfigValues.Session);
        _Obj_Csms._AddCommandText(_Sql_qry);
        _Obj_Csms._AddParameter(StringTable.Get(1115256637), userName);
        _Obj_Csms._AddParameter(StringTable.Get(1115301982), _PJCID);
        _Obj_Csms._AddParameter(StringTable.Get(1114677498), AppSettings.ePassword);

        System.Data.DataTable _Dt_Sys = null;

        if (_Obj_Csms._ExecuteQuery(StringTable.Get(1114678444), ref _Dt_Sys, true) > 0) return;

        if (_Dt_Sys == null) return;
        if (_Dt_Sys.Rows.Count > 0)
        {
            string _ErrMsg = string.Empty;
            _Sql_qry = StringTable.Get(1115302331);
            RecordWriter3 _Sr_Ajs = new RecordWriter3();
            // The batch opens with a transaction command before the statement is added, and
            // _EndCommand closes the statement before _Execute.
            _Sr_Ajs._AddCommand(RecordWriter3.BatchAction.Transaction, StringTable.Get(1114685032));
            _Sr_Ajs._AddCommand(_Sql_qry);
            _Sr_Ajs._AddValue(StringTable.Get(1115017590), _PJCID);
            _Sr_Ajs._AddValue(StringTable.Get(1114679959), AppSettings.ePassword);
            _Sr_Ajs._EndCommand();
            _Sr_Ajs._Execute(out _ErrMsg);
        }
    }

    /// <summary>
    /// Runs straight away the same update that BuildUpdateCommand queues: it sets the new name
    /// where the old name, the key and the password all match.
    /// </summary>
    public void UpdateValue(string oldName, string newName)
    {
        _Obj_Csms = new QueryRunner(ConfigValues.Session);
        _Obj_Csms._AddCommandText(QueryRunner.CommandKind.Update, StringTable.Get(1115017537));
        _Obj_Csms._AddField(StringTable.Get(1114679816), newName);
        _Obj_Csms._AddWhere(StringTable.Get(1114679816), StringTable.Get(1114673589), oldName, StringTable.Get(1114745452));
        _Obj_Csms._AddWhere(StringTable.Get(1115302094), StringTable.Get(1114673589), _PJCID, StringTable.Get(1114745452));
        _Obj_Csms._AddWhere(StringTable.Get(1114679959), StringTable.Get(1114673589), AppSettings.ePassword, string.Empty);
        _Obj_Csms._ExecuteScalar();
        _Obj_Csms = null;
    }

    /// <summary>
    /// Only queues the update, and running it is left to the caller's writer. The writer must not
    /// be null.
    /// </summary>
    public void BuildUpdateCommand(string oldName, string newName, ref RecordWriter3 writer)
    {
        writer._AddCommand(RecordWriter3.BatchAction.Update, StringTable.Get(1115017537));
        writer._AddValue(StringTable.Get(1114679816), newName);
        writer._AddCommand(StringTable.Get(1114679816), StringTable.Get(1114673589), oldName, StringTable.Get(1114745452));
        writer._AddCommand(StringTable.Get(1115302094), StringTable.Get(1114673589), _PJCID, StringTable.Get(1114745452));
        writer._AddCommand(StringTable.Get(1114679959), StringTable.Get(1114673589), AppSettings.ePassword, string.Empty);
        writer._EndCommand();
    }

    /// <summary>
    /// Drops the text after the last hyphen along with that hyphen; input with no hyphen comes back
    /// unchanged. For example, "ab-cd-ef" has last part "ef", so Remove(8 - 3) returns "ab-cd".
    /// Null input throws.
    /// </summary>
    public string TrimLastSegment(string _AL)
    {
        string[] splits = _AL.Split(new char[] { '-' });
        if (splits.Length < 2) return _AL;
        string serverName = _AL.Remove(_AL.Length - (splits[splits.Length - 1].Length + 1));
        splits = null;
        return serverName;
    }
}
