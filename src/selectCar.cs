/*
 * Runs the car-picker screen from the static index selected. Update shows one of three car
 * objects: 0 is traf_taxi, 1 is pl_ny_ve1 and 2 is pl_eu_ve1, and any other value hides all three.
 * OnGUI draws stat bars whose fill follows that same index, plus a Start label.
 */
using UnityEngine;

public class selectCar : MonoBehaviour {

	private float w;
	private float h;

	public static int cupnum;

	private Texture2D black;
	private Texture2D red;
	private Texture2D texPic; //BackG
	public static int selected;

	private GameObject pl_eu_ve1;
	private GameObject pl_ny_ve1;
	private GameObject traf_taxi;

	// Use this for initialization
	void Start () {

		// The cars are looked up once by name while still active, so the references survive
		// SetActive(false) in Update.
		pl_eu_ve1 = GameObject.Find ("pl_eu_ve1");
		pl_ny_ve1 = GameObject.Find ("pl_ny_ve1");
		traf_taxi = GameObject.Find ("traf_taxi");

		black = (Texture2D)Resources.Load ("labmenu");
		red = (Texture2D)Resources.Load ("red");
		texPic = (Texture2D)Resources.Load ("but");

		w = Screen.width;
		h = Screen.height;
	}
	
	// Update is called once per frame
	void Update () {

		if (selected == 2)
			pl_eu_ve1.SetActive (true);
		else
			pl_eu_ve1.SetActive (false);
		
		if (selected == 1)
			pl_ny_ve1.SetActive (true);
		else
			pl_ny_ve1.SetActive (false);

		if (selected == 0)
			traf_taxi.SetActive (true);
		else
			traf_taxi.SetActive (false);
		
	}

	void OnGUI()
	{
		GUIStyle style = new GUIStyle ();
		style.normal.background = null;
		style.alignment = TextAnchor.MiddleCenter;
		style.normal.textColor = new Color (1, 1, 1);
		style.fontSize = 30;

		// The rows sit 30 px apart up from the bottom edge, each label 5 px above its bar.
		GUI.Button(new Rect (70, h - 30 - 60 - 5, 30, 30), "SPE",style);
		GUI.DrawTexture (new Rect (120, h - 30 - 60, 280, 18), black);
		// Fill widths grow with selected: speed is 80, 160 or 240 px and acceleration 90, 180 or
		// 270, all inside the 280 px track; control stays at 90.
		GUI.DrawTexture (new Rect (122, h - 30 - 60 + 1, 80 * (selected+1), 14), red);
		
		
		GUI.Button(new Rect (70, h - 30 - 30 - 5, 30, 30), "CTR",style);
		GUI.DrawTexture (new Rect (120, h - 30 - 30, 280, 18), black);
		GUI.DrawTexture (new Rect (122, h - 30 - 30 + 1, 90, 14), red);
		
		GUI.Button(new Rect (70, h - 30 - 5, 30, 30), "ACC",style);
		GUI.DrawTexture (new Rect (120, h - 30, 280, 18), black);
		GUI.DrawTexture (new Rect (122, h - 30 + 1, 90*(selected+1), 14), red);
		

		GUI.DrawTexture (new Rect(w - 270, h - 80 - 16, 240, 80), texPic);

		GUI.Button(new Rect (w - 270, h - 80 - 16, 240, 80), "Start",style);

	}
}
