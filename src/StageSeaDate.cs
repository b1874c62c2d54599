/*
 * Serialized stage data: an ID, a Catch reference, arrays of enemy, fish and sea-thing homes, and
 * FishBox image pairs, exposed through read-only getters. The aya and chuan transforms under the
 * map child are found by path on first access, set to unit scale, and cached so later reads skip
 * the search.
 */
using UnityEngine;
using UnityEngine.UI;

public class StageSeaDate : ObjectBase
{
    [Header("关卡ID")]
    [SerializeField]
    int ID;

    [SerializeField]
    private Catch gouZi;
    public Catch GouZi
    {
        get { return gouZi; }
    }

    [SerializeField]
    private FishHome[] enemyHomes;
    public FishHome[] EnemyHomes
    {
        get
        {
            return enemyHomes;
        }
    }

    [SerializeField]
    private FishHome[] fishHomes;
    public FishHome[] FishHomes
    {
        get
        {
            return fishHomes;
        }
    }

    [SerializeField]
    private SeaThingHome[] seaThingHomes;
    public SeaThingHome[] SeaThingHomes
    {
        get
        {
            return seaThingHomes;
        }
    }

    Transform ayaPos;

    Transform chuanPos;

    [SerializeField]
    private FishBox[] fishBox;
    public Transform AyaPos
    {
        get
        {
            if (ayaPos == null)
            {
                ayaPos = Trans.Find("map/aya");
                ayaPos.localScale = Vector3.one;
            }
            return ayaPos;
        }
    }

    public Transform ChuanPos
    {
        get
        {
            if (chuanPos == null)
            {
                chuanPos = Trans.Find("map/chuan");
                chuanPos.localScale = Vector3.one;
            }
            return chuanPos;
        }
    }


    public FishBox[] fishBoxData
    {

        get { return fishBox; }
    }

    /// <summary>
    /// Serializable so each box image and its chain image can be set in the Inspector.
    /// </summary>
    [System.Serializable]
    public class FishBox
    {
        public Image box;
        public Image chain;

    }

    /// <summary>
    /// Wraps one FishHome array so SeaThingHomes can hold a nested array, which Unity serialization
    /// cannot store as a jagged array directly.
    /// </summary>
    [System.Serializable]
    public class SeaThingHome
    {
        public FishHome[] seaThingHomes;
    }
}
