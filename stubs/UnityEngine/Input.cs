// Stand-in for the Unity engine: input and immediate-mode drawing with no device behind them. No key is ever held,
// every axis rests at 0, no GUI button is pressed; GUI and Gizmos draw nothing and keep the values they are given.
namespace UnityEngine
{
    public enum KeyCode
    {
        G = 103,
        H = 104,
        J = 106,
        Y = 121,
        Mouse0 = 323
    }

    public enum ScaleMode
    {
        StretchToFill
    }

    public static class Input
    {
        public static bool GetKey(KeyCode key)
        {
            return false;
        }

        public static float GetAxis(string axisName)
        {
            return 0f;
        }
    }

    public static class GUI
    {
        public static Color color { get; set; } = Color.white;
        public static int depth { get; set; }

        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend)
        {
        }
    }

    public static class GUILayout
    {
        public static bool Button(string text)
        {
            return false;
        }
    }

    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;

        public static void DrawLine(Vector3 from, Vector3 to)
        {
        }

        public static void DrawWireCube(Vector3 center, Vector3 size)
        {
        }
    }
}
