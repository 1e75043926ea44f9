// Stand-in for the Unity engine: the player window. It hosts the registered scenes, runs frames and
// reads the host's commands (input, frames, printouts) from a text stream, one a line.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public static class Player
    {
        public static TextWriter Out = Console.Out;

        /// <summary>Registers the build order and runs the first frame of scene 0.</summary>
        public static void Start(params Action[] scenes)
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            Engine.Reset(scenes);
            Application.LoadLevel(0);
            Frame();
        }

        /// <summary>An object outside the scene, standing for a prefab asset.</summary>
        public static GameObject Asset(string name) { return new GameObject(name, true); }

        public static void SetScreen(int width, int height) { Screen.width = width; Screen.height = height; }
        public static void Frame(int count = 1) { for (int i = 0; i < count; i++) Engine.Frame(); }
        public static void Load(int level)
        {
            if (level < 0 || level >= Engine.levels.Count) throw new ArgumentException("no scene " + level + " in the build order");
            Application.LoadLevel(level);
        }
        public static void KeyDown(KeyCode key) { Input.Press(key); }
        public static void KeyUp(KeyCode key) { Input.Release(key); }
        public static void Click(float x, float y) { GUI.click = new Vector2(x, y); }
        public static void Scroll(float x) { GUI.scrollTo = x; }
        public static void Mouse(string name) { Engine.pendingMouse = name; }

        /// <summary>Calls that parameterless method on each component of the active object that has it.</summary>
        public static bool Send(string name, string method)
        {
            GameObject go = GameObject.Find(name);
            if (go == null) return false;
            bool sent = false;
            foreach (Component c in go.components.ToArray())
                if (c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
                {
                    Engine.Send(c, method);
                    sent = true;
                }
            return sent;
        }

        /// <summary>The last frame's draw list, a line each: kind, screen rect, text or texture, value.</summary>
        public static string Gui() { return string.Join("\n", GUI.drawList); }

        /// <summary>Active objects as a tree with world positions.</summary>
        public static string Scene()
        {
            StringBuilder sb = new StringBuilder();
            foreach (GameObject root in Engine.roots.ToArray()) Tree(root.transform, 0, sb);
            return sb.ToString().TrimEnd('\n');
        }

        static void Tree(Transform t, int depth, StringBuilder sb)
        {
            if (!t.gameObject.activeSelf) return;
            sb.Append(new string(' ', depth * 2)).Append(t.name).Append(' ').Append(t.position).Append('\n');
            foreach (Transform child in t) Tree(child, depth + 1, sb);
        }

        /// <summary>Each component of the object with its public fields and properties.</summary>
        public static string Inspect(string name)
        {
            GameObject go = GameObject.Find(name);
            if (go == null) return null;
            StringBuilder sb = new StringBuilder(go.name + " tag " + go.tag + "\n");
            foreach (Component c in go.components)
            {
                sb.Append(c.GetType().Name).Append('\n');
                for (Type t = c.GetType(); t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly))
                        sb.Append("  ").Append(f.IsStatic ? "static " : "").Append(f.Name).Append(" = ").Append(Show(f.GetValue(c))).Append('\n');
                    foreach (PropertyInfo p in t.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                        if (p.GetIndexParameters().Length == 0 && p.Name != "parent" && p.Name != "root")
                            sb.Append("  ").Append(p.Name).Append(" = ").Append(Show(p.GetValue(c))).Append('\n');
                }
            }
            return sb.ToString().TrimEnd('\n');
        }

        static string Show(object value)
        {
            if (value is Material) return value.ToString();
            if (value is Object) return (Object)value == null ? "null" : ((Object)value).name;
            if (value == null) return "null";
            if (value is IEnumerable && !(value is string))
            {
                StringBuilder sb = new StringBuilder("[");
                foreach (object o in (IEnumerable)value) sb.Append(sb.Length > 1 ? ", " : "").Append(Show(o));
                return sb.Append(']').ToString();
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>An object name may hold spaces: the words after the command, less the last `after - 1`.</summary>
        static string Name(string[] w, int after)
        {
            if (w.Length <= after) throw new ArgumentException("missing name");
            return string.Join(" ", w, 1, w.Length - after);
        }

        /// <summary>Reads commands until quit or the end of input.</summary>
        public static void Run(TextReader input)
        {
            string line;
            while ((line = input.ReadLine()) != null && Command(line)) { }
        }

        /// <summary>Carries out one command; false for quit.</summary>
        public static bool Command(string line)
        {
            string[] w = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0) return true;
            try
            {
                switch (w[0])
                {
                    case "quit": return false;
                    case "load": Load(int.Parse(w[1])); return true;
                    case "frame": Frame(w.Length > 1 ? int.Parse(w[1]) : 1); return true;
                    case "down": KeyDown((KeyCode)Enum.Parse(typeof(KeyCode), w[1])); return true;
                    case "up": KeyUp((KeyCode)Enum.Parse(typeof(KeyCode), w[1])); return true;
                    case "click": Click(float.Parse(w[1], CultureInfo.InvariantCulture), float.Parse(w[2], CultureInfo.InvariantCulture)); return true;
                    case "scroll": Scroll(float.Parse(w[1], CultureInfo.InvariantCulture)); return true;
                    case "mouse": Mouse(Name(w, 1)); return true;
                    case "send": if (!Send(Name(w, 2), w[w.Length - 1])) Out.WriteLine("error: no active " + Name(w, 2) + " with " + w[w.Length - 1]); return true;
                    case "gui": Out.WriteLine(Gui()); return true;
                    case "scene": Out.WriteLine(Scene()); return true;
                    case "inspect": Out.WriteLine(Inspect(Name(w, 1)) ?? "error: no active object " + Name(w, 1)); return true;
                }
                Out.WriteLine("error: unknown command " + w[0]);
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException || e is OverflowException)
            {
                Out.WriteLine("error: " + line.Trim() + ": " + e.Message);
            }
            return true;
        }
    }
}
