// Stand-in for the Unity engine: the immediate-mode GUI, kept as a draw list in screen coordinates.
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

    public enum EventType { Repaint }

    /// <summary>The player runs OnGUI once a frame, as its repaint.</summary>
    public class Event
    {
        public static readonly Event current = new Event();
        /// <summary>
        /// Always Repaint in this stub, unlike Unity, where OnGUI also runs for layout, mouse and
        /// keyboard events and type reports which of them is being handled.
        /// </summary>
        public EventType type { get { return EventType.Repaint; } }
    }

    public static class Screen
    {
        public static int width { get; internal set; }
        public static int height { get; internal set; }
    }

    public class GUIStyle
    {
        public string name = "";
    }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles = new GUIStyle[0];

        /// <summary>The style of that name, or a blank one when the skin lacks it.</summary>
        public GUIStyle GetStyle(string styleName)
        {
            foreach (GUIStyle s in customStyles) if (s.name == styleName) return s;
            // A missing name gives a new blank style here, unlike Unity, which logs a warning and
            // returns GUIStyle.none.
            return new GUIStyle { name = styleName };
        }
    }

    public static class GUI
    {
        static readonly GUISkin defaultSkin = new GUISkin { name = "default" };
        static GUISkin currentSkin;
        static Vector2 offset;
        static Rect? clip;
        static readonly Stack<KeyValuePair<Vector2, Rect?>> views = new Stack<KeyValuePair<Vector2, Rect?>>();
        internal static List<string> drawList = new List<string>();
        internal static List<string> frameList = new List<string>();
        internal static Vector2? click;
        internal static float? scrollTo;

        public static Matrix4x4 matrix = Matrix4x4.identity;
        public static GUISkin skin { get { return currentSkin ?? defaultSkin; } set { currentSkin = value; } }

        internal static void BeginFrame() { frameList = new List<string>(); views.Clear(); }

        internal static void BeginBehaviour()
        {
            matrix = Matrix4x4.identity;
            currentSkin = null;
            offset = Vector2.zero;
            clip = null;
        }

        internal static void EndFrame() { drawList = frameList; click = null; }

        /// <summary>The visible screen rect of a rect in the current space, or null when it is clipped away.</summary>
        static Rect? Place(Rect r)
        {
            r.x += offset.x;
            r.y += offset.y;
            if (clip.HasValue)
            {
                Rect c = clip.Value;
                float x0 = System.Math.Max(r.x, c.x), y0 = System.Math.Max(r.y, c.y);
                float x1 = System.Math.Min(r.xMax, c.xMax), y1 = System.Math.Min(r.yMax, c.yMax);
                if (x1 <= x0 || y1 <= y0) return null;
                r = new Rect(x0, y0, x1 - x0, y1 - y0);
            }
            Vector3 a = matrix.MultiplyPoint3x4(new Vector3(r.x, r.y, 0)), b = matrix.MultiplyPoint3x4(new Vector3(r.xMax, r.yMax, 0));
            return new Rect(a.x, a.y, b.x - a.x, b.y - a.y);
        }

        static Rect? Record(string kind, Rect position, string text)
        {
            Rect? s = Place(position);
            if (s.HasValue) frameList.Add(kind + " " + s.Value + " " + text);
            return s;
        }

        static bool Clicked(Rect? s)
        {
            if (!s.HasValue || !click.HasValue || !s.Value.Contains(click.Value)) return false;
            click = null;
            return true;
        }

        static string NameOf(Object o) { return o == null ? "none" : o.name; }

        public static void DrawTexture(Rect position, Texture image) { Record("texture", position, NameOf(image)); }
        /// <summary>
        /// scaleMode, alphaBlend and imageAspect are ignored, and the texture is recorded at the
        /// full rect; Unity fits the image into the rect by the scale mode.
        /// </summary>
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) { DrawTexture(position, image); }

        public static void Label(Rect position, string text) { Record("label", position, text); }
        /// <summary>
        /// Label and Button ignore the style in this stub; Unity lays out and draws these controls
        /// with the given style.
        /// </summary>
        public static void Label(Rect position, string text, GUIStyle style) { Record("label", position, text); }

        /// <summary>True in the frame of a click inside its visible rect, for the first control hit.</summary>
        public static bool Button(Rect position, string text) { return Clicked(Record("button", position, text)); }
        public static bool Button(Rect position, Texture image) { return Button(position, NameOf(image)); }
        public static bool Button(Rect position, string text, GUIStyle style) { return Button(position, text); }
        public static bool Button(Rect position, Texture image, GUIStyle style) { return Button(position, NameOf(image)); }

        /// <summary>Clamps the value into range; a click on the bar sets the value at that x.</summary>
        public static float HorizontalScrollbar(Rect position, float value, float size, float leftValue, float rightValue)
        {
            Rect? s = Place(position);
            float x = click.GetValueOrDefault().x;
            if (Clicked(s)) value = leftValue + (x - s.Value.x) / s.Value.width * (rightValue - leftValue);
            // size is ignored, so the value may reach rightValue; in Unity the thumb spans size,
            // and the value stops size short of the right end.
            value = Mathf.Clamp(value, System.Math.Min(leftValue, rightValue), System.Math.Max(leftValue, rightValue));
            if (s.HasValue) frameList.Add("scrollbar " + s.Value + " " + value.ToString(CultureInfo.InvariantCulture));
            return value;
        }

        /// <summary>Contents are offset by the scroll position and clipped to the view; a pending host scroll sets x.</summary>
        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
        {
            if (scrollTo.HasValue) { scrollPosition.x = scrollTo.Value; scrollTo = null; }
            scrollPosition.x = Mathf.Clamp(scrollPosition.x, 0, System.Math.Max(0, viewRect.width - position.width));
            scrollPosition.y = Mathf.Clamp(scrollPosition.y, 0, System.Math.Max(0, viewRect.height - position.height));
            Rect? s = Record("scrollview", position, "scroll " + scrollPosition.x.ToString(CultureInfo.InvariantCulture));
            views.Push(new KeyValuePair<Vector2, Rect?>(offset, clip));
            Rect view = new Rect(position.x + offset.x, position.y + offset.y, position.width, position.height);
            clip = s.HasValue ? view : new Rect(0, 0, 0, 0); // nested views are not needed by the scripts
            offset = new Vector2(view.x - scrollPosition.x - viewRect.x, view.y - scrollPosition.y - viewRect.y);
            return scrollPosition;
        }

        public static void EndScrollView()
        {
            KeyValuePair<Vector2, Rect?> v = views.Pop();
            offset = v.Key;
            clip = v.Value;
        }
    }
}
