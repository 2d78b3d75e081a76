/*
 * When the object named Player touches this collider, the shared death event fires and on_death
 * handles it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;  

public class RestartOnSpike : MonoBehaviour
{
    private void OnCollisionEnter(Collision coll)
    {
        if (coll.gameObject.name == "Player")
        {
            on_death.death_event?.Invoke();
        }
    }
}
