/*
 * Builds the lessons page with 26 locks, where the first 25 are quizzes and the last is the
 * diploma. It then builds the quiz intro and the quiz page with four answers, ten marks, a time
 * bar and a result line, followed by the diploma page with its corner points and name input.
 * Everything goes into menu, and the diploma uses uiCamera, so Core must already have run.
 * TextInput keeps an input inactive while its labels and button are attached, and switches it on
 * only once they are set.
 */
using TMPro;
using UnityEngine;

public static partial class Scenes
{
    /// <summary>The 25 quiz locks and the diploma lock, the quiz pages, answers and marks, the diploma page.</summary>
    static void Lessons()
    {
        menu.SinSayf = Obj("LessonsPage", menu, false);
        Localized("LessonsTitle", menu.SinSayf.transform, "LESSONS");
        menu.HedKil = new KilAc[26];
        for (int i = 0; i < 26; i++)
        {
            // Only the quiz locks start active. Lock 25, the diploma, starts inactive even though
            // it is marked Acik.
            KilAc k = Add<KilAc>("Lock" + i, menu.SinSayf.transform, i < 25);
            k.KilID = i;
            k.isSinav = i < 25;
            k.isDiploma = i == 25;
            k.Acik = i == 25;
            // SinavID counts from 1, so lock 0 is quiz 1 and lock 24 is quiz 25.
            k.SinavID = i + 1;
            k.SSayi = 10;
            // The required score rises with the lock: locks 0 to 7 need 6, locks 8 to 15 need 7,
            // locks 16 to 23 need 8, and lock 24 needs 10. The diploma lock falls to the same last
            // branch. All are out of SSayi 10.
            k.EnazGerek = i < 8 ? 6 : i < 16 ? 7 : i < 24 ? 8 : 10;
            k.Sisaret = Label("LockScore" + i, k);
            k.SoSayi = Label("LockNumber" + i, k, (i + 1).ToString());
            k.Tiled = Add<tk2dTiledSprite>("LockBar" + i, k, false);
            menu.HedKil[i] = k;
        }
        menu.Sinavs = new KilAc[25];
        // Sinavs holds the same 25 lock components as HedKil, copied as references and without the
        // diploma lock.
        System.Array.Copy(menu.HedKil, menu.Sinavs, 25);

        menu.SinavHazirlan = Obj("QuizIntro", menu, false);
        menu.SinTitle = Label("QuizTitle", menu.SinavHazirlan.transform);
        menu.SinMesaj = Label("QuizMessage", menu.SinavHazirlan.transform);
        menu.TryAg = Label("QuizStartText", menu.SinavHazirlan.transform);
        menu.Later = Label("QuizExitText", menu.SinavHazirlan.transform);
        menu.SinavSayfa = Obj("QuizPage", menu, false);
        menu.Cevap = Many<Cevapla>("Answer", 4, menu.SinavSayfa.transform, (c, i) => c.TmCCevap = Label("AnswerText" + i, c));
        // Ten marks, the same number as a quiz's SSayi of 10. Each mark has a right object and a
        // wrong object, both starting hidden.
        menu.Dy = Many<DogruYanis>("Mark", 10, menu.SinavSayfa.transform, (d, i) =>
        {
            d.gameObject.AddComponent<TextMeshPro>();
            d.Dogru = Obj("MarkRight" + i, d, false);
            d.Yanlis = Obj("MarkWrong" + i, d, false);
        });
        menu.ZamanBar = Add<tk2dSlicedSprite>("QuizTimeBar", menu.SinavSayfa.transform);
        menu.FinYazi = Label("QuizResult", menu.SinavSayfa.transform);
        menu.DiplomPage = Obj("DiplomaPage", menu, false);
        Localized("DiplomaTitle", menu.DiplomPage.transform, "DIPLOMA");
        menu.tmDiplomaDate = Label("DiplomaDate", menu.DiplomPage.transform);
        PGDiplomaManager diploma = Add<PGDiplomaManager>("PGDiplomaManager", menu.DiplomPage.transform);
        diploma.tkCam = uiCamera;
        diploma.TLeft = Obj("DiplomaTopLeft", diploma).transform;
        // The two corners span an area 600 wide and 400 high, centred on the manager.
        diploma.TLeft.localPosition = new Vector3(-300, 200, 0);
        diploma.BRight = Obj("DiplomaBottomRight", diploma).transform;
        diploma.BRight.localPosition = new Vector3(300, -200, 0);
        diploma.inputText = TextInput("DiplomaName", diploma);
    }

    /// <summary>A text input field with its labels, as the song name and the diploma name use it.</summary>
    static PGTKUITextInput TextInput(string name, Component parent)
    {
        PGTKUITextInput input = Add<PGTKUITextInput>(name, parent, false);
        input.inputLabel = Add<TextMesh>(name + "Text", input);
        input.emptyDisplayLabel = Add<TextMesh>(name + "Empty", input);
        input.selectionBtn = Add<tk2dUIItem>(name + "Button", input);
        // Input is capped at 40 characters.
        input.maxCharacterLength = 40;
        // The input is activated only now, once its labels and button are in place.
        input.gameObject.SetActive(true);
        return input;
    }
}
