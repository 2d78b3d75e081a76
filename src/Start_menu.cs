/*
 * Pressing Space on any frame loads the scene named Level 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Start_menu : MonoBehaviour
{
    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            SceneManager.LoadScene("Level 0");
        }
    }
}
