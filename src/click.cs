/*
 * Runs the start menu. Three buttons labelled Night, Day and Tips slide in from the right edge.
 * Night and Day store the choice in the static daytime field, which UIMenu later reads to pick the
 * base city scene, and then load the "chooseacr" scene. Tips opens a web page in the browser.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class click : MonoBehaviour
{
    public AudioSource AS;
    private Texture2D button;
    private Texture2D but;
    public static int daytime;
    
    /// <summary>
    /// These offsets are added to w - 275, so 275 puts a button at the right screen edge. Update
    /// shrinks them each frame to slide the buttons in.
    /// </summary>
    private float nightX=275;
    private float dayX = 275;
    private float tipsX = 275;
    float w;
    float h;
    // Use this for initialization
    void Start()
    {
		button= (Texture2D)Resources.Load("button");
		but = (Texture2D)Resources.Load("but");
		 
       w = Screen.width;
       h = Screen.height;
       nightX = 275;
       dayX = 275;
       tipsX = 275;
       

    }
    void Update()
    {
        if ((Application.platform == RuntimePlatform.Android) && (Input.GetKeyDown(KeyCode.Escape)) )  {
                Application.Quit();
        }
        // Each offset steps down until its threshold is passed. Night goes 275 to 15 over 26
        // frames, Day goes 275 to 43 over 29 frames, and Tips goes 275 to 70 over 41 frames, so
        // the buttons end up staggered.
        if (nightX > 20)
        {
            nightX -= 10;
        }
        if (dayX > 50)
        {
            dayX -= 8;
        }
        if (tipsX > 70)
        {
            tipsX -= 5;
        }
        // Resets the car choice to 0 on every frame, so the car selection scene always opens on
        // the first car.
        selectCar.selected = 0;
    }
    void OnClick()
    {
        
    }
    void OnGUI()
    {
        GUIStyle fontStyle = new GUIStyle();  //Output word Settings
        fontStyle.normal.background = null;    //Text Background Color
        fontStyle.alignment = TextAnchor.MiddleCenter;
        fontStyle.normal.textColor = new Color(1, 1, 1);   //Text color
        fontStyle.fontSize = 40;       //Font size 
        
			// The 336-wide background texture sits under a 275-wide clickable area that is shifted
			// 10 pixels to the right.
			GUI.DrawTexture(new Rect( w - 275+nightX, h/2 - 68 -120, 336, 109.6f), button, ScaleMode.StretchToFill);
         if ( GUI.Button(new Rect(w - 275 + nightX + 10, h / 2 - 68 -120, 275, 109.6f), "Night", fontStyle) ) { //按钮
            AS.Play();
            daytime = 0;
            Application.LoadLevel("chooseacr");
			
        }

        GUI.DrawTexture(new Rect(w - 275 + dayX, h / 2 - 68, 336, 109.6f), button, ScaleMode.StretchToFill);
        if ( GUI.Button(new Rect(w - 275 + dayX + 10, h / 2 - 68, 275, 109.6f), "Day", fontStyle) ) { //按钮
            AS.Play();
            daytime = 1;
            Application.LoadLevel("chooseacr");
			
        }
        GUI.DrawTexture(new Rect( w - 275 + tipsX, h / 2 - 68+120, 336, 109.6f), button, ScaleMode.StretchToFill);
        if ( GUI.Button(new Rect(w - 275 + tipsX + 10, h / 2 - 68+120, 275, 109.6f), "Tips", fontStyle) ) { //按钮
            AS.Play();
            Application.OpenURL("https://privacy-policy.example/privacy.html");
        }
    }
}
