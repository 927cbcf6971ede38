/*
 * Runs a guitar player scene as a singleton. It loads chord clips into twelve AudioSources, paired
 * two per string, and alternates between the two sources of a pair so that a new strum or pluck
 * starts on the other source. It drives the right-hand and chord animations, tracks the selected
 * chord and walks the chord timeline. At start, and again after a long time in the background, it
 * fetches server data into AppConfig. That data covers feature flags, musician info cached in
 * PlayerPrefs, and the tutorial list built into a scroll area.
 */
using UnityEngine;
using System.Collections.Generic;
using TMPro;
using System;

public class Engine : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake. Other classes such as Hareket reach the engine only through this field,
    /// so it must be set before they call in.
    /// </summary>
    public static Engine inst = null;
    /// <summary>
    /// Picks the string ArpCaldir plays. With 0 the string is chosen by the chord's Tsayi (sources
    /// 0/1, 2/3 or 4/5), and 1, 2 and 3 use sources 6/7, 8/9 and 10/11.
    /// </summary>
    public int ArpPar;
    public bool ilki;
    public bool Tek;
    /// <summary>
    /// Six colliders. TekSesAc disables all of them and enables at most one by chord type, and
    /// TekSesK re-enables all six.
    /// </summary>
    public Collider[] TekCol;
    public Mute[] Muting;
    public Chords[] akorlar;
    /// <summary>
    /// Twelve sources. String n (1 to 6) uses indices 2n-2 and 2n-1, and clips ChordsSes1 to Ses6
    /// map to those pairs in order. Even indices are loaded when Deg is false and odd ones when it
    /// is true.
    /// </summary>
    public AudioSource[] TimeSes;
    /// <summary>
    /// Seconds AsagiAnim waits before calling YukariAnim, recomputed in TekAsagi.
    /// </summary>
    public float Tekinv = 0.5f;
    public Transform StrumAkor;
    public Transform StrumAPar;
    /// <summary>
    /// TempBut keeps the previous But whenever SelectChord selects a new chord. But indexes akorlar
    /// and is read by TekSesAc.
    /// </summary>
    public int TempBut;
    public int But;

    public Animation Anim;
    public Animation SagAnim;
    /// <summary>
    /// Speed given to the five strum clips by UpdateSpeed. Hareket.UpdateSp and TekAsagi both write
    /// it.
    /// </summary>
    public float SagSpd;
    /// <summary>
    /// Crossfade time used by SagAnims. Hareket lowers it from 0.2 toward 0.12 as its slider goes
    /// from 0 to 1.
    /// </summary>
    public float SagCross = 0.2f;
    public TextMeshPro Name;
    public bool Cevir;
    /// <summary>
    /// Counts Cal calls to decide when the rating window appears.
    /// </summary>
    public int CalTime;
    public RateAndSocial Rs;
    public bool Gosterdi;
    public tk2dUIScrollableArea scroll;

    public GameObject AboutWindows;
    public GameObject MoreChords;

    private bool AboutAcik;
    /// <summary>
    /// While false, SesAta loads no clips and SelectChord changes nothing.
    /// </summary>
    public bool SesVer;
    /// <summary>
    /// Last chord ID given to SesAta. A different ID counts as a chord change.
    /// </summary>
    public int Tmp;
    public int ArpTmp;
    /// <summary>
    /// Selects which half of each TimeSes pair gets clips. It is flipped by Mute, and by SesAta
    /// when the menu is playable.
    /// </summary>
    public bool Deg;
    /// <summary>
    /// When true, the next SesAta treats the chord as changed even if its ID equals Tmp, then
    /// clears it.
    /// </summary>
    public bool Mut;
    public bool Miss;
    public bool Ahazir;

    /// <summary>
    /// Time the app went to the background. It is compared on resume in OnApplicationPause.
    /// </summary>
    private DateTime? bgTime;
    /// <summary>
    /// Time of Start or of the last successful server response. It limits how often a resume
    /// triggers a new fetch.
    /// </summary>
    private DateTime? lastUpdate;

    /// <summary>
    /// rh and th mark that the even (rh) or odd (th) sources already hold the current chord's
    /// clips, so SesAta skips reloading them. Both are cleared on a chord change.
    /// </summary>
    private bool rh;
    private bool th;

    /// <summary>
    /// Finger last played by ArpCaldir: 1 to 3 for the a, m and i clips, 4 to 6 for the p clips.
    /// Its "_out" clip plays before the next "_in".
    /// </summary>
    public int ParTmp;
    /// <summary>
    /// Compared against the current chord's Tsayi in ArpPtrans.
    /// </summary>
    public int TrP;

    /// <summary>
    /// Set true by a successful server response. This class never sets it back to false.
    /// </summary>
    public bool NetConnected = false;

    //Music
    public event System.Action OnNewMusicianDataLoaded;
    /// <summary>
    /// Raised at the end of every successful server response, after the AppConfig flags and URLs
    /// are written.
    /// </summary>
    public event System.Action OnAppConfigCompleted;
    public SpriteRenderer spriteMusician;
    public TextMeshPro MusicianName;
    public TextMeshPro MusicianDescription;

    //Tutorial
    public Transform TutorialContent;
    public tk2dUIScrollableArea scrollTutorial;
    public GameObject pfTutorialItem;
    public GameObject goNetConnection;

    private void Awake()
    {
        inst = this;
        // Puts the strum clips on layer 0 and the finger clips on layers 1 to 5 before anything
        // plays, so the two kinds can blend.
        UpdateAnLayers();
        Application.targetFrameRate = 60;
        AudioListener.volume = 0.8f;
    }

    private void Start()
    {
        // Gives OnApplicationPause a value to subtract before any fetch has succeeded.
        lastUpdate = DateTime.Now;

        // Shows the cached musician first, so the screen is filled before the network answers.
        LoadDefaultMusician();

        // First call, so the musician block of the response is processed.
        UpdateServerTime();
    }

    /// <summary>
    /// Refetches on resume only if both limits pass. For example, 5 minutes in the background with
    /// the last update 10 minutes ago triggers a fetch. 2 minutes in the background triggers none,
    /// whatever the last update time.
    /// </summary>
    private void OnApplicationPause(bool paused)
    {
        if (paused)
        {
            bgTime = DateTime.Now;
        }
        else
        {
            if (bgTime != null)
            {
                var inBackground = DateTime.Now - bgTime.Value;

                if (inBackground.TotalMinutes > 3)
                {
                    var sinceUpdate = DateTime.Now - lastUpdate.Value;
                    if (sinceUpdate.TotalMinutes > 1)
                    {
                        // Passes false, so flags, version check and tutorials refresh but the
                        // musician is not reloaded.
                        UpdateServerTime(false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Does nothing when PWS reports no network, and nothing here retries later. The success
    /// callback parses res.data. Flags count as on only when their text is "1". Missing keys keep
    /// the defaults below, and those defaults are still written into AppConfig, so a response
    /// without appConfig clears earlier flags and URLs.
    /// </summary>
    void UpdateServerTime(bool first = true)
    {
        if (PWS.inst.isNetConnected)
        {
            PWS.inst.ServerTime(PolyAnalytics.inst.dID, (res) =>
            {
                NetConnected = true;

                lastUpdate = DateTime.Now;

                bool triads = false;
                string triads_url = string.Empty;
                bool seventh = false;
                string seventh_url = string.Empty;
                bool strumsinfo = false;
                string strumsinfo_url = string.Empty;
                bool pimainfo = false;
                string pimainfo_url = string.Empty;
                // Zero means no version was received and the update check is skipped.
                int version = 0;

                if (res.data.ContainsKey("appConfig"))
                {
                    var d = (Dictionary<string, object>)res.data["appConfig"];
                    if (d.ContainsKey("triads"))
                    {
                        triads = d["triads"].ToString() == "1";
                    }

                    if (d.ContainsKey("triads_url"))
                    {
                        triads_url = d["triads_url"].ToString();
                    }

                    if (d.ContainsKey("seventh"))
                    {
                        seventh = d["seventh"].ToString() == "1";
                    }

                    if (d.ContainsKey("seventh_url"))
                    {
                        seventh_url = d["seventh_url"].ToString();
                    }

                    if (d.ContainsKey("strumsInfo"))
                    {
                        strumsinfo = d["strumsInfo"].ToString() == "1";
                    }

                    if (d.ContainsKey("strumsInfo_url"))
                    {
                        strumsinfo_url = d["strumsInfo_url"].ToString();
                    }

                    if (d.ContainsKey("pimaInfo"))
                    {
                        pimainfo = d["pimaInfo"].ToString() == "1";
                    }

                    if (d.ContainsKey("pimaInfo_url"))
                    {
                        pimainfo_url = d["pimaInfo_url"].ToString();
                    }

                    if (d.ContainsKey("version_android"))
                    {
                        version = System.Convert.ToInt32(d["version_android"].ToString());
                    }

                    // For example, server version 12 with AppVer 10 shows the update window.
                    // Version 10, or a missing key, shows nothing.
                    if (version > 0 && version > PolyAnalytics.inst.AppVer)
                    {
                        PGVersionController.inst.ShowWindow();
                    }
                }

                // Musician data is applied only on the first fetch after start.
                if (first && res.data.ContainsKey("musicians"))
                {
                    var m = (Dictionary<string, object>)res.data["musicians"];

                    // Skips the update when the name is empty or is the text "null", keeping the
                    // cached musician.
                    if (!string.IsNullOrEmpty(m["MusicianName"].ToString()) && m["MusicianName"].ToString() != "null")
                    {
                        //SET MUSICIAN INFO
                        AppConfig.inst.Musician.MusicianName = m["MusicianName"].ToString();
                        AppConfig.inst.Musician.Description = m["Description"].ToString();
                        AppConfig.inst.Musician.YT_Link = m["YT_Link"].ToString();
                        AppConfig.inst.Musician.PhotoLink = m["PhotoLink"].ToString();

                        // An uncached photo is downloaded first and the UI is filled in the
                        // callback. A cached photo is used at once. Either path sets the texts,
                        // marks isLoaded, saves to PlayerPrefs and raises OnNewMusicianDataLoaded.
                        if (!AppConfig.inst.Musician.PhotoLink.CheckTextureIsCached())
                        {
                            PWS.inst.DownloadTexture(PWS.inst.GetMusicianURL(AppConfig.inst.Musician.PhotoLink), AppConfig.inst.Musician.PhotoLink, (pht) =>
                            {
                                PWS.inst.MakeSprite(AppConfig.inst.Musician.PhotoLink, spriteMusician);
                                MusicianName.text = AppConfig.inst.Musician.MusicianName;
                                MusicianDescription.text = AppConfig.inst.Musician.Description;

                                AppConfig.inst.Musician.isLoaded = true;

                                SaveMusician();

                                if (OnNewMusicianDataLoaded != null)
                                {
                                    OnNewMusicianDataLoaded();
                                }

                            }, null);
                        }
                        else
                        {
                            PWS.inst.MakeSprite(AppConfig.inst.Musician.PhotoLink, spriteMusician);

                            MusicianName.text = AppConfig.inst.Musician.MusicianName;
                            MusicianDescription.text = AppConfig.inst.Musician.Description;

                            SaveMusician();

                            AppConfig.inst.Musician.isLoaded = true;

                            if (OnNewMusicianDataLoaded != null)
                            {
                                OnNewMusicianDataLoaded();
                            }
                        }
                    }
                }

                if (res.data.ContainsKey("tutorials"))
                {
                    List<object> lst = (List<object>)res.data["tutorials"];

                    // Cleared before refilling, so repeated fetches do not pile up duplicate
                    // tutorials.
                    AppConfig.inst.Tutorials.Clear();

                    lst.PGEach((tut) =>
                    {
                        Dictionary<string, object> d = (Dictionary<string, object>)tut;
                        string tn = d["TutName"].ToString();
                        string tlnk = d["TutYTUrl"].ToString();


                        AppConfig.inst.Tutorials.Add(new sTutorial() { TutName = tn, TutYTLink = tlnk });
                    });

                    // Rebuilds the tutorial scroll items from the new list.
                    SetupTutorialVideos();
                }

                // Written after the musician and tutorials and before OnAppConfigCompleted, so
                // listeners see the new values.
                AppConfig.inst.triads = triads;
                AppConfig.inst.triads_url = triads_url;
                AppConfig.inst.seventh = seventh;
                AppConfig.inst.seventh_url = seventh_url;
                AppConfig.inst.strumsInfo = strumsinfo;
                AppConfig.inst.strumsInfo_url = strumsinfo_url;
                AppConfig.inst.pimaInfo = pimainfo;
                AppConfig.inst.pimaInfo_url = pimainfo_url;

                if (OnAppConfigCompleted != null)
                {
                    OnAppConfigCompleted();
                }

            }, () =>
            {
                // On failure only a log line is written. lastUpdate stays unchanged, so the next
                // qualifying resume tries again.
                Debug.Log("Error on fetching data from server!");
            });
        }
    }

    /// <summary>
    /// Counts plays toward the rating window. If it has not been shown yet, it appears at call 40.
    /// After that the counter restarts at 0 and the window reappears every 50 calls.
    /// </summary>
    public void Cal()
    {
        CalTime++;
        if (CalTime == 40 && !Gosterdi)
        {
            CalTime = 0;
            Rs.ShowWindow();
            Gosterdi = true;
        }

        if (CalTime == 50)
        {
            CalTime = 0;
            Rs.ShowWindow();
            Gosterdi = true;
        }
    }

    /// <summary>
    /// Flips Deg and loads the Muting[0] clips into the half it now selects. It marks that half
    /// loaded, so SesAta keeps these clips until the chord changes.
    /// </summary>
    public void Mute()
    {
        Deg = !Deg;
        if (Deg == false)
        {
            TimeSes[0].clip = Muting[0].Ses1;
            TimeSes[2].clip = Muting[0].Ses2;
            TimeSes[4].clip = Muting[0].Ses3;
            TimeSes[6].clip = Muting[0].Ses4;
            TimeSes[8].clip = Muting[0].Ses5;
            TimeSes[10].clip = Muting[0].Ses6;
            rh = true;
        }
        else
        {
            TimeSes[1].clip = Muting[0].Ses1;
            TimeSes[3].clip = Muting[0].Ses2;
            TimeSes[5].clip = Muting[0].Ses3;
            TimeSes[7].clip = Muting[0].Ses4;
            TimeSes[9].clip = Muting[0].Ses5;
            TimeSes[11].clip = Muting[0].Ses6;
            th = true;
        }
    }

    /// <summary>
    /// Chord type picks the one collider left on: Tsayi 4 enables index 2, 5 enables index 1 and 6
    /// enables index 0. Any other value leaves all six disabled.
    /// </summary>
    public void TekSesAc()
    {
        TekCol[0].enabled = false; TekCol[1].enabled = false; TekCol[2].enabled = false;
        TekCol[3].enabled = false; TekCol[4].enabled = false; TekCol[5].enabled = false;
        switch (akorlar[But].Tsayi)
        {
            case 4:
                TekCol[2].enabled = true;
                break;
            case 5:
                TekCol[1].enabled = true;
                break;
            case 6:
                TekCol[0].enabled = true;
                break;
        }
    }

    public void TekSesK()
    {
        TekCol[0].enabled = true;
        TekCol[1].enabled = true;
        TekCol[2].enabled = true;
        TekCol[3].enabled = true;
        TekCol[4].enabled = true;
        TekCol[5].enabled = true;
    }

    /// <summary>
    /// Example with isPlayable and Deg false, calling SesAta(3) repeatedly. The first call flips
    /// Deg to true and loads the odd sources (th). The second flips it back and loads the even
    /// sources (rh). From the third call on, both halves are marked loaded and nothing is
    /// reassigned.
    /// </summary>
    public void SesAta(int CrdID)
    {
        if (MenuManager.inst.isPlayable)
        {
            Deg = !Deg;
        }

        // On a chord change, StrumAkor shifts along x by string count: 0.075 for 4, 0.045 for 5, 0
        // for 6.
        if (Tmp != CrdID || Mut == true)
        {
            rh = false; th = false;
            Mut = false;
            switch (akorlar[CrdID].Tsayi)
            {
                case 4:

                    StrumAkor.localPosition = new Vector3(0.075f, 0, 0);
                    break;
                case 5:
                    StrumAkor.localPosition = new Vector3(0.045f, 0, 0);
                    break;
                case 6:
                    StrumAkor.localPosition = new Vector3(0, 0, 0);
                    break;
            }
        }

        // Tmp is still updated below even when this gate is closed.
        if (SesVer)
        {
            SelectChord(CrdID);

            if (Deg == false)
            {
                if (rh == false)
                {
                    TimeSes[0].clip = akorlar[CrdID].Ses1;
                    TimeSes[2].clip = akorlar[CrdID].Ses2;
                    TimeSes[4].clip = akorlar[CrdID].Ses3;
                    TimeSes[6].clip = akorlar[CrdID].Ses4;
                    TimeSes[8].clip = akorlar[CrdID].Ses5;
                    TimeSes[10].clip = akorlar[CrdID].Ses6;
                    rh = true;
                }
            }
            else
            {
                if (th == false)
                {
                    TimeSes[1].clip = akorlar[CrdID].Ses1;
                    TimeSes[3].clip = akorlar[CrdID].Ses2;
                    TimeSes[5].clip = akorlar[CrdID].Ses3;
                    TimeSes[7].clip = akorlar[CrdID].Ses4;
                    TimeSes[9].clip = akorlar[CrdID].Ses5;
                    TimeSes[11].clip = akorlar[CrdID].Ses6;
                    th = true;
                }
            }
        }
        Tmp = CrdID;
    }

    /// <summary>
    /// SelectChord applies its own SesVer gate, but ArpTmp is updated either way.
    /// </summary>
    public void ArpSesAta(int CrdID)
    {
        SelectChord(CrdID);

        ArpTmp = CrdID;
    }

    /// <summary>
    /// One toggle per string. Each pluck flips it, so the new note starts on the idle source of the
    /// pair while the other source is muted to volume 0.
    /// </summary>
    private bool t1;
    private bool t2;
    private bool t3;
    private bool t4;
    private bool t5;
    private bool t6;

    /// <summary>
    /// Crossfades the "_t_out" clip for TrP when the current chord's string count differs from it.
    /// TrP itself is not changed here.
    /// </summary>
    public void ArpPtrans()
    {
        if (TrP != akorlar[ArpTmp].Tsayi)
        {
            switch (TrP)
            {
                case 4:
                    SagAnim.CrossFade("4_p_t_out", 0.2f);
                    break;
                case 5:
                    SagAnim.CrossFade("5_p_t_out", 0.2f);
                    break;
                case 6:
                    SagAnim.CrossFade("6_p_t_out", 0.2f);
                    break;
            }
        }
    }

    /// <summary>
    /// Skipped entirely while sus is set. It first plays the "_out" clip of the finger that played
    /// last. It then plays the "_in" clip and note for ArpPar, and records the new finger in
    /// ParTmp. For example, ArpPar 1 called twice plays Ses4 on source 7, then on source 6, each
    /// time silencing the partner.
    /// </summary>
    public void ArpCaldir()
    {
        if (MenuManager.inst.sus == false)
        {
            switch (ParTmp)
            {
                case 1:
                    SagAnim.Play("a_out");
                    break;
                case 2:
                    SagAnim.Play("m_out");
                    break;
                case 3:
                    SagAnim.Play("i_out");
                    break;
                case 4:
                    SagAnim.Play("4_p_out");
                    break;
                case 5:
                    SagAnim.Play("5_p_out");
                    break;
                case 6:
                    SagAnim.Play("6_p_out");
                    break;
            }

            switch (ArpPar)
            {
                // With 0, the string follows the chord's Tsayi: 6 uses Ses1 on sources 0/1, 5 uses
                // Ses2 on 2/3, 4 uses Ses3 on 4/5. Any other count plays nothing and leaves ParTmp
                // unchanged.
                case 0:
                    if (akorlar[ArpTmp].Tsayi == 6)
                    {
                        SagAnim.Play("6_p_in");
                        ParTmp = 6;
                        t1 = !t1;
                        if (t1)
                        {
                            TimeSes[1].clip = akorlar[ArpTmp].Ses1;
                            TimeSes[0].volume = 0;
                            TimeSes[1].volume = 0.5f;
                            TimeSes[1].Play();
                        }
                        else
                        {
                            TimeSes[0].clip = akorlar[ArpTmp].Ses1;
                            TimeSes[1].volume = 0;
                            TimeSes[0].volume = 0.5f;
                            TimeSes[0].Play();
                        }
                    }
                    else if (akorlar[ArpTmp].Tsayi == 5)
                    {
                        SagAnim.Play("5_p_in");
                        ParTmp = 5;
                        t2 = !t2;
                        if (t2)
                        {
                            TimeSes[3].clip = akorlar[ArpTmp].Ses2;
                            TimeSes[2].volume = 0;
                            TimeSes[3].volume = 0.5f;
                            TimeSes[3].Play();
                        }
                        else
                        {
                            TimeSes[2].clip = akorlar[ArpTmp].Ses2;
                            TimeSes[3].volume = 0;
                            TimeSes[2].volume = 0.5f;
                            TimeSes[2].Play();
                        }
                    }
                    else if (akorlar[ArpTmp].Tsayi == 4)
                    {
                        SagAnim.Play("4_p_in");
                        ParTmp = 4;
                        t3 = !t3;
                        if (t3)
                        {
                            TimeSes[5].clip = akorlar[ArpTmp].Ses3;
                            TimeSes[4].volume = 0;
                            TimeSes[5].volume = 0.5f;
                            TimeSes[5].Play();
                        }
                        else
                        {
                            TimeSes[4].clip = akorlar[ArpTmp].Ses3;
                            TimeSes[5].volume = 0;
                            TimeSes[4].volume = 0.5f;
                            TimeSes[4].Play();
                        }
                    }
                    break;

                case 1:
                    ParTmp = 3;
                    SagAnim.Play("i_in");
                    t4 = !t4;
                    if (t4)
                    {
                        TimeSes[7].clip = akorlar[ArpTmp].Ses4;
                        TimeSes[6].volume = 0;
                        TimeSes[7].volume = 0.5f;
                        TimeSes[7].Play();
                    }
                    else
                    {
                        TimeSes[6].clip = akorlar[ArpTmp].Ses4;
                        TimeSes[7].volume = 0;
                        TimeSes[6].volume = 0.5f;
                        TimeSes[6].Play();
                    }
                    break;
                case 2:
                    ParTmp = 2;
                    SagAnim.Play("m_in");
                    t5 = !t5;
                    if (t5)
                    {
                        TimeSes[9].clip = akorlar[ArpTmp].Ses5;
                        TimeSes[8].volume = 0;
                        TimeSes[9].volume = 0.5f;
                        TimeSes[9].Play();
                    }
                    else
                    {
                        TimeSes[8].clip = akorlar[ArpTmp].Ses5;
                        TimeSes[9].volume = 0;
                        TimeSes[8].volume = 0.5f;
                        TimeSes[8].Play();
                    }
                    break;
                case 3:
                    ParTmp = 1;
                    SagAnim.Play("a_in");
                    t6 = !t6;
                    if (t6)
                    {
                        TimeSes[11].clip = akorlar[ArpTmp].Ses6;
                        TimeSes[10].volume = 0;
                        TimeSes[11].volume = 0.5f;
                        TimeSes[11].Play();
                    }
                    else
                    {
                        TimeSes[10].clip = akorlar[ArpTmp].Ses6;
                        TimeSes[11].volume = 0;
                        TimeSes[10].volume = 0.5f;
                        TimeSes[10].Play();
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Raises the strum clips to layer 7 and StrDef to layer 6, above the finger clips on layers 1
    /// to 5. In Unity's legacy Animation, higher layers take precedence, so strumming overrides the
    /// finger poses. UpdateAnLayers moves the strum clips back to 0.
    /// </summary>
    public void UpdateStrLayers()
    {
        SagAnim.GetComponent<Animation>()["StrDef"].layer = 6;

        SagAnim.GetComponent<Animation>()["Acal"].layer = 7;
        SagAnim.GetComponent<Animation>()["Ycal"].layer = 7;
        SagAnim.GetComponent<Animation>()["Amut"].layer = 7;
        SagAnim.GetComponent<Animation>()["AsaKu"].layer = 7;
        SagAnim.GetComponent<Animation>()["YuKu"].layer = 7;

        // Goes through SagAnims, so StrDef is not started while sus is set.
        inst.SagAnims("StrDef");
    }

    public void UpdateAnLayers()
    {
        SagAnim.GetComponent<Animation>()["Acal"].layer = 0;
        SagAnim.GetComponent<Animation>()["Ycal"].layer = 0;
        SagAnim.GetComponent<Animation>()["Amut"].layer = 0;
        SagAnim.GetComponent<Animation>()["AsaKu"].layer = 0;
        SagAnim.GetComponent<Animation>()["YuKu"].layer = 0;

        // Layers a, m and i apart (1, 2, 3) so each finger's in and out clips blend independently.
        // All p clips share layer 5.
        SagAnim.GetComponent<Animation>()["a_out"].layer = 1;
        SagAnim.GetComponent<Animation>()["m_out"].layer = 2;
        SagAnim.GetComponent<Animation>()["i_out"].layer = 3;
        SagAnim.GetComponent<Animation>()["4_p_out"].layer = 5;
        SagAnim.GetComponent<Animation>()["5_p_out"].layer = 5;
        SagAnim.GetComponent<Animation>()["6_p_out"].layer = 5;

        SagAnim.GetComponent<Animation>()["4_p_t_out"].layer = 5;
        SagAnim.GetComponent<Animation>()["5_p_t_out"].layer = 5;
        SagAnim.GetComponent<Animation>()["6_p_t_out"].layer = 5;


        SagAnim.GetComponent<Animation>()["a_in"].layer = 1;
        SagAnim.GetComponent<Animation>()["m_in"].layer = 2;
        SagAnim.GetComponent<Animation>()["i_in"].layer = 3;
        SagAnim.GetComponent<Animation>()["4_p_in"].layer = 5;
        SagAnim.GetComponent<Animation>()["5_p_in"].layer = 5;
        SagAnim.GetComponent<Animation>()["6_p_in"].layer = 5;
    }

    /// <summary>
    /// Changes only the five strum clips. Finger clip speeds stay as they are.
    /// </summary>
    public void UpdateSpeed()
    {
        SagAnim["Acal"].speed = SagSpd;
        SagAnim["Amut"].speed = SagSpd;
        SagAnim["Ycal"].speed = SagSpd;
        SagAnim["AsaKu"].speed = SagSpd;
        SagAnim["YuKu"].speed = SagSpd;
    }

    public void SagAnims(string Anim)
    {
        if (MenuManager.inst.sus == false)
        {
            SagAnim.CrossFade(Anim, SagCross);
        }
    }

    public void Ahazir_()
    {

    }

    /// <summary>
    /// Example: Hiz.Value 0.5 and Hr 2 give SagSpd 0.12 + 0.5 / 4 = 0.245 and Tekinv 1.6 - 0.8575 =
    /// 0.7425. The new SagSpd reaches clip speeds only when UpdateSpeed runs next.
    /// </summary>
    public void TekAsagi()
    {
        SagSpd = 0.12f + MenuManager.inst.Tl.Hiz.Value / (MenuManager.inst.Tl.Hr * 2f);
        Tekinv = 1.6f - (SagSpd * 3.5f);
        // Invoke looks the method up by name, so renaming AsagiAnim or YukariAnim breaks this
        // chain without a compile error.
        Invoke("AsagiAnim", 0.15f);
    }

    public void AsagiAnim()
    {
        // Reads Tekinv at this moment, 0.15 s after TekAsagi, not when TekAsagi ran.
        Invoke("YukariAnim", Tekinv);
    }

    public void YukariAnim()
    {
        SagAnim.CrossFade("Ycal", 0.3f);
    }

    /// <summary>
    /// Records the previous chord and crossfades the left-hand animation to the chord. It also
    /// publishes the chord name to MenuManager and assigns its notes. The camera follows unless the
    /// layout type is 2.
    /// </summary>
    public void SelectChord(int ID)
    {
        if (SesVer)
        {
            TempBut = But;
            But = ID;
            Anim.CrossFade(akorlar[ID].animName, 0.2f);
            MenuManager.inst.SeciliChord = akorlar[ID].animName;
            NotaDef.inst.AssignNote(ID);

            if (MenuManager.inst.TmpLay.LayType != 2)
            {
                CamEngine.inst.Follow();
            }
        }
    }

    public void SelectChord(tk2dUIItem item)
    {

    }

    public void ConnectFinalGuit()
    {
        Application.OpenURL("http://www.partner-site.example");
    }

    private void Update()
    {
    }

    /// <summary>
    /// Each navigation helper goes through SetChord, which ignores out-of-range indices. So
    /// PrevChord at index 0, NextChord at the last chord and LastChord on an empty timeline do
    /// nothing.
    /// </summary>
    void LastChord()
    {
        SetChord(MenuManager.inst.TimelineChrds.Count - 1);
    }

    void FirstChord()
    {
        SetChord(0);
    }

    void PrevChord()
    {
        SetChord(MenuManager.inst.TmpM.ListID - 1);
    }

    void NextChord()
    {
        SetChord(MenuManager.inst.TmpM.ListID + 1);
    }

    public void SetChord(int ID)
    {
        if (ID >= 0 && ID <= MenuManager.inst.TimelineChrds.Count - 1)
        {

            MenuManager.inst.TimelineChrds[ID].TkBas();

            if (Ahazir)
            {
                // After 0.14 s the timeline scrolls to |x| * 0.25 - 1. For example, a chord at
                // local x 24 scrolls to position 5.
                PGTaskManager.inst.TimedMethod(0.14f, () =>
                {
                    MenuManager.inst.MoveToPosition(Mathf.Abs(MenuManager.inst.TimelineChrds[ID].transform.localPosition.x * 0.25f) - 1f);
                });
            }
        }
    }

    void PlayCurrentChord()
    {
        MenuManager.inst.TmpM.TkBas();
    }

    public void OpenAbout()
    {
        // AboutAcik follows whether the about window is open. Opening it hides the main menu and
        // closes the Giris panel, and CloseAbout reopens the menu.
        AboutAcik = true;
        AboutWindows.SetActive(true);
        MenuManager.inst.Menu.SetActive(false);
        MenuManager.inst.CloseGiris();
    }

    public void CloseAbout()
    {
        AboutAcik = false;
        AboutWindows.SetActive(false);
        MenuManager.inst.OpenMenu();
    }

    public void OpenBelnotorWeb()
    {
        Application.OpenURL("http://studio.example/music/");
    }

    public void OpenFBPage()
    {
        Application.OpenURL("fb://page/FB_PAGE_ID");
    }

    public void OpenPolyFBPage()
    {
        Application.OpenURL("fb://page/FB_STUDIO_PAGE_ID");
    }

    public void OpenYoutube()
    {
        Application.OpenURL("https://www.youtube.com/channel/YOUTUBE_CHANNEL_ID?sub_confirmation=1");
    }

    public void OpenMusicianUrl()
    {
        // Uses the link last loaded from PlayerPrefs or the server. It is an empty string when
        // neither has supplied one.
        Application.OpenURL(AppConfig.inst.Musician.YT_Link);
    }

    /// <summary>
    /// Reads the four keys SaveMusician writes, and missing keys give empty strings. The name,
    /// description and isLoaded are set only when the photo is already in the texture cache.
    /// </summary>
    void LoadDefaultMusician()
    {
        AppConfig.inst.Musician.MusicianName = PlayerPrefs.GetString("musName");
        AppConfig.inst.Musician.Description = PlayerPrefs.GetString("musDesc");
        AppConfig.inst.Musician.YT_Link = PlayerPrefs.GetString("musyt");
        AppConfig.inst.Musician.PhotoLink = PlayerPrefs.GetString("musphoto");

        if (!string.IsNullOrEmpty(AppConfig.inst.Musician.PhotoLink))
        {
            if (AppConfig.inst.Musician.PhotoLink.CheckTextureIsCached())
            {
                PWS.inst.MakeSprite(AppConfig.inst.Musician.PhotoLink, spriteMusician);

                MusicianName.text = AppConfig.inst.Musician.MusicianName;
                MusicianDescription.text = AppConfig.inst.Musician.Description;
                AppConfig.inst.Musician.isLoaded = true;
            }
        }
    }

    /// <summary>
    /// Keys must stay identical to those read in LoadDefaultMusician.
    /// </summary>
    void SaveMusician()
    {
        PlayerPrefs.SetString("musName", AppConfig.inst.Musician.MusicianName);
        PlayerPrefs.SetString("musDesc", AppConfig.inst.Musician.Description);
        PlayerPrefs.SetString("musyt", AppConfig.inst.Musician.YT_Link);
        PlayerPrefs.SetString("musphoto", AppConfig.inst.Musician.PhotoLink);
    }

    /// <summary>
    /// Offline, it shows goNetConnection and leaves existing items in place. Online, it replaces
    /// all children with one item per tutorial, spaced 6 units apart along x. For example, 3
    /// tutorials end with CurrX 18, giving ContentLength 18 - 6 + 1 = 13.
    /// </summary>
    void SetupTutorialVideos()
    {
        if (PWS.inst.isNetConnected)
        {
            goNetConnection.SetActive(false);

            float CurrX = 0;
            float StepX = 6f;
            TutorialContent.PGDestroyAllChilds();
            AppConfig.inst.Tutorials.PGEach((tut) =>
            {
                GameObject go = Instantiate(pfTutorialItem);
                go.transform.SetParent(TutorialContent);
                go.transform.PGSetLocalPos(CurrX, 0.19f, -0.94f);
                CurrX += StepX;

                TutorialItem to = go.GetComponent<TutorialItem>();
                to.Setup(tut);
            });

            scrollTutorial.ContentLength = Mathf.Abs(CurrX) - StepX + 1f;
        }
        else
        {
            goNetConnection.SetActive(true);
        }
    }
}

/// <summary>
/// Describes one chord. Tsayi is the string count that the 4, 5 and 6 switches use for strum
/// offset, bass string and collider choice. Ses1 to Ses6 are the clips for the six TimeSes pairs in
/// order.
/// </summary>
[Serializable]
public struct Chords
{
    public string animName;
    public NoteOpt noteopt;
    public NoteChart noteChart;
    public int Tsayi;
    public AudioClip Ses1;
    public AudioClip Ses2;
    public AudioClip Ses3;
    public AudioClip Ses4;
    public AudioClip Ses5;
    public AudioClip Ses6;

    /// <summary>
    /// Casts the Settings.NotTip naming style to eNoteType, asks MenuManager for the chord name in
    /// that style and appends NotaAcc.
    /// </summary>
    public string GetDisplayNoteName()
    {
        eNoteType noteType = (eNoteType)Settings.inst.NotTip;
        return string.Format("{0}{1}", MenuManager.inst.GetChordNameByType(noteopt.AkorNota, noteType), noteopt.NotaAcc);
    }
}
