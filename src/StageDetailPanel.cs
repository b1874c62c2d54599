/// <summary>
/// Stage detail popup of the catch-fish stage screen, opened by its detail button and shut by its
/// close button; the layout is in the scene.
/// </summary>
public class StageDetailPanel : UIBaseView
{
}
