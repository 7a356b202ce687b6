using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data.SQLite;

/// <summary>
/// Класс SqliteDatabase для работы с SQL
/// </summary>
/// <remarks>Класс для работы с SQL данными</remarks>
sealed class SqliteDatabase
{
    /// <summary>
    /// Соединение таблицы кассира с базой данных
    /// </summary>
    public SQLiteConnection cnnopUser;

    /// <summary>
    /// Создание объекта/класса SqliteDatabase
    /// </summary>
    public SqliteDatabase()
    {
        // Open2 reports its own errors in a message box, so the constructor does not throw when
        // the connection fails.
        Open2();
    }

    /// <summary>
    /// Функция открытия соединения с таблицей кассира
    /// </summary>
    /// <returns></returns>
    public int Open2()
    {
        // The result is 0 when the connection opened and 1 when opening failed; -1 is never
        // returned.
        int vRetCode = -1;
        try
        {
            // The database file is op_user in the application's start-up folder.
            cnnopUser = new SQLiteConnection("DataSource=" + Application.StartupPath + "/op_user");
            cnnopUser.Open();
            vRetCode = 0;
        }
        catch (Exception Er)
        {
            vRetCode = 1;
            MessageBox.Show("Error connect DB!" + Er.Message, AppInfo.cpNameSystem, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        return vRetCode;
    }

    /// <summary>
    /// Функция закрытия соединения с таблицей кассира
    /// </summary>
    public void Close2()
    {
        try
        {
            // Closing is skipped unless the connection is open, and any error while closing is
            // ignored.
            if (cnnopUser.State == ConnectionState.Open)
            {
                cnnopUser.Close();
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Выполнение запроса с возвратом таблицы
    /// </summary>
    /// <param name="vSql">Переменная запроса</param>
    /// <returns>Таблица данных</returns>
    public DataTable Query(string vSql)
    {
        DataTable dt = new DataTable("Table");
        SQLiteCommand cmdSendSql = new SQLiteCommand(cnnopUser);
        cmdSendSql.CommandText = vSql;

        // Any error is swallowed and the table is returned as it stands, empty if the reader never
        // ran, so callers cannot tell a failure from a query with no rows.
        try
        {
            SQLiteDataReader dr = cmdSendSql.ExecuteReader();
            dt.Load(dr);
            dr.Close();
        }
        catch (Exception)
        {
        }
        return dt;
    }

    /// <summary>
    /// Выполнение запроса с параметром кода кассира
    /// </summary>
    /// <param name="vSql">Переменная запроса</param>
    /// <param name="vKod">Код кассира</param>
    /// <returns>Таблица данных</returns>
    private DataTable QueryByKod(string vSql, string vKod)
    {
        DataTable dt = new DataTable("Table");
        SQLiteCommand cmdSendSql = new SQLiteCommand(cnnopUser);
        cmdSendSql.CommandText = vSql;
        // A null code is bound as an empty string rather than as a database null.
        cmdSendSql.Parameters.AddWithValue("@Kod", (object)vKod ?? String.Empty);

        try
        {
            SQLiteDataReader dr = cmdSendSql.ExecuteReader();
            dt.Load(dr);
            dr.Close();
        }
        catch (Exception)
        {
        }
        return dt;
    }

    /// <summary>
    /// Выолнение запроса без возврата какого либо объекта
    /// </summary>
    /// <param name="vSql"></param>
    /// <returns></returns>
    public int Execute(string vSql)
    {
        int vRetResult = -1;

        SQLiteCommand cmdSendSql = new SQLiteCommand(cnnopUser);
        cmdSendSql.CommandText = vSql;

        try
        {
            cmdSendSql.ExecuteNonQuery();
            // The result is 0 on success and 1 on any error; the affected row count is not
            // returned.
            vRetResult = 0;
        }
        catch (Exception)
        {
            vRetResult = 1;
        }
        return vRetResult;
    }

    /// <summary>
    /// Функция проверки кода на существование его в таблице op_user
    /// </summary>
    /// <param name="vText">Переменная кода</param>
    /// <returns>Статус - есть такой код или нет</returns>
    public bool Exists(string vText)
    {
        bool vRet = false;
        string sSql = String.Empty;
        sSql = "SELECT * FROM op_user WHERE Kod = @Kod";
        // A failed query also yields an empty table, so a database error reads here as "code not
        // found".
        if (QueryByKod(sSql, vText).Rows.Count > 0)
        {
            vRet = true;
        }
        return vRet;
    }

    /// <summary>
    /// Функция занесения кассира в comboboxedit
    /// </summary>
    /// <param name="sqlcomboSQL"></param>
    public void FillComboBox(ComboBoxEdit sqlcomboSQL)
    {
        DataTable dtsql = Query("SELECT Name FROM op_user ORDER BY Name");
        // Clearing first keeps repeated calls from adding the names twice.
        sqlcomboSQL.Properties.Items.Clear();

        foreach (DataRow row in dtsql.Rows)
        {
            sqlcomboSQL.Properties.Items.Add(ValueConverter.opRepStr(row["Name"]));
        }
    }

    /// <summary>
    /// Функция занесения в общий класс опреатора данных КАССИРА из таблицы БД
    /// </summary>
    /// <param name="vKod">Код кассира</param>
    /// <param name="vPin">Пин-код кассира</param>
    public void LoadUserInfo(string vKod, string vPin)
    {
        // The code and PIN are stored before the lookup, so they are set even when no row matches;
        // in that case the other session fields keep whatever values they held before.
        AuditLog.Op_Kod = vKod;
        AuditLog.Op_Pin = vPin;
        DataTable dt;

        string vSql = String.Empty;
        vSql = "SELECT NamePos,PinPos,NameOrg,AdrOrg,TelOrg,NameScript FROM op_user WHERE Kod = @Kod";
        dt = QueryByKod(vSql, vKod);

        // Only the first matching row is used if several share the code.
        if (dt.Rows.Count > 0)
        {
            AuditLog.Op_Name = ValueConverter.opRepStr(dt.Rows[0]["NamePos"]);
            AuditLog.Op_PinPos = ValueConverter.opRepStr(dt.Rows[0]["PinPos"]);
            AuditLog.Op_NameOrg = ValueConverter.opRepStr(dt.Rows[0]["NameOrg"]);
            AuditLog.Op_AdrOrg = ValueConverter.opRepStr(dt.Rows[0]["AdrOrg"]);
            AuditLog.Op_TelOrg = ValueConverter.opRepStr(dt.Rows[0]["TelOrg"]);
            // NameScript is converted to an integer through ValueConverter, unlike the text fields
            // above.
            AuditLog.Op_ScriptCheck = ValueConverter.opRetInt(dt.Rows[0]["NameScript"]);
        }
    }
}
