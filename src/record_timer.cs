/*
 * Each scene gets an entry in the static records, with -1 meaning none. While a record exists,
 * max_time minus it is shown as the best time.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class record_timer : MonoBehaviour
{
    private Text Record_Text;
    public static Dictionary<string, int> level_records = new Dictionary<string, int>();
    public int max_time;
    // Start is called before the first frame update
    void Start()
    {
        if (!level_records.TryGetValue(SceneManager.GetActiveScene().name, out _))
        {
            level_records.Add(SceneManager.GetActiveScene().name, -1);
        }
        Record_Text = gameObject.GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        if (level_records[SceneManager.GetActiveScene().name] != -1)
        {
            // For example, a max_time of 60 and a stored remaining count of 45 shows Best Time:
            // 15.
            int best_time = max_time - level_records[SceneManager.GetActiveScene().name];
            Record_Text.text = "Best Time: " + best_time.ToString();

        }
    }
}
