/*
 * Checks through Program's builders and actions that level 1 places seven stones and six frogs,
 * and that the settings screen's buttons, sliders, title and back actions keep volumes, profile,
 * button alpha and slider values in step. Each test builds its own screen and reads the results
 * from the objects Program registered.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Program;

// One class: the engine's state is static, so the tests run one at a time.
public class GameTests {
    /// <summary>
    /// xUnit makes a new instance for each test, so this resets the static volumes, profile and
    /// language before each one.
    /// </summary>
    public GameTests() {
        MSound.volume = MMusic.volume = 1;
        MApplication.instance.profile = new Profile();
        Application.systemLanguage = SystemLanguage.English;
    }

    static Profile profile { get { return MApplication.instance.profile; } }

    /// <summary>
    /// Lists the direct children of the named object.
    /// </summary>
    static Transform[] under(string name) { return GameObject.Find(name).transform.Cast<Transform>().ToArray(); }

    [Fact]
    public void level1() {
        MApplication.instance.appWidth = 700; // the end stones 700 / 7 * 3% = 3 from the centre
        buildLevel(1);
        // Eight slots: slot 0 unused, stones 1 to 3 green frogs, 4 empty, 5 to 7 orange.
        Assert.Equal(new[] { 0, 1, 1, 1, 0, 2, 2, 2 }, PanelScript.stones);
        Assert.Equal(new[] { -3f, -2, -1, 0, 1, 2, 3 }.Select(x => new Vector3(x, -1, 0)), PanelScript.stonePos.Skip(1));
        Assert.All(under("Stones"), s => Assert.Equal(1.2f, s.localScale.x));
        FrogScript[] frogs = under("Frogs").Select(f => f.GetComponent<FrogScript>()).ToArray();
        Assert.Equal(new[] { 1, 2, 3, 5, 6, 7 }, frogs.Select(f => f.stone));
        // Each frog is green exactly when it sits on stones 1 to 3, stands at its stone's x, and
        // has scale 0.4.
        Assert.All(frogs, f => Assert.Equal((f.stone < 4, PanelScript.stonePos[f.stone].x, 0.4f), (f.frogType, f.transform.position.x, f.transform.localScale.x)));
    }

    [Fact]
    public void unlistedLevelPlacesNothing() {
        // An unlisted level leaves only slot 0 and no stones.
        buildLevel(9);
        Assert.Equal(new[] { 0 }, PanelScript.stones);
        Assert.Empty(under("Stones"));
    }

    [Fact]
    public void settingsOpenWithTheVolumesAndTitle() {
        MSound.volume = 0;
        MMusic.volume = 0.5f;
        buildSettings();
        // Muted sound dims its button to 0.5 and puts its slider at 0; music at 0.5 keeps its
        // button at full alpha.
        Assert.Equal(new[] { 0.5f, 1, 0, 0.5f }, new[] { get<MButton>("SoundBtn").alpha, get<MButton>("MusicBtn").alpha, get<MSlider>("SoundSlider").value, get<MSlider>("MusicSlider").value });
        Assert.Equal("Settings", get<MLabel>("Title").text);
        // The thumb, two levels below the root, still takes the root's layer.
        Assert.Equal(5, objects["MusicSliderThumb"].layer);

        Application.systemLanguage = SystemLanguage.Russian;
        buildSettings();
        Assert.Equal("Настройки", get<MLabel>("Title").text);
    }

    [Fact]
    public void soundToggleAndSlider() {
        buildSettings();
        act("SoundBtn");
        // Muting sets volume and profile to 0, dims the button and plays DownSnd.
        Assert.Equal(new[] { 0, 0, 0.5f, 0, 0 }, new[] { MSound.volume, profile.soundVolume, get<MButton>("SoundBtn").alpha, get<MSlider>("SoundSlider").value, get<AudioSource>("UpSnd").volume });
        Assert.True(get<AudioSource>("DownSnd").isPlaying);

        act("SoundSlider=0.25");
        Assert.Equal(new[] { 0.25f, 0.25f, 1 }, new[] { MSound.volume, profile.soundVolume, get<MButton>("SoundBtn").alpha });

        act("SoundBtn"); // any nonzero volume mutes, and unmuting gives full volume
        act("SoundBtn");
        Assert.Equal(new[] { 1f, 1 }, new[] { MSound.volume, get<AudioSource>("UpSnd").volume });
    }

    [Fact]
    public void musicToggleAndSlider() {
        buildSettings();
        act("MusicBtn");
        Assert.Equal(new[] { 0, 0, 0, 0.5f, 0 }, new[] { MMusic.volume, get<AudioSource>("Music").volume, profile.musicVolume, get<MButton>("MusicBtn").alpha, get<MSlider>("MusicSlider").value });

        act("MusicSlider=0.5");
        Assert.Equal(new[] { 0.5f, 0.5f, 1 }, new[] { get<AudioSource>("Music").volume, profile.musicVolume, get<MButton>("MusicBtn").alpha });

        act("MusicSlider=-1"); // a drag past either end holds the value within the track
        // -1 maps to 6 units left of the track; the value clamps to 0, leaving the thumb at the
        // end, x = -2, and the button dims.
        Assert.Equal(new[] { 0, -2, 0.5f }, new[] { MMusic.volume, objects["MusicSliderThumb"].transform.position.x, get<MButton>("MusicBtn").alpha });
        act("MusicSlider=1.5");
        Assert.Equal(new[] { 1f, 2 }, new[] { MMusic.volume, objects["MusicSliderThumb"].transform.position.x });
    }

    [Theory]
    [InlineData("BackBtn")]
    [InlineData("Escape")]
    public void backLoadsTheMenu(string action) {
        buildSettings();
        act(action);
        Assert.Equal("Menu", Application.loadedLevelName);
    }
}
