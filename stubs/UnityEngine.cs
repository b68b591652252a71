// Stand-in for the Unity engine (UnityEngine and UnityEngine.UI): only the members that src/ calls,
// and the few a host needs to set a scene up (marked "host"). Arithmetic, object lookup and
// PlayerPrefs do real work; rendering, audio and device calls only record what they were asked.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        internal bool destroyed;

        public override string ToString() => name;

        /// <summary>False for null or for a destroyed object.</summary>
        public static implicit operator bool(Object obj) => !ReferenceEquals(obj, null) && !obj.destroyed;

        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
            if (obj is GameObject gameObject)
            {
                GameObject.scene.Remove(gameObject);
                foreach (Component component in gameObject.components)
                    component.destroyed = true;
            }
        }
    }

    public class GameObject : Object
    {
        /// <summary>The loaded scene's objects, the ones Find searches.</summary>
        internal static readonly List<GameObject> scene = new List<GameObject>();

        internal readonly List<Component> components = new List<Component>();

        public string tag = "Untagged";

        /// <summary>host: whether this object is active.</summary>
        public bool activeSelf { get; private set; } = true;

        public Transform transform { get; }

        /// <summary>host: a new object in the loaded scene, with its Transform.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        /// <summary>host: attaches a new component, as the inspector would.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this, name = name };
            components.Add(component);
            return component;
        }

        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

        public T GetComponent<T>() where T : Component => (T) GetComponent(typeof (T));

        public bool CompareTag(string tag) => this.tag == tag;

        public void SetActiveRecursively(bool state)
        {
            activeSelf = state;
            foreach (Transform child in transform.children)
                child.gameObject.SetActiveRecursively(state);
        }

        /// <summary>The first active object of the loaded scene with this name, or null.</summary>
        public static GameObject Find(string name) => scene.Find(o => o.name == name && o.activeSelf);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public Component GetComponent(Type type) => gameObject.GetComponent(type);

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        public bool CompareTag(string tag) => gameObject.CompareTag(tag);

        /// <summary>Components of the type on this object and its descendants, parent first.</summary>
        public Component[] GetComponentsInChildren(Type type)
        {
            List<Component> found = new List<Component>();
            transform.Collect(type, found);
            return found.ToArray();
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Runs the coroutine through at once: every wait ends as soon as it is asked for.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext())
            {
            }
        }
    }

    public class WaitForSeconds
    {
        public WaitForSeconds(float seconds)
        {
        }
    }

    public class Transform : Component
    {
        private Transform parentTransform;

        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 position;

        /// <summary>Degrees about x, y and z, each kept in 0 to 360.</summary>
        public Vector3 eulerAngles;

        /// <summary>host: the parent, so the hierarchy can be walked.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            eulerAngles = new Vector3(Wrap(eulerAngles.x + xAngle), Wrap(eulerAngles.y + yAngle),
                Wrap(eulerAngles.z + zAngle));
        }

        /// <summary>Turns forward (+z) towards the target, with no roll.</summary>
        public void LookAt(Transform target)
        {
            Vector3 d = target.position - position;
            double yaw = Math.Atan2(d.x, d.z) * 180 / Math.PI;
            double pitch = -Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * 180 / Math.PI;
            eulerAngles = new Vector3(Wrap((float) pitch), Wrap((float) yaw), 0);
        }

        /// <summary>A world direction expressed in this transform's axes.</summary>
        public Vector3 InverseTransformDirection(Vector3 direction) =>
            Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z).Inverse * direction;

        internal static float Wrap(float degrees) => (float) (degrees - 360 * Math.Floor(degrees / 360));

        internal void Collect(Type type, List<Component> found)
        {
            found.AddRange(gameObject.components.FindAll(type.IsInstanceOfType));
            foreach (Transform child in children)
                child.Collect(type, found);
        }
    }

    public struct Vector3
    {
        public float x;

        public float y;

        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 forward => new Vector3(0, 0, 1);

        public float magnitude => (float) Math.Sqrt(x * x + y * y + z * z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    public struct Quaternion
    {
        private readonly float x, y, z, w;

        private Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        internal Quaternion Inverse => new Quaternion(-x, -y, -z, w);

        /// <summary>Degrees; turns about z, then x, then y.</summary>
        public static Quaternion Euler(float x, float y, float z) =>
            Times(Times(Axis(0, 1, 0, y), Axis(1, 0, 0, x)), Axis(0, 0, 1, z));

        private static Quaternion Axis(float ax, float ay, float az, float degrees)
        {
            double half = degrees * Math.PI / 360;
            float s = (float) Math.Sin(half);
            return new Quaternion(ax * s, ay * s, az * s, (float) Math.Cos(half));
        }

        private static Quaternion Times(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            // v + 2w(u x v) + 2u x (u x v), with u the vector part.
            float tx = 2 * (q.y * v.z - q.z * v.y), ty = 2 * (q.z * v.x - q.x * v.z), tz = 2 * (q.x * v.y - q.y * v.x);
            return new Vector3(v.x + q.w * tx + q.y * tz - q.z * ty, v.y + q.w * ty + q.z * tx - q.x * tz,
                v.z + q.w * tz + q.x * ty - q.y * tx);
        }
    }

    public struct Color
    {
        public float r;

        public float g;

        public float b;

        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color red => new Color(1, 0, 0, 1);

        public static Color blue => new Color(0, 0, 1, 1);

        public static Color gray => new Color(0.5f, 0.5f, 0.5f, 1);

        public static Color white => new Color(1, 1, 1, 1);

        public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);

        public override string ToString() => $"RGBA({r:0.###}, {g:0.###}, {b:0.###}, {a:0.###})";
    }

    public struct Color32
    {
        public byte r;

        public byte g;

        public byte b;

        public byte a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Collider : Component
    {
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public class Camera : Component
    {
        public float fieldOfView = 60;
    }

    public class AudioClip : Object
    {
    }

    public class Texture : Object
    {
    }

    public class GUISkin : Object
    {
    }

    /// <summary>Plays nothing: records each call in played.</summary>
    public class AudioSource : Component
    {
        public readonly List<string> played = new List<string>();

        public void Play() => played.Add("Play");

        public void PlayOneShot(AudioClip clip) => played.Add("PlayOneShot " + clip);
    }

    public class GUIText : Component
    {
        public string text;
    }

    public struct Rect
    {
        public float x;

        public float y;

        public float width;

        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        internal bool Contains(Vector3 point) =>
            point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;

        public override string ToString() => $"({x:0.#}, {y:0.#}, {width:0.#}, {height:0.#})";
    }

    /// <summary>Draws nothing: records each call in drawn. A click the host set answers the next
    /// Button whose rect holds it, once.</summary>
    public static class GUI
    {
        public static GUISkin skin;

        /// <summary>host: a pending click at a screen point (x, y from the top left).</summary>
        public static Vector3? click;

        /// <summary>host: what was drawn, in order.</summary>
        public static readonly List<string> drawn = new List<string>();

        public static bool Button(Rect position, Texture image) => Button(position, "" + image);

        public static bool Button(Rect position, string text)
        {
            drawn.Add("Button " + text + " " + position);
            if (!(click is Vector3 point && position.Contains(point)))
                return false;
            click = null;
            return true;
        }

        public static void DrawTexture(Rect position, Texture image) => drawn.Add("Texture " + image + " " + position);

        public static void Box(Rect position, string text) => drawn.Add("Box " + text + " " + position);

        public static void Label(Rect position, string text) => drawn.Add("Label " + text + " " + position);
    }

    /// <summary>Draws nothing: records each call in drawn.</summary>
    public static class Gizmos
    {
        public static Color color;

        /// <summary>host: what was drawn, in order.</summary>
        public static readonly List<string> drawn = new List<string>();

        public static void DrawLine(Vector3 from, Vector3 to) => drawn.Add($"Line {from} {to} {color}");

        public static void DrawWireSphere(Vector3 center, float radius) => drawn.Add($"WireSphere {center} {radius}");
    }

    public static class Screen
    {
        /// <summary>host: the screen's size in pixels.</summary>
        public static int width = 800, height = 600;
    }

    public static class Time
    {
        /// <summary>host: seconds since the last frame.</summary>
        public static float deltaTime;
    }

    /// <summary>Kept in memory for the run; a key never saved gives "" or 0.</summary>
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static string GetString(string key) => prefs.TryGetValue(key, out object value) && value is string s ? s : "";

        public static void SetString(string key, string value) => prefs[key] = value;

        public static int GetInt(string key) => prefs.TryGetValue(key, out object value) && value is int i ? i : 0;

        public static void SetInt(string key, int value) => prefs[key] = value;
    }

    /// <summary>Loads no scene: unloads the current scene's objects and records the level's name,
    /// which the host then builds.</summary>
    public static class Application
    {
        private static readonly List<string> levels = new List<string>();

        /// <summary>host: the level loaded last.</summary>
        public static string loadedLevelName { get; private set; }

        /// <summary>host: the links opened, in order.</summary>
        public static readonly List<string> openedURLs = new List<string>();

        /// <summary>host: whether Quit was called.</summary>
        public static bool quitCalled;

        /// <summary>The loaded level's index in the order levels were first loaded.</summary>
        public static int loadedLevel => levels.IndexOf(loadedLevelName);

        public static void LoadLevel(string name)
        {
            GameObject.scene.Clear();
            if (!levels.Contains(name))
                levels.Add(name);
            loadedLevelName = name;
        }

        public static void LoadLevel(int index) => LoadLevel(levels[index]);

        public static void OpenURL(string url) => openedURLs.Add(url);

        public static void Quit() => quitCalled = true;
    }

    public static class Handheld
    {
        /// <summary>host: how often the activity indicator was started.</summary>
        public static int activityIndicatorStarts;

        public static void StartActivityIndicator() => activityIndicatorStarts++;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);

        /// <summary>Lerps the short way round the circle.</summary>
        public static float LerpAngle(float a, float b, float t)
        {
            float delta = Transform.Wrap(b - a);
            if (delta > 180)
                delta -= 360;
            return a + delta * Math.Clamp(t, 0, 1);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
