using UnityEngine;

public class move : MonoBehaviour {

    // Use this for initialization
    public static int moves=1;
	void Start () {
       
    }
	
	// Update is called once per frame
	void Update () {


        // Forward motion happens only when the race is enabled and racingUI.delay is zero;
        // otherwise moves is cleared until controlmain sets it again next frame.
        if ((UIMenu.countdown > 0 ) && (racingUI.delay==0))
        {

            transform.Translate(new Vector3(0, 0, moves));


        }
        else
        {
            moves = 0;
        }

        // Once past z = 300, the object jumps back 900, so the three 300-unit segments keep
        // repeating.
        if (transform.position.z > 300.0f)
        {
            transform.Translate(new Vector3(0.0f, 0.0f, -900.0f));
        }
    }

}
