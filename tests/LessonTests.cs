/*
 * Tests quizzes, lesson practice, the diploma and the rating prompt through menu commands and
 * saved values. StartAtLevel saves a level (KilY) and a best score for quiz 1 (YS1), then starts
 * again so the scene loads them. Answer and Quiz answer questions by the buttons' isDogru flags
 * and wait out the pauses between questions. Dispose clears the disk-permission variable that one
 * test sets.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class LessonTests : SceneTest
{
    static MenuManager M { get { return MenuManager.inst; } }

    /// <summary>
    /// Relies on GameObject.Find finding only active objects, so an inactive window counts as not
    /// shown.
    /// </summary>
    static bool Active(string name) { return GameObject.Find(name) != null; }

    /// <summary>Answers the current question with a button whose isDogru is right, then waits for the next one.</summary>
    static void Answer(bool right)
    {
        // Sends CevapGon to the first answer button whose isDogru matches right, then waits 0.75
        // seconds for the next question.
        Cmd("send Answer" + Array.FindIndex(M.Cevap, c => c.isDogru == right) + " CevapGon");
        Run(0.75f);
    }

    /// <summary>Starts the quiz that is ready and answers the first `right` questions rightly, the rest wrongly.</summary>
    static void Quiz(int right)
    {
        Cmd("send MenuManager SinavBasla");
        // Questions 0 to right-1 are answered rightly and the rest wrongly; for example, Quiz(6)
        // gets 6 right and 4 wrong.
        for (int q = 0; q < 10; q++) Answer(q < right);
        Run(0.5f);
    }

    /// <summary>A first start that saves the level (and a best score for quiz 1), then a second start that reads them.</summary>
    void StartAtLevel(int level, int best1 = 0)
    {
        Server();
        Start(2);
        M.SaveInt("KilY", level);
        M.SaveInt("YS1", best1);
        // Starting again makes the scene read the saved values; Run(2) lets it load.
        Program.Start();
        Run(2);
        Cmd("send MenuManager OpenSinSayf");
    }

    [Fact]
    public void Quizzes_FirstQuizPassedAtItsMarkRaisesTheLevelAndTheNextStartShowsTheScore()
    {
        Server();
        Start(2);
        Cmd("send MenuManager OpenSinSayf");
        Cmd("send Lock0 Bastir");
        Assert.Equal("Get Ready!", M.SinTitle.text);
        Assert.Contains("Get at least 6 right", M.SinMesaj.text);
        // Six right reaches the mark of 6.
        Quiz(6);

        Assert.Equal("Good!", M.SinTitle.text);
        Assert.Equal("You answered 6 questions correctly.\nThe next lesson is unlocked!", M.SinMesaj.text);
        // Question 5 was the last right one and question 6 the first wrong one.
        Assert.True(M.Dy[5].Dogru.activeSelf && M.Dy[6].Yanlis.activeSelf);
        Assert.Equal(1, M.LoadInt("KilY"));
        Assert.Equal(6, M.LoadInt("YS1"));
        Assert.Empty(World.Errors);

        Program.Start();
        Run(2);
        Assert.Equal("6/10", M.HedKil[0].Sisaret.text);
        // Passing opens lock 1, and lock 2 stays closed.
        Assert.True(M.HedKil[0].Acik && M.HedKil[1].Acik);
        Assert.False(M.HedKil[2].Acik);
        Assert.Equal(6, M.Puan);
        Assert.Empty(World.Errors);
    }

    [Fact]
    public void Quizzes_UnansweredQuestionTimesOutAsWrongAndOneBelowTheMarkKeepsTheLevelButSavesTheBest()
    {
        Server();
        Start(2);
        Cmd("send MenuManager OpenSinSayf");
        Cmd("send Lock0 Bastir");
        Cmd("send MenuManager SinavBasla");
        // Waiting 10.1 seconds lets question 0 time out; the chord name and fret number are
        // hidden, and it is marked wrong.
        Run(10.1f);
        Assert.False(Active("ChordName") || Active("ChartFretNumber"));
        Assert.True(Active("MarkWrong0"));
        Assert.False(M.ZamanBar.gameObject.activeSelf);
        Run(0.7f);
        // Questions 1 to 5 are right, so with the timed-out question 0 the total is 5, one below
        // the mark.
        for (int q = 1; q < 10; q++) Answer(q < 6);
        Run(0.5f);

        Assert.Equal("Try Again!", M.SinTitle.text);
        Assert.Equal("You answered 5 questions correctly.\nYou need at least 6 correct answers to pass this stage.", M.SinMesaj.text);
        Assert.Equal(0, M.LoadInt("KilY"));
        Assert.Equal(5, M.LoadInt("YS1"));
        Assert.Equal("5/10", M.HedKil[0].Sisaret.text);
        Assert.False(M.HedKil[1].Acik);
        Assert.Empty(World.Errors);
    }

    [Fact]
    public void Quizzes_ReplayOfAPassedQuizKeepsABetterBestOnlyAndLaterPlayPromptsRatingAfterAGoodEndAtLevel4()
    {
        StartAtLevel(4, 8);
        // Start plus restart makes this the second launch, and after six seconds in all the rating
        // prompt shows.
        Run(4);
        Assert.True(Active("RateWindow"));
        Cmd("send RateAndSocial CloseWindow");
        Cmd("send Lock0 Bastir");
        Assert.Equal("Your best score is 8/10. Try to beat it!", M.SinMesaj.text);

        Quiz(7);
        // Seven right is below the saved best of 8, so 8 is kept.
        Assert.Equal("You can do better. Try to beat your best score!", M.SinMesaj.text);
        Assert.Equal(8, M.LoadInt("YS1"));
        Cmd("send MenuManager LaterPlay");
        Assert.False(Active("RateWindow"));

        Cmd("send Lock0 Bastir");
        Quiz(9);
        Assert.Equal("Awesome!", M.SinTitle.text);
        Assert.Equal(9, M.LoadInt("YS1"));
        Assert.Equal("9/10", M.HedKil[0].Sisaret.text);
        // Replaying quiz 1 does not move the level, which stays 4.
        Assert.Equal(4, M.LoadInt("KilY"));
        Cmd("send MenuManager LaterPlay");
        // Only after the good end at level 4 does LaterPlay open the rating prompt.
        Assert.True(Active("RateWindow"));
        Assert.Empty(World.Errors);
    }

    [Fact]
    public void Quizzes_LastQuizAllRightUnlocksTheDiplomaLock()
    {
        StartAtLevel(24);
        Cmd("send Lock24 Bastir");
        Assert.Equal("Congratulations!", M.SinTitle.text);
        // All ten right on the last quiz raise the level to 25, which opens lock 25.
        Quiz(10);

        Assert.Equal(25, M.LoadInt("KilY"));
        Assert.Equal("Diploma Unlocked!", M.FinYazi.text);
        Cmd("send MenuManager LaterPlay");
        Cmd("send Lock25 Bastir");
        Assert.True(M.DiplomPage.activeSelf);
        Assert.Empty(World.Errors);
    }

    [Fact]
    public void Lessons_PracticeShowsTheLessonChordsAndLeavingRestoresTheTimeline()
    {
        Server();
        Start(2);
        Cmd("send MenuManager OpenSinSayf");
        // Lock 1 is still closed at level 0, so the quiz preparation stays hidden.
        Cmd("send Lock1 Bastir");
        Assert.False(M.SinavHazirlan.activeSelf);
        Cmd("send Lock0 Bastir");
        Cmd("send MenuManager LearnAc");
        Run(1);
        // Practice replaces the timeline with the lesson's question chords, and the first one, Em,
        // plays.
        Assert.Equal(M.Lessons[0].Sorular, M.TimelineChrds.ConvertAll(m => m.ChrID));
        Assert.Equal("Em", Engine.inst.Name.text);
        Cmd("send MenuManager LearnKapat");
        Assert.True(M.SinavHazirlan.activeSelf);
        Cmd("send MenuManager LaterPlay");
        Cmd("send MenuManager CloseSinSayf");
        Run(1);
        // Closing the lesson page brings back the original four chords.
        Assert.Equal(new[] { "C", "G", "Am", "F" }, M.TimelineChrds.ConvertAll(m => m.ChrdName.text));
        Assert.Empty(World.Errors);
    }

    [Fact]
    public void Diploma_OpensWithTheDateTakesTheNamedCertificateAndSharesIt()
    {
        StartAtLevel(25);
        Cmd("send Lock25 Bastir");
        Assert.True(M.DiplomPage.activeSelf);
        Assert.Equal(DateTime.Now.ToString("dd.MM.yyyy"), M.tmDiplomaDate.text);
        Cmd("send PGDiplomaManager EditName_OnClick");
        Cmd("type Ada");
        // The typed text becomes the certificate's name.
        Assert.Equal("Ada", GameObject.Find("DiplomaNameText").GetComponent<TextMesh>().text);

        Cmd("send PGDiplomaManager TakeScreenShot");
        Run(2);
        string file = Path.Combine(DataPath, "BGChords3D_Cert.png");
        Texture2D png = new Texture2D(0, 0);
        Assert.True(png.LoadImage(File.ReadAllBytes(file)));
        // The screenshot is saved as a 600 by 400 PNG, and the share line in Output names that
        // file.
        Assert.Equal((600, 400), (png.width, png.height));
        Assert.Contains("android.intent.extra.STREAM=\"" + file + "\"", Output);
        Assert.Contains("completed all the quizzes", Output);
        Assert.Empty(World.Errors);
    }

    [Fact]
    public void Diploma_WhereStorageNeedsPermissionTheCertificateIsTakenOnTheAnswerAndSharedWithAReadGrant()
    {
        Environment.SetEnvironmentVariable("ANDROID_DISK_PERMISSION", "ask");
        StartAtLevel(25);
        Cmd("send Lock25 Bastir");
        Cmd("send PGDiplomaManager TakeScreenShot");
        Run(3);
        string file = Path.Combine(DataPath, "BGChords3D_Cert.png");
        Assert.True(File.Exists(file));
        // Splitting on startActivity and skipping the text before it leaves one piece per share,
        // so exactly one share was started.
        Assert.Single(Output.Split("startActivity").Skip(1));
        Assert.Contains("android.intent.extra.STREAM=\"" + file + "\" flags=1", Output);
        Assert.Empty(World.Errors);
    }

    public override void Dispose()
    {
        Environment.SetEnvironmentVariable("ANDROID_DISK_PERMISSION", null);
        base.Dispose();
    }

    [Fact]
    public void RatingPrompt_SecondLaunchAsksAndRateHighOpensTheStoreThanksAndNeverAsksAgain()
    {
        Server();
        Start(2);
        Program.Start();
        Run(6);
        Assert.True(Active("RateWindow"));
        // The camera is disabled while the rating window is open.
        Assert.False(M.Kamer.enabled);
        Cmd("send RateAndSocial RateHigh");
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.belnotor.basicchords", Output);
        Run(1.1f);
        // The thanks window shows 1.1 seconds after RateHigh and is gone by 2.5 seconds later,
        // when the camera comes back on.
        Assert.True(Active("ThanksWindow"));
        Run(2.5f);
        Assert.False(Active("ThanksWindow"));
        Assert.True(M.Kamer.enabled);
        // RateHigh also saves Low as 1, and the next launch does not ask again.
        Assert.Equal(1, PlayerPrefs.GetInt("Low"));

        Program.Start();
        Run(6);
        Assert.False(Active("RateWindow"));
        Assert.Empty(World.Errors);
    }

    [Fact]
    public void RatingPrompt_FortiethPlayAsksAndRateLowThanksAndSilencesThisVersion()
    {
        Server();
        Start(2);
        Engine.inst.CalTime = 38;
        Cmd("send TimelineChord(Clone)#0 TkBas");
        Run(1);
        Assert.False(Active("RateWindow"));
        Cmd("send TimelineChord(Clone)#1 TkBas");
        Run(1);
        Assert.True(Active("RateWindow"));
        Cmd("send RateAndSocial RateLow");
        // RateLow shows the thanks at once and opens no store page.
        Assert.True(Active("ThanksWindow"));
        Run(2.6f);
        Assert.False(Active("ThanksWindow"));
        Assert.DoesNotContain("OpenURL", Output);

        Program.Start();
        Run(6);
        // After RateLow the next launch does not ask either.
        Assert.False(Active("RateWindow"));
        Assert.Empty(World.Errors);
    }
}
