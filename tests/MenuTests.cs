/*
 * Checks level 0: its panels, tutorial pages, the fade into level 1, the sound switches and
 * quitting, with the constructor restarting at the menu for each fact. Sound checks rest on the
 * stub AudioSource, where a source that does not loop counts as playing only in the frame Play was
 * called, so a plain frame between clicks clears an earlier sound.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Level 0: the menu.
public class MenuTests
{
    public MenuTests()
    {
        Play.Start();
    }

    [Fact]
    public void StartShowsTheTutorialGrowingAndHidesTheOptions()
    {
        // The tutorial is part grown after one frame and at full scale 1 after the next.
        Play.Do("click ClickOnStart");
        Assert.True(Play.Get<AudioSource>("ButtonSound").isPlaying);
        Assert.False(Play.Find("Options").activeSelf);
        Play.Do("1");
        float grown = Play.Find("Tutorial").transform.localScale.x;
        Assert.True(grown > 0.05f && grown < 1);
        Play.Do("1");
        Assert.Equal(1, Play.Find("Tutorial").transform.localScale.x);
    }

    [Fact]
    public void OptionAndCreditsPanelsOpenAndClose()
    {
        Play.Do("click ClickOnOption");
        Assert.True(Play.Find("SoundOptions").activeSelf);
        Assert.False(Play.Find("Options").activeSelf);
        Play.Do("click OnClickBackOptions", "click ClickOnCredits");
        Assert.False(Play.Find("SoundOptions").activeSelf);
        Assert.True(Play.Find("Credits").activeSelf);
        Play.Do("click OnClickBackCredits");
        Assert.False(Play.Find("Credits").activeSelf);
        Assert.True(Play.Find("Options").activeSelf);
    }

    [Fact]
    public void PagesTurnWithinTheFirstAndTheLastAndOnlyATurnPlaysTheSound()
    {
        // Start, a frame, two NextPage turns to page 3, a clearing frame, then NextPage on the
        // last page: tutorial3 stays and no sound plays.
        Play.Do("click ClickOnStart", "1", "click NextPage", "click NextPage", "1", "click NextPage");
        Assert.Equal("tutorial3", Play.Get<Image>("Tutorial").sprite.name);
        Assert.False(Play.Get<AudioSource>("ButtonSound").isPlaying);
        Play.Do("click PriviersPage", "click PriviersPage", "1", "click PriviersPage");
        Assert.Equal("tutorial1", Play.Get<Image>("Tutorial").sprite.name);
        Assert.False(Play.Get<AudioSource>("ButtonSound").isPlaying);
    }

    [Fact]
    public void PlayFadesInThenLoadsTheGame()
    {
        // Thirty frames after ClickPlayGame the fade is near half, alpha 0.4 to 0.6, and the car
        // appears within 40 more.
        Play.Do("click ClickOnStart", "click ClickPlayGame", "30");
        Assert.True(Play.Find("Fade").activeSelf);
        Assert.InRange(Play.Get<Image>("Fade").color.a, 0.4f, 0.6f);
        Play.Until(() => Play.Find("Car") != null, 40);
        Assert.Contains("level 1", Play.output.ToString());
    }

    [Fact]
    public void SoundChoicesSilenceTheMenuAndHoldInTheGame()
    {
        Play.Do("1", "click ClickOnOption", "click OnClickSFX", "click OnClickMusic", "1");
        Assert.False(Options.efxMusic);
        Assert.False(Options.backMusic);
        Assert.True(Play.Find("closeSFX").activeSelf);
        Assert.True(Play.Find("closeMusic").activeSelf);
        Assert.False(Play.Get<AudioSource>("BackMusic").isPlaying);
        Play.Do("click OnClickBackOptions");
        Assert.False(Play.Get<AudioSource>("ButtonSound").isPlaying);

        // Loading level 1 without Play.Start keeps both Options statics off, so no music plays
        // while driving.
        Engine.Load(1);
        Play.Do("60 D");
        Assert.False(Play.Get<AudioSource>("CarMusic").isPlaying);
        Assert.False(Play.Get<AudioSource>("BackMusic").isPlaying);

        Engine.Load(0);
        Play.Do("1", "click ClickOnOption", "click OnClickSFX", "click OnClickMusic", "1");
        Assert.True(Options.efxMusic && Options.backMusic);
        Assert.False(Play.Find("closeSFX").activeSelf);
        Assert.True(Play.Get<AudioSource>("BackMusic").isPlaying);
    }

    [Fact]
    public void ExitQuits()
    {
        // The stub Application.Quit sets Engine.quit and writes quit to the captured output.
        Play.Do("click ClickExitGame");
        Assert.True(Engine.quit);
        Assert.EndsWith("quit\n", Play.output.ToString());
    }

    [Fact]
    public void TheMenuBugCrawlsWithNoCar()
    {
        // MenuBug moves 1 unit, to two decimals, over 60 frames.
        Vector3 start = Play.Find("MenuBug").transform.position;
        Play.Do("60");
        Assert.Null(GameObject.FindGameObjectWithTag("Car"));
        Assert.Equal(1, Vector3.Distance(start, Play.Find("MenuBug").transform.position), 2);
    }
}
