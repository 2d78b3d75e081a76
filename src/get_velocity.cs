/*
 * Each physics step stores the Rigidbody's speed, so glass_break and trail_controller can compare
 * it with 12.
 */
using UnityEngine;

public class get_velocity : MonoBehaviour
{
    private Rigidbody rb;
    public float velocity_actual;
    void Start() 
    {
        rb = gameObject.GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        velocity_actual = rb.velocity.magnitude;
        
    }
}
