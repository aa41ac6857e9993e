/*
 * Race tests: unlocking cars, the touch pads, the looping road, traffic and the countdown with its
 * results. Each goes from GameTest's fresh start through CarSelect and Race, whose extra frame
 * lets the loaded scenes start, then feeds touches and frames and checks object positions, statics
 * such as npccar.collision and racingUI.Distance, PlayerPrefs values, log lines and screen text.
 * Many checks count frames: the road gains one unit a frame, two while boosted, and the timer
 * drops one every 40 frames.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class UnlockTests : GameTest
{
    [Fact]
    public void StartOpensNightRaceOnFreeCar()
    {
        CarSelect();
        string screen = Race();
        // The free car at night loads nightcity1 and adds city2 and city3; the timer starts at 59.
        Assert.Equal(new[] { "nightcity1", "city2", "city3" }, Engine.Scenes);
        Assert.Contains("text \"59\"", screen);
    }

    [Fact]
    public void LockedCarNeedsCupsAndStaysBought()
    {
        // A fresh install shows $0 after the Day tap.
        Assert.Contains("text \"$0\"", CarSelect("tap 1800 520"));
        // Car 1 asks for 10; with nothing to pay, the message stays through the 29 frames after
        // the tap and is gone on the 30th, no scene loads and uplock stays 0.
        Assert.Contains("text \"* 10\"", Run("click Canvas/button1", "tap 1770 1020"));
        Assert.Contains("NO MORE COINS!", Run("frames 29"));
        Assert.DoesNotContain("NO MORE COINS!", Run("frames 1"));
        Assert.Equal(new[] { "chooseacr" }, Engine.Scenes);
        Assert.Equal(0, PlayerPrefs.GetInt("uplock"));

        // PlayerPrefs lives in a file, so the 25 set here survive Host.Begin.
        PlayerPrefs.SetInt("cuppicks", 25);
        Host.Begin();
        CarSelect("tap 1800 520");
        // Left from 0 wraps to car 2, priced 20: the day race city1a loads, uplock becomes 2 and
        // 25 - 20 = 5 remain.
        Assert.Contains("text \"* 20\"", Run("click Canvas/button", "tap 1770 1020"));
        Assert.Equal(new[] { "city1a", "city2", "city3" }, Engine.Scenes);
        Assert.Equal(2, PlayerPrefs.GetInt("uplock"));
        Assert.Equal(5, PlayerPrefs.GetInt("cuppicks"));

        Host.Begin();
        Assert.Contains("text \"$5\"", CarSelect());
        // With uplock at 2, car 1 starts without paying, leaving cuppicks at 5.
        Run("click Canvas/button1", "tap 1770 1020");
        Assert.Equal("nightcity1", Engine.Scenes[0]);
        Assert.Equal(5, PlayerPrefs.GetInt("cuppicks"));
    }
}

public class DrivingTests : GameTest
{
    [Fact]
    public void BoostPadDoublesPaceWhileHeld()
    {
        CarSelect();
        Race();
        // The road is at z 1 on the race's first frame; 30 boosted frames add 2 each for 61, and
        // one frame off the pad adds 1 for 62.
        Run("touch 450 150 450 150 30");
        Assert.Equal(61, At("road").z);
        Assert.Equal(61, racingUI.Distance);
        Assert.True(Shown("speed effect"));
        // Held for 30 frames, the boost sound still starts only once.
        Assert.Single(Engine.Log, "boost sound plays silence");
        Run("frames 1");
        Assert.Equal(62, At("road").z);
        Assert.False(Shown("speed effect"));
        Assert.Contains("boost sound stops", Engine.Log);
    }

    [Fact]
    public void SteeringPadMovesCarCameraAndLightWithinEight()
    {
        CarSelect();
        Race();
        // A touch at mid-screen is off both pads and steers nothing.
        Run("touch 960 540 960 540 5");
        Assert.Equal(0, At("traf_police").x);
        // Dragging right 10 points a frame moves the car left 0.1 a frame, -2.6 after 26 frames,
        // the camera with it and the light three times as far.
        Run("touch 1350 150 1600 150 26");
        Assert.Equal(-2.6f, At("traf_police").x, 3);
        Assert.Equal(-2.6f, At("Main Camera").x, 3);
        Assert.Equal(-7.8f, At("Directional Light").x, 3);
        Assert.Single(Engine.Log, "steer sound plays silence");
        // A touch held still does not steer.
        Run("touch 1600 150 1600 150 10");
        Assert.Equal(-2.6f, At("traf_police").x, 3);
        // 200 frames of drag would pass 8 either way; the car stops at -8 and at +8.
        Run("touch 1321 150 1619 150 200");
        Assert.Equal(-8, At("traf_police").x, 3);
        Run("touch 1619 150 1321 150 200");
        Assert.Equal(8, At("traf_police").x, 3);
        Assert.True(Shown("Spotlight"));
        Assert.False(Shown("Spotlighta") || Shown("Spotlightb"));
    }

    [Fact]
    public void OtherCarsSteerFasterWithTwoLights()
    {
        // uplock 1 lets car 1 start without payment; the same drag then steers 1.5 times as far,
        // -3.9, with the light at -11.7.
        PlayerPrefs.SetInt("uplock", 1);
        CarSelect();
        string screen = Run("click Canvas/button1", "tap 1770 1020", "touch 1350 150 1600 150 26");
        Assert.Equal(-3.9f, At("traf_police").x, 3);
        Assert.Equal(-11.7f, At("Directional Light").x, 3);
        Assert.True(Shown("Spotlighta") && Shown("Spotlightb"));
        Assert.False(Shown("Spotlight"));
        Assert.Contains("texture carsed (0, 780, 1920, 300)", screen);
    }

    [Fact]
    public void RoadPiecesLoopEveryNineHundred()
    {
        CarSelect();
        string screen = Race();
        // The three pieces start 300 apart; after 299 frames road is at 300, and on the next it
        // goes back 900, from 301 to -599, while the others come forward.
        Assert.Equal(new[] { 1f, -299, -599 }, new[] { At("road").z, At("road 2").z, At("road 3").z });
        Assert.Contains("texture cara (0, 780, 1920, 300)", screen);
        Assert.Contains("texture gear (300, 780, 300, 300)", screen);
        Assert.Contains("texture pans (1320, 780, 300, 300)", screen);
        Run("frames 299");
        Assert.Equal(300, At("road").z);
        Run("frames 1");
        Assert.Equal(new[] { -599f, 1, -299 }, new[] { At("road").z, At("road 2").z, At("road 3").z });
    }
}

public class TrafficTests : GameTest
{
    [Fact]
    public void CarInPlayersLaneCrashes()
    {
        CarSelect();
        Race();
        // traf_veh1 shares the player's lane, so a crash comes within 200 frames.
        for (int i = 0; i < 200 && npccar.collision == 0; i++)
            Run("frames 1");
        Assert.Equal(1, npccar.collision);
        Assert.Contains("traf_veh1 crash sound plays silence", Engine.Log);
        npccar car = GameObject.Find("traf_veh1").GetComponent<npccar>();
        // The crash sets runSpeed to -0.8, and three frames later it is -0.71; by then sparks have
        // played three times, at x -0.5, y 1.
        Assert.Equal(-0.8f, car.runSpeed);
        Assert.Equal(-0.5f, car.ratex);
        Run("frames 3");
        Assert.Equal(-0.71f, car.runSpeed, 3);
        Assert.Equal(3, Engine.Log.Count(l => l.StartsWith("sparks plays at ")));
        Assert.Equal(-0.5f, At("sparks").x, 3);
        Assert.Equal(1, At("sparks").y);
    }

    [Fact]
    public void SteeringAvoidsCrashLanesAndTrafficCrashes()
    {
        CarSelect();
        Race();
        // Steering to x -2.5 puts the player's box, from -3.5 to -1.5, clear of the lanes at 0 and
        // -5, so 200 frames pass with no crash.
        Run("touch 1350 150 1600 150 25", "frames 200");
        Assert.Equal(0, npccar.collision);
        foreach (var (name, lane) in new[] { ("traf_veh1", 0f), ("traf_veh2", -5f), ("traf_veh3", 5f) })
        {
            // A car put at z 199.8 is back in its own lane, at y 0 and z -29.7, one frame later.
            GameObject.Find(name).transform.position = new Vector3(2, 3, 199.8f);
            Run("frames 1");
            Assert.Equal(new[] { lane, 0, -29.7f }, new[] { At(name).x, At(name).y, (float)System.Math.Round(At(name).z, 2) });
        }
        // Setting traf_veh3 1 unit ahead of traf_veh2 makes their 4-unit boxes overlap; both slow
        // to -0.8, yet npccar.collision stays 0.
        GameObject.Find("traf_veh3").transform.position = At("traf_veh2") + new Vector3(0, 0, 1);
        Run("frames 1");
        Assert.Equal(-0.8f, GameObject.Find("traf_veh2").GetComponent<npccar>().runSpeed);
        Assert.Equal(-0.8f, GameObject.Find("traf_veh3").GetComponent<npccar>().runSpeed);
        Assert.Equal(0, npccar.collision);
    }

    [Fact]
    public void TrafficStopsWhenTimeIsUp()
    {
        CarSelect();
        Race();
        // 2360 frames run the countdown out; after that traffic stays put, a car set on the player
        // causes no crash, and nothing is logged.
        Run("frames 2360");
        int crashes = npccar.collision;
        Vector3 place = At("traf_veh2");
        GameObject.Find("traf_veh3").transform.position = At("traf_police");
        Engine.Log.Clear();
        Run("frames 10");
        Assert.Equal(place, At("traf_veh2"));
        Assert.Equal(crashes, npccar.collision);
        Assert.Empty(Engine.Log);
    }
}

public class ResultsTests : GameTest
{
    [Fact]
    public void CountdownEndsInResultsAndRestartPaysOnce()
    {
        CarSelect();
        Race();
        string screen = Run("frames 2360");
        // The reward is 5 less a tenth per crash, truncated: 2 crashes give 4, none gives 5.
        int reward = (int)(5 * (1 - npccar.collision / 10f));
        // 2361 is the distance of 1 on the race's first frame plus 2360.
        Assert.Contains("text \"2361M\"", screen);
        Assert.Contains("text \"Collision\"", screen);
        Assert.Contains("text \"" + npccar.collision + "\"", screen);
        Assert.Contains("text \"*" + reward + "\"", screen);
        Assert.False(Shown("Texturel") || Shown("Texture"));
        // Restart pays once; a second tap adds nothing, the same race scenes reload, and 9 frames
        // later the timer, Distance and collision are reset.
        Run("tap 1740 940");
        Assert.Contains("award sound plays silence", Engine.Log);
        Assert.Equal(reward, PlayerPrefs.GetInt("cuppicks"));
        Run("tap 1740 940");
        Assert.Equal(reward, PlayerPrefs.GetInt("cuppicks"));
        Assert.Equal(new[] { "nightcity1", "city2", "city3" }, Engine.Scenes);
        screen = Run("frames 9");
        Assert.DoesNotContain("Restart", screen);
        Assert.Contains("text \"59\"", screen);
        Assert.Equal(0, racingUI.Distance);
        Assert.Equal(0, npccar.collision);
    }

    [Fact]
    public void WarningAtTenMenuPaysAndBackKey()
    {
        CarSelect();
        Race();
        // The timer reads 58 after 40 frames; after 1960 frames, 49 steps of 40, it reads 10 and
        // the warning sound plays once.
        Assert.Contains("text \"58\"", Run("frames 40"));
        Run("frames 1919");
        Assert.DoesNotContain("warning sound plays silence", Engine.Log);
        Assert.Contains("text \"10\"", Run("frames 1"));
        Assert.Single(Engine.Log, "warning sound plays silence");
        string screen = Run("frames 40");
        // The single digit 9 is drawn as two texts, "0" at x 116 and "9" at x 126.
        Assert.Contains("text \"0\" (116, 30", screen);
        Assert.Contains("text \"9\" (126, 30", screen);
        Assert.True(Shown("Texturel") && Shown("Texture"));
        // 400 more frames end the race; the tap at 180, 940 pays the reward and loads the menu,
        // and the car select then shows it.
        Run("frames 400", "tap 180 940", "frames 1");
        int reward = (int)(5 * (1 - npccar.collision / 10f));
        Assert.Equal(reward, PlayerPrefs.GetInt("cuppicks"));
        Assert.Equal(new[] { "menu" }, Engine.Scenes);
        Assert.Contains("text \"$" + reward + "\"", CarSelect());
        // The back key during a race returns to chooseacr.
        Run("tap 1770 1020", "frames 20", "key escape");
        Assert.Equal(new[] { "chooseacr" }, Engine.Scenes);
    }
}
