// Stand-in for the game engine's static services: Time, Input, Debug, Application, Screen, PlayerPrefs, Resources, trigger physics.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        public const float Frame = 1f / 60f;
        public static float timeScale = 1;
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        /// <summary>
        /// Always equal to deltaTime here, whereas Unity smooths it over recent frames.
        /// </summary>
        public static float smoothDeltaTime { get { return deltaTime; } }
        public static float realtimeSinceStartup { get; private set; }
        public static int frameCount { get; private set; }
        /// <summary>
        /// Each call is one frame of a fixed Frame length scaled by timeScale, unlike Unity, which
        /// measures the real time between frames.
        /// </summary>
        internal static void Advance()
        {
            deltaTime = Frame * timeScale;
            time += deltaTime;
            realtimeSinceStartup += Frame;
            frameCount++;
        }
        internal static void Reset() { timeScale = 1; time = 0; deltaTime = 0; realtimeSinceStartup = 0; frameCount = 0; }
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        /// <summary>Set by the player: the text typed in this frame.</summary>
        public static string inputString = string.Empty;
        public static Vector3 mousePosition;
        /// <summary>Set by the player: the key is down for the next frame.</summary>
        public static void Press(KeyCode key) { down.Add(key); }
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        internal static void EndFrame() { down.Clear(); inputString = string.Empty; }
        internal static void Reset() { EndFrame(); mousePosition = Vector3.zero; }
    }

    public enum KeyCode { Space, Escape, A, H, O, P, R, S }

    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }
        public static void LogError(object message)
        {
            World.Errors.Add(Convert.ToString(message));
            Console.Error.WriteLine("Error: " + message);
        }
    }

    public enum RuntimePlatform { OSXEditor, WindowsEditor, Android }
    public enum SystemLanguage { English, German, Spanish, Indonesian, Russian, Turkish }
    public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public static class Application
    {
        public static int targetFrameRate;
        /// <summary>
        /// Always Android here, whereas Unity reports the platform it actually runs on.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        public static string persistentDataPath
        {
            get
            {
                string p = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(p)) p = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".config", "chordtrainer");
                Directory.CreateDirectory(p);
                return p;
            }
        }
        public static SystemLanguage systemLanguage
        {
            get
            {
                SystemLanguage l;
                return Enum.TryParse(Environment.GetEnvironmentVariable("UNITY_SYSTEM_LANGUAGE"), true, out l) ? l : SystemLanguage.English;
            }
        }
        public static NetworkReachability internetReachability
        {
            get { return Environment.GetEnvironmentVariable("UNITY_INTERNET") == "none" ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork; }
        }
        /// <summary>
        /// Only prints the address instead of opening it.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
        public static void LoadLevel(string name) { World.RequestLevel(name); }
        public static void Quit() { World.QuitRequested = true; }
        public static void CaptureScreenshot(string fileName)
        {
            // Writes a blank white image of the screen's size rather than the rendered frame.
            File.WriteAllBytes(Path.Combine(persistentDataPath, fileName), new Texture2D(Screen.width, Screen.height).EncodeToPNG());
        }
    }

    public static class Screen
    {
        public static int width = 1920, height = 1080;
        public static int sleepTimeout;
    }

    public static class SleepTimeout { public const int NeverSleep = -1; }

    public static class SystemInfo
    {
        public static string deviceModel { get { return "Stand-in phone"; } }
        public static string operatingSystem { get { return "Android OS (stand-in)"; } }
    }

    public static class PlayerPrefs
    {
        class Store { public Dictionary<string, int> i { get; set; } public Dictionary<string, string> s { get; set; } }
        static Store store;
        static string File_ { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }
        static Store Data
        {
            get
            {
                if (store == null)
                    store = File.Exists(File_) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(File_))
                        : new Store { i = new Dictionary<string, int>(), s = new Dictionary<string, string>() };
                return store;
            }
        }
        internal static void Reset() { store = null; }
        public static void Save() { File.WriteAllText(File_, JsonSerializer.Serialize(Data)); }
        public static void DeleteAll() { Data.i.Clear(); Data.s.Clear(); Save(); }
        /// <summary>
        /// Every set writes the whole store to disk at once, whereas Unity keeps changes in memory
        /// until Save or quit.
        /// </summary>
        public static void SetInt(string key, int v) { Data.i[key] = v; Save(); }
        public static int GetInt(string key, int d = 0) { int v; return Data.i.TryGetValue(key, out v) ? v : d; }
        public static void SetString(string key, string v) { Data.s[key] = v; Save(); }
        public static string GetString(string key, string d = "") { string v; return Data.s.TryGetValue(key, out v) ? v : d; }
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public static class Resources
    {
        /// <summary>Reads Resources/path.txt or .json from the build output; null when missing.</summary>
        public static T Load<T>(string path) where T : Object
        {
            foreach (string ext in new[] { ".txt", ".json" })
            {
                string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ext);
                if (File.Exists(file) && typeof(T) == typeof(TextAsset))
                    return (T)(Object)new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(file) };
            }
            return null;
        }
    }

    /// <summary>Trigger physics: two enabled colliders, one of them a trigger, whose boxes overlap get OnTriggerEnter, then OnTriggerExit when apart.</summary>
    static class Physics
    {
        static readonly HashSet<KeyValuePair<Collider, Collider>> touching = new HashSet<KeyValuePair<Collider, Collider>>();

        internal static void Step()
        {
            List<Collider> all = new List<Collider>();
            foreach (GameObject g in World.objects.ToArray())
                if (g.activeInHierarchy) foreach (Collider c in g.GetComponents<Collider>()) if (c.enabled) all.Add(c);
            touching.RemoveWhere(p => !all.Contains(p.Key) || !all.Contains(p.Value));
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                {
                    Collider a = all[i], b = all[j];
                    if (!(a.isTrigger || b.isTrigger) || a.gameObject == b.gameObject) continue;
                    KeyValuePair<Collider, Collider> pair = new KeyValuePair<Collider, Collider>(a, b);
                    bool now = Overlap(a, b), was = touching.Contains(pair);
                    if (now == was) continue;
                    if (now) touching.Add(pair); else touching.Remove(pair);
                    string message = now ? "OnTriggerEnter" : "OnTriggerExit";
                    Hit(a, b, message);
                    Hit(b, a, message);
                }
        }

        /// <summary>Sends a trigger message to every enabled script of the collider's object, as physics does.</summary>
        public static void Hit(Collider self, Collider other, string message)
        {
            if (self.destroyed || !self.gameObject.activeInHierarchy) return;
            // Only enabled scripts get the message and no Rigidbody is needed, whereas Unity
            // requires one on either object and also sends trigger messages to disabled scripts.
            foreach (Component c in self.gameObject.components.ToArray())
                if (c is MonoBehaviour && ((MonoBehaviour)c).enabled) World.Call(c, message, other);
        }

        /// <summary>
        /// Compares boxes aligned to the world axes from position, Center and Size, ignoring the
        /// transform's rotation, which Unity's colliders follow.
        /// </summary>
        static bool Overlap(Collider a, Collider b)
        {
            Vector3 pa = a.transform.position + a.Center, pb = b.transform.position + b.Center, sa = a.Size, sb = b.Size;
            return Math.Abs(pa.x - pb.x) * 2 < sa.x + sb.x && Math.Abs(pa.y - pb.y) * 2 < sa.y + sb.y && Math.Abs(pa.z - pb.z) * 2 < sa.z + sb.z;
        }
    }
}
