/*
 * Static string helpers for a Unity game: wrapping text in rich-text color tags, lenient number
 * parsing, turning delimited config strings into flat, jagged or generic arrays, and shortening
 * large amounts into K/M text. The delimited parsers share one rule: the text is split on the
 * group separator and only the pieces before the last separator are read, so every group, the
 * final one included, must end with that separator. Rmoney writes to two static scratch fields, so
 * each call overwrites what the previous call left there.
 */
using UnityEngine;

public static class StringUtility
{
    //<color=#FF0000>被五岁小孩杀死5次</color>
    public static string GetColorStr<T>(string colorStr, T content)
    {
        // string.Format calls ToString on content, so any T works; for float this follows the
        // current culture's decimal separator.
        return string.Format("<color=#{0}>{1}</color>",colorStr,content);

    }
    /// <summary>
    /// Extension form, so "FF0000".GetColorStr("text") yields
    /// "&lt;color=#FF0000&gt;text&lt;/color&gt;"; colorStr is inserted as is and must not already
    /// contain '#'.
    /// </summary>
    public static string GetColorStr(this string colorStr, string content)
    {
        return string.Format("<color=#{0}>{1}</color>", colorStr, content);
    }

    public static string GetColorStr(string colorStr, int content)
    {
        // content.ToString() makes overload resolution pick the non-generic string overload rather
        // than the generic one.
        return GetColorStr(colorStr, content.ToString());
    }

    public static string GetColorStr(string colorStr, float content)
    {
        return GetColorStr(colorStr, content.ToString());
    }

    public static string GetColorStr(Color col, int content)
    {
        return GetColorStr(col, content.ToString());
    }

    public static string GetColorStr(Color col, float content)
    {
        return GetColorStr(col, content.ToString());
    }

    public static string GetColorStr(Color col, string content)
    {
        // Each channel is scaled to 0..255 and truncated, not rounded, before two-digit lowercase
        // hex: r = 1 gives "ff", r = 0.5 gives 127.5, then 127, then "7f". Alpha is not written.
        string r = ((int)(col.r * 255)).ToString("x2");
        string g = ((int)(col.g * 255)).ToString("x2");
        string b = ((int)(col.b * 255)).ToString("x2");
        return "<color=#" + r + g + b + ">" + content + "</color>";
    }

    /// <summary>
    /// Scratch state for Rmoney only; every Rmoney call overwrites both fields before reading them.
    /// </summary>
    static string mMoney = "";
    static double mMoneyValue = 0;

    public static Color GetColorFromHtml(this string htmlString)
    {
        Color col;
        // The success flag is discarded, so the caller gets whatever the parser wrote to col and
        // cannot tell a bad string from a real color.
        ColorUtility.TryParseHtmlString(htmlString, out col);
        return col;
    }

    public static int ToInt(this string str)
    {
        int r = 0;
        // TryParse sets r to 0 on null, empty or non-numeric input, so ToInt never throws; parsing
        // follows the current culture.
        int.TryParse(str, out r);
        return r;
    }

    public static long ToLong(this string str)
    {
        long r = 0;
        long.TryParse(str, out r);
        return r;
    }

    public static float ToFloat(this string str)
    {
        float r = 0;
        // Invariant culture keeps '.' as the decimal point whatever the device locale, so "1.5"
        // gives 1.5 everywhere while "1,5" fails and gives 0.
        float.TryParse(str, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out r);
        return r;
    }

    /// <summary>
    /// 格式：1;1;3;1;4格式为一维数组
    /// </summary>
    /// <param name="param"></param>
    /// <returns></returns>
    public static int[] GetIntValue(this string param)
    {
        string[] temp_array = param.Split(';');
        // Only pieces before the last ';' count: "1,2;3,4;" gives 2 groups and returns [1,2,3,4],
        // while "1,2;3,4" gives 1 group and returns [1,2]. A string without ';' returns null.
        int nbNum = temp_array.Length - 1;
        int nbIndex = 0;
        if (nbNum > 0)
        {
            string[] subArray = temp_array[0].Split(',');
            // The array holds first-group size times group count, so every group must have as many
            // values as the first.
            int[] info = new int[subArray.Length * nbNum];
            for (int i = 0; i < nbNum; i++)
            {
                subArray = temp_array[i].Split(',');
                for (int j = 0; j < subArray.Length; j++)
                {
                    // int.Parse throws on an empty or non-numeric piece, e.g. the middle of
                    // "1,,2;".
                    info[nbIndex++] = int.Parse(subArray[j]);
                }
            }
            return info;
        }
        return null;
    }

    public static int[] GetIntValue1(this string param)
    {
        // Reads one plain comma list with no ';' handling; "" splits to one empty piece, and
        // int.Parse then throws.
        string[] subArray = param.Split(',');
        int[] info = new int[subArray.Length];
        int nbIndex = 0;
        for (int i = 0; i < subArray.Length; i++)
        {
            info[nbIndex++] = int.Parse(subArray[i]);
        }
        return info;
    }

    /// <summary>
    /// 格式：1,2,3;1,2,3 多个不规则大小值，每组值数量可不一致
    /// </summary>
    /// <param name="param"></param>
    /// <returns></returns>
    public static int[][] GetInt2Value(this string param)
    {
        string[] temp_array = param.Split(';');
        // Same trailing-';' rule as GetIntValue, but each row is sized by its own piece count:
        // "1,2,3;4;" gives rows [1,2,3] and [4].
        int nbNum = temp_array.Length - 1;
        if (nbNum > 0)
        {
            int[][] rows = new int[nbNum][];
            for (int i = 0; i < nbNum; i++)
            {
                string[] subArray = temp_array[i].Split(',');
                int cols = subArray.Length;
                rows[i] = new int[cols];
                if (cols > 0)
                {
                    for (int j = 0; j < cols; j++)
                    {
                        rows[i][j] = int.Parse(subArray[j]);
                    }
                }
            }
            return rows;
        }
        return null;
    }

    public static float[] GetFloatValue(this string param)
    {
        string[] temp_array = param.Split(';');
        // Same layout and trailing-';' rule as GetIntValue, with values parsed as floats.
        int nbNum_Line = temp_array.Length - 1;
        int nbIndex = 0;
        if (nbNum_Line > 0)
        {
            string[] subArray = temp_array[0].Split(',');
            // Sized from the first group, like GetIntValue.
            float[] info = new float[subArray.Length * nbNum_Line];
            for (int i = 0; i < nbNum_Line; i++)
            {
                subArray = temp_array[i].Split(',');
                for (int j = 0; j < subArray.Length; j++)
                {
                    // Invariant culture, so '.' is always the decimal point here, as in ToFloat.
                    info[nbIndex++] = float.Parse(subArray[j], System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            return info;
        }
        return null;
    }

    public static float[] GetFloatValue1(this string param)
    {
        // Float counterpart of GetIntValue1: one comma list, every piece must parse.
        string[] subArray = param.Split(',');
        float[] info = new float[subArray.Length];
        int nbIndex = 0;
        for (int i = 0; i < subArray.Length; i++)
        {
            info[nbIndex++] = float.Parse(subArray[i], System.Globalization.CultureInfo.InvariantCulture);
        }
        return info;
    }

    /// <summary>
    /// Converts every piece, with no trailing-separator rule; e.g.
    /// "1|2|3".GetArray1&lt;int&gt;('|') gives [1,2,3].
    /// </summary>
    public static T[] GetArray1<T>(this string param, char splitChar)
    {
        string[] temp_array = param.Split(splitChar);
        T[] info = new T[temp_array.Length];
        int nbIndex = 0;

        for (int i = 0; i < temp_array.Length; i++)
        {
            // Convert.ChangeType uses the current culture and throws when a piece cannot become T.
            info[nbIndex++] = (T)System.Convert.ChangeType(temp_array[i], typeof(T));
        }
        return info;

    }

    /// <summary>
    /// Generic form of GetIntValue with caller-chosen separators: splitChar_End ends each group,
    /// splitChar_Middle separates values in a group, and the same sizing and trailing-separator
    /// rules apply.
    /// </summary>
    public static T[] GetArray<T>(this string param, char splitChar_Middle, char splitChar_End)
    {
        string[] temp_array = param.Split(splitChar_End);
        int nbNum_line = temp_array.Length - 1;
        int nbIndex = 0;
        if (nbNum_line > 0)
        {
            string[] subArray = temp_array[0].Split(splitChar_Middle);
            T[] info = new T[subArray.Length * nbNum_line];
            for (int i = 0; i < nbNum_line; i++)
            {
                subArray = temp_array[i].Split(splitChar_Middle);
                for (int j = 0; j < subArray.Length; j++)
                {
                    info[nbIndex++] = (T)System.Convert.ChangeType(subArray[j], typeof(T));
                }
            }
            return info;
        }
        return null;
    }

    /// <summary>
    /// Generic form of GetInt2Value: one row per group ending in splitChar_End, each row sized by
    /// its own piece count; returns null when no splitChar_End is present.
    /// </summary>
    public static T[][] GetArray2Value<T>(this string param, char splitChar_Middle, char splitChar_End)
    {
        string[] temp_array = param.Split(splitChar_End);
        int nbNum_Line = temp_array.Length - 1;
        if (nbNum_Line > 0)
        {
            T[][] rows = new T[nbNum_Line][];
            for (int i = 0; i < nbNum_Line; i++)
            {
                string[] subArray = temp_array[i].Split(splitChar_Middle);
                int cols = subArray.Length;
                rows[i] = new T[cols];
                if (cols > 0)
                {
                    for (int j = 0; j < cols; j++)
                    {
                        rows[i][j] = (T)System.Convert.ChangeType(subArray[j], typeof(T));
                    }
                }
            }
            return rows;
        }
        return null;
    }

    /// <summary>
    /// Amounts below 100000 are printed in full, 100000 up to 999999 become thousands with "K", and
    /// 1000000 and above become millions with "M", always truncated to two decimals with a trailing
    /// ".00" removed.
    /// </summary>
    public static string Rmoney(long fmoney,int ftype = 1)
    {
        mMoney = "";
        // Negative amounts also take this branch and print in full, e.g. -500000 gives "-500000".
        if (fmoney < 100000)
        {
            mMoneyValue = fmoney;
            mMoney = mMoneyValue.ToString();
            return mMoney.Replace(".00", "");
        }
        else if (fmoney >= 1000000)
        {
            // Example: 1234567 becomes 1.234567, which is cut to "1.23M"; digits past the second
            // are dropped, not rounded.
            mMoneyValue = fmoney / 1000000.0;
            mMoney = mMoneyValue.ToString();
            if (mMoney.IndexOf(".") >= 0)
            {
                var dnums = mMoneyValue.ToString().Split('.');
                // Pads a single fractional digit so Substring(0, 2) cannot throw: 1500000 gives
                // "1.5", padded to "1.50M".
                if (dnums[1].Length < 2) dnums[1] = dnums[1] + "0";

                mMoney = dnums[0] + "." + dnums[1].Substring(0, 2) + "M";
                return mMoney.Replace(".00", "");
            }
            else
            {
                // Reached when the quotient is whole: 2000000 formats as "2.00M", and the Replace
                // below turns it into "2M".
                mMoney = string.Format("{0:F}M", (long)(mMoneyValue * 100) / 100.0);

                return mMoney.Replace(".00", "");
            }
        }
        else
        {
            // Example: 123456 becomes 123.456, then "123.45K"; 100000 becomes 100, formats as
            // "100.00K", then "100K".
            mMoneyValue = fmoney / 1000.0;
            mMoney = mMoneyValue.ToString();
            if (mMoney.IndexOf(".") >= 0)
            {
                var dnums = mMoney.Split('.');
                if (dnums[1].Length < 2) dnums[1] = dnums[1] + "0";

                mMoney = dnums[0] + "." + dnums[1].Substring(0, 2) + "K";
                return mMoney.Replace(".00", "");
            }
            else
            {
                mMoney = string.Format("{0:F}K", (long)(mMoneyValue * 100) / 100.0);
                return mMoney.Replace(".00", "");
            }

        }
    }
}
