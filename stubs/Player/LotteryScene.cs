// Stand-in for the Unity player's lottery parts of Scene3d: the capsule result panel on the main canvas.
using UnityEngine;

public static partial class Scenes
{
    /// <summary>The capsule result panel (UIWindowManager's NiudanResult) lies closed until a prize opens it; its
    /// prize card has the two backgrounds FishItmeUI picks from (plain, orange).</summary>
    static void LotteryScene(GameObject windows)
    {
        NiudanResult result = windows.GetComponent<UIWindowManager>().NiudanResultUI;
        SetField(GetField(result, "resultItemUI"), "sprBgs", new[] { new Sprite(), new Sprite() });
        result.gameObject.SetActive(false);
    }
}
