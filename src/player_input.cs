/*
 * Player keys are read each frame. Space inverts world gravity and recolors the player to match,
 * Escape opens level select, R fires the death event as a restart, and horizontal input sets the x
 * velocity.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class player_input : MonoBehaviour
{
    private Rigidbody rb;
    public Color off_color;
    private Color orig_color;
    // Start is called before the first frame update
    void Start()
    {
        rb = gameObject.GetComponent<Rigidbody>();
        // Physics.gravity is global and outlives scene loads, so each level resets it to point
        // down at 14.
        Physics.gravity = new Vector3(0, -14, 0);
        orig_color = gameObject.GetComponent<Renderer>().material.color;
    }

    // Update is called once per frame
    void Update()
    {
        get_input();
    }

    private void get_input()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            // Negating only y switches gravity between -14 and 14, and flip_material reads the
            // same sign.
            Physics.gravity = new Vector3(Physics.gravity.x, Physics.gravity.y * -1, Physics.gravity.z);
            if (Physics.gravity.y > 0)
            {
                gameObject.GetComponent<Renderer>().material.color = off_color;
            } else
            {
                gameObject.GetComponent<Renderer>().material.color = orig_color;
            }
        }
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            SceneManager.LoadScene("Level Select");
        }
        if (Input.GetKeyDown(KeyCode.R))
        {
            on_death.death_event?.Invoke();
        }
        // With no horizontal input the x velocity is left alone, so the body keeps moving under
        // physics.
        if (Input.GetAxisRaw("Horizontal") > 0) 
        {
            rb.velocity = new Vector3(4, rb.velocity.y, rb.velocity.z);
        } else if (Input.GetAxisRaw("Horizontal") < 0)
        {
            rb.velocity = new Vector3(-4, rb.velocity.y, rb.velocity.z);
        }
    }
}
