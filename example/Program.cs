// The start: it plays the engine's part and prints what the game's code made (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// With first argument "level" the second is the level number and its stones are listed; any other
/// first argument opens settings, and each later argument is an action followed by a state line.
/// </summary>
public static class Program {
    /// <summary>
    /// Every object made by add, keyed by name; LoadLevel does not clear it, so a later build
    /// overwrites only the names it reuses.
    /// </summary>
    public static readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();

    public static void Main(string[] args) {
        if (args[0] == "level") {
            buildLevel(int.Parse(args[1]));
            // Index 0 is skipped; stones are numbered from 1.
            for (int i = 1; i < PanelScript.stones.Length; i++) {
                Vector3 p = PanelScript.stonePos[i];
                Console.WriteLine($"stone {i} at ({p.x:0.###}, {p.y}): " + new[] { "empty", "green frog", "orange frog" }[PanelScript.stones[i]]);
            }
            return;
        }
        buildSettings();
        print("open");
        foreach (string action in args.Skip(1)) {
            act(action);
            print(action);
        }
    }

    public static void buildLevel(int level) {
        // Loading first empties the scene; the level number is set before Start is sent, so it is
        // in place when the panel starts.
        Application.LoadLevel("Game");
        MApplication.instance.currentLevel = level;
        PanelScript panel = add("Panel", null, typeof(PanelScript)).GetComponent<PanelScript>();
        panel.transform.position = new Vector3(0, -1, 0);
        panel.Stone = new GameObject("Stone");
        panel.FrogGreen = add("FrogGreen", null, typeof(FrogScript));
        panel.FrogOrange = add("FrogOrange", null, typeof(FrogScript));
        add("Stones", null);
        add("Frogs", null);
        panel.gameObject.SendMessage("Start");
    }

    public static void buildSettings() {
        Application.LoadLevel("Settings");
        // The camera's constructor makes it Camera.main, which MSlider's drag handler uses to
        // convert the pointer.
        add("Camera", null, typeof(Camera));
        add("Music", null, typeof(AudioSource), typeof(MMusic));
        GameObject root = add("Settings", null);
        root.layer = 5;
        foreach (string name in new[] { "SoundBtn", "MusicBtn", "BackBtn" }) add(name, root, typeof(SpriteRenderer), typeof(MButton));
        foreach (string name in new[] { "UpSnd", "DownSnd" }) add(name, root, typeof(AudioSource), typeof(MSound));
        // Each track is 4 units long about x = 0.
        foreach (string name in new[] { "SoundSlider", "MusicSlider" }) {
            GameObject track = add(name, root, typeof(MSlider));
            track.transform.localScale = new Vector3(4, 1, 1);
            track.GetComponent<MSlider>().thumb = add(name + "Thumb", track).transform;
        }
        ((Settings)root.AddComponent(typeof(Settings))).Title = add("Title", root, typeof(TextMesh), typeof(MLabel));
        // Music starts before the settings root so MMusic has its playing source when Settings
        // changes the volume; without it the change would not reach the AudioSource.
        objects["Music"].SendMessage("Start");
        root.SendMessage("Start");
    }

    public static void act(string action) {
        string[] drag = action.Split('=');
        if (action == "Escape") {
            // Escape is down only for this one Update; clearing it keeps later Updates from seeing
            // it.
            Input.keyDown = KeyCode.Escape;
            objects["Settings"].SendMessage("Update");
            Input.keyDown = KeyCode.None;
        } else if (drag.Length == 2) {
            // The camera shows 10 units in Screen.height pixels.
            float x = (float.Parse(drag[1], CultureInfo.InvariantCulture) - 0.5f) * objects[drag[0]].transform.localScale.x;
            Input.mousePosition = new Vector3(Screen.width / 2f + x * Screen.height / 10f, 0, 0);
            objects[drag[0]].SendMessage("OnMouseDrag");
        } else {
            objects[action].SendMessage("OnMouseDown");
            objects[action].SendMessage("OnMouseUpAsButton");
        }
    }

    static GameObject add(string name, GameObject parent, params Type[] components) {
        GameObject go = objects[name] = new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        foreach (Type type in components) go.AddComponent(type);
        return go;
    }

    /// <summary>
    /// Gives the first component of type T, or its default if none; an unknown name throws.
    /// </summary>
    public static T get<T>(string name) { return objects[name].GetComponent<T>(); }

    static void print(string step) {
        // Needs the settings objects; the click volume shows only once UpSnd has played.
        Profile profile = MApplication.instance.profile;
        AudioSource click = get<AudioSource>("UpSnd");
        Console.WriteLine($"{step}: sound/music volume {MSound.volume}/{MMusic.volume}, profile {profile.soundVolume}/{profile.musicVolume}"
            + $", alpha {get<MButton>("SoundBtn").alpha}/{get<MButton>("MusicBtn").alpha}, sliders {get<MSlider>("SoundSlider").value}/{get<MSlider>("MusicSlider").value}"
            + $"; title {get<MLabel>("Title").text}; click at {(click.isPlaying ? click.volume : "-")}; level {Application.loadedLevelName}");
    }
}
