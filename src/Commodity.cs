/// <summary>
/// The value returned by IDepartment.GetTicket: an icon number plus fish and gold amounts.
/// </summary>
public struct Commodity
{
    public int icon;
    public float fish;
    public float gold;
}
