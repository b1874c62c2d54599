/// <summary>
/// Radar upgrade view of the catch-fish stage screen, opened when the screen is first opened in a
/// higher room. Closed by its close button.
/// </summary>
public class RadarRevolution : UIBaseView
{
}
