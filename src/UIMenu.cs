 using UnityEngine;
using UnityEngine.SocialPlatforms;
 
	public class UIMenu : MonoBehaviour {

		private string info=string.Empty;
		public static int countdown =60;
        int nomorecoins;

        float w;
        float h;

        void Start()
        {
            w = Screen.width;
            h = Screen.height;
            button= GameObject.Find("UI Root (3D)/c");
             cup= (Texture2D)Resources.Load("cup");
             cuppick = PlayerPrefs.GetInt("cuppicks");
            unlocked = PlayerPrefs.GetInt("uplock");
        }
       void Update()
        {
         
        }
        Texture st;
        GameObject button;
        Texture2D cup;
        int cupnum=0;
        int unlocked;
         public static int cuppick;
        int labelShift;
    void OnGUI()
    {
        GUIStyle fontStyle = new GUIStyle();  //Output word Settings
        fontStyle.normal.background = null;    //Text Background Color
        fontStyle.alignment = TextAnchor.MiddleCenter;
        fontStyle.normal.textColor = new Color(1, 1, 1);   //Text color
        fontStyle.fontSize = 40;       //Font size 
      
		
		// The cup icon is drawn at a fixed pixel position and is not scaled by labs.rx.
		GUI.DrawTexture(new Rect(10, 30, 78, 68), cup, ScaleMode.StretchToFill);

        // Unlock price per car: car 0 is free, car 1 costs 10, car 2 costs 20; labelShift
        // nudges the label right for two-digit prices.
        if (selectCar.selected == 0)
        {
            cupnum = 0;
            labelShift = 0;
        } else if (selectCar.selected == 1)
        {
            cupnum = 10;
            labelShift = 6;
        }
        else
        {
            cupnum = 20;
            labelShift = 6;
        }
        GUI.Button(new Rect(70+labelShift, 40, 68, 60), " * " + cupnum, fontStyle); //按钮
        
        GUI.Button(new Rect(Screen.width-150*labs.rx, 40, 68, 60), "$" + cuppick , fontStyle); //按钮
        // Acts as a frame counter: set to 1 on a failed purchase, so the warning shows for about
        // 29 OnGUI calls before it resets to 0.
        if (nomorecoins != 0) {

            nomorecoins++;
            if (nomorecoins >= 30) {
                nomorecoins = 0;

            }
            GUI.Button(new Rect(Screen.width/2, 40, 68, 60), "NO MORE COINS!", fontStyle);
        }
        fontStyle.fontSize = 20;       //Font size 
		
         if (GUI.Button(new Rect(w - 270,h - 80-16, 240, 80), "     ", fontStyle))
        {
            // unlocked holds the highest unlocked index, so buying car 2 also unlocks car 1 without
            // charging for it.
            if (unlocked < selectCar.selected)
            {
                // Coins and unlocked are written to PlayerPrefs straight away, so the purchase
                // survives a restart.
                if (cupnum <= cuppick)
                {
                    unlocked = selectCar.selected;
                    PlayerPrefs.SetInt("uplock", unlocked);
                    cuppick -= cupnum;
                    PlayerPrefs.SetInt("cuppicks", cuppick);
                }
                else
                {
                    nomorecoins = 1;
                }
            }
            // This runs after a successful purchase too, so one tap both unlocks the car and
            // starts the race.
            if (unlocked >= selectCar.selected)
            {
                // click.daytime picks night (0) or day (1) as the base scene; city2 and city3 are
                // always loaded on top of it.
                if (click.daytime == 0)
                {
					 Application.LoadLevel("nightcity1");
					
                }
                else
                {
                    Application.LoadLevel("city1a");
					
                }
                Application.LoadLevelAdditive("city2");
				
                Application.LoadLevelAdditive("city3");
               
                // Setting countdown above zero enables driving and collisions in move, npccar and
                // controlmain.
                countdown = 60;
            }
        }
    }
    }
