/*
 * A single-sprite item whose sorting order is the base layer plus FishManager's counter for its
 * id.
 */
using System.Collections.Concurrent;
using UnityEngine;

public class SundrieObjController : ItemObject
{
    [SerializeField] SpriteRenderer sprite;
    #region 深度
    public override void SetSpritesLayer(int layer)
    {
        layer = layer + FishManager.GetFishLayers(ItemValue.id);
        sprite.sortingOrder = layer;
    }
    #endregion
}
