/*
 * Builds small scenes in code and drives ambient effects, HUD pictures, the zombie demo and timed
 * helpers frame by frame, then checks lights, transforms, textures, labels and GUI draws. Objects
 * come from the Scene base helpers, time advances through Engine.Frame, Engine.Frames or Run, and
 * the zombie tests feed OnTriggerEnter messages, key presses and the mouse by hand. The checks
 * look only at the state these behaviours leave, with worked numbers for positions and angles.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Ambient effects, static HUD pictures, the zombie demo and the timed helpers.</summary>
public class EffectTests : Scene
{
    [Fact]
    public void AmbientEffectsRun()
    {
        // Six lights are made so the loop below can show LightBlink switches all of them together,
        // not only one.
        var lights = Enumerable.Range(0, 6).Select(i => Add<Light>("lamp" + i, "Light")).ToArray();
        Add<LightBlink>("blinker");
        bool blinked = false;
        // Over 100 frames every light must match the first on each frame, and the first must be
        // off at least once, so blinking both happens and stays in step.
        for (int i = 0; i < 100; i++, Engine.Frame())
        {
            Assert.All(lights, l => Assert.Equal(lights[0].enabled, l.enabled));
            blinked |= !lights[0].enabled;
        }
        Assert.True(blinked);

        var boat = Add<Wobble>("boat");
        Engine.Frame();
        // Wobble is expected to tilt by ten times the sine of the x position: at x = 1 that is
        // sin(1) × 10 ≈ 8.41 degrees on localEulerAngles.x.
        boat.transform.position = new Vector3(1, 0, 0);
        Engine.Frame();
        Assert.Equal(Mathf.Sin(1) * 10, boat.transform.localEulerAngles.x, 2);

        var bass = Add<KicsitMozgatoBasz>("speaker");
        // After 15 frames the speaker sits at x = 0.005, and 18 frames more bring it back under
        // 0.001, so the motion goes out and comes back.
        Engine.Frames(15);
        Assert.Equal(0.005f, bass.transform.position.x, 4);
        Engine.Frames(18);
        Assert.True(bass.transform.position.x < 0.001f);

        var eye = Add<LookatTarget>("eye");
        eye.lookatTarget = new GameObject("target");
        eye.lookatTarget.transform.position = new Vector3(10, 0, 0);
        // With the target 10 units along +x from the origin, looking at it gives a yaw of 90
        // degrees.
        Engine.Frame();
        Assert.Equal(90, eye.transform.eulerAngles.y, 2);

        // The rock is activated only after its texture list is set, so GetRandomTexture wakes with
        // a one-entry list and its pick must be moss.
        var rock = Inactive("rock");
        rock.AddComponent<Renderer>();
        rock.AddComponent<GetRandomTexture>().textures = new Texture[] { Tex("moss") };
        rock.SetActive(true);
        Assert.Equal("moss", rock.GetComponent<Renderer>().material.mainTexture.name);

        var smoke = Add<ParticleEmitter>("smoke");
        smoke.maxSize = 2;
        smoke.worldVelocity = new Vector3(0, 1, 0);
        smoke.gameObject.AddComponent<ParticleScale>().particleScale = 3;
        // A particleScale of 3 is expected to turn maxSize 2 into 6 and a worldVelocity.y of 1
        // into 3 within one frame.
        Engine.Frame();
        Assert.Equal((6f, 3f), (smoke.maxSize, smoke.worldVelocity.y));

        var title = Add<UILabel>("title");
        title.text = "ZOMBIES";
        title.gameObject.AddComponent<enableEffect>();
        // Two frames show one letter and three more show three, while a further second shows the
        // whole word, so the label fills in gradually.
        Engine.Frames(2);
        Assert.Equal("Z", title.text);
        Engine.Frames(3);
        Assert.Equal("ZOM", title.text);
        Run(1);
        Assert.Equal("ZOMBIES", title.text);

        var lift = Add<MoveTo>("lift");
        lift.up = new Vector3(0, 5, 0);
        Engine.Frame();
        // Thirty frames of Up move the lift part way, above 0 but short of its up point at y = 5;
        // thirty frames of Down then lower it.
        for (int i = 0; i < 30; i++, Engine.Frame()) lift.SendMessage("Up");
        float top = lift.transform.position.y;
        Assert.True(top is > 0 and < 5);
        for (int i = 0; i < 30; i++, Engine.Frame()) lift.SendMessage("Down");
        Assert.True(lift.transform.position.y < top);
        // Starting at y = 4 with the down point moved to y = 2, 300 frames are enough to settle at
        // each end, so the lift stops at the point the last message named.
        lift.transform.position = new Vector3(0, 4, 0);
        lift.down = new Vector3(0, 2, 0);
        for (int i = 0; i < 300; i++, Engine.Frame()) lift.SendMessage("Down");
        Assert.Equal(2, lift.transform.position.y, 2);
        for (int i = 0; i < 300; i++, Engine.Frame()) lift.SendMessage("Up");
        Assert.Equal(5, lift.transform.position.y, 2);
    }

    [Fact]
    public void StaticHudPicturesDraw()
    {
        Add<background>("background").dy = Tex("bg");
        var outline = Add<MiniMapOutline>("minimap");
        outline.Outline = Tex("outline");
        outline.r1 = new Rect(1000, 20, 260, 260);
        Add<GuiTextZombie>("help");
        Engine.Frame();
        // The expected order has the background first, then the minimap outline, then the three
        // help lines.
        Assert.Equal(new[] { "bg", "outline", "Use the WASD keys  to move", "Hold 'Shift' to run", "Press the keys 1-5 to test extra animations" },
            GUI.drawn.Select(d => d.text));
        // The background is expected to fill 1280 by 800 from the origin, and the outline to use
        // r1 exactly as set.
        Assert.Equal((new Rect(0, 0, 1280, 800), outline.r1), (GUI.drawn[0].rect, GUI.drawn[1].rect));
    }

    /// <summary>
    /// Builds a walker prefab with a model to create, a box collider and a blood prefab; MakePrefab
    /// keeps all three out of the scene, so tag and name lookups see only their clones.
    /// </summary>
    static GameObject Walker()
    {
        var model = new GameObject("model").MakePrefab();
        model.AddComponent<Animation>();
        var walker = new GameObject("walker") { tag = "Walker" }.MakePrefab();
        var behavior = walker.AddComponent<ZombieBasicBehavior>();
        behavior.createThis = new[] { model };
        behavior.myBoxCollider = walker.AddComponent<BoxCollider>();
        behavior.blood = new GameObject("blood").MakePrefab();
        return walker;
    }

    [Fact]
    public void ZombieDemoSpawnsWalkersAndTheMouseDropsExplosions()
    {
        var creator = Add<ZombieCreator>("creator");
        creator.createThis = new[] { Walker() };
        // After 1.1 s the creator has made exactly one walker, which plays walk and has moved to a
        // z above 0.
        Run(1.1f);
        var first = GameObject.FindWithTag("Walker");
        Assert.Single(GameObject.FindGameObjectsWithTag("Walker"));
        Assert.Equal("walk", first.GetComponent<ZombieBasicBehavior>().Zombie.animation.playing);
        Assert.True(first.transform.position.z > 0);
        // Holding space for 0.2 s raises the count from 1 to 11.
        Input.Press("space");
        Run(0.2f);
        Assert.Equal(11, GameObject.FindGameObjectsWithTag("Walker").Length);

        var eye = Add<Camera>("Main Camera", "MainCamera");
        // The camera at y = 10 pitched 45 degrees down, with the mouse at (640, 400), should hit
        // the ground's top face at y = -20 (centre -20.5 plus half of height 1); that is 30 below
        // the camera, so 30 ahead, at z = -10 + 30 = 20.
        eye.transform.position = new Vector3(100, 10, -10);
        eye.transform.rotation = Quaternion.Euler(45, 0, 0);
        var ground = Add<BoxCollider>("ground");
        ground.size = new Vector3(100, 1, 100);
        ground.transform.position = new Vector3(100, -20.5f, 0);
        var pointer = Add<Raycast>("pointer");
        pointer.moveThis = new GameObject("cursor");
        pointer.createThis = new[] { new GameObject("crater").MakePrefab() };
        pointer.explosion = new GameObject("explosion").MakePrefab();
        Input.mousePosition = new Vector3(640, 400, 0);
        Input.Press("mouse 0");
        Engine.Frame();
        Assert.Equal(20, pointer.moveThis.transform.position.z, 3);
        Assert.Equal(-20, pointer.moveThis.transform.position.y, 3);
        // The explosion clone lands exactly on the cursor's point.
        Assert.Equal(pointer.moveThis.transform.position, GameObject.Find("explosion(Clone)").transform.position);
    }

    [Fact]
    public void ExplosionHitsCostHealthUntilTheLastKillsAndBarrierStartsAnAttack()
    {
        // Instantiating the prefab gives a live copy, whose components wake at once.
        var walker = (GameObject)Object.Instantiate(Walker(), Vector3.zero, Quaternion.identity);
        var behavior = walker.GetComponent<ZombieBasicBehavior>();
        var blast = Add<BoxCollider>("blast", "explo");
        Engine.Frame();
        // Two hits from the explo-tagged blast, 0.8 s apart, leave 1 HP and the zombie in state 8
        // or 9.
        walker.SendMessage("OnTriggerEnter", blast);
        Run(0.8f);
        walker.SendMessage("OnTriggerEnter", blast);
        Assert.Equal(1, behavior.HP);
        Assert.Contains(behavior.zombieState, new[] { 8, 9 });
        // Touching a barrier-tagged collider switches to state 10, and the next frame plays a clip
        // whose name starts with attack.
        walker.SendMessage("OnTriggerEnter", Add<BoxCollider>("barrier", "barrier"));
        Assert.Equal(10, behavior.zombieState);
        Engine.Frame();
        Assert.StartsWith("attack", behavior.Zombie.animation.playing);
        // The third hit kills: within two frames the state is 7, fallBack plays, the collider
        // shrinks to zero size and there are three blood clones, as many as the hits.
        walker.SendMessage("OnTriggerEnter", blast);
        Engine.Frames(2);
        Assert.Equal((7, "fallBack"), (behavior.zombieState, behavior.Zombie.animation.playing));
        Assert.Equal(Vector3.zero, behavior.myBoxCollider.size);
        Assert.Equal(3, GameObject.FindGameObjectsWithTag("Untagged").Count(g => g.name == "blood(Clone)"));
        // 1.3 s after the kill no object tagged Walker is left in the scene.
        Run(1.3f);
        Assert.Null(GameObject.FindWithTag("Walker"));
    }

    [Fact]
    public void TimedHelpersActivateDestroyMoveAndRotate()
    {
        // The door and its handle both start inactive, so the last check shows the activation
        // reaches the child as well.
        var door = Inactive("door");
        var child = Inactive("handle");
        child.transform.parent = door.transform;
        Add<activateWithDelay>("timer").activateThis = door;
        Add<destroyThisTimed>("flash").destroyTime = 1;
        var lift = Add<moveThis>("lift");
        var fan = Add<rotateThis>("fan");
        var debris = Add<moveThisAdvanced>("debris");
        // At 0.5 s the lift has risen 0.5 (one unit a second), the fan has turned 45 degrees (90 a
        // second) and the debris sits between -0.9 and -0.75.
        Run(0.5f);
        Assert.Equal(0.5f, lift.transform.position.y, 3);
        Assert.Equal(45, fan.transform.eulerAngles.x, 1);
        Assert.InRange(debris.transform.position.y, -0.9f, -0.75f);
        // At 1.1 s the flash with destroyTime 1 is gone while the door still waits; by 2.1 s the
        // door and its handle are both active.
        Run(0.6f);
        Assert.Null(GameObject.Find("flash"));
        Assert.False(door.activeSelf);
        Run(1);
        Assert.True(door.activeSelf && child.activeSelf);
    }
}
