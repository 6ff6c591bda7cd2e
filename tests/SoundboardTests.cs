/*
 * Drives the soundboard through Host with the same input lines the console takes, then checks
 * visibility, colours, sounds, the stored mode and the advert count. The constructor rebuilds the
 * scene for each test, but PlayerPrefs and Advertisement.shown are static and carry over, so tests
 * that read them either preset a value or measure a baseline. Most tests click the logo first,
 * because every control sits under the soundboard, which stays hidden until then.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SoundboardTests
{
    static readonly Color Red = new Color(1, 0, 0, 1), White = new Color(1, 1, 1, 1);

    /// <summary>
    /// xUnit builds a new instance for every test, so this runs before each one.
    /// </summary>
    public SoundboardTests() { Host.Load(); }

    /// <summary>
    /// Searches every object, hidden ones too, unlike GameObject.Find, so visibility can be
    /// asserted.
    /// </summary>
    static GameObject Get(string name) { return GameObject.scene.Find(o => o.name == name); }

    static bool Shown(string name) { return Get(name).activeInHierarchy; }

    static void Input(params string[] lines)
    {
        foreach (var line in lines)
            Host.Input(line);
    }

    [Fact]
    public void TappingTheLogoShowsTheSoundboard()
    {
        Assert.False(Shown("Soundboard"));
        Input("click Logo");
        Assert.False(Shown("Logo"));
        Assert.True(Shown("Soundboard"));
    }

    [Fact]
    public void BoardSwitchSwapsThePagesBothWays()
    {
        var label = Get("Board Label").GetComponent<Text>();
        // Holding the switch only tints its label red; the pages swap on release.
        Input("click Logo", "down Board Switch");
        Assert.Equal(Red, label.color);
        Input("up Board Switch");
        Assert.Equal(White, label.color);
        Assert.False(Shown("First"));
        Assert.True(Shown("Second"));
        Input("click Board Switch");
        Assert.True(Shown("First"));
        Assert.False(Shown("Second"));
    }

    [Fact]
    public void TapModePlaysTheClipOnceOnAFullClick()
    {
        var sound = Get("Sound 1").GetComponent<AudioSource>();
        var text = Get("Sound 1 Text").GetComponent<Text>();
        // In tap mode the press alone plays nothing; release plays the clip once, without looping.
        Input("click Logo", "down Sound 1");
        Assert.False(sound.isPlaying);
        Assert.Equal(Red, text.color);
        Assert.NotEqual(White, sound.GetComponent<Image>().color);
        Input("up Sound 1");
        Assert.True(sound.isPlaying);
        Assert.False(sound.loop);
        Assert.Equal(White, text.color);
        Assert.Equal(White, sound.GetComponent<Image>().color);
    }

    [Fact]
    public void HoldModeLoopsTheClipUntilRelease()
    {
        var sound = Get("Sound 1").GetComponent<AudioSource>();
        // Clicking Hand switches to hold mode, where the press starts a loop and release stops it.
        Input("click Logo", "click Hand", "down Sound 1");
        Assert.True(sound.isPlaying);
        Assert.True(sound.loop);
        Input("up Sound 1");
        Assert.False(sound.isPlaying);
    }

    [Fact]
    public void ModeButtonFlipsTheIconAndTheStoredMode()
    {
        var icon = Get("Hand").GetComponent<Image>();
        Input("click Logo", "click Hand");
        Assert.Equal("Hold", icon.sprite.name);
        Assert.Equal(1, PlayerPrefs.GetInt("Manual"));
        Input("click Hand");
        Assert.Equal("Tap", icon.sprite.name);
        Assert.Equal(0, PlayerPrefs.GetInt("Manual"));
    }

    [Theory]
    [InlineData(false, 0)]
    [InlineData(true, 1)]
    public void ModeChangerStartStoresTheModeOfTheIcon(bool hold, int manual)
    {
        var mode = Get("Hand").GetComponent<ModeChanger>();
        mode.Hand.GetComponent<Image>().sprite = hold ? mode.Hold : mode.Tap;
        // Manual is preset to the opposite value, so the assert shows that Start rewrote it from
        // the icon: with hold true, 0 is stored and the Hold icon set, and after the logo click
        // activates ModeChanger, 1 is expected.
        PlayerPrefs.SetInt("Manual", 1 - manual);
        Input("click Logo");
        Assert.Equal(manual, PlayerPrefs.GetInt("Manual"));
    }

    [Fact]
    public void RightArrowPlaysTheNextTrackAndShowsItsTitle()
    {
        Input("click Logo", "click Right for Music");
        Assert.True(Shown("Ghost Train"));
        Assert.Equal("FloTheProducer - Ghost Train", Get("Music Title").GetComponent<Text>().text);
    }

    [Fact]
    public void MusicIndexWrapsBothWaysAndTurnsThePreviousTrackOff()
    {
        var title = Get("Music Title").GetComponent<Text>();
        // Left from the start wraps to the last track; one right from there gives the "- - - - -"
        // slot with Animal off, and two more give Ghost Train and then Lord Of The Beats.
        Input("click Logo", "click Left for Music");
        Assert.True(Shown("Animal"));
        Assert.Equal("ImaShiine - Animal", title.text);
        Input("click Right for Music");
        Assert.False(Shown("Animal"));
        Assert.Equal("- - - - -", title.text);
        Input("click Right for Music", "click Right for Music");
        Assert.False(Shown("Ghost Train"));
        Assert.True(Shown("Lord Of The Beats"));
    }

    [Fact]
    public void SetSwitchSwapsTheButtonSetsWithAnAdvertEverySecondTime()
    {
        var top = Get("Top Image").GetComponent<Image>();
        Input("click Logo");
        // Measured after the logo click, because the count carries over from earlier tests.
        var adverts = Advertisement.shown;
        Input("click Set Switch");
        Assert.Equal("Oxxy", top.sprite.name);
        Assert.False(Shown("Gnoy Buttons"));
        Assert.True(Shown("Oxxy Buttons"));
        Assert.Equal(adverts, Advertisement.shown);
        Input("click Set Switch");
        Assert.Equal("Gnoy", top.sprite.name);
        Assert.True(Shown("Gnoy Buttons"));
        Assert.False(Shown("Oxxy Buttons"));
        Assert.Equal(adverts + 1, Advertisement.shown);
        Input("click Set Switch");
        Assert.Equal(adverts + 1, Advertisement.shown);
    }
}
