/*
 * Tests of the menu and the car select that drive the game through Host commands from GameTest's
 * fresh start, then check the scripts' static fields, the Engine log of sounds, links and scene
 * loads, and the lines of the printed screen. The 45 frames run first in the menu tests leave the
 * buttons at the places that later checks and taps rely on.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void NightOpensCarSelect()
    {
        // The tap lands inside the Night button, whose rect starts at 1670, 352.
        Run("frames 45", "tap 1800 400");
        Assert.Equal(0, click.daytime);
        Assert.Contains("click sound plays silence", Engine.Log);
        Assert.Equal(new[] { "chooseacr" }, Engine.Scenes);
    }

    [Fact]
    public void ButtonsRestThenTipsDayAndBackKey()
    {
        string screen = Run("frames 45");
        Assert.Contains("text \"Night\" (1670, 352", screen);
        Assert.Contains("text \"Day\" (1698, 472", screen);
        Assert.Contains("text \"Tips\" (1725, 592", screen);
        // Seeding selected with 2 shows that a menu frame sets it back to 0, and that a tap
        // outside every button logs nothing.
        selectCar.selected = 2;
        Run("tap 1000 400");
        Assert.Equal(0, selectCar.selected);
        Assert.Empty(Engine.Log);
        Run("tap 1800 640");
        Assert.Contains("opens https://privacy-policy.example/privacy.html", Engine.Log);
        Assert.Equal(new[] { "menu" }, Engine.Scenes);
        // The back key only sets Quitting; Run goes on, since only Main stops on it.
        Run("key escape");
        Assert.True(Engine.Quitting);
        Run("tap 1800 520");
        Assert.Equal(1, click.daytime);
        Assert.Equal(new[] { "chooseacr" }, Engine.Scenes);
    }

    [Fact]
    public void MusicPlayerPlaysClipByName()
    {
        // An unknown clip name leaves clip null, and the stub AudioSource logs nothing when it has
        // no clip.
        Run("send Music Play silence");
        Assert.Contains("Music plays silence", Engine.Log);
        Engine.Log.Clear();
        Run("send Music Play nothing");
        Assert.Null(GameObject.Find("Music").GetComponent<AudioSource>().clip);
        Assert.Empty(Engine.Log);
    }
}

public class CarSelectTests : GameTest
{
    [Fact]
    public void RightButtonShowsNextCar()
    {
        CarSelect();
        // button1 carries a Button, so the click fires its listeners when it has any and otherwise
        // sends OnClick.
        string screen = Run("click Canvas/button1");
        Assert.Equal(1, selectCar.selected);
        Assert.Contains("right click sound plays silence", Engine.Log);
        Assert.True(Shown("pl_ny_ve1") && Shown("UI Root (3D)/textcartwo"));
        Assert.False(Shown("traf_taxi") || Shown("pl_eu_ve1") || Shown("UI Root (3D)/textcar"));
        Assert.Contains("texture red (122, 991, 160, 14)", screen);
    }

    [Fact]
    public void ButtonsWrapModelTurnsInPlaceAndBackKeyOpensMenu()
    {
        CarSelect();
        // Clicks three times and records the selection after each: left goes 2, 1, 0 from 0,
        // wrapping below 0, and right goes 1, 2, 0.
        int[] Steps(string button) => Enumerable.Range(0, 3).Select(_ => { Run("click " + button); return selectCar.selected; }).ToArray();
        Assert.Equal(new[] { 2, 1, 0 }, Steps("Canvas/button"));
        Assert.Contains("log: 你点击了按钮", Engine.Log);
        Assert.Equal(new[] { 1, 2, 0 }, Steps("Canvas/button1"));
        string screen = Run("click Canvas/button1", "click Canvas/button1");
        Assert.True(Shown("UI Root (3D)/textcartwo"));
        Assert.False(Shown("UI Root (3D)/textcar"));
        Assert.Contains("texture red (122, 991, 240, 14)", screen);
        Assert.Contains("texture red (122, 1021, 90, 14)", screen);
        Assert.Contains("texture red (122, 1051, 270, 14)", screen);
        Transform model = GameObject.Find("pl_eu_ve1").transform;
        Vector3 place = model.position;
        double Turn() { Vector3 f = model.rotation * new Vector3(0, 0, 1); return System.Math.Atan2(f.x, f.z) * 180 / System.Math.PI; }
        double before = Turn();
        Run("frames 20");
        // Twenty frames turn the shown model 10 degrees, half a degree a frame, while its position
        // stays put.
        Assert.Equal(before + 10, Turn(), 3);
        Assert.Equal(place, model.position);
        Run("key escape");
        Assert.Equal(new[] { "menu" }, Engine.Scenes);
    }

    [Fact]
    public void OldStartButtonOpensRandomCityWithoutUnlock()
    {
        CarSelect();
        // c loads a random base city with city2 and city3 added, without the unlock check.
        Run("click Canvas/button", "click UI Root (3D)/c");
        Assert.Contains(Engine.Scenes[0], new[] { "nightcity1", "city1a" });
        Assert.Equal(new[] { "city2", "city3" }, Engine.Scenes.Skip(1));
    }
}
