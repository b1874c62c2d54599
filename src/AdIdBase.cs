/*
 * Maps each JTAdType to an ad ID string, filled in by a subclass through InitIdDic, which the
 * constructor calls. The random getters pick an index below the dictionary's count and read it
 * from key or value lists copied on first use. GetAdId returns an empty string for a type that is
 * absent.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class AdIdBase
{
    //在子类中添加ID和AdType
    public abstract void InitIdDic();
    protected Dictionary<JTAdType, string> idDic = new Dictionary<JTAdType, string>();
    List<JTAdType> typeList = new List<JTAdType>();
    List<string> idList = new List<string>();

    public AdIdBase()
    {
        InitIdDic();
    }

    public virtual string GetAdIdRandom()
    {
        int r = Random.Range(0, idDic.Count);
        if (idList == null || idList.Count <= 0)
        {
            idList = new List<string>(idDic.Values);
        }
        return idList[r];
    }

    public virtual JTAdType GetAdTypeRandom()
    {
        int r = Random.Range(0, idDic.Count);
        if (typeList == null || typeList.Count <= 0)
        {
            typeList = new List<JTAdType>(idDic.Keys);
        }
        return typeList[r];
    }

    public virtual string GetAdId(JTAdType adType)
    {
        if (idDic.ContainsKey(adType))
        {
            return idDic[adType];
        }
        return "";
    }
}
