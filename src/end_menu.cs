/*
 * Keys are read each frame: R reloads Level 6, Q quits and S opens Level Select. The returns make
 * each frame act on only one key.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class end_menu : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.R))
        {
            SceneManager.LoadScene("Level 6");
            return;
        }
        if (Input.GetKeyDown(KeyCode.Q))
        {
            Application.Quit();
            return;
        }
        if (Input.GetKeyDown(KeyCode.S))
        {
            SceneManager.LoadScene("Level Select");
        }
    }
}
