/*
 * When the object named Player enters this trigger, the timer's remaining count is stored as the
 * scene's record if it beats the old one. The countdown then stops, and the game loads End after
 * Level 6 or Menu after any other level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Goal_End : MonoBehaviour
{
    public GameObject timer_in;
    private void OnTriggerEnter(Collider coll)
    {
        if (coll.gameObject.name == "Player")
        {
            
            Debug.Log("current time: " + timer_in.GetComponent<timer>().time.ToString() + " best time: " + 
                record_timer.level_records[SceneManager.GetActiveScene().name].ToString());
            // The timer counts down, so a larger value is better, and -1 marks a scene with no
            // record yet. For example, 42 left against a record of 30 replaces the record.
            if (timer_in.GetComponent<timer>().time > record_timer.level_records[SceneManager.GetActiveScene().name] ||
                record_timer.level_records[SceneManager.GetActiveScene().name] == -1)
            {
                Debug.Log("here");
                record_timer.level_records[SceneManager.GetActiveScene().name] = timer_in.GetComponent<timer>().time;
            }
            timer_in.GetComponent<timer>().StopAllCoroutines();
            timer_in.GetComponent<timer>().enabled = false;
            if (SceneManager.GetActiveScene().name == "Level 6")
            {
                SceneManager.LoadScene("End");
            } else {
                SceneManager.LoadScene("Menu");
            }
        }
    }

}
