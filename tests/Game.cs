// Plays the game through the host as a player would. One test at a time, since the engine's state
// is static; each test starts with the scripts' statics as a new run of the game has them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Game
{
    readonly StringWriter console = new StringWriter();

    protected Game()
    {
        main_music.instance = null;
        menu_script.levels = new List<string> { "Level 0" };
        menu_script.selected_level = 0;
        record_timer.level_records.Clear();
        on_death.death_event = new UnityEvent();
        Console.SetOut(console);
    }

    protected static string Scene => SceneManager.GetActiveScene().name;

    protected static void Open(string scene)
    {
        Program.Open(scene);
        Program.Type("wait 0");
    }

    protected static void Type(params string[] lines)
    {
        foreach (var line in lines)
        {
            Program.Type(line);
        }
    }

    protected static T Get<T>(string name)
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    // How many printed lines start so.
    protected int Printed(string start)
    {
        return console.ToString().Split('\n').Count(line => line.StartsWith(start));
    }
}
