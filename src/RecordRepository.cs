/*
 * Reads and writes application records, using a session-bound QueryRunner for reads and
 * RecordWriter3 batches for writes. The small lookup methods each run one parameterized statement
 * and keep the value from the last returned row, falling back to an empty string, zero or false.
 * The XML-driven methods read the document element's first child. Most treat its text as a SQL
 * statement to run, while ApplyXmlChanges treats it as a table node whose action attribute decides
 * how a flat list of field nodes is cut into insert or update commands queued on the caller's
 * writer. The credential methods split a combined user and password string, verify it through the
 * shared PermissionChecker, then either change an access flag or hand back a token, name and code.
 */
using System;
using System.Collections;
using System.Data;
using System.Xml;

    internal sealed class RecordRepository
    {
        #region Private variables

        /// <summary>
        /// Shared by CheckPermission, ResolveAccessEntry and EnableAccessEntry to compare a user
        /// and password against the signed-in user.
        /// </summary>
        PermissionChecker pPermission = new PermissionChecker();

        /// <summary>
        /// Separators used only by ExportRecords: the column separator goes between the fields of a
        /// row, and the row separator follows every row, including the last.
        /// </summary>
        string pDelimColumn = StringTable.ains(1115518994);
        string pDelimRow = StringTable.ains(1115518989);

        #endregion

        #region Constructors / Destructors

        /// <summary>
        /// Create a new RecordRepository instance
        /// </summary>
        public RecordRepository()
        {
        }

        #endregion

        /// <summary>
        /// Builds a count statement by splicing the table and key column names into the SQL text,
        /// binding only the looked-up value as a parameter. The result is true only when the count
        /// column of the last returned row is above zero: a single row with count 3 gives true,
        /// while a count of 0 or no rows at all gives false.
        /// </summary>
        public bool HasMatchingRecord(string IdTableName, string IdTableColumnKey, string IdTableColumnValue)
        {
            QueryRunner pQuery = new QueryRunner(ConfigValues.Session);

            bool Existe = false;

            string Comand = StringTable.ains(1114748493) + IdTableColumnKey + StringTable.ains(1115396006) + IdTableName + StringTable.ains(1114674174) + IdTableColumnKey + StringTable.ains(1114748441) + IdTableColumnKey;

            pQuery.SetSql(Comand);
            pQuery.AddParameter(StringTable.ains(1114678356), IdTableColumnValue);

            DataTable pResult = null;

            pQuery.Query(StringTable.ains(1114678444), ref pResult, true);


            int Count = 0;

            foreach (DataRow pRow in pResult.Rows)
            {
                Count = ValueConverter.ToInt(pRow[StringTable.ains(1114679962)]);
            }

            if (Count > 0)
                Existe = true;

            return Existe;

        }

        /// <summary>
        /// Runs a fixed statement with the key bound as its single parameter and returns one text
        /// column. With several rows the last one wins; with none the result is string.Empty.
        /// ExportRecords calls this once per exported row.
        /// </summary>
        public string GetLabel(string IdTableColumnValue)
        {
            QueryRunner pQuery = new QueryRunner(ConfigValues.Session);

            pQuery.SetSql(StringTable.ains(1115519032));
            pQuery.AddParameter(StringTable.ains(1114667153), IdTableColumnValue);

            DataTable pResult = null;

            string Desc = string.Empty;

            pQuery.Query(StringTable.ains(1114678444), ref pResult, true);

            foreach (DataRow pRow in pResult.Rows)
            {
                Desc = ValueConverter.ToText(pRow[StringTable.ains(1114676363)]);
            }

            return Desc;

        }

        /// <summary>
        /// Uses the same lookup pattern as GetLabel, with its own statement and column, and returns
        /// string.Empty when nothing matches.
        /// </summary>
        public string GetDescription(string IdTableColumnValue)
        {
            QueryRunner pQuery = new QueryRunner(ConfigValues.Session);

            pQuery.SetSql(StringTable.ains(1115519173));
            pQuery.AddParameter(StringTable.ains(1114667153), IdTableColumnValue);

            DataTable pResult = null;

            string Desc = string.Empty;

            pQuery.Query(StringTable.ains(1114678444), ref pResult, true);

            foreach (DataRow pRow in pResult.Rows)
            {
                Desc = ValueConverter.ToText(pRow[StringTable.ains(1114663320)]);
            }

            return Desc;

        }

        /// <summary>
        /// Uses the same lookup pattern, converting the column with ValueConverter.ToDecimal. It
        /// returns 0 when no row comes back, and ExportRecords then writes that 0 as the amount.
        /// </summary>
        public decimal GetAmount(string IdTableColumnValue)
        {
            QueryRunner pQuery = new QueryRunner(ConfigValues.Session);

            pQuery.SetSql(StringTable.ains(1115519106));
            pQuery.AddParameter(StringTable.ains(1114667153), IdTableColumnValue);

            DataTable pResult = null;

            decimal Importe = 0;

            pQuery.Query(StringTable.ains(1114678444), ref pResult, true);

            foreach (DataRow pRow in pResult.Rows)
            {
                Importe = ValueConverter.ToDecimal(pRow[StringTable.ains(1114866471)]);
            }

            return Importe;

        }

        /// <summary>
        /// Uses the same lookup pattern as GetLabel for a further text column; ExportRecords calls
        /// it first among its four per-row lookups.
        /// </summary>
        public string GetCategory(string IdTableColumnValue)
        {
            QueryRunner pQuery = new QueryRunner(ConfigValues.Session);

            pQuery.SetSql(StringTable.ains(1115354060));
            pQuery.AddParameter(StringTable.ains(1114667153), IdTableColumnValue);

            DataTable pResult = null;

            string Desc = string.Empty;

            pQuery.Query(StringTable.ains(1114678444), ref pResult, true);

            foreach (DataRow pRow in pResult.Rows)
            {
                Desc = ValueConverter.ToText(pRow[StringTable.ains(1114663420)]);
            }

            return Desc;

        }

        /// <summary>
        /// Binds two parameters, the value and a filter, and returns one text column from the last
        /// row, or string.Empty when no row matches.
        /// </summary>
        public string GetDisplayText(string IdTableColumnValue, string IdFilterValue)
        {
            QueryRunner pQuery = new QueryRunner(ConfigValues.Session);

            pQuery.SetSql(StringTable.ains(1115519300));
            pQuery.AddParameter(StringTable.ains(1114850967), IdTableColumnValue);
            pQuery.AddParameter(StringTable.ains(1115519272), IdFilterValue);

            DataTable pResult = null;

            string Desc = string.Empty;

            pQuery.Query(StringTable.ains(1114678444), ref pResult, true);

            foreach (DataRow pRow in pResult.Rows)
            {
                Desc = ValueConverter.ToText(pRow[StringTable.ains(1114748183)]);
            }

            return Desc;

        }

        /// <summary>
        /// Queues a single Update on one table that sets a boolean column to Flag for the row whose
        /// key equals IdEntry and whose status column matches a fixed value, then executes it at
        /// once. An Execute result of 0 maps to true and any other code to false; the error text
        /// Execute reports is dropped. CheckPermission passes false and EnableAccessEntry passes
        /// true.
        /// </summary>
        private bool SetAccessFlag(string IdEntry, bool Flag)
        {
            bool lResult = false;
            string sError = string.Empty;

            RecordWriter3 pWriter = new RecordWriter3();
            pWriter.Begin(RecordWriter3.BatchAction.Update, StringTable.ains(1114748329));
            pWriter.SetValue(StringTable.ains(1114747465), Flag);
            pWriter.AddWhere(StringTable.ains(1114748267), StringTable.ains(1114673589), IdEntry, StringTable.ains(1115342971));
            pWriter.AddWhere(StringTable.ains(1114680398), StringTable.ains(1114673589), StringTable.ains(1115519448), string.Empty);
            pWriter.EndCommand();

            if (pWriter.Execute(out sError) != 0)
                lResult = false;
            else
                lResult = true;

            return lResult;
        }

        /// <summary>
        /// Queues commands on the caller's writer without executing them, so the caller must run
        /// Execute afterwards. The XML is expected to be a root whose first child is a table node
        /// with an action attribute. That node's children are field nodes, each naming its field in
        /// an attribute, laid out record after record with a terminating field closing each record.
        /// Each branch runs only when the action equals its value, and an action matching none of
        /// them queues nothing.
        /// </summary>
        public void ApplyXmlChanges(RecordWriter3 pWriter, string sXml)
        {
            string sAction = string.Empty;

            XmlDocument pDocument = new XmlDocument();
            pDocument.LoadXml(sXml);

            XmlNode pTable = pDocument.DocumentElement.FirstChild;
            sAction = pTable.Attributes[StringTable.ains(1114831318)].Value;

            XmlNodeList pNodes = pTable.ChildNodes;
            int iRecords = 0;

            // In this upsert branch each record has one key field, so counting the key fields
            // gives the record count.
            if (sAction.Equals(StringTable.ains(1115519445)))
            {
                for (int i = 0; i < pNodes.Count; i++)
                {
                    if (pNodes.Item(i).Attributes[StringTable.ains(1114831156)].Value.Equals(StringTable.ains(1114749281)))
                        iRecords++;
                }

                ArrayList pExisting = new ArrayList();
                ArrayList pMissing = new ArrayList();
                int iStart = 0;

                // Each pass scans from iStart to the terminator field, then moves iStart just past
                // it. With nodes [key=a, x, end, key=b, y, end] there are 2 records: the first
                // pass reads nodes 0 to 2 and sets iStart to 3, and the second reads nodes 3 to 5.
                // Every key is checked against the target table and filed once into pExisting or
                // pMissing.
                for (int r = 0; r < iRecords; r++)
                {
                    for (int n = iStart; n < pNodes.Count; n++)
                    {
                        XmlNode pNode = pNodes.Item(n);
                        string sField = pNode.Attributes[StringTable.ains(1114831156)].Value;

                        if (sField.Equals(StringTable.ains(1114749281)))
                        {
                            string sKey = pNode.InnerText;
                            if (HasMatchingRecord(StringTable.ains(1114743022), StringTable.ains(1114749281), sKey))
                            {
                                if (!pExisting.Contains(sKey))
                                    pExisting.Add(sKey);
                            }
                            else if (!pMissing.Contains(sKey))
                            {
                                pMissing.Add(sKey);
                            }
                        }

                        if (sField.Equals(StringTable.ains(1114839714)))
                        {
                            iStart = n + 1;
                            break;
                        }
                    }
                }

                // For a missing key, the record starts at the first node whose text equals the
                // key, whatever field that node names. Fields from there through the terminator
                // are copied into one Insert, and empty text is stored as null. The break after
                // EndCommand limits each key to one command.
                foreach (string sKey in pMissing)
                {
                    for (int n = 0; n < pNodes.Count; n++)
                    {
                        if (sKey.Equals(pNodes.Item(n).InnerText))
                        {
                            pWriter.Begin(RecordWriter3.BatchAction.Insert, StringTable.ains(1114743022));
                            for (int m = n; m < pNodes.Count; m++)
                            {
                                XmlNode pNode = pNodes.Item(m);
                                string sField = pNode.Attributes[StringTable.ains(1114831156)].Value;
                                string sValue = pNode.InnerText;
                                pWriter.SetValue(sField, sValue == string.Empty ? null : sValue);
                                if (sField.Equals(StringTable.ains(1114839714)))
                                    break;
                            }
                            pWriter.EndCommand();
                            break;
                        }
                    }
                }

                // Existing keys get the same field copy, but as an Update limited by a where
                // clause on the key field equal to the key.
                foreach (string sKey in pExisting)
                {
                    for (int n = 0; n < pNodes.Count; n++)
                    {
                        if (sKey.Equals(pNodes.Item(n).InnerText))
                        {
                            pWriter.Begin(RecordWriter3.BatchAction.Update, StringTable.ains(1114743022));
                            for (int m = n; m < pNodes.Count; m++)
                            {
                                XmlNode pNode = pNodes.Item(m);
                                string sField = pNode.Attributes[StringTable.ains(1114831156)].Value;
                                string sValue = pNode.InnerText;
                                pWriter.SetValue(sField, sValue == string.Empty ? null : sValue);
                                if (sField.Equals(StringTable.ains(1114839714)))
                                    break;
                            }
                            pWriter.AddWhere(StringTable.ains(1114749281), StringTable.ains(1114673589), sKey, string.Empty);
                            pWriter.EndCommand();
                            break;
                        }
                    }
                }
            }

            // In this insert-only branch, records are counted by a marker field. Each pass then
            // opens an Insert on a fixed table, copies every field from iStart up to and including
            // this branch's terminator, and resumes after it. Unlike the upsert branch, no
            // existence check is made, so every record becomes an Insert.
            if (sAction.Equals(StringTable.ains(1115519483)))
            {
                for (int i = 0; i < pNodes.Count; i++)
                {
                    if (pNodes.Item(i).Attributes[StringTable.ains(1114831156)].Value.Equals(StringTable.ains(1114684745)))
                        iRecords++;
                }

                int iStart = 0;
                for (int r = 0; r < iRecords; r++)
                {
                    pWriter.Begin(RecordWriter3.BatchAction.Insert, StringTable.ains(1114743747));
                    for (int n = iStart; n < pNodes.Count; n++)
                    {
                        XmlNode pNode = pNodes.Item(n);
                        string sField = pNode.Attributes[StringTable.ains(1114831156)].Value;
                        string sValue = pNode.InnerText;
                        pWriter.SetValue(sField, sValue == string.Empty ? null : sValue);
                        if (sField.Equals(StringTable.ains(1115062668)))
                        {
                            iStart = n + 1;
                            break;
                        }
                    }
                    pWriter.EndCommand();
                }
            }

            // Uses the same insert-only pattern with a different marker field, target table and
            // terminator.
            if (sAction.Equals(StringTable.ains(1115519456)))
            {
                for (int i = 0; i < pNodes.Count; i++)
                {
                    if (pNodes.Item(i).Attributes[StringTable.ains(1114831156)].Value.Equals(StringTable.ains(1114644440)))
                        iRecords++;
                }

                int iStart = 0;
                for (int r = 0; r < iRecords; r++)
                {
                    pWriter.Begin(RecordWriter3.BatchAction.Insert, StringTable.ains(1114743729));
                    for (int n = iStart; n < pNodes.Count; n++)
                    {
                        XmlNode pNode = pNodes.Item(n);
                        string sField = pNode.Attributes[StringTable.ains(1114831156)].Value;
                        string sValue = pNode.InnerText;
                        pWriter.SetValue(sField, sValue == string.Empty ? null : sValue);
                        if (sField.Equals(StringTable.ains(1115519381)))
                        {
                            iStart = n + 1;
                            break;
                        }
                    }
                    pWriter.EndCommand();
                }
            }

            // Counts records with the same marker field as the first insert-only branch, but
            // writes to another table and ends each record at another terminator.
            if (sAction.Equals(StringTable.ains(1115519367)))
            {
                for (int i = 0; i < pNodes.Count; i++)
                {
                    if (pNodes.Item(i).Attributes[StringTable.ains(1114831156)].Value.Equals(StringTable.ains(1114684745)))
                        iRecords++;
                }

                int iStart = 0;
                for (int r = 0; r < iRecords; r++)
                {
                    pWriter.Begin(RecordWriter3.BatchAction.Insert, StringTable.ains(1114743169));
                    for (int n = iStart; n < pNodes.Count; n++)
                    {
                        XmlNode pNode = pNodes.Item(n);
                        string sField = pNode.Attributes[StringTable.ains(1114831156)].Value;
                        string sValue = pNode.InnerText;
                        pWriter.SetValue(sField, sValue == string.Empty ? null : sValue);
                        if (sField.Equals(StringTable.ains(1114887335)))
                        {
                            iStart = n + 1;
                            break;
                        }
                    }
                    pWriter.EndCommand();
                }
            }

            // This last insert-only variant shares its marker field with the second one but has
            // its own table and terminator.
            if (sAction.Equals(StringTable.ains(1115519407)))
            {
                for (int i = 0; i < pNodes.Count; i++)
                {
                    if (pNodes.Item(i).Attributes[StringTable.ains(1114831156)].Value.Equals(StringTable.ains(1114644440)))
                        iRecords++;
                }

                int iStart = 0;
                for (int r = 0; r < iRecords; r++)
                {
                    pWriter.Begin(RecordWriter3.BatchAction.Insert, StringTable.ains(1114746485));
                    for (int n = iStart; n < pNodes.Count; n++)
                    {
                        XmlNode pNode = pNodes.Item(n);
                        string sField = pNode.Attributes[StringTable.ains(1114831156)].Value;
                        string sValue = pNode.InnerText;
                        pWriter.SetValue(sField, sValue == string.Empty ? null : sValue);
                        if (sField.Equals(StringTable.ains(1114791129)))
                        {
                            iStart = n + 1;
                            break;
                        }
                    }
                    pWriter.EndCommand();
                }
            }
        }

        /// <summary>
        /// Runs the SQL text held by the document element's first child and sets bExists when any
        /// returned row has its flag column true. If no row does, each returned row gets its own
        /// writer, which sets that flag to true on a fixed table for the row's key and executes at
        /// once; execute errors are ignored. When the query returns no rows, nothing is written.
        /// </summary>
        public void RegisterIfMissing(string sXml, out bool bExists)
        {
            bExists = false;
            DataTable pResult = null;
            string sSQL = string.Empty;

            XmlDocument pDocument = new XmlDocument();
            pDocument.LoadXml(sXml);
            sSQL = pDocument.DocumentElement.FirstChild.InnerText;

            QueryRunner pQuery = new QueryRunner(ConfigValues.Session);
            pQuery.SetSql(sSQL);

            // The short-circuit && means Rows.Count is read only after Query reports 0.
            if (pQuery.Query(StringTable.ains(1115394282), ref pResult, true) == 0 && pResult.Rows.Count != 0)
            {
                foreach (DataRow pRow in pResult.Rows)
                {
                    if (ValueConverter.ToBool(pRow[StringTable.ains(1115531241)]))
                        bExists = true;
                }
            }

            if (!bExists)
            {
                string sError = string.Empty;
                foreach (DataRow pRow in pResult.Rows)
                {
                    RecordWriter3 pWriter = new RecordWriter3();
                    pWriter.Begin(RecordWriter3.BatchAction.Update, StringTable.ains(1114747804));
                    string sKey = ValueConverter.ToText(pRow[StringTable.ains(1114684745)]);
                    pWriter.SetValue(StringTable.ains(1115531241), true);
                    pWriter.AddWhere(StringTable.ains(1114684745), StringTable.ains(1114673589), sKey, string.Empty);
                    pWriter.EndCommand();
                    pWriter.Execute(out sError);
                }
            }
        }

        /// <summary>
        /// Runs the SQL from the document element's first child. For every returned row it executes
        /// a separate update that sets a boolean column to true on a fixed table, keyed by the
        /// row's key column. sError keeps only the error text of the last executed update, so
        /// earlier results are overwritten; when Query fails, nothing is written and sError stays
        /// empty.
        /// </summary>
        public void SyncRecordNames(string sXml, out string sError)
        {
            sError = string.Empty;
            DataTable pResult = null;
            string sSQL = string.Empty;

            XmlDocument pDocument = new XmlDocument();
            pDocument.LoadXml(sXml);
            sSQL = pDocument.DocumentElement.FirstChild.InnerText;

            QueryRunner pQuery = new QueryRunner(ConfigValues.Session);
            pQuery.SetSql(sSQL);

            if (pQuery.Query(StringTable.ains(1115394282), ref pResult, true) == 0)
            {
                string sResult = string.Empty;
                foreach (DataRow pRow in pResult.Rows)
                {
                    RecordWriter3 pWriter = new RecordWriter3();
                    pWriter.Begin(RecordWriter3.BatchAction.Update, StringTable.ains(1114748329));
                    string sKey = ValueConverter.ToText(pRow[StringTable.ains(1114748267)]);
                    pWriter.SetValue(StringTable.ains(1115588183), true);
                    pWriter.AddWhere(StringTable.ains(1114748267), StringTable.ains(1114673589), sKey, string.Empty);
                    pWriter.EndCommand();
                    pWriter.Execute(out sResult);
                    sError = sResult;
                }
            }
        }

        /// <summary>
        /// Splits on '/'. For "u1 / p1" the check uses "u1" and "p1" after trimming, but the flag
        /// is cleared on the untrimmed "u1 ". Text without '/' makes pParts[1] throw
        /// IndexOutOfRangeException, and any extra parts are ignored. A failed credential check and
        /// a failed update both return the same message.
        /// </summary>
        public void CheckPermission(string sCredentials, out string sError)
        {
            sError = string.Empty;

            string[] pParts = sCredentials.Split('/');
            string sUser = pParts[0];
            string sPassword = pParts[1];

            if (pPermission.MatchesSignedInUser(sUser.Trim(), sPassword.Trim()))
            {
                if (!SetAccessFlag(sUser, false))
                {
                    sError = StringTable.ains(1115588218);
                    return;
                }
            }
            else
            {
                sError = StringTable.ains(1115588218);
            }
        }

        /// <summary>
        /// Runs the SQL from the document element's first child. When rows come back and that SQL
        /// text contains a given column name, it joins 17 values per row with pDelimColumn, ends
        /// each row with pDelimRow, and appends a closing marker after the last row. A failed query
        /// or an empty result sets sError, while rows from SQL lacking that text leave both outputs
        /// empty with no error.
        /// </summary>
        public void ExportRecords(string sXml, out string sError, out string sData)
        {
            sError = string.Empty;
            sData = string.Empty;
            DataTable pResult = null;
            string sSQL = string.Empty;

            XmlDocument pDocument = new XmlDocument();
            pDocument.LoadXml(sXml);
            sSQL = pDocument.DocumentElement.FirstChild.InnerText;

            QueryRunner pQuery = new QueryRunner(ConfigValues.Session);
            pQuery.SetSql(sSQL);

            if (pQuery.Query(StringTable.ains(1115394282), ref pResult, true) == 0)
            {
                if (pResult.Rows.Count != 0)
                {
                    if (sSQL.Contains(StringTable.ains(1115531241)))
                    {
                        foreach (DataRow pRow in pResult.Rows)
                        {
                            string sKey = ValueConverter.ToText(pRow[StringTable.ains(1114684745)]);
                            string sId = ValueConverter.ToText(pRow[StringTable.ains(1114663214)]);
                            decimal dCount = ValueConverter.ToDecimal(pRow[StringTable.ains(1114679962)]);
                            string sText1 = ValueConverter.ToText(pRow[StringTable.ains(1114663403)]);
                            // Each row triggers four extra queries, one per lookup, all keyed by
                            // the row's identifier column, so the export costs four queries per
                            // row on top of the main one.
                            string sCategory = GetCategory(sId);
                            string sLabel = GetLabel(sId);
                            string sDescription = GetDescription(sId);
                            decimal dAmount = GetAmount(sId);
                            string sText2 = ValueConverter.ToText(pRow[StringTable.ains(1114644440)]);
                            string sText3 = ValueConverter.ToText(pRow[StringTable.ains(1115588117)]);
                            string sText4 = ValueConverter.ToText(pRow[StringTable.ains(1114771872)]);
                            decimal dValue1 = ValueConverter.ToDecimal(pRow[StringTable.ains(1114775113)]);
                            int iValue = ValueConverter.ToInt(pRow[StringTable.ains(1114775133)]);
                            decimal dValue2 = ValueConverter.ToDecimal(pRow[StringTable.ains(1114785724)]);
                            string sText5 = ValueConverter.ToText(pRow[StringTable.ains(1114666845)]);
                            decimal dValue3 = ValueConverter.ToDecimal(pRow[StringTable.ains(1114737381)]);
                            DateTime dtDate = ValueConverter.ToDateTime(pRow[StringTable.ains(1114785709)]);

                            // Numbers and the date go through plain ToString, so their text
                            // follows the current thread's culture.
                            string sRow = sKey + pDelimColumn + sId + pDelimColumn + dCount.ToString() + pDelimColumn + sText1 + pDelimColumn + sCategory + pDelimColumn + sLabel + pDelimColumn + sDescription + pDelimColumn + dAmount.ToString() + pDelimColumn + sText2 + pDelimColumn + sText3 + pDelimColumn + sText4 + pDelimColumn + dValue1.ToString() + pDelimColumn + iValue.ToString() + pDelimColumn + dValue2.ToString() + pDelimColumn + sText5 + pDelimColumn + dValue3.ToString() + pDelimColumn + dtDate.ToString();

                            sData = sData + sRow + pDelimRow;
                        }
                        sData = sData + StringTable.ains(1115588101);
                        return;
                    }
                }
                else
                {
                    sError = StringTable.ains(1115588144);
                    return;
                }
            }
            else
            {
                sError = StringTable.ains(1115588144);
            }
        }

        /// <summary>
        /// Runs the SQL from the document element's first child and copies the whole result into an
        /// XmlTableWriter: column names first, then every cell as its ToString text, so database
        /// nulls become empty strings. A failed query or empty XML output sets sError. A result
        /// with zero rows still goes through BeginTable, EndRow and GetXml.
        /// </summary>
        public void BuildTableText(string sXml, out string sError, out string sData)
        {
            sError = string.Empty;
            sData = string.Empty;
            DataTable pResult = null;
            string sSQL = string.Empty;

            XmlDocument pDocument = new XmlDocument();
            pDocument.LoadXml(sXml);
            sSQL = pDocument.DocumentElement.FirstChild.InnerText;

            QueryRunner pQuery = new QueryRunner(ConfigValues.Session);
            pQuery.SetSql(sSQL);

            if (pQuery.Query(StringTable.ains(1115394282), ref pResult, true) == 0)
            {
                XmlTableWriter pTable = new XmlTableWriter(StringTable.ains(1115588315), string.Empty);

                int iColumns = pResult.Columns.Count;
                int iRows = pResult.Rows.Count;

                pTable.BeginTable(iColumns, iRows);

                for (int c = 0; c < iColumns; c++)
                {
                    pTable.SetColumnName(c, pResult.Columns[c].ToString());
                }

                for (int r = 0; r < iRows; r++)
                {
                    pTable.BeginRow(r);
                    for (int c = 0; c < iColumns; c++)
                    {
                        pTable.AddValue(c, pResult.Rows[r][c].ToString());
                    }
                }

                pTable.EndRow();
                sData = pTable.GetXml();

                if (sData.Equals(string.Empty))
                {
                    sError = StringTable.ains(1115588144);
                    return;
                }
            }
            else
            {
                sError = StringTable.ains(1115588144);
            }
        }

        /// <summary>
        /// Splits on '#' and checks the trimmed pair against the signed-in user. Independently, it
        /// reads a blocked flag and a status for the untrimmed user, keeping the last row's values.
        /// bBlocked starts true, so a user with no row is never treated as unblocked. A token, name
        /// and code are returned only when the credentials match, the status equals a fixed value
        /// and the flag is false; a match with the flag set yields one message, and anything else
        /// yields another.
        /// </summary>
        public void ResolveAccessEntry(string sCredentials, out string sError, out string sToken, out string sName, out string sExtra)
        {
            sError = string.Empty;
            sToken = string.Empty;
            sName = string.Empty;
            sExtra = string.Empty;

            string[] pParts = sCredentials.Split('#');
            string sUser = pParts[0];
            string sPassword = pParts[1];

            bool bValid = pPermission.MatchesSignedInUser(sUser.Trim(), sPassword.Trim());

            QueryRunner pQuery = new QueryRunner(ConfigValues.Session);
            pQuery.SetSql(StringTable.ains(1115588289));
            pQuery.AddParameter(StringTable.ains(1115588283), sUser);

            DataTable pResult = null;

            bool bBlocked = true;
            string sStatus = string.Empty;

            pQuery.Query(StringTable.ains(1114678444), ref pResult, true);

            foreach (DataRow pRow in pResult.Rows)
            {
                bBlocked = ValueConverter.ToBool(pRow[StringTable.ains(1115588183)]);
                sStatus = ValueConverter.ToText(pRow[StringTable.ains(1114680398)]);
            }

            if (bValid && sStatus.Equals(StringTable.ains(1115519448)))
            {
                if (!bBlocked)
                {
                    // The token is the encrypted concatenation of the user, a separator and the
                    // password, using the untrimmed parts.
                    sToken = CryptoHelper.EncryptText(sUser + StringTable.ains(1114687462) + sPassword);
                    sName = pPermission.GetSignedInUserName(sUser, sPassword);
                    sExtra = pPermission.GetSignedInUserCode(sUser, sPassword);
                    return;
                }
                sError = StringTable.ains(1115588265);
                return;
            }

            sError = StringTable.ains(1115588447);
        }

        /// <summary>
        /// Mirrors CheckPermission but uses '#' as the separator, and on a credential match it sets
        /// the access flag to true through SetAccessFlag. A failed check and a failed update both
        /// return the same message, which differs from the one CheckPermission returns.
        /// </summary>
        public void EnableAccessEntry(string sCredentials, out string sError)
        {
            sError = string.Empty;

            string[] pParts = sCredentials.Split('#');
            string sUser = pParts[0];
            string sPassword = pParts[1];

            if (pPermission.MatchesSignedInUser(sUser.Trim(), sPassword.Trim()))
            {
                if (!SetAccessFlag(sUser, true))
                {
                    sError = StringTable.ains(1115588447);
                    return;
                }
            }
            else
            {
                sError = StringTable.ains(1115588447);
            }
        }

    }
