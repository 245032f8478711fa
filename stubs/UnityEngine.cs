// Stand-in for the Unity engine (namespace UnityEngine): only the members that the game's scripts
// call, plus a player loop that the host (example/ or the tests) drives one frame at a time.
// No drawing, no real physics, no editor.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Only a null test here; Unity also treats a destroyed object as false.
        /// </summary>
        public static implicit operator bool(Object o) { return o != null; }

        public static Object FindObjectOfType(Type type)
        {
            return PlayerLoop.Active<Component>().FirstOrDefault(type.IsInstanceOfType);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public static void print(object message) { Console.WriteLine(message); }

        public void StartCoroutine(string methodName)
        {
            PlayerLoop.StartCoroutine(this, (IEnumerator)PlayerLoop.Method(GetType(), methodName).Invoke(this, null));
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ExecuteInEditMode : Attribute { }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal bool active = true;
        internal bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            PlayerLoop.objects.Add(this);
        }

        /// <summary>
        /// Awake waits for the next PlayerLoop.Frame in this stub, while Unity calls it at once
        /// when a MonoBehaviour is added to an active object.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : class { return components.OfType<T>().FirstOrDefault(); }

        public void SetActiveRecursively(bool state)
        {
            active = state;
            foreach (Transform child in transform.children) child.gameObject.SetActiveRecursively(state);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // A tag that no object carries gives null; Unity gives null then too, but throws for a
            // tag that is not defined.
            return PlayerLoop.objects.FirstOrDefault(o => o.activeInHierarchy && o.tag == tag);
        }

        /// <summary>
        /// A method that no component has is skipped silently, while Unity's default SendMessage
        /// reports that there is no receiver.
        /// </summary>
        public void SendMessage(string methodName) { Message(methodName); }

        internal void Message(string methodName, params object[] args)
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList()) PlayerLoop.Send(behaviour, methodName, args);
        }
    }

    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();
        Transform parentTransform;
        /// <summary>
        /// A single position with no parent offset: moving a parent does not move its children,
        /// unlike Unity, where a child follows its parent.
        /// </summary>
        public Vector3 position;
        public Quaternion localRotation = new Quaternion(0, 0, 0, 1);
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent
        {
            get { return parentTransform; }
            set { parentTransform?.children.Remove(this); parentTransform = value; value?.children.Add(this); }
        }

        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
        public void Rotate(Vector3 axis, float angle) { localRotation = localRotation * Quaternion.AngleAxis(angle, axis); }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
        public override string ToString() { return Text.Of(x, y); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float f) { return new Vector3(a.x * f, a.y * f, a.z * f); }
        public override string ToString() { return Text.Of(x, y, z); }
    }

    public struct Vector4
    {
        public float x, y, z, w;
        public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        public static Quaternion AngleAxis(float angle, Vector3 axis)
        {
            float half = angle * (float)Math.PI / 360f, s = (float)Math.Sin(half);
            return new Quaternion(axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos(half));
        }

        // Unity's order: z first, then x, then y.
        public static Quaternion Euler(Vector3 euler)
        {
            return AngleAxis(euler.y, new Vector3(0, 1, 0)) * AngleAxis(euler.x, new Vector3(1, 0, 0)) * AngleAxis(euler.z, Vector3.forward);
        }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
                a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        public override string ToString() { return Text.Of(x, y, z, w); }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b) : this(r, g, b, 1) { }
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public override string ToString() { return Text.Of(r, g, b, a); }
    }

    static class Text
    {
        public static string Of(params float[] values)
        {
            return "(" + string.Join(", ", values.Select(v => v.ToString("F2", CultureInfo.InvariantCulture))) + ")";
        }
    }

    public static class Mathf
    {
        public static float Abs(float f) { return Math.Abs(f); }
    }

    public static class Random
    {
        static System.Random random = new System.Random();
        /// <summary>
        /// Never returns max, while Unity's float Range can return it.
        /// </summary>
        public static float Range(float min, float max) { return min + (max - min) * (float)random.NextDouble(); }
        public static int Range(int min, int max) { return random.Next(min, max); }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        /// <summary>
        /// Fixed at 0.05, so every frame is 0.05 seconds of game time; Unity measures the real time
        /// between frames.
        /// </summary>
        public static float deltaTime { get; internal set; } = 0.05f;
    }

    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class Material
    {
        public Texture mainTexture;
        public Vector2 mainTextureScale = new Vector2(1, 1);
        internal Dictionary<string, float> floats = new Dictionary<string, float>();
        public void SetFloat(string name, float value) { floats[name] = value; }
        public float GetFloat(string name) { float value; floats.TryGetValue(name, out value); return value; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        Material sharedMaterial;
        public Material material { get { return sharedMaterial ?? (sharedMaterial = new Material()); } set { sharedMaterial = value; } }
    }

    public class MeshRenderer : Renderer { }

    public class Collider : Component { }

    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);

        internal bool Holds(float x, float y, float z, Vector3 extra)
        {
            Vector3 p = transform.position;
            return Math.Abs(x - p.x) < (size.x + extra.x) / 2 && Math.Abs(y - p.y) < (size.y + extra.y) / 2 && Math.Abs(z - p.z) < (size.z + extra.z) / 2;
        }
    }

    public struct Ray
    {
        public Vector3 origin, direction;
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public class Camera : Behaviour
    {
        // Straight on: a screen point is the world point in front of the camera.
        public Ray ScreenPointToRay(Vector3 position) { return new Ray { origin = position, direction = Vector3.forward }; }
    }

    public static class Physics
    {
        /// <summary>
        /// Direction and distance are ignored: it returns the active box that holds the ray's x and
        /// y and has the lowest z, unlike Unity's cast along the ray.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
        {
            hit = new RaycastHit
            {
                collider = PlayerLoop.Active<BoxCollider>().OrderBy(b => b.transform.position.z)
                    .FirstOrDefault(b => b.Holds(ray.origin.x, ray.origin.y, b.transform.position.z, new Vector3()))
            };
            return hit.collider != null;
        }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public static class Input
    {
        // The device's stand-in: the host sets the fingers on the screen.
        public static Touch[] touches = new Touch[0];
        public static int touchCount { get { return touches.Length; } }
    }

    public class AnimationClip : Object
    {
        public float length;
    }

    public class Animation : Behaviour
    {
        internal Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
        internal string playing;
        public void AddClip(AnimationClip clip, string newName) { clips[newName] = clip; }
        public AnimationClip GetClip(string name) { return clips[name]; }
        /// <summary>
        /// Only records the name: no clip is checked and nothing ever stops, where Unity's Play
        /// returns false for a missing clip.
        /// </summary>
        public void Play(string name) { playing = name; }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Stays playing for good, even with no clip; in Unity isPlaying turns false when a clip
        /// that does not loop ends.
        /// </summary>
        public void Play() { isPlaying = true; }
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AsyncOperation
    {
        internal string sceneName;
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
    }

    public static class Application
    {
        // Set by the host: builds the scene of the given name.
        public static Action<string> buildScene;
        public static string loadedLevelName;
        internal static AsyncOperation loading;

        /// <summary>
        /// Rebuilds the scene at once, inside the call, while Unity finishes such a load later in
        /// the frame.
        /// </summary>
        public static void LoadLevel(string name)
        {
            PlayerLoop.Clear();
            loadedLevelName = name;
            buildScene(name);
        }

        public static AsyncOperation LoadLevelAsync(string name)
        {
            return loading = new AsyncOperation { sceneName = name };
        }

        // Raises the progress over a few frames, then loads.
        internal static void Advance()
        {
            if (loading == null) return;
            // Four frames after LoadLevelAsync the progress reaches 1 and the scene loads; in
            // Unity the progress follows the real loading.
            loading.progress = Math.Min(1f, loading.progress + 0.25f);
            if (loading.progress < 1f) return;
            loading.isDone = true;
            LoadLevel(loading.sceneName);
        }
    }

    public static class Resources
    {
        // The file Resources/<path>.<any extension> beside the program: a sound or an image.
        public static Object Load(string path)
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            string file = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
            if (file == null) return null;
            Object asset = Path.GetExtension(file) == ".wav" ? (Object)new AudioClip() : new Texture2D();
            asset.name = Path.GetFileName(path);
            return asset;
        }

        public static void UnloadUnusedAssets() { }
    }

    public static class PlayerPrefs
    {
        // Kept in a plain text file in the current folder, one key=value a line.
        const string file = "PlayerPrefs.txt";

        static Dictionary<string, int> Read()
        {
            return File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
        }

        public static int GetInt(string key) { int value; Read().TryGetValue(key, out value); return value; }

        /// <summary>
        /// Every SetInt writes the file at once; Unity keeps changes in memory until
        /// PlayerPrefs.Save or quit.
        /// </summary>
        public static void SetInt(string key, int value)
        {
            Dictionary<string, int> prefs = Read();
            prefs[key] = value;
            File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
        }

        public static void DeleteAll() { File.Delete(file); }
    }

    // The engine's part: one call of Frame is one frame of the game.
    public static class PlayerLoop
    {
        public static List<GameObject> objects = new List<GameObject>();
        static List<Routine> routines = new List<Routine>();
        static HashSet<Tuple<BoxCollider, BoxCollider>> touching = new HashSet<Tuple<BoxCollider, BoxCollider>>();
        static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        internal static List<T> Active<T>() { return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToList(); }

        internal static MethodInfo Method(Type type, string name)
        {
            MethodInfo method;
            if (!methods.TryGetValue(type + "." + name, out method))
                methods[type + "." + name] = method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return method;
        }

        internal static void Send(MonoBehaviour behaviour, string name, params object[] args)
        {
            if (behaviour.gameObject.activeInHierarchy) Method(behaviour.GetType(), name)?.Invoke(behaviour, args);
        }

        public static void Clear()
        {
            foreach (GameObject o in objects) o.active = false;
            objects.Clear();
            routines.Clear();
            touching.Clear();
            Application.loading = null;
        }

        public static void Frame()
        {
            Time.time += Time.deltaTime;
            foreach (MonoBehaviour b in Active<MonoBehaviour>().Where(b => !b.awoken)) { b.awoken = true; Send(b, "Awake"); }
            foreach (MonoBehaviour b in Active<MonoBehaviour>().Where(b => b.enabled && !b.started)) { b.started = true; Send(b, "Start"); }
            foreach (string message in new[] { "FixedUpdate", "Update", "LateUpdate", "OnRenderObject" })
                foreach (MonoBehaviour b in Active<MonoBehaviour>()) if (b.enabled) Send(b, message);
            foreach (Routine routine in routines.ToList())
                if (routines.Contains(routine) && routine.wakeAt <= Time.time) Step(routine);
            Triggers();
            Application.Advance();
        }

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float wakeAt;
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            routines.Add(new Routine { owner = owner, body = body });
            Step(routines.Last());
        }

        // `yield return null` waits a frame; WaitForSeconds until that time has passed.
        static void Step(Routine routine)
        {
            if (!routine.owner.gameObject.activeInHierarchy || !routine.body.MoveNext()) { routines.Remove(routine); return; }
            WaitForSeconds wait = routine.body.Current as WaitForSeconds;
            routine.wakeAt = wait == null ? 0 : Time.time + wait.seconds;
        }

        // OnTriggerEnter to both objects when two boxes begin to overlap.
        static void Triggers()
        {
            List<BoxCollider> boxes = Active<BoxCollider>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    Tuple<BoxCollider, BoxCollider> pair = Tuple.Create(boxes[i], boxes[j]);
                    Vector3 p = boxes[j].transform.position;
                    // No Rigidbody or isTrigger is needed here, and there is no OnTriggerExit or
                    // OnTriggerStay, unlike Unity.
                    if (!boxes[i].Holds(p.x, p.y, p.z, boxes[j].size)) touching.Remove(pair);
                    else if (touching.Add(pair))
                    {
                        pair.Item1.gameObject.Message("OnTriggerEnter", pair.Item2);
                        pair.Item2.gameObject.Message("OnTriggerEnter", pair.Item1);
                    }
                }
        }
    }
}
