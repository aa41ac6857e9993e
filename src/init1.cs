using UnityEngine;

public class init1 : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // 600 units back; this is the third of the three segments placed 300 apart.
        transform.Translate(new Vector3(0.0f, 0.0f, -600.0f));
    }

    // Update is called once per frame
    void Update()
    {

    }
}
