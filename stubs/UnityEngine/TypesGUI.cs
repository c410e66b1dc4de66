// Part of the Unity engine stand-in: the legacy GUI (GUILayer, GUIElement, GUITexture, GUIText) and the
// immediate-mode GUI calls made in OnGUI (GUI.Button, GUI.TextField, GUIStyle). Nothing is drawn; screen
// rects and button clicks follow the mouse input the start feeds in.
using System;

namespace UnityEngine
{
    public class GUILayer : Behaviour
    {
    }

    public class GUIElement : Behaviour
    {
        internal virtual Rect Inset { get { return new Rect(0f, 0f, 0f, 0f); } }

        // legacy GUITexture rect in screen pixels (y up): transform.position x,y as a fraction of the screen,
        // localScale x,y as a fraction of the screen size centred there, plus pixelInset.
        // An element that is disabled or on an inactive object has an empty rect at (0,0).
        public Rect GetScreenRect()
        {
            if (!enabled || !gameObject.activeInHierarchy) return new Rect(0f, 0f, 0f, 0f);
            float W = Screen.width, H = Screen.height;
            Vector3 p = transform.position, s = transform.localScale;
            Rect i = Inset;
            return new Rect(p.x * W - s.x * W / 2f + i.x, p.y * H - s.y * H / 2f + i.y,
                            s.x * W + i.width, s.y * H + i.height);
        }

        public bool HitTest(Vector3 screenPosition)
        {
            return enabled && gameObject.activeInHierarchy && GetScreenRect().Contains(screenPosition);
        }
    }

    public class GUITexture : GUIElement
    {
        public Texture texture { get; set; }
        public Rect pixelInset { get; set; }

        internal override Rect Inset { get { return pixelInset; } }
    }

    public class GUIText : GUIElement
    {
        public string text { get; set; } = "";
        public int fontSize { get; set; }
    }

    public class GUIStyle
    {
        public GUIStyle() { }

        public int fontSize { get; set; }
    }

    public class GUI
    {
        // true when the mouse button went down this frame inside the rect; GUI rects have y from the top
        static bool Clicked(Rect position)
        {
            if (!Input.GetMouseButtonDown(0)) return false;
            Vector3 m = Input.mousePosition;
            return position.Contains(new Vector2(m.x, Screen.height - m.y));
        }

        public static bool Button(Rect position, string text, GUIStyle style) { return Clicked(position); }

        public static bool Button(Rect position, Texture image) { return Clicked(position); }

        // keyboard text the start typed goes into the next text field drawn, cut to its maximum length
        internal static string typed;
        public static string TextField(Rect position, string text, int maxLength, GUIStyle style)
        {
            if (typed != null) { text = typed.Length > maxLength ? typed.Substring(0, maxLength) : typed; typed = null; }
            return text;
        }
    }
}
