using UnityEngine;

/// <summary>
/// Tints the particles by gravity direction, matching the player's flip color.
/// </summary>
public class flip_material : MonoBehaviour
{
    private ParticleSystemRenderer rend;
    private ParticleSystem.MainModule ps;
    private Color orig_color;
    public Color off_color;

    // Start is called before the first frame update
    void Start()
    {
        rend = gameObject.GetComponent<ParticleSystemRenderer>();
        orig_color = rend.material.color;
        ps = GetComponent<ParticleSystem>().main;
        // A lower gravity multiplier makes particles drift slowly under the global gravity.
        ps.gravityModifierMultiplier = 0.2f;
    }

    // Update is called once per frame
    void Update()
    {
        if (Physics.gravity.y < 0)
        {
            rend.material.color = orig_color;
        }
        else
        {
            rend.material.color = off_color;
        }
    }
}
