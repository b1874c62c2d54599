/*
 * Base for items inside a FishSchool. OnHit marks the item dead and starts a 0.7 s countdown,
 * after which Update creates its HUD and hides the school.
 */
using System.Collections.Concurrent;
using UnityEngine;
using PathologicalGames;

public class ItemObject : SeaObject
{
    public FishSchool fishSchool { get; set; }
    public bool isDeath { get; set; }
    #region 道具
    private ItemData item;

    public ItemData ItemValue
    {
        get
        {
            return item;
        }

        set
        {
            item = value;
        }
    }
    #endregion

    private float time = 0.5f;

    private float timeMax = 0.7f;

    public virtual void Init(FishSchool school)
    {
        isDeath = false;
        // A negative timer keeps Update idle until OnHit sets it.
        time = -1;
        this.fishSchool = school;
    }

    public virtual void OnHit()
    {
        isDeath = true;
        time = timeMax;
        // Requires Init to have set fishSchool first.
        fishSchool.OnFishHit(this);
    }

    protected virtual  void Update()
    {
        if (isDeath && time >= 0)
        {
            time -= Time.deltaTime;
            if (time <= 0)
            {
                SingleTonBase<FishGameManager>.Instance.CreateItemHUD(this);
                fishSchool.OnHide();
            }
        }
    }
}
