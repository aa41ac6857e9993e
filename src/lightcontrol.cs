/*
 * Shifts this object sideways in step with controlmain's steering. Each frame it translates by
 * three times the negated dx, so ±0.1 becomes ∓0.3 and ±0.15 becomes ∓0.45.
 */
using UnityEngine;

public class lightcontrol : MonoBehaviour {

	// Use this for initialization
    GameObject gb;
	void Start () {
        gb = GameObject.Find("traf_police");
    }
	
	// Update is called once per frame
	void Update () {
        // Exact float equality holds because dx is only ever assigned these same literals or 0.
        // With dx = 0, nothing moves.
        if (controlmain.dx == -0.1f || controlmain.dx == -0.15f)
        {
            if (selectCar.selected == 0)
            {
                transform.Translate(0.3f, 0.0f, 0.0f);
            }
            else
            {
                transform.Translate(0.45f, 0.0f, 0.0f);
            }
        }
        else if (controlmain.dx == 0.1f || controlmain.dx == 0.15f)
        {
            if (selectCar.selected == 0)
            {
               transform.Translate(-0.3f, 0.0f, 0.0f);
            }
            else
            {
                transform.Translate(-0.45f, 0.0f, 0.0f);
            }
        }
    }
}
