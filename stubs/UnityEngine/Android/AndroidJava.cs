// Stand-in for the engine's Android bridge (AndroidJavaObject, AndroidJavaClass, AndroidJavaRunnable) and the phone's Java classes the scripts call.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public delegate void AndroidJavaRunnable();

    public class AndroidJavaObject : IDisposable
    {
        const string Plugin = "com.belnotor.fzunity.PluginClass";
        static readonly AndroidJavaObject activity = Of("android.app.Activity", null);
        static readonly AndroidJavaObject plugin = Of(Plugin, null);

        internal string className;
        /// <summary>The Java side: an Intent, the path of a file or uri, or null.</summary>
        internal object java;

        internal AndroidJavaObject() { }

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
            if (className == "android.content.Intent") java = new Intent();
            else if (className == "java.io.File") java = (string)args[0];
            else if (className != "java.util.ArrayList") throw Unknown("new");
        }

        static AndroidJavaObject Of(string className, object java) { return new AndroidJavaObject { className = className, java = java }; }

        public void Call(string methodName, params object[] args) { Invoke(methodName, args); }
        public T Call<T>(string methodName, params object[] args) { return As<T>(Invoke(methodName, args)); }
        public T CallStatic<T>(string methodName, params object[] args) { return As<T>(Static(methodName, args)); }
        public T GetStatic<T>(string fieldName) { return As<T>(Static(fieldName, null)); }
        /// <summary>
        /// Dispose does nothing in this stub, whereas Unity's AndroidJavaObject.Dispose releases
        /// the Java object reference.
        /// </summary>
        public void Dispose() { }

        static T As<T>(object value) { return value == null ? default(T) : (T)value; }

        Exception Unknown(string member) { return new NotSupportedException("No stand-in for Java " + className + "." + member); }

        object Static(string name, object[] a)
        {
            switch (className + "." + name)
            {
                case "com.unity3d.player.UnityPlayer.currentActivity": return activity;
                case "android.content.Intent.ACTION_SEND": return "android.intent.action.SEND";
                case "android.content.Intent.EXTRA_SUBJECT":
                case "android.content.Intent.EXTRA_TITLE":
                case "android.content.Intent.EXTRA_TEXT":
                case "android.content.Intent.EXTRA_STREAM": return "android.intent.extra." + name.Substring(6);
                case "android.content.Intent.FLAG_GRANT_READ_URI_PERMISSION": return 1;
                case "android.net.Uri.fromFile": return Of("android.net.Uri", ((AndroidJavaObject)a[0]).java);
                case "android.support.v4.content.FileProvider.getUriForFile": return Of("android.net.Uri", ((AndroidJavaObject)a[2]).java);
                case Plugin + ".instance": return plugin;
            }
            throw Unknown(name);
        }

        object Invoke(string name, object[] a)
        {
            if (className == Plugin) return FretZealotBoard.Call(name, a);
            Intent intent = java as Intent;
            switch (className + "." + name)
            {
                // Here the runnable runs at once on the calling thread, whereas Android queues it
                // to the UI thread unless it is called from that thread.
                case "android.app.Activity.runOnUiThread": ((AndroidJavaRunnable)a[0])(); return null;
                case "android.app.Activity.getApplicationContext": return Of("android.content.Context", null);
                // Here the intent is printed as one line instead of an activity being started.
                case "android.app.Activity.startActivity": Console.WriteLine(((AndroidJavaObject)a[0]).java); return null;
                case "android.content.Intent.setAction": intent.action = (string)a[0]; return this;
                case "android.content.Intent.setType": intent.type = (string)a[0]; return this;
                case "android.content.Intent.putExtra": intent.Put((string)a[0], a[1]); return this;
                case "android.content.Intent.addFlags": intent.flags |= (int)a[0]; return this;
                case "java.io.File.exists": return File.Exists((string)java);
            }
            throw Unknown(name);
        }

        class Intent
        {
            public string action, type;
            public int flags;
            readonly List<KeyValuePair<string, object>> extras = new List<KeyValuePair<string, object>>();

            public void Put(string key, object value)
            {
                extras.RemoveAll(e => e.Key == key);
                extras.Add(new KeyValuePair<string, object>(key, value is AndroidJavaObject ? ((AndroidJavaObject)value).java : value));
            }

            /// <summary>The intent on one line: action, type, each extra (a stream as its file path), flags.</summary>
            public override string ToString()
            {
                string line = "startActivity action=" + Quote(action) + " type=" + Quote(type);
                foreach (KeyValuePair<string, object> e in extras) line += " " + e.Key + "=" + Quote(Convert.ToString(e.Value));
                return line + " flags=" + flags;
            }

            static string Quote(string s) { return "\"" + (s ?? "").Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\n", "\\n") + "\""; }
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { this.className = className; }
    }
}
