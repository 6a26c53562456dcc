// The engine's part: builds in code what the scene would hold, sends Awake and Start, then takes
// one button a line from standard input.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Every object built, in creation order; SendToActive and the texture printout in Send walk
    /// it, while lookup by name goes through GameObject.Find instead.
    /// </summary>
    static List<GameObject> scene;

    public static void Main()
    {
        Build();
        // Reads one button line at a time until standard input ends and ReadLine returns null.
        for (string line; (line = Console.ReadLine()) != null;)
        {
            Send(line);
        }
    }

    public static void Build()
    {
        // A new list on each call, so after a rebuild (as each test does) earlier objects get no
        // Awake, Start or Update and are left out of the printout.
        scene = new List<GameObject>();

        var select = Add<BondSelect>("BondSelect");
        select.menuContainer = Make("Menu");
        select.gameContainer = Make("Game");
        select.menuItems = new[] { Row("Backgrounds", "Sand", "Grass", "Snow"), Row("Levels", "Car", "Tractor") };

        var game = Add<BondGame>("BondGame");
        // Background names and level order follow the choices of the two menu rows above.
        game.bgTextures = new[] { "Sand", "Grass", "Snow" }.Select(n => new Texture2D { name = n }).ToArray();
        game.levels = new[] { Level("Car"), Level("Tractor") };

        var game2 = Add<BondGame2>("BondGame2");
        game2.groundTexture = Add<UITexture>("Road");
        game2.gameOverSound = Clip("GameOver");
        game2.changeScoreSound = Clip("ScoreUp");
        game2.drivingLoopSound = Clip("Driving");

        var ui = Add<UI>("UI");
        ui.scoreLabel = Add<UILabel>("Score");
        ui.resultPanel = Make("Result", false);

        var audio = Add<BondAudioPlayer>("BondAudioPlayer");
        // Two separate sources on the same object, one for one-shot clips and one for the loop.
        audio.soundSource = audio.gameObject.AddComponent<AudioSource>();
        audio.loopSource = audio.gameObject.AddComponent<AudioSource>();

        Add<AdMob>("AdMob");

        // Only objects active now get Awake and Start, so the hidden Result panel and level
        // objects get neither; Awake reaches all of them before any Start.
        SendToActive("Awake");
        SendToActive("Start");
    }

    // "<object> <method> [int]" as a button sends it, or "Update <n>" for n frames.
    public static void Send(string line)
    {
        var words = line.Split(' ');
        if (words[0] != "Update")
        {
            // The optional third word is parsed and passed as the single argument, so "BondGame2
            // ChangeScore 5" calls ChangeScore(5); with two words the method is called without
            // arguments.
            GameObject.Find(words[0]).SendMessage(words[1], words.Length > 2 ? int.Parse(words[2]) : null);
            return;
        }

        // Each of the n frames sends Update to the objects that are active at that frame.
        for (int i = 0; i < int.Parse(words[1]); i++)
        {
            SendToActive("Update");
        }

        // Then prints every UITexture's offset in creation order, inactive ones too, which lists
        // CarLevel, TractorLevel and Road in that order.
        foreach (var texture in scene.Select(o => o.GetComponent<UITexture>()).Where(t => t))
        {
            Console.WriteLine($"{texture.name} x {texture.uvRect.x:0.00} y {texture.uvRect.y:0.00}");
        }
    }

    static void SendToActive(string methodName)
    {
        foreach (var o in scene.Where(o => o.activeSelf))
        {
            o.SendMessage(methodName);
        }
    }

    static GameObject Make(string name, bool active = true)
    {
        var o = new GameObject(name);
        scene.Add(o);
        if (!active)
        {
            o.SetActive(false);
        }
        return o;
    }

    static T Add<T>(string name) where T : Component, new() => Make(name).AddComponent<T>();

    static AudioClip Clip(string name) => new AudioClip { name = name };

    static LevelItem Row(string parent, params string[] children) =>
        new LevelItem { parent = Make(parent), children = children.Select(c => Make(c)).ToArray() };

    static GameObject Level(string name)
    {
        var level = Make(name + "Level", false);
        var item = level.AddComponent<Item>();
        item.groundTexture = level.AddComponent<UITexture>();
        item.action1Sound = Clip(name + "Action1");
        item.action2Sound = Clip(name + "Action2");
        return level;
    }
}
