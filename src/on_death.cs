/*
 * Player death comes through the static death_event. The handler freezes the player, plays a hiss,
 * shrinks the player by 10% every 0.1 s, then reloads the current scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.Events;

public class on_death : MonoBehaviour
{
    public static UnityEvent death_event = new UnityEvent();
    private Transform player_size;
    /// <summary>
    /// This flag ignores repeated death events while the fade runs, for example from touching a
    /// spike twice.
    /// </summary>
    private bool is_dead;
    public AudioClip hiss;
    void Start()
    {
        // Each scene load drops the listener of the scene before, whose object is gone.
        death_event.RemoveAllListeners();
        death_event.AddListener(dead);
        player_size = GameObject.Find("Player").GetComponent<Transform>();
    }

    private void dead()
    {
        if (is_dead)
        {
            return;
        }
        is_dead = true;
        GameObject.Find("Player").GetComponent<player_input>().enabled = false;
        GameObject.Find("Player").GetComponent<Rigidbody>().isKinematic = true;
        GameObject.Find("Player").GetComponent<Rigidbody>().useGravity = false;
        AudioSource.PlayClipAtPoint(hiss, Camera.main.transform.position);
        StartCoroutine(fade_away());
    }
    private IEnumerator fade_away()
    {
        // From an x scale of 1 this takes 22 steps (0.9^22 ≈ 0.098), about 2.2 seconds. The reload
        // creates a new object, so is_dead starts false again.
        while(player_size.localScale.x > 0.1) 
        {
            player_size.localScale = player_size.localScale * 0.9f;
            yield return new WaitForSeconds(0.1f);
        }
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
}
