// The engine's part: builds the scene in code, sends Start and Update, and turns input lines into mouse messages.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

// Builds the scene, which also runs the first frame, and prints it; each later input line is
// applied and the new state printed, until input ends.
Host.Load();
Console.WriteLine(Host.Show());
string line;
while ((line = Console.ReadLine()) != null)
    Console.WriteLine(Host.Input(line));

public static class Host
{
    /// <summary>
    /// Objects that have already had Start; HashSet.Add returns false for one already present,
    /// which is how Frame sends Start only once per object.
    /// </summary>
    static HashSet<GameObject> started = new HashSet<GameObject>();

    public static void Load()
    {
        // The scene and the started set are static, so both are emptied first; otherwise objects
        // from an earlier Load would still be listed, found by name and sent messages.
        GameObject.scene.Clear();
        started.Clear();
        Sprite gnoy = new Sprite { name = "Gnoy" }, oxxy = new Sprite { name = "Oxxy" };
        var logo = Add<Logo>("Logo", new GameObject("Logo Holder"));
        logo.LogoHolder = logo.gameObject.parent;
        // Hidden here, the whole soundboard subtree is inactive through activeInHierarchy, so none
        // of its scripts get Start or Update and none of its objects can be clicked until it is
        // shown.
        logo.SoundBoard = Hidden(new GameObject("Soundboard"));
        var board = logo.SoundBoard;
        Add<Image>("Top Image", board).sprite = gnoy;
        var sets = Add<MC_Changer>("Set Switch", board);
        sets.gameObject.AddComponent<Image>();
        sets.Gnoy = gnoy;
        sets.Oxxy = oxxy;
        sets.Gnoy_But = new GameObject("Gnoy Buttons", board);
        sets.Oxxxy_But = Hidden(new GameObject("Oxxy Buttons", board));
        var pages = Add<BoardButtons>("Board Switch", sets.Gnoy_But);
        pages.BoardText = Label("Board Label", pages.gameObject, "Next page");
        pages.First = new GameObject("First", sets.Gnoy_But);
        pages.Second = Hidden(new GameObject("Second", sets.Gnoy_But));
        Sound("Sound 1", pages.First);
        Sound("Sound 2", pages.Second);
        Sound("Sound 3", sets.Oxxxy_But);
        var mode = Add<ModeChanger>("Hand", board);
        mode.Tap = new Sprite { name = "Tap" };
        mode.Hold = new Sprite { name = "Hold" };
        mode.Hand = mode.gameObject;
        mode.Hand.AddComponent<Image>().sprite = mode.Tap;
        var music = Add<Msc_Cntrl>("Music", board);
        music.FloTheProducer_GhostTrain = Hidden(new GameObject("Ghost Train", music.gameObject));
        music.Zdot = Hidden(new GameObject("Lord Of The Beats", music.gameObject));
        music.NonPixion = Hidden(new GameObject("Cult Leader", music.gameObject));
        music.ImaShiine = Hidden(new GameObject("Animal", music.gameObject));
        music.MusicText = Label("Music Title", music.gameObject, "");
        foreach (var arrow in new[] { "Right for Music", "Left for Music" })
        {
            var changer = Add<Music_Changer>(arrow, board);
            changer.Msc_Cntrlr = music.gameObject;
            changer.gameObject.AddComponent<Image>();
        }
        // At this point Logo is the only active object with a script, so it alone gets Start and
        // Update.
        Frame();
    }

    static T Add<T>(string name, GameObject parent) where T : Component, new()
    {
        return new GameObject(name, parent).AddComponent<T>();
    }

    static GameObject Hidden(GameObject o)
    {
        o.SetActive(false);
        return o;
    }

    /// <summary>
    /// Returns the GameObject, not the Text component, since that is what the callers store.
    /// </summary>
    static GameObject Label(string name, GameObject parent, string text)
    {
        var label = Add<Text>(name, parent);
        label.text = text;
        return label.gameObject;
    }

    /// <summary>
    /// Each sound button gets an Image and an AudioSource, whose colour and play state Show
    /// reports, plus a child label such as "Sound 1 Text".
    /// </summary>
    static void Sound(string name, GameObject page)
    {
        var button = Add<SoundButtons>(name, page);
        button.gameObject.AddComponent<Image>();
        button.gameObject.AddComponent<AudioSource>();
        button.TextforBut = Label(name + " Text", button.gameObject, name);
    }

    // Start once for each script that has become active, then Update on every active script.
    public static void Frame()
    {
        // A snapshot: GetComponent<MonoBehaviour> matches any script, so objects with only Text,
        // Image or AudioSource are skipped, and an object switched on during this frame waits for
        // the next Frame.
        var active = GameObject.scene.Where(o => o.activeInHierarchy && o.GetComponent<MonoBehaviour>() != null).ToList();
        foreach (var o in active.Where(started.Add))
            o.SendMessage("Start");
        foreach (var o in active)
            o.SendMessage("Update");
    }

    public static string Input(string line)
    {
        // A limit of 2 keeps names with spaces whole: "down Board Switch" gives "down" and "Board
        // Switch".
        var words = line.Split(' ', 2);
        // Find sees only active objects, so a hidden button is refused like an unknown one.
        var target = words.Length < 2 ? null : GameObject.Find(words[1]);
        if (target == null || !new[] { "down", "up", "click" }.Contains(words[0]))
            return "no active object or no verb (down, up, click) in: " + line;
        // A click sends all three messages; down and up each send only their half, so a button can
        // stay held between input lines.
        if (words[0] != "up")
            target.SendMessage("OnMouseDown");
        if (words[0] != "down")
        {
            target.SendMessage("OnMouseUpAsButton");
            target.SendMessage("OnMouseUp");
        }
        // One frame runs after each input, so scripts switched on by the click get Start before
        // the state is printed.
        Frame();
        return Show();
    }

    public static string Show()
    {
        var seen = GameObject.scene.Where(o => o.activeInHierarchy).Select(o =>
        {
            var text = o.GetComponent<Text>();
            var image = o.GetComponent<Image>();
            var sound = o.GetComponent<AudioSource>();
            return o.name + (text == null ? "" : " \"" + text.text + "\"" + Pressed(text.color))
                + (image?.sprite == null ? "" : " [" + image.sprite.name + "]") + (image == null ? "" : Pressed(image.color))
                + (sound == null || !sound.isPlaying ? "" : sound.loop ? " looping" : " playing");
        });
        return string.Join(", ", seen) + "; adverts shown: " + Advertisement.shown;
    }

    static string Pressed(Color color)
    {
        // White gives nothing; any other colour with zero green reads red, e.g. (1, 0, 0, 1), and
        // the rest grey, e.g. (0.5, 0.5, 0.5, 1).
        return color == new Color(1, 1, 1, 1) ? "" : color.g == 0 ? " red" : " grey";
    }
}
