/*
 * Drives the connect button and status text for the device behind PGFretZealot. A click while
 * disconnected checks Bluetooth and Location, starts a scan, and schedules FZ_Android_Connect 11s
 * later. That method connects the first found device and arms a 15s timeout, while FixedUpdate
 * polls the plugin so a connection is noticed even without a callback. A click while connected
 * disconnects and resets the button after 1s. Events from PGFretZealot move the button between its
 * Connect and Disconnect looks.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class PGFretZealotUI : MonoBehaviour
{
    public static PGFretZealotUI inst = null;

    public TextMeshPro tmConnectText;
    public Collider colConnectButton;
    public tk2dBaseSprite sConnectButton;
    public GameObject goLoading;
    public TextMeshPro tmStatus;

    /// <summary>
    /// Last known connection state; isScanning only changes which status text is shown.
    /// </summary>
    private bool isConnected;
    private bool isScanning;
    /// <summary>
    /// A separate copy, because PGFretZealot clears its own DeviceList at the next scan.
    /// </summary>
    private List<FZDevice> BTDevices = new List<FZDevice>();

    public Color Color_Connect;
    public Color Color_Disconnect;

    void Awake()
    {
        inst = this;
    }

    void Start()
    {
        PGFretZealot.inst.OnDeviceConnected += OnDeviceConnected;
        PGFretZealot.inst.OnDeviceDisconnected += OnDeviceDisconnected;
        PGFretZealot.inst.OnScanCompleted += OnScanCompleted;
        PGFretZealot.inst.OnScanStopped += OnScanStopped;

        // Picks up a connection made before this screen existed and shows it as connected.
        isConnected = PGFretZealot.inst.isConnected;

        if (isConnected)
            OnDeviceConnected(true);
    }

    void OnDestroy()
    {
        // Clears the device display when the screen goes away while connected.
        if (isConnected)
            PGFretZealot.inst.PrepareFZ();

        PGFretZealot.inst.OnDeviceConnected -= OnDeviceConnected;
        PGFretZealot.inst.OnDeviceDisconnected -= OnDeviceDisconnected;
        PGFretZealot.inst.OnScanCompleted -= OnScanCompleted;
        PGFretZealot.inst.OnScanStopped -= OnScanStopped;
    }

    void OnScanCompleted(List<FZDevice> devices)
    {
        BTDevices.Clear();
        BTDevices.AddRange(devices);
        isScanning = false;
        // With devices found the loading view stays up; connecting happens in FZ_Android_Connect
        // once the 11s Invoke fires.
        if (devices.Count > 0)
        {
        }
        else
        {
            isScanning = false;
            isConnected = false;
            goLoading.SetActive(false);
            tmConnectText.text = "Connect";
            sConnectButton.color = Color_Connect;
            colConnectButton.enabled = true;
            tmStatus.text = "No device found...";
        }
    }

    void OnScanStopped()
    {
        // Resets only when no scan has yielded devices; BTDevices is also empty before any scan
        // completes.
        if (BTDevices.Count == 0)
        {
            isScanning = false;
            isConnected = false;
            goLoading.SetActive(false);
            tmConnectText.text = "Connect";
            sConnectButton.color = Color_Connect;
            colConnectButton.enabled = true;
            tmStatus.text = "No device found...";
        }
    }

    void OnDeviceDisconnected()
    {
        isScanning = false;
        isConnected = false;
        goLoading.SetActive(false);
        tmConnectText.text = "Connect";
        sConnectButton.color = Color_Connect;
        colConnectButton.enabled = true;
        UpdateStatusText();
    }

    void OnDeviceConnected(bool isSuccess)
    {
        // A failure leaves the button text and color unchanged; only success switches it to
        // Disconnect, and the collider is re-enabled either way.
        isConnected = isSuccess;
        UpdateStatusText();
        goLoading.SetActive(false);

        if (isConnected)
        {
            sConnectButton.color = Color_Disconnect;
            tmConnectText.text = "Disconnect";
        }

        colConnectButton.enabled = true;

        PGTaskManager.inst.TimedMethod(0.5f, () =>
        {
            PGFretZealot.inst.PrepareFZ();
        });
    }

    private void UpdateStatusText()
    {
        if (!isScanning)
        {
            tmStatus.text = isConnected ? "Connected" : "Disconnected";
        }
        else
        {
            tmStatus.text = "Scanning...";
        }
    }

    public void FZ_Android_Connect()
    {
        // Turns on the FixedUpdate polling until success or the 15s timeout below.
        isCheckConnect = true;

        // The timeout asks the plugin directly, not the local flag; if a connection has succeeded
        // by then, nothing changes.
        PGTaskManager.inst.TimedMethod(15f, () =>
        {
            isCheckConnect = false;
            if (!PGFretZealot.inst.FZ_isConnected())
            {
                isScanning = false;
                isConnected = false;
                goLoading.SetActive(false);
                tmConnectText.text = "Connect";
                sConnectButton.color = Color_Connect;
                colConnectButton.enabled = true;
                tmStatus.text = "Connection failed!";
            }
        });

        // Reads PGFretZealot.DeviceList, the result of the scan started by the click 11s earlier.
        if (PGFretZealot.inst.DeviceList.Count > 0)
        {
            tmStatus.text = "Connecting to device...";
            PGFretZealot.inst.FZ_connectFirst();
        }
        else
        {
            isScanning = false;
            isConnected = false;
            goLoading.SetActive(false);
            tmConnectText.text = "Connect";
            sConnectButton.color = Color_Connect;
            colConnectButton.enabled = true;
            tmStatus.text = "No device found...";
        }
    }

    public void btnConnect_OnClick()
    {
        if (isConnected)
        {
            PGFretZealot.inst.FZ_disconnect();

            PGTaskManager.inst.TimedMethod(1f, () =>
            {
                goLoading.SetActive(false);
                tmConnectText.text = "Connect";
                sConnectButton.color = Color_Connect;
                colConnectButton.enabled = true;
            });
        }
        else
        {
            //Eger gerekli servisler calismiyorsa kullaniciyi bilgilendirip cikmak lazim.
            if (!PGFretZealot.inst.isBluetoothOn)
            {
                PGMessageBoxManager.inst.ShowMessage(string.Empty, "Please turn on Bluetooth on your device!");
                return;
            }

            if (!PGFretZealot.inst.isLocationOn)
            {
                PGMessageBoxManager.inst.ShowMessage(string.Empty, "Please turn on Location on your device!");
                return;
            }

            // Timeline from the click: scan now, connect attempt at 11s, timeout check at 26s.
            Invoke("FZ_Android_Connect", 11f);

            // The collider stays off during the scan so it can't be clicked again; each reset path
            // turns it back on.
            colConnectButton.enabled = false;
            isScanning = true;
            goLoading.SetActive(true);
            UpdateStatusText();
            PGFretZealot.inst.FZ_startScan();
        }
    }

    private bool isCheckConnect;
    void FixedUpdate()
    {
        if (isCheckConnect && !isConnected)
        {
            // Time.frameCount counts rendered frames, so the plugin is queried on fixed steps
            // within every 100th frame: several times if that frame has several steps, none if it
            // has none.
            if (Time.frameCount % 100 == 0)
            {
                if (PGFretZealot.inst.FZ_isConnected())
                {
                    isCheckConnect = false;
                    OnDeviceConnected(true);
                }
            }
        }
    }
}
