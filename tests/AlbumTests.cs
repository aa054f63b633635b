/*
 * Drives the album scenes with Game.Play and Game.More. It checks the printed scene, sound and
 * Cheer lines, and the sprite and Blink state. The PlayerPrefs keys ItemCollected-n and Current
 * say which toys are owned and which one was just added. Each test starts a fresh run and sets the
 * prefs before the command that loads the page, so the page reads them when it opens.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AlbumTests
{
    static readonly string[] Album = Game.Home.Then("send AlbumButton OnClick");

    static readonly string[] Pages = { "baby_page", "Birds_page", "Diono_page", "Fissh1_page", "Dimoand_page", "Dog_page", "Car_page", "squirrel", "Gingerbread" };

    [Fact]
    public void AlbumButtonsOpenEachPageAndGoBack()
    {
        Game.Play(Album);
        foreach (string page in Pages)
        {
            // Each page button loads its scene and Back returns to Album (4), so the loop visits
            // all nine pages in one run.
            Assert.Contains("scene " + page + " (", Game.More("send " + page + " OnClick"));
            Assert.Contains("scene Album (4)", Game.More("send Back OnClick"));
        }
        Assert.Contains("scene home (2)", Game.More("send Home OnClick"));
    }

    [Fact]
    public void APageShowsCollectedToysAndBlinksTheCurrentOne()
    {
        Game.Play(Album);
        PlayerPrefs.SetInt("ItemCollected-8", 1);
        PlayerPrefs.SetInt("ItemCollected-9", 1);
        PlayerPrefs.SetInt("Current", 9);
        // The prefs are set after the album has loaded but before the page does. The single frame
        // lets the page blink Circle9, the Current toy, with its NewItem sound.
        Assert.Contains("scene Birds_page (6)\nsound Circle9 NewItem", Game.More("send Birds_page OnClick", "frames 1"));
        Assert.Equal("Sprite8", Game.Any("Circle8").GetComponent<UI2DSprite>().sprite2D.name);
        Assert.Null(Game.Any("Circle7").GetComponent<UI2DSprite>().sprite2D);
        Assert.Equal("sound Circle8 Toy8\n", Game.More("send Circle8 OnClick"));
        Assert.Equal("", Game.More("send Circle7 OnClick"));
        Assert.True(Game.Any("Blink").activeSelf);
        Assert.Equal(Game.Any("Circle9").transform.position, Game.Any("Blink").transform.position);
    }

    [Fact]
    public void AThrownToyLandsOnItsPageBlinking()
    {
        Game.Play(Game.Popped.Then("wait 3", "down", "up", "drag 540 800 540 1000 10", "wait 4", "frames 1"));
        int id = PlayerPrefs.GetInt("Current", 0);
        GameObject circle = Game.Any("Circle" + id);
        Assert.Equal(circle.transform.position, Game.Any("Blink").transform.position);
        Assert.True(Game.Any("Blink").activeSelf);
        Assert.Equal("Sprite" + id, circle.GetComponent<UI2DSprite>().sprite2D.name);
    }

    [Fact]
    public void TheAlbumCelebratesOnlyWhenEveryToyIsCollected()
    {
        Game.Play(Game.Home);
        // Every id from 1 to 25 except 13 is marked, so the album must not cheer. After 13 is
        // added and the album reloads, it prints one Cheer at once and two more within three
        // seconds.
        foreach (int i in Enumerable.Range(1, 25).Where(i => i != 13)) PlayerPrefs.SetInt("ItemCollected-" + i, 1);
        Assert.DoesNotContain("Cheer", Game.More("send AlbumButton OnClick", "wait 5"));
        Assert.False(Game.Any("Effect1").activeSelf);
        PlayerPrefs.SetInt("ItemCollected-13", 1);
        string output = Game.More("load Album", "frames 1");
        Assert.Equal(1, output.Split("Cheer").Length - 1);
        Assert.True(Game.Any("Effect1").activeSelf);
        Assert.Equal(3, Game.More("wait 3").Split("Cheer").Length);
        Assert.All(new[] { "Effect1", "Effect2", "Effect3" }, e => Assert.True(Game.Any(e).activeSelf));
    }
}
