/*
 * This object is destroyed, and the glass clip plays at the camera, when a listed object, matched
 * by name, hits it faster than 12.
 */
using System.Collections.Generic;
using UnityEngine;

public class glass_break : MonoBehaviour
{
    public List<GameObject> breaking_objects;
    public AudioClip glass_audio;
    
    private void OnCollisionEnter(Collision coll)
    {
        foreach(GameObject go in breaking_objects)
        {
            if (coll.gameObject.name == go.name)
            {
                Debug.Log(coll.gameObject.GetComponent<Rigidbody>().velocity.y);
                // The hitting object needs a get_velocity component, and its speed is the one
                // stored at the last physics step.
                if (coll.gameObject.GetComponent<get_velocity>().velocity_actual > 12) 
                {
                    AudioSource.PlayClipAtPoint(glass_audio, Camera.main.transform.position);
                    Destroy(gameObject);
                }
            }
        }
    }
}
