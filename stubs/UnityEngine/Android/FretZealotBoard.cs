// Stand-in for the Fret Zealot plug-in (com.belnotor.fzunity.PluginClass) and the Bluetooth LED fretboard it drives.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class FretZealotBoard
    {
        public const int Strings = 6, Frets = 15;
        const string DefaultDevices = "FretZealot|00:11:22:33:44:55";

        /// <summary>Each LED set since the last clear, by (string, fret): colour (0-15 a channel) and intensity.</summary>
        public static readonly Dictionary<(int str, int fret), (int r, int g, int b, int intensity)> Leds = new Dictionary<(int, int), (int, int, int, int)>();
        /// <summary>The line printed by the last flush; null before any.</summary>
        public static string LastFlush { get; private set; }
        /// <summary>Address of the connected board; null when none.</summary>
        public static string Connected { get; private set; }

        static readonly List<(int frame, string method, string arg)> answers = new List<(int, string, string)>();

        static FretZealotBoard()
        {
            World.frameHooks.Add(Deliver);
            World.OnReset += () => { Leds.Clear(); LastFlush = null; Connected = null; answers.Clear(); };
        }

        /// <summary>The plug-in's answers arrive as messages to the object named PGFretZealot, as UnitySendMessage sends them.</summary>
        static void Deliver()
        {
            foreach (var a in answers.ToArray())
            {
                if (a.frame > Time.frameCount) continue;
                answers.Remove(a);
                GameObject go = GameObject.Find("PGFretZealot");
                if (go == null) Debug.Log("UnitySendMessage: object PGFretZealot not found"); else go.SendMessage(a.method, a.arg);
            }
        }

        static void Answer(int frames, string method, string arg) { answers.Add((Time.frameCount + frames, method, arg)); }

        /// <summary>FZ_DEVICES: "name|address;name|address"; one default device when unset, none when empty.</summary>
        static string Devices() { return Environment.GetEnvironmentVariable("FZ_DEVICES") ?? DefaultDevices; }

        internal static object Call(string method, object[] a)
        {
            string disk = Environment.GetEnvironmentVariable("ANDROID_DISK_PERMISSION");
            switch (method)
            {
                case "isBluetoothOn": return Environment.GetEnvironmentVariable("FZ_BLUETOOTH") != "off";
                case "isLocationEnabled": return Environment.GetEnvironmentVariable("FZ_LOCATION") != "off";
                case "isConnected": return Connected != null;
                case "isDiskPermissionReq": return disk == "ask" || disk == "deny";
                case "DiskWrite": Answer(1, "cbAndroidDiskWrite", disk == "deny" ? "NO" : "OK"); return null;
                case "Pause":
                case "Resume": return null;
                case "startScan":
                case "INT_startScan":
                    Answer(60, "cbScanCompleted", Devices());
                    Answer(60, "cbScanStopped", "");
                    return null;
                case "connect":
                    bool found = Devices().Split(';').Any(d => d.Split('|').Last() == (string)a[0]);
                    Connected = found ? (string)a[0] : null;
                    Answer(1, "cbConnected", found ? "YES" : "NO");
                    return null;
                case "disconnect": Connected = null; Answer(1, "cbDisconnected", ""); return null;
                case "set": Fill((int)a[1], (int)a[1], (int)a[0], (int)a[0], a, 2); return null;
                case "setAll": Fill(0, Strings - 1, 0, Frets, a, 0); return null;
                case "setAcross": Fill((int)a[0], (int)a[0], 0, Frets, a, 1); return null;
                case "setSubset": Fill((int)a[1], (int)a[1], (int)a[0], Frets, a, 2); return null;
                case "clear":
                case "sendCommandClear": Leds.Clear(); return null;
                case "sendCommandFlush":
                    LastFlush = "FretZealot flush" + string.Concat(Leds.Where(l => l.Value.intensity > 0 && l.Value.r + l.Value.g + l.Value.b > 0).OrderBy(l => l.Key)
                        .Select(l => " " + l.Key.str + ":" + l.Key.fret + "=" + l.Value.r + "," + l.Value.g + "," + l.Value.b + "@" + l.Value.intensity));
                    Console.WriteLine(LastFlush);
                    return null;
            }
            throw new NotSupportedException("No stand-in for Java com.belnotor.fzunity.PluginClass." + method);
        }

        /// <summary>Sets strings s0..s1, frets f0..f1 to the colour and intensity at a[i..i+3] (the fade mode after them is not kept).</summary>
        static void Fill(int s0, int s1, int f0, int f1, object[] a, int i)
        {
            for (int s = s0; s <= s1; s++)
                for (int f = f0; f <= f1; f++) Leds[(s, f)] = ((int)a[i], (int)a[i + 1], (int)a[i + 2], (int)a[i + 3]);
        }
    }
}
