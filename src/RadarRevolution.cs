using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Radar upgrade view of the catch-fish stage screen, opened when the screen is first opened in a
/// higher room: shows the radar of the room now reached. Closed by its close button.
/// </summary>
public class RadarRevolution : UIBaseView
{
    [SerializeField]
    private Image radarImage;

    public override void Open()
    {
        // Same sprite path as the stage screen's radar background for this room.
        radarImage.sprite = Resources.Load<Sprite>("radar/leida" + AquariumMainGame.Instance.RoomID);
        base.Open();
    }
}
