using UnityEngine;

public class init : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // Starts this block 300 units back along z; init1 uses 600, so three 300-unit segments
        // fill the 900-unit loop in move.
        transform.Translate(new Vector3(0.0f, 0.0f, -300.0f));
    }
    // Update is called once per frame
    void Update()
    {
    }
}
