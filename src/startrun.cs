/*
 * OnClick picks the first city at random and loads city2 and city3 additively on top of it. Update
 * sends the Android back key to the menu.
 */
using UnityEngine;

public class startrun : MonoBehaviour {

	private GameObject gb;

	public static int rand;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

		if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("menu");		
		}
	}

	void OnClick()
	{
		// Random.value can be 1, which gives rand 2, so the test is >=1.
		rand = (int)(Random.value*2);
		if(rand>=1)
			Application.LoadLevel("nightcity1");
		else
			Application.LoadLevel("city1a");
		Application.LoadLevelAdditive("city2");
		Application.LoadLevelAdditive("city3");
	}
}
