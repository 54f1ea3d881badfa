// A plain stand-in of the Unity engine, not Unity itself: only the members that src/ calls, plus
// Host, Transform.SetParent, PlayerPrefs.SetInt and Application.Quit for the program that plays
// Unity's part. It keeps one world of objects, sends the messages Unity sends by name, runs
// coroutines on frame time, keeps PlayerPrefs in a file and loads Resources/ beside the program.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject Go in Host.Objects)
            {
                if (Go.activeInHierarchy && Go.GetComponent<T>() is T Found)
                {
                    return Found;
                }
            }
            return null;
        }

        public static void Destroy(Object _Obj)
        {
            // Only a GameObject can be destroyed here: a component fails the cast, where Unity
            // removes just that component. Removal is also immediate, where Unity waits until the
            // end of the frame.
            GameObject Go = (GameObject)_Obj;
            Go.transform.SetParent(null);
            Host.Remove(Go);
        }

        public static void DontDestroyOnLoad(Object _Target)
        {
            ((GameObject)_Target).Kept = true;
        }
    }

    public class GameObject : Object
    {
        internal List<Component> Components = new List<Component>();
        internal bool Kept, Destroyed;
        public Transform transform;
        public bool activeSelf = true;

        public GameObject(string _Name)
        {
            name = _Name;
            Host.Objects.Add(this);
            transform = new Transform { gameObject = this };
            Components.Add(transform);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T Added = new T();
            Added.gameObject = this;
            Components.Add(Added);
            if (activeInHierarchy)
            {
                Host.Wake(this);
            }
            return Added;
        }

        public T GetComponent<T>()
        {
            foreach (Component Each in Components)
            {
                if (Each is T Found)
                {
                    return Found;
                }
            }
            return default(T);
        }

        public void SetActive(bool _Value)
        {
            activeSelf = _Value;
            // Activation sends only Awake here; Unity also sends OnEnable, and OnDisable when an
            // object is switched off, which this stub never sends.
            if (activeInHierarchy)
            {
                Host.Wake(this);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool Awoken, Started;

        public void StartCoroutine(IEnumerator _Routine)
        {
            Host.Step(new Host.Routine { Owner = this, Body = _Routine });
        }

        public static void print(object _Message)
        {
            Console.WriteLine(_Message);
        }
    }

    public class Transform : Component
    {
        public Transform parent;
        List<Transform> Children = new List<Transform>();
        /// <summary>
        /// Position is stored per object and does not follow the parent, unlike Unity, where moving
        /// a parent moves its children.
        /// </summary>
        public Vector3 position;
        public Vector3 localScale = Vector3.one;
        public int childCount { get { return Children.Count; } }
        public Transform GetChild(int _Index) { return Children[_Index]; }

        public void SetParent(Transform _Parent)
        {
            parent?.Children.Remove(this);
            parent = _Parent;
            _Parent?.Children.Add(this);
        }
    }

    /// <summary>
    /// The host's side: the program that plays Unity's part runs frames and lays out the scenes.
    /// </summary>
    public static class Host
    {
        public static List<GameObject> Objects = new List<GameObject>();
        /// <summary>Lays out the named scene's objects once SceneManager.LoadScene has run.</summary>
        public static Action<string> LayOut;
        internal static string PendingScene;
        static List<Routine> Routines = new List<Routine>();
        static int FrameCount;
        static float FixedClock;

        internal class Routine
        {
            public MonoBehaviour Owner;
            public IEnumerator Body;
            public float ResumeAt;
            public int Frame;
        }

        public static void Frame(float _DeltaTime)
        {
            FrameCount++;
            Time.deltaTime = _DeltaTime;
            Time.time += _DeltaTime;
            foreach (MonoBehaviour Each in Live(false))
            {
                Each.Started = true;
                Send(Each, "Start");
            }
            // Time.deltaTime keeps the frame's value during FixedUpdate here, whereas Unity gives
            // the fixed step there.
            for (FixedClock += _DeltaTime; FixedClock >= 0.02f; FixedClock -= 0.02f)
            {
                SendAll("FixedUpdate");
            }
            SendAll("Update");
            foreach (Routine Each in Routines.ToList())
            {
                if (Each.Owner.gameObject.Destroyed)
                {
                    Routines.Remove(Each);
                }
                else if (FrameCount > Each.Frame && Time.time >= Each.ResumeAt)
                {
                    Step(Each);
                }
            }
            // OnGUI runs once per frame here; Unity can call it several times per frame, once per
            // GUI event.
            SendAll("OnGUI");
            if (PendingScene != null)
            {
                string Scene = PendingScene;
                PendingScene = null;
                foreach (GameObject Go in Objects.ToList())
                {
                    if (!Go.Destroyed && Go.transform.parent == null && !Go.Kept)
                    {
                        Object.Destroy(Go);
                    }
                }
                LayOut?.Invoke(Scene);
            }
        }

        internal static void Step(Routine _Routine)
        {
            Routines.Remove(_Routine);
            if (_Routine.Body.MoveNext())
            {
                WaitForSeconds Wait = _Routine.Body.Current as WaitForSeconds;
                _Routine.ResumeAt = Time.time + (Wait == null ? 0 : Wait.Seconds);
                _Routine.Frame = FrameCount;
                Routines.Add(_Routine);
            }
        }

        internal static void Wake(GameObject _Go)
        {
            foreach (Component Each in _Go.Components.ToList())
            {
                if (Each is MonoBehaviour Mono && !Mono.Awoken)
                {
                    Mono.Awoken = true;
                    Send(Mono, "Awake");
                }
            }
            for (int i = 0; i < _Go.transform.childCount; i++)
            {
                if (_Go.transform.GetChild(i).gameObject.activeSelf)
                {
                    Wake(_Go.transform.GetChild(i).gameObject);
                }
            }
        }

        internal static void Remove(GameObject _Go)
        {
            _Go.Destroyed = true;
            Objects.Remove(_Go);
            for (int i = 0; i < _Go.transform.childCount; i++)
            {
                Remove(_Go.transform.GetChild(i).gameObject);
            }
        }

        /// <summary>The enabled components on active objects that have (or have not) started.</summary>
        static List<MonoBehaviour> Live(bool _Started)
        {
            return Objects.Where(Go => Go.activeInHierarchy).SelectMany(Go => Go.Components)
                .OfType<MonoBehaviour>().Where(Each => Each.enabled && Each.Started == _Started).ToList();
        }

        internal static void SendAll(string _Message, params object[] _Args)
        {
            foreach (MonoBehaviour Each in Live(true))
            {
                if (Each.enabled && Each.gameObject.activeInHierarchy)
                {
                    Send(Each, _Message, _Args);
                }
            }
        }

        static void Send(MonoBehaviour _Target, string _Message, params object[] _Args)
        {
            MethodInfo Method = _Target.GetType().GetMethod(_Message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            Method?.Invoke(_Target, BindingFlags.DoNotWrapExceptions, null, Method.GetParameters().Length == 0 ? null : _Args, null);
        }
    }

    public class WaitForSeconds
    {
        internal float Seconds;
        public WaitForSeconds(float _Seconds) { Seconds = _Seconds; }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float time;
    }

    public static class Application
    {
        public static int targetFrameRate;

        /// <summary>Sends the messages of an app that loses focus, pauses and quits.</summary>
        public static void Quit()
        {
            // The process keeps running after these messages; in a built player, Unity's Quit
            // closes the app.
            Host.SendAll("OnApplicationFocus", false);
            Host.SendAll("OnApplicationPause", true);
            Host.SendAll("OnApplicationQuit");
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed sizes here, whereas Unity reports the real screen.
        /// </summary>
        public static int width = 1080;
        public static int height = 1920;
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Random
    {
        static System.Random Source = new System.Random();
        /// <summary>
        /// The maximum is never returned here, whereas Unity's float Range can return it.
        /// </summary>
        public static float Range(float _Min, float _Max) { return _Min + (float)Source.NextDouble() * (_Max - _Min); }
    }

    public abstract class PropertyAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    public class Sprite : Object { }
    public class AudioClip : Object { }
    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public static class Resources
    {
        /// <summary>One asset for each file under Resources/_Path beside the program, in name order.</summary>
        public static T[] LoadAll<T>(string _Path) where T : Object, new()
        {
            string Folder = Path.Combine(AppContext.BaseDirectory, "Resources", _Path);
            if (!Directory.Exists(Folder))
            {
                return new T[0];
            }
            // Every file becomes a T whatever its kind and carries no content except text, whereas
            // Unity returns only assets of type T.
            return Directory.GetFiles(Folder, "*", SearchOption.AllDirectories)
                .OrderBy(File_Path => Path.GetFileNameWithoutExtension(File_Path), StringComparer.Ordinal)
                .Select(File_Path =>
                {
                    T Asset = new T { name = Path.GetFileNameWithoutExtension(File_Path) };
                    if (Asset is TextAsset Text)
                    {
                        Text.text = File.ReadAllText(File_Path);
                    }
                    return Asset;
                }).ToArray();
        }
    }

    /// <summary>Kept in PlayerPrefs.json beside the program, written at each change.</summary>
    public static class PlayerPrefs
    {
        static string File_Path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.json");
        static Dictionary<string, string> Prefs = File.Exists(File_Path)
            ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(File_Path))
            : new Dictionary<string, string>();

        public static int GetInt(string _Key)
        {
            return Prefs.TryGetValue(_Key, out string Value) && int.TryParse(Value, out int Number) ? Number : 0;
        }

        public static void SetInt(string _Key, int _Value) { SetString(_Key, _Value.ToString()); }

        public static string GetString(string _Key)
        {
            return Prefs.TryGetValue(_Key, out string Value) ? Value : "";
        }

        public static void SetString(string _Key, string _Value)
        {
            Prefs[_Key] = _Value;
            Save();
        }

        public static void DeleteAll()
        {
            Prefs.Clear();
            Save();
        }

        static void Save() { File.WriteAllText(File_Path, JsonSerializer.Serialize(Prefs)); }
    }
}
