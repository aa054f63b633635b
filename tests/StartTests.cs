/*
 * Checks the start, home and Escape-key behaviour by running commands from the first scene and
 * reading the printed scene, sound, quit and screen lines. Each Game.Play call begins a fresh run.
 * Where one test calls Play twice, the second call starts over rather than continuing.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void BothVideoAdButtonsComeBackAndLoadHome()
    {
        Assert.Contains("I'm Back. Video Played? False\nscene home (2)", Game.Play("gui SHOW VIDEO ADS"));
        Assert.Contains("I'm Back. Video Played? False\nscene home (2)", Game.Play("gui SHOW VIDEO ADS when Time is arrived"));
    }

    [Fact]
    public void HomeButtonsOpenTheEggAndTheAlbum()
    {
        Assert.EndsWith("scene SurpriseEgg (3)\n", Game.Play(Game.Home.Then("send Play OnClick")));
        Assert.Contains("scene Album (4)", Game.Play(Game.Home.Then("send AlbumButton OnClick")));
    }

    [Fact]
    public void EscapeGoesBackAScene()
    {
        // Escape in home loads PrePostAd after more than 28 frames and within 30. From Album,
        // Escape returns home, and in the first scene it quits.
        string output = Game.Play(Game.Home.Then("key Escape", "frames 28"));
        Assert.DoesNotContain("PrePostAd", output);
        Assert.Contains("scene PrePostAd (1)", Game.More("frames 2"));
        Assert.Contains("scene home (2)", Game.Play(Game.Home.Then("load Album", "key Escape", "wait 1")));
        Assert.EndsWith("quit\n", Game.Play("key Escape", "wait 1"));
    }

    [Fact]
    public void EscapeDoesNothingInPrePostAdWhereTheControllerIsGone()
    {
        // PrePostAd holds no QuitButtonController, so Escape there prints nothing.
        Game.Play(Game.Home.Then("key Escape", "wait 1"));
        Assert.Empty(Object.FindObjectsOfType<QuitButtonController>());
        Assert.Equal("", Game.More("key Escape", "wait 1"));
    }

    [Fact]
    public void MusicPlaysInHomeAndStaysOneObject()
    {
        Assert.Matches("scene home \\(2\\)\nsound Music Music[12]", Game.Play(Game.Home));
        Game.More("send Play OnClick", "send Home OnClick", "frames 2");
        // Going to the egg scene and back home must not leave a second music object.
        Assert.Single(Object.FindObjectsOfType<PlayBackgroundSound>());
    }

    [Fact]
    public void SecondQuitControllerAndMusicInALoadedSceneRemoveThemselves()
    {
        // Reloading the first scene and then home must still leave exactly one quit controller and
        // one music object.
        Game.Play(Game.Home.Then("load 0", "load home", "frames 2"));
        Assert.Single(Object.FindObjectsOfType<QuitButtonController>());
        Assert.Single(Object.FindObjectsOfType<PlayBackgroundSound>());
    }

    [Fact]
    public void ResetEggsGivesEachSlotADifferentSpecialSkin()
    {
        Game.Play(Game.Home.Then("prefs"));
        Assert.Contains("scene home (2)", Game.More("send Reset OnClick"));
        // Reset gives the 25 SK keys the values 0 to 24 in some order, each one different, and
        // sets every plain SkinIndex key to 0.
        var special = Enumerable.Range(0, 25).Select(i => PlayerPrefs.GetInt("SkinIndex-" + i + "SK", -1));
        Assert.Equal(Enumerable.Range(0, 25), special.OrderBy(s => s));
        Assert.All(Enumerable.Range(0, 25), i => Assert.Equal(0, PlayerPrefs.GetInt("SkinIndex-" + i, -1)));
    }

    [Fact]
    public void CheckAllEggsGoneResetsOnlyWhenNoEggIsLeft()
    {
        Game.Play(Game.Home);
        PlayerPrefs.SetInt("SkinIndex-3", 7);
        // While any EggSelection exists, the check prints nothing. Once all are destroyed and a
        // frame has passed, it resets the skins and reloads home.
        Assert.Equal("", Game.More("send EggsCheck CheckAllEggsGone"));
        foreach (EggSelection egg in Object.FindObjectsOfType<EggSelection>()) Object.Destroy(egg.gameObject);
        Game.More("frames 1");
        Assert.Contains("scene home (2)", Game.More("send EggsCheck CheckAllEggsGone"));
        Assert.Equal(0, PlayerPrefs.GetInt("SkinIndex-3", -1));
    }

    [Fact]
    public void HomeKeepsTheScreenOn()
    {
        Assert.Contains("screen 1080x1920 sleep -1", Game.Play(Game.Home.Then("show")));
    }
}
