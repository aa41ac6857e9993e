using UnityEngine;


public class NewBehaviourScript : MonoBehaviour {
    
	static int loop;
	// Use this for initialization
	void Start () {
	   loop = 0;
	}
	
	// Update is called once per frame
	void Update () {
	   // This counter is never read here; Start resets it whenever a new instance starts.
	   loop ++;
	   

        // Only on Android, the back key returns to the car-select scene instead of quitting.
        if ((Application.platform == RuntimePlatform.Android) && (Input.GetKeyDown(KeyCode.Escape))) {

            Application.LoadLevel("chooseacr");
	      
        }
	
	}
}
