// Stand-in for Unity's UnityEngine.Input (and KeyCode): no keys, mouse or touches are ever pressed.
namespace UnityEngine
{
    public enum KeyCode { None = 0, A = 97, D = 100, P = 112, S = 115, W = 119 }

    public static class Input
    {
        public static Vector3 mousePosition { get { return Vector3.zero; } }
        public static int touchCount { get { return 0; } }
        public static bool GetKey(KeyCode key) { return false; }
        public static bool GetKeyDown(KeyCode key) { return false; }
        public static bool GetKeyUp(KeyCode key) { return false; }
        public static bool GetMouseButton(int button) { return false; }
        public static bool GetMouseButtonDown(int button) { return false; }
        public static bool GetMouseButtonUp(int button) { return false; }
    }
}
