// Stand-in for Unity's immediate-mode GUI (GUI, GUISkin, GUIStyle, GUIContent): not Unity's code. Nothing is
// rendered: each call records what it drew in Player.screen, and input comes from Player.click and Player.typed.
namespace UnityEngine
{
    public class GUIContent
    {
        public string text;

        public GUIContent(string text)
        {
            this.text = text;
        }
    }

    public class GUIStyleState
    {
        public Texture2D background;
        public Color textColor;
    }

    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState(),
            focused = new GUIStyleState(), onNormal = new GUIStyleState(), onHover = new GUIStyleState(),
            onActive = new GUIStyleState(), onFocused = new GUIStyleState();
        public int fontSize;
        public TextAnchor alignment;

        public Vector2 CalcSize(GUIContent content)
        {
            int size = fontSize > 0 ? fontSize : 13;
            return new Vector2((content.text ?? string.Empty).Length * size * 0.6f, size * 1.3f);
        }
    }

    public class GUISkin
    {
        public GUIStyle label = new GUIStyle(), button = new GUIStyle(), textField = new GUIStyle(),
            toggle = new GUIStyle(), window = new GUIStyle();
    }

    public static class GUI
    {
        public delegate void WindowFunction(int id);

        static readonly GUISkin defaultSkin = new GUISkin();
        static GUISkin current;

        public static GUISkin skin
        {
            get { return current ?? defaultSkin; }
            set { current = value; }
        }

        public static void Label(Rect position, string text)
        {
            Color color = skin.label.normal.textColor;
            Player.screen.Add("label: " + text + (color.Equals(Color.black) ? string.Empty : " [" + color + "]"));
        }

        /// <summary>
        /// Draws nothing and records nothing.
        /// </summary>
        public static void Label(Rect position, Texture image)
        {
        }

        /// <summary>
        /// The position is ignored: a button counts as pressed when Player.click equals its text,
        /// whereas Unity tests the mouse against the rectangle.
        /// </summary>
        public static bool Button(Rect position, string text)
        {
            Player.screen.Add("button: " + text);
            if (Player.click == null || text != Player.click)
            {
                return false;
            }
            Player.click = null;
            return true;
        }

        public static string TextField(Rect position, string text, int maxLength)
        {
            if (Player.typed != null)
            {
                text = Player.typed.Length > maxLength ? Player.typed.Substring(0, maxLength) : Player.typed;
                Player.typed = null;
            }
            Player.screen.Add("field: " + text);
            return text;
        }

        /// <summary>
        /// Returns the scroll position unchanged and draws no bars, whereas Unity returns the
        /// position after the user's scrolling.
        /// </summary>
        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical)
        {
            return scrollPosition;
        }

        public static void EndScrollView()
        {
        }

        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
        {
            Player.screen.Add("window: " + text);
            func(id);
            return clientRect;
        }
    }
}
