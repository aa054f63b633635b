/*
 * Plays the egg scene through scratching, splitting, popping and throwing the toy, checking
 * printed lines and named objects after each command. Most tests start from the Game sequences
 * Egg, Scratched, Split or Popped, each of which is the one before plus more commands. The later
 * section checks the rules the flow rests on: toy ids to album pages, the scratch brush and its
 * interpolation limit, the split timing and breaking speed, and that each tutorial flag holds for
 * the whole run.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class EggTests
{
    static T Get<T>(string name) => Game.Any(name).GetComponent<T>();

    static ScretchProgress Progress => ScretchProgress.Instance;

    /// <summary>
    /// Six vertical drags from x 450 to 630, going down and up in turn. The tests send the first
    /// three, then the last three, which finish the scratching.
    /// </summary>
    static readonly string[] ScratchAll =
    {
        "drag 450 885 450 1035 20", "drag 490 1035 490 885 20", "drag 530 885 530 1035 20",
        "drag 550 1035 550 885 20", "drag 590 885 590 1035 20", "drag 630 1035 630 885 20"
    };

    [Fact]
    public void BothEggsWearTheSavedSkin()
    {
        Game.Play(Game.Egg.Then("frames 1"));
        Assert.Equal("Skin0", Get<Renderer>("Egg").material.mainTexture.name);
        Assert.Equal("Skin0", Get<Renderer>("SurpriseEgg").material.mainTexture.name);
    }

    [Fact]
    public void BothWrappersScratchACopyOfOneListTexture()
    {
        string output = Game.Play(Game.Egg.Then("wait 1", "inspect Wrapper1", "inspect Wrapper2"));
        // The inspect output names the texture each wrapper picked. Single requires exactly one
        // texture in the ChangeTexture list to match that output.
        string drawn = Get<ChangeTexture>("WrapperTexture").Textures.Single(t => output.Contains("current = " + t.name)).name;
        Game.More("down", "up", "drag 450 885 450 1035 20");
        var shown = (Texture2D)Get<Renderer>("Wrapper1").material.GetTexture("_MainTex");
        // After one drag the wrapper shows a differently named texture with transparent pixels,
        // while the list texture stays fully opaque, so scratching works on a copy.
        Assert.NotEqual(drawn, shown.name);
        Assert.Contains(shown.GetPixels32(), p => p.a == 0);
        var source = Get<ChangeTexture>("WrapperTexture").Textures.Single(t => t.name == drawn);
        Assert.All(source.GetPixels32(), p => Assert.Equal(255, p.a));
    }

    [Fact]
    public void FirstTutorialHoldsInputUntilAClickClosesIt()
    {
        // Tutorial 1 is still open here, so holding the arrow and clicking Shake must leave the
        // rotation and buttons unchanged. The first drag only closes the tutorial, and the same
        // drag repeated then scratches.
        Game.Play(Game.Egg.Then("wait 1", "send ArrowLeft OnPress true", "frames 10", "send ArrowLeft OnPress false", "send Shake OnClick"));
        Assert.True(Progress.Tutorial1.activeSelf);
        Assert.Equal(Quaternion.identity, Game.Any("Egg").transform.rotation);
        Assert.False(Game.Any("StopShake").activeSelf);
        Assert.DoesNotContain("sound Wrapper1", Game.More("drag 450 885 450 1035 20"));
        Assert.False(Progress.Tutorial1.activeSelf);
        Assert.Contains("sound Wrapper1", Game.More("drag 450 885 450 1035 20"));
    }

    [Fact]
    public void ScratchingByMouseAndFingerUncoversTheEgg()
    {
        // The mouse tap closes the tutorial. A finger touch at 450,900, held three frames and
        // followed by a touch with no position, then scratches Wrapper1.
        Game.Play(Game.Egg.Then("wait 1", "down", "up", "touch 450 900", "frames 3", "touch"));
        Assert.True(Get<ScratchIt>("Wrapper1").ScratchCompleted > 0);
        Assert.Equal(new Vector3(-90, -60, -10.5f), Game.Any("Brush").transform.position);
        string output = Game.More(ScratchAll.Take(3).ToArray());
        Assert.Contains("sound Wrapper1 Scratch", output);
        Assert.Contains("anim ArrowLeft P2=True\nanim ArrowRight P2=True", output);
        float sum = Get<ScratchIt>("Wrapper1").ScratchCompleted + Get<ScratchIt>("Wrapper2").ScratchCompleted;
        // The bar shows both wrappers' scratched fractions summed and divided by 1.6, compared to
        // three decimals. After the full scratch it reads exactly 1.
        Assert.Equal(sum / 1.6f, Get<UIProgressBar>("Progress").value, 3);
        output = Game.More(ScratchAll.Skip(3).ToArray());
        // The last three drags finish the job: a flash and the Step1 sound, both wrappers
        // destroyed, the sparkles swapped, and the egg's box collider replaced by a sphere.
        Assert.Matches("flash (Wrapper off!|Chocolate!)\nsound Progress Step1", output);
        Assert.Null(GameObject.Find("Wrapper1"));
        Assert.Null(GameObject.Find("Wrapper2"));
        Assert.False(Game.Any("WrapperSparkles").activeSelf);
        Assert.True(Game.Any("ChocolateSparkles").activeSelf);
        Assert.Equal(17.58f, Get<SphereCollider>("Egg").radius);
        Assert.Null(Get<BoxCollider>("Egg"));
        Assert.True(ScretchProgress.isTutorial2Shown);
        Assert.Equal(1, Get<UIProgressBar>("Progress").value);
    }

    [Fact]
    public void HoldingAnArrowTurnsTheEggAboutZ()
    {
        string output = Game.Play(Game.Egg.Then("down", "up", "send ArrowLeft OnPress true", "frames 30", "send ArrowLeft OnPress false"));
        Assert.Contains("anim ArrowLeft P2=False\nanim ArrowRight P2=False", output);
        Quaternion left = Game.Any("Egg").transform.rotation;
        // Holding left changes only the z component of the rotation. Holding right for twice as
        // long then carries it past zero to negative z.
        Assert.True(left.z > 0.01f && left.x == 0 && left.y == 0);
        Game.More("send ArrowRight OnPress true", "frames 60", "send ArrowRight OnPress false");
        Assert.True(Game.Any("Egg").transform.rotation.z < -0.01f);
    }

    [Fact]
    public void ShakingPushesTheEggAtMostOnceASecondAndStopPutsItBack()
    {
        Game.Play(Game.Egg.Then("down", "up", "send Shake OnClick"));
        var body = Get<Rigidbody>("Egg");
        Assert.True(Game.Any("StopShake").activeSelf && !Game.Any("Shake").activeSelf && !body.isKinematic);
        // At tilt z -3 the velocity z is -300 after thirty frames and is still -300 a second
        // later. After tilt 2 and one frame it is -100.
        Game.More("tilt 0 0 -3", "frames 30");
        Assert.Equal(-300, body.velocity.z);
        Game.More("wait 1");
        Assert.Equal(-300, body.velocity.z);
        Game.More("tilt 0 0 2", "frames 1");
        Assert.Equal(-100, body.velocity.z);
        // Moving the egg away first shows that StopShake puts it back at the origin with its
        // starting rotation, as well as making it kinematic again.
        Game.Any("Egg").transform.position = new Vector3(5, 5, 5);
        Game.More("send StopShake OnClick");
        Assert.True(body.isKinematic && Game.Any("Shake").activeSelf && !Game.Any("StopShake").activeSelf);
        Assert.Equal(Vector3.zero, Game.Any("Egg").transform.position);
        Assert.Equal(Quaternion.Euler(new Vector3(-90, 160, 0)), Game.Any("Egg").transform.rotation);
    }

    [Fact]
    public void ASwipeSplitsTheEggASecondAfterScratching()
    {
        // Scratched has the wrappers off and a second already waited, so this upward swipe splits
        // at once with the crack animation.
        string output = Game.Play(Game.Scratched.Then("drag 540 600 540 1000 10"));
        Assert.Contains("anim Egg isSplite\nsound Progress Step2", output);
        var surprise = Game.Any("SurpriseEgg");
        Assert.True(surprise.activeSelf && Game.Any("Shake").activeSelf && Get<Rigidbody>("SurpriseEgg").isKinematic);
        // After the split, every ShakeButton drives the surprise egg's ShakEgg.
        Assert.All(Object.FindObjectsOfType<ShakeButton>(), b => Assert.Same(surprise.GetComponent<ShakEgg>(), b._ShakeEgg));
        Assert.False(Progress.Tutorial3.activeSelf);
        // Tutorial 3 and the flash come within 0.9 seconds of the split. The inner pictures are
        // gone 4.2 seconds later.
        Assert.Matches("flash (Cracked!|Split!)", Game.More("wait 0.9"));
        Assert.True(Progress.Tutorial3.activeSelf);
        Assert.NotNull(GameObject.Find("InnerPicture1"));
        Game.More("wait 4.2");
        Assert.Null(GameObject.Find("InnerPicture1"));
        Assert.Null(GameObject.Find("InnerPicture2"));
    }

    [Fact]
    public void TheSixthTapExplodesAndSplitsWithoutTheCrack()
    {
        // Five taps on the scratched egg show nothing. The sixth explodes it straight into the
        // split, with no isSplite animation.
        string output = Game.Play(Game.Scratched.Then("down", "up", "down", "up", "down", "up", "down", "up", "down", "up"));
        Assert.DoesNotContain("explode", output);
        output = Game.More("down", "up");
        Assert.Contains("explode 0 -20 0\nsound Progress Step2", output);
        Assert.DoesNotContain("isSplite", output);
        Assert.True(Game.Any("SurpriseEgg").activeSelf);
    }

    [Fact]
    public void ThrowingTheEggAtTheWall()
    {
        // A wall hit at 200 only thuds and vibrates. A hit at 400, once the scratching is over,
        // explodes the egg and splits it.
        string output = Game.Play(Game.Egg.Then("hit Wall Egg 200"));
        Assert.Matches("sound Wall Thud[12]\nPlay Sound\nVibrate\nvibrate 2", output);
        output = Game.More("down", "up", "gui Skin Off", "wait 1", "hit Wall Egg 400");
        Assert.Contains("vibrate 2\nexplode 0 0 0\nsound Progress Step2", output);
        Assert.True(Game.Any("SurpriseEgg").activeSelf);
    }

    [Fact]
    public void PinchOrLongTapPopsTheEgg()
    {
        // Each gesture gets its own fresh run, so the checks after the loop look at the last run,
        // LongTap.
        foreach (string gesture in new[] { "PinchIn", "PinchOut", "LongTap" })
        {
            string output = Game.Play(Game.Split.Then("gesture " + gesture));
            Assert.Contains("anim SurpriseEggModel isPopUp\nsound SurpriseEgg Pop", output);
        }
        GameObject toy = Object.FindObjectOfType<Items>().gameObject;
        Assert.Equal(Game.Any("GiftSpot").transform.position, toy.transform.position);
        Assert.Same(Game.Any("SurpriseEgg").transform, toy.transform.parent);
        // Confetti and the removal of EggBottom come 2.6 seconds after the pop. Within two more
        // seconds the camera narrows its field of view to between 39 and 40.
        Assert.Null(GameObject.Find("Confetti(Clone)"));
        string later = Game.More("wait 2.6");
        Assert.Matches("flash (Surprise!|A new toy!)", later);
        Assert.NotNull(GameObject.Find("Confetti(Clone)"));
        Assert.Null(GameObject.Find("EggBottom"));
        Assert.True(Get<Camera>("Main Camera").fieldOfView < 60);
        Game.More("wait 2");
        Assert.InRange(Get<Camera>("Main Camera").fieldOfView, 39, 40);
    }

    [Fact]
    public void AClickPopsTheEggOnlyInTheEditor()
    {
        // OnMouseDown pops the egg only after the platform is switched to WindowsEditor, and
        // popping disables the egg's sphere collider.
        Assert.DoesNotContain("isPopUp", Game.Play(Game.Split.Then("send SurpriseEgg OnMouseDown")));
        string output = Game.More("platform WindowsEditor", "send SurpriseEgg OnMouseDown");
        Assert.Contains("anim SurpriseEggModel isPopUp", output);
        Assert.False(Get<SphereCollider>("SurpriseEgg").enabled);
    }

    [Fact]
    public void TheToySingsDancesAndIsThrownToItsPage()
    {
        Game.Play(Game.Popped);
        var toy = Object.FindObjectOfType<Items>();
        // Popping records the toy as collected and leaves it untouchable at first, while its
        // greeting and dance tune play.
        Assert.Equal(1, PlayerPrefs.GetInt("ItemCollected-" + toy.ItemID, 0));
        Assert.False(toy.isTouchEnable);
        string output = Game.More("wait 1.9");
        // The toy's name is escaped because it is put into a regular expression.
        string name = Regex.Escape(toy.name);
        Assert.Matches("sound " + name + " (Hello|Giggle)" + toy.ItemID + "\nsound " + name + " DanceTune" + toy.ItemID, output);
        Assert.False(Progress.Tutorial4.activeSelf);
        Game.More("wait 1.2");
        Assert.True(Progress.Tutorial4.activeSelf);
        // A drag from y 100 to 460 throws nothing, but the one from 800 to 1000 does. The page
        // scene then loads between 3.2 and 3.4 seconds after the throw.
        Assert.DoesNotContain("Whoosh", Game.More("down", "up", "drag 540 100 540 460 10"));
        Assert.Contains("sound " + toy.name + " Whoosh", Game.More("drag 540 800 540 1000 10"));
        Assert.DoesNotContain("scene", Game.More("wait 3.2"));
        Assert.Contains(toy.ItemID == 5 ? "scene baby_page (5)" : "scene Fissh1_page (8)", Game.More("wait 0.2"));
        Assert.Equal(toy.ItemID, PlayerPrefs.GetInt("Current", 0));
    }

    [Fact]
    public void ATwiceCollectedToyShowsTheLastTutorialWhoseClickAsksForAnAdAndGoesHome()
    {
        // Collect All makes the popped toy already owned. So after the throw the run stays in
        // scene 3 and shows Tutorial5, whose click asks for an ad and loads home.
        Game.Play(Game.Split.Then("gui Collect All", "gesture PinchIn", "wait 3", "down", "up", "drag 540 800 540 1000 10", "wait 4"));
        Assert.Equal(3, Application.loadedLevel);
        Assert.True(Progress.Tutorial5.activeSelf);
        Assert.Contains("I'm Back. Video Played? False\nscene home (2)", Game.More("down", "up", "frames 1"));
    }

    [Fact]
    public void ContinueOpensTheNewToysPageOrAsksForAnAd()
    {
        // With no toy yet, Continue asks for an ad and goes home. After a pop it opens the toy's
        // page and stores the toy's id in Current.
        Assert.Contains("***----I'm Back. Video Played? False\nscene home (2)", Game.Play(Game.Egg.Then("send Continue OnClick")));
        Game.Play(Game.Popped);
        int id = Items.Instance.ItemID;
        Assert.Contains(id == 5 ? "scene baby_page (5)" : "scene Fissh1_page (8)", Game.More("send Continue OnClick"));
        Assert.Equal(id, PlayerPrefs.GetInt("Current", 0));
    }

    [Fact]
    public void DebugPanelTakesTheWrappersOffAndSetsTheCollection()
    {
        string output = Game.Play(Game.Egg.Then("down", "up", "gui Skin Off"));
        Assert.Matches("flash (Wrapper off!|Chocolate!)\nsound Progress Step1", output);
        Assert.Equal(17.58f, Get<SphereCollider>("Egg").radius);
        Game.More("gui Collect All");
        // Collect All marks ids 1 to 54 and no more. Rest All Selected must then write 0 for ids 0
        // to 99, since the default of 1 passed to GetInt makes a missing key fail.
        Assert.All(Enumerable.Range(1, 54), i => Assert.Equal(1, PlayerPrefs.GetInt("ItemCollected-" + i, 0)));
        Assert.Equal(0, PlayerPrefs.GetInt("ItemCollected-55", 0));
        Game.More("gui Rest All Selected");
        Assert.All(Enumerable.Range(0, 100), i => Assert.Equal(0, PlayerPrefs.GetInt("ItemCollected-" + i, 1)));
    }

    [Fact]
    public void TheBrushLeavesItsParentOnceActive()
    {
        // Before scratching, Brush sits inactive two levels under Wrapper1 in the show output.
        // Once it is active, it is printed unindented, at the root.
        Assert.Matches("\n  Wrapper1 .*\n    Brush inactive", Game.Play(Game.Egg.Then("show")));
        Assert.Matches("\nBrush ", Game.More("wait 1", "down", "up", "drag 450 885 450 1035 20", "show"));
    }

    // ---------------- The rules the jobs rest on ----------------

    [Theory]
    [InlineData(6, "baby_page"), InlineData(7, "Birds_page"), InlineData(48, "squirrel"), InlineData(49, "Gingerbread"), InlineData(53, "Gingerbread"), InlineData(54, "home")]
    public void EachToyIdOpensItsAlbumPage(int id, string page)
    {
        // ItemID is overwritten after the pop, so the same page lookup is checked both through
        // Continue and through the throw. Ids 49 and 53 share Gingerbread, and 54 goes home.
        Game.Play(Game.Popped.Then("wait 1.8"));
        Items.Instance.ItemID = id;
        Assert.Contains("scene " + page, Game.More("send Continue OnClick"));
        Game.Play(Game.Popped.Then("wait 3", "down", "up"));
        Items.Instance.ItemID = id;
        Assert.Contains("scene " + page, Game.More("drag 540 800 540 1000 10", "wait 4"));
    }

    [Fact]
    public void ScratchingClearsTheBrushBlockAlsoAtTheTexturesEdge()
    {
        Game.Play(Game.Egg.Then("wait 1"));
        var wrapper = Get<ScratchIt>("Wrapper1");
        // scratchPoint at (32,32) clears 900 of 4096, a 30 by 30 block. At (64,64) only 15 by 15
        // of it counts, since the block is cut at the texture's edge. updatePercentage must run
        // before ScratchCompleted shows the change, and ResetCovering restores the cover between
        // the two cases.
        wrapper.scratchPoint(new Vector2(32, 32));
        wrapper.updatePercentage();
        Assert.Equal(900f / 4096, wrapper.ScratchCompleted, 2);
        wrapper.ResetCovering();
        wrapper.scratchPoint(new Vector2(64, 64));
        wrapper.updatePercentage();
        Assert.Equal(15f * 15 / 4096, wrapper.ScratchCompleted, 2);
    }

    [Fact]
    public void AJumpPastTheInterpolationLimitStampsNothing()
    {
        Game.Play(Game.Egg.Then("wait 1"));
        var wrapper = Get<ScratchIt>("Wrapper1");
        // A scratch at (40,40) stamps. After ResetCovering, a move to (150,40) is past the
        // interpolation limit and stamps nothing.
        wrapper.scratch(new Vector2(40, 40));
        wrapper.updatePercentage();
        Assert.True(wrapper.ScratchCompleted > 0);
        wrapper.ResetCovering();
        wrapper.scratch(new Vector2(150, 40));
        wrapper.updatePercentage();
        Assert.True(wrapper.ScratchCompleted <= 0);
    }

    [Fact]
    public void NoSplitBeforeScratchingHasEndedOrBelowTheBreakingSpeed()
    {
        // None of these split. The wall hit and the first swipe come before the wrappers are off,
        // and the last swipe falls within thirty frames of Skin Off, before the one-second wait.
        string output = Game.Play(Game.Egg.Then("down", "up", "hit Wall Egg 400", "drag 540 600 540 1000 10", "gui Skin Off", "down", "up", "frames 30", "drag 540 600 540 1000 10"));
        Assert.DoesNotContain("explode", output);
        Assert.DoesNotContain("isSplite", output);
        // A hit at 350 is below the breaking speed, while 400 breaks the egg in
        // ThrowingTheEggAtTheWall.
        Assert.DoesNotContain("explode", Game.More("wait 1", "hit Wall Egg 350"));
        Assert.False(Game.Any("SurpriseEgg").activeSelf);
    }

    [Fact]
    public void NoPopWhileShaking()
    {
        Assert.DoesNotContain("isPopUp", Game.Play(Game.Split.Then("send Shake OnClick", "gesture PinchIn")));
        Assert.Contains("isPopUp", Game.More("send StopShake OnClick", "gesture PinchIn"));
    }

    [Fact]
    public void EachTutorialShowsOncePerRun()
    {
        // Game.Play clears the tutorial flags only at the start of a run. So after going home and
        // back, Tutorial1 stays hidden, and tutorials 2 to 4 stay hidden through the second egg
        // too.
        Game.Play(Game.Popped.Then("wait 3", "down", "up", "send Home OnClick", "send Play OnClick", "frames 1"));
        Assert.False(Progress.Tutorial1.activeSelf);
        Game.More("gui Skin Off", "wait 1", "drag 540 600 540 1000 10", "gesture PinchIn", "wait 3");
        Assert.All(new[] { Progress.Tutorial2, Progress.Tutorial3, Progress.Tutorial4 }, t => Assert.False(t.activeSelf));
    }
}
