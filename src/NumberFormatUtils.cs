/*
 * Shortens an int for display: below 1000 it is shown unchanged, below a million in thousands with
 * one decimal and K, otherwise in millions with M.
 */
using UnityEngine;


public class NumberFormatUtils
{
    /// <summary>
    /// 格式化数字
    /// </summary>
    /// <param name="num"></param>
    /// <returns></returns>
    public static string formatNum(int num)
    {
        if (num < 1000)
        {
            return num.ToString();
        }
        else if (num < 1000000)
        {
            // For example, 1500 gives "1.5K"; negative numbers take the first branch and print in
            // full.
            return (num * 0.001f).ToString("f1") + "K";
        }
        else
        {
            return (num * 0.000001f).ToString("f1") + "M";
        }
    }
}
