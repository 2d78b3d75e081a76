/*
 * The count goes down by one each second from its set value and is shown on screen. At 10 the text
 * starts flashing red, and at 0 the death event fires.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class timer : MonoBehaviour
{
    public int time;
    private Text time_text;
    // Start is called before the first frame update
    void Start()
    {
        time_text = gameObject.GetComponent<Text>();
        StartCoroutine(timer_co());
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private IEnumerator timer_co()
    {
        
        while(true)
        {
            time_text.text = "Time: " + time.ToString() + "s";
            if (time == 0)
            {
                // This fires the death event, and on_death's fade then reloads the scene, which
                // restarts this countdown.
                on_death.death_event?.Invoke();
                yield return new WaitForSeconds(2f);
            } else if (time == 10)
            {
                // This starts only once, since time passes 10 only once. It flashes until stopped,
                // for example by Goal_End.
                StartCoroutine(flash_time());
            }
            time -= 1;
            yield return new WaitForSeconds(1f);
        }
    }

    private IEnumerator flash_time() {
        Color orig_color = time_text.color;
        while (true)
        {
            time_text.color = Color.red;
            yield return new WaitForSeconds(0.5f);
            time_text.color = orig_color;
            yield return new WaitForSeconds(0.5f);
        }
    }
}
