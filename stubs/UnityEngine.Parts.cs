// A plain stand-in of the Unity engine's maths, speaker, screen, UI, events and scene loading: only
// the members that src/ calls. The speaker writes one-shot clips on standard output, and GUI.Label
// keeps the last text drawn where the host can read it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float _X, float _Y) { x = _X; y = _Y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float _X, float _Y, float _Z) { x = _X; y = _Y; z = _Z; }
        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 one { get { return new Vector3(1, 1, 1); } }

        public static Vector3 Lerp(Vector3 _A, Vector3 _B, float _T)
        {
            _T = Math.Clamp(_T, 0f, 1f);
            return new Vector3(_A.x + (_B.x - _A.x) * _T, _A.y + (_B.y - _A.y) * _T, _A.z + (_B.z - _A.z) * _T);
        }

        public static float Distance(Vector3 _A, Vector3 _B)
        {
            float X = _A.x - _B.x, Y = _A.y - _B.y, Z = _A.z - _B.z;
            return (float)Math.Sqrt(X * X + Y * Y + Z * Z);
        }

        public override string ToString() { return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z); }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float _R, float _G, float _B, float _A) { r = _R; g = _G; b = _B; a = _A; }
        public static Color black { get { return new Color(0, 0, 0, 1); } }
        public static Color clear { get { return new Color(0, 0, 0, 0); } }

        public static Color Lerp(Color _A, Color _B, float _T)
        {
            _T = Math.Clamp(_T, 0f, 1f);
            return new Color(_A.r + (_B.r - _A.r) * _T, _A.g + (_B.g - _A.g) * _T, _A.b + (_B.b - _A.b) * _T, _A.a + (_B.a - _A.a) * _T);
        }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float _X, float _Y, float _Width, float _Height) { x = _X; y = _Y; width = _Width; height = _Height; }
    }

    public enum TextAnchor { UpperLeft }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public TextAnchor alignment;
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }

    public static class GUI
    {
        /// <summary>The last text drawn by Label, for the host to read.</summary>
        public static string LastLabel;
        /// <summary>
        /// Draws nothing; Unity draws the text on screen.
        /// </summary>
        public static void Label(Rect _Position, string _Text, GUIStyle _Style) { LastLabel = _Text; }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool mute;
        public bool isPlaying;
        /// <summary>
        /// Plays nothing: isPlaying turns true only when a clip is set, whereas Unity starts the
        /// clip.
        /// </summary>
        public void Play() { isPlaying = clip != null; }
        public void Stop() { isPlaying = false; }

        public void PlayOneShot(AudioClip _Clip)
        {
            if (_Clip != null)
            {
                Console.WriteLine(_Clip.name);
            }
        }

        /// <summary>
        /// The volume scale is ignored here, whereas Unity scales the clip's loudness by it.
        /// </summary>
        public void PlayOneShot(AudioClip _Clip, float _VolumeScale) { PlayOneShot(_Clip); }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        List<UnityAction> Calls = new List<UnityAction>();
        public void AddListener(UnityAction _Call) { Calls.Add(_Call); }
        public void RemoveAllListeners() { Calls.Clear(); }

        public void Invoke()
        {
            foreach (UnityAction Call in Calls.ToArray())
            {
                Call();
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Color color;
        public Sprite sprite;
    }

    public class Button : Behaviour
    {
        public Events.UnityEvent onClick = new Events.UnityEvent();
        public bool interactable = true;
        public Image image;
    }

    public class InputField : Behaviour
    {
        public string text = "";
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>At the end of this frame, every object that is not kept goes and the host lays out the scene.</summary>
        public static void LoadScene(string _SceneName) { Host.PendingScene = _SceneName; }
    }
}
