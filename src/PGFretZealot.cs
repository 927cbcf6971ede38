/*
 * Wraps an Android Java plugin, reached through AndroidJavaObject, that scans for, connects to and
 * lights a Bluetooth device addressed by fret and string. Start fetches the plugin instance on the
 * Android UI thread; until then _fzPlugin is null. Drawing follows a fixed order: PrepareFZ
 * clears, set calls fill, FlushFZ sends 0.05s later. Replies arrive as string cb* methods that
 * update state and raise the C# events that PGFretZealotUI and PGDiplomaManager subscribe to.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PGFretZealot : MonoBehaviour
{
    public static PGFretZealot inst;

    /// <summary>
    /// Java class whose static instance() supplies the plugin object held in _fzPlugin.
    /// </summary>
    private static string fullClassName = "com.belnotor.fzunity.PluginClass";
    /// <summary>
    /// Static, so shared by any instance; it stays null until the UI-thread task in Start has run.
    /// </summary>
    private static AndroidJavaObject _fzPlugin;
    private static AndroidJavaObject activity;
    public bool isConnected;
    /// <summary>
    /// Brightness passed with set and setAcross; the Range attribute only limits the inspector
    /// slider.
    /// </summary>
    [Range(0, 10)]
    public int intensity = 10;
    /// <summary>
    /// Fade mode passed unchanged with every set and setAcross call.
    /// </summary>
    [Range(0, 4)]
    public int fade = 0;

    public List<FZDevice> DeviceList = new List<FZDevice>();

    /// <summary>
    /// Last Bluetooth state text from cbBTStateUpdate, stored as received.
    /// </summary>
    public string BTState;

    //Disk erisim izin istegi - [Android]
    public event Action<bool> DiskWritePermission;// Android uzerinden gelen izin istegi cevabi
    /// <summary>
    /// Tag set by a caller before ReqDiskPermission so DiskWritePermission handlers can tell whose
    /// request an answer belongs to; PGDiplomaManager uses 1.
    /// </summary>
    public int DiskPermissionSender;

    public event Action<bool> OnDeviceConnected;// Connected event Parametre:bool success
    public event Action OnDeviceDisconnected;// Disconnected event
    public event Action<List<FZDevice>> OnScanCompleted;// Scan completed event
    public event Action OnScanStopped;

    #region Properties
    public bool isLocationOn
    {
        get
        {
            return _fzPlugin.Call<bool>("isLocationEnabled");
        }
    }

    public bool isBluetoothOn
    {
        get
        {
            // Returns false while the plugin is not yet loaded instead of calling through a null
            // object.
            if (_fzPlugin == null)
            {
                Debug.Log("_fzPlugin is null");
                return false;
            }
            return _fzPlugin.Call<bool>("isBluetoothOn");
        }
    }
    #endregion

    void Awake()
    {
        // A second instance only logs; it still replaces inst below, so the latest Awake wins.
        if (inst != null)
            Debug.LogError("PGFretZealot: Multible instance not allowed!!!");

        // Forcing the name keeps the object reachable by anything that looks it up as
        // "PGFretZealot".
        if (this.gameObject.name != "PGFretZealot")
            this.gameObject.name = "PGFretZealot";

        inst = this;
    }

    /// <summary>
    /// The plugin call waits 0.05s; _fzPlugin is only set once Start's UI-thread task has run, which
    /// resumes it itself.
    /// </summary>
    void OnApplicationPause(bool pauseStatus)
    {
        PGTaskManager.inst.TimedMethod(0.05f, () =>
        {
            if (_fzPlugin != null)
                _fzPlugin.Call((pauseStatus) ? "Pause" : "Resume");
        });
    }

    void Start()
    {
        // UnityPlayer.currentActivity is the running Android activity, needed to run the plugin
        // setup on its UI thread.
        using (AndroidJavaClass ajc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            activity = ajc.GetStatic<AndroidJavaObject>("currentActivity");
        }

        // The plugin instance is fetched on the UI thread, and Resume is sent 1s later.
        activity.Call("runOnUiThread", new AndroidJavaRunnable(() =>
        {
            using (AndroidJavaClass fzPlugin = new AndroidJavaClass(fullClassName))
            {
                _fzPlugin = fzPlugin.CallStatic<AndroidJavaObject>("instance");

                PGTaskManager.inst.TimedMethod(1f, () =>
                {
                    _fzPlugin.Call("Resume");
                });
            }
        }));
    }

    public void OpenFZWebPage()
    {
        Application.OpenURL("http://smarturl.it/FretZealot");
    }

    public void ShowChord(NoteChart noteChart, bool left, bool isArpej)
    {
        ShowChord(noteChart.fingers, noteChart.frets, left, isArpej);
    }

    /// <summary>
    /// frets holds one entry per string: a fret number, "0" for open or "x" for muted; fingers
    /// holds entries only for fretted strings, used in order.
    /// </summary>
    public void ShowChord(List<int> fingers, List<string> frets, bool left, bool isArpej)
    {
        PrepareFZ();

        // Copies are made so the reversal below leaves the caller's lists untouched.
        var rfingers = new List<int>();
        rfingers.AddRange(fingers);

        var rfrets = new List<string>();
        rfrets.AddRange(frets);

        // For right-handed play both lists are reversed, so string ids count from the other end.
        // E.g. frets x,3,2,0,1,0 with fingers 3,2,1 become 0,1,0,2,3,x and 1,2,3. String 1 then
        // gets fret 1 with finger 1, string 3 fret 2 with finger 2, string 4 fret 3 with finger 3,
        // and string 5 is muted.
        if (!left)
        {
            rfingers.Reverse();
            rfrets.Reverse();
        }

        var fgrIndex = 0;
        for (int i = 0; i < rfrets.Count; i++)
        {
            var f = -1;
            var fret = -1;
            var stringId = i;

            // Only fretted strings advance fgrIndex, so fingers needs at least as many entries as
            // there are fretted strings.
            if (!rfrets[i].Equals("0") && !rfrets[i].Equals("x"))
            {
                f = rfingers[fgrIndex];
                fgrIndex++;
                fret = Convert.ToInt32(rfrets[i]);
            }
            else if (rfrets[i].Equals("0"))
            {
                fret = 0;
            }

            // Default color, also GetFingerColor's fallback; it stays for open strings and for
            // every string in arpeggio mode, since finger colors apply only when not isArpej and
            // fret > 0.
            var Color = new FZFingerColor() { R = 12, G = 15, B = 15 };
            if (!isArpej)
                if (fret > 0)
                    Color = GetFingerColor(f);

            // A muted string is lit along its whole length with R 4 and no green or blue.
            if (fret == -1)
            {
                //Frete basmiyoruz, tel ['X'] ile mute.
                FZ_setAcross(stringId, 4, 0, 0, intensity, fade);
            }
            else
            {
                // String 0 is always sent intensity 2, whatever the intensity field holds; open
                // strings go out as fret 0 in the default color.
                FZ_set(fret, stringId, Color.R, Color.G, Color.B, (stringId == 0) ? 2 : intensity, fade);
            }
        }

        FlushFZ();
    }

    #region Functions
    public void PrepareFZ()
    {
        // Both a clear command and a clear are sent before new set calls.
        FZ_sendCommandClear();//PG: Temizle
        FZ_clear();
    }

    public void FlushFZ()
    {
        // The flush is sent 0.05s later, after the set calls issued in the same frame.
        PGTaskManager.inst.TimedMethod(0.05f, () =>
        {
            FZ_sendCommandFlush();//PG: Gönder
        });
    }

    public void FZ_Init()
    {
    }

    public void FZ_startScan()
    {
        _fzPlugin.Call("startScan");
    }

    public void FZ_connectFirst()
    {
        // Connects to the first device of the last scan; an empty list does nothing.
        if (DeviceList.Count > 0)
            _fzPlugin.Call("connect", DeviceList[0].DeviceAddress);
    }

    public void FZ_connect(string DeviceID)
    {
        _fzPlugin.Call("connect", DeviceID);
    }

    public void FZ_disconnect()
    {
        // Only acts while connected: the display is cleared first and disconnect is called 0.5s
        // after the clear.
        if (isConnected)
        {
            PrepareFZ();
            PGTaskManager.inst.TimedMethod(0.5f, () =>
            {
                _fzPlugin.Call("disconnect");
            });
        }
    }

    public void FZ_set(int fretID, int stringID, int R, int G, int B, int intensity, int fadeMode)
    {
        _fzPlugin.Call("set", fretID, stringID, R, G, B, intensity, fadeMode);
    }

    public void FZ_setAll(int R, int G, int B, int intensity, int fadeMode)
    {
        _fzPlugin.Call("setAll", R, G, B, intensity, fadeMode);
    }

    public void FZ_setAcross(int stringID, int R, int G, int B, int intensity, int fadeMode)
    {
        _fzPlugin.Call("setAcross", stringID, R, G, B, intensity, fadeMode);
    }

    public void FZ_setSubset(int fretStart, int stringID, int R, int G, int B, int intensity, int fadeMode)
    {
        _fzPlugin.Call("setSubset", fretStart, stringID, R, G, B, intensity, fadeMode);
    }

    public void FZ_clear()
    {
        _fzPlugin.Call("clear");
    }

    public void FZ_sendCommandFlush()
    {
        _fzPlugin.Call("sendCommandFlush");
    }
    #endregion

    public void FZ_sendCommandClear()
    {
        _fzPlugin.Call("sendCommandClear");
    }

    public bool FZ_isConnected()
    {
        return _fzPlugin.Call<bool>("isConnected");
    }

    #region Callbacks

    public void cbConnected(string msg)
    {
        Debug.Log("cbConnected: " + msg);

        // Only the exact text "YES" counts as success; anything else, "yes" included, is failure.
        var success = msg.Equals("YES");

        isConnected = success;

        // On success the display is cleared 0.5s later; the event below fires at once for both
        // outcomes.
        if (isConnected)
            PGTaskManager.inst.TimedMethod(0.5f, () =>
            {
                PrepareFZ();
            });

        if (OnDeviceConnected != null)
            OnDeviceConnected(success);
    }

    public void cbDisconnected(string msg)
    {
        Debug.Log("cbDisconnected: " + msg);
        isConnected = false;
        if (OnDeviceDisconnected != null)
            OnDeviceDisconnected();
    }

    public void cbScanCompleted(string msg)
    {
        Debug.Log("Scan Completed: " + msg);

        // Each scan reports only the devices it found.
        DeviceList.Clear();
        // An empty message leaves the list empty, and OnScanCompleted still fires with it.
        if (msg.Length > 0)
        {
            // Scan result format is "name|address;name|address".
            var devices = msg.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);

            foreach (var dt in devices)
            {
                Debug.Log("device: " + dt);
                // Each entry needs both a name and an address, as props[1] is read directly.
                var props = dt.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                var devName = props[0];
                var devAddress = props[1];

                DeviceList.Add(new FZDevice() { DeviceName = devName, DeviceAddress = devAddress });
            }
        }

        // Listeners get the same DeviceList instance that the next scan clears, which is why
        // PGFretZealotUI copies it.
        if (OnScanCompleted != null)
            OnScanCompleted(DeviceList);
    }

    public void cbScanStopped()
    {
        if (OnScanStopped != null)
            OnScanStopped();
    }

    public void cbBTStateUpdate(string msg)
    {
        BTState = msg;
        Debug.Log("BTState: " + msg);
    }

    public void cbGeneral(string msg)
    {
        Debug.Log("PGFretZealot: " + msg);
    }

    public void cbNotSupported(string msg)
    {
        Debug.Log("PGFretZealot: " + msg);
    }

    public void cbAndroidIntScan(string m)
    {
        // Answers the plugin's request by calling its INT_startScan; the message text is not used.
        _fzPlugin.Call("INT_startScan");
    }

    public void cbAndroid(string msg)
    {
        if (msg.Equals("LocationDenied"))
        {
        }
    }

    public void cbAndroidDiskWrite(string m)
    {
        //Hafiza ayarlari sorgulandiktan sonra buraya dusuyor
        if (DiskWritePermission != null)
            DiskWritePermission(m.Equals("OK"));
    }
    #endregion

    /// <summary>
    /// Fingers 1 to 4 get distinct colors with channels up to 15 (R up to 12). Any other id, -1
    /// included, gets the default; e.g. finger 3 gives G 15, B 15.
    /// </summary>
    public FZFingerColor GetFingerColor(int fingerID)
    {
        switch (fingerID)
        {
            case 1:
                return new FZFingerColor() { B = 15 };//Blue
            case 2:
                return new FZFingerColor() { G = 15 };
            case 3:
                return new FZFingerColor() { G = 15, B = 15 };
            case 4:
                return new FZFingerColor() { R = 12, B = 15 };
            default:
                return new FZFingerColor() { R = 12, G = 15, B = 15 };
        }
    }

    /// <summary>
    /// Each byte channel goes through PGIntExt._Map with 255 and 15.
    /// </summary>
    public FZFingerColor Color32ToFZColor(Color32 col)
    {
        byte r = PGIntExt._Map(col.r, 255, 15);
        byte g = PGIntExt._Map(col.g, 255, 15);
        byte b = PGIntExt._Map(col.b, 255, 15);
        return new FZFingerColor() { R = r, G = g, B = b };
    }

    public bool isDiskPermissionReq()
    {
        return _fzPlugin.Call<bool>("isDiskPermissionReq");
    }

    public void ReqDiskPermission()
    {
        _fzPlugin.Call("DiskWrite");
    }
}

/// <summary>
/// Channel values default to 0, so a color created with only B set has R and G at 0.
/// </summary>
public struct FZFingerColor
{
    public int R;
    public int G;
    public int B;

    public override string ToString()
    {
        return string.Format("R:{0} G:{1} B:{2}", R, G, B);
    }
}
