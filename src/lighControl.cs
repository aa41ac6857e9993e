/*
 * Every frame, switches the scene's spotlights to match selectCar.selected: car 0 lights only
 * "Spotlight", and any other car lights "Spotlighta" and "Spotlightb". All three objects must
 * exist when Start runs.
 */
using UnityEngine;

public class lighControl : MonoBehaviour {


    GameObject light;
     GameObject lighta;
    GameObject lightb;

    // Use this for initialization
    void Start () {
        light= GameObject.Find("Spotlight");
        lighta = GameObject.Find("Spotlighta");
        lightb = GameObject.Find("Spotlightb");
    }
	
	// Update is called once per frame
	void Update () {
	
        if(selectCar.selected==0)
        {
            light.SetActive(true);
            lighta.SetActive(false);
            lightb.SetActive(false);
        }
        else
        {
            light.SetActive(false);
            lighta.SetActive(true);
            lightb.SetActive(true);
        }
    }
}
