/*
 * Tests the HUD and interface behaviours by building the needed objects in code, then clicking
 * rectangles, pressing keys or sending trigger messages, and checking what was drawn, what plays
 * and what is enabled. The back-key tests set Application.platform to Android before the escape
 * key has its effect, and one test calls Engine.Reset between its menu half and its game-over
 * half.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Crosshair, crouch, tutorial, triggers, hints, weapon clips and the back key.</summary>
public class HudTests : Scene
{
    [Fact]
    public void CrosshairTurnsRedOnEnemiesWithinRange()
    {
        var eye = Add<Crosshair>("eye");
        eye.crosshair = Tex("normal");
        eye.redCrosshair = Tex("red");
        var wall = Add<BoxCollider>("wall");
        wall.size = new Vector3(50, 50, 1);
        var enemy = Add<CapsuleCollider>("zombie", "Enemy");
        // Puts the enemy and the wall on the z axis, runs one frame and reports red if the red
        // crosshair was drawn at all, else normal, else none.
        string Seen(float enemyAt, float wallAt)
        {
            (enemy.transform.position, wall.transform.position) = (new Vector3(0, 0, enemyAt), new Vector3(0, 0, wallAt));
            Engine.Frame();
            return Drew("red") ? "red" : Drew("normal") ? "normal" : "none";
        }
        // In range, behind a wall, in range again, then nothing within 100 units.
        Assert.Equal(new[] { "red", "normal", "red", "normal" }, new[] { Seen(50, 120), Seen(150, 80), Seen(50, 80), Seen(150, 120) });
    }

    [Fact]
    public void CrouchLowersTheCameraToAThirdAndStandsBackUp()
    {
        var eye = Add<Camera>("eye", "MainCamera");
        eye.transform.localPosition = new Vector3(0, 1.8f, 0);
        var buttons = Add<GUIButtons>("Player");
        var body = buttons.gameObject.AddComponent<CharacterController>();
        buttons.CrouchButton = Tex("crouch");
        buttons.r1 = new Rect(1100, 600, 100, 100);
        Engine.Frame();
        // One click starts the crouch: two frames in, the eye is between 0.6 and 1.8, so it drops
        // gradually, and after 0.2 s it rests at 0.6, a third of 1.8.
        Click(buttons.r1);
        Engine.Frames(2);
        Assert.True(eye.transform.localPosition.y is > 0.6f and < 1.8f);
        Run(0.2f);
        Assert.Equal(0.6f, eye.transform.localPosition.y, 3);
        // The controller's height goes from 2 to 0.8, a loss of 1.2, and its centre moves down by
        // half of that, to -0.6.
        Assert.Equal(0.8f, body.height, 3);
        Assert.Equal(-0.6f, body.center.y, 3);
        // A second click stands back up, to 1.8 with height 2 and centre 0.
        Click(buttons.r1);
        Run(0.2f);
        Assert.Equal(1.8f, eye.transform.localPosition.y, 3);
        Assert.Equal((2f, 0f), (body.height, body.center.y));
    }

    [Fact]
    public void TutorialStepsThroughHotspotsAndCompletesAtTheAmmoBox()
    {
        var player = Mission();
        var tutorial = player.AddComponent<Tutorial>();
        tutorial.mySkin = Skin();
        tutorial.AmmoBox = Inactive("AmmoBox");
        tutorial.r1 = new Rect(0, 100, 100, 100);
        tutorial.r2 = new Rect(200, 100, 100, 100);
        tutorial.r3 = new Rect(400, 100, 100, 100);
        tutorial.r4 = new Rect(600, 100, 100, 100);
        tutorial.r5 = new Rect(800, 100, 100, 100);
        // Hotspots in step order: r5 comes third, and r4 serves twice, for reload and for weapon
        // change.
        var spots = new[] { tutorial.r1, tutorial.r2, tutorial.r5, tutorial.r3, tutorial.r4, tutorial.r4 };
        var steps = new[] { "Slide To Turn Around", "Slide To Move Around", "Touch To Aim Down", "Touch To Shoot", "Touch To Reload", "Slide To Change Weapon" };
        Engine.Frame();
        // Each step's text must be drawn before its hotspot is clicked, and two frames pass before
        // the next text is checked.
        for (int i = 0; i < steps.Length; i++)
        {
            Assert.True(Drew(steps[i]));
            Click(spots[i]);
            Engine.Frames(2);
        }
        Assert.True(Drew("Pickup Ammo Box") && tutorial.AmmoBox.activeSelf);
        // The player's controller entering the ammo box ends the tutorial: 3.1 s later the
        // completion text shows and MSPFps_JS is off, and 10 s more load Menu.
        tutorial.AmmoBox.AddComponent<Trigger>().SendMessage("OnTriggerEnter", player.GetComponent<CharacterController>());
        Run(3.1f);
        Assert.True(Drew("TUTORIAL COMPLETE"));
        Assert.False(player.GetComponent<MSPFps_JS>().enabled);
        Run(10);
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    [Fact]
    public void PlayerEnteringABoxCollectsIt()
    {
        CurrentObjective.Boxes = 0;
        CurrentObjective.BoxesStatic = 2;
        var box = Add<TriggerCollect>("box");
        // A collider tagged Enemy is ignored and the box stays; only the Player-tagged controller
        // collects it, taking Boxes from 0 to 1 and BoxesStatic from 2 to 1 before the box is
        // removed.
        box.SendMessage("OnTriggerEnter", Add<CapsuleCollider>("zombie", "Enemy"));
        Engine.Frame();
        Assert.NotNull(GameObject.Find("box"));
        box.SendMessage("OnTriggerEnter", Add<CharacterController>("Player", "Player"));
        Engine.Frame();
        Assert.Equal((1, 1), (CurrentObjective.Boxes, CurrentObjective.BoxesStatic));
        Assert.Null(GameObject.Find("box"));
    }

    [Fact]
    public void StoreButtonShowsInsideTheTriggerAndOpensTheStore()
    {
        var player = Add<MSPFps_JS>("Player", "Player");
        var shop = Add<TriggerShow>("shop");
        shop.Store = Inactive("Store");
        shop.storebutton = Tex("store");
        shop.ButtonR = new Rect(600, 400, 100, 60);
        // The store button is drawn only while the player is inside: enter draws it and exit hides
        // it.
        shop.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
        Engine.Frame();
        Assert.True(Drew("store"));
        shop.SendMessage("OnTriggerExit");
        Engine.Frame();
        Assert.False(Drew("store"));
        // OnTriggerEnter without a collider still shows the button; clicking it activates the
        // Store object and disables the player's MSPFps_JS.
        shop.SendMessage("OnTriggerEnter");
        Click(shop.ButtonR);
        Engine.Frame();
        Assert.True(shop.Store.activeSelf);
        Assert.False(player.enabled);
    }

    [Fact]
    public void InstructionHintShowsSevenSecondsThenRemovesItself()
    {
        var hint = Add<instructionGUI>("hint");
        hint.mySkin = Skin();
        hint.rotate = Tex("rotate");
        // At 6.9 s the rotate picture and its text show; by 7.1 s nothing is drawn and the object
        // remains, but without its instructionGUI.
        Run(6.9f);
        Assert.True(Drew("rotate") && Drew("Darg to Move"));
        Run(0.2f);
        Assert.False(Drew("rotate"));
        Assert.Null(GameObject.Find("hint").GetComponent<instructionGUI>());
    }

    [Fact]
    public void WeaponClipsAndSoundsPlay()
    {
        var gun = Add<Animation>("gun");
        gun.gameObject.AddComponent<PlayAnim>().speed = 2;
        Engine.Frame();
        // PlayAnim plays nothing on the first frame and Ready after 0.1 s; Fire then plays at the
        // component's speed of 2, and Reload replaces it.
        Assert.Null(gun.playing);
        Run(0.1f);
        Assert.Equal("Ready", gun.playing);
        gun.SendMessage("Fire");
        Assert.Equal(("Fire", 2f), (gun.playing, gun["Fire"].speed));
        gun.SendMessage("Reload");
        Assert.Equal("Reload", gun.playing);
        var arms = Add<Animation>("arms");
        arms.gameObject.AddComponent<BreathAnim>();
        Engine.Frame();
        Assert.Equal("DrawUnsil", arms.playing);
        // BreathAnim starts on DrawUnsil and switches to IdleBreath once Fire2 is held for a
        // frame.
        Input.Press("Fire2");
        Engine.Frame();
        Assert.Equal("IdleBreath", arms.playing);
        var sound = Add<AudioSource>("fx");
        var fx = sound.gameObject.AddComponent<PlayFX>();
        fx.ClickFX = new AudioClip { name = "click" };
        fx.DeathFX = new AudioClip { name = "death" };
        // PlayFX plays the click then the death clip on the AudioSource, in the order the messages
        // came.
        sound.SendMessage("Click");
        sound.SendMessage("Death");
        Assert.Equal(new[] { "click", "death" }, sound.played.Select(p => p.clip.name));
    }

    [Fact]
    public void AndroidBackKeyPausesMenusAndGameOverAndTheirButtonsWork()
    {
        var eye = Add<Camera>("Main Camera", "MainCamera");
        eye.gameObject.AddComponent<AudioSource>();
        eye.gameObject.AddComponent<PlayFX>();
        var menu = eye.gameObject.AddComponent<MenuGUI>();
        menu.ResumeR = new Rect(500, 300, 280, 90);
        menu.QuitR = new Rect(500, 400, 280, 90);
        // Off Android, a frame with escape held leaves the main view; once the platform is Android
        // the next frame switches to the pause view.
        Input.Press("escape");
        Engine.Frame();
        Assert.True(menu.isMain);
        Application.platform = RuntimePlatform.Android;
        Engine.Frame();
        Input.Release("escape");
        Assert.Equal((false, true), (menu.isMain, menu.showPause));
        // Resume brings the main view back and hides the pause view.
        Click(menu.ResumeR);
        Engine.Frame();
        Assert.Equal((true, false), (menu.isMain, menu.showPause));
        // The game-over half runs after Engine.Reset, with the platform set to Android again.
        Engine.Reset();
        Application.platform = RuntimePlatform.Android;
        var player = Mission();
        var over = player.AddComponent<GameOver>();
        over.ResumeR = menu.ResumeR;
        over.QuitR = menu.QuitR;
        var objectives = GameObject.Find("ObjectiveManager").GetComponent<CurrentObjective>();
        // Escape pressed then released across two frames pauses game over: time scale 0 and
        // MSPFps_JS and CurrentObjective disabled; Resume restores all three.
        Input.Press("escape");
        Engine.Frame();
        Input.Release("escape");
        Engine.Frame();
        Assert.Equal((true, 0f, false, false), (GameOver.showPause, Time.timeScale, player.GetComponent<MSPFps_JS>().enabled, objectives.enabled));
        Click(over.ResumeR);
        Engine.Frames(2);
        Assert.Equal((false, 1f, true, true), (GameOver.showPause, Time.timeScale, player.GetComponent<MSPFps_JS>().enabled, objectives.enabled));
        // Quit is checked with showPause forced on, and it then asks the application to quit.
        GameOver.showPause = true;
        Click(over.QuitR);
        Engine.Frame();
        Assert.True(Application.quitAsked);
    }
}
