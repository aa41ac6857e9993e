/*
 * Drives one run's HUD, sharing static state with other scripts. Update steps UIMenu.countdown,
 * adds move.moves to Distance each frame and toggles two scene objects. OnGUI reads that same
 * state to draw either the timer or the results panel. Restart and Menu add the cup reward to
 * PlayerPrefs, load a scene and set delay to 1 and countdown to 60, and those statics keep their
 * values through the load.
 */
using UnityEngine;

/// <summary>
/// Run HUD: shows a countdown while UIMenu.countdown is above zero, then a results panel with restart
/// and menu buttons.
/// </summary>
public class racingUI : MonoBehaviour {

	public AudioSource Sound;
	public AudioSource Soundtime;
	public static int Distance;
	public static int timeover;
	private float w;
	private float h;
	private int frame;
	/// <summary>
	/// Zero when idle. Once set to 1, it climbs by one per Update and drops back to 0 after
	/// reaching 11, so the results panel stays up and its clicks are ignored for ten frames.
	/// </summary>
	public static int delay;

	private Texture2D time;
	private Texture2D restart;
	private Texture2D cup;
	private Texture2D local;
	private GUIStyle style;

	private GameObject left;
	private GameObject right;

	// Use this for initialization
	void  Start () {

		time = (Texture2D)Resources.Load ("colock");
		restart = (Texture2D)Resources.Load ("but");
		cup = (Texture2D)Resources.Load ("cup");

		style = new GUIStyle ();
		style.normal.background = null;
		style.alignment = TextAnchor.MiddleCenter;
		style.normal.textColor = new Color (1, 1, 1);
		style.fontSize = 30;

		w = Screen.width;
		h = Screen.height;

		// Both objects are found once here. GameObject.Find sees only active objects, so both must
		// be active when the scene starts, and the references still work after Update hides them.
		left = GameObject.Find ("Texturel");
		right = GameObject.Find ("Texture");

		Distance = 0;
		
		npccar.collision = 0;
		// Distance, collisions and the warning flag restart for each run, but delay and countdown
		// are not reset here, so values set before a scene load carry in.
		timeover = 0;

	}
	
	// Update is called once per frame
	void Update () {

		// countdown drops by one only when frame is 0, so once every 40 frames; at 60 fps that is
		// about one step per second.
		if (UIMenu.countdown > 0 && frame == 0) {
			UIMenu.countdown--;
		}
		// timeover lets the warning sound play only once per run, on the step where countdown
		// reaches 10.
		if (timeover == 0 && UIMenu.countdown == 10) {
			timeover = 1;
			Soundtime.Play();
		}
		Distance += move.moves;
		frame++;
		if (frame >= 40) {
			frame = 0;
		}
		if (delay != 0)
			delay++;
		if (delay > 10)
			delay = 0;

		if (UIMenu.countdown > 0 && delay == 0) {
			left.SetActive(true);
			right.SetActive(true);
		} else {
			left.SetActive(false);
			right.SetActive(false);
		}
	}


	void OnGUI () {

		if (UIMenu.countdown > 0 && delay == 0) {
			GUI.DrawTexture(new Rect (10, 10, 70, 70), time);
			GUI.Button(new Rect (80, 30, 40, 40), "00 : ",style);
			// Single digits get a separate leading 0, so 7 reads 00 : 07.
			if (UIMenu.countdown >= 10) {
				GUI.Button(new Rect (120, 30, 40, 40), "  " + UIMenu.countdown,style);
			} else {
				GUI.Button(new Rect (126, 30, 40, 40), "  " + UIMenu.countdown,style);
				GUI.Button(new Rect (116, 30, 40, 40), "0",style);
			}
		}


		if (UIMenu.countdown <= 0 || delay != 0) {
			GUI.Button(new Rect (w/2 - w*3/8,h/2 - h*3/8,w*3/4,h*3/5),"       ");
			style.fontSize = 30;

			GUI.Button(new Rect (w/2 - w/4,h/2 - h/4,100,50),"Distance",style);
			GUI.Button(new Rect (w/2 - w/4 + 250,h/2 - h/4,100,50),Distance + "M",style);

			style.fontSize = 30;
			// The collision row sits halfway between the distance row and the reward row; with h =
			// 1000 those are at 250 and 525, giving 387.5.
			GUI.Button (new Rect (w/2 - w/4, (h/2 - h/4 + h/2 - h*3/8 + h*3/5 - h/5)/2, 100, 50), "Collision", style);
			GUI.Button(new Rect (w/2 - w/4 + 250, (h/2 - h/4 + h/2 - h*3/8 + h*3/5 - h/5)/2, 100, 50), npccar.collision + "",style);

			GUI.Button(new Rect (w/2 - w/4,h/2 - h*3/8 + h*3/5 - h/5,100,50),"Reword",style);
			style.fontSize = 30;
			GUI.DrawTexture(new Rect (w/2 - w/4 + 250, h/2 - h*3/8 + h*3/5 - h/5,78,68), cup);
			// The reward is 5, cut by a tenth per collision and truncated: 3 collisions give
			// (int)3.5 = 3, and 0 give 5; above 10 collisions it goes negative.
			GUI.Button(new Rect (w/2 - w/4 + 300, h/2 - h*3/8 + h*3/5 - h/5,100,50),"*"+(int)(5*(1-(npccar.collision/10f))),style);



			GUI.DrawTexture(new Rect (w - 300, h*5/6, 240, 80), restart);
			GUI.DrawTexture(new Rect (60, h*5/6, 240, 80), restart);


		}
		
		
		if (UIMenu.countdown <= 0 || delay != 0) {
			// A transparent GUI.Button catches the click, and the texture and label are drawn in
			// the same rect; the delay check ignores clicks while delay is counting.
			if (GUI.Button (new Rect (w - 300, h * 5 / 6, 240, 80), "       ",style) && delay == 0) {
				Sound.Play();
				UIMenu.cuppick += (int)(5*(1-(npccar.collision/10f)));
				PlayerPrefs.SetInt("cuppicks", UIMenu.cuppick);

				for (int i = 0; i<200000000; i++) 
				{

				}

				// Picks the first city as UIMenu's Start does: click.daytime 0 is nightcity1 here,
				// while startrun loads nightcity1 for its own rand 1.
				if(click.daytime == 0)
					Application.LoadLevel("nightcity1");
				else
					Application.LoadLevel("city1a");
				Application.LoadLevelAdditive("city2");
				Application.LoadLevelAdditive("city3");
				delay = 1;
				UIMenu.countdown = 60;
			}
			GUI.Button(new Rect (w - 300, h * 5 / 6, 240, 80), "Restart",style);
			if (GUI.Button (new Rect (60, h * 5 / 6, 240, 80), "       ",style) && delay == 0) {
				Sound.Play();
				UIMenu.cuppick += (int)(5*(1-(npccar.collision/10f)));
				PlayerPrefs.SetInt("cuppicks", UIMenu.cuppick);
				for (int i = 0; i<200000000; i++) 
				{
					
				}
				Application.LoadLevel ("menu");
				delay = 1;
				UIMenu.countdown = 60;
			}
			GUI.Button(new Rect (60, h * 5 / 6, 240, 80), "Menu",style);
		}
	}
}
