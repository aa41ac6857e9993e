using UnityEngine;

public class choosecarroal : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Turns the displayed car half a degree per frame around its own vertical axis, so speed
        // depends on frame rate.
        transform.RotateAround(transform.position, new Vector3(0, 1, 0), 0.5f);
    }
}
