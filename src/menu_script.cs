/*
 * Unlocked levels are tracked in static state that lasts across scenes. Opening the menu unlocks
 * the level after selected_level, and keys replay, advance, quit or open level select.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class menu_script : MonoBehaviour
{

    public static int selected_level = 0;
    public static List<string> levels = new List<string>() {"Level 0"};
    // Start is called before the first frame update
    void Start()
    {
        // With selected_level at 2, this adds Level 3 once, and the Contains check stops
        // duplicates on later visits.
        if (!levels.Contains("Level " + (selected_level + 1).ToString()))
            levels.Add("Level " + (selected_level + 1).ToString());
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.R))
        {
            SceneManager.LoadScene(levels[selected_level]);
            return;
        }
        if (Input.GetKeyDown(KeyCode.Q))
        {
            Application.Quit();
            return;
        }
        if (Input.GetKeyDown(KeyCode.Space))
        {
            // Space advances the index to the next entry, which Start may just have added.
            selected_level += 1;
            SceneManager.LoadScene(levels[selected_level]);
            return;
        } 
        if (Input.GetKeyDown(KeyCode.S))
        {
            SceneManager.LoadScene("Level Select");
        }
    }
}
