using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a restart hint for five seconds the first time the player goes left of x = -4.
/// </summary>
public class restart_tip : MonoBehaviour
{

    private Text text;
    private bool in_co;

    // Start is called before the first frame update
    void Start()
    {
        text = gameObject.GetComponent<Text>();
        text.enabled=false;
    }

    // Update is called once per frame
    void Update()
    {
        if (GameObject.Find("Player").GetComponent<Transform>().position.x < -4 && !in_co)
        {
            // Set before starting so the tip shows only once per scene load.
            in_co = true;
            StartCoroutine(show_tip());
        }
    }
    private IEnumerator show_tip()
    {
        text.enabled = true;
        yield return new WaitForSeconds(5f);
        text.enabled = false;
    }
}
