// The example: it does the host's part that Unity's player does on the phone. It builds each scene
// that the scripts load or look for, starts at "menu", runs frames, reads taps, touches and keys from
// standard input, one command a line, and prints what the screen shows after each.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static partial class Host
{
    /// <summary>
    /// Reads commands until input ends or Application.Quit sets Engine.Quitting, and writes each
    /// command's screen; lines that Engine.Print writes during a command appear ahead of that
    /// screen.
    /// </summary>
    public static void Main()
    {
        Begin();
        string line;
        while (!Engine.Quitting && (line = Console.ReadLine()) != null)
            Console.Write(Run(line));
    }

    /// <summary>Opens the first scene, "menu".</summary>
    public static void Begin()
    {
        // BuildScene has to be set before the first Load, which calls it to make the scene's
        // objects; resetting Quitting lets a test start over after the back key.
        Engine.BuildScene = Build;
        Engine.Quitting = false;
        Engine.Load("menu", false);
    }

    /// <summary>Carries out one command and returns the screen of the last frame.</summary>
    public static string Run(string command)
    {
        // Empty entries are dropped, so extra spaces are harmless; a blank line has no first word
        // and gets the help text.
        string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Parses word i with the invariant culture, so 1.5 reads the same on any machine; a
        // missing word throws.
        float F(int i) => float.Parse(words[i], CultureInfo.InvariantCulture);
        switch (words.FirstOrDefault())
        {
            case "frames":
                // The count is truncated, so "frames 2.9" runs two frames, and zero or less runs
                // none but still prints the screen.
                for (int i = 0; i < (int)F(1); i++)
                    Engine.Frame();
                break;
            case "tap":
                // Input.Clear at the end of the frame drops the tap, so it counts for one frame
                // only.
                Input.tap = new Vector2(F(1), F(2));
                Engine.Frame();
                break;
            case "touch":
                int n = (int)F(5);
                for (int i = 0; i < n; i++)
                {
                    // t runs from 0 to 1 over the n frames: n = 5 gives 0, 0.25, 0.5, 0.75 and 1,
                    // while n = 1 gives 1.
                    float t = n == 1 ? 1 : i / (float)(n - 1);
                    // Ended is checked first, so a one-frame touch has no Began; between first and
                    // last, a touch that starts and ends at one point is Stationary.
                    var phase = i == n - 1 ? TouchPhase.Ended : i == 0 ? TouchPhase.Began
                        : F(1) == F(3) && F(2) == F(4) ? TouchPhase.Stationary : TouchPhase.Moved;
                    // "touch 1350 150 1600 150 26" covers 250 points in 25 steps, 10 points a
                    // frame along x.
                    Input.touches = new[] { new Touch { fingerId = 0, phase = phase,
                        position = new Vector2(F(1) + (F(3) - F(1)) * t, F(2) + (F(4) - F(2)) * t) } };
                    Engine.Frame();
                }
                break;
            // Any other word after "key" gets the help text.
            case "key" when words.Length > 1 && words[1] == "escape":
                Input.key = KeyCode.Escape;
                Engine.Frame();
                break;
            case "click":
            case "send":
                bool click = words[0] == "click";
                // Runs Start on behaviours of a scene loaded in the last frame, so whatever they
                // set up exists before the click reaches them.
                Engine.StartNew();
                // For send, the last two words are the method and its argument: "send Music Play
                // silence" takes 4 - 3 = 1 word, "Music"; names with spaces, such as "UI Root
                // (3D)/c", are joined back.
                GameObject target = GameObject.Find(string.Join(" ", words.Skip(1).Take(words.Length - (click ? 1 : 3))));
                if (target == null)
                    return "no such object\n";
                Button button = target.GetComponent<Button>();
                // A Button with listeners fires them; otherwise each behaviour gets OnClick with
                // no argument, or the named method with the string, and Engine.Send skips any that
                // lack a method taking that many arguments.
                if (click && button != null && button.onClick.count > 0)
                    button.onClick.Invoke();
                else
                    foreach (MonoBehaviour b in target.GetComponents<MonoBehaviour>())
                        Engine.Send(b, click ? "OnClick" : words[^2], click ? new object[0] : new object[] { words[^1] });
                Engine.Frame();
                break;
            default:
                return "commands: frames N, tap X Y, touch X1 Y1 X2 Y2 N, key escape, click NAME, send NAME METHOD ARG\n";
        }
        return Screen();
    }

    /// <summary>
    /// Lists the loaded scenes, the GUI lines of the last frame, then every active object by path
    /// and position.
    /// </summary>
    static string Screen()
    {
        var s = new StringBuilder("scenes: " + string.Join(", ", Engine.Scenes) + "\n");
        foreach (string drawn in Engine.Drawn)
            s.Append("  " + drawn + "\n");
        foreach (GameObject o in Engine.Objects.Where(o => o.activeSelf))
        {
            // turn is the yaw of the object's forward axis in degrees, rounded to one place and
            // left out at 0; Quaternion.Euler(0, 90, 0) maps (0, 0, 1) to (1, 0, 0), and atan2(1,
            // 0) gives 90.
            Vector3 f = o.transform.rotation * new Vector3(0, 0, 1);
            double turn = Math.Round(Math.Atan2(f.x, f.z) * 180 / Math.PI, 1);
            s.Append("  object " + o.path + " " + o.transform.position + (turn != 0 ? " turned " + turn : "") + "\n");
        }
        return s.ToString();
    }
}
