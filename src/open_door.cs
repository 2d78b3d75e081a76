/*
 * This object acts as a pressure plate. While an object tagged Can_Press stays in its trigger, the
 * door's renderer and box collider are off and the plate shows pushed_color. When that object
 * leaves, the door, the color and the blinking come back.
 */
using UnityEngine;

public class open_door : MonoBehaviour
{
    public GameObject door;
    public Color pushed_color;
    public AudioClip door_opening;
    private MeshRenderer mesh;
    private BoxCollider box;
    private Color orig_color;
    private bool playing_audio;

    // Start is called before the first frame update
    void Start()
    {
        mesh = door.GetComponent<MeshRenderer>();
        box = door.GetComponent<BoxCollider>();
        orig_color = gameObject.GetComponent<Renderer>().material.color;
    }
    private void OnTriggerStay(Collider coll)
    {
        // The enabled checks make this body run once per press, not on every stay callback.
        if (coll.gameObject.CompareTag("Can_Press") && mesh.enabled && box.enabled)
        {
            // playing_audio stops the opening clip from playing again until an exit resets it.
            if (!playing_audio)
            {
                playing_audio = true;
                AudioSource.PlayClipAtPoint(door_opening, Camera.main.transform.position);
            }
            gameObject.GetComponent<blink_color>().StopAllCoroutines();
            gameObject.GetComponent<blink_color>().enabled = false;
            gameObject.GetComponent<Renderer>().material.color = pushed_color;
            mesh.enabled = false;
            box.enabled = false;
        }
    }

    private void OnTriggerExit(Collider coll)
    {
        
        if (coll.gameObject.CompareTag("Can_Press"))
        {
            playing_audio = false;
            gameObject.GetComponent<Renderer>().material.color = orig_color;
            gameObject.GetComponent<blink_color>().enabled = true;
            // Re-enabling a component does not rerun Start, so the blink loop has to be started
            // again here.
            gameObject.GetComponent<blink_color>().StartCoroutine(gameObject.GetComponent<blink_color>().blink());
            mesh.enabled = true;
            box.enabled = true;
        }
    }

}
