/// <summary>
/// Values for the skill table's skillType field. usefulTime to reconsumeTime is a range.
/// </summary>
public class SkillType
{
    public const int tourist = 1;
    public const int appoint = 2;
    public const int usefulTime = 3;
    public const int reconsumeTime = 4;
}
