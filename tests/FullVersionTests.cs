/*
 * Plays the full game through Program's typed commands, checking the printed sound, scene, message
 * and look lines. Each test seeds the save with GameTest.Save and reaches the menu with ToMenu,
 * which restarts the world. Waits are split on either side of a scheduled time to pin down when
 * that event happens, at 60 frames a second.
 */
using Xunit;

public class FullVersionTests : GameTest
{
    [Fact]
    public void StartScreenSavesOrLoadsThenTakesAClickAfterTheCoverFades()
    {
        // With no save file, the start screen writes chapter 1 as open and chapter 2 as closed,
        // and a click after half a second plays no sound.
        var early = Start("01_Start", "wait 0.5", "click", "wait 5");
        Assert.True(ES3.Load<bool>("ChapterFlg_1"));
        Assert.False(ES3.Load<bool>("ChapterFlg_2"));
        Assert.DoesNotContain("sound:", early);

        // After a later click, the menu loads somewhere between 3.5 and 4 seconds later.
        var late = Do("click", "wait 3.5");
        Assert.Contains("sound: CreditButtonSound", late);
        Assert.DoesNotContain("scene:", late);
        Assert.Contains("scene: 02_Menu", Do("wait 0.5"));

        // The Save is written after this menu was reached, so ToMenu's fresh start reads it and
        // shows B2 as on.
        Save(2);
        ToMenu();
        Assert.Contains("B2 button=on", Do("look"));
    }

    [Fact]
    public void MenuShowsOpenChaptersAndAnnouncesANewOneOnce()
    {
        Save(3, 3);
        // Pressing B1 fails while the OpenMessage filter is up, and NewOpen is cleared as soon as
        // the message is shown.
        var menu = ToMenu() + Do("press B1", "look");
        Assert.Contains("sound: OpenMessageSound\nmessage: MESSAGE! | 第三章が解放されました！ | OK", menu);
        Assert.Contains("press: B1 is not reachable", menu);
        Assert.Contains("B3 button=on image=1.00", menu);
        Assert.Contains("B4 button=off image=0.00", menu);
        Assert.Contains("Text_B4 text=0.00", menu);
        Assert.DoesNotContain("FadeImage", menu);
        Assert.Equal(0, ES3.Load<int>("NewOpen"));

        // Tapping OK removes the filter, and later presses show no second message.
        var ok = Do("press OK", "look");
        Assert.Contains("sound: OpenMessageSoundOk", ok);
        Assert.DoesNotContain("UIFilter_OpenMessage", ok);
        Assert.DoesNotContain("message:", Do("press B4", "press CreditButton", "wait 2"));
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    [InlineData(5)]
    [InlineData(6)]
    [InlineData(7)]
    public void ChapterButtonLoadsItsChapterOneSecondLater(int n)
    {
        Save(n);
        ToMenu();
        // The first press covers the buttons, so the second press is unreachable, and the chapter
        // loads between 0.9 and 1.1 seconds after the press.
        var press = Do("press B" + n, "press B" + n, "wait 0.9");
        Assert.Contains("sound: StoryButtonSound\npress: B" + n + " is not reachable", press);
        Assert.DoesNotContain("scene:", press);
        Assert.Contains($"scene: 1{n}_EventFormat", Do("wait 0.2"));
    }

    [Fact]
    public void LockedChapterButtonDoesNothing()
    {
        ToMenu();
        // With only chapter 1 open, pressing B2 prints nothing but the refusal.
        Assert.Equal("press: B2 is not reachable\n", Do("press B2", "wait 2"));
    }

    [Theory]
    [InlineData(1, "第二章が解放されました！")]
    [InlineData(2, "第三章が解放されました！")]
    [InlineData(3, "第四章が解放されました！")]
    [InlineData(4, "第五章が解放されました！")]
    [InlineData(5, "第六章が解放されました！")]
    [InlineData(6, "最終章が解放されました！")]
    [InlineData(7, "ゲームクリアおめでとうございまず！\\nプレイしていただきどうもありがとうございました！！")]
    public void ChapterEndOpensTheNextAndTheMenuAnnouncesIt(int n, string message)
    {
        Save(n);
        ToMenu();
        // End is pressed after the chapter has loaded; the menu has not loaded by 1.5 seconds but
        // has by 3. The flag for chapter n+1 is saved, and for n = 7 only NewOpen becomes 8.
        var end = Do("press B" + n, "wait 1.1", "press End", "wait 1.5");
        Assert.DoesNotContain("scene: 02_Menu", end);
        if (n < 7) Assert.True(ES3.Load<bool>("ChapterFlg_" + (n + 1)));
        Assert.Equal(n + 1, ES3.Load<int>("NewOpen"));

        Assert.Contains($"scene: 02_Menu\nsound: OpenMessageSound\nmessage: MESSAGE! | {message} | OK", Do("wait 1.5"));
        Assert.Equal(0, ES3.Load<int>("NewOpen"));
    }

    [Fact]
    public void ReplayingAChapterWhoseNextIsOpenAnnouncesNothing()
    {
        Save(2);
        ToMenu();
        // Replaying chapter 1 while chapter 2 is already open leaves NewOpen at 0.
        var replay = Do("press B1", "wait 1.1", "press End", "wait 3");
        Assert.Contains("scene: 02_Menu", replay);
        Assert.DoesNotContain("message:", replay);
        Assert.Equal(0, ES3.Load<int>("NewOpen"));
    }

    [Fact]
    public void CreditsMusicFadesInAndOutlivesTheReturnUntilTheNextLoad()
    {
        ToMenu();
        // The credits music is below 0.15 at 1.1 seconds and has reached 0.15 a second later.
        var credits = Do("press CreditButton", "wait 1.1", "look");
        Assert.Contains("sound: CreditButtonSound\nscene: 03_Credit", credits);
        Assert.DoesNotContain("BGM volume=0.15", credits);
        Assert.Contains("BGM volume=0.15", Do("wait 1", "look"));

        // Back at the menu, the credits music keeps playing at 0.15 while the menu music stays at
        // 0; it is gone once a chapter loads.
        var back = Do("press ReturnButton", "wait 1.1", "wait 1", "look");
        Assert.Contains("sound: ReturnHomeButtonSound\nscene: 02_Menu", back);
        Assert.Contains("BGM volume=0.15", back);
        Assert.Contains("BGM_Menu volume=0.00", back);

        Assert.DoesNotContain("BGM ", Do("press B1", "wait 1.1", "look"));
    }

    [Fact]
    public void MenuMusicFadesInWithoutCreditsMusic()
    {
        ToMenu();
        Assert.Contains("BGM_Menu volume=0.15", Do("wait 1", "look"));
    }

    [Fact]
    public void StartOverResetsTheSaveAndRestartsWithChapterOneOnly()
    {
        Save(4);
        ToMenu();
        var ask = Do("press InitializeButton");
        // Cancel only plays its sound and keeps the save, while OK resets the save to chapter 1
        // only and goes back to 01_Start.
        Assert.Contains("sound: MessageBoxSound\nmessage: CAUTION! | セーブデータを初期化しますか？ | OK | Cancel", ask);
        Assert.Equal("sound: CancelButtonSound\n", Do("press Cancel", "wait 1.1"));
        Assert.True(ES3.Load<bool>("ChapterFlg_4"));

        var ok = Do("press InitializeButton", "press OK", "wait 1.1");
        Assert.Contains("sound: OKButtonSound\nscene: 01_Start", ok);
        Assert.True(ES3.Load<bool>("ChapterFlg_1"));
        Assert.False(ES3.Load<bool>("ChapterFlg_2"));
        Assert.False(ES3.Load<bool>("ChapterFlg_4"));

        var menu = Do("wait 2", "click", "wait 5", "look");
        Assert.Contains("B1 button=on", menu);
        Assert.Contains("B2 button=off", menu);
    }

    [Fact]
    public void WindowSizeButtonsSetTheirSizeWindowedAt30Hz()
    {
        ToMenu();
        // Full size uses the stub's fixed 2560x1440 desktop, and every size is windowed at 30Hz.
        Assert.Equal("sound: ButtonAudioClip\nscreen: 2560x1440 fullscreen=False 30Hz\n" +
            "sound: ButtonAudioClip\nscreen: 1920x1080 fullscreen=False 30Hz\n" +
            "sound: ButtonAudioClip\nscreen: 1440x810 fullscreen=False 30Hz\n" +
            "sound: ButtonAudioClip\nscreen: 1366x768 fullscreen=False 30Hz\n",
            Do("press FullSize", "press BigSize", "press SmallSize", "press MinimamSize"));
    }
}
