using DG.Tweening;
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class MenuManager : MonoBehaviour
{
	public GameObject FretZealotWindow;

	public SpriteRenderer spriteNewsBox;
	public BoxCollider colliderNewsBox;

	public bool Cread, sus, isX;
	public Transform Noti, Charti, Anami;

    public GameObject Orta, InsSilPar;
    public bool Final, ff;
    public int Mes, ArpTyp = 1, EditType, Pinf;
    public Transform StArPar;
    public StrumEngine Se;
    public ArpejEngine Ae;
    public int StrArp;

    public TextMeshPro Guide;
    public string Pattern;
    public bool isRest;
    public TextMeshPro Rests;
    public float TmpCarp;
    public int Sresol;
    public ResButs[] _Rbuts;
    public tk2dBaseSprite UstCamBut;
    public bool isUstCam;
    public float ContTempx;
    public int ArpSir;
    public GameObject CloseLrnBut;
    public bool isLearn;
    public ResChange Resol;

    public GameObject DiplomPage, OurGamesBut, MusLoveBut, MusWeLove, OurApps, ArpStrumBut, PlayParent;
    public Transform ThreeDstuff;
    public GameObject BuyukGrad;
    public int Puan, Yildiz;
    public GameObject SinSayf;
    public InsertBut Insert;
    public int InsID;
    public Transform NotSil;
    public string SecNote;
    public string SecNoteAcc;
    public string SecNote1;
    public int SagSol;
    public bool ArpStrum;
    public Transform Pena;
    public GameObject StrPar, ArpPar;
    public Transform El;
    public PGTLGesturemask Gest;

    public Transform Strum;
    public StrumYon[] StrYon;
    public Transform StrOkPar;
    public Transform OkStr;
    public Transform SecStrum;
    public StrumBut[] StrButs;
    public bool StrAcik, StrGuidOn;
	public tk2dSprite StrGuid;
    public StrumBut TmpStr;
    public int TmpStRes, StrTyp;

    public Transform Arpejs;
    public Arpej[] ArpYon;
    public Pima ArpHarf;
    public Transform SecArp;
    public StrumBut[] ArpButs;
    public bool ArpAcik;
    public StrumBut TmpArp;
    public ElLeftRight ArpEl;
    public bool LayAcik;
    public Transform LayPar;
	public LayoutBut[] LayoutButs;
	public LayoutBut TmpLay;
    public GameObject PhotoParent;
    public TextMeshPro SelLang;
    public GameObject Polyinfo;

    public bool iyiSon;

    public GameObject Triads, Sevenths, StrumsInfo;
    public bool isAuto;
    public TextMeshPro FinYazi;
    public GameObject Tslider;
    public Transform EndPoint;

    //AUDIO
    public AudioSource CameraFx, DogruFx, YanlisFx, Prize;

    public Engine Eng;
    public tk2dUIScrollableArea Scroll;
    public GameObject Menu, TimelineGo, NotaChart;
    public Camera Kamer, KamerSag;
    public Transform CamTarget;
    public TBOrbit Dist;
    public DragRecognizer Drag;
    public PinchRecognizer Pinch1, PinchSag;
    public TBOrbit DistSag;
    public DragRecognizer DragSag;
    public Transform CamDef, CloseMenuBut;
    public Color ButColorAkt, ButColorPas, ButColorPas_Text, IsimColorAkt, IsimColorPas;
    public Transform Content;
    GameObject AkorPref;
    public GameObject TimeAkor;
    GameObject RhthmLPref;
    public int Rid;
    public GameObject TimeRhyt;
    public List<Move> TimelineChrds = new List<Move>();
    public List<RhytProp> TimelineRhyt = new List<RhytProp>();
    public int TlineTempAct;
    public Hareket Tl;
    public bool isPlayable;
    public GameObject SinavHazirlan, SinavSayfa;
    public Cevapla[] Cevap;
    public DogruYanis[] Dy;
    int SoruSira, Yeterli;
    public TextMeshPro SinTitle, SinMesaj, TryAg, Later;
    public int SorSayi, SinavID;
    public float r;
    public int Kil;
    public string SnID;
    public int SelPuan, SelectBasari;
    public Color32 Basari, AcilZemin, AcilYazi;
    public TextMeshPro TmSaat;
    public bool SesVer, hediyeTimerAktif;
    public TimeSpan sure;
    public bool MenuAcik;
    public int AzGerek;
    public string SeciliChord;
    public GameObject LangParent;
    public Transform SettingPar;
    public int TmpTur;
    PGLocalization _L;
    public PGTMProLocaleHelper NoAdsTextOSX;
    int u;
    bool MusHazir;
    int capture;
    public TextMeshPro tmDiplomaDate;
    public Transform zParent;
    public GameObject fzButton;
    public List<int> Sorular = new List<int>(), Cevaplar = new List<int>();
    public Dictionary<int, Action> Guitar3DURLHandler = new Dictionary<int, Action>();

	public static MenuManager inst = null;

	public event Action<eNoteType> OnNoteNamesChange;

	/// <summary>
	/// The order here matters. The engines are prepared first. inst is set before the engine events
	/// are hooked up. The lessons and the key are loaded before Getty reads the saved progress.
	/// </summary>
	void Awake() {
		Se.RtAta ();
		Ae.RtAta ();
		inst = this;
		Engine.inst.OnAppConfigCompleted += OnAppConfigCompleted;
		Engine.inst.OnNewMusicianDataLoaded += OnNewMusicianDataLoaded;
		_L = PGLocalization.inst;
		LoadLessons ();
		getoha();
		Getty ();
		initURLHandlers ();
	}

	void initURLHandlers(){
		Guitar3DURLHandler.Add (1, () => {
			OpenFretZealotWindow();
		});
	}

	/// <summary>
	/// IDs with no registered handler are ignored.
	/// </summary>
	public void HandleG3DUrl(int ID){
		if(Guitar3DURLHandler.ContainsKey(ID)){
			Guitar3DURLHandler[ID].Invoke();
		}
	}

	void OnNewMusicianDataLoaded() {
		MusLoveBut.SetActive (true);
	}

	public void FireNoteNamesChange(eNoteType nType) {
		if (OnNoteNamesChange != null) {
			OnNoteNamesChange (nType);
		}
	}

	/// <summary>
	/// Reads the unlock level from "KilY" and the best score of each quiz from "YS1".."YS25". These
	/// key names must match the "YS" + SinID built in KilidiAc.
	/// </summary>
	public void Getty()
    {
        Kil = LoadInt("KilY");
        kilAc();

        S1 = LoadInt("YS1");
        S2 = LoadInt("YS2");
        S3 = LoadInt("YS3");
        S4 = LoadInt("YS4");
        S5 = LoadInt("YS5");
        S6 = LoadInt("YS6");
        S7 = LoadInt("YS7");
        S8 = LoadInt("YS8");
        S9 = LoadInt("YS9");
        S10 = LoadInt("YS10");
        S11 = LoadInt("YS11");
        S12 = LoadInt("YS12");
        S13 = LoadInt("YS13");
        S14 = LoadInt("YS14");
        S15 = LoadInt("YS15");
        S16 = LoadInt("YS16");
        S17 = LoadInt("YS17");
        S18 = LoadInt("YS18");
        S19 = LoadInt("YS19");
        S20 = LoadInt("YS20");
        S21 = LoadInt("YS21");
        S22 = LoadInt("YS22");
        S23 = LoadInt("YS23");
        S24 = LoadInt("YS24");
        S25 = LoadInt("YS25");
        // SinSonuc adds to Puan and Yildiz with +=. Calling Getty a second time without resetting
        // them would count every score twice.
        SinSonuc();
    }

    private void OnAppConfigCompleted() {
		Triads.SetActive(AppConfig.inst.triads);
		Sevenths.SetActive(AppConfig.inst.seventh);
		StrumsInfo.SetActive(AppConfig.inst.strumsInfo);
	}

    public void OpenComposeSong()
    {
    }

    /// <summary>
    /// The gesture recognizers and the first chord are touched 0.5 s after Start, once the other
    /// components have set up. The language button is hidden when the device default is English,
    /// and the settings move up to fill the gap.
    /// </summary>
    void Start () {
        UnityEngine.Screen.sleepTimeout = SleepTimeout.NeverSleep;
		PGFretZealot.inst.DiskWritePermission += DiskWritePermission;
        Gest.SetScreenMask();
        Engine.inst.SesVer = false;
		LayoutButs[0].Active();
        CamEngine.inst.Follow();
		LoadLastSession();

		PGTaskManager.inst.TimedMethod (0.5f, delegate{
			Tl.UpdateKadran();

			DragSag = KamerSag.GetComponent<DragRecognizer>();
			PinchSag = KamerSag.GetComponent<PinchRecognizer>();

			Drag = Kamer.GetComponent<DragRecognizer>();
			Pinch1 = Kamer.GetComponent<PinchRecognizer>();

            bool LangBut = _L.DefaultLanguage != eLanguage.English;

            LangParent.SetActive(LangBut);
            if (!LangBut)
            {
                SettingPar.PGSetLocalPosY(1.5f);
            }
			Content.PGSetLocalPosX(0);

			TimelineChrds [0].Bas (false);

            ShowSelLang();

            if (isX)
            {
                Xise();
            }
		});
    }
    void Xise()
    {
        Noti.localPosition = new Vector3(0.7f, 5.65f, -0.89f);
        Charti.localPosition = new Vector3(4.41f, 5.857f, -0.72f);
        Anami.localPosition = new Vector3(2.95f, 6.49f, -1.39f);
        CamEngine.inst.ElDum.localPosition = new Vector3(-0.0726f, -0.0305f, -0.0042f);
        CamEngine.inst.Cam3Dum.localPosition = new Vector3(0.306f, -0.019f, 0.047f);
    }
    /// <summary>
    /// Editor shortcuts. R, in the editor only, deletes every PlayerPrefs key, including quiz
    /// progress and the saved session.
    /// </summary>
    void Update()
    {
#if UNITY_EDITOR
        if (Input.GetKeyDown(KeyCode.R))
        {
            PlayerPrefs.DeleteAll();
        }
#endif
        if (Input.GetKeyDown(KeyCode.Space))
        {
            capture++;
        }

        if (Input.GetKeyDown(KeyCode.A))
        {
            RhytmEkle();
        }
        if (Input.GetKeyDown(KeyCode.S))
        { 
            GroupEkle();
        }
    }


    public void CloseGiris()
    {
        NotaChart.SetActive(false);
        TimelineGo.SetActive(false);
        Kamer.enabled = false;
        KamerSag.enabled = false;
        Dist.enabled = false;
        Drag.enabled = false;
    }
    public void OpenOurApps()
    {
        Engine.inst.goNetConnection.SetActive(!PWS.inst.isNetConnected);

        OurApps.SetActive(true);
        Menu.SetActive(false);
        CloseGiris();
    }
    public void CloseOurApps()
    {
        OurApps.SetActive(false);
        OpenMenu();
    }

    public void OpenMusWeLove()
    {
        MusWeLove.SetActive(true);
        Menu.SetActive(false);
        CloseGiris();
    }

    public void CloseMusWeLove()
    {
        MusWeLove.SetActive(false);
        OpenMenu();
    }

    /// <summary>
    /// Left-handed mode mirrors the whole 3D rig with a negative X scale rather than using separate
    /// models. The note display is reassigned so it follows the mirror.
    /// </summary>
    public void LeftRight(int Don)
    {
        if (Don == 0)
        {
            SagSol = 1;
            ThreeDstuff.localScale = new Vector3(10, 10, 10);
            NotaDef.inst.AssignNote(Engine.inst.TempBut);
            ArpEl.Sag();
        }
        else
        {
            SagSol = -1;
            ThreeDstuff.localScale = new Vector3(-10, 10, 10);
            NotaDef.inst.AssignNote(Engine.inst.TempBut);
            ArpEl.Sol();
        }
    }

    bool penHaz = true, elHaz = true;
    public void PenHazir()
    {
        penHaz = true;
        if (!StrAcik)
        {
            StrPar.SetActive(false);
        }
    }
    public void ElHazir()
    {
        elHaz = true;
        if (!ArpAcik)
        {
            ArpPar.SetActive(false);
        }
    }

    /// <summary>
    /// The tempo is reset to 150 on every switch. Strum mode hides the arrows only in the arpeggio
    /// branch, and the arpeggio branch forces Mes to 8 so playback lines up to bars.
    /// </summary>
    public void ArpejToogle(int tip)
    {
        StrArp = tip;
        Tl.Tempo = 150;
        Tl.UpdateKadran();
        AkorParent.inst.StrAkt(tip);
        if (tip == 0)
        {
            Strum.gameObject.SetActive(true);
            Arpejs.gameObject.SetActive(false);
            El.DOLocalMoveX(-2.5f, 0.6f);
            Pena.DOLocalMoveX(0.35f, 0.6f).SetEase(Ease.OutBack);

            Engine.inst.UpdateStrLayers();
            Engine.inst.SagAnim.CrossFade("StrDef", Engine.inst.SagCross);

            if (TmpStr == null)
            {
                StrButs[0].Active();
                StrTyp = 0;
            }
            else
            {
                StrTyp = TmpStr.TsType;
            }

            TmpM.StrArp();
        }
        else
        {
            Mes = 8;
            Strum.gameObject.SetActive(false);
            Arpejs.gameObject.SetActive(true);
            El.DOLocalMoveX(0.35f, 0.6f).SetEase(Ease.OutBack);
            Pena.DOLocalMoveX(-2.5f, 0.6f);

            Engine.inst.SagAnim.GetComponent<Animation>()["StrDef"].layer = 0;

            Tl.transform.localScale = new Vector3(1, 1, 1);

            Engine.inst.UpdateAnLayers();
            Engine.inst.SagAnim.CrossFade("ArpDef", Engine.inst.SagCross);
            OklarPassive();

            if (TmpArp == null)
            {
                ArpButs[0].Active();
                ArpTyp = 0;
            }
            else
            {
                ArpTyp = TmpArp.TsType;
            }
            Engine.inst.Ahazir = true;

            TmpM.StrArp();
        }
    }

    int ilk;
    /// <summary>
    /// The first call also turns the strum arrows on. penHaz locks the menu for 0.9 s, longer than
    /// the slowest 0.8 s tween, so a second tap cannot interrupt an animation.
    /// </summary>
    public void StrumsActive()
    {
        if (ilk == 0)
        {
            OklarAktive();
            ilk = 1;
        }
        if (penHaz)
        {
            if (!StrAcik)
            {
                StrPar.SetActive(true);
                StrButs[0].transform.DOLocalMoveY(3.6f, 0.2f).SetEase(Ease.OutBack);
                StrButs[1].transform.DOLocalMoveY(2.7f, 0.4f).SetEase(Ease.OutBack);
                StrButs[2].transform.DOLocalMoveY(1.8f, 0.6f).SetEase(Ease.OutBack);
                StrButs[3].transform.DOLocalMoveY(0.9f, 0.8f).SetEase(Ease.OutBack);
                StrAcik = true;
                penHaz = false;
                Invoke("PenHazir", 0.9f);
            }
            else
            {
                StrumsPassive();
            }

        }
    }
    /// <summary>
    /// Closes with the stagger reversed: the top button moves slowest, so the buttons fold back in
    /// order.
    /// </summary>
    public void StrumsPassive()
    {
        StrButs[0].transform.DOLocalMoveY(0f, 0.8f).SetEase(Ease.OutBack);
        StrButs[1].transform.DOLocalMoveY(0f, 0.6f).SetEase(Ease.OutBack);
        StrButs[2].transform.DOLocalMoveY(0f, 0.4f).SetEase(Ease.OutBack);
        StrButs[3].transform.DOLocalMoveY(0f, 0.2f).SetEase(Ease.OutBack);
        StrAcik = false;
        penHaz = false;
        Invoke("PenHazir", 0.9f);
    }


    /// <summary>
    /// Acts as a toggle. The arrows always start to rise, and turning them off sends them back down
    /// at once.
    /// </summary>
    public void OklarAktive()
    {
        StrGuidOn = !StrGuidOn;
        StrOkPar.DOLocalMoveY(0.543f, 0.3f);
        StrGuid.color = ButColorAkt;
        if (!StrGuidOn)
        {
            OklarPassive();
        }
    }

    public void OklarPassive()
    {
        StrOkPar.DOLocalMoveY(-2f, 0.3f);
        StrGuidOn = false;
        StrGuid.color = ButColorPas;
    }

    /// <summary>
    /// Strum type 0 follows the chord's exact x. Every other type snaps to a multiple of 8.
    /// Playback is only restarted from here outside the menu, and not while loading.
    /// </summary>
    public void SelectStrum(int Type, int Er, bool isLoad = false)
    {
        Se.StrSec[Er].Ata();
        StrTyp = Er;
        if(TmpStr != null && TmpM != null)
        {
            if (StrTyp == 0)
            {
                StArPar.localPosition = new Vector3(TmpM.transform.localPosition.x, TmpM.transform.localPosition.y, TmpM.transform.localPosition.z);
                Mes = 0;
            }
            else
            {
                Mes = 8;
                StArPar.localPosition = new Vector3(Mathf.Round(TmpM.transform.localPosition.x / 8) * 8, TmpM.transform.localPosition.y, TmpM.transform.localPosition.z);
            }

            if (!isPlayable && !MenuAcik && !isLoad)
            {
                PlayStop();
            }

            if (TmpStr.StrType != StrTyp)
            {
                TmpStr.Passive();
            }
        }

        TmpStRes = Type;
        StrumProp();
        // Kadran runs 0.5 s later to set Mes again after the selection above.
        Invoke("Kadran", 0.5f);
    }
    public void Kadran()
    {
        if (StrTyp == 0)
        {
            Mes = 0;
        }
        else
        {
            Mes = 8;
        }
            
        Tl.UpdateSp();
    }
    public void StrumProp()
    {
        OkStr.transform.localPosition = new Vector3(-9f, 0.4f, 8.74f);
        switch (StrTyp)
        {
            case 0:
                Tl.UpdateSp();
                Invoke("TekrarSifirla", 0.04f);
                break;
            case 1:
                Tl.UpdateSp();
                break;
            case 2:
                Tl.UpdateSp();
                break;
            case 3:
                Tl.UpdateSp();
                break;
            case 4:
                Tl.UpdateSp();
                break;
            case 5:
                Tl.UpdateSp();
                break;
            case 6:
                Tl.UpdateSp();
                break;
            case 7:
                Tl.UpdateSp();
                break;
        }
    }
    /// <summary>
    /// Same 0.9 s lock as the strum menu, so an open and a close tween never overlap.
    /// </summary>
    public void ArpejActive()
    {
        if (elHaz)
        {
            if (!ArpAcik)
            {
                ArpPar.SetActive(true);
                ArpButs[0].transform.DOLocalMoveY(3.6f, 0.2f).SetEase(Ease.OutBack);
                ArpButs[1].transform.DOLocalMoveY(2.7f, 0.4f).SetEase(Ease.OutBack);
                ArpButs[2].transform.DOLocalMoveY(1.8f, 0.6f).SetEase(Ease.OutBack);
                ArpButs[3].transform.DOLocalMoveY(0.9f, 0.8f).SetEase(Ease.OutBack);
                ArpAcik = true;
                elHaz = false;
                Invoke("ElHazir", 0.9f);
            }
            else
            {
                ArpejPassive();
            }

        }
    }
    public void ArpejPassive()
    {
        ArpButs[0].transform.DOLocalMoveY(0f, 0.8f).SetEase(Ease.OutBack);
        ArpButs[1].transform.DOLocalMoveY(0f, 0.6f).SetEase(Ease.OutBack);
        ArpButs[2].transform.DOLocalMoveY(0f, 0.4f).SetEase(Ease.OutBack);
        ArpButs[3].transform.DOLocalMoveY(0f, 0.2f).SetEase(Ease.OutBack);
        ArpAcik = false;
        elHaz = false;
        Invoke("ElHazir", 0.9f);
    }

    /// <summary>
    /// Arpeggios always snap to bars of 8. When nothing was selected before (TmpArp null), no
    /// playback state is touched.
    /// </summary>
    public void SelectArpej(int Res, int Type, bool isLoad = false)
    {
        Ae.ArpSec[Type].Ata();

        ArpTyp = Type;

        if (TmpArp != null)
        {
            if (!isPlayable && !isLoad && !MenuAcik)
            {
                PlayStop();
            }
            else
            {
                StArPar.localPosition = new Vector3(Mathf.Round(TmpM.transform.localPosition.x / 8) * 8, TmpM.transform.localPosition.y, TmpM.transform.localPosition.z);
            }

            if (TmpArp.StrType != ArpTyp)
            {
                TmpArp.Passive();
            }
        }
        ArpejProp();

    }

    public void ArpejProp()
    {
        switch (ArpTyp)
        {
            case 5:
                Tl.UpdateSp();
                Tl.gameObject.transform.localScale = new Vector3(1, 1, 1);
                break;
            case 0:
                Tl.UpdateSp();
                Tl.gameObject.transform.localScale = new Vector3(1, 1, 1);
                break;
            case 1:
                Tl.UpdateSp();
                Tl.gameObject.transform.localScale = new Vector3(1, 1, 1);
                break;
            case 2:
                Tl.UpdateSp();
                Tl.gameObject.transform.localScale = new Vector3(1, 1, 1);
                break;
        }
    }

    public void TekrarSifirla()
    {
    }

    public void LayoutssActive()
    {
        if (!LayAcik)
        {
            LayPar.DOLocalMoveY(-0.08f, 0.2f).SetEase(Ease.OutBack);
            LayAcik = true;
        }
        else
        {
            LayoutsPassive();
        }
    }

    public void LayoutsPassive()
    {
        LayPar.DOLocalMoveY(0.8f, 0.2f).SetEase(Ease.OutBack);
        LayAcik = false;
    }

    public void UstCamToog()
    {
        isUstCam = !isUstCam;
        UstCamAktif();
    }
    /// <summary>
    /// Mode 2 targets a different anchor, so Follow2 is only called in modes 0 and 1.
    /// </summary>
    public void UstCamAktif()
    {
        if (isUstCam)
        {
            UstCamBut.color = ButColorAkt;
            if (Settings.inst.LeRi == 0)
            {
                ThreeDstuff.localEulerAngles = new Vector3(0f, 0f, 30f);
                CamEngine.inst.ElDum.localPosition = new Vector3(-0.09f, -0.025f, 0.015f);
            }
            else
            {
                ThreeDstuff.localEulerAngles = new Vector3(0f, 0f, 330f);
                CamEngine.inst.ElDum.localPosition = new Vector3(-0.09f, -0.025f, 0.015f);
            }
        }
        else
        {
            UstCamPasif();
        }

        ScreenModes(TmpTur, true);
        if (TmpTur != 2)
        {
            CamEngine.inst.Follow2();
        }
    }
    public void UstCamPasif()
    {
        ThreeDstuff.PGResetEulerAngles();
        if (!isX)
        {
            CamEngine.inst.ElDum.localPosition = new Vector3(-0.094f, -0.034f, 0.019f);
        }
        else
        {
            CamEngine.inst.ElDum.localPosition = new Vector3(-0.0726f, -0.0305f, -0.0042f);
        }
        UstCamBut.color = ButColorPas;
        isUstCam = false;
        ScreenModes(TmpTur, true);
        if (TmpTur != 2)
        {
            CamEngine.inst.Follow2();
        }
    }

    /// <summary>
    /// Mode 0 is one camera next to the chord chart, mode 1 splits the screen in two, and mode 2 is
    /// a full-screen 3D view. Top view (isUstCam) inverts yaw and limits pitch to 110–150.
    /// </summary>
    public void ScreenModes(int mode, bool Lay = false)
    {
        Gest.Tur = mode;
        TmpTur = Gest.Tur;

        if (TmpLay != null)
        {
            if (mode != TmpLay.LayType)
            {
                TmpLay.Passive();
            }
        }
        switch (mode)
        {
            case 0:
                Orta.SetActive(true);
                KamerSag.enabled = false;
                NotaChart.SetActive(true);
                Kamer.rect = new Rect(-0.5f, 0f, 1f, 1f);
                CamEngine.inst.CamTar.position = CamEngine.inst.ElDum.position;
                    if (!isUstCam)
                    {
                        Dist.invertYaw = 1f;
                        DistSag.invertYaw = 1f;
                        Dist.minDistance = 4.3f;
                        Dist.maxDistance = 6f;
                        Dist.idealDistance = 6f;
                        Dist.idealYaw = 202.1f;
                        Dist.idealPitch = 7.384f;
                        Dist.minPitch = -20f;
                        Dist.maxPitch = 80f;
                        Dist.minYaw = 139f;
                        Dist.maxYaw = 245f;
                    }
                    else
                    {
                        Dist.invertYaw = -1f;
                        DistSag.invertYaw = -1f;
                        Dist.minDistance = 3f;
                        Dist.maxDistance = 6f;
                        Dist.idealDistance = 6f;
                        Dist.idealYaw = 0f;
                        Dist.idealPitch = 115f;
                        Dist.minPitch = 110f;
                        Dist.maxPitch = 150f;
                        Dist.minYaw = -30f;
                        Dist.maxYaw = 30f;
                    }
                break;
            case 1:
                Orta.SetActive(true);
                    KamerSag.enabled = true;
                    DistSag.enabled = true;
                    NotaChart.SetActive(false);
                    // In split mode the camera sides swap with handedness, and swap again in top
                    // view, so the hand stays on the expected half.
                    if (!isUstCam)
                    {
                        if (SagSol == 1)
                        {
                            Kamer.rect = new Rect(0.5f, 0f, 1f, 1f);
                            KamerSag.rect = new Rect(-0.5f, 0f, 1f, 1f);
                        }
                        else
                        {
                            Kamer.rect = new Rect(-0.5f, 0f, 1f, 1f);
                            KamerSag.rect = new Rect(0.5f, 0f, 1f, 1f);
                        }
                    }
                    else
                    {
                        if (SagSol == 1)
                        {
                            Kamer.rect = new Rect(-0.5f, 0f, 1f, 1f);
                            KamerSag.rect = new Rect(0.5f, 0f, 1f, 1f);
                        }
                        else
                        {
                            Kamer.rect = new Rect(0.5f, 0f, 1f, 1f);
                            KamerSag.rect = new Rect(-0.5f, 0f, 1f, 1f);
                        }
                    }
                if (!isUstCam)
                {
                    Dist.invertYaw = 1f;
                    DistSag.invertYaw = 1f;
                    CamEngine.inst.CamTar.position = CamEngine.inst.ElDum.position;
                    Dist.minDistance = 4.3f;
                    Dist.maxDistance = 6f;
                    Dist.idealDistance = 6f;
                    Dist.idealYaw = 202.1f;
                    Dist.idealPitch = 7.384f;
                    Dist.minPitch = -20f;
                    Dist.maxPitch = 80f;
                    Dist.minYaw = 139f;
                    Dist.maxYaw = 245f;
                    DistSag.minDistance = 4f;
                    DistSag.maxDistance = 9f;
                    DistSag.minPitch = -35f;
                    DistSag.maxPitch = 30f;
                    DistSag.minYaw = 100f;
                    DistSag.maxYaw = 230f;
                    DistSag.idealDistance = 6f;
                    DistSag.idealYaw = 171f;
                    DistSag.idealPitch = 0f;
                }
                else
                {
                    Dist.invertYaw = -1f;
                    DistSag.invertYaw = -1f;
                    CamEngine.inst.CamTar.position = CamEngine.inst.ElDum.position;
                    Dist.minDistance = 3f;
                    Dist.maxDistance = 6f;
                    Dist.idealDistance = 6f;
                    Dist.idealYaw = 0f;
                    Dist.idealPitch = 115f;
                    Dist.minPitch = 110f;
                    Dist.maxPitch = 150f;
                    Dist.minYaw = -30f;
                    Dist.maxYaw = 30f;
                    DistSag.minDistance = 4f;
                    DistSag.maxDistance = 9f;
                    DistSag.minPitch = 110f;
                    DistSag.maxPitch = 150f;
                    DistSag.minYaw = -30f;
                    DistSag.maxYaw = 30f;
                    DistSag.idealDistance = 7f;
                    DistSag.idealYaw = 0f;
                    DistSag.idealPitch = 115f;
                }
                break;
            case 2:
                Orta.SetActive(false);
                KamerSag.enabled = false;
                NotaChart.SetActive(false);
                Kamer.rect = new Rect(0f, 0f, 1f, 1f);
                CamEngine.inst.CamTar.position = CamEngine.inst.Cam3Dum.position;
                if (!isUstCam)
                {
                    Dist.invertYaw = 1f;
                    DistSag.invertYaw = 1f;
                    Dist.minDistance = 10f;
                    Dist.maxDistance = 14.28f;
                    Dist.idealDistance = 14.28f;
                    Dist.idealYaw = 180f;
                    Dist.idealPitch = 0f;
                    Dist.minPitch = -30f;
                    Dist.maxPitch = 30f;
                    Dist.minYaw = 150f;
                    Dist.maxYaw = 210f;
                }
                else
                {
                    Dist.invertYaw = -1f;
                    DistSag.invertYaw = -1f;
                    Dist.minDistance = 10f;
                    Dist.maxDistance = 14.28f;
                    Dist.idealDistance = 14.28f;
                    Dist.idealYaw = 0f;
                    Dist.idealPitch = 115f;
                    Dist.minPitch = 110f;
                    Dist.maxPitch = 150f;
                    Dist.minYaw = -30f;
                    Dist.maxYaw = 30f;
                }
                break;
        }

        // Outside lessons, the pick or the hand slides back in depending on the saved strum or
        // arpeggio setting.
        if (!isLearn)
        {
            if(Settings.inst.StrArp == 0)
            {
                Pena.DOLocalMoveX(0.35f, 0.6f).SetEase(Ease.OutBack);
            }
            else
            {
                El.DOLocalMoveX(0.35f, 0.6f).SetEase(Ease.OutBack);
            }
        }
    }

    /// <summary>
    /// Toggles playback. When starting, the strum or arpeggio parent snaps to the bar of TmpM,
    /// which must not be null. Mathf.Round rounds halves to even, so x / 8 = 1.5 gives 16 and x / 8
    /// = 2.5 gives 16 too.
    /// </summary>
    public void PlayStop()
    {
        ff = false;
        Se.isEdit = false;
        Ae.isEdit = false;
        isPlayable = !isPlayable;
        if (isPlayable)
        {
            Invoke("LayoutsPassive", 0.5f);
            isAuto = true;
        }

        if (Settings.inst.StrArp == 0 && isPlayable && !MenuAcik)
        {
            SelectStrum(0, StrTyp);
            if (StrTyp == 0)
            {
                StArPar.localPosition = new Vector3(TmpM.transform.localPosition.x, TmpM.transform.localPosition.y, TmpM.transform.localPosition.z);
            }
            else
            {
                StArPar.localPosition = new Vector3(Mathf.Round(TmpM.transform.localPosition.x / 8) * 8, TmpM.transform.localPosition.y, TmpM.transform.localPosition.z);
            }
        }
        else if (Settings.inst.StrArp == 1 && isPlayable && !MenuAcik)
        {
            Mes = 8;
            SelectArpej(0, ArpTyp);
            StArPar.localPosition = new Vector3(Mathf.Round(TmpM.transform.localPosition.x / 8) * 8, TmpM.transform.localPosition.y, TmpM.transform.localPosition.z);
        }

        // Playback only starts when the engine reports Ahazir. Otherwise the toggle ends in
        // PlayFalse, which clears isPlayable again.
        if (isPlayable && Engine.inst.Ahazir)
        {
            Engine.inst.Mut = false;
            PlayBut.color = new Color32(255, 195, 68, 255);
            Tl.UpdateSp();
            // With Final set, playback restarts from the first chord, with the playhead 0.54
            // before it. Otherwise it starts 1.51 before the snapped bar of the selected chord.
            if (Final)
            {
                Tl.transform.localPosition = new Vector3(TimelineChrds[0].transform.localPosition.x - 0.54f, Tl.transform.localPosition.y, Tl.transform.localPosition.z);
                Content.localPosition = new Vector3(0f, Content.transform.localPosition.y, Content.transform.localPosition.z);
                StArPar.localPosition = new Vector3(TimelineChrds[0].transform.localPosition.x, StArPar.localPosition.y, StArPar.localPosition.z);
            }
            else
            {
                Tl.transform.localPosition = new Vector3(Mathf.Round(TmpM.transform.localPosition.x / 8) * 8 - 1.51f, TmpM.transform.localPosition.y, TmpM.transform.localPosition.z);
            }
            Engine.inst.Deg = !Engine.inst.Deg;
            Tl.Caldir = true;
        }
        else
        {
            PlayFalse();
        }
    }

    public void PlayFalse()
    {
        if(StrArp == 0)
        {
            Engine.inst.YukariAnim();
        }
        else
        {
            Engine.inst.SagAnims("ArpDef");
        }
        isPlayable = false;
        PlayBut.color = new Color32(128, 128, 128, 128);
        Tl.Caldir = false;
    }

    public bool isLoop=false;
    public tk2dBaseSprite PlayBut, LoopBut;
    public void Loop()
    {
        isLoop = !isLoop;
        if (isLoop)
        {
            LoopBut.color = new Color32(255, 195, 68, 255);
        }
        else
        {
            LoopBut.color = new Color32(128, 128, 128, 128);
        }
    }
    public int S1, S2, S3, S4, S5, S6, S7, S8, S9, S10, S11, S12, S13, S14, S15, S16, S17, S18, S19, S20, S21, S22, S23, S24, S25;
    /// <summary>
    /// For each quiz that is open, this shows its score out of 10 and adds it to Puan. Yildiz gets
    /// the score minus 5, so 8 adds 3 and 3 takes away 2. Sinavs must hold at least 25 entries.
    /// </summary>
    public void SinSonuc()
    {
        Sinavs[0].UpdateBasari(S1);
        if (Sinavs[0].Acik)
        {
            Sinavs[0].Sisaret.text = S1 + "/10";
            Puan += S1;
            Yildiz += S1 - 5;
        }
        Sinavs[1].UpdateBasari(S2);
        if (Sinavs[1].Acik)
        {
            Sinavs[1].Sisaret.text = S2 + "/10";
            Puan += S2;
            Yildiz += S2 - 5;
        }
        Sinavs[2].UpdateBasari(S3);
        if (Sinavs[2].Acik)
        {
            Sinavs[2].Sisaret.text = S3 + "/10";
            Puan += S3;
            Yildiz += S3 - 5;
        }
        Sinavs[3].UpdateBasari(S4);
        if (Sinavs[3].Acik)
        {
            Sinavs[3].Sisaret.text = S4 + "/10";
            Puan += S4;
            Yildiz += S4 - 5;
        }
        Sinavs[4].UpdateBasari(S5);
        if (Sinavs[4].Acik)
        {
            Sinavs[4].Sisaret.text = S5 + "/10";
            Puan += S5;
            Yildiz += S5 - 5;
        }
        Sinavs[5].UpdateBasari(S6);
        if (Sinavs[5].Acik)
        {
            Sinavs[5].Sisaret.text = S6 + "/10";
            Puan += S6;
            Yildiz += S6 - 5;
        }
        Sinavs[6].UpdateBasari(S7);
        if (Sinavs[6].Acik)
        {
            Sinavs[6].Sisaret.text = S7 + "/10";
            Puan += S7;
            Yildiz += S7 - 5;
        }
        Sinavs[7].UpdateBasari(S8);
        if (Sinavs[7].Acik)
        {
            Sinavs[7].Sisaret.text = S8 + "/10";
            Puan += S8;
            Yildiz += S8 - 5;
        }
        Sinavs[8].UpdateBasari(S9);
        if (Sinavs[8].Acik)
        {
            Sinavs[8].Sisaret.text = S9 + "/10";
            Puan += S9;
            Yildiz += S9 - 5;
        }
        Sinavs[9].UpdateBasari(S10);
        if (Sinavs[9].Acik)
        {
            Sinavs[9].Sisaret.text = S10 + "/10";
            Puan += S10;
            Yildiz += S10 - 5;
        }
        Sinavs[10].UpdateBasari(S11);
        if (Sinavs[10].Acik)
        {
            Sinavs[10].Sisaret.text = S11 + "/10";
            Puan += S11;
            Yildiz += S11 - 5;
        }
        Sinavs[11].UpdateBasari(S12);
        if (Sinavs[11].Acik)
        {
            Sinavs[11].Sisaret.text = S12 + "/10";
            Puan += S12;
            Yildiz += S12 - 5;
        }
        Sinavs[12].UpdateBasari(S13);
        if (Sinavs[12].Acik)
        {
            Sinavs[12].Sisaret.text = S13 + "/10";
            Puan += S13;
            Yildiz += S13 - 5;
        }
        Sinavs[13].UpdateBasari(S14);
        if (Sinavs[13].Acik)
        {
            Sinavs[13].Sisaret.text = S14 + "/10";
            Puan += S14;
            Yildiz += S14 - 5;
        }
        Sinavs[14].UpdateBasari(S15);
        if (Sinavs[14].Acik)
        {
            Sinavs[14].Sisaret.text = S15 + "/10";
            Puan += S15;
            Yildiz += S15 - 5;
        }
        Sinavs[15].UpdateBasari(S16);
        if (Sinavs[15].Acik)
        {
            Sinavs[15].Sisaret.text = S16 + "/10";
            Puan += S16;
            Yildiz += S16 - 5;
        }
        Sinavs[16].UpdateBasari(S17);
        if (Sinavs[16].Acik)
        {
            Sinavs[16].Sisaret.text = S17 + "/10";
            Puan += S17;
            Yildiz += S17 - 5;
        }
        Sinavs[17].UpdateBasari(S18);
        if (Sinavs[17].Acik)
        {
            Sinavs[17].Sisaret.text = S18 + "/10";
            Puan += S18;
            Yildiz += S18 - 5;
        }
        Sinavs[18].UpdateBasari(S19);
        if (Sinavs[18].Acik)
        {
            Sinavs[18].Sisaret.text = S19 + "/10";
            Puan += S19;
            Yildiz += S19 - 5;
        }
        Sinavs[19].UpdateBasari(S20);
        if (Sinavs[19].Acik)
        {
            Sinavs[19].Sisaret.text = S20 + "/10";
            Puan += S20;
            Yildiz += S20 - 5;
        }
        Sinavs[20].UpdateBasari(S21);
        if (Sinavs[20].Acik)
        {
            Sinavs[20].Sisaret.text = S21 + "/10";
            Puan += S21;
            Yildiz += S21 - 5;
        }
        Sinavs[21].UpdateBasari(S22);
        if (Sinavs[21].Acik)
        {
            Sinavs[21].Sisaret.text = S22 + "/10";
            Puan += S22;
            Yildiz += S22 - 5;
        }
        Sinavs[22].UpdateBasari(S23);
        if (Sinavs[22].Acik)
        {
            Sinavs[22].Sisaret.text = S23 + "/10";
            Puan += S23;
            Yildiz += S23 - 5;
        }
        Sinavs[23].UpdateBasari(S24);
        if (Sinavs[23].Acik)
        {
            Sinavs[23].Sisaret.text = S24 + "/10";
            Puan += S24;
            Yildiz += S24 - 5;
        }
        Sinavs[24].UpdateBasari(S25);
        if (Sinavs[24].Acik)
        {
            Sinavs[24].Sisaret.text = S25 + "/10";
            Puan += S25;
            Yildiz += S25 - 5;
        }
    }


    void OpenGrad()
    {
        BuyukGrad.SetActive(true);
    }

    void CloseGrad()
    {
        BuyukGrad.SetActive(false);
    }

    /// <summary>
    /// Opens every lock whose KilID is below the saved level, so Kil = 3 opens the locks with IDs
    /// 0, 1 and 2. HedKil is indexed by Kil itself, so it needs Kil + 1 entries: 26 when Kil is 25.
    /// </summary>
    public void kilAc()
    {
        HedKil.PGEach(ki =>
        {
            if (Kil > ki.KilID)
            {
                ki.Actir();
            }
        });
        Invoke("CheckTime",1f);
        Vector3 hedKilPos = HedKil[Kil].transform.position;
    }
    /// <summary>
    /// Below level 25, this shows the next lock and makes it the target. It is only coloured active
    /// when no gift timer runs. At level 25 the final entry is only shown.
    /// </summary>
    public void CheckTime()
    {
        if(Kil<25 && !hediyeTimerAktif)
        {
            HedKil[Kil].gameObject.SetActive(true);
            HedKilID = Kil;
            AktifEt();
        }
        else if(Kil < 25)
        {
            HedKil[Kil].gameObject.SetActive(true);
            HedKilID = Kil;
        }
        else if(Kil == 25)
        {
            HedKil[Kil].gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Sender 2 marks the permission request as coming from this screenshot flow.
    /// DiskWritePermission ignores answers meant for other senders.
    /// </summary>
    public void PhotoCek()
    {
		if (PGFretZealot.inst.isDiskPermissionReq()) {
			PGFretZealot.inst.DiskPermissionSender = 2;
			PGFretZealot.inst.ReqDiskPermission ();
		} else {
			INT_PhotoCek ();
		}
    }

	private void DiskWritePermission(bool allowed){
		if (PGFretZealot.inst.DiskPermissionSender == 2) {
			if (allowed) {
				// Waits 0.5 s after permission is given before capturing.
				PGTaskManager.inst.TimedMethod (0.5f, () => {
					INT_PhotoCek();
				});
			}
		}
	}

    /// <summary>
    /// The buttons are hidden for the capture and come back after 2.2 s. Playback stops so the
    /// frame stays still.
    /// </summary>
    public void INT_PhotoCek(){
        CameraFx.Play();
        PhotoBut.SetActive(false);
        MenuBut.SetActive(false);
        Baic3d.SetActive(true);
        Invoke("PhotoNorm", 2.2f);
        TakeScreenShotAndShare();
        PlayFalse();
    }

    public void PhotoNorm()
    {
        PhotoBut.SetActive(true);
        Baic3d.SetActive(false);
        MenuBut.SetActive(true);
    }

    public GameObject MenuBut, PhotoBut, RemoveButton;

    public GameObject Baic3d;

    /// <summary>
    /// Keeps the tempo in TmpTempo when the menu was closed and runs the menu preview at 160.
    /// CloseMenu restores it. The pattern types and the kept tempo are saved each time the menu opens.
    /// </summary>
    public void OpenMenu()
    {
        LayoutsPassive();
        if (!MenuAcik)
            Tl.TmpTempo = Tl.Tempo;
        Tl.Tempo = 160;
        Tl.UpdateKadran();
        RhtBarAdjust(Pinf);
        StrGuid.gameObject.SetActive(false);
        OklarPassive();
        float Height = UnityEngine.Screen.height;
        float Width = UnityEngine.Screen.width;
        float Oran = Width / Height;
        PlayFalse();

        Gest.Mask = 1f;
        MenuAcik = true;
        PlayParent.SetActive(false);
        Menu.SetActive(true);
        Polyinfo.SetActive(true);

        Kamer.enabled = false;
        CloseMenuBut.localPosition = new Vector3(0, CloseMenuBut.localPosition.y, -7);
        TimelineGo.SetActive(true);
        SinavHazirlan.SetActive(false);
        SinavSayfa.SetActive(false);

        NotaChart.SetActive(false);
        Dist.enabled = false;
        Drag.enabled = false;
        MenuBut.SetActive(false);
        PhotoBut.SetActive(false);
        El.DOLocalMoveX(-2.5f, 0.6f);
        Pena.DOLocalMoveX(-2.5f, 0.6f);

        PlayerPrefs.SetInt("ArpTpe", ArpTyp);
        PlayerPrefs.SetInt("StTpe", StrTyp);
        PlayerPrefs.SetInt("Bpm", Tl.TmpTempo);
    }

    /// <summary>
    /// The timeline cannot be left empty. If it is, one chord is added and the close is tried again
    /// 0.35 s later through NoChr.
    /// </summary>
    public void CloseMenu()
    {
        Tl.Tempo = Tl.TmpTempo;
        Tl.UpdateKadran();
        Kamer.enabled = true;
        StrGuid.gameObject.SetActive(true);
        RhtBarAdjust(4);
        if (TimelineChrds.Count > 0)
        {
            PlayParent.SetActive(true);
            // The timeline is saved only when the menu closes with chords on it.
            AkorKaydet();
            PlayerPrefs.SetInt("StrArp", Settings.inst.StrArp);
            MenuBut.SetActive(true);
            MenuAcik = false;
            Polyinfo.SetActive(false);
            Kamer.transform.position = CamDef.position;
            Kamer.transform.rotation = CamDef.rotation;

            Dist.minDistance = 4.3f;
            Dist.maxDistance = 6f;
            Dist.idealDistance = 6f;

            Menu.SetActive(false);
            ScreenModes(Gest.Tur);
            Kamer.depth = -1;
            Kamer.backgroundColor = new Color32(6, 6, 6, 255);
            CloseMenuBut.localPosition = new Vector3(7, CloseMenuBut.localPosition.y, -7);
            Dist.enabled = true;
            Drag.enabled = true;

            Engine.inst.SelectChord(TmpM.ChrID);

            PhotoBut.SetActive(true);
            Gest.SetScreenMask();

            TmpM.Pasif();
            Tl.Caldir = false;
            // After closing, selection and playback always go back to the first chord.
            TmpM = TimelineChrds[0];
            TimelineChrds[0].Bas(false);

            Insert.transform.position = new Vector3(-10000, Insert.transform.position.y, Insert.transform.position.z);
            NotSil.localPosition = new Vector3(0, -10, 0);

            Content.localPosition = new Vector3(0f, Content.transform.localPosition.y, this.transform.localPosition.z);
        }
        else
        {
            AkorEkle1();
            Invoke("NoChr", 0.35f);
        }
    }

    public void NoChr()
    {
        CloseMenu();
    }

    /// <summary>
    /// Turns a content offset into a 0–1 scroll value relative to the part that can scroll. For
    /// example, length 20, view 10 and _pos 5 give 0.5. Values past the end clamp to 1.
    /// </summary>
    public void MoveToPosition(float _pos)
    {
        float scrollRange = Scroll.ContentLength - Scroll.VisibleAreaLength;

        float percent = Mathf.Clamp01((1f / scrollRange) * (_pos));

        DOTween.To(() => Scroll.Value, x => Scroll.Value = x, percent, 0.5f);
    }

    /// <summary>
    /// Returns the chord after the given one and wraps to the first after the last. An unknown Uid
    /// gives 0, which cannot be told apart from chord ID 0.
    /// </summary>
    public int FindNext(Move move)
    {
        for (int i = 0; i < TimelineChrds.Count; i++)
        {
            if (TimelineChrds[i].Uid == move.Uid)
            {
                if ((i + 1) < TimelineChrds.Count)
                {
                    return TimelineChrds[i + 1].ChrID;
                }
                else
                {
                    return TimelineChrds[0].ChrID;
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// Removes the chord whose Uid matches TmpM. TmpCarp keeps its negative width for later use.
    /// With five or fewer chords left the view scrolls back to the start, and EndOturt runs after
    /// the insert marker has moved.
    /// </summary>
    public void AkorSil()
    {
        NotSil.localPosition = new Vector3(0, -10, 0);
        StArPar.localPosition = new Vector3(-1.76f, 0.3f, 15f);

        for (int i = 0; i < TimelineChrds.Count; i++)
        {
            if (TimelineChrds[i] != null)
            {
                if (TimelineChrds[i].Uid == TmpM.Uid)
                {
                    if (TimelineChrds.Count > 0)
                    {
                      Insert.transform.DOLocalMoveX(TimelineChrds[i].transform.localPosition.x - 0.12f, 0.4f);
                    }
                    TmpCarp = -1 * TimelineChrds[i].NotRes;

                    Destroy(TimelineChrds[i].gameObject);
                    TimelineChrds.RemoveAt(i);
                    break;
                }
            }
        }
        if (TimelineChrds.Count == 0)
        {
            Insert.gameObject.SetActive(false);
        }else if (TimelineChrds.Count <= 5)
        {
            Content.localPosition = new Vector3(0f, Content.transform.localPosition.y, this.transform.localPosition.z);
        }
        Invoke("EndOturt", 0.5f);

        Recalculate(false);

        TlineTempAct = 0;
    }

	/// <summary>
	/// Puts the end marker after the last chord and refreshes the scroll length. If the insert
	/// marker is past x 40 and off screen, the content scrolls to -(x / 4) + 6, so x = 60 gives -9.
	/// If it is closer and hidden, the content scrolls to 0.
	/// </summary>
	private void EndOturt(){
        if (TimelineChrds.Count > 0)
        {
            EndPoint.localPosition = new Vector3(TimelineChrds[TimelineChrds.Count - 1].transform.localPosition.x + TimelineChrds[TimelineChrds.Count - 1].NotRes, 0f, -1f);
        }
        ContTempx = Content.localPosition.x;
        if (TimelineChrds.Count > 0)
        {
            Scroll.ContentLength = (TimelineChrds[TimelineChrds.Count - 1].transform.localPosition.x / 4) + 4;
        }
        Content.localPosition = new Vector3(ContTempx, Content.localPosition.y, Content.localPosition.z);

        // InsID -5 means append mode, with no insert marker to follow.
        if(InsID != -5)
        {
            if (Insert.transform.localPosition.x > 40f && !Insert.gameObject.GetComponent<Renderer>().isVisible)
            {
                Content.DOLocalMoveX(-1f * (Insert.transform.localPosition.x / 4) + 6f, 0.4f);
                return;
            }
        }

        if (InsID != -5)
        {
            if (Insert.transform.localPosition.x <= 40f && !Insert.gameObject.GetComponent<Renderer>().isVisible)
            {
                Content.DOLocalMoveX(0f, 0.4f);
            }
        }
    }

    /// <summary>
    /// Lays chords end to end by their NotRes, so widths 8, 4, 8 give x = 0, 8, 12, and renumbers
    /// ListID. The scroll length is lastX / 4 + 4, so 12 gives 7. A timeline shorter than the view
    /// is set to view + 1.5 and scrolled back to 0.
    /// </summary>
    public void Recalculate(bool t)
    {
		float tmpx = 0f;
		for (int i = 0; i < TimelineChrds.Count; i++)
		{
            Move Akr = TimelineChrds[i];
			if (Akr != null) {
				Akr.Oturt(tmpx,t);
				tmpx += Akr.NotRes;

                Akr.ListID= i;
			}
		}
        if (TimelineChrds.Count == 0)
        {
            return;
        }
        ContTempx = Content.localPosition.x;
        Scroll.ContentLength = (TimelineChrds[TimelineChrds.Count - 1].transform.localPosition.x / 4) + 4;
        Content.localPosition = new Vector3(ContTempx, Content.localPosition.y, Content.localPosition.z);
        if (Scroll.ContentLength< Scroll.VisibleAreaLength)
        {
            Scroll.ContentLength = Scroll.VisibleAreaLength + 1.5f;
            Content.PGSetLocalPosX(0);
        }
        // Only the current last chord is flagged Fin here. Flags on chords that used to be last
        // are not cleared by this method.
        TimelineChrds[TimelineChrds.Count - 1].Fin = true;
    }

    /// <summary>
    /// Returns -1 when nothing matches. Normal chords match on animName. Rests match on the note
    /// symbol, which has to be one of the symbols set from Sresol.
    /// </summary>
    public int GetArrayID(string Ad, bool _isRest = false)
    {
        for (int i = 0; i < Engine.inst.akorlar.Length; i++)
        {
            Chords akor = Engine.inst.akorlar[i];
            if (!_isRest)
            {
                if (akor.animName == Ad)
                {
                    return i;
                }
            }
            else
            {
                if (akor.noteopt.AkorNota == Ad)
                {
                    return i;
                }
            }
        }
        return -1;
    }

    public int FindPlace()
    {
        for (int i = 0; i < TimelineChrds.Count; i++)
        {
            Move Akr = TimelineChrds[i];
            if (Akr.Uid == InsID)
            {
                return i;
            }
        }
        return -1;
    }

    public int RFindPlace()
    {
        for (int i = 0; i < TimelineRhyt.Count; i++)
        {
            RhytProp Akr = TimelineRhyt[i];
            if (Akr.RuID == InsID)
            {
                return i;
            }
        }
        return -1;
    }

    public void RhytmBlock(int tip)
    {
        StrArp = tip;
        AkorParent.inst.StrAkt(tip);
        if (tip == 0)
        {
            Engine.inst.Ahazir = true;
        }
    }
    /// <summary>
    /// Each rhythm block starts where the one before ends, at x + Kac * 4. So Kac 2 at x 0 puts the
    /// next block at 8. Only the last block keeps its resize handle enabled.
    /// </summary>
    public void RhytmEkleByPatern(string patern, int kac, string isim, int tip)
    {
        Rid++;
        
        RhthmLPref = Instantiate(TimeRhyt);
        RhytProp ap = RhthmLPref.GetComponent<RhytProp>();


            ap.RuID = Rid;
            ap.Kac = kac;
            ap.deserialize(patern,tip);
            ap.StrTip = tip;
            ap.Ad.text = isim;
        
        RhthmLPref.transform.parent = Content;
        RhthmLPref.transform.localScale = new Vector3(1, 1, 4);
        if (TimelineRhyt.Count == 0)
        {
            RhthmLPref.transform.localPosition = new Vector3(0f, 0.8f, -0.3f);
        }
        else
        {
            RhthmLPref.transform.localPosition = new Vector3(TimelineRhyt[TimelineRhyt.Count - 1].transform.localPosition.x + (TimelineRhyt[TimelineRhyt.Count - 1].Kac * 4), 0.8f, -0.3f);
            TimelineRhyt[TimelineRhyt.Count - 1].UzR.enabled = false;
            TimelineRhyt[TimelineRhyt.Count - 1].UzC.enabled = false;
        }
        ap.SetLength();
        TimelineRhyt.Add(ap);
    }
    public void RhytmEkle()
    {
        Rid++;

        RhthmLPref = Instantiate(TimeRhyt);
        RhytProp ap = RhthmLPref.GetComponent<RhytProp>();
        switch (StrArp)
        {
            case 0:
                ap.RuID = Rid;
                // Kac is Kaclik / 4 with integer division, so a Kaclik of 6 gives 1.
                ap.Kac = Se.Bse.Kaclik / 4;
                ap.StrTip = StrArp;
                ap.Ad.text = Se.Bse.Isim.text;

                // Vur gets one symbol for each step value. vr is not reset inside the loop, so a
                // step value outside 0–7 repeats the symbol before it.
                string vr = string.Empty;
                for (int i = 0; i < Se.Bse.Sv.Length; i++)
                {
                    ap.Strm[i] = Se.Bse.Sv[i];

                    switch (ap.Strm[i])
                    {
                        case 0:
                            vr = "^";
                            break;
                        case 1:
                            vr = "]";
                            break;
                        case 2:
                            vr = "§";
                            break;
                        case 3:
                            vr = "¦";
                            break;
                        case 4:
                            vr = "+";
                            break;
                        case 5:
                            vr = "-";
                            break;
                        case 6:
                            vr = "~";
                            break;
                        case 7:
                            vr = "¨";
                            break;
                    }
                    ap.Vur += vr;
                }
                break;
            case 1:
                ap.RuID = Rid;
                ap.Kac = Ae.Bae.Kaclik / 4;
                ap.StrTip = StrArp;
                ap.Ad.text = Ae.Bae.Isim.text;

                string vr1 = string.Empty;
                for (int i = 0; i < Ae.Bae.Sv.Length; i++)
                {
                    ap.Strm[i] = Ae.Bae.Sv[i];

                    switch (ap.Strm[i])
                    {
                        case 0:
                            vr1 = "¢";
                            break;
                        case 1:
                            vr1 = "£";
                            break;
                        case 2:
                            vr1 = "¤";
                            break;
                        case 3:
                            vr1 = "¥";
                            break;
                        case 4:
                            vr1 = "-";
                            break;
                    }
                    ap.Vur += vr1;
                }
                break;
        }

        RhthmLPref.transform.parent = Content;
        RhthmLPref.transform.localScale = new Vector3(1, 1, 4);
        if (TimelineRhyt.Count == 0)
        {
            RhthmLPref.transform.localPosition = new Vector3(0f, 0.8f, -0.3f);
        }
        else
        {
            RhthmLPref.transform.localPosition = new Vector3(TimelineRhyt[TimelineRhyt.Count - 1].transform.localPosition.x + (TimelineRhyt[TimelineRhyt.Count - 1].Kac * 4), 0.8f, -0.3f);
            TimelineRhyt[TimelineRhyt.Count - 1].UzR.enabled = false;
            TimelineRhyt[TimelineRhyt.Count - 1].UzC.enabled = false;
        }
        ap.SetLength();
        TimelineRhyt.Add(ap);
        ap.Rd.Pasif();
        ap.Ad.gameObject.SetActive(true);
        ap.UzR.gameObject.SetActive(true);
        ap.UzC.enabled = true;
        ap.Rd.transform.localScale = new Vector3(1f, 0.5f, ap.Rd.transform.localScale.z);
        ap.Uz.transform.localScale = new Vector3(1f, 0.5f, ap.Uz.transform.localScale.z);
        ap.Ad.transform.localPosition = new Vector3(1.2f, 0.25f, ap.Ad.transform.localPosition.z);
        ap.Ad.fontSize = 3.8f;
    }

    /// <summary>
    /// n = 0 compacts the blocks, n = 1 enlarges them and puts them on layer 5 for editing, and n =
    /// 4 hides them. An empty list is left alone.
    /// </summary>
    public void RhtBarAdjust(int n)
    {
        if(TimelineRhyt.Count > 0)
        {
                switch (n)
                {
                    case 0:
                        List<RhytProp> liste = TimelineRhyt;
                        for (int i = 0; i < TimelineRhyt.Count; i++)
                        {
                            liste[i].Rd.Pasif();
                            liste[i].Ad.gameObject.SetActive(true);
                            liste[i].UzR.gameObject.SetActive(true);
                            liste[i].Rd.transform.localScale = new Vector3(1f, 0.1f, liste[i].Rd.transform.localScale.z);
                            liste[i].Uz.transform.localScale = new Vector3(1f, 0.1f, liste[i].Uz.transform.localScale.z);
                            liste[i].Ad.transform.localPosition = new Vector3(1.2f, 0.05f, liste[i].Ad.transform.localPosition.z);
                            liste[i].Ad.fontSize = 1.3f;
                            liste[i].Rd.gameObject.layer = 0;
                        }
                        // Compact mode turns off the resize handle of the last block. Mode 1 below
                        // turns it back on.
                        liste[inst.TimelineRhyt.Count - 1].UzC.enabled = false;
                        liste[inst.TimelineRhyt.Count - 1].UzR.enabled = false;
                        break;
                    case 1:
                        List<RhytProp> liste1 = TimelineRhyt;
                        for (int i = 0; i < TimelineRhyt.Count; i++)
                        {
                            liste1[i].Rd.Pasif();
                            liste1[i].Ad.gameObject.SetActive(true);
                            liste1[i].UzR.gameObject.SetActive(true);
                            liste1[i].Rd.transform.localScale = new Vector3(1f, 0.5f, liste1[i].Rd.transform.localScale.z);
                            liste1[i].Uz.transform.localScale = new Vector3(1f, 0.5f, liste1[i].Uz.transform.localScale.z);
                            liste1[i].Ad.transform.localPosition = new Vector3(1.2f, 0.25f, liste1[i].Ad.transform.localPosition.z);
                            liste1[i].Ad.fontSize = 3.8f;
                            liste1[i].Rd.gameObject.layer = 5;
                        }
                        liste1[inst.TimelineRhyt.Count - 1].UzC.enabled = true;
                        liste1[inst.TimelineRhyt.Count - 1].UzR.enabled = true;
                        break;
                    case 4:
                        List<RhytProp> liste2 = TimelineRhyt;
                        for (int i = 0; i < liste2.Count; i++)
                        {
                            liste2[i].Rd.Kapat();
                            liste2[i].Ad.gameObject.SetActive(false);
                            liste2[i].UzR.gameObject.SetActive(false);
                            liste2[i].Rd.gameObject.layer = 0;
                        }
                        break;
                    case 5:
                        break;
                }
        }
    }

    /// <summary>
    /// Rest lengths 2, 4, 6 and 8 map to the same symbols the rest chords use. Any other value
    /// leaves the text unchanged.
    /// </summary>
    public void RestChange(int rezo)
    {
        switch (rezo)
        {
            case 2:
                Rests.text = ";";
                break;
            case 4:
                Rests.text = "<";
                break;
            case 6:
                Rests.text = "?";
                break;
            case 8:
                Rests.text = ">";
                break;
        }
    }

    public List<Move> GroupChords1 = new List<Move>(), GroupChords2 = new List<Move>(), GroupChords3 = new List<Move>(), GroupChords4 = new List<Move>();
    public SelectGr[] Agr;
    public int SlcGr;
    public GameObject GrAdd;
    public Transform Gr1Content, Gr2Content, Gr3Content, Gr4Content;
    public List<Move> Gc;
    public Transform Co;

    public Move TmpM;

    /// <summary>
    /// An index outside 0–3 leaves Gc and Co on the previous group while SlcGr still changes.
    /// </summary>
    public void GrSelect(int Ac = 0)
    {
        switch (Ac)
        {
            case 0:
                Gc = GroupChords1;
                Co = Gr1Content;
                break;
            case 1:
                Gc = GroupChords2;
                Co = Gr2Content;
                break;
            case 2:
                Gc = GroupChords3;
                Co = Gr3Content;
                break;
            case 3:
                Gc = GroupChords4;
                Co = Gr4Content;
                break;
        }
        for (int i = 0; i < Agr.Length; i++)
        {
            Agr[i].Pasif();
            Agr[i].SilBut.SetActive(false);
        }
        SlcGr = Ac;
        if (Gc.Count > 0)
        {
            Agr[SlcGr].SilBut.SetActive(true);
            GrAdd.SetActive(true);
        }
        else
        {
            Agr[SlcGr].SilBut.SetActive(false);
            GrAdd.SetActive(false);
        }
    }

    /// <summary>
    /// A group holds at most 64 units of NotRes in total. Its scroll length is Toplam / 8 + 0.3, so
    /// 32 gives 4.3. Past 32 it scrolls to -(Toplam / 16) + 1, so 48 gives -2.
    /// </summary>
    public void GrAkorEkle()
    {
        switch (SlcGr)
        {
            case 0:
                Gc = GroupChords1;
                Co = Gr1Content;
                break;
            case 1:
                Gc = GroupChords2;
                Co = Gr2Content;
                break;
            case 2:
                Gc = GroupChords3;
                Co = Gr3Content;
                break;
            case 3:
                Gc = GroupChords4;
                Co = Gr4Content;
                break;
        }
        
        GrAdd.SetActive(true);
        if(Agr[SlcGr].Toplam + Sresol > 64)
        {
            return;
        }
        u++;
        
        AkorPref = Instantiate(TimeAkor);
        Move yeniAkor = AkorPref.GetComponent<Move>();
        yeniAkor.Uid = u;
        yeniAkor.Gr = true;
        if (!isRest)
        {
            if (SecNoteAcc == "{")
            {
                SecNoteAcc = "#";
            }
            string Name = SecNote + SecNoteAcc + SecNote1;
            yeniAkor.Nota = SecNote;
            yeniAkor.Acc = SecNoteAcc;
            yeniAkor.Ntype = SecNote1;
            yeniAkor.ChrID = GetArrayID(Name);
        }
        else
        {
            string restvalue = string.Empty;

            switch (Sresol)
            {
                case 2:
                    restvalue = ";";
                    break;
                case 4:
                    restvalue = "<";
                    break;
                case 6:
                    restvalue = "?";
                    break;
                case 8:
                    restvalue = ">";
                    break;
            }                        
            yeniAkor.Nota = restvalue;
            yeniAkor.isSus = true;            
            yeniAkor.ChrID = GetArrayID(restvalue, true);
        }
        yeniAkor.NotRes = Sresol;
        AkorPref.transform.parent = Co;
        AkorPref.transform.localScale = new Vector3(1, 1, 1);
        if (Gc.Count == 0)
        {
            Co.localPosition = new Vector3(0f, Co.transform.localPosition.y, Co.transform.localPosition.z);
            AkorPref.transform.localPosition = new Vector3(0f, 0.4f, -0.6f);
            Gc.Add(yeniAkor);
        }
        else
        {
            AkorPref.transform.localPosition = new Vector3(Gc[Gc.Count - 1].transform.localPosition.x + Gc[Gc.Count - 1].NotRes, 0.4f, -0.6f);
            Gc.Add(yeniAkor);
        }
        float X = Co.localPosition.x;
        Agr[SlcGr].Toplam += Sresol;
        Agr[SlcGr].Sa.ContentLength = Agr[SlcGr].Toplam / 8 + 0.3f;
        Co.localPosition = new Vector3(X, Co.transform.localPosition.y, Co.transform.localPosition.z);
        if (Agr[SlcGr].Toplam > 32)
        {
            Co.DOMoveX(-(Agr[SlcGr].Toplam / 16f) + 1, 0.2f).OnComplete(() => { X = Co.localPosition.x; }); ;
        }

        if (Gc.Count > 0)
        {
            Agr[SlcGr].SilBut.SetActive(true);
        }
        else
        {
            Agr[SlcGr].SilBut.SetActive(false);
        }
        TmpCarp = yeniAkor.NotRes;
    }

    /// <summary>
    /// Adds the selected group's chords to the timeline in order, keeping their widths and rest
    /// flags. It uses the same 0.7 s debounce as AkorEkle.
    /// </summary>
    public void GroupEkle()
    {
        if (!Cread)
        {
            for (int i = 0; i < Gc.Count; i++)
            {
                GrupAdd(Gc[i].ChrID, Gc[i].NotRes, true, Gc[i].isSus);
            }
            Cread = true;
            CancelInvoke("AcBekle");
            Invoke("AcBekle", 0.7f);
        }
    }

    public void GroupSil()
    {
        GrAdd.SetActive(false);

        foreach (Move sil in Gc)
        {
            Destroy(sil.gameObject);
        }
        Gc.Clear();

        TlineTempAct = 0;
        Co.localPosition = new Vector3(0f, Co.transform.localPosition.y, Co.transform.localPosition.z);
        Agr[SlcGr].SilBut.SetActive(false);
        Agr[SlcGr].Toplam = 0;
    }

    /// <summary>
    /// u is raised twice for each chord, so Uids stay unique and increasing but are not
    /// consecutive. Tl.isYukle stays off for 1 s until Yuk turns it back on.
    /// </summary>
    public void GrupAdd(int akorID, int noteRes = 8, bool reCalc = true, bool susmu = false)
    {
        if (TimelineChrds.Count > 64)
        {
            return;
        }
        NotSil.localPosition = new Vector3(0, -10, 0);
        u++;
        Tl.isYukle = false;
        Invoke("Yuk", 1f);
        if (akorID > -1 && akorID < Engine.inst.akorlar.Length)
        {
            Chords Sert = Engine.inst.akorlar[akorID];
          u++;
            AkorPref = Instantiate(TimeAkor);
            Move yeniAkor = AkorPref.GetComponent<Move>();
            yeniAkor.Pasif();
            yeniAkor.Uid = u;
            yeniAkor.NotRes = noteRes;
            yeniAkor.isSus = susmu;
            string Name = SecNote + SecNoteAcc + SecNote1;
            yeniAkor.Nota = Sert.noteopt.AkorNota;
            yeniAkor.Acc = Sert.noteopt.NotaAcc;
            yeniAkor.Ntype = string.Empty;
            yeniAkor.ChrID = akorID;
            AkorPref.transform.parent = Content;
            AkorPref.transform.localScale = new Vector3(1, 1, 1);
            if (TimelineChrds.Count == 0)
            {
                AkorPref.transform.localPosition = new Vector3(0f, 0.4f, -0.6f);
                TimelineChrds.Add(yeniAkor);
                TmpM = yeniAkor;
                yeniAkor.Bas(true);
            }else if (InsID == -5)
            {
                AkorPref.transform.localPosition = new Vector3(TimelineChrds[TimelineChrds.Count - 1].transform.localPosition.x + TimelineChrds[TimelineChrds.Count - 1].NotRes, 0.4f, -0.6f);
                yeniAkor.Aktif();
                if(TmpM != null)
                   TmpM.Pasif();
                TimelineChrds.Add(yeniAkor);
                TmpM = yeniAkor;;
                yeniAkor.Bas(true);
            }
            else
            {
                int ID = FindPlace();
                if (ID > 0)
                {
                    AkorPref.transform.localPosition = new Vector3(TimelineChrds[ID-1].transform.localPosition.x + TimelineChrds[ID - 1].NotRes, 0.4f, -0.6f);
                }
                else
                {
                    AkorPref.transform.localPosition = new Vector3(TimelineChrds[0].transform.localPosition.x + TimelineChrds[0].NotRes, 0.4f, -0.6f);
                }
                yeniAkor.Aktif();

                if(TmpM != null)
                   TmpM.Pasif();
                TimelineChrds.Insert(ID, yeniAkor);
                TmpM = yeniAkor;;
                yeniAkor.Bas(true);
            }

            if (MenuAcik)
            {
                Insert.gameObject.SetActive(true);
                Insert.transform.localPosition = new Vector3(yeniAkor.transform.localPosition.x + yeniAkor.NotRes - (0.19f), Insert.transform.localPosition.y, Insert.transform.localPosition.z);
            }
           TmpCarp = yeniAkor.NotRes;
            Recalculate(true);
            Invoke("EndOturt", 0.6f);

            EndPoint.localPosition = new Vector3(TimelineChrds[TimelineChrds.Count - 1].transform.localPosition.x + TimelineChrds[TimelineChrds.Count - 1].NotRes, 0f, -1f);
            if(TimelineChrds.Count > 5 && InsID == -5)
                Invoke("Yerles", 0.7f);
        }
    }

	void AcBekle(){
		Cread = false;
	}
    /// <summary>
    /// Blocks repeat taps for 0.7 s. CancelInvoke restarts the window, so the last tap inside it
    /// decides when adding opens again.
    /// </summary>
    public void AkorEkle()
    {
        if (!Cread)
        {
            AkorEkle1();
            Cread = true;
            CancelInvoke("AcBekle");
			Invoke("AcBekle", 0.7f);
        }
    }
    /// <summary>
    /// The guard checks Count &gt; 64, so the timeline can reach 65 chords. An accidental "{" is
    /// stored as "#" before the name lookup.
    /// </summary>
    public void AkorEkle1()
    {
        if (TimelineChrds.Count > 64)
        {
            return;
        }
        NotSil.localPosition = new Vector3(0,-10,0);
        u++;
        AkorPref = Instantiate(TimeAkor);
        Move yeniAkor = AkorPref.GetComponent<Move>();
        yeniAkor.Aktif();
        yeniAkor.Uid = u;
        // The chord name is note + accidental + type, and it must match an animName exactly or
        // ChrID becomes -1.
        if (!isRest)
        {
            if (SecNoteAcc == "{")
            {
                SecNoteAcc = "#";
            }
            string Name = SecNote + SecNoteAcc + SecNote1;
            yeniAkor.Nota = SecNote;
            yeniAkor.Acc = SecNoteAcc;
            yeniAkor.Ntype = SecNote1;
            yeniAkor.ChrID = GetArrayID(Name);
        }
        else
        {
            string restvalue = string.Empty;

            switch (Sresol)
            {
                case 2:
                    restvalue = ";";
                    break;
                case 4:
                    restvalue = "<";
                    break;
                case 6:
                    restvalue = "?";
                    break;
                case 8:
                    restvalue = ">";
                    break;
            }

            yeniAkor.Nota = restvalue;
            yeniAkor.isSus = true;
            yeniAkor.ChrID = GetArrayID(restvalue, true);
        }
        yeniAkor.NotRes = Sresol;
        AkorPref.transform.parent = Content;
        AkorPref.transform.localScale = new Vector3(1, 1, 1);
        if (TimelineChrds.Count == 0)
        {
            AkorPref.transform.localPosition = new Vector3(0f, 0.4f, -0.6f);
            TimelineChrds.Add(yeniAkor);
            TmpM = yeniAkor;
            yeniAkor.Bas(true);
        }
        else if(InsID == -5)
        {
            AkorPref.transform.localPosition = new Vector3(TimelineChrds[TimelineChrds.Count - 1].transform.localPosition.x + TimelineChrds[TimelineChrds.Count - 1].NotRes, 0.4f, -0.6f);
            yeniAkor.Aktif();
            if(TmpM != null)
               TmpM.Pasif();
            TimelineChrds.Add(yeniAkor);
            TmpM = yeniAkor;
            yeniAkor.Bas(true);
        }
        else
        {
            // In insert mode the chord goes into the list at the marker's index. Its x here is
            // only provisional, because Recalculate below moves every chord to its final place.
            int ID = FindPlace();
            if(ID>0)
            {
                AkorPref.transform.localPosition = new Vector3(TimelineChrds[ID-1].transform.localPosition.x + TimelineChrds[ID - 1].NotRes, 0.4f, -0.6f); 
            }
            else
            {
                AkorPref.transform.localPosition = new Vector3(TimelineChrds[0].transform.localPosition.x + TimelineChrds[0].NotRes, 0.4f, -0.6f);
            }
            yeniAkor.Aktif();
            if(TmpM!=null)
               TmpM.Pasif();
            TimelineChrds.Insert(ID, yeniAkor);
            TmpM = yeniAkor;
            yeniAkor.Bas(true);
        }

        // The insert marker sits just before the new chord's right edge (x + NotRes - 0.19), but
        // only while the menu is open.
        if (MenuAcik)
        {
            Insert.gameObject.SetActive(true);
            Insert.transform.localPosition = new Vector3(yeniAkor.transform.localPosition.x + yeniAkor.NotRes - (0.19f), Insert.transform.localPosition.y, Insert.transform.localPosition.z);
        }
        TmpCarp = yeniAkor.NotRes;
        Recalculate(true);
        Invoke("EndOturt", 0.6f);

        EndPoint.localPosition = new Vector3(TimelineChrds[TimelineChrds.Count - 1].transform.localPosition.x + TimelineChrds[TimelineChrds.Count - 1].NotRes, 0f, -1f);
        // Once there are more than five chords in append mode, Yerles runs after the 0.6 s
        // EndOturt, so it wins the scroll.
        if (TimelineChrds.Count > 5 && InsID == -5)
            Invoke("Yerles", 0.7f);
    }

    /// <summary>
    /// Used when a timeline is loaded. IDs 96–99 are marked as rests. After every add the selection
    /// goes back to the first chord. It returns null when the timeline is full or the ID is out of
    /// range.
    /// </summary>
    public Move AkorEkleByID(int akorID, int noteRes = 8, bool reCalc = true)
    {
        Tl.isYukle = false;
        Invoke("Yuk", 1f);
        if (TimelineChrds.Count > 64)
        {
            return null;
        }
        if (akorID > -1 && akorID < Engine.inst.akorlar.Length)
        {
            Chords Sert = Engine.inst.akorlar[akorID];
            u++;
            AkorPref = Instantiate(TimeAkor);
            Move yeniAkor = AkorPref.GetComponent<Move>();
            yeniAkor.Pasif();
            yeniAkor.Uid = u;
            yeniAkor.NotRes = noteRes;
            yeniAkor.Nota = Sert.noteopt.AkorNota;
            yeniAkor.isSus = (akorID > 95) && akorID < 100;
            yeniAkor.Acc = Sert.noteopt.NotaAcc;
            yeniAkor.Ntype = string.Empty;
            yeniAkor.ChrID = akorID;
            AkorPref.transform.parent = Content;
            AkorPref.transform.localScale = new Vector3(1, 1, 1);
            if (TimelineChrds.Count == 0)
            {
                AkorPref.transform.localPosition = new Vector3(0f, 0.4f, -0.6f);
            }
            else
            {
                AkorPref.transform.localPosition = new Vector3(TimelineChrds[TimelineChrds.Count - 1].transform.localPosition.x + TimelineChrds[TimelineChrds.Count - 1].NotRes - (0.19f), 0.4f, -0.6f);
            }
            TimelineChrds.Add(yeniAkor);
            TmpM = yeniAkor;
            if (reCalc)
            {
                Recalculate(true);
            }
            Invoke("EndOturt", 0.5f);

            TmpM = TimelineChrds[0];
            TimelineChrds[0].Bas(false);
            TimelineChrds[0].Aktif();
            EndPoint.localPosition = new Vector3(TimelineChrds[TimelineChrds.Count - 1].transform.localPosition.x + TimelineChrds[TimelineChrds.Count - 1].NotRes, 0f, -1f);
            if (TimelineChrds.Count > 5 && InsID == -5 && MenuAcik)
                Invoke("Yerles", 0.3f);
            return yeniAkor;
        }
        return null;
    }

    /// <summary>
    /// Ends the 1 s loading window opened by the add methods and makes sure playback is not left
    /// running.
    /// </summary>
    void Yuk()
    {
        Tl.isYukle = true;
        Tl.Caldir = false;
    }

    /// <summary>
    /// When the last chord is past x 40, the content scrolls so the insert marker is about 10 units
    /// in. For example, a marker at 80 gives -10.
    /// </summary>
    void Yerles()
    {
        if (MenuAcik)
        {
            Insert.gameObject.SetActive(true);
            Insert.transform.localPosition = new Vector3(TimelineChrds[TimelineChrds.Count - 1].transform.localPosition.x + TimelineChrds[TimelineChrds.Count - 1].NotRes - (0.08f), Insert.transform.localPosition.y, Insert.transform.localPosition.z);
        }

        if(TimelineChrds[TimelineChrds.Count - 1].transform.localPosition.x > 40f)
        {
            Content.DOLocalMoveX(-1f * (Insert.transform.localPosition.x / 4) + 10f, 0.4f);
        }
        Tl.Caldir = false;
    }
    /// <summary>
    /// The value passed in is compared with TmpM's Uid, not its chord ID.
    /// </summary>
    public void TlChordCal(int ChrID)
    {
        if (TmpM != null && ChrID != TmpM.Uid)
        {
            TmpM.Pasif();
        }
    }

    public int[] pipi;
    public string ohanda;

    /// <summary>
    /// Builds the encryption key one character at a time from the integer codes in pipi. It must
    /// run before the first LoadInt or SaveInt, which is why Awake calls it before Getty.
    /// </summary>
    public void getoha()
    {
     string o = string.Empty;
       pipi.PGEach (p => {
			o += Convert.ToChar(p).ToString();
		});
        ohanda = o;
    }



    /// <summary>
    /// EditType 0 clears chords and rhythms and returns to append mode (InsID -5). EditType 1
    /// clears only the rhythm blocks.
    /// </summary>
    public void HepsiniSil()
    {
        switch (EditType)
        {
            case 0:
                    InsID = -5;
                    NotSil.localPosition = new Vector3(0, -10, 0);
                    StArPar.localPosition = new Vector3(-1.76f, 0.3f, 15f);
                    Insert.transform.position = new Vector3(-10000, Insert.transform.position.y, Insert.transform.position.z);
                    foreach (Move Akr in TimelineChrds)
                    {
                        Destroy(Akr.gameObject);
                    }
                    TimelineChrds.Clear();
                    TlineTempAct = 0;
                    Content.localPosition = new Vector3(0f, Content.transform.localPosition.y, this.transform.localPosition.z);

                    foreach (RhytProp Akr in TimelineRhyt)
                    {
                        Destroy(Akr.gameObject);
                    }
                    TimelineRhyt.Clear();
                break;
            case 1:

                foreach (RhytProp Akr in TimelineRhyt)
                {
                    Destroy(Akr.gameObject);
                }
                TimelineRhyt.Clear();
                break;
        }
    }

    public void HepsiniSilButtonClick()
    {
        PGMessageBoxManager.inst.ShowMessage(string.Empty, "Are you sure you want to \nremove all the chords from the timeline?", true, true, false, "YES", "NO", () =>
        {
            HepsiniSil();
        });
    }

    /// <summary>
    /// This always hides the lock at index 1.
    /// </summary>
    public void Lkaldir()
    {
        int Kl = 0;
        Kl = 1;
        HedKil[Kl].gameObject.SetActive(false);
    }

    public KilAc[] HedKil;
    public KilAc[] Sinavs;
    int HedKilID = 0;
    /// <summary>
    /// Colours and opens the lock at HedKilID. That index comes from CheckTime or KilidiAc, so one
    /// of them must run before this.
    /// </summary>
    public void AktifEt()
    {
        HedKil[HedKilID].Zemin.color = AcilZemin;
        HedKil[HedKilID].Sisaret.color = AcilYazi;
        HedKil[HedKilID].SoSayi.color = AcilYazi;
        HedKil[HedKilID].Acik = true;
        if (HedKil[HedKilID].isSinav)
        {
            HedKil[HedKilID].Kep.color = AcilYazi;

        }
    }
    /// <summary>
    /// The lock that follows KilID becomes the unlock target. SinID is 1-based: it builds the "YS"
    /// key here and is used as SelPuan - 1 to index Sinavs in Sonuc.
    /// </summary>
    public void KilidiAc(bool Acik, int KilID, bool isSinav, int SinID, int Basari, int EnAz,bool isDip)
    {
        if (Acik && isSinav)
        {
            AzGerek = EnAz;
            HedKilID = KilID + 1;
            SelPuan = SinID;
            SnID = "YS" + SinID;
            SelectBasari = Basari;
            SinavYap();
        }
        else if(Acik && isDip)
        {
            OpenDip();
        }
    }
    void OpenDip()
    {
        tmDiplomaDate.text = DateTime.Now.ToString("dd.MM.yyyy");
        DiplomPage.SetActive(true);
    }
    public void CloseDip()
    {
        DiplomPage.SetActive(false);
    }
    public void PuanHesap()
    {
    }

    public void OpenSinSayf()
    {
        Menu.SetActive(false);
        CloseGiris();
        SinSayf.SetActive(true);
        OpenGrad();
    }
    public void CloseSinSayf()
    {
        OpenMenu();
        SinSayf.SetActive(false);
        CloseGrad();
        RestoreSession ();
    }
    public void OpenSinavHaz()
    {
        SinavHazirlan.SetActive(true);
        SinSayf.SetActive(false);
        CloseGrad();
    }
    public void CloseSinavHaz()
    {
        SinavHazirlan.SetActive(false);
        SinSayf.SetActive(true);
        OpenGrad();
        SinavSayfa.SetActive(false);
        CloseGiris();
        isLearn = false;
    }

    public void LearnAc()
	{
        Orta.SetActive(true);
		El.DOLocalMoveX (-2.5f, 0.6f);
		Pena.DOLocalMoveX (-2.5f, 0.6f);
        OklarPassive();
        CloseLrnBut.SetActive (true);
        Tl.transform.localScale = new Vector3(1, 1, 1);
        TimelineGo.SetActive (true);
        Kamer.enabled = true;
        if (!isLearn)
        {
            SinavSorulariniEkle(SinavID);
            PGTaskManager.inst.TimedMethod (0.5f, () => {
                TmpM = TimelineChrds[0];
                TimelineChrds[0].Bas(false);
                Tl.Caldir = false;
                CamEngine.inst.Follow2();
            });
        }
        SinavHazirlan.SetActive(false);
        Kamer.transform.position = CamDef.position;
        Kamer.transform.rotation = CamDef.rotation;
        Dist.minDistance = 4.3f;
        Dist.maxDistance = 6f;
        Dist.idealDistance = 6f;
        Kamer.depth = -1;
        Kamer.backgroundColor = new Color32(6, 6, 6, 255);;
        Dist.enabled = true;
        Drag.enabled = true;
        NotaChart.SetActive(true);
        Gest.SetScreenMask();

        Insert.transform.position = new Vector3(-10000, Insert.transform.position.y, Insert.transform.position.z);
        NotSil.localPosition = new Vector3(0, -10, 0);

        Content.localPosition = new Vector3(0f, Content.transform.localPosition.y, this.transform.localPosition.z);
        isLearn = true; MenuAcik = false;
        LayoutButs[0].Active();
    }

    public void LearnKapat()
    {
        CloseLrnBut.SetActive(false);
        CloseGiris();
        SinavHazirlan.SetActive(true);
        TimelineGo.SetActive(false);
        Kamer.enabled = false;

    }



    /// <summary>
    /// If Kil &gt;= HedKilID, this quiz was already passed and the message shows the best score.
    /// Otherwise it shows the score needed to unlock. Level 24 gets the last-stage text.
    /// </summary>
    public void SinavYap()
    {
        UstCamPasif ();
		CamEngine.inst.CamTar.position = CamEngine.inst.ElDum.position;
		Polyinfo.SetActive(false);
        iyiSon = false;
        
        TryAg.text = _L.GetString("START");
        Later.text = _L.GetString("EXIT");
        SinTitle.text = _L.GetString("GETREADY");
        if (Kil >= HedKilID)
        {
            SinMesaj.text = string.Format(_L.GetString("QUIZ1"),SelectBasari);
        }
       else if (Kil < 24)
        {
            SinMesaj.text = string.Format(_L.GetString("QUIZ2"),AzGerek);
        }
        else if (Kil == 24)
        {
            SinTitle.text = _L.GetString("CONGRATS");
            SinMesaj.text = _L.GetString("QUIZ3");
        }
        Kamer.depth = -1;
        Kamer.backgroundColor = new Color32(6, 6, 6, 255);
        CloseMenuBut.localPosition = new Vector3(7, CloseMenuBut.localPosition.y, -6);
        OpenSinavHaz();
    }

    /// <summary>
    /// After a successful quiz, Rs.ShowWindow only runs when the level is a multiple of 4, for
    /// example 4, 8 or 12.
    /// </summary>
    public void LaterPlay()
    {
        CamEngine.inst.Sinav = 0;
        if (iyiSon)
        {
            if (Kil % 4 == 0)
            {
                Engine.inst.Rs.ShowWindow();
            }
        }
        Dist.minDistance = 4.3f;
        Dist.maxDistance = 6f;

        Gest.Tur = TmpTur;
        CloseSinavHaz();
    }

    /// <summary>
    /// The distractor pool gets the questions of every lesson before SinavID. The current lesson's
    /// questions are shuffled and, if fewer than 10, padded up to 10. Lessons[SinavID] must exist
    /// and must not be empty, because Sorular[Count - 1] is read.
    /// </summary>
    public void SinavBasla()
    {
        Orta.SetActive (false);
		CamEngine.inst.Sinav = 0.35f;
		NotaChart.SetActive(false);
        Kamer.enabled = true;
        Gest.Mask = 0.1f;
        Gest.Tur = 2;
        MenuBut.SetActive(false);
        Engine.inst.SesVer = true;

        for (int i = 0; i < Dy.Length; i++)
        {
            var copcuk = Dy[i].GetComponent<TextMeshPro>();
            copcuk.text = (i + 1).ToString();
        }
        Drag.enabled = true;
        Dist.enabled = true;
        Dist.idealDistance = 5f;
        Kamer.transform.position = CamDef.position;
        Kamer.transform.rotation = CamDef.rotation;

        Dist.minDistance = 2.9f;
        Dist.maxDistance = 6f;
        SinavSayfa.SetActive(true);
        Yeterli = 0;
        Menu.SetActive(false);
        SinavHazirlan.SetActive(false);

        Kamer.rect = new Rect(0, 0, 1f, 1f);
        CheckKapat();
        SoruSira = -1;
        Sorular.Clear();
        SoruHavuzu.Clear();
        for (int i = 0; i < SinavID; i++)
        {
            List<int> CurLesson = Lessons[i].Sorular;
            SoruHavuzu.AddRange(CurLesson);
        }
        List<int> CurLessoon = Lessons[SinavID].Sorular;
        Sorular.AddRange(CurLessoon);
        Sorular.PGShuffle();
        // Padding draws from the earlier lessons, or from the current lesson when there are none
        // (lesson 0). A draw equal to the one just added is skipped, so only back-to-back repeats
        // are avoided.
        if (Sorular.Count < 10)
        {
            int iks = Sorular[Sorular.Count - 1];
            while (Sorular.Count < 10)
            {
                int itott = 0;
                if (SoruHavuzu.Count == 0)
                {
                    itott = UnityEngine.Random.Range(0, CurLessoon.Count);
                    if (CurLessoon[itott] == iks)
                    {
                        continue;
                    }
                    iks = CurLessoon[itott];
                }
                else
                {
                    itott = UnityEngine.Random.Range(0, SoruHavuzu.Count);
                    if (SoruHavuzu[itott] == iks)
                    {
                        continue;
                    }
                    iks = SoruHavuzu[itott];
                }
                Sorular.Add(iks);
            }
        }
        // The current lesson joins the pool only after padding. That way its chords can appear as
        // wrong choices but did not feed the padding above.
        SoruHavuzu.AddRange(CurLessoon);
        CoktanSecHazirla();
    }
    public tk2dSlicedSprite ZamanBar;
    public Tweener Hr;

    /// <summary>
    /// Each question gets a 10-second linear tween that shrinks the bar from 1205 to 0 width. When
    /// it runs out, it counts as a wrong answer. SoruSira starts at -1 in SinavBasla, so the first
    /// question is index 0.
    /// </summary>
    public void CoktanSecHazirla()
    {
        ZamanBar.gameObject.SetActive(true);
        ZamanBar.dimensions = new Vector2(1205f, 6.9f);
        Hr = DOTween.To(() => ZamanBar.dimensions, h => ZamanBar.dimensions = h, new Vector2(0f, 6.9f), 10f).SetEase(Ease.Linear).OnComplete( () => { CevapSec(false); } );

        SoruSira++;
        Engine.inst.SelectChord(Sorular[SoruSira]);
        Cevaplar.Clear();
        Cevaplar.Add(Sorular[SoruSira]);
        // The choices are the correct chord plus three other IDs from the pool. The pool needs at
        // least four distinct IDs or this loop cannot finish. Cevap must have at least four slots.
        while (Cevaplar.Count < 4)
        {
            int havuzIndex = UnityEngine.Random.Range(0, SoruHavuzu.Count);
            int adayID = SoruHavuzu[havuzIndex];
            if (!Cevaplar.Contains(adayID)) {
                Cevaplar.Add(adayID);
            }else{
                continue;
            }
        }
        Cevaplar.PGShuffle();
        for (int i = 0; i < Cevaplar.Count; i++)
        {
            Cevap[i].TmCCevap.text = Engine.inst.akorlar[Cevaplar[i]].GetDisplayNoteName();
            if (Cevaplar[i] == Sorular[SoruSira])
            {
                Cevap[i].isDogru = true;
            }
            else
            {
                Cevap[i].isDogru = false;
            }
        }

        Basti = false;
    }

    bool Basti;
    /// <summary>
    /// Basti makes sure only the first answer for a question counts, whether it comes from a tap or
    /// from the timeout. Killing Hr stops OnComplete from answering again after a tap.
    /// </summary>
    public void CevapSec(bool Dogru)
    {
        if (!Basti)
        {
            if (Dogru)
            {
                DogruFx.Play();
                int Acord = Sorular[SoruSira];
                var copcuk = Dy[SoruSira].GetComponent<TextMeshPro>();
                copcuk.text = Engine.inst.akorlar[Acord].GetDisplayNoteName();
                Dy[SoruSira].DogruCheck();
                Yeterli++;
                Basti = true;
                ZamanBar.gameObject.SetActive(false);
                ZamanBar.dimensions = new Vector2(0f, 6.9f);
                Hr.Kill();
            }
            else
            {
                YanlisFx.Play();
                Dy[SoruSira].YanlisCros();
                Basti = true;
                int Acord = Sorular[SoruSira];
                var copcuk = Dy[SoruSira].GetComponent<TextMeshPro>();
                copcuk.text = Engine.inst.akorlar[Acord].GetDisplayNoteName();
                ZamanBar.gameObject.SetActive(false);
                ZamanBar.dimensions = new Vector2(0f, 6.9f);
                Hr.Kill();
            }
            // Questions 0 to 8 lead to the next one after 0.7 s. The answer to index 9, the tenth,
            // leads to the result after 1 s, so Dy must have 10 entries.
            if (SoruSira < 9)
            {
                Invoke("CoktanSecHazirla", 0.7f);
            }
            else
            {
                Invoke("Sonuc", 1f);
            }
        }
    }

    /// <summary>
    /// There are two outcomes. If the lesson was already passed (Kil &gt;= HedKilID), a score at or
    /// above the stored best is saved. Otherwise, reaching AzGerek raises the level to HedKilID and
    /// saves it under "KilY".
    /// </summary>
    public void Sonuc()
    {
        SinavSayfa.SetActive(false);
        if (Kil >= HedKilID)
        {
            if (Yeterli >= SelectBasari)
            {
                iyiSon = true;
                SaveInt(SnID, Yeterli);
                if (Yeterli < 10)
                {
                    TryAg.text = _L.GetString("TRYAGAIN");
					Later.text = _L.GetString("EXIT");
                    SinTitle.text = _L.GetString("AWESOME");
                    SinMesaj.text = _L.GetString("BETTER");
                }
                else if (Yeterli == 10)
                {
                    SinTitle.text = _L.GetString("PERFECT");
                    SinMesaj.text = _L.GetString("ALLCORRECT");
                    TryAg.text = _L.GetString("PLAYAGAIN");
                    Later.text = _L.GetString("EXIT");
                    Prize.Play();
                }
            }
            else
            {
				SinTitle.text = (_L.CurrentLang == eLanguage.Spanish ?"¡" : string.Empty) + _L.GetString("TRYAGAIN") + "!";
                SinMesaj.text = _L.GetString("BETTERJOB");
                TryAg.text = _L.GetString("TRYAGAIN");
				Later.text = _L.GetString("EXIT");
            }
            SinavHazirlan.SetActive(true);
            if (Yeterli > SelectBasari)
            {
                SelectBasari = Yeterli;
                Sinavs[SelPuan - 1].UpdateBasari(Yeterli);
            }
        }
        else
        {
            if (Yeterli >= AzGerek)
            {
                iyiSon = true;
                AktifEt();
                // The new level is kept in memory and on disk together, so a restart reopens the
                // same locks through kilAc.
                Kil = HedKilID;
                SaveInt("KilY", HedKilID);
                // HedKil[Kil - 1] is the lock just passed, and its background is set back to the
                // passive colour.
                HedKil[Kil - 1].Zemin.color = ButColorPas;
                if (Yeterli == 6)
                {
                    SinTitle.text = _L.GetString("GOOD");
                    SinMesaj.text = string.Format(_L.GetString("ANSWERCNT"),Yeterli) +"\n"+ _L.GetString("UNLOCKCHORD");
                    TryAg.text = _L.GetString("TRYAGAIN");
                    Later.text = _L.GetString("GETCHORD");
                }
                else if (Yeterli == 7)
                {
                    SinTitle.text = _L.GetString("VERYGOOD");
                    SinMesaj.text = string.Format(_L.GetString("ANSWERCNT"), Yeterli) + "\n" + _L.GetString("UNLOCKCHORD");
                    TryAg.text = _L.GetString("TRYAGAIN");
                    Later.text = _L.GetString("GETCHORD");
                }
                else if (Yeterli == 8)
                {
                    SinTitle.text = _L.GetString("GREAT");
                    SinMesaj.text = string.Format(_L.GetString("ANSWERCNT"), Yeterli) + "\n" + _L.GetString("NEWCHORD");
                    TryAg.text = _L.GetString("TRYAGAIN");
                    Later.text = _L.GetString("GETCHORD");
                }
                else if (Yeterli == 9)
                {
                    SinTitle.text = _L.GetString("AWESOME");
                    SinMesaj.text = string.Format(_L.GetString("ANSWERCNT"), Yeterli) + "\n" + _L.GetString("NEWCHORD");
                    TryAg.text = _L.GetString("TRYAGAIN");
                    Later.text = _L.GetString("GETCHORD"); 
                }
                else if (Yeterli == 10)
                {
                    // After the level is raised, Kil == 25 means the last quiz was passed with all
                    // ten correct, so the gift text and the final entry are shown.
                    if (Kil < 25)
                    {
                        TryAg.text = _L.GetString("PLAYAGAIN");
                        Later.text = _L.GetString("GETCHORD");
                        SinMesaj.text = _L.GetString("ALLCORRECT") + "\n" + _L.GetString("NEWCHORD");
                        Prize.Play();
                        int titleChoice = UnityEngine.Random.Range(0, 2);
                        if (titleChoice == 0)
                        {
                            SinTitle.text = _L.GetString("PERFECT");
                        }
                        else
                        {
                            SinTitle.text = _L.GetString("EXCELLENT");
                        }
                    }
                    else if (Kil == 25)
                    {
                        Prize.Play();
                        TryAg.text = _L.GetString("MASTER");
                        Later.text = _L.GetString("GETGIFT");
                        SinMesaj.text = _L.GetString("ALLCORRECTFANTAS") + "\n" + _L.GetString("GIFTUNLOCK");
                        FinYazi.text = _L.GetString("PLAYERUNLOCKED");
                        HedKil[HedKilID].gameObject.SetActive(true);
                        FinYazi.color = ButColorAkt;
                    }
                }
            }
            else
            {
                TryAg.text = _L.GetString("TRYAGAIN");
				SinTitle.text = (_L.CurrentLang == eLanguage.Spanish ? "¡" : string.Empty) + _L.GetString("TRYAGAIN") + "!";
                if (Yeterli == 0)
                {
                    SinMesaj.text = _L.GetString("NOCORRECT") + " :(\n" + _L.GetString("PLSTRYAGAIN");
                }
                if (Yeterli == 1)
                {
                    SinMesaj.text = _L.GetString("ONECORRECT") + " :(\n" + _L.GetString("PLSTRYAGAIN");
                }
                if (Yeterli > 1 && Kil < 24)
                {
                    SinMesaj.text = string.Format(_L.GetString("ANSWERCNT"), Yeterli) +"\n" + string.Format(_L.GetString("STAGE"), AzGerek);
                }
                if (Yeterli > 1 && Kil == 24)
                {
                    SinMesaj.text = string.Format(_L.GetString("ANSWERCNT"), Yeterli) + "\n" + _L.GetString("ALLANSWERMUSTCORRECT") ;
                }
            }
            // On a failed attempt, the best score still goes up when this one is higher, so
            // progress toward AzGerek is kept.
            if (Yeterli > SelectBasari)
            {
                SaveInt(SnID, Yeterli);
                SelectBasari = Yeterli;
                Sinavs[SelPuan - 1].UpdateBasari(Yeterli);
            }
            SinavHazirlan.SetActive(true);
        }
    }

    public void AkorKaydet()
    {
        SaveTimeLine();
    }

    /// <summary>
    /// Adds seven chords using the current note selection. Only the count of the list is used. Then
    /// it selects the first chord.
    /// </summary>
    public void LoadDefault()
    {
        List<int> ilk = new List<int>();
        ilk.Add(0);
        ilk.Add(6);
        ilk.Add(13);
        ilk.Add(4);
        ilk.Add(12);
        ilk.Add(3);
        ilk.Add(11);
        for (int i = 0; i < ilk.Count; i++)
        {
            AkorEkle1();
        }
        TimelineChrds[TimelineChrds.Count - 1].Pasif();
        TmpM = TimelineChrds[0];
        TimelineChrds[0].Aktif();
        SesVer = true;
    }

    /// <summary>
    /// Stores the integer as its decimal text, DES-encrypted with the key in ohanda, so every
    /// progress key holds a string and not a PlayerPrefs int. LoadInt must read these keys;
    /// PlayerPrefs.GetInt would not find them.
    /// </summary>
    public void SaveInt(string key, int value)
    {
        string baski = PGUtils.DES_Encrypt(value.ToString(), ohanda);
        PlayerPrefs.SetString(key, baski);
    }

    /// <summary>
    /// A missing or empty key reads as 0, so a lesson that was never taken and a score of zero look
    /// the same. A stored value that does not decrypt to an integer throws from Convert.ToInt32.
    /// </summary>
    public int LoadInt(string key)
    {
        string baski = PlayerPrefs.GetString(key);
        if (string.IsNullOrEmpty(baski))
        {
            return 0;
        }

        baski = PGUtils.DES_Decrypt(baski, ohanda);
        return Convert.ToInt32(baski);
    }

    public void CheckKapat()
    {
        for (int i = 0; i < Dy.Length; i++)
        {
            Dy[i].Kapat();
        }
    }



    public void SocialScoreShare(string Text, string fname, bool takeSS = true)
    {
        PGShareManager.inst.TakeScreenShare(fname, "Basic Guitar Chords 3D", Text,string.Empty , takeSS);
    }

    /// <summary>
    /// The share waits 1 s, because CaptureScreenshot writes the file at the end of the frame and
    /// not during this call.
    /// </summary>
    public void TakeScreenShotAndShare()
    {
        string AppName = "BasicGuitarChords3D";
        string fname = string.Format ("{0}.png", AppName);
        Application.CaptureScreenshot(fname);
		PGTaskManager.inst.TimedMethod (1f, () => {
            SocialScoreShare(SeciliChord + " in " + AppName, fname,false);
        });
        
    }

    /// <summary>
    /// Switches only between English and the device default language.
    /// </summary>
    public void SetLangLocal()
    {
        if (_L.CurrentLang == eLanguage.English)
        {
            _L.SetLanguage(_L.DefaultLanguage);
        }
        else
        {
            _L.SetLanguage(eLanguage.English);
        }
        ShowSelLang();

    }

    public void ShowSelLang(){
        SelLang.text = GetSelectedLangText( _L.CurrentLang );
    }

    private string GetSelectedLangText(eLanguage currentLang){
        switch (currentLang) {
        case eLanguage.English:
            return _L.GetString("ENGLISH");
        case eLanguage.German:
            return _L.GetString("GERMAN");
        case eLanguage.Indonesian:
            return _L.GetString("INDONESIAN");
        case eLanguage.Russian:
            return _L.GetString("RUSSIAN");
        case eLanguage.Spanish:
            return _L.GetString("SPANISH");
        case eLanguage.Turkish:
            return _L.GetString("TURKISH");
        default:
            return string.Empty;
        }
    }

    public void VotePG()
    {
        Application.OpenURL("http://smarturl.it/BasicGuitar3DVote");
    }

    /// <summary>
    /// Maps note letters to solfège names. B becomes Si or Ti depending on the type. Rest symbols
    /// mostly keep their own glyph. An unknown note or type returns an empty string.
    /// </summary>
    public string GetChordNameByType(string note, eNoteType ntype){
        switch (note) {
        case "C":
            if (ntype == eNoteType.CDEFGAB) {
                return "C";
            } else if (ntype == eNoteType.DoReMi_Si || ntype == eNoteType.DoReMi_Ti) {
                return "Do";
            }
            break;
        case "D":
            if (ntype == eNoteType.CDEFGAB) {
                return "D";
            } else if (ntype == eNoteType.DoReMi_Si || ntype == eNoteType.DoReMi_Ti) {
                return "Re";
            }
            break;
        case "E":
            if (ntype == eNoteType.CDEFGAB) {
                return "E";
            } else if (ntype == eNoteType.DoReMi_Si || ntype == eNoteType.DoReMi_Ti) {
                return "Mi";
            }
            break;            
        case "F":
            if (ntype == eNoteType.CDEFGAB) {
                return "F";
            } else if (ntype == eNoteType.DoReMi_Si || ntype == eNoteType.DoReMi_Ti) {
                return "Fa";
            }
            break;
        case "G":
            if (ntype == eNoteType.CDEFGAB) {
                return "G";
            } else if (ntype == eNoteType.DoReMi_Si || ntype == eNoteType.DoReMi_Ti) {
                return "Sol";
            }
            break;
        case "A":
            if (ntype == eNoteType.CDEFGAB) {
                return "A";
            } else if (ntype == eNoteType.DoReMi_Si || ntype == eNoteType.DoReMi_Ti) {
                return "La";
            }
            break;
        case "B":
            if (ntype == eNoteType.CDEFGAB) {
                return "B";
            } else if (ntype == eNoteType.DoReMi_Si) {
                return "Si";
            }else if(ntype == eNoteType.DoReMi_Ti){ 
                return "Ti";
            }
            break;
		case ";":
			if (ntype == eNoteType.CDEFGAB) {
				return ";";
			} else if (ntype == eNoteType.DoReMi_Si || ntype == eNoteType.DoReMi_Ti) {
				return "DC";
			}
			break;
		case "<":
			if (ntype == eNoteType.CDEFGAB) {
				return "<";
			} else if (ntype == eNoteType.DoReMi_Si || ntype == eNoteType.DoReMi_Ti) {
				return "<";
			}
			break;
		case "?":
			if (ntype == eNoteType.CDEFGAB) {
				return "?";
			} else if (ntype == eNoteType.DoReMi_Si || ntype == eNoteType.DoReMi_Ti) {
				return "?";
			}
			break;
		case ">":
			if (ntype == eNoteType.CDEFGAB) {
				return ">";
			} else if (ntype == eNoteType.DoReMi_Si || ntype == eNoteType.DoReMi_Ti) {
				return ">";
			}
			break;
        }
        return string.Empty;
    }
    /// <summary>
    /// The serialized timeline is stored in base64 under "LastSession". LoadLastSession must decode
    /// it the same way.
    /// </summary>
    public void SaveTimeLine(){
        string timeline = PGFileManager.inst.SerializeTimeline();
        string sString = PWS.base64_encode(timeline);
        PlayerPrefs.SetString("LastSession", sString);
    }

    /// <summary>
    /// With no stored session, preset 16 is loaded instead.
    /// </summary>
    public void LoadLastSession(){
        string ses = PlayerPrefs.GetString("LastSession");
        if (!string.IsNullOrEmpty(ses)) {
            string timeline = PWS.base64_decode (ses);
            PGFileManager.inst._INT_Load (timeline);
        } else {
            PGFileManager.inst.LoadOrnPreset( 16 );
        }
    }

    public List<Lesson> Lessons = new List<Lesson>();

    public List<int> SoruHavuzu = new List<int>();

    /// <summary>
    /// Each lesson entry must hold a list under "Lesson1", "Lesson2" and so on, in the same order
    /// as the array. Every item must convert to an int chord ID.
    /// </summary>
    public void LoadLessons()
    {

        TextAsset bindData = Resources.Load<TextAsset>("Lessons/lessons");
        Dictionary<string, object> alts = (Dictionary<string, object>)PGMiniJSON.Json.Deserialize(bindData.text);

        Lessons.Clear();
        if (alts.ContainsKey("Lessons"))
        {
            List<object> lessonList = (List<object>)alts["Lessons"];

            for (int i = 0; i < lessonList.Count; i++)
            {
                Dictionary<string, object> jsonLesson = (Dictionary<string, object>)lessonList[i];

                List<object> Lecs = (List<object>)jsonLesson["Lesson" + (i + 1)];

                Lesson lecs = new Lesson();
				lecs.Sorular = new List<int>();
                Lecs.PGEach(c => {
                    lecs.Sorular.Add(Convert.ToInt32(c.ToString()));
                });

                Lessons.Add(lecs);
            }
        }
    }

    public List<int> session = new List<int>();
    /// <summary>
    /// Rebuilds the saved timeline by chord ID only. Widths come back as the default 8.
    /// </summary>
    public void RestoreSession()
    {
        if(session.Count > 0)
        {
            HepsiniSil();
            session.PGEach(c => {
                AkorEkleByID(c);
            });
            session.Clear();
        }
    }
    /// <summary>
    /// The current timeline is stored in session only when it has chords, so an empty timeline does
    /// not overwrite an earlier session. RestoreSession puts it back after the lesson.
    /// </summary>
    public void SinavSorulariniEkle(int id)
    {
        if(TimelineChrds.Count > 0)
        {
            session.Clear();
            TimelineChrds.PGEach(mov => {
				session.Add(mov.ChrID);
            });
        }
        HepsiniSil();
        List<int> Sorular = Lessons[id].Sorular;

        Sorular.PGEach(c => {
            AkorEkleByID(c);
        });
    }

	private int EnAz = 7;
	private int GiftTime = 1800;
	public void SetNewBoxSprite(){

	}

	public void OpenFretZealotWindow(){
		FretZealotWindow.SetActive (true);
	}

	public void CloseFretZealotWindow(){
		FretZealotWindow.SetActive (false);
	}
}
