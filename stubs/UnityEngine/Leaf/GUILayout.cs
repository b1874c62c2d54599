// Stand-in for Unity's immediate-mode UnityEngine.GUILayout: no GUI is drawn, so no button is ever pressed.
namespace UnityEngine
{
    public static class GUILayout
    {
        public static bool Button(string text) { return false; }
    }
}
