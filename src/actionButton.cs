using UnityEngine;
using UnityEngine.UI;

public class actionButton : MonoBehaviour {

    public AudioSource AS;
	// Use this for initialization
	void Start ()
    {
        GameObject o = GameObject.Find("Canvas/button1");
        Button b = o.GetComponent<Button>();
        b.onClick.AddListener(OnClick);
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnClick()
    {
        AS.Play();
        // Steps right through the three cars, wrapping from 2 back to 0.
        selectCar.selected++;
        if (selectCar.selected >= 3)
        {
            selectCar.selected = 0;
        }
    }
}
