// Part of the Unity engine stand-in: Time, Application, Resources, Input, Screen, Debug, PlayerPrefs, WWW, yields.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityStandIn;

namespace UnityEngine
{
    public class YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal Stack<System.Collections.IEnumerator> stack = new Stack<System.Collections.IEnumerator>();
        internal object wait;
        internal int waitFrame;
        internal double until;
        internal bool done;
        internal Coroutine() { }
    }
    public class AsyncOperation : YieldInstruction
    {
        internal float prog;
        internal bool done;
        internal string scene;
        public float progress { get { return prog; } }
        public bool allowSceneActivation { get; set; } = true;
    }

    public static class Time
    {
        internal static double t;
        internal static float dt = Engine.FrameTime, scale = 1f;
        public static float deltaTime { get { return dt; } }
        public static float time { get { return (float)t; } }
        public static float timeScale { get { return scale; } set { scale = value < 0 ? 0 : value; } }
    }

    public static class Screen
    {
        /// <summary>
        /// Screen size is fixed at 1280 by 720 in this stub, unlike Unity, which reports the real
        /// screen or window size.
        /// </summary>
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
    }

    public enum RuntimePlatform { Android = 11 }
    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }
    public enum KeyCode { Escape = 27, Space = 32, R = 114, RightShift = 303, RightControl = 305 }

    public static class Application
    {
        /// <summary>
        /// Platform is always Android here, whatever the program actually runs on.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        /// <summary>
        /// Reachability is always local network here, unlike Unity, which reports the device's real
        /// connection state.
        /// </summary>
        public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
        public static int loadedLevel { get { return World.levelIndex; } }
        public static string loadedLevelName { get { return World.levelName; } }
        /// <summary>
        /// OpenURL only prints the URL to standard output here; Unity opens it in the system
        /// browser.
        /// </summary>
        public static void OpenURL(string url) { Console.Out.WriteLine("OpenURL: " + url); }
        public static void LoadLevel(string name) { World.pendingLoad = name; }
        public static void LoadLevel(int index)
        {
            World.pendingLoad = index >= 0 && index < World.sceneNames.Count ? World.sceneNames[index] : "#" + index;
        }
        public static AsyncOperation LoadLevelAsync(string levelName)
        {
            World.asyncOp = new AsyncOperation { scene = levelName };
            return World.asyncOp;
        }
    }

    public static class Resources
    {
        public static Object Load(string path)
        {
            Object a;
            if (World.assets.TryGetValue(path, out a) && !Object.IsNull(a)) return a;
            Func<Object> make;
            if (!World.prefabs.TryGetValue(path, out make))
            {
                // A missing resource is logged here before null is returned; Unity returns null
                // without logging.
                Debug.Log("Resources.Load: nothing at " + path);
                return null;
            }
            World.assetMode++;
            try { a = make(); }
            finally { World.assetMode--; }
            World.assets[path] = a;
            return a;
        }
        public static Object Load(string path, Type systemTypeInstance)
        {
            Object a = Load(path);
            return !Object.IsNull(a) && systemTypeInstance.IsInstanceOfType(a) ? a : null;
        }
    }

    public struct Touch
    {
        public Vector2 position { get; set; }
    }

    public static class Input
    {
        internal class Ev { public int kind, button; public bool down; public float x, y; public Vector2[] pts; public KeyCode key; }
        internal static List<Ev> queue = new List<Ev>();
        internal static Vector3 mouse;
        internal static bool[] held = new bool[3], dn = new bool[3], upf = new bool[3];
        internal static Touch[] tch = new Touch[0];
        internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();

        public static Vector3 mousePosition { get { return mouse; } }
        public static bool GetMouseButton(int button) { return button >= 0 && button < 3 && held[button]; }
        public static bool GetMouseButtonDown(int button) { return button >= 0 && button < 3 && dn[button]; }
        public static bool GetMouseButtonUp(int button) { return button >= 0 && button < 3 && upf[button]; }
        public static int touchCount { get { return tch.Length; } }
        public static Touch[] touches { get { return (Touch[])tch.Clone(); } }
        public static bool multiTouchEnabled { get; set; } = true;
        /// <summary>
        /// GetKey reads the same per-frame set as GetKeyDown, which Apply clears each time. A key
        /// is therefore true only in frames that carry a key event, unlike Unity, which keeps it
        /// true for as long as the key is held.
        /// </summary>
        public static bool GetKey(KeyCode key) { return keys.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }

        internal static void Clear()
        {
            queue.Clear(); mouse = new Vector3(0, 0, 0); held = new bool[3]; dn = new bool[3]; upf = new bool[3];
            tch = new Touch[0]; keys.Clear(); multiTouchEnabled = true;
        }

        internal static void Apply()
        {
            dn = new bool[3]; upf = new bool[3]; keys.Clear();
            HashSet<int> used = new HashSet<int>();
            bool touched = false;
            int i = 0;
            for (; i < queue.Count; i++)
            {
                Ev e = queue[i];
                if (e.kind == 0) mouse = new Vector3(e.x, e.y, 0);
                else if (e.kind == 1)
                {
                    if (e.button < 0 || e.button > 2) continue;
                    if (!used.Add(e.button)) break;
                    if (held[e.button] == e.down) continue;
                    held[e.button] = e.down;
                    if (e.down) dn[e.button] = true; else upf[e.button] = true;
                }
                else if (e.kind == 2)
                {
                    if (touched) break;
                    touched = true;
                    tch = e.pts.Select(p => new Touch { position = p }).ToArray();
                }
                else if (!keys.Add(e.key)) break;
            }
            queue.RemoveRange(0, i);
        }
    }

    public static class Debug
    {
        /// <summary>
        /// Messages go to standard output here instead of the Unity console.
        /// </summary>
        public static void Log(object message) { Console.Out.WriteLine(message == null ? "Null" : message.ToString()); }
        public static void LogError(object message) { Console.Out.WriteLine("ERROR: " + (message == null ? "Null" : message.ToString())); }
        /// <summary>
        /// DrawRay has an empty body here; Unity draws the ray as a line in the Scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir) { }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, KeyValuePair<bool, string>> d;

        static Dictionary<string, KeyValuePair<bool, string>> D { get { if (d == null) Load(); return d; } }

        public static bool HasKey(string key) { return D.ContainsKey(key); }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue)
        {
            KeyValuePair<bool, string> e;
            return D.TryGetValue(key, out e) && e.Key ? int.Parse(e.Value, CultureInfo.InvariantCulture) : defaultValue;
        }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue)
        {
            KeyValuePair<bool, string> e;
            return D.TryGetValue(key, out e) && !e.Key ? e.Value : defaultValue;
        }
        /// <summary>
        /// Every SetInt and SetString writes the whole file at once here, whereas Unity keeps
        /// changes in memory until Save or quit.
        /// </summary>
        public static void SetInt(string key, int value) { D[key] = new KeyValuePair<bool, string>(true, value.ToString(CultureInfo.InvariantCulture)); Save(); }
        public static void SetString(string key, string value) { D[key] = new KeyValuePair<bool, string>(false, value ?? ""); Save(); }

        static string FilePath
        {
            get { string p = Environment.GetEnvironmentVariable("UNITY_PREFS"); return string.IsNullOrEmpty(p) ? "playerprefs.txt" : p; }
        }

        internal static void Load()
        {
            d = new Dictionary<string, KeyValuePair<bool, string>>();
            if (!File.Exists(FilePath)) return;
            foreach (string line in File.ReadAllLines(FilePath))
            {
                string[] f = line.Split('\t');
                if (f.Length != 3) continue;
                d[Unescape(f[0])] = new KeyValuePair<bool, string>(f[1] == "int", Unescape(f[2]));
            }
        }

        static void Save()
        {
            File.WriteAllLines(FilePath, d.OrderBy(kv => kv.Key, StringComparer.Ordinal)
                .Select(kv => Escape(kv.Key) + "\t" + (kv.Value.Key ? "int" : "string") + "\t" + Escape(kv.Value.Value)));
        }

        internal static IEnumerable<KeyValuePair<string, string>> All()
        {
            return D.OrderBy(kv => kv.Key, StringComparer.Ordinal).Select(kv => new KeyValuePair<string, string>(kv.Key, kv.Value.Value)).ToList();
        }

        static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }
        static string Unescape(string s)
        {
            StringBuilder b = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 >= s.Length) { b.Append(s[i]); continue; }
                char c = s[++i];
                b.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
            }
            return b.ToString();
        }
    }

    public class WWWForm
    {
        public Dictionary<string, string> fields = new Dictionary<string, string>();
        public void AddField(string fieldName, string value) { fields[fieldName] = value; }
    }

    public class WWW : IDisposable
    {
        readonly string url;
        readonly WWWForm form;
        internal bool done;
        string txt = "", err;
        byte[] data = new byte[0];
        Texture2D tex;

        public WWW(string url) : this(url, null) { }
        /// <summary>
        /// Nothing is sent over the network here. The request is queued with World, and Complete
        /// later answers it from a handler registered for the URL's host. A host with no handler
        /// fails with an error instead of being looked up.
        /// </summary>
        public WWW(string url, WWWForm form)
        {
            this.url = url;
            this.form = form;
            World.requests.Add(this);
        }

        public bool isDone { get { return done; } }
        public string text { get { return txt; } }
        public string error { get { return err; } }
        public byte[] bytes { get { return data; } }
        /// <summary>
        /// The texture is always a fresh 1 by 1 texture here and is never decoded from the
        /// downloaded bytes, unlike Unity.
        /// </summary>
        public Texture2D texture { get { if (tex is null) tex = new Texture2D(1, 1); return tex; } }
        /// <summary>
        /// Dispose does nothing here; Unity's Dispose releases the request.
        /// </summary>
        public void Dispose() { }

        internal void Complete()
        {
            done = true;
            Uri u;
            if (url == null || !Uri.TryCreate(url, UriKind.Absolute, out u) || string.IsNullOrEmpty(u.Host))
            {
                err = "Malformed URL: " + url;
                return;
            }
            Func<string, WWWForm, HostReply> h;
            if (!World.hosts.TryGetValue(u.Host.ToLowerInvariant(), out h))
            {
                err = "Could not resolve host: " + u.Host;
                return;
            }
            HostReply r;
            try { r = h(url, form) ?? new HostReply(); }
            catch (Exception e) { World.LogException(e); err = "500 Internal Server Error"; return; }
            err = r.error;
            txt = r.text ?? (r.bytes != null ? Encoding.UTF8.GetString(r.bytes) : "");
            data = r.bytes ?? Encoding.UTF8.GetBytes(txt);
        }
    }
}

namespace UnityEngine.SceneManagement { public static class SceneManagementPlaceholder { } }
namespace UnityEngine.Advertisements { public static class AdvertisementsPlaceholder { } }
namespace UnityEngine.SocialPlatforms { public static class SocialPlatformsPlaceholder { } }
