// Stand-in for the Unity engine and its Android bridge, which these machines lack: only the members
// that src/ and example/ call, and Engine, the frame loop that plays the engine's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        const float step = 0.02f;
        public static readonly List<GameObject> scene = new List<GameObject>();
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static readonly List<IEnumerator> coroutines = new List<IEnumerator>();
        internal static string toLoad;

        public static void Load(string name)
        {
            scene.Clear();
            coroutines.Clear();
            scenes[name]();
        }

        public static void Frame(Action contacts = null, bool touch = false, GameObject touched = null)
        {
            foreach (GameObject o in scene.ToArray())
                foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().Where(b => !b.started && o.activeSelf).ToArray())
                {
                    b.started = true;
                    b.Call("Start", null);
                }
            // One FixedUpdate runs per frame with a fixed 0.02-second step, whereas Unity may run
            // FixedUpdate zero or several times per rendered frame.
            Send("FixedUpdate");
            Physics();
            contacts?.Invoke();
            Input.touch = touch;
            touched?.SendMessage("OnMouseDown");
            touched?.SendMessage("OnMouseUp");
            Send("Update");
            RunCoroutines();
            Input.touch = false;
            if (toLoad == null) return;
            string name = toLoad;
            toLoad = null;
            Load(name);
        }

        public static void Send(string message, object value = null)
        {
            foreach (GameObject o in scene.ToArray())
                o.SendMessage(message, value);
        }

        /// <summary>
        /// Only gravity and velocity are applied here. Unlike Unity's 2D physics, nothing detects
        /// contacts, so collisions and triggers arrive only through the caller's contacts action.
        /// </summary>
        static void Physics()
        {
            foreach (GameObject o in scene.Where(o => o.activeSelf))
            {
                Rigidbody2D body = o.GetComponent<Rigidbody2D>();
                if (body == null) continue;
                body.velocity = new Vector2(body.velocity.x, body.velocity.y - 9.81f * body.gravityScale * step);
                Vector3 at = o.transform.position;
                o.transform.position = new Vector3(at.x + body.velocity.x * step, at.y + body.velocity.y * step, at.z);
            }
        }

        static void RunCoroutines()
        {
            foreach (IEnumerator routine in coroutines.ToArray())
            {
                if (routine.Current is WaitUntil wait && !wait.predicate()) continue;
                if (!routine.MoveNext()) coroutines.Remove(routine);
            }
        }
    }

    public class Object
    {
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Component
        {
            GameObject from = original.gameObject;
            GameObject clone = new GameObject(from.name + "(Clone)") { tag = from.tag };
            clone.components.Clear();
            foreach (Component part in from.components)
                clone.components.Add(part.CopyTo(clone));
            foreach (Component part in clone.components)
                foreach (FieldInfo field in part.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    object value = field.GetValue(part);
                    if (value == (object)from) field.SetValue(part, clone);
                    else if (value is Component other && other.gameObject == from) field.SetValue(part, clone.components[from.components.IndexOf(other)]);
                }
            clone.transform.position = position;
            clone.SetActive(from.activeSelf);
            return (T)clone.components[from.components.IndexOf(original)];
        }

        public static void Destroy(GameObject obj)
        {
            // The object leaves the scene at once, while Unity's Destroy takes effect only after
            // the current frame's updates.
            Engine.scene.Remove(obj);
        }
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        public bool activeSelf { get; private set; } = true;
        public bool active => activeSelf;
        public Transform transform => GetComponent<Transform>();

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T part = new T { gameObject = this };
            components.Add(part);
            return part;
        }

        public void SendMessage(string methodName, object value = null)
        {
            if (!activeSelf) return;
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray())
                b.Call(methodName, value);
        }

        public static GameObject Find(string name)
        {
            return Engine.scene.Find(o => o.activeSelf && o.name == name);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        internal Component CopyTo(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            if (copy is MonoBehaviour b) b.started = false;
            return copy;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext()) Engine.coroutines.Add(routine);
        }

        internal void Call(string message, object value)
        {
            MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1;
    }

    public class Collider2D : Component
    {
    }

    public class Collision2D
    {
        public Collision2D(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }

        public GameObject gameObject { get; }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Quaternion
    {
        /// <summary>
        /// The angles are ignored and a default quaternion is returned, unlike Unity, which builds
        /// the matching rotation.
        /// </summary>
        public static Quaternion Euler(float x, float y, float z) => new Quaternion();
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();
        public static float value => source.NextSingle();
    }

    public enum KeyCode
    {
        Mouse0
    }

    public static class Input
    {
        internal static bool touch;

        /// <summary>
        /// Only Mouse0 reports a press, and only on frames the caller marks as touched, instead of
        /// reading real input as Unity does.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) => touch && key == KeyCode.Mouse0;
    }

    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values => values ??= File.Exists(file)
            ? File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue) => Values.TryGetValue(key, out int value) ? value : defaultValue;

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            // Every SetInt rewrites a text file at once, whereas Unity writes preferences to disk
            // on PlayerPrefs.Save or when the application quits.
            File.WriteAllLines(file, Values.Select(pair => pair.Key + "=" + pair.Value));
        }
    }

    public static class Application
    {
        /// <summary>
        /// This is always false here, while in Unity it is true when running inside the editor.
        /// </summary>
        public static bool isEditor => false;
    }

    public class WaitUntil
    {
        internal readonly Func<bool> predicate;

        public WaitUntil(Func<bool> predicate)
        {
            this.predicate = predicate;
        }
    }

    public class AndroidJavaObject
    {
        readonly string className;
        readonly List<string> calls = new List<string>();

        public AndroidJavaObject(string className)
        {
            this.className = className;
        }

        /// <summary>
        /// A string field yields its own name rather than the Java value, and other calls only
        /// record text, unlike Unity, which reaches the Java object through JNI.
        /// </summary>
        public T GetStatic<T>(string fieldName) => (T)(typeof(T) == typeof(string) ? fieldName : (object)new AndroidJavaObject(className + "." + fieldName));

        public T CallStatic<T>(string methodName, params object[] args) => (T)(object)new AndroidJavaObject(className + "." + Written(methodName, args));

        public T Call<T>(string methodName, params object[] args)
        {
            calls.Add(Written(methodName, args));
            return (T)(object)this;
        }

        public void Call(string methodName, params object[] args)
        {
            Console.WriteLine("[android] " + className + "." + Written(methodName, args));
        }

        public override string ToString() => calls.Count == 0 ? className : className + "[" + string.Join(", ", calls) + "]";

        static string Written(string methodName, object[] args) => methodName + "(" + string.Join(", ", args) + ")";
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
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

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Engine.toLoad = sceneName;
        }
    }
}
