/// <summary>
/// Sound-table ids named by the fish shop: hall switch, purchase and new-area unlock.
/// </summary>
public enum SoundEnum
{
    大活动_解锁新区域 = 3,
    场景切换 = 4,
    购买商品 = 56,
}
