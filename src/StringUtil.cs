/*
 * Parses strings to long with a fallback of 0, and formats money amounts: values below 100000 stay
 * as they are, values up to 999999 become thousands with a K suffix, and larger values become
 * millions with an M suffix. Decimals are cut to two digits, not rounded. The formatter keeps its
 * work in two shared static fields.
 */
using System;


public static class StringUtil
{
    public static long ToLong(this string str){
        long result = 0;
        // TryParse leaves result at 0 on failure, so null, empty or out-of-range input returns 0.
        long.TryParse(str, out result);
        return result;
    }

    static string mMoney = "";
    static double mMoneyValue = 0;
    //显示金币数量 
    public static string Rmoney(long fmoney, int ftype = 1)
    {
        mMoney = "";
        //小于十万的显示原来的样子：如12345显示12345
        if (fmoney < 100000)
        {
            mMoneyValue = fmoney;
            mMoney = mMoneyValue.ToString();
        }
        else if (fmoney >= 1000000)
        {
            //显示M级第超过100万以上显示M：如1234567显示1.23M
            mMoneyValue = ((double)fmoney) / 1000000;
            mMoney = mMoneyValue.ToString();
            if (mMoney.IndexOf(".") >= 0)//小数点
            {
                string[] tmp = mMoneyValue.ToString().Split('.');
                // Example: 1500000 gives 1.5, so "5" is padded to "50", giving "1.50M".
                if (tmp[1].Length < 2)//小数点后不足两位补0
                    tmp[1] += "0";
                mMoney = tmp[0] + "." + tmp[1].Substring(0, 2) + "M";
            }
            else
                mMoney = string.Format("{0:F}M", ((Int64)(mMoneyValue * 100)) / (double)100);
        }
        else
        {
            //显示K级第超过10万以上显示K：如123456显示123.45K
            mMoneyValue = ((double)fmoney) / 1000;
            mMoney = mMoneyValue.ToString();
            if (mMoney.IndexOf(".") >= 0)//小数点
            {
                string[] tmp = mMoney.Split('.');
                if (tmp[1].Length < 2)//小数点后不足两位补0
                    tmp[1] += "0";
                mMoney = tmp[0] + "." + tmp[1].Substring(0, 2) + "K";
            }
            else
                mMoney = string.Format("{0:F}K", ((Int64)(mMoneyValue * 100)) / (double)100);
        }

        // Whole values such as 2000000 format as "2.00M", and removing ".00" turns that into "2M".
        return mMoney.Replace(".00", "");
    }
}
