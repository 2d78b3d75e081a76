// The start: it does the Unity player's part. It builds each scene's objects in code, runs frames on
// the stand-in's simulated clock, takes keys typed on standard input and prints what the screen shows.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Quit is checked before each read, so once a key sets Engine.quit no further line is read; end of
/// input, where ReadLine gives null, also ends the loop.
/// </summary>
public static class Program
{
    static Color grey = new Color(0.5f, 0.5f, 0.5f), green = new Color(0, 1, 0), blue = new Color(0, 0, 1);

    public static void Main()
    {
        Open("Start");
        Console.Write(Screen());
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            Type(line);
            Console.Write(Screen());
        }
    }

    // Starts the game afresh on the named scene.
    public static void Open(string scene)
    {
        // The builders are set again on every Open, so every scene name is registered before
        // Engine.Open is asked for one; each entry only creates that scene's objects and
        // components.
        Engine.scenes["Start"] = () =>
        {
            var start = new GameObject("Start Menu");
            start.AddComponent<Start_menu>();
            start.AddComponent<hide_cursor>();
            var music = new GameObject("Music");
            music.AddComponent<AudioSource>();
            music.AddComponent<main_music>().background_music = Clip("music");
        };
        Engine.scenes["Menu"] = () => new GameObject("Menu").AddComponent<menu_script>();
        Engine.scenes["Level Select"] = () => Label("Level Select", "").AddComponent<level_select>();
        Engine.scenes["End"] = () => new GameObject("End").AddComponent<end_menu>();
        // Level 0 to Level 6 inclusive, seven names, all built by the same Level layout.
        for (int i = 0; i <= 6; i++)
        {
            Engine.scenes["Level " + i] = Level;
        }
        Engine.Open(scene);
    }

    // A KeyCode name presses that key for one frame, "KEY SECONDS" holds it, "wait SECONDS" runs with
    // no key; one frame more lets a scene load show.
    public static void Type(string line)
    {
        // RemoveEmptyEntries drops extra spaces; an empty line leaves word as "", which is neither
        // wait nor a KeyCode name, so it is reported as unknown.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string word = words.Length > 0 ? words[0] : "";
        // A missing or unparsable number gives 0: "RightArrow 0.5" holds for 0.5 s, plain "Space"
        // passes 0.
        float seconds = words.Length > 1 && float.TryParse(words[1], out float s) ? s : 0;
        if (word == "wait")
        {
            Engine.Run(seconds);
        }
        else if (Enum.GetNames<KeyCode>().Contains(word))
        {
            // Checking the names first keeps numeric text such as "5" out, which Enum.Parse would
            // otherwise accept as a KeyCode value.
            Engine.Run(seconds, Enum.Parse<KeyCode>(word));
        }
        else
        {
            Console.WriteLine("Unknown: '" + line + "'. Type a KeyCode name (Space, R, LeftArrow ...), KEY SECONDS or wait SECONDS.");
            // Returning here skips the extra frame, so an unknown line leaves the clock where it
            // was.
            return;
        }
        Engine.Run(0);
    }

    // The renderer's stand-in: the scene, the texts and what each enabled renderer shows.
    public static string Screen()
    {
        string s = $"== {SceneManager.GetActiveScene().name}, {Engine.time:0.00} s, cursor {(Cursor.visible ? "shown" : "hidden")}\n";
        foreach (var t in UnityEngine.Object.FindObjectsOfType<Text>().Where(t => t.enabled))
        {
            s += $"  {t.gameObject.name} text, {t.color}: {t.text.Replace("\n", "\n    ")}\n";
        }
        foreach (var r in UnityEngine.Object.FindObjectsOfType<Renderer>().Where(r => r.enabled))
        {
            var p = r.transform.position;
            // A trail shows its first two gradient colour keys instead of its material colour.
            var keys = r is TrailRenderer trail ? trail.colorGradient.colorKeys : null;
            string colour = keys == null ? r.material.color.ToString() : "trail " + keys[0].color + " to " + keys[1].color;
            s += $"  {r.gameObject.name}: x {p.x:0.##}, y {p.y:0.##}, scale {r.transform.localScale.x:0.##}, {colour}\n";
        }
        return s;
    }

    // One layout serves every level.
    static void Level()
    {
        // Tagged MainCamera so Camera.main finds it; the glass test expects the break sound at
        // this camera's position (0, 5, -10).
        var camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        camera.transform.position = new Vector3(0, 5, -10);
        var player = Box("Player", 0, 0, 1, 1, new Color(1, 1, 1));
        player.tag = "Can_Press";
        player.AddComponent<Rigidbody>();
        player.AddComponent<TrailRenderer>();
        player.AddComponent<player_input>().off_color = blue;
        player.AddComponent<get_velocity>();
        player.AddComponent<trail_controller>();
        // Both span x -40 to 40; the floor's top is at y -0.5, so the 1-high player centred at y 0
        // rests on it, and the ceiling's underside is at 14.5.
        Box("Floor", 0, -1, 80, 1, grey);
        Box("Ceiling", 0, 15, 80, 1, grey);
        // A solid box 29 units from the player's left edge: at the speed of 4 that LeftArrow gives
        // in the tests, it is touched after about 7.25 s.
        Box("Spike", -30, 0, 1, 1, Color.red).AddComponent<RestartOnSpike>();
        var glass = Box("Glass", 0, 7.5f, 3, 1, new Color(0.6f, 0.8f, 1)).AddComponent<glass_break>();
        glass.breaking_objects = new List<GameObject> { player };
        glass.glass_audio = Clip("glass");
        // A thin trigger from y -0.7 to -0.3: the resting player, bottom at -0.5, overlaps it once
        // its centre is within 1 of x 5, and as a trigger it never blocks the ball.
        var plate = Box("Plate", 5, -0.5f, 1, 0.4f, grey);
        plate.GetComponent<Collider>().isTrigger = true;
        var opener = plate.AddComponent<open_door>();
        opener.door = Box("Door", 8, 4, 1, 3, new Color(0.6f, 0.4f, 0.2f));
        opener.pushed_color = green;
        opener.door_opening = Clip("door");
        plate.AddComponent<blink_color>().color = Color.yellow;
        var particles = new GameObject("Particles");
        particles.transform.position = new Vector3(-3, 6, 0);
        particles.AddComponent<ParticleSystem>();
        particles.AddComponent<ParticleSystemRenderer>().material.color = grey;
        particles.AddComponent<flip_material>().off_color = blue;
        var countdown = Label("Timer", "");
        countdown.AddComponent<timer>().time = 60;
        Label("Best Time", "").AddComponent<record_timer>().max_time = 60;
        // A trigger 12 to the right of the player; at speed 4 the ball overlaps it once past x 11,
        // after about 2.75 s.
        var goal = Box("Goal", 12, 0, 1, 1, green);
        goal.GetComponent<Collider>().isTrigger = true;
        goal.AddComponent<Goal_End>().timer_in = countdown;
        new GameObject("Death").AddComponent<on_death>().hiss = Clip("hiss");
        Label("Jump Tip", "Space flips gravity").AddComponent<jump_tip>();
        Label("Restart Tip", "R restarts the level").AddComponent<restart_tip>();
    }

    /// <summary>
    /// Position is the box's centre and localScale its width and height, as Collider.Overlaps reads
    /// them; each box is drawn and solid unless isTrigger is set afterwards.
    /// </summary>
    static GameObject Box(string name, float x, float y, float width, float height, Color color)
    {
        var g = new GameObject(name);
        g.transform.position = new Vector3(x, y, 0);
        g.transform.localScale = new Vector3(width, height, 1);
        g.AddComponent<MeshRenderer>().material.color = color;
        g.AddComponent<BoxCollider>();
        return g;
    }

    static GameObject Label(string name, string text)
    {
        var g = new GameObject(name);
        g.AddComponent<Text>().text = text;
        return g;
    }

    static AudioClip Clip(string name)
    {
        return new AudioClip { name = name };
    }
}
