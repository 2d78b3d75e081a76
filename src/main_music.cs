/*
 * One music object is kept across scene loads. The first instance plays the clip and survives
 * loads, and later copies destroy themselves before playing.
 */
using UnityEngine;

public class main_music : MonoBehaviour
{
    public AudioClip background_music;
    public static main_music instance;
    // Start is called before the first frame update
    void Start()
    {
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != this)
        {
            Destroy(gameObject);
            return;
        }
        gameObject.GetComponent<AudioSource>().clip = background_music;
        gameObject.GetComponent<AudioSource>().Play();
        DontDestroyOnLoad(gameObject);
    }

}
