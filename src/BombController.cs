/*
 * Shows a sprite effect that destroys its object when it finishes, and keeps the collider on only
 * for a short window after Init, which Update counts down.
 */
using UnityEngine;

public class BombController : SeaObject
{
    [SerializeField] SpritesAutoPlay sprite;
    
    /// <summary>
    /// Shared by all instances; each Init uses it as the sprite layer, then advances it, wrapping
    /// after 1000.
    /// </summary>
    private static int id;
    private Collider box;
    private PowerData shipData;
    
    private float fame;
    private bool isbomb;

    private float catchNum = 10;
    private float catchMax = 0.9f;


    public void Init(PowerData data, bool bomb = false)
    {
        shipData = data;
        isbomb = bomb;
        sprite.SetSpriteLayer(id);
        sprite.StartShow(() => { Object.Destroy(MyGo); });
        if (id >= 1000)
        {
            id = 0;
        }
        else
        {   
            id++;
        }

        box = Trans.GetComponent<Collider>();
        box.enabled = true;
        // This gives about two frames of contact. Only a negative remainder disables the collider,
        // so with a steady frame time it goes off on the third Update.
        fame = Time.deltaTime * 2;
        // Invariant culture makes the config values parse with a decimal point in any locale.
        catchNum = float.Parse(ConfigueDataManager.Instance.GetConfigueData(60).configure, System.Globalization.CultureInfo.InvariantCulture);
        catchMax = float.Parse(ConfigueDataManager.Instance.GetConfigueData(61).configure, System.Globalization.CultureInfo.InvariantCulture);
    }
    
    void OnTriggerEnter(Collider collision)
    {
        if (collision.gameObject.layer == 12)
        {
            var item = collision.gameObject.GetComponent<ItemObject>();
            if (item != null)
            {
                if (item.isDeath)
                    return;
            }
        }
    }

    void Update()
    {
        if (fame > 0)
        {
            fame -= Time.deltaTime;
            if (fame < 0)
            {
                box.enabled = false;
            }
        }
    }
}
