/*
 * Keeps a spark particle system one unit above firep.firelocal. It calls Play on three frames in a
 * row after npccar sets play to 1, then sits at 4 until the next collision.
 */
using UnityEngine;

public class firep : MonoBehaviour
{
    public static Vector3 firelocal=new Vector3(0,0,0);
    GameObject particle;
    public static int play = 0;
    // Use this for initialization
    void Start()
    {
        gameObject.GetComponent<ParticleSystem>().Stop();
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = new Vector3(firelocal.x, firelocal.y+1, firelocal.z);
        if (play >= 1 && play <4) {
            gameObject.GetComponent<ParticleSystem>().Play();
            play++;
        } 
    }

}
