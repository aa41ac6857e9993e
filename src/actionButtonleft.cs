/*
 * Wires the "Canvas/button" UI button to play a click sound and step the shared selectCar.selected
 * index backwards, wrapping from 0 to 2 across the three cars.
 */
using UnityEngine;
using UnityEngine.UI;

public class actionButtonleft : MonoBehaviour {

    public AudioSource AS;
	// Use this for initialization
	void Start ()
    {
        GameObject o = GameObject.Find("Canvas/button");
        Button b = o.GetComponent<Button>();
        b.onClick.AddListener(OnClick);
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnClick()
    {
        Debug.Log("你点击了按钮");
        AS.Play();
        selectCar.selected--;
        if (selectCar.selected < 0)
        {
            selectCar.selected = 2;
        }
    }
}
