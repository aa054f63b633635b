using UnityEngine;
using Xunit;

public class AdTests
{
    [Fact]
    public void HouseAdBannerSitsAtTheBottomOpensTheStoreOnceAndStaysOneCopy()
    {
        Assert.Contains("rectIcon = (x:0, y:1751.25, width:1080, height:168.75)", Game.Play(Game.Home.Then("inspect HouseAdBanner")));
        Assert.Equal("url market://details?id=com.example.app\n", Game.More("gui 540 1800"));
        Assert.Equal("no button 540 100\n", Game.More("gui 540 100"));
        Game.More("send Play OnClick", "send Home OnClick", "frames 1");
        Assert.Single(Object.FindObjectsOfType<QualatraTestBanner>());
        Game.More("key Escape", "wait 1");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Empty(Object.FindObjectsOfType<QualatraTestBanner>());
    }

    [Theory]
    [InlineData("LeftTop", "(x:0, y:0, width:540, height:84.375)")]
    [InlineData("Middle", "(x:270, y:917.8125, width:540, height:84.375)")]
    [InlineData("RightBottom", "(x:540, y:1835.625, width:540, height:84.375)")]
    [InlineData("LeftTop RightBottom", "(x:540, y:1835.625, width:540, height:84.375)")]
    public void HouseAdBannerPlacements(string flags, string rect)
    {
        Game.Play(Game.Home);
        var banner = Object.FindObjectOfType<QualatraTestBanner>();
        banner.houseAdBanner = new Texture2D(640, 100);
        banner.MiddleBottom = false;
        foreach (string flag in flags.Split(' ')) typeof(QualatraTestBanner).GetField(flag).SetValue(banner, true);
        Assert.Contains("rectIcon = " + rect, Game.More("send HouseAdBanner CreateHouseAdBanner", "inspect HouseAdBanner"));
    }

    [Fact]
    public void WindowsPhoneAdapterStartsWithStandardIdsAndAnswersTheAdManager()
    {
        string output = Game.Play("frames 1");
        Assert.Contains("creating banner\nNO Ad-Unit-ID FOR Windows Ads on Windows Phone FOUND!!!! - Setting id to standard id.\nNO Application-ID", output);
        Assert.Contains("start to display", DebugStreamer.messages);
        var adapter = Object.FindObjectOfType<QualatraWindowsPhoneAdapter>();
        Assert.Equal("YOUR_WP_AD_UNIT_ID", adapter.wpAdUnitId);
        Assert.Equal("YOUR_WP_APPLICATION_ID", adapter.wpApplicationId);
    }

    [Fact]
    public void WindowsPhoneAdapterStateSequence()
    {
        Game.Play("frames 1");
        string Ask(string call) => Game.More("send WindowsPhoneAds " + call, "send WindowsPhoneAds CheckAd");
        Assert.Equal("adNotOK\n", Game.More("send WindowsPhoneAds CheckAd"));
        Assert.Equal("adNotOK\n", Ask("RefreshAd"));
        Assert.Equal("adOK\n", Ask("RefreshAd"));
        Assert.Equal("adOK\n", Ask("RemoveAd"));
        Assert.Equal("adNotOK\n", Ask("ShowAd"));
        Assert.Equal("adOK\n", Ask("RefreshAd"));
    }

    [Fact]
    public void EachBumpRewritesTheOneFollowingMessage()
    {
        Assert.EndsWith("flash Bumping\nflash Bumped 1\n", Game.Play("load ScoreFlashDemo", "hit Bumper Floor 5"));
        Assert.Equal("flash Bumped 2\n", Game.More("hit Bumper Floor 5"));
    }

    [Fact]
    public void AClickFlashesItsPaddedPosition()
    {
        Assert.EndsWith("flash (007, 042)\n", Game.Play("load ScoreFlashDemo", "mouse 7 42", "down"));
        Assert.Equal("", Game.More("frames 1", "up"));
    }
}
