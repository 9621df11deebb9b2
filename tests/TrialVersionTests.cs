/*
 * Plays the trial scenes, whose names begin with z, through the same commands. It covers the start
 * screen, the menu with chapters 3 and 4 usable without any save, chapter loading and return, the
 * sales page, and the credits music. The first test also checks that no SaveFile.es3 is ever
 * written.
 */
using System.IO;
using Xunit;

public class TrialVersionTests : GameTest
{
    string ToTrialMenu() => Start("z01_Start", "wait 2", "click", "wait 5");

    [Fact]
    public void TrialStartTakesAClickAfterTheCoverFadesAndKeepsNoSave()
    {
        Assert.DoesNotContain("sound:", Start("z01_Start", "wait 0.5", "click"));
        // A click at 2 seconds is accepted, and the menu loads between 3.5 and 4 seconds after it.
        var late = Do("wait 1.5", "click", "wait 3.5");
        Assert.Contains("sound: CreditButtonSoundz", late);
        Assert.DoesNotContain("scene:", late);
        Assert.Contains("scene: z02_Menu", Do("wait 0.5"));
        Assert.False(File.Exists("SaveFile.es3"));
    }

    [Fact]
    public void TrialMenuFadesInWithBothChaptersUsable()
    {
        ToTrialMenu();
        var menu = Do("look");
        Assert.DoesNotContain("FadeImage", menu);
        // Both chapter buttons are on and opaque, although there is no save file.
        Assert.Contains("B3 button=on image=1.00", menu);
        Assert.Contains("B4 button=on image=1.00", menu);
    }

    [Theory]
    [InlineData(3)]
    [InlineData(4)]
    public void TrialChapterLoadsOneSecondAfterTheSoundAndEndReturnsToTheMenu(int n)
    {
        ToTrialMenu();
        var press = Do("press B" + n, "wait 0.9");
        Assert.Contains("sound: zStoryButtonSound", press);
        Assert.DoesNotContain("scene:", press);
        Assert.Contains($"scene: z1{n}_EventFormat", Do("wait 0.2"));

        // One second after End, the fade cover has reached an alpha shown as 0.6x, and the menu
        // loads within the next second.
        var end = Do("press End", "wait 1", "look");
        Assert.Contains("FadeImage image=0.6", end);
        Assert.Contains("scene: z02_Menu", Do("wait 1"));
    }

    [Fact]
    public void SalesPageOpensBothStoresAndReturns()
    {
        ToTrialMenu();
        Assert.Contains("sound: zH_StoryButtonSound\nscene: z2_HanbaiPage", Do("press HanbaiButton", "wait 1.1"));
        // The store buttons print only their URLs, with no sound, since they have no AudioSource.
        Assert.Equal("open: https://www.youtube.com/\nopen: https://www.youtube.com/\n", Do("press DLsiteButton", "press DmmButton"));
        Assert.Contains("sound: zReturnHomeButtonSound\nscene: z02_Menu", Do("press ReturnButton", "wait 1.1"));
    }

    [Fact]
    public void TrialCreditsMusicFadesInAndTheMenuMusicTakesOverOnReturn()
    {
        ToTrialMenu();
        var credits = Do("press CreditButton", "wait 1.1", "look");
        Assert.Contains("sound: zCreditButtonSound\nscene: z03_Credit", credits);
        Assert.DoesNotContain("BGM volume=0.15", credits);
        Assert.Contains("BGM volume=0.15", Do("wait 1", "look"));

        var back = Do("press ReturnButton", "wait 1.1", "wait 1", "look");
        Assert.Contains("scene: z02_Menu", back);
        // Unlike the full version, the credits music does not carry over to the menu.
        Assert.DoesNotContain("BGM volume", back);
        Assert.Contains("BGM_Menu volume=0.15", back);
    }
}
