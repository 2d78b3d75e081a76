using UnityEngine;

public class hide_cursor : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // The cursor stays hidden across later scenes until something shows it again.
        Cursor.visible = false;
    }
}
