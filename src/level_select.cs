/*
 * The level list text is rebuilt every frame from menu_script.levels, with a record shown for each
 * level whose stored value is not -1. Pressing a level's number key loads that level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class level_select : MonoBehaviour
{
    private static string text_in = "Level Select\n(Press Level Number to Load)\nPress Q to Quit Game\n\n";

    void Update()
    {
        // The text is reset each frame so the lines are not added onto the previous frame's text.
        text_in = "Level Select\n(Press Level Number to Load)\nPress Q to Quit Game\n\n";
        foreach(string level in menu_script.levels) {
            // A level can be unlocked but have no record entry if record_timer.Start has not yet
            // run in its scene. Such levels, and levels at -1, show no time.
            if (record_timer.level_records.TryGetValue(level, out _)) {
                if(record_timer.level_records[level] != -1) {
                    // This prints the stored remaining count as it is, while record_timer shows
                    // max_time minus that count.
                    text_in += level + " (Record Time: " + record_timer.level_records[level].ToString() + "s)\n";
                } else {
                    text_in += level + "\n";
                }
            } else {
                text_in += level + "\n";
            }
        }
        gameObject.GetComponent<Text>().text = text_in;
        get_level_num();
    }

    /// <summary>
    /// Key 0 always loads Level 0. Keys 1 to 5 set selected_level to their number even when that
    /// level is locked, which changes what menu_script's R and Space load next, but they load only
    /// levels in the list.
    /// </summary>
    private void get_level_num() {
        if (Input.GetKeyDown(KeyCode.Alpha0)) {
            menu_script.selected_level = 0;
            SceneManager.LoadScene("Level 0");
            return;
        } else if(Input.GetKeyDown(KeyCode.Alpha1)) {
            menu_script.selected_level = 1;
            if (menu_script.levels.Contains("Level 1")) {
                SceneManager.LoadScene("Level 1");
                return;
            }
        } else if(Input.GetKeyDown(KeyCode.Alpha2)) {
            menu_script.selected_level = 2;
            if (menu_script.levels.Contains("Level 2")) {
                SceneManager.LoadScene("Level 2");
                return;
            }
        } else if(Input.GetKeyDown(KeyCode.Alpha3)) {
            menu_script.selected_level = 3;
            if (menu_script.levels.Contains("Level 3")) {
                SceneManager.LoadScene("Level 3");
                return;
            }
        } else if(Input.GetKeyDown(KeyCode.Alpha4)) {
            menu_script.selected_level = 4;
            if (menu_script.levels.Contains("Level 4")) {
                SceneManager.LoadScene("Level 4");
                return;
            }
        } else if(Input.GetKeyDown(KeyCode.Alpha5)) {
            menu_script.selected_level = 5;
            if (menu_script.levels.Contains("Level 5")) {
                SceneManager.LoadScene("Level 5");
                return;
            }
        } else if(Input.GetKeyDown(KeyCode.Alpha6)) {
            menu_script.selected_level = 5;
            if(menu_script.levels.Contains("Level 6")) {
                SceneManager.LoadScene("Level 6");
                return;
            }
        } else if (Input.GetKeyDown(KeyCode.Q)) {
            Application.Quit();
        } 
    }
}
