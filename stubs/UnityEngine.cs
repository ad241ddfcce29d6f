// Stand-in for the Unity engine (UnityEngine), which is not rebuilt: only the members that the
// scripts in src/ call, and Engine, through which the example plays the Unity player's part.
// Nothing is drawn and there is no physics or hierarchy: a Transform has no parent, so local
// coordinates are world ones, and the screen is the world plane.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The player's side: the objects of the loaded scene, the frame step, and the build list of
    /// scene names with the callback that builds a scene when it loads.
    /// </summary>
    public static class Engine
    {
        public static string[] scenes = new string[0];
        public static Action<string> build;
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static int frame;
        internal static string pendingScene;
        internal static readonly List<Object> destroys = new List<Object>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Repeat> repeats = new List<Repeat>();

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float due;
        }

        class Repeat
        {
            public MonoBehaviour owner;
            public string method;
            public float due;
            public float rate;
        }

        /// <summary>
        /// One frame: Start and Update, the coroutines and repeating calls that are due, then the
        /// destroys and a pending scene load.
        /// </summary>
        public static void Step()
        {
            frame++;
            List<MonoBehaviour> scripts = objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour script in scripts)
            {
                if (script.destroyed || !script.enabled || !script.gameObject.activeSelf)
                    continue;
                if (!script.started)
                {
                    script.started = true;
                    Send(script, "Start", null);
                }
                Send(script, "Update", null);
            }
            foreach (Routine routine in routines.ToArray())
            {
                if (!Alive(routine.owner))
                    routines.Remove(routine);
                else if (Due(routine.due))
                {
                    routines.Remove(routine);
                    Resume(routine);
                }
            }
            foreach (Repeat repeat in repeats.ToArray())
            {
                if (!Alive(repeat.owner))
                    repeats.Remove(repeat);
                else if (Due(repeat.due))
                {
                    repeat.due += repeat.rate;
                    Send(repeat.owner, repeat.method, null);
                }
            }
            foreach (Object dead in destroys.ToArray())
                dead.Remove();
            destroys.Clear();
            if (pendingScene != null)
                Load();
        }

        static void Load()
        {
            string name = pendingScene;
            pendingScene = null;
            foreach (GameObject gameObject in objects.ToArray())
                gameObject.Remove();
            routines.Clear();
            repeats.Clear();
            Application.loadedLevel = Array.IndexOf(scenes, name);
            Console.WriteLine("load " + name);
            if (build != null)
                build(name);
        }

        /// <summary>Game time is a count of frames, so a due time may be a rounding short of it.</summary>
        static bool Due(float due)
        {
            return due <= Time.time + 0.001f;
        }

        static bool Alive(MonoBehaviour owner)
        {
            return !owner.destroyed && owner.gameObject.activeSelf;
        }

        internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
        {
            Resume(new Routine { owner = owner, body = body });
        }

        static void Resume(Routine routine)
        {
            if (!routine.body.MoveNext())
                return;
            WaitForSeconds wait = routine.body.Current as WaitForSeconds;
            routine.due = Time.time + (wait != null ? wait.seconds : 0f);
            routines.Add(routine);
        }

        internal static void AddRepeat(MonoBehaviour owner, string method, float time, float rate)
        {
            repeats.Add(new Repeat { owner = owner, method = method, due = Time.time + time, rate = rate });
        }

        /// <summary>Calls the method of that name on the component, public or not, if it has one.</summary>
        internal static object Send(Component target, string method, object value)
        {
            MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info == null)
                return null;
            object[] args = info.GetParameters().Length == 0 ? null : new[] { value };
            return info.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }

    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;

        internal virtual void Remove()
        {
            destroyed = true;
        }

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            Engine.destroys.Add(obj);
        }

        public static GameObject Instantiate(GameObject original)
        {
            GameObject copy = new GameObject(original.name + "(Clone)");
            copy.transform.position = original.transform.position;
            copy.transform.localScale = original.transform.localScale;
            copy.transform.eulerAngles = original.transform.eulerAngles;
            foreach (Component component in original.components.Where(c => !(c is Transform)))
            {
                // Unlike Unity, the cloned components get no Awake, and their fields are copied
                // member by member, so an array field is shared with the original instead of
                // copied.
                Component clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            copy.SetActive(original.activeSelf);
            return copy;
        }

        public static T FindObjectOfType<T>() where T : Component
        {
            foreach (GameObject gameObject in Engine.objects)
            {
                T found = gameObject.activeSelf ? gameObject.GetComponent<T>() : null;
                if (found != null)
                    return found;
            }
            return null;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public bool activeSelf { get; private set; }
        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public void SetActive(bool value)
        {
            // Only the flag changes here; Unity also sends OnEnable or OnDisable to the object's
            // scripts.
            activeSelf = value;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>() where T : Component
        {
            return components.OfType<T>().ToArray();
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>Adds what [RequireComponent] asks for first, then calls Awake.</summary>
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (!components.Any(c => require.m_Type0.IsInstanceOfType(c)))
                    AddComponent(require.m_Type0);
            }
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            // Awake is sent even when the object is inactive; Unity delays Awake until the object
            // is first active.
            Engine.Send(component, "Awake", null);
            return component;
        }

        /// <summary>The first active object of that name.</summary>
        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
        }

        /// <summary>Calls the method of that name on each of the object's live scripts.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour script in GetComponents<MonoBehaviour>())
            {
                if (!script.destroyed)
                    Engine.Send(script, methodName, value);
            }
        }

        internal override void Remove()
        {
            base.Remove();
            foreach (Component component in components.ToArray())
                component.Remove();
            Engine.objects.Remove(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        internal override void Remove()
        {
            base.Remove();
            gameObject.components.Remove(this);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.StartRoutine(this, routine);
        }

        public void StartCoroutine(string methodName)
        {
            StartCoroutine((IEnumerator)Engine.Send(this, methodName, null));
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.AddRepeat(this, methodName, time, repeatRate);
        }

        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        public Vector3 eulerAngles;
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type m_Type0;

        public RequireComponent(Type requiredComponent)
        {
            m_Type0 = requiredComponent;
        }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider
    {
    }

    public class SpriteRenderer : Component
    {
        public Color color = new Color(1f, 1f, 1f, 1f);
    }

    public class Animator : Behaviour
    {
    }

    public class AudioClip : Object
    {
        public AudioClip(string name)
        {
            this.name = name;
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public void Play()
        {
            // The clip's name is printed and nothing is heard; a null clip throws here, where
            // Unity plays nothing.
            Console.WriteLine("play " + clip.name);
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0f);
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

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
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
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Time
    {
        public static float deltaTime
        {
            // Fixed at one thirtieth of a second; in Unity it is the measured length of the last
            // frame.
            get { return 1f / 30f; }
        }

        public static float time
        {
            get { return Engine.frame * deltaTime; }
        }
    }

    /// <summary>The pointer and the held keys, set by the example.</summary>
    public static class Input
    {
        public static Vector3 mousePosition;
        public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key);
        }
    }

    public class Camera
    {
        public static Camera main { get; } = new Camera();

        /// <summary>The screen is the world plane, so a point stays where it is.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return position;
        }
    }

    public static class Cursor
    {
        /// <summary>
        /// Setting it has no effect here; in Unity it shows or hides the cursor.
        /// </summary>
        public static bool visible;
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadLevel(int index)
        {
            LoadLevel(Engine.scenes[index]);
        }

        public static void LoadLevel(string name)
        {
            Engine.pendingScene = name;
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("open " + url);
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values last only for this run and only ints are kept; Unity's PlayerPrefs keep them on
        /// disk between runs.
        /// </summary>
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            int value;
            return ints.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Application.LoadLevel(sceneName);
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
}
