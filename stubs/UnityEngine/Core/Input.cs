// Stand-in for Unity's UnityEngine.Input (and KeyCode): no keys or touches; the mouse is the player's taps
// (Press/Release), seen by the frames that follow them.
namespace UnityEngine
{
    public enum KeyCode { None = 0, A = 97, D = 100, P = 112, S = 115, W = 119 }

    public static class Input
    {
        private static Vector3 s_MousePosition;
        private static int s_DownFrame = int.MaxValue, s_UpFrame = int.MaxValue;

        public static Vector3 mousePosition { get { return s_MousePosition; } set { s_MousePosition = value; } }
        public static int touchCount { get { return 0; } }
        public static bool GetKey(KeyCode key) { return false; }
        public static bool GetKeyDown(KeyCode key) { return false; }
        public static bool GetMouseButton(int button) { return button == 0 && Time.frameCount >= s_DownFrame && Time.frameCount < s_UpFrame; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && Time.frameCount == s_DownFrame; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && Time.frameCount == s_UpFrame; }

        /// <summary>The player's finger goes down at position: the next frame sees the button go down, and it is
        /// held until Release.</summary>
        public static void Press(Vector3 position)
        {
            s_MousePosition = position;
            s_DownFrame = Time.frameCount + 1;
            s_UpFrame = int.MaxValue;
        }

        /// <summary>The finger comes up: seen in the frame after the one that saw it go down, at the earliest.</summary>
        public static void Release()
        {
            s_UpFrame = System.Math.Max(Time.frameCount + 1, s_DownFrame + 1);
        }
    }
}
