/*
 * Cleans text values one character at a time against entries from StringTable. RemoveMarker drops
 * one marker character, ReplaceMarker swaps it for a second character, and StripPunctuation drops
 * six characters that include both. EscapeKeywordList runs twenty request fields through these
 * helpers and returns them in parameter order. Every helper reads the input's Length first, so a
 * null argument throws NullReferenceException.
 */
using System;

internal sealed class KeywordEscaper
{
    public KeywordEscaper()
    {
    }
    /// <summary>
    /// Slots 0 to 19 follow the string parameters in order, and only kioskcode and xlic depend on
    /// the flags. Every other argument must be non-null.
    /// </summary>
    public static string[] EscapeKeywordList(string json, string authstatus, string kioskcode, string locationcode, string xlic, string hotellogid, string venuelogid, string sysapp, string apiname, string appname, string srcid
                              , string srcname, string imei, string appver, string gpscsn, string extra1, string extra2, string extra3, string extra4, string extra5, bool hsapp, bool hslocation)
    {
        string[] array = new string[20];

        array[0] = KeywordEscaper.RemoveMarker(json);

        array[1] = KeywordEscaper.RemoveMarker(authstatus);

        // With hslocation false, kioskcode is stored as given, even if it is null or contains the
        // marker.
        if (hslocation)
        {
            array[2] = KeywordEscaper.RemoveMarker(kioskcode);
        }
        else
        {
            array[2] = kioskcode;
        }

        array[3] = KeywordEscaper.RemoveMarker(locationcode);

        // When hsapp is true, the marker positions in xlic survive as the replacement character
        // instead of vanishing.
        if (true == hsapp)
        {
            array[4] = KeywordEscaper.ReplaceMarker(xlic);
        }
        else
        {
            array[4] = KeywordEscaper.RemoveMarker(xlic);
        }

        array[5] = KeywordEscaper.RemoveMarker(hotellogid);

        array[6] = KeywordEscaper.RemoveMarker(venuelogid);

        array[7] = KeywordEscaper.RemoveMarker(sysapp);

        array[8] = KeywordEscaper.RemoveMarker(apiname);

        array[9] = KeywordEscaper.RemoveMarker(appname);


        array[10] = KeywordEscaper.RemoveMarker(srcid);

        array[11] = KeywordEscaper.RemoveMarker(srcname);

        array[12] = KeywordEscaper.RemoveMarker(imei);

        array[13] = KeywordEscaper.RemoveMarker(appver);

        array[14] = KeywordEscaper.RemoveMarker(gpscsn);

        array[15] = KeywordEscaper.RemoveMarker(extra1);

        array[16] = KeywordEscaper.RemoveMarker(extra2);

        array[17] = KeywordEscaper.RemoveMarker(extra3);

        array[18] = KeywordEscaper.RemoveMarker(extra4);

        array[19] = KeywordEscaper.RemoveMarker(extra5);

        return array;
    }


    /// <summary>
    /// Compares each one-character substring with six table entries and appends it only when it
    /// matches none of them. Example: for a three-character input whose middle character is listed,
    /// the result is the first and third characters.
    /// </summary>
    public static string StripPunctuation(string src)
    {
        int num = 1;
        int i = 0;

        string text = string.Empty;

        string res = string.Empty;

        while (src.Length > i)
        {
            text = src.Substring(i, num);

            if (!text.Equals(StringTable.ains(1114670870)) && !text.Equals(StringTable.ains(1114675228)) && !text.Equals(StringTable.ains(1114687462)) && !text.Equals(StringTable.ains(1114678098)) && !text.Equals(StringTable.ains(1115254553)) && !text.Equals(StringTable.ains(1114674021)))
            {
                res += text;
            }
            i++;
        }
        return res;
    }


    /// <summary>
    /// Same walk as StripPunctuation but with a single entry; an empty input returns an empty
    /// string.
    /// </summary>
    public static string RemoveMarker(string src)
    {
        int num = 1;
        int i = 0;

        string text = string.Empty;

        string res = string.Empty;

        while (src.Length > i)
        {
            text = src.Substring(i, num);

            if (!text.Equals(StringTable.ains(1114675228)))
            {
                res += text;
            }
            i++;
        }
        return res;
    }


    /// <summary>
    /// The substitute is one of the characters StripPunctuation removes, so passing this result
    /// through StripPunctuation drops both the marker and its substitute.
    /// </summary>
    public static string ReplaceMarker(string xIn)
    {
        int num = 1;
        int i = 0;

        string text = string.Empty;

        string res = string.Empty;

        while (xIn.Length > i)
        {
            text = xIn.Substring(i, num);

            if (text.Equals(StringTable.ains(1114675228)))
            {
                res += StringTable.ains(1114670870);
            }
            else
            {
                res += text;
            }
            i++;
        }
        return res;
    }
}
