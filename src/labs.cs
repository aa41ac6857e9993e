/*
 * Draws the driving HUD: a bottom bar whose texture depends on the selected car, plus gear and
 * pans buttons. It also computes the static scale rx that controlmain and UIMenu use for their
 * touch zones and layout.
 */
using UnityEngine;


public class labs : MonoBehaviour {

    Texture2D cara;
    Texture2D carsed;
    Texture2D gear;
    Texture2D pans;
    GUIStyle style;

    public static float rx=1;
    // Use this for initialization
    void Start () {

                 cara = (Texture2D)Resources.Load("cara");
                 carsed = (Texture2D)Resources.Load("carsed");
        gear = (Texture2D)Resources.Load("gear");
        pans = (Texture2D)Resources.Load("pans");
        // rx scales the cara texture's height to the screen height. For example, a 1080-pixel
        // screen with a 540-pixel texture gives rx = 2, so the 150*rx bar is 300 pixels tall.
        rx = Screen.height / ((float)cara.height);
        style = new GUIStyle();  //Output word Settings
        style.normal.background = null;    //Text Background Color
        style.alignment = TextAnchor.MiddleCenter;
        style.normal.textColor = new Color(1, 1, 1);   //Text color
        style.fontSize = 30;       //Font size 
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnGUI()
    {

        if(selectCar.selected == 0)
            GUI.DrawTexture(new Rect(0, Screen.height - 150*rx,Screen.width, 150*rx), cara, ScaleMode.StretchToFill);
        else
            GUI.DrawTexture(new Rect(0, Screen.height - 150 * rx, Screen.width, 150 * rx), carsed, ScaleMode.StretchToFill);

        // The gear texture covers x 150*rx to 300*rx, matching the boost zone in controlmain.
        GUI.DrawTexture(new Rect(150 * rx, Screen.height - 150 * rx, 150 * rx, 150 * rx), gear, ScaleMode.StretchToFill);

        // The pans texture covers x width - 300*rx to width - 150*rx, matching the steering zone.
        GUI.DrawTexture(new Rect(Screen.width- 150 * rx-150*rx, Screen.height - 150 * rx, 150*rx, 150*rx), pans, ScaleMode.StretchToFill);
    }
}
