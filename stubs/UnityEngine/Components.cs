// Stand-in for the Unity engine: assets, physics bodies and the plain-state components the scripts use.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object { }
    public class AudioClip : Object { }
    public class Mesh : Object { }

    /// <summary>Named properties; color is "_Color" and mainTexture "_MainTex".</summary>
    public class Material : Object
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color> { { "_Color", Color.white } };
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { Texture t; textures.TryGetValue("_MainTex", out t); return t; } set { textures["_MainTex"] = value; } }
        public void SetColor(string propertyName, Color color) { colors[propertyName] = color; }
        public Color GetColor(string propertyName) { Color c; colors.TryGetValue(propertyName, out c); return c; }
        public void SetFloat(string propertyName, float value) { floats[propertyName] = value; }
        public float GetFloat(string propertyName) { float f; floats.TryGetValue(propertyName, out f); return f; }

        public override string ToString()
        {
            string s = name + " color " + color + " texture " + (mainTexture == null ? "none" : mainTexture.name);
            foreach (var c in colors) if (c.Key != "_Color") s += " " + c.Key + " " + c.Value;
            foreach (var f in floats) s += " " + f.Key + " " + f.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return s;
        }
    }

    [System.Flags]
    public enum RigidbodyConstraints
    {
        None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
        FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64,
        FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
    }

    /// <summary>Plain physics: see Engine.Physics for how speed and position follow the wheel torques.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1;
        public RigidbodyConstraints constraints;

        /// <summary>Turns the body by torque * deltaTime degrees about the world axis, less the frozen axes.</summary>
        public void AddTorque(Vector3 torque)
        {
            if ((constraints & RigidbodyConstraints.FreezeRotationX) != 0) torque.x = 0;
            if ((constraints & RigidbodyConstraints.FreezeRotationY) != 0) torque.y = 0;
            if ((constraints & RigidbodyConstraints.FreezeRotationZ) != 0) torque.z = 0;
            float angle = torque.magnitude * Time.deltaTime;
            // Unlike Unity, torque turns the transform at once by its size in degrees per second
            // and leaves no spin behind; Unity changes angular velocity and accounts for mass.
            if (angle > 0) transform.rotation = Quaternion.AngleAxis(angle, torque) * transform.rotation;
        }

        public void AddRelativeTorque(Vector3 torque) { AddTorque(transform.rotation * torque); }
    }

    public class Collider : Component
    {
        public bool isTrigger;
    }

    /// <summary>An axis-aligned box around the object's position.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;

        internal bool Holds(Vector3 p)
        {
            Vector3 c = transform.position + center;
            // Ignores the object's rotation and scale, which Unity's box follows.
            return System.Math.Abs(p.x - c.x) <= size.x / 2 && System.Math.Abs(p.y - c.y) <= size.y / 2 && System.Math.Abs(p.z - c.z) <= size.z / 2;
        }
    }

    public class WheelCollider : Collider
    {
        public float motorTorque;
        public float brakeTorque;
        public float radius = 0.5f;
        public float rpm;
    }

    public class AudioSource : Behaviour
    {
        float vol = 1;
        public AudioClip clip;
        public float pitch = 1;
        public bool isPlaying;

        public float volume { get { return vol; } set { vol = Mathf.Clamp01(value); } }
        /// <summary>
        /// Only sets the flag, so no sound is made and isPlaying stays true until Stop, whereas
        /// Unity clears it when the clip ends.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void PlayOneShot(AudioClip clip) { Player.Out.WriteLine("sound " + name + ": " + (clip == null ? "none" : clip.name)); }
    }

    public class Animation : Behaviour
    {
        public string playing;
        /// <summary>
        /// Always returns true, where Unity returns false when no clip of that name exists.
        /// </summary>
        public bool Play(string animation) { playing = animation; return true; }
    }

    public class ParticleEmitter : Component
    {
        public bool emit;
    }

    public class TextMesh : Component
    {
        public string text;
    }

    public class MeshFilter : Component
    {
        public Mesh mesh;
    }

    public class SpriteRenderer : Component
    {
        public Color color = Color.white;
    }
}
