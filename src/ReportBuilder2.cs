/*
 * Builds kitchen print data in two forms: in-memory rows in a summary table and a detail table
 * exposed through one DataSet, or inserts sent through a SpreadsheetWriter using the
 * "sqAddPrintKitchen" command. The Fill, Add and Bind methods share the two tables and the
 * DataSet, and only one table sits in the DataSet at a time. The Add methods append without
 * clearing or binding, so the usual order is Clear, then Add (possibly repeated), then Bind, then
 * GetDataSet. The export methods follow the writer order open_connection, add_command,
 * bindparameter, execute_nonquery, where a nonzero status means failure. OpenTemplateFile is
 * static and only launches a file.
 */
using System;
using System.Data;
using System.Windows.Forms;

/// <summary>
/// Instance state is the DataSet plus the two tables that the constructor creates; every instance
/// method assumes both tables exist.
/// </summary>
internal sealed class ReportBuilder2
{
    /// <summary>
    /// Created once per instance from ConfigValues.Session; the only member used here is
    /// BuildCodeFromChars, which turns a string into the value stored or bound.
    /// </summary>
    private AppDataService appDataService = new AppDataService(ConfigValues.Session);

    /// <summary>
    /// Holds at most one of the two tables, because every bind step clears Tables before adding.
    /// Adding a table that is already in the collection would throw.
    /// </summary>
    private DataSet dataSet;
    private DataTable summaryTable, detailTable;
    /// <summary>
    /// Names the summary table; the detail table's name is fixed inside create_table.
    /// </summary>
    private string summaryTableName = "TableTranPos";
    /// <summary>
    /// Joined to Application.StartupPath and passed to open_connection by every export method, so
    /// changing it redirects all writer output.
    /// </summary>
    private string exportFileName = "PosKitchen.exe";
    public ReportBuilder2()
    {
        dataSet = new DataSet("odpPosKitchenOrder");
        // Must run before any other member, since the Fill, Add, Clear and Bind methods
        // dereference summaryTable and detailTable without null checks.
        create_table();
    }

    /// <summary>
    /// Public static and writable, so code elsewhere can change which file OpenTemplateFile
    /// launches for every later call.
    /// </summary>
    public  static string templateFileName = "PosKitchen.exe";
    /// <summary>
    /// Returns true only when Process.Start returned without throwing. A missing file or a start
    /// failure shows a message box and returns false.
    /// </summary>
    public static bool OpenTemplateFile()
    {
        bool result = false;
        // StartupPath has no trailing separator, so the backslash is added here, as in every path
        // built in this class.
        string filePath = Application.StartupPath + "\\" + templateFileName;
        // Checked first so that a missing file gets its own message telling the user to copy or
        // install it, instead of a start exception.
        if (!System.IO.File.Exists(filePath))
        {
            MessageBox.Show("No " + filePath + " please copy this file or select from menu to install", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return result;
        }
        try
        {      
            System.Diagnostics.Process process = new System.Diagnostics.Process();
            process.StartInfo.FileName = filePath;
            // The launched process is not waited on; control returns as soon as it starts.
            process.Start();
            result = true;
        }
        catch (Exception ex)
        {
            // Catches any exception from setting up or starting the process, so the caller sees
            // only the false result.
            MessageBox.Show("Print kitchen error " + ex.Message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Defines both schemas. Untyped columns hold strings; the columns named through
    /// StringTable.ains must use exactly the same ids as FillDetailRows and AddDetailRows, because
    /// indexing a DataRow by an unknown column name throws ArgumentException.
    /// </summary>
    private void create_table()
    {
        summaryTable = null;
        summaryTable = new DataTable(summaryTableName);
        summaryTable.Columns.Add("xtranCode");
        summaryTable.Columns.Add("nmbr");
        summaryTable.Columns.Add("xbillDesc");
        summaryTable.Columns.Add("xitem");
        summaryTable.Columns.Add("xdesc");
        summaryTable.Columns.Add("xitemType");
        summaryTable.Columns.Add("xcook");
        summaryTable.Columns.Add("xcook2");
        summaryTable.Columns.Add("xtmp");
        summaryTable.Columns.Add("xmenu");
        summaryTable.Columns.Add("xtotal");
        summaryTable.Columns.Add("xqty");
        // The only typed column in the summary table. Values assigned to it are converted to
        // decimal, so the int 500 from FillSummaryRows is stored as 500m, and text that cannot
        // convert throws.
        summaryTable.Columns.Add("xchgQty", typeof(decimal));
        summaryTable.Columns.Add("xserial");
        detailTable = null;
        detailTable = new DataTable("TableAgenda");
        detailTable.Columns.Add("nmbr");
        detailTable.Columns.Add("xtranCode");
        detailTable.Columns.Add("xitem");
        detailTable.Columns.Add("xdesc");
        detailTable.Columns.Add("xitemType");
        detailTable.Columns.Add("xcook");
        detailTable.Columns.Add("xcook2");
        // These eight string columns receive p1 to p4 and p8 to p11 in AddDetailRows, in that
        // order.
        detailTable.Columns.Add(StringTable.ains(1114663688));
        detailTable.Columns.Add(StringTable.ains(1114663686));
        detailTable.Columns.Add(StringTable.ains(1114663732));
        detailTable.Columns.Add(StringTable.ains(1114663714));
        detailTable.Columns.Add(StringTable.ains(1114663888));
        detailTable.Columns.Add(StringTable.ains(1114663878));
        detailTable.Columns.Add(StringTable.ains(1114663916));
        detailTable.Columns.Add(StringTable.ains(1114663826));
        detailTable.Columns.Add("xtotal");
        detailTable.Columns.Add("xqty");
        // These three string columns, placed after xqty, receive p5, p6 and p7 in AddDetailRows,
        // and only when pmode is not the first mode value.
        detailTable.Columns.Add(StringTable.ains(1114663864));
        detailTable.Columns.Add(StringTable.ains(1114663854));
        detailTable.Columns.Add(StringTable.ains(1114662996));
        // The eight decimal columns receive pamt1 to pamt8 in AddDetailRows in declaration order.
        // FillDetailRows fills them with 6000, 5950, 5900, 5850, 10, 20, 40 and 100.
        detailTable.Columns.Add(StringTable.ains(1114663034), typeof(decimal));
        detailTable.Columns.Add(StringTable.ains(1114663031), typeof(decimal));
        detailTable.Columns.Add(StringTable.ains(1114663012), typeof(decimal));
        detailTable.Columns.Add(StringTable.ains(1114662929), typeof(decimal));
        detailTable.Columns.Add(StringTable.ains(1114662926), typeof(decimal));
        detailTable.Columns.Add(StringTable.ains(1114662972), typeof(decimal));
        detailTable.Columns.Add(StringTable.ains(1114662954), typeof(decimal));
        detailTable.Columns.Add(StringTable.ains(1114663128), typeof(decimal));
        detailTable.Columns.Add("xserial");
    }

    /// <summary>
    /// Replaces the summary rows with numrows identical sample rows and binds the table. When
    /// numrows is zero or negative, the loop does not run and an empty table is bound.
    /// </summary>
    public void FillSummaryRows(int numrows)
    {

        // Clearing first stops repeated calls from piling up rows.
        summaryTable.Rows.Clear(); 
        for (int i = 1; i <= numrows; i++)
        {
            DataRow drow = summaryTable.NewRow();
            drow["xtranCode"] = StringTable.ains(1114663126);
            drow["nmbr"] = StringTable.ains(1114662752);
            drow["xbillDesc"] = StringTable.ains(1114663126);
            drow["xitem"] = StringTable.ains(1114663111);
            drow["xdesc"] = StringTable.ains(1114663149);
            drow["xitemType"] = StringTable.ains(1114663143);
            drow["xcook"] = StringTable.ains(1114663057);
            drow["xcook2"] = StringTable.ains(1114663053);
            drow["xtmp"] = StringTable.ains(1114663047); 
            drow["xmenu"] = StringTable.ains(1114663047);            
            // xtotal and xqty get the same BuildCodeFromChars result from the same string entry,
            // so both columns hold identical text.
            drow["xtotal"] = appDataService.BuildCodeFromChars(StringTable.ains(1114663089));
            drow["xqty"] = appDataService.BuildCodeFromChars(StringTable.ains(1114663089));
            drow["xchgQty"] = (int)500; 
            drow["xserial"] = StringTable.ains(1114663086); 

            summaryTable.Rows.Add(drow);
        }

        // Swaps out whichever table was bound before; the detail table keeps its rows but leaves
        // the DataSet.
        dataSet.Tables.Clear();
        dataSet.Tables.Add(summaryTable);
    }

    /// <summary>
    /// Replaces the detail rows with numrows generated rows and binds the table. For example,
    /// numrows 3 gives xtranCode 25560001 to 25560003, nmbr 1001 to 1003 and xitem "Agenda item
    /// 1001" to "Agenda item 1003".
    /// </summary>
    public void FillDetailRows(int numrows)
    {

        detailTable.Rows.Clear();
        int tmpTranCode = 25560000;
        int tmpSerial = 1000;
        for (int i = 1; i <= numrows; i++)
        {
            // Both counters are incremented before use, so the first row gets 25560001 and 1001,
            // not the starting values.
            tmpTranCode++;
            tmpSerial++;

            DataRow drow = detailTable.NewRow();
            drow["nmbr"] = tmpSerial.ToString(); 
            drow["xtranCode"] = tmpTranCode.ToString();
            drow["xitem"] = "Agenda item " + tmpSerial.ToString();
          
            drow["xdesc"] = StringTable.ains(1114663149);
            drow["xitemType"] = StringTable.ains(1114663143);
            // Uses the same string entry as xitemType, so in these rows xcook and xitemType hold
            // the same text.
            drow["xcook"] = StringTable.ains(1114663143); 
            drow["xcook2"] = StringTable.ains(1114663053);           
            
            drow["xtotal"] = appDataService.BuildCodeFromChars(StringTable.ains(1114663089));
            drow["xqty"] = appDataService.BuildCodeFromChars(StringTable.ains(1114663089));
            // Three more string columns receive the same encoded value as xtotal and xqty.
            drow[StringTable.ains(1114663864)] = appDataService.BuildCodeFromChars(StringTable.ains(1114663089));
            drow[StringTable.ains(1114663854)] = appDataService.BuildCodeFromChars(StringTable.ains(1114663089));
            drow[StringTable.ains(1114662996)] = appDataService.BuildCodeFromChars(StringTable.ains(1114663089));
            // Int constants go into decimal columns and are converted on assignment, the same as
            // xchgQty in the summary table.
            drow[StringTable.ains(1114663034)] = 6000;
            drow[StringTable.ains(1114663031)] = 5950;
            drow[StringTable.ains(1114663012)] = 5900;            
            drow[StringTable.ains(1114662929)] = 5850;
            drow[StringTable.ains(1114662926)] = 10;
            drow[StringTable.ains(1114662972)] = 20;
            drow[StringTable.ains(1114662954)] = 40;
            drow[StringTable.ains(1114663128)] = 100;
            drow["xserial"] = StringTable.ains(1114663086);

            detailTable.Rows.Add(drow);
        }

        dataSet.Tables.Clear();
        dataSet.Tables.Add(detailTable);
    }

    /// <summary>
    /// Has two paths chosen by pflagwarning. When it is true, it sends one insert through the
    /// writer, with pnumrows as a parameter, and leaves the DataSet alone. When it is false, it
    /// writes pnumrows copies of the row into the summary table and binds it.
    /// </summary>
    public void ExportSummaryRow(string ptrannmbr, string pnmbr, string pbilldesc, string pitem, string pdesc, string pitemtype, string pcook, string pcook2,
        string ptmp, string pserial, string ptotal, string pqty, string pmode, decimal pchgqty, int pnumrows, bool pflagwarning)
    {
        // Runs on both paths, so after a pflagwarning call the summary table is empty. If that
        // table is currently bound, the DataSet shows no summary rows.
        summaryTable.Rows.Clear();

        if (pflagwarning)
        {
            string tmpfilereport = Application.StartupPath + "\\" + exportFileName;
            SpreadsheetWriter writer = new SpreadsheetWriter();
            // A nonzero status returns without any message, so the caller cannot tell this failure
            // from success.
            if (writer.open_connection(tmpfilereport) != 0)
            {
                return;
            }
            // The instance must be opened and execute_command must return 0 before the insert is
            // added. Otherwise a message is shown and nothing is inserted.
            writer.open_new_instance("Kitchen");
            if (writer.execute_command() != 0)
            {
                MessageBox.Show(StringTable.ains(1114663199));
                return;
            }

            writer.add_command(SpreadsheetWriter.WriteMode.Insert, "sqAddPrintKitchen");              
            writer.bindparameter(StringTable.ains(1114663214), pnmbr);
            writer.bindparameter(StringTable.ains(1114663389), pbilldesc);
            // pbilldesc must not be null, because Equals is called on it. A non-empty description
            // wins: "  T5 " binds "T5". With "" and ptrannmbr " 1001", the value bound is "1001".
            if (!pbilldesc.Equals(string.Empty))
            {
                writer.bindparameter(StringTable.ains(1114663370), pbilldesc.Trim());
            }
            else
            {
                writer.bindparameter(StringTable.ains(1114663370), ptrannmbr.Trim());
            }
            writer.bindparameter(StringTable.ains(1114663420), pitem);
            writer.bindparameter(StringTable.ains(1114663403), pdesc);
            writer.bindparameter(StringTable.ains(1114676363), pitemtype);
            writer.bindparameter(StringTable.ains(1114663320), pcook);
            writer.bindparameter(StringTable.ains(1114663316), pcook2);
            writer.bindparameter(StringTable.ains(1114663310), ptmp);
            // Bound empty here, the same way xmenu is set empty on the table path. ExportRecord
            // binds pmenu under this name.
            writer.bindparameter(StringTable.ains(1114663358), string.Empty);
            // Compares pmode to two string entries. The first binds only the total, the second
            // only the quantity, and any other value, including null, binds both.
            if (pmode == StringTable.ains(1114663330))
            {
                writer.bindparameter(StringTable.ains(1114666582), ptotal);
            }
            else if (pmode == StringTable.ains(1114666588))
            {
                writer.bindparameter(StringTable.ains(1114666620), pqty);
            }
            else
            {
                writer.bindparameter(StringTable.ains(1114666582), ptotal);
                writer.bindparameter(StringTable.ains(1114666620), pqty);
            }
            // The row count travels as a parameter, so a single insert stands for pnumrows copies.
            // The table path repeats the row instead.
            writer.bindparameter(StringTable.ains(1114666594), pchgqty);
            writer.bindparameter(StringTable.ains(1114680024), pserial);
            writer.bindparameter(StringTable.ains(1114666526), pnumrows);

            // A failure is reported once, and the method returns on both outcomes without touching
            // the tables.
            if (writer.execute_nonquery() != 0)
            {
                MessageBox.Show(StringTable.ains(1114666509));
            }
            return;
        }

        // When pnumrows is zero or negative, no rows are added, but the now-empty table is still
        // bound below.
        for (int i = 1; i <= pnumrows; i++)
        {           

            DataRow drow = summaryTable.NewRow();
            drow["nmbr"] = pnmbr;
            drow["xbillDesc"] = pbilldesc;
            // Same rule as the writer path: a trimmed non-empty bill description, otherwise the
            // trimmed ptrannmbr.
            if (!pbilldesc.Equals(string.Empty))
            {
                drow["xtranCode"] = pbilldesc.Trim();
            }
            else
            {
                drow["xtranCode"] = ptrannmbr.Trim();
            }

            drow["xitem"] = pitem;
            drow["xdesc"] = pdesc;
         
            drow["xitemType"] =pitemtype;
            drow["xcook"] = pcook;
            drow["xcook2"] = pcook2;
            drow["xtmp"] =ptmp;
            // Always empty on this path; AddSummaryRows is the path that fills xmenu.
            drow["xmenu"] = string.Empty;

            // Same mode rule as the writer path. A column not set for the chosen mode stays
            // DBNull.
            if (pmode == StringTable.ains(1114663330))
            {
                drow["xtotal"] = ptotal;
            }
            else if (pmode == StringTable.ains(1114666588))
            {
                drow["xqty"] = pqty;
            }
            else
            {
                drow["xtotal"] = ptotal;
                drow["xqty"] = pqty;
            }
            drow["xchgQty"] = pchgqty;
            drow["xserial"] = pserial;

            summaryTable.Rows.Add(drow);
        }

        dataSet.Tables.Clear();
        dataSet.Tables.Add(summaryTable);
    }

    /// <summary>
    /// Runs the connect, open-instance and execute_command sequence without inserting. It returns
    /// the execute_command status, 0 on success, and shows the error message when that status is
    /// nonzero. The open_connection status is not part of the result.
    /// </summary>
    public int ValidateExportFile()
    {
        string tmpfilereport = Application.StartupPath + "\\" + exportFileName;
        SpreadsheetWriter writer = new SpreadsheetWriter();
        writer.open_connection(tmpfilereport);
        writer.open_new_instance("Kitchen");       
        int tmpint = writer.execute_command();
        if (tmpint != 0)
        {
            MessageBox.Show(StringTable.ains(1114663199));
            return tmpint; 
        }
        return tmpint;
    }

    /// <summary>
    /// Sends every row of dtable to the writer as its own insert. pform selects which numeric
    /// columns are rounded to AppSettings.MoneyRoundingDecimals places and sent encoded under a second parameter
    /// name. ptask limits which task values send anything.
    /// </summary>
    public void ExportTable(DataTable dtable,string pform,string ptask)
    {
        // Same target file as the other export methods.
        string tmpfilereport = Application.StartupPath + "\\" + exportFileName;
        SpreadsheetWriter writer = new SpreadsheetWriter();
        // A failed connection returns silently, and none of the rows are sent.
        if (writer.open_connection(tmpfilereport) != 0)
        {
            return;
        }
        writer.open_new_instance("Kitchen");
        // tmpint first holds the execute_command status and is then overwritten by each row's
        // execute_nonquery.
        int tmpint = writer.execute_command();
        if (tmpint != 0)
        {
            MessageBox.Show(StringTable.ains(1114663199));
            return;
        }

        // Each row becomes one insert: add_command, bind the chosen columns, bind a count of 1,
        // then execute. With an empty dtable, no insert runs, tmpint stays 0 and no message
        // appears.
        foreach (DataRow harrow in dtable.Rows)
        {
            writer.add_command(SpreadsheetWriter.WriteMode.Insert, "sqAddPrintKitchen");

            // Passed-through columns use their column name as the parameter name, so dtable's
            // column names must match the insert's parameter names.
            foreach (DataColumn col in dtable.Columns)
            {
                // First pform value. For the four listed task values, the column named by
                // 1114666534 is sent rounded and encoded under 1114666582. A column already named
                // 1114666582 is skipped so that name is not bound twice, and every other column
                // passes through unchanged.
                if (pform == StringTable.ains(1114663330))
                {
                    // For any other task value, no column is bound, but the insert below still
                    // runs with only the count parameter.
                    if (ptask == StringTable.ains(1114666542) || ptask == StringTable.ains(1114674986) ||
                        ptask == StringTable.ains(1114675122) || ptask == StringTable.ains(1114675074))
                    {
                        if (col.ColumnName.Equals(StringTable.ains(1114666534)))
                        {
                            // Rounding uses Math.Round on a decimal, which rounds half to even.
                            // With MoneyRoundingDecimals at 2, 12.345 becomes 12.34 and 12.355
                            // becomes 12.36; the text from Convert.ToString then goes through
                            // BuildCodeFromChars.
                            writer.bindparameter(StringTable.ains(1114666582), appDataService.BuildCodeFromChars(Convert.ToString(Math.Round(ValueConverter.ToDecimal(harrow[col.ColumnName]), AppSettings.MoneyRoundingDecimals))));
                        }
                        else if (!col.ColumnName.Equals(StringTable.ains(1114666582)))
                        {
                            writer.bindparameter(col.ColumnName, harrow[col.ColumnName]);
                        }
                    }
                }
                else if (pform == StringTable.ains(1114666588))
                {
                    // Second pform value with the first two task values. The column named by
                    // 1114666711 is sent as is and also encoded under 1114666620, and the column
                    // named by 1114666534 becomes an empty value under 1114666582.
                    if (ptask == StringTable.ains(1114666542) || ptask == StringTable.ains(1114674986))
                    {
                        if (col.ColumnName.Equals(StringTable.ains(1114666711)))
                        {
                            writer.bindparameter(col.ColumnName, harrow[col.ColumnName]);
                            writer.bindparameter(StringTable.ains(1114666620), appDataService.BuildCodeFromChars(Convert.ToString(Math.Round(ValueConverter.ToDecimal(harrow[col.ColumnName]), AppSettings.MoneyRoundingDecimals))));
                        }
                        else if (col.ColumnName.Equals(StringTable.ains(1114666534)))
                        {
                            writer.bindparameter(StringTable.ains(1114666582), string.Empty);
                        }
                        else if (!col.ColumnName.Equals(StringTable.ains(1114666582)) &&
                                 !col.ColumnName.Equals(StringTable.ains(1114666620)) &&
                                 !col.ColumnName.Equals(StringTable.ains(1114666692)) &&
                                 !col.ColumnName.Equals(StringTable.ains(1114666730)) &&
                                 !col.ColumnName.Equals(StringTable.ains(1114666640)))
                        {
                            writer.bindparameter(col.ColumnName, harrow[col.ColumnName]);
                        }
                    }
                    else if (ptask == StringTable.ains(1114675122) || ptask == StringTable.ains(1114675074))
                    {
                        if (col.ColumnName.Equals(StringTable.ains(1114666711)))
                        {
                            writer.bindparameter(col.ColumnName, harrow[col.ColumnName]);
                            writer.bindparameter(StringTable.ains(1114666620), appDataService.BuildCodeFromChars(Convert.ToString(Math.Round(ValueConverter.ToDecimal(harrow[col.ColumnName]), AppSettings.MoneyRoundingDecimals))));
                        }
                        else if (col.ColumnName.Equals(StringTable.ains(1114666630)))
                        {
                            writer.bindparameter(col.ColumnName, harrow[col.ColumnName]);
                            writer.bindparameter(StringTable.ains(1114666692), appDataService.BuildCodeFromChars(Convert.ToString(Math.Round(ValueConverter.ToDecimal(harrow[col.ColumnName]), AppSettings.MoneyRoundingDecimals))));
                        }
                        else if (col.ColumnName.Equals(StringTable.ains(1114666675)))
                        {
                            writer.bindparameter(col.ColumnName, harrow[col.ColumnName]);
                            writer.bindparameter(StringTable.ains(1114666730), appDataService.BuildCodeFromChars(Convert.ToString(Math.Round(ValueConverter.ToDecimal(harrow[col.ColumnName]), AppSettings.MoneyRoundingDecimals))));
                        }
                        else if (col.ColumnName.Equals(StringTable.ains(1114666656)))
                        {
                            writer.bindparameter(col.ColumnName, harrow[col.ColumnName]);
                            writer.bindparameter(StringTable.ains(1114666640), appDataService.BuildCodeFromChars(Convert.ToString(Math.Round(ValueConverter.ToDecimal(harrow[col.ColumnName]), AppSettings.MoneyRoundingDecimals))));
                        }
                        else if (col.ColumnName.Equals(StringTable.ains(1114666534)))
                        {
                            // As in the branch above, the column named by 1114666534 is sent as an
                            // empty value in the second pform mode.
                            writer.bindparameter(StringTable.ains(1114666582), string.Empty);
                        }
                        else if (!col.ColumnName.Equals(StringTable.ains(1114666582)) &&
                                 !col.ColumnName.Equals(StringTable.ains(1114666620)) &&
                                 !col.ColumnName.Equals(StringTable.ains(1114666692)) &&
                                 !col.ColumnName.Equals(StringTable.ains(1114666730)) &&
                                 !col.ColumnName.Equals(StringTable.ains(1114666640)))
                        {
                            writer.bindparameter(col.ColumnName, harrow[col.ColumnName]);
                        }
                    }
                }
                else
                {
                    // Any other pform value, for the four listed tasks. It pairs columns and
                    // encoded copies as in the previous branch, except that the column named by
                    // 1114666534 is rounded and encoded instead of emptied.
                    if (ptask == StringTable.ains(1114666542) || ptask == StringTable.ains(1114674986) ||
                        ptask == StringTable.ains(1114675122) || ptask == StringTable.ains(1114675074))
                    {
                        if (col.ColumnName.Equals(StringTable.ains(1114666711)))
                        {
                            writer.bindparameter(col.ColumnName, harrow[col.ColumnName]);
                            writer.bindparameter(StringTable.ains(1114666620), appDataService.BuildCodeFromChars(Convert.ToString(Math.Round(ValueConverter.ToDecimal(harrow[col.ColumnName]), AppSettings.MoneyRoundingDecimals))));
                        }
                        else if (col.ColumnName.Equals(StringTable.ains(1114666630)))
                        {
                            writer.bindparameter(col.ColumnName, harrow[col.ColumnName]);
                            writer.bindparameter(StringTable.ains(1114666692), appDataService.BuildCodeFromChars(Convert.ToString(Math.Round(ValueConverter.ToDecimal(harrow[col.ColumnName]), AppSettings.MoneyRoundingDecimals))));
                        }
                        else if (col.ColumnName.Equals(StringTable.ains(1114666675)))
                        {
                            writer.bindparameter(col.ColumnName, harrow[col.ColumnName]);
                            writer.bindparameter(StringTable.ains(1114666730), appDataService.BuildCodeFromChars(Convert.ToString(Math.Round(ValueConverter.ToDecimal(harrow[col.ColumnName]), AppSettings.MoneyRoundingDecimals))));
                        }
                        else if (col.ColumnName.Equals(StringTable.ains(1114666656)))
                        {
                            writer.bindparameter(col.ColumnName, harrow[col.ColumnName]);
                            writer.bindparameter(StringTable.ains(1114666640), appDataService.BuildCodeFromChars(Convert.ToString(Math.Round(ValueConverter.ToDecimal(harrow[col.ColumnName]), AppSettings.MoneyRoundingDecimals))));
                        }
                        else if (col.ColumnName.Equals(StringTable.ains(1114666534)))
                        {
                            writer.bindparameter(StringTable.ains(1114666582), appDataService.BuildCodeFromChars(Convert.ToString(Math.Round(ValueConverter.ToDecimal(harrow[col.ColumnName]), AppSettings.MoneyRoundingDecimals))));
                        }
                        else if (!col.ColumnName.Equals(StringTable.ains(1114666582)) &&
                                 !col.ColumnName.Equals(StringTable.ains(1114666620)) &&
                                 !col.ColumnName.Equals(StringTable.ains(1114666692)) &&
                                 !col.ColumnName.Equals(StringTable.ains(1114666730)) &&
                                 !col.ColumnName.Equals(StringTable.ains(1114666640)))
                        {
                            writer.bindparameter(col.ColumnName, harrow[col.ColumnName]);
                        }
                    }
                }
            }
            // Each insert stands for exactly one row; repeating rows is done by the loop, not by
            // the count.
            writer.bindparameter(StringTable.ains(1114666526), 1);

            // Overwrites the previous row's status, so only the last insert's status remains after
            // the loop.
            tmpint = writer.execute_nonquery();
		}   

        // Only the final insert's status is checked here, so a failure on an earlier row followed
        // by a later success shows no message.
        if (tmpint != 0)
        {
            MessageBox.Show(StringTable.ains(1114666509)); 
        }
    }

    /// <summary>
    /// Sends one insert with the same fields and mode rule as the pflagwarning path of
    /// ExportSummaryRow, but binds pmenu and never touches the tables. It goes from open_connection
    /// straight to add_command, without the open-instance step.
    /// </summary>
    public void ExportRecord(string ptrannmbr, string pnmbr, string pbilldesc, string pitem, string pdesc, string pitemtype, string pcook, string pcook2,
      string ptmp, string pmenu, string pserial, string ptotal, string pqty, string pmode, decimal pchgqty, int pnumrows)
    {
		string tmpfilereport=Application.StartupPath + "\\" + exportFileName;
        SpreadsheetWriter writer = new SpreadsheetWriter();
        // Returns silently when the connection cannot be opened.
        if (writer.open_connection(tmpfilereport) != 0)
		{
            return;
		}

		writer.add_command(SpreadsheetWriter.WriteMode.Insert, "sqAddPrintKitchen");
            
        writer.bindparameter(StringTable.ains(1114663214), pnmbr);
        writer.bindparameter(StringTable.ains(1114663389), pbilldesc);
        // pbilldesc must be non-null; a non-empty trimmed description wins over the trimmed
        // ptrannmbr.
        if (!pbilldesc.Equals(string.Empty))
        {
            writer.bindparameter(StringTable.ains(1114663370), pbilldesc.Trim());
        }
        else
        {
            writer.bindparameter(StringTable.ains(1114663370), ptrannmbr.Trim());
        }
        writer.bindparameter(StringTable.ains(1114663420), pitem);
        writer.bindparameter(StringTable.ains(1114663403), pdesc);
        writer.bindparameter(StringTable.ains(1114676363), pitemtype);
        writer.bindparameter(StringTable.ains(1114663320), pcook);
        writer.bindparameter(StringTable.ains(1114663316), pcook2);
        writer.bindparameter(StringTable.ains(1114663310), ptmp);
        writer.bindparameter(StringTable.ains(1114663358), pmenu);
        // First mode binds only ptotal, the second only pqty, and any other value binds both.
        if (pmode == StringTable.ains(1114663330))
        {
            writer.bindparameter(StringTable.ains(1114666582), ptotal);
        }
        else if (pmode == StringTable.ains(1114666588))
        {
            writer.bindparameter(StringTable.ains(1114666620), pqty);
        }
        else
        {
            writer.bindparameter(StringTable.ains(1114666620), pqty);
            writer.bindparameter(StringTable.ains(1114666582), ptotal);
        }
        writer.bindparameter(StringTable.ains(1114666594), pchgqty);
        writer.bindparameter(StringTable.ains(1114680024), pserial);
        // As in ExportSummaryRow, pnumrows goes to the writer as a count instead of repeating the
        // insert.
        writer.bindparameter(StringTable.ains(1114666526), pnumrows);

		if (writer.execute_nonquery() != 0)
		{
		    MessageBox.Show(StringTable.ains(1114666509)); 
		}

    }

    /// <summary>
    /// Sends one detail insert. There is no bill description: the trimmed ptrannmbr is bound under
    /// both names the summary exports use. Strings p1 to p4 and p8 to p11 and decimals pamt1 to
    /// pamt8 are always bound as given, with no rounding or encoding as in ExportTable.
    /// </summary>
    public void ExportDetailRecord(string ptrannmbr, string pnmbr, string pitem, string pdesc, string pitemtype, string pcook,
		 string pcook2, string pserial, string p1, string p2, string p3, string p4, string ptotal, string pqty, string p5, string p6,
		 string p7, string pmode, decimal pamt1, decimal pamt2, decimal pamt3, decimal pamt4, 
		 string p8, string p9, string p10, string p11, int pnumrows, decimal pamt5, decimal pamt6, decimal pamt7, decimal pamt8) 
    {
        string tmpfilereport = Application.StartupPath + "\\" + exportFileName;
        SpreadsheetWriter writer = new SpreadsheetWriter();
        if (writer.open_connection(tmpfilereport) != 0)
        {
            return;
        }

        writer.add_command(SpreadsheetWriter.WriteMode.Insert, "sqAddPrintKitchen");  

		writer.bindparameter(StringTable.ains(1114663214), pnmbr);
		// ptrannmbr must be non-null, since Trim is called on it twice.
		writer.bindparameter(StringTable.ains(1114663389), ptrannmbr.Trim());
		writer.bindparameter(StringTable.ains(1114663370), ptrannmbr.Trim());
		writer.bindparameter(StringTable.ains(1114663420), pitem);
		writer.bindparameter(StringTable.ains(1114663403), pdesc);
		writer.bindparameter(StringTable.ains(1114676363), pitemtype);
		writer.bindparameter(StringTable.ains(1114663320), pcook);
		writer.bindparameter(StringTable.ains(1114663316), pcook2);
		writer.bindparameter(StringTable.ains(1114666845), p1);
		writer.bindparameter(StringTable.ains(1114666827), p2);
		writer.bindparameter(StringTable.ains(1114666873), p3);
		writer.bindparameter(StringTable.ains(1114666871), p4);
		writer.bindparameter(StringTable.ains(1114666853), p8);
		writer.bindparameter(StringTable.ains(1114666763), p9);
		writer.bindparameter(StringTable.ains(1114666801), p10);
		writer.bindparameter(StringTable.ains(1114666791), p11);
		// First mode binds only ptotal. The second adds pqty and p5 to p7 under the three names
		// ExportTable uses for its encoded copies. Any other value binds all of them.
		if (pmode == StringTable.ains(1114663330))
		{
		    writer.bindparameter(StringTable.ains(1114666582), ptotal);
		}
		else if (pmode == StringTable.ains(1114666588))
		{
		    writer.bindparameter(StringTable.ains(1114666620), pqty);
		    writer.bindparameter(StringTable.ains(1114666692), p5);
		    writer.bindparameter(StringTable.ains(1114666730), p6);
		    writer.bindparameter(StringTable.ains(1114666640), p7);
		}
		else
		{
		    writer.bindparameter(StringTable.ains(1114666620), pqty);
		    writer.bindparameter(StringTable.ains(1114666692), p5);
		    writer.bindparameter(StringTable.ains(1114666730), p6);
		    writer.bindparameter(StringTable.ains(1114666640), p7);
		    writer.bindparameter(StringTable.ains(1114666582), ptotal);
		}
		
		// The four amounts bound under the names ExportTable passes through unchanged and from
		// which it derives the encoded copies.
		writer.bindparameter(StringTable.ains(1114666711), pamt1);
		writer.bindparameter(StringTable.ains(1114666630), pamt2);
		writer.bindparameter(StringTable.ains(1114666675), pamt3);
		writer.bindparameter(StringTable.ains(1114666656), pamt4);
		writer.bindparameter(StringTable.ains(1114666957), pamt5);
		writer.bindparameter(StringTable.ains(1114667003), pamt6);
		writer.bindparameter(StringTable.ains(1114666985), pamt7);
		writer.bindparameter(StringTable.ains(1114666983), pamt8);
		writer.bindparameter(StringTable.ains(1114680024), pserial);

        // The count travels with the insert, as in the other single-record exports.
        writer.bindparameter(StringTable.ains(1114666526), pnumrows);  
        if (writer.execute_nonquery() != 0)
        {
            MessageBox.Show(StringTable.ains(1114666509));
        }

    }

    /// <summary>
    /// Empties the rows but leaves the table bound if it already was. Needed before AddSummaryRows,
    /// which only appends.
    /// </summary>
    public void ClearSummaryRows()
    {
        summaryTable.Rows.Clear();
    }

    /// <summary>
    /// Counterpart for the detail table; the DataSet is not changed.
    /// </summary>
    public void ClearDetailRows()
    {
        detailTable.Rows.Clear();
    }

    /// <summary>
    /// Appends pnumrows identical rows without clearing or binding, so call ClearSummaryRows first
    /// to start fresh and BindSummaryTable afterwards to expose the rows. It uses the same bill
    /// description and mode rules as ExportSummaryRow, with xmenu taken from pmenu.
    /// </summary>
    public void AddSummaryRows(string ptrannmbr, string pnmbr, string pbilldesc, string pitem, string pdesc, string pitemtype, string pcook, string pcook2,
        string ptmp, string pmenu, string pserial, string ptotal, string pqty, string pmode, decimal pchgqty, int pnumrows)
    {
        for (int i = 1; i <= pnumrows; i++)
        {
            DataRow drow = summaryTable.NewRow();
            drow["nmbr"] = pnmbr;
            drow["xbillDesc"] = pbilldesc;
            if (!pbilldesc.Equals(string.Empty))
            {
                drow["xtranCode"] = pbilldesc.Trim();
            }
            else
            {
                drow["xtranCode"] = ptrannmbr.Trim();
            }
            drow["xitem"] = pitem;
            drow["xdesc"] = pdesc;
            drow["xitemType"] = pitemtype;
            drow["xcook"] = pcook;
            drow["xcook2"] = pcook2;
            drow["xtmp"] = ptmp;
            drow["xmenu"] = pmenu;
            // Assigned before the mode branch, so xchgQty is set in every mode, converted to the
            // decimal column type.
            drow["xchgQty"] = pchgqty;
            if (pmode == StringTable.ains(1114663330))
            {
                drow["xtotal"] = ptotal;
            }
            else if (pmode == StringTable.ains(1114666588))
            {
                drow["xqty"] = pqty;
            }
            else
            {
                drow["xtotal"] = ptotal;
                drow["xqty"] = pqty;
            }
            drow["xserial"] = pserial;

            summaryTable.Rows.Add(drow);
        }
    }

    /// <summary>
    /// Appends pnumrows identical detail rows without clearing or binding. xtranCode always comes
    /// from the trimmed ptrannmbr, which must be non-null. The string and amount parameters map
    /// onto the columns in the order create_table declares them.
    /// </summary>
    public void AddDetailRows(string ptrannmbr, string pnmbr, string pitem, string pdesc, string pitemtype, string pcook,
        string pcook2, string pserial, string p1, string p2, string p3, string p4, string ptotal, string pqty, string p5, string p6,
        string p7, string pmode, decimal pamt1, decimal pamt2, decimal pamt3, decimal pamt4,
        string p8, string p9, string p10, string p11, int pnumrows, decimal pamt5, decimal pamt6, decimal pamt7, decimal pamt8)
    {
        for (int i = 1; i <= pnumrows; i++)
        {
            DataRow drow = detailTable.NewRow();
            drow["xtranCode"] = ptrannmbr.Trim();
            drow["nmbr"] = pnmbr;
            drow["xitem"] = pitem;
            drow["xdesc"] = pdesc;
            drow["xitemType"] = pitemtype;
            drow["xcook"] = pcook;
            drow["xcook2"] = pcook2;
            drow[StringTable.ains(1114663688)] = p1;
            drow[StringTable.ains(1114663686)] = p2;
            drow[StringTable.ains(1114663732)] = p3;
            drow[StringTable.ains(1114663714)] = p4;
            drow[StringTable.ains(1114663888)] = p8;
            drow[StringTable.ains(1114663878)] = p9;
            drow[StringTable.ains(1114663916)] = p10;
            drow[StringTable.ains(1114663826)] = p11;
            // In the first mode, xqty and the three p5 to p7 columns stay DBNull. Only the other
            // modes fill them.
            if (pmode == StringTable.ains(1114663330))
            {
                drow["xtotal"] = ptotal;
            }
            else if (pmode == StringTable.ains(1114666588))
            {
                drow["xqty"] = pqty;
                drow[StringTable.ains(1114663864)] = p5;
                drow[StringTable.ains(1114663854)] = p6;
                drow[StringTable.ains(1114662996)] = p7;
            }
            else
            {
                drow["xqty"] = pqty;
                drow[StringTable.ains(1114663864)] = p5;
                drow[StringTable.ains(1114663854)] = p6;
                drow[StringTable.ains(1114662996)] = p7;
                drow["xtotal"] = ptotal;
            }
            // pamt1 to pamt8 fill the eight decimal columns in declaration order in every mode.
            drow[StringTable.ains(1114663034)] = pamt1;
            drow[StringTable.ains(1114663031)] = pamt2;
            drow[StringTable.ains(1114663012)] = pamt3;
            drow[StringTable.ains(1114662929)] = pamt4;
            drow[StringTable.ains(1114662926)] = pamt5;
            drow[StringTable.ains(1114662972)] = pamt6;
            drow[StringTable.ains(1114662954)] = pamt7;
            drow[StringTable.ains(1114663128)] = pamt8;
            drow["xserial"] = pserial;

            detailTable.Rows.Add(drow);
        }
    }

    /// <summary>
    /// Replaces whatever table is bound with the summary table; the detail table keeps its rows.
    /// </summary>
    public void BindSummaryTable()
    {
        dataSet.Tables.Clear();
        dataSet.Tables.Add(summaryTable);
    }

    /// <summary>
    /// Replaces whatever table is bound with the detail table; the summary table keeps its rows.
    /// </summary>
    public void BindDetailTable()
    {
        dataSet.Tables.Clear();
        dataSet.Tables.Add(detailTable);
    }

    /// <summary>
    /// Returns the same DataSet instance each time, so a caller holding it sees later Fill and Bind
    /// calls change which table it contains.
    /// </summary>
    public System.Data.DataSet GetDataSet()
    {
        return dataSet; 
    }

}
