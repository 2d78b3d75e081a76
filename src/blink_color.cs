/*
 * The object's material color switches between the set color and its starting color every half
 * second, in a loop that runs until it is stopped. open_door stops and restarts this loop.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class blink_color : MonoBehaviour
{
    public Color color;
    private Color orig_color;
    // Start is called before the first frame update
    void Start()
    {
        orig_color = gameObject.GetComponent<Renderer>().material.color;
        StartCoroutine(blink());
    }

    public IEnumerator blink()
    {
        while (true)
        {
            gameObject.GetComponent<Renderer>().material.color = color;
            yield return new WaitForSeconds(0.5f);
            gameObject.GetComponent<Renderer>().material.color = orig_color;
            yield return new WaitForSeconds(0.5f);
        }
    }

}
