/*
 * Checks camera image effects, photo mode, gamepad menu navigation and vibration. Each test starts
 * from the state GameTest sets up: reset statics, empty PlayerPrefs and a new persistentDataPath.
 * Scenes are built by hand with Make, Engine.Build and MainCamera, and time moves on through
 * Frames. Engine.RenderCamera returns a count that the asserts compare with the number of effects
 * expected to draw. Input is fed through Input.Axes and Input.ButtonsUp, and Android vibrator
 * calls are read back as strings from AndroidJavaObject.Calls. Every test ends by requiring
 * Engine.Errors to be empty, so any logged error fails it.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using StandIn;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>Device and effects jobs: camera effects (J46), photo mode (J10), gamepad menus (J44), vibration (J45).</summary>
public class EffectsTests : GameTest
{
    /// <summary>
    /// Reads the private _material field of UBSimplesNoisePE so the material built for a picture
    /// can be inspected. If the field is missing, GetField returns null and every GetValue through
    /// it throws.
    /// </summary>
    static readonly FieldInfo NoiseMaterial = typeof(UBSimplesNoisePE).GetField("_material", BindingFlags.Instance | BindingFlags.NonPublic);

    /// <summary>A scene camera carrying the noise effect, switched off as the scene holds it.</summary>
    static GameObject NoiseCamera(string name) =>
        Engine.Build(name, new[] { typeof(Camera), typeof(UBSimplesNoisePE) }, go => go.GetComponent<UBSimplesNoisePE>().enabled = false);

    /// <summary>
    /// All three cameras start with the noise effect disabled, so a render draws nothing.
    /// SET_NOISE_ON must switch the effect on for every CAM field of OPTIONS_MANAGER and store
    /// NOISE=1. SET_NOISE_OFF must undo both.
    /// </summary>
    [Fact]
    public void J46_NoiseOption_SwitchesTheNoiseEffectThatRendersOnEveryCamera()
    {
        MainCamera();
        var cams = new[] { NoiseCamera("CAM1"), NoiseCamera("CAM2"), NoiseCamera("CAM3") };
        var options = Make<OPTIONS_MANAGER>(o => { o.CAM1 = cams[0]; o.CAM2 = cams[1]; o.CAM3 = cams[2]; });
        // One frame passes before the first render check, so start-up code has run. A render count
        // of 0 means no effect drew.
        Frames(1);
        Assert.All(cams, c => Assert.Equal(0, Engine.RenderCamera(c.GetComponent<Camera>())));

        options.SET_NOISE_ON();
        Frames(1);
        Assert.Equal(1, PlayerPrefs.GetInt("NOISE"));
        foreach (var c in cams)
        {
            var noise = c.GetComponent<UBSimplesNoisePE>();
            // Strength is set before the render so the value can be seen copied into the
            // material's _Strength. Here 0.35 goes in and 0.35 is read back.
            noise.Strength = 0.35f;
            Assert.Equal(1, Engine.RenderCamera(c.GetComponent<Camera>()));
            // The material is read straight after the render. The load test shows that the next
            // render frees it and builds a new one, so it must be inspected before RenderCamera is
            // called again.
            var mat = (Material)NoiseMaterial.GetValue(noise);
            Assert.Same(noise.Shader, mat.shader);
            Assert.Equal(0.35f, mat.GetFloat("_Strength"));
        }

        options.SET_NOISE_OFF();
        Frames(1);
        Assert.Equal(0, PlayerPrefs.GetInt("NOISE"));
        Assert.All(cams, c => Assert.Equal(0, Engine.RenderCamera(c.GetComponent<Camera>())));
        Assert.Empty(Engine.Errors);
    }

    /// <summary>The career scene as far as photo mode needs it: camera, truck, ground and GAME.</summary>
    static GAME Career()
    {
        // Builds one camera that carries GUILayer, a disabled noise effect, the blur and the
        // hue/saturation tint. GAME receives the blur and the tint through its BLUR and
        // cc_saturation fields.
        var cam = MainCamera();
        cam.gameObject.AddComponent<GUILayer>();
        var noise = cam.gameObject.AddComponent<UBSimplesNoisePE>();
        noise.enabled = false;
        Engine.FillBlanks(noise);                                         // its Shader
        var blur = cam.gameObject.AddComponent<UnityStandardAssets.ImageEffects.BlurOptimized>();
        var tint = cam.gameObject.AddComponent<CC_HueSaturationValue>();
        // The truck is built with low beams on. The photo mode test relies on this when it expects
        // LIGHT1's Light to be enabled.
        Engine.Build("ZIL130_MAIN", new[] { typeof(RCC_CarControllerV3) }, go => go.GetComponent<RCC_CarControllerV3>().lowBeamHeadLightsOn = true);
        new GameObject("Terrain").AddComponent<Terrain>();
        var game = Make<GAME>(g =>
        {
            g.BLUR = blur; g.cc_saturation = tint;
            // Make gives unassigned references blank objects. These panels are switched off so
            // that later activeSelf checks show only what GAME itself opened.
            foreach (var hidden in new[] { g.BENZ_END, g.WATER_END, g.DAMAGE_END, g.TURN_END, g.GLOBAL_MAP_, g.PAUSE_UI, g.HANDS_, g.PHOTO_MODE1, g.PHOTO_MODE2, g.SHOT_MESSAGE })
                hidden.SetActive(false);
            // The tint sliders get the range -100..100, so they can hold negative values such as
            // the -30 saturation the photo test sets.
            foreach (var s in new[] { g.HUE, g.SAT, g.BRIGHT }) { s.minValue = -100; s.maxValue = 100; }
        });
        // One frame lets GAME's Awake and Start run. The saved-noise test and the vibration test
        // depend on that start-up.
        Frames(1);
        return game;
    }

    /// <summary>
    /// Entering photo mode from pause turns the blur off, turns on the tint and both ORB_SCR
    /// components, and moves LIGHT1 to z 3.55. Leaving restores the pause menu and the blur, sets
    /// the tint to hue 0, saturation -100 and value 0, and puts LIGHT1 back at z 1.93.
    /// </summary>
    [Fact]
    public void J10_PhotoMode_TintsThePicture_SavesAShot_AndReturnsToPause()
    {
        var game = Career();
        var cc = game.cc_saturation;
        // PAUSE sets the static BLUR_UI and shows PAUSE_MAIN. Photo mode is opened from this
        // paused state.
        game.PAUSE();
        Assert.True(GAME.BLUR_UI && game.PAUSE_MAIN.activeSelf);
        game.OPEN_PHOTOMODE();
        Frames(1);
        Assert.True(game.PHOTO_MODE1.activeSelf && game.PHOTO_MODE2.activeSelf);
        Assert.False(game.PAUSE_MAIN.activeSelf);
        Assert.False(game.BLUR.enabled);
        Assert.True(cc.enabled && game.ORB_SCR.enabled && game.ORB_SCR2.enabled);
        Assert.True(game.LIGHT1.GetComponent<Light>().enabled);          // low beams were on
        Assert.Same(game.FLARE, game.LIGHT2.GetComponent<Light>().flare);
        Assert.Equal(3.55f, game.LIGHT1.transform.localPosition.z, 3);

        // Each slider value reaches the tint only through its *_CHANGE handler. The tuple expects
        // hue 40, saturation -30, value 15, with change set.
        game.HUE.value = 40; game.HUE_CHANGE();
        game.SAT.value = -30; game.SAT_CHANGE();
        game.BRIGHT.value = 15; game.BRIGHT_CHANGE();
        Assert.Equal((40f, -30f, 15f, true), (cc.hue, cc.saturation, cc.value, cc.change));
        Assert.Equal(1, Engine.RenderCamera(Camera.main));                // the tint renders, the blur is off

        // GameTest gives each test an empty persistentDataPath, so exactly one jpeg can be
        // expected from this single shot.
        game.TAKE_SCREENSHOT();
        Assert.False(game.SHOT.activeSelf);                               // shutter buttons kept out of the picture
        var shots = Directory.GetFiles(Application.persistentDataPath, "*.jpeg", SearchOption.AllDirectories);
        Assert.Single(shots);
        Assert.True(new FileInfo(shots[0]).Length > 0);
        Frames(40);                                                        // 1.2 s of real time
        Assert.True(game.SHOT_MESSAGE.activeSelf && game.SHOT.activeSelf && game.SHOT2.activeSelf);

        game.EXIT_PHOTO();
        Frames(1);
        Assert.False(game.PHOTO_MODE1.activeSelf);
        Assert.True(game.PAUSE_MAIN.activeSelf && game.BLUR.enabled);
        Assert.Equal((0f, -100f, 0f), (cc.hue, cc.saturation, cc.value));
        Assert.False(game.ORB_SCR.enabled || game.ORB_SCR2.enabled);
        Assert.Equal(1.93f, game.LIGHT1.transform.localPosition.z, 3);
        Assert.Equal(2, Engine.RenderCamera(Camera.main));                // blur and grey tint under the pause menu
        Assert.Empty(Engine.Errors);
    }

    /// <summary>
    /// A saved NOISE=1 switches the effect on at load. Each render frees the previous picture's
    /// material and builds a new one. With no Shader, the effect leaves the material null and still
    /// logs no error.
    /// </summary>
    [Fact]
    public void NoiseEffect_SavedOptionReturnsOnLoad_RebuildsItsMaterialEachPicture_NeedsAShader()
    {
        PlayerPrefs.SetInt("NOISE", 1);
        Career();
        var noise = Camera.main.GetComponent<UBSimplesNoisePE>();
        Assert.True(noise.enabled);                                       // GAME.Awake applies the saved option
        Assert.Equal(1, Engine.RenderCamera(Camera.main));
        var first = (Material)NoiseMaterial.GetValue(noise);
        Engine.RenderCamera(Camera.main);
        // The check uses == rather than Assert.Null, so an object the engine has destroyed counts
        // as null. This matches Unity's overloaded equality, where a destroyed object compares
        // equal to null while the reference itself is not null.
        Assert.True(first == null);                                       // last picture's material freed
        Assert.True((Material)NoiseMaterial.GetValue(noise) != null);
        noise.Shader = null;
        Engine.RenderCamera(Camera.main);
        Assert.Null(NoiseMaterial.GetValue(noise));
        Assert.Empty(Engine.Errors);
    }

    /// <summary>
    /// OPEN_PHOTOMODE does nothing while WASH_CAM_TRIGGER.CAM_WASH is true, and the pause menu
    /// stays up. Once the flag is cleared, photo mode opens, and a BACK release in a frame returns
    /// to pause.
    /// </summary>
    [Fact]
    public void PhotoMode_RefusedAtTheWash_BackButtonLeavesIt()
    {
        var game = Career();
        game.PAUSE();
        // CAM_WASH is static, so GameTest's constructor puts it back before the next test.
        WASH_CAM_TRIGGER.CAM_WASH = true;
        game.OPEN_PHOTOMODE();
        Assert.False(game.PHOTO_MODE1.activeSelf);
        Assert.True(game.PAUSE_MAIN.activeSelf);

        WASH_CAM_TRIGGER.CAM_WASH = false;
        game.OPEN_PHOTOMODE();
        Assert.True(game.PHOTO_MODE1.activeSelf);
        // BACK acts on button release. The release is queued before the frame that reads it.
        Input.ButtonsUp.Add("BACK");
        Frames(1);
        Assert.False(game.PHOTO_MODE1.activeSelf);
        Assert.True(game.PAUSE_MAIN.activeSelf);
        Assert.Empty(Engine.Errors);
    }

    /// <summary>A menu of gamepad-driven buttons in the career scene; clicks counted per button.</summary>
    static (JOYSTICK_MENU_CONTROL menu, Image[] images, int[] clicks) GamepadMenu(int joystick)
    {
        SceneManager.LoadScene("CARRER");
        Frames(1);
        // JOYSTICK_ENABLE is set before the menu is made. With 0, the menu is expected to be
        // disabled and to highlight nothing.
        GAME.JOYSTICK_ENABLE = joystick;
        // clicks[i] counts onClick for button i. Each lambda captures its own i from Select, so
        // the three counters stay separate.
        var clicks = new int[3];
        var buttons = Enumerable.Range(0, 3).Select(i =>
        {
            var b = Engine.Build("BUTTON" + i, new[] { typeof(Image), typeof(Button) });
            b.GetComponent<Button>().onClick.AddListener(() => clicks[i]++);
            return b;
        }).ToArray();
        var menu = Make<JOYSTICK_MENU_CONTROL>(m => m.BUTTONS = buttons);
        return (menu, buttons.Select(b => b.GetComponent<Image>()).ToArray(), clicks);
    }

    /// <summary>
    /// A button counts as highlighted when its Image is exactly the green (0,1,0,0.95). FindIndex
    /// returns -1 when no image has that colour, as with the joystick option off.
    /// </summary>
    static int Highlighted(Image[] images) => System.Array.FindIndex(images, i => i.color == new Color(0f, 1f, 0f, 0.95f));

    [Fact]
    public void J44_GamepadMenu_StickMovesTheHighlight_AcceptClicksIt()
    {
        var (menu, images, clicks) = GamepadMenu(1);
        Assert.Equal(0, Highlighted(images));
        // The stick is held for one frame and released for one, which moves the highlight one
        // step, from button 0 to 1. Button 0 then goes back to grey (0.8,0.8,0.8,0.95).
        Input.Axes["VERT_JOYSTICK"] = -1f;                                // stick down
        Frames(1);
        Input.Axes.Clear();
        Frames(1);
        Assert.Equal(1, Highlighted(images));
        Assert.Equal(new Color(0.8f, 0.8f, 0.8f, 0.95f), images[0].color);

        // An ACCEPT release clicks only the highlighted button, so the counts become 0,1,0.
        Input.ButtonsUp.Add("ACCEPT");
        Frames(1);
        Input.ButtonsUp.Clear();
        Assert.Equal(new[] { 0, 1, 0 }, clicks);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void GamepadMenu_WrapsUpward_StepsOncePerCooldownAtGameSpeed_OffWithoutJoystick_MapArrows()
    {
        var (menu, images, clicks) = GamepadMenu(1);
        // Pushing up from button 0 wraps round to the last button, index 2.
        Input.Axes["VERT_JOYSTICK"] = 1f;                                 // stick up from the first button
        Frames(1);
        Assert.Equal(2, Highlighted(images));
        Input.Axes.Clear();
        Frames(1);
        Time.timeScale = 1.1f;                                            // the career's game speed
        // Holding down on the last button wraps to index 0. Kept held, it gives no further step
        // within the next 30 frames but one more by 60, so repeats are spaced by elapsed time, not
        // by frame count.
        Input.Axes["VERT_JOYSTICK"] = -1f;                                // held down past the last button
        Frames(1);
        Assert.Equal(0, Highlighted(images));
        Frames(30);                                                       // 1 s held: still one step
        Assert.Equal(0, Highlighted(images));
        Frames(30);
        Assert.Equal(1, Highlighted(images));

        // Engine.Reset clears the scene so a second menu can be built with the joystick option
        // off.
        Engine.Reset();
        (menu, images, clicks) = GamepadMenu(0);                          // joystick option off
        Assert.False(menu.enabled);
        Assert.Equal(-1, Highlighted(images));
        // With the menu disabled, an ACCEPT release over two frames clicks nothing.
        Input.ButtonsUp.Add("ACCEPT");
        Frames(2);
        Assert.Equal(new[] { 0, 0, 0 }, clicks);

        Engine.Reset();
        SceneManager.LoadScene("CARRER");
        Frames(1);
        GAME.JOYSTICK_ENABLE = 1;
        var arrows = new int[4];
        // With GLOBAL_MAP_CONTROL on, the stick presses the GL_BUTTONS arrows. Holding left and up
        // together presses arrows 0 and 2 in one frame and neither of the others.
        var map = Make<JOYSTICK_MENU_CONTROL>(m =>
        {
            m.BUTTONS = new[] { Engine.Build("B", new[] { typeof(Image) }) };
            m.GLOBAL_MAP_CONTROL = true;
            m.GL_BUTTONS = Enumerable.Range(0, 4).Select(i =>
            {
                var b = new GameObject("ARROW" + i).AddComponent<Button>();
                b.onClick.AddListener(() => arrows[i]++);
                return b.gameObject;
            }).ToArray();
        });
        Input.Axes["Horizontal_JOYSTICK"] = -1f;                          // left and up at once
        Input.Axes["Vertical_JOYSTICK"] = 1f;
        Frames(1);
        Assert.Equal(new[] { 1, 0, 1, 0 }, arrows);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void J45_PhoneRings_PlaysItsSound_AndVibratesWhenTheOptionIsOn()
    {
        // Copy in GameTest clones only arrays, so a static list keeps its contents across tests.
        // The recorded Android calls are therefore cleared by hand.
        AndroidJavaObject.Calls.Clear();
        MainCamera();
        // With VIBRATE set to 1, making PHONE_SND plays its SND. It is then expected to fetch the
        // vibrator service, cancel any running pattern and vibrate for 600.
        GAME.VIBRATE = 1;
        var phone = Make<PHONE_SND>();
        Assert.Contains(phone.SND, AudioSource.Played);
        Assert.Equal(new[] { "getSystemService(vibrator)", "cancel()", "vibrate(600)" }, AndroidJavaObject.Calls);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void Vibration_OptionOff_IntensityTimer_TestScreenButtons_CareerStartBuzz()
    {
        AndroidJavaObject.Calls.Clear();
        MainCamera();
        var phone = Make<PHONE_SND>();                                    // vibrate option off
        Assert.Contains(phone.SND, AudioSource.Played);
        // With the option off, no IntenseVibrationObject is created and no Android call is made.
        Assert.True(GameObject.Find("IntenseVibrationObject") == null);
        Assert.Empty(AndroidJavaObject.Calls);

        var screen = Make<TestIntenseVibration>();
        // GUILayout.Clicked names the button that the next OnGUI reports as pressed. SendMessage
        // runs OnGUI directly, outside a frame.
        GUILayout.Clicked = "Vibrate 200ms (Intensity: 9)";
        screen.SendMessage("OnGUI");
        // Intensity 9 for 200 ms becomes the pattern [0,50], looped from index 0 by the second
        // vibrate argument. A timer stops it later.
        Assert.Equal(new[] { "getSystemService(vibrator)", "cancel()", "vibrate([0,50], 0)" }, AndroidJavaObject.Calls);
        Frames(6, 1f / 30f);                                              // 0.2 s: the pattern still loops
        Assert.Equal(3, AndroidJavaObject.Calls.Count);
        // Two more frames bring the total to 8/30, about 0.27 s, which is past 0.2 s, so the timer
        // has called cancel().
        Frames(2, 1f / 30f);
        Assert.Equal("cancel()", AndroidJavaObject.Calls.Last());
        // Ten further frames add no call, so the timer cancels only once.
        Frames(10);
        Assert.Equal(4, AndroidJavaObject.Calls.Count);                   // cancelled once

        IntenseVibration.Instance.Vibrate(50, 10);                        // intensity out of 0..9: ignored
        Assert.Equal(4, AndroidJavaObject.Calls.Count);
        GUILayout.Clicked = "Exit";
        screen.SendMessage("OnGUI");
        // The Exit button quits the application, which shows as Application.isQuitting.
        Assert.True(Application.isQuitting);
        Assert.Empty(Engine.Errors);

        Engine.Reset();                                                   // a career start with vibration on
        AndroidJavaObject.Calls.Clear();
        // VIBRATE and HANDS are saved before Career() builds GAME. Its start-up then sends a
        // looping [9,5] pattern and shows HANDS_.
        PlayerPrefs.SetInt("VIBRATE", 1);
        PlayerPrefs.SetInt("HANDS", 1);
        var game = Career();
        Assert.Contains("vibrate([9,5], 0)", AndroidJavaObject.Calls);
        Assert.True(game.HANDS_.activeSelf);                              // the rest of GAME.Start ran
        Assert.Empty(Engine.Errors);
    }
}
