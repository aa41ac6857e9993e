// The example's scenes: the objects, names, tags, boxes and scripts that the scripts load or look
// for, built in place of Unity's scene files. Objects are made in the order their behaviours run.
using UnityEngine;
using UnityEngine.UI;

public static partial class Host
{
    /// <summary>
    /// Called by Engine.Load once per load; a name not listed here builds nothing, though Load
    /// still adds it to the scene list.
    /// </summary>
    static void Build(string scene)
    {
        switch (scene)
        {
            case "menu":
                // Each sound is an AudioSource on an object of its own, so the log names that
                // object, as in "click sound plays silence".
                Make("click").AddComponent<click>().AS = Sound("click sound");
                GameObject music = Make("Music");
                // Music holds both the source and MusicPlayer, so "send Music Play NAME" reaches
                // the player and logs as "Music plays ...".
                AudioSource source = Add(music);
                music.AddComponent<MusicPlayer>().Sound = source;
                break;
            case "chooseacr":
                // Three behaviours share this object, and Engine calls them in the order they are
                // added.
                GameObject cars = Make("car select");
                cars.AddComponent<selectCar>();
                cars.AddComponent<UIMenu>();
                cars.AddComponent<textureCar>();
                GameObject canvas = Make("Canvas");
                // The buttons sit under Canvas, giving the paths "Canvas/button" and
                // "Canvas/button1" that click commands use.
                GameObject left = Make("button", canvas);
                left.AddComponent<Button>();
                left.AddComponent<actionButtonleft>().AS = Sound("left click sound");
                GameObject right = Make("button1", canvas);
                right.AddComponent<Button>();
                right.AddComponent<actionButton>().AS = Sound("right click sound");
                // One object per model, each with its own choosecarroal; the tests expect
                // selection 1 to show pl_ny_ve1.
                foreach (string model in new[] { "traf_taxi", "pl_ny_ve1", "pl_eu_ve1" })
                    Make(model).AddComponent<choosecarroal>();
                // textcar, textcartwo and c hang under this root, so Find matches "UI Root (3D)/c"
                // as well as just "c".
                GameObject root = Make("UI Root (3D)");
                Make("textcar", root);
                Make("textcartwo", root);
                Make("c", root).AddComponent<startrun>();
                break;
            // Both race scenes are built alike; only the name in the scene list tells them apart.
            case "nightcity1":
            case "city1a":
                // The player car sits at z 100 with a 2 by 2 by 4 box, the size given to every
                // traffic car, so Collide can report hits between them.
                Make("traf_police", null, 0, 0, 100).box = new Vector3(2, 2, 4);
                // The camera stands 8 units behind at z 108, turned 180 degrees to look back along
                // -z toward the car.
                GameObject camera = Make("Main Camera", null, 0, 3, 108);
                // Found by tag rather than by name, as is the speed effect below.
                camera.tag = "MainCamera";
                camera.transform.rotation = Quaternion.Euler(0, 180, 0);
                camera.AddComponent<Camera>();
                GameObject speed = Make("speed effect", null, 0, 1, 104);
                speed.tag = "Turbo_fx_speed";
                speed.transform.rotation = Quaternion.Euler(0, 180, 0);
                Make("Texturel", null, -5, 0, 90);
                Make("Texture", null, 5, 0, 90);
                Make("Spotlight", null, 0, 2, 98);
                Make("Spotlighta", null, -1, 2, 98);
                Make("Spotlightb", null, 1, 2, 98);
                Make("lights").AddComponent<lighControl>();
                GameObject sparks = Make("sparks");
                sparks.AddComponent<ParticleSystem>();
                sparks.AddComponent<firep>();
                Make("NewBehaviourScript").AddComponent<NewBehaviourScript>();
                controlmain control = Make("controlmain").AddComponent<controlmain>();
                control.AS = Sound("boost sound");
                control.AS1 = Sound("steer sound");
                Make("Directional Light", null, 0, 10, 100).AddComponent<lightcontrol>();
                Make("road").AddComponent<move>();
                racingUI ui = Make("racingUI").AddComponent<racingUI>();
                ui.Sound = Sound("award sound");
                ui.Soundtime = Sound("warning sound");
                Make("labs").AddComponent<labs>();
                // Traffic starts in three lanes, x 0, -5 and 5, spread along z; only traf_veh1
                // shares the player's lane.
                Traffic("traf_veh1", 0, 40);
                Traffic("traf_veh2", -5, 0);
                Traffic("traf_veh3", 5, -20);
                break;
            case "city2":
                // city2 and city3 hold one road piece each, with move plus init or init1; the
                // tests see them added on top of the base race scene.
                GameObject road2 = Make("road 2");
                road2.AddComponent<move>();
                road2.AddComponent<init>();
                break;
            case "city3":
                GameObject road3 = Make("road 3");
                road3.AddComponent<move>();
                road3.AddComponent<init1>();
                break;
        }
    }

    /// <summary>
    /// The position is set as given, with no offset from the parent; the GameObject constructor
    /// puts the object in Engine.Objects, so it belongs to the current scene at once.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
    {
        var o = new GameObject(name);
        o.transform.parent = parent?.transform;
        o.transform.position = new Vector3(x, y, z);
        return o;
    }

    /// <summary>A sound source on an object of its own, holding the placeholder clip.</summary>
    static AudioSource Sound(string name) => Add(Make(name));

    /// <summary>
    /// With no silence.wav in Resources the clip is null, and this stub's Play then prints nothing.
    /// </summary>
    static AudioSource Add(GameObject o)
    {
        AudioSource source = o.AddComponent<AudioSource>();
        source.clip = (AudioClip)Resources.Load("silence");
        return source;
    }

    /// <summary>
    /// The crash sound is named after the car, as in "traf_veh1 crash sound plays silence".
    /// </summary>
    static void Traffic(string name, float x, float z)
    {
        GameObject car = Make(name, null, x, 0, z);
        car.box = new Vector3(2, 2, 4);
        car.AddComponent<npccar>().AS = Sound(name + " crash sound");
    }
}
