/*
 * Loads one user's name, password and admin columns into static fields shared by every instance,
 * decodes the name and password from '#'-separated text, and carries out the setting picked in
 * AppSettings. Read_PosLis must run before dize_ac, dize_ac_p or os_show, since until then the
 * static fields stay empty and decode to empty strings.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Globalization;

sealed class FooterProvider
{
    SqliteDatabase database = new SqliteDatabase();

    public static string App_Name = "";
    public static string App_Pass = "";
    public static string App_Active = "";

    public void Read_PosLis()
    {
        string os_user = AppSettings.User;
        long user_id;
        // A user setting that is not an integer returns early and leaves the fields as they were;
        // because the value is parsed to a long, only digits reach the SQL text.
        if (!long.TryParse(os_user, NumberStyles.Integer, CultureInfo.InvariantCulture, out user_id)) return;
        string sql = "";
        sql += "select colleenname,colpass,coladmin from coluser where iunique=" + user_id.ToString(CultureInfo.InvariantCulture) + "";

        DataTable dt = database.Query(sql);

        // With several matching rows the last one wins; with none, the earlier values stay.
        foreach (DataRow dr in dt.Rows)
        {
            App_Name = ValueConverter.ToStr(dr["colleenname"]);
            App_Pass = ValueConverter.ToStr(dr["colpass"]);
            App_Active = ValueConverter.ToStr(dr["coladmin"]);           
        }

    }
    public static string dize_ac()
    {
        if (App_Name.Trim().Equals(string.Empty)) return string.Empty;
        string nm_lis;
        // Each piece that parses as an int is turned into that code point, and any other piece is
        // appended as-is, so "72#105" decodes to "Hi".
        string[] nm_lis_s = App_Name.Split('#');
        nm_lis = string.Empty;

        int i = 0;
        try
        {
            foreach (string s in nm_lis_s)
            {
                if (int.TryParse(s, out i))
                {
                    nm_lis = nm_lis + Char.ConvertFromUtf32(i);
                }
                else
                {
                    nm_lis = nm_lis + s;
                }
            }
        }
        catch (Exception e) {
            // ConvertFromUtf32 throws for a surrogate or out-of-range value; the message is shown
            // and the text built up to that point is returned.
            MessageBox.Show("A Problem Occured\r\n" + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        return nm_lis;
        
    }
    public static string dize_ac_p()
    {
        // Decodes App_Pass with the same rules as dize_ac.
        if (App_Pass.Trim().Equals(string.Empty)) return string.Empty;
        string p_lis;
        string[] p_lis_s = App_Pass.Split('#');
        p_lis = string.Empty;

        int i = 0;
        try
        {
            foreach (string s in p_lis_s)
            {
                if (int.TryParse(s, out i))
                {
                    p_lis = p_lis + Char.ConvertFromUtf32(i);
                }
                else
                {
                    p_lis = p_lis + s;
                }
            }
        }
        catch (Exception e)
        {
            MessageBox.Show("Error occured while parsing userpass\r\n" + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        return p_lis;
        
    }
    public static void os_show(bool show)
    {
        string m = AppSettings.Main;
        string c = AppSettings.CustomButton;
        string a = AppSettings.Action;
        string u = AppSettings.BHOItemUnique;

        // Only Main equal to "Ayar" runs any action; the CustomButton checks are separate exact,
        // case-sensitive matches.
        if (m.Equals("Ayar")) 
        {
            if (c.Equals("Metintablo"))
            {
                if (a.Equals("Texthex"))
                {
                    // The decoded user name is written under the BHOItemUnique setting value.
                    string txt = dize_ac();
                    FileWriter.Write(u, txt);
                }
                else
                {
                    SerialDisplayWriter q = new SerialDisplayWriter(a);
                    q.Start();
                }
            }
            if (c.Equals("BHOspeedAlan"))
            {
                try
                {
                    // A value that cannot convert to an int is caught here, so SetButtonSpeed is
                    // not called.
                    Maintenance.SetButtonSpeed(Convert.ToInt32(a));
                }
                catch(Exception)
                {
                }
            }
            if (c.Equals("PKliste"))
            {
                try
                {
                    SerialDisplayWriter q = new SerialDisplayWriter(a);
                    q.Start("yok");
                }
                catch (Exception)
                {
                }
            }
        }
        else
        {
            // The show flag decides whether leaving Admin mode is reported or passes silently.
            if (show)
            {
                MessageBox.Show("Valid only in Admin mode", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
