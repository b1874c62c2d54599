/*
 * Looks up sound rows from Data/SoundData by id with an in-order scan, returning the first match
 * or logging the id and returning null.
 */
using UnityEngine;
/// <summary>
/// 说明:音乐数据
/// 创建日期: 2021年04月15日, 星期四
/// </summary>
public class SoundDataManager : DataManagerBase<SoundDataManager,SoundVO>  {
	

	protected override  string AssetPath {get { return "Data/SoundData";} }
	
	

    public SoundData GetSoundData(int id)
    {
        for (int i = 0; i < data.sound.Length; i ++)
        {
            if (data.sound[i].id  == id)
            {
                return data.sound[i];
            }
        }
        Debug.LogError("sound数据为空，id：" + id);
        return null;
    }
}
