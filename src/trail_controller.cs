/*
 * A trail is shown only while the get_velocity speed is above 12. It fades from the object's
 * current color to yellow and from opaque to clear.
 */
using UnityEngine;

public class trail_controller : MonoBehaviour
{
    private TrailRenderer trail;
    private Gradient gradient;
    private GradientColorKey[] colors;
    private GradientAlphaKey[] alphas;
    private Color orig_color;
    // Start is called before the first frame update
    void Start()
    {
        trail = gameObject.GetComponent<TrailRenderer>();
        trail.enabled = false;
        gradient = trail.colorGradient;
        // The alpha keys never change, so they are set once. Color key 0 follows the material,
        // which player_input swaps when gravity flips.
        alphas = new GradientAlphaKey[2];
        colors = new GradientColorKey[2];
        alphas[0].alpha = 1;
        alphas[0].time = 0;
        alphas[1].alpha = 0;
        alphas[1].time = 1;
    }

    // Update is called once per frame
    void Update()
    {
        trail_update();
    }


    void trail_update()
    {
        if (gameObject.GetComponent<get_velocity>().velocity_actual > 12)
        {
            trail.enabled = true;
            colors[0].color = gameObject.GetComponent<Renderer>().material.color;
            colors[0].time = 0;
           
            colors[1].color = Color.yellow;
            colors[1].time = 1f;
            
            // The keys are rebuilt on every fast frame so the trail follows color changes.
            gradient.SetKeys(colors, alphas);
            trail.colorGradient = gradient;
        } 
        else
        {
            trail.enabled = false;
        }
    }
}
