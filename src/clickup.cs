using UnityEngine;

public class clickup : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
     /// <summary>
     /// Left empty, so a click here does nothing.
     /// </summary>
     void OnClick()
    {
        
    }
}
