/// <summary>
/// Holds two integer constants naming specific skill types.
/// </summary>
public class UpgradeSkillType
{
    #region[技能类型宏]
    public const int keLiuliang=4; //  客流量
    public const int yuYueLiang=14; //  预约量
    #endregion
}
