// Stand-in for the Unity engine: the scene, the frame loop in Unity's order, plain physics, and the
// static services (Time, Input, Debug, QualitySettings, Application, Network).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;

namespace UnityEngine
{
    internal static class Engine
    {
        internal static List<GameObject> roots = new List<GameObject>();
        internal static List<Object> destroyQueue = new List<Object>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        internal static HashSet<KeyValuePair<BoxCollider, Rigidbody>> inside = new HashSet<KeyValuePair<BoxCollider, Rigidbody>>();
        internal static List<Action> levels = new List<Action>();
        internal static int pendingLevel = -1;
        internal static string pendingMouse;
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        internal static void Reset(Action[] scenes)
        {
            roots = new List<GameObject>();
            destroyQueue.Clear();
            coroutines.Clear();
            inside.Clear();
            levels = new List<Action>(scenes);
            pendingLevel = -1;
            pendingMouse = null;
            Time.frameCount = 0;
            Application.loadedLevel = 0;
            Input.Reset();
            GUI.drawList.Clear();
            GUI.click = null;
            GUI.scrollTo = null;
            Screen.width = 800;
            Screen.height = 450;
            Network.isServer = false;
        }

        /// <summary>Active objects, depth first in scene order.</summary>
        internal static List<GameObject> Objects()
        {
            List<GameObject> list = new List<GameObject>();
            foreach (GameObject root in roots.ToArray()) Walk(root.transform, list);
            return list;
        }

        static void Walk(Transform t, List<GameObject> list)
        {
            if (!t.gameObject.activeSelf) return;
            list.Add(t.gameObject);
            foreach (Transform child in t) Walk(child, list);
        }

        internal static List<Component> Components()
        {
            List<Component> list = new List<Component>();
            foreach (GameObject go in Objects()) list.AddRange(go.components);
            return list;
        }

        static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (Component c in Components()) if (c is MonoBehaviour && !c.destroyed) list.Add((MonoBehaviour)c);
            return list;
        }

        /// <summary>Calls a message method, public or private, with the given arguments; null when the type has none.</summary>
        internal static object Send(Component target, string method, params object[] args)
        {
            Type type = target.GetType();
            string key = type.FullName + "." + method + "/" + args.Length;
            MethodInfo m;
            if (!methods.TryGetValue(key, out m))
            {
                for (Type t = type; t != null && m == null; t = t.BaseType)
                    foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (candidate.Name == method && candidate.GetParameters().Length == args.Length) { m = candidate; break; }
                methods[key] = m;
            }
            if (m == null) return null;
            // As in Unity, an exception in a script is logged and the frame goes on.
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e)
            {
                Player.Out.WriteLine("exception: " + e.InnerException.GetType().Name + " in " + type.Name + "." + method + ": " + e.InnerException.Message);
                return null;
            }
        }

        static void Awake(MonoBehaviour b)
        {
            b.awoken = true;
            Send(b, "Awake");
        }

        static void Start(MonoBehaviour b)
        {
            b.started = true;
            Send(b, "Start");
        }

        /// <summary>One frame, in Unity's order.</summary>
        internal static void Frame()
        {
            if (pendingLevel >= 0) Load();
            foreach (MonoBehaviour b in Behaviours()) if (!b.awoken) Awake(b);
            DestroyQueued();
            foreach (MonoBehaviour b in Behaviours()) if (!b.started && b.enabled) Start(b);
            Physics();
            Input.Advance();
            foreach (MonoBehaviour b in Behaviours())
            {
                if (!b.enabled) continue;
                if (!b.started) Start(b);
                Send(b, "Update");
            }
            if (pendingMouse != null) MouseDown();
            StepCoroutines();
            GUI.BeginFrame();
            foreach (MonoBehaviour b in Behaviours())
            {
                if (!b.enabled) continue;
                GUI.BeginBehaviour();
                Send(b, "OnGUI");
            }
            GUI.EndFrame();
            DestroyQueued();
            Time.frameCount++;
        }

        static void Load()
        {
            foreach (GameObject root in roots.ToArray()) if (!root.keepOnLoad) MarkDestroyed(root);
            roots.RemoveAll(r => r.destroyed);
            Application.loadedLevel = pendingLevel;
            pendingLevel = -1;
            levels[Application.loadedLevel]();
        }

        static void MouseDown()
        {
            // The object is picked by the name the host sends, where Unity casts a ray from the
            // mouse.
            GameObject go = GameObject.Find(pendingMouse);
            pendingMouse = null;
            if (go == null || go.GetComponent<Collider>() == null) return;
            foreach (Component c in go.components.ToArray())
            {
                if (!(c is MonoBehaviour)) continue;
                IEnumerator routine = Send(c, "OnMouseDown") as IEnumerator;
                if (routine != null) StartCoroutine((MonoBehaviour)c, routine);
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine co = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(co);
            Step(co);
            return co;
        }

        static void Step(Coroutine co)
        {
            co.steppedFrame = Time.frameCount;
            if (!co.routine.MoveNext()) { coroutines.Remove(co); return; }
            WaitForSeconds wait = co.routine.Current as WaitForSeconds;
            // Any yielded value other than WaitForSeconds resumes on the next frame, where Unity
            // would wait for a yielded coroutine to finish.
            co.resumeAt = wait == null ? 0 : Time.time + wait.seconds;
        }

        /// <summary>A coroutine resumes once a frame, after its wait, while its object is active.</summary>
        static void StepCoroutines()
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.owner == null || !co.owner.gameObject.activeInHierarchy) { coroutines.Remove(co); continue; }
                if (co.steppedFrame == Time.frameCount || Time.time < co.resumeAt - 1e-4f) continue;
                Step(co);
            }
        }

        /// <summary>
        /// Each body's world-z speed changes by (motor torque - brake torque while moving) of the wheels in
        /// its hierarchy, times deltaTime, over its mass, never below 0; the body moves by its velocity and
        /// every wheel's rpm follows the speed. A trigger box tells its object when a body's position enters.
        /// </summary>
        static void Physics()
        {
            List<Component> all = Components();
            foreach (Component c in all)
            {
                Rigidbody rb = c as Rigidbody;
                if (rb == null) continue;
                List<WheelCollider> wheels = new List<WheelCollider>();
                foreach (Component w in all) if (w is WheelCollider && w.transform.root == rb.transform.root) wheels.Add((WheelCollider)w);
                float torque = 0, brake = 0;
                foreach (WheelCollider w in wheels) { torque += w.motorTorque; brake += w.brakeTorque; }
                Vector3 v = rb.velocity;
                // Unlike Unity, there is no gravity, friction, collision or steering: only world-z
                // speed changes, and x and y velocity stay as scripts set them.
                v.z += (torque - (v.z > 0 ? brake : 0)) * Time.deltaTime / rb.mass;
                if (v.z < 0) v.z = 0;
                rb.velocity = v;
                rb.transform.position = rb.transform.position + v * Time.deltaTime;
                // rpm is derived from body speed, not from wheel spin: 10 units a second on a
                // radius of 0.5 gives 10 / (2π × 0.5) × 60 ≈ 191.
                foreach (WheelCollider w in wheels) w.rpm = v.z / (2 * (float)Math.PI * w.radius) * 60;
            }
            foreach (Component c in all)
            {
                BoxCollider box = c as BoxCollider;
                if (box == null || !box.isTrigger) continue;
                foreach (Component r in all)
                {
                    Rigidbody rb = r as Rigidbody;
                    if (rb == null) continue;
                    KeyValuePair<BoxCollider, Rigidbody> pair = new KeyValuePair<BoxCollider, Rigidbody>(box, rb);
                    if (!box.Holds(rb.transform.position)) { inside.Remove(pair); continue; }
                    if (!inside.Add(pair)) continue;
                    Collider other = rb.GetComponent<Collider>();
                    foreach (Component m in box.gameObject.components.ToArray())
                        if (m is MonoBehaviour) Send(m, "OnTriggerEnter", other);
                }
            }
        }

        static void DestroyQueued()
        {
            foreach (Object o in destroyQueue.ToArray())
            {
                GameObject go = o as GameObject;
                if (go != null)
                {
                    if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
                    roots.Remove(go);
                    MarkDestroyed(go);
                }
                else if (o is Component)
                {
                    ((Component)o).gameObject.components.Remove((Component)o);
                    o.destroyed = true;
                }
            }
            destroyQueue.Clear();
        }

        static void MarkDestroyed(GameObject go)
        {
            go.destroyed = true;
            foreach (Component c in go.components) c.destroyed = true;
            foreach (Transform child in go.transform) MarkDestroyed(child.gameObject);
        }

        /// <summary>
        /// A deep copy of the hierarchy, put into the scene; fields pointing inside the copied hierarchy point
        /// at the copies, and Awake runs on the copies.
        /// </summary>
        internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            List<Component> copies = new List<Component>();
            GameObject copy = Copy(source, map, copies);
            copy.name = source.name + "(Clone)";
            roots.Add(copy);
            if (position.HasValue) copy.transform.position = position.Value;
            if (rotation.HasValue) copy.transform.rotation = rotation.Value;
            foreach (Component c in copies)
                for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        Object target = f.GetValue(c) as Object;
                        Object mapped;
                        if (target != null && map.TryGetValue(target, out mapped)) f.SetValue(c, mapped);
                        Object[] array = f.GetValue(c) as Object[];
                        if (array == null) continue;
                        array = (Object[])array.Clone();
                        for (int i = 0; i < array.Length; i++)
                            if (array[i] != null && map.TryGetValue(array[i], out mapped)) array[i] = mapped;
                        f.SetValue(c, array);
                    }
            foreach (Component c in copies)
                if (c is MonoBehaviour && c.gameObject.activeInHierarchy) Awake((MonoBehaviour)c);
            return original is GameObject ? (Object)copy : map[original];
        }

        static GameObject Copy(GameObject source, Dictionary<Object, Object> map, List<Component> copies)
        {
            GameObject go = new GameObject(source.name, true);
            go.tag = source.tag;
            go.SetActive(source.activeSelf);
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localRotation = source.transform.localRotation;
            map[source] = go;
            map[source.transform] = go.transform;
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                Component cc = c.Copy();
                cc.gameObject = go;
                go.components.Add(cc);
                map[c] = cc;
                copies.Add(cc);
            }
            foreach (Transform child in source.transform)
                Copy(child.gameObject, map, copies).transform.SetParentKeepLocal(go.transform);
            return go;
        }
    }

    public static class Time
    {
        /// <summary>
        /// Each frame lasts exactly 1/60 s, so time is frameCount / 60, for example 0.5 at frame
        /// 30, whereas Unity's deltaTime follows real frame time.
        /// </summary>
        public static float deltaTime { get { return 1 / 60f; } }
        public static int frameCount { get; internal set; }
        public static float time { get { return frameCount * deltaTime; } }
    }

    public enum KeyCode
    {
        None, Backspace, Tab, Return, Escape, Space,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow, DownArrow, RightArrow, LeftArrow, LeftShift, RightShift, LeftControl, RightControl
    }

    /// <summary>GetKeyDown/GetKeyUp are true in the one frame after the host presses/releases a key.</summary>
    public static class Input
    {
        static HashSet<KeyCode> pendingDown = new HashSet<KeyCode>(), pendingUp = new HashSet<KeyCode>();
        static HashSet<KeyCode> down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();

        internal static void Reset() { pendingDown.Clear(); pendingUp.Clear(); down.Clear(); up.Clear(); }
        internal static void Press(KeyCode key) { pendingDown.Add(key); }
        internal static void Release(KeyCode key) { pendingUp.Add(key); }

        internal static void Advance()
        {
            down = pendingDown;
            up = pendingUp;
            pendingDown = new HashSet<KeyCode>();
            pendingUp = new HashSet<KeyCode>();
        }

        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
    }

    public static class Debug
    {
        /// <summary>
        /// Writes to the player's output with a log: prefix instead of to Unity's console.
        /// </summary>
        public static void Log(object message) { Player.Out.WriteLine("log: " + message); }
    }

    public static class QualitySettings
    {
        static int level;
        /// <summary>
        /// Only the index is kept; applyExpensiveChanges is ignored and no rendering setting
        /// changes, unlike Unity.
        /// </summary>
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = index; }
        public static int GetQualityLevel() { return level; }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        /// <summary>Loads that scene of the registered build order at the start of the next frame.</summary>
        public static void LoadLevel(int index) { Engine.pendingLevel = index; }
    }

    public enum NetworkConnectionError { NoError = 0 }

    /// <summary>Records the server it is asked to start; no socket is opened.</summary>
    public static class Network
    {
        public static string incomingPassword = "";
        public static bool isServer;
        public static int maxConnections;
        public static bool useNat;
        public static int listenPort;

        /// <summary>True only when this machine has a public IPv4 address.</summary>
        public static bool HavePublicAddress()
        {
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                foreach (UnicastIPAddressInformation a in nic.GetIPProperties().UnicastAddresses)
                {
                    if (a.Address.AddressFamily != AddressFamily.InterNetwork) continue;
                    byte[] b = a.Address.GetAddressBytes();
                    // Private, loopback, link-local, shared, documentation, benchmark and multicast ranges are not public.
                    bool local = b[0] == 10 || b[0] == 127 || b[0] == 0 || b[0] >= 224 || (b[0] == 172 && b[1] >= 16 && b[1] < 32)
                        || (b[0] == 192 && b[1] == 168) || (b[0] == 169 && b[1] == 254) || (b[0] == 100 && b[1] >= 64 && b[1] < 128)
                        || (b[0] == 192 && b[1] == 0 && (b[2] == 0 || b[2] == 2)) || (b[0] == 198 && (b[1] == 18 || b[1] == 19))
                        || (b[0] == 198 && b[1] == 51 && b[2] == 100) || (b[0] == 203 && b[1] == 0 && b[2] == 113);
                    if (!local) return true;
                }
            return false;
        }

        public static NetworkConnectionError InitializeServer(int connections, int listenPort, bool useNat)
        {
            maxConnections = connections;
            Network.listenPort = listenPort;
            Network.useNat = useNat;
            isServer = true;
            Player.Out.WriteLine("server: port " + listenPort + ", " + connections + " connections, NAT " + (useNat ? "on" : "off") + ", password " + incomingPassword);
            return NetworkConnectionError.NoError;
        }
    }
}
