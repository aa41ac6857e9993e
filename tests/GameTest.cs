using System.IO;
using UnityEngine;
using Xunit;

// The game keeps its state in static fields, as in Unity, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts each test at "menu" with no PlayerPrefs file, as a new install of the game.</summary>
public abstract class GameTest
{
    protected GameTest()
    {
        File.Delete(PlayerPrefs.File);
        racingUI.delay = 0;
        controlmain.boostSoundCooldown = controlmain.steerSoundCooldown = 0;
        Host.Begin();
        Engine.Log.Clear();
    }

    /// <summary>Runs the example's commands and returns the screen after the last.</summary>
    protected static string Run(params string[] commands)
    {
        string screen = "";
        foreach (string command in commands)
            screen = Host.Run(command);
        return screen;
    }

    protected static Vector3 At(string name) => GameObject.Find(name).transform.position;

    protected static bool Shown(string name) => GameObject.Find(name) != null;

    /// <summary>From the menu to the car select by Night (or the given tap).</summary>
    protected static string CarSelect(string button = "tap 1800 400") => Run("frames 45", button, "frames 1");

    /// <summary>From the car select to the first frame of a race on the chosen car.</summary>
    protected static string Race() => Run("tap 1770 1020", "frames 1");
}
