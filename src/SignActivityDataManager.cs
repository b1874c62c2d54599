/*
 * Reads rows of the table at Data/SignActivityData. GetActivityData scans the table in order and
 * returns the first row with the given id, or null without logging when none matches.
 */
using UnityEngine;
/// <summary>
/// 说明:7天活动数据
/// 创建日期: 2021年04月15日, 星期四
/// </summary>
public class SignActivityDataManager : DataManagerBase<SignActivityDataManager,SignActivityVO>  {    

	protected override  string AssetPath {get { return "Data/SignActivityData";} }
	
	public  SignActivityData[] GetActivityDatas()
	{
		return data.signActivity;
	}

    public SignActivityData GetActivityData(int id)
    {
        for (int i = 0; i < data.signActivity.Length; i++)
        {
            if (data.signActivity[i].id == id)
            {
                return data.signActivity[i];
            }
        }
        return null;
    }
}
