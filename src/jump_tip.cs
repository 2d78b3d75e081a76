/*
 * The tip stays for at least two seconds, then is destroyed on the first frame Space is pressed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class jump_tip : MonoBehaviour
{
    // Start is called before the first frame update
    
    void Start()
    {
        StartCoroutine(keep_tip());
    }
    private IEnumerator keep_tip()
    {
        yield return new WaitForSeconds(2f);
        // Yielding null checks the key once per frame.
        while (!Input.GetKeyDown(KeyCode.Space))
        {
            yield return null;
        }
        Destroy(gameObject);
    }
}
