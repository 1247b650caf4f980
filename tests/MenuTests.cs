using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Menus, armory, level select and ads.</summary>
public class MenuTests : Scene
{
    [Fact]
    public void IntroAdvancesSlidesWithFadesAndLoadsMenuBeforeTheClipEnds()
    {
        var eye = Add<Camera>("Main Camera", "MainCamera").gameObject;
        var fade = eye.AddComponent<CameraFade>();
        var sound = eye.AddComponent<AudioSource>();
        var intro = eye.AddComponent<Intro>();
        intro.Audioclip = new AudioClip { name = "story", length = 100 };
        intro.Textures = Enumerable.Range(0, 9).Select(i => Tex("slide" + i)).ToArray();
        // Run turns seconds into frames at 30 per second, rounding: 12.9 s is 387 frames. The clip
        // should have started exactly once by then.
        Run(12.9f);
        Assert.Equal("story", sound.played.Single().clip.name);
        // At 12.9 s the first slide is on screen with the fade still clear. One second later the
        // fade has begun, and 1.5 s after that the slide index has moved to 1.
        Assert.True(Drew("slide0") && fade.alpha == 0);
        Run(1);
        Assert.True(fade.alpha > 0);
        Run(1.5f);
        Assert.Equal(1, intro.index);
        // This step brings the total to 94.4 s, and no scene has loaded yet. The next 1.2 s (36
        // frames) must load the menu, which is still before the 100 s clip length would end.
        Run(79);
        Assert.Equal("", Application.loadedLevelName);
        Run(1.2f);
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    [Fact]
    public void IntroSkipButtonLoadsTheMenu()
    {
        var intro = Add<AudioSource>("Main Camera", "MainCamera").gameObject.AddComponent<Intro>();
        intro.Audioclip = new AudioClip { length = 100 };
        intro.Textures = new[] { Tex("slide0") };
        // The skip button's rect is in GUI coordinates. Click converts it to a mouse position by
        // flipping y against the screen height.
        intro.r2 = new Rect(1100, 700, 150, 80);
        // This frame runs before the click so the intro is set up. The press then counts only on
        // the following frame.
        Engine.Frame();
        Click(intro.r2);
        Engine.Frame();
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    [Fact]
    public void MainMenuPlayClicksAndLoadsTheLevel()
    {
        var eye = Add<Camera>("Main Camera", "MainCamera").gameObject;
        var sound = eye.AddComponent<AudioSource>();
        eye.AddComponent<PlayFX>();
        var menu = eye.AddComponent<MenuGUI>();
        menu.background = Tex("menu");
        // The rect must be set before the click, since Click aims inside it. The assertions expect
        // one sound to play and the scene named "test" to load.
        menu.PlayR = new Rect(500, 500, 280, 90);
        Engine.Frame();
        Assert.True(Drew("menu"));
        Click(menu.PlayR);
        Engine.Frame();
        Assert.Single(sound.played);
        Assert.Equal("test", Application.loadedLevelName);
    }

    /// <summary>
    /// Builds a level-select button for one level index with every piece these scripts touch. The
    /// lock is active, the open sprite and label start inactive, the load target is "Level" plus
    /// the index, and the button carries a "Survive" objective.
    /// </summary>
    static GameObject LevelButton(int index)
    {
        var button = new GameObject("Level" + index);
        var unlocked = button.AddComponent<LevelUnlocked>();
        unlocked.LevelIndex = index;
        unlocked.HideSprite = new GameObject("lock" + index);
        unlocked.ShowSprite = Inactive("open" + index);
        unlocked.Label = Inactive("label" + index);
        var load = button.AddComponent<OnClickLoadLevel>();
        load.Level = "Level" + index;
        load.Loading = "loading";
        var objective = button.AddComponent<Objective>();
        objective.myMode = "Survive";
        objective.myObjective = "Survive " + index;
        return button;
    }

    [Fact]
    public void LevelSelectOpensLevelsUpToTheSavedMission()
    {
        // Saved progress of mission 1 should open level 1 only and leave level 2 locked.
        PlayerPrefs.SetInt("Mission", 1);
        // Cleared so that the check after the locked click can show the mode stayed empty.
        CurrentObjective.GameMode = "";
        var open = LevelButton(1);
        var locked = LevelButton(2);
        var strip = Add<PositionMe>("strip");
        Engine.Frame();
        Assert.True(GameObject.Find("open1").activeSelf && GameObject.Find("label1").activeSelf);
        // Level 1's lock object can no longer be found by name, while level 2's can.
        Assert.Null(GameObject.Find("lock1"));
        Assert.NotNull(GameObject.Find("lock2"));
        // The strip's x position follows the saved mission: -1035 for mission 1 here, and -23805
        // for mission 30 in the next test.
        Assert.Equal(-1035, strip.transform.localPosition.x);
        locked.SendMessage("OnClick");
        Engine.Frame();
        // Clicking a locked level loads nothing and sets no game mode, so the concatenation of the
        // two is empty.
        Assert.Equal("", Application.loadedLevelName + CurrentObjective.GameMode);
        open.SendMessage("OnClick");
        Engine.Frame();
        // An open level first goes to the "loading" scene. It stores "Level1" in
        // LevelLoad.levelName for that scene and copies the button's objective into
        // CurrentObjective.
        Assert.Equal("loading", Application.loadedLevelName);
        Assert.Equal("Level1", LevelLoad.levelName);
        Assert.Equal("Survive", CurrentObjective.GameMode);
        Assert.Equal("Survive 1", CurrentObjective.Objectives);
    }

    [Fact]
    public void LevelStripIsClampedAtTheLastMission()
    {
        PlayerPrefs.SetInt("Mission", 30);
        var strip = Add<PositionMe>("strip");
        Engine.Frame();
        Assert.Equal(-23805, strip.transform.localPosition.x);
    }

    [Fact]
    public void LoadingScreenLoadsTheChosenLevelAfterTwoSeconds()
    {
        LevelLoad.levelName = "Level3";
        Add<LevelLoad>("loader").background = Tex("loading");
        // 1.9 s is 57 frames, which is too early to load. Adding 0.2 s makes 63 frames (2.1 s) and
        // crosses the two-second wait.
        Run(1.9f);
        Assert.True(Drew("loading"));
        Assert.Equal("", Application.loadedLevelName);
        Run(0.2f);
        Assert.Equal("Level3", Application.loadedLevelName);
    }

    /// <summary>
    /// Makes an MP5 buy button priced at 300 that saves under "MP5Bought" and reveals the given
    /// equip object.
    /// </summary>
    static OnClickBuy BuyButton(GameObject equip)
    {
        var buy = Add<OnClickBuy>("buy");
        buy.PurcahsedGunName = "MP5Bought";
        buy.GunPrice = 300;
        buy.EquipButton = equip;
        return buy;
    }

    [Fact]
    public void BuyingAnUnlockedGunTakesThePriceAndShowsEquip()
    {
        PlayerPrefs.SetInt("Money", 500);
        PlayerPrefs.SetString("MP5", "Unlocked");
        PlayerPrefs.SetString("AK47", "Unlocked");
        var equip = Inactive("equip");
        var buy = BuyButton(equip);
        var ak47 = BuyButton(Inactive("equip AK47"));
        (ak47.GunName, ak47.PurcahsedGunName, ak47.GunPrice) = ("AK47", "AK47Bought", 250);
        // Money is 500, and both guns are unlocked. The MP5 is clicked first and costs 300, which
        // leaves 200, less than the AK47's 250.
        Engine.Frame();
        buy.SendMessage("OnClick");
        ak47.SendMessage("OnClick");
        Engine.Frame();
        // Only the MP5 is paid for. "AK47Bought" stays empty.
        Assert.Equal(200, PlayerPrefs.GetInt("Money"));
        Assert.Equal(("Bought", ""), (PlayerPrefs.GetString("MP5Bought"), PlayerPrefs.GetString("AK47Bought")));
        Assert.True(equip.activeSelf);
        // The MP5 button's object is gone, so the only "buy" found by name is the AK47 one.
        Assert.Equal(ak47.gameObject, GameObject.Find("buy"));
    }

    [Fact]
    public void PurchaseNeedsUnlockAndMoneyAndEarlierPurchaseShowsEquip()
    {
        // 299 is one short of the price. The next button has money enough, 900, but the MP5 is no
        // longer unlocked.
        PlayerPrefs.SetInt("Money", 299);
        PlayerPrefs.SetString("MP5", "Unlocked");
        var equip = Inactive("equip");
        var poor = BuyButton(equip);
        Engine.Frame();
        poor.SendMessage("OnClick");
        PlayerPrefs.SetInt("Money", 900);
        PlayerPrefs.SetString("MP5", "");
        var locked = BuyButton(equip);
        Engine.Frame();
        locked.SendMessage("OnClick");
        Engine.Frame();
        Assert.Equal("", PlayerPrefs.GetString("MP5Bought"));
        Assert.False(equip.activeSelf);
        // Both failed buttons still exist, and the shared equip object stays hidden.
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("Untagged").Count(g => g.name == "buy"));
        PlayerPrefs.SetString("MP5Bought", "Bought");
        // A third button made after "MP5Bought" is saved shows equip on its first frame without
        // any click.
        BuyButton(equip);
        Engine.Frame();
        Assert.True(equip.activeSelf);
        // Still two buy objects after adding a third, so one of the three has gone.
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("Untagged").Count(g => g.name == "buy"));
    }

    /// <summary>
    /// Builds an equip button whose label, caption, sprite and two state objects can be checked
    /// after a click.
    /// </summary>
    static OnClickEquip EquipButton(int index)
    {
        var button = Add<OnClickEquip>("equip" + index);
        button.WeaponIndex = index;
        button.Label = Add<UILabel>("label" + index);
        button.ButtonLabel = Add<UILabel>("caption" + index);
        button.Sprite = Add<UISlicedSprite>("sprite" + index);
        button.showSprite = new GameObject("equipped" + index);
        button.HideSprite = new GameObject("owned" + index);
        return button;
    }

    [Fact]
    public void EquipSavesTheWeaponAndResetsTheOtherButtons()
    {
        var first = EquipButton(0);
        var second = EquipButton(1);
        // With nothing saved, button 0 reports itself equipped on the first frame.
        Engine.Frame();
        Assert.Equal("Equiped!", first.Label.text);
        second.SendMessage("OnClick");
        Engine.Frame();
        // The click saves index 1 under "Equiped" and into PlayerIndex. It also turns the other
        // button back to the owned look, with a red sprite, hidden equipped marker and shown owned
        // marker.
        Assert.Equal(1, PlayerPrefs.GetInt("Equiped"));
        Assert.Equal(1, PlayerIndex.index);
        Assert.Equal(("Equiped!", "Equiped", Color.green, true), (second.Label.text, second.ButtonLabel.text, second.Sprite.color, second.showSprite.activeSelf));
        Assert.Equal(("OWNED!", "Equip", Color.red, false), (first.Label.text, first.ButtonLabel.text, first.Sprite.color, first.showSprite.activeSelf));
        Assert.True(first.HideSprite.activeSelf);
    }

    [Fact]
    public void UnlockedGunChangesItsSpriteAndRemovesTheLock()
    {
        // Only the AK47 is unlocked, so the MP5 sprite keeps "locked" while the AK47 sprite takes
        // the gun's name. The lock object tied to AK47 can no longer be found.
        PlayerPrefs.SetString("AK47", "Unlocked");
        var mp5 = Add<UISprite>("mp5");
        mp5.spriteName = "locked";
        mp5.gameObject.AddComponent<WeaponLocked>().WeaponUnloackedName = "MP5";
        var ak47 = Add<UISprite>("ak47");
        ak47.gameObject.AddComponent<WeaponLocked>().WeaponUnloackedName = "AK47";
        Add<HideOnUnlock>("lock").GunName = "AK47";
        Engine.Frame();
        Assert.Equal(("locked", "AK47"), (mp5.spriteName, ak47.spriteName));
        Assert.Null(GameObject.Find("lock"));
    }

    [Fact]
    public void StatsLabelFollowsTheSavedValue()
    {
        PlayerPrefs.SetInt("Zombies", 12);
        var label = Add<UILabel>("zombies");
        label.gameObject.AddComponent<GetScore>().GetWhat = "Zombies";
        Engine.Frame();
        Assert.Equal("12", label.text);
        // A second frame picks up the changed value, so the label is refreshed per frame and not
        // only at start.
        PlayerPrefs.SetInt("Zombies", 13);
        Engine.Frame();
        Assert.Equal("13", label.text);
    }

    [Fact]
    public void UnlockSceneShowsTheGunAndSavesItShown()
    {
        // The gun to show is passed through a static field. The script sets the sprite and saves
        // "<gun>Shown" as "shown".
        Changetexture.GunName = "AK47";
        var sprite = Add<UISprite>("gun");
        sprite.gameObject.AddComponent<Changetexture>();
        Engine.Frame();
        Assert.Equal("AK47", sprite.spriteName);
        Assert.Equal("shown", PlayerPrefs.GetString("AK47Shown"));
    }

    [Fact]
    public void WeaponPreviewSwapsTheShownWeapon()
    {
        var manager = Add<WeaponManager>("weapons");
        manager.Weapons = new[] { new GameObject("pistol"), Inactive("rifle") };
        var button = Add<select>("rifle button");
        button.weaponmaneger = manager.gameObject;
        button.myIndex = 1;
        Engine.Frame();
        // No frame runs between the click and the checks, so the swap happens inside OnClick
        // itself.
        button.SendMessage("OnClick");
        Assert.False(manager.Weapons[0].activeSelf);
        Assert.True(manager.Weapons[1].activeSelf);
    }

    [Fact]
    public void PanelsSwapAfterHalfASecondAndBackKeyGoesBack()
    {
        var main = new GameObject("main");
        var armory = Inactive("armory");
        var back = Inactive("back");
        var open = Add<OnClickHide>("armory button");
        open.Hide = main;
        open.show = armory;
        open.backButton = back;
        Engine.Frame();
        open.SendMessage("OnClick");
        // 0.4 s (12 frames) is still before the half-second swap. 0.2 s more (18 frames in all) is
        // past it.
        Run(0.4f);
        Assert.True(main.activeSelf);
        Run(0.2f);
        Assert.Equal((false, true, true), (main.activeSelf, armory.activeSelf, back.activeSelf));
        var backButton = back.AddComponent<BackButton>();
        backButton.Show = main;
        backButton.Hide = armory;
        backButton.isLast = true;
        // The back key is tested on the Android platform with "escape". After 0.6 s it restores
        // main and hides both armory and the back button.
        Application.platform = RuntimePlatform.Android;
        Engine.Frame();
        Input.Release("escape");
        Run(0.6f);
        Assert.Equal((true, false, false), (main.activeSelf, armory.activeSelf, back.activeSelf));
        var target = Add<Messages>("panel");
        var drag = Add<DragPanel>("drag");
        drag.bl = target.gameObject;
        // DragPanel forwards its click as a "Fwd" message to the object in bl.
        drag.SendMessage("OnClick");
        Assert.Equal("Fwd", target.got.Single());
    }

    [Fact]
    public void StoreLinkOpensThePageAndQuitQuits()
    {
        Add<OnClickOpen>("more").SendMessage("OnClick");
        Assert.StartsWith("https://play.google.com/store/apps/developer", Application.openedURL);
        Add<OnClickQuit>("quit").SendMessage("OnClick");
        Assert.True(Application.quitAsked);
    }

    [Fact]
    public void AdsShowOnMenuScenesHideInLevelsAndOfferwallGoesThroughTheBridge()
    {
        // Screen.sleepTimeout starts at 0 so the menu scene's change to -1, the engine's
        // never-sleep value, is visible.
        Screen.sleepTimeout = 0;
        var ads = new GameObject("Ads");
        var banner = ads.AddComponent<AdBanner>();
        ads.AddComponent<AdControl>();
        ads.AddComponent<AdManager>();
        ads.AddComponent<HideAds>();
        Assert.False(banner.showing);
        Application.LoadLevel("Menu");
        // Two frames after each load give the ad scripts time to react to the new scene.
        Engine.Frames(2);
        Assert.True(banner.showing);
        Assert.Equal(-1, Screen.sleepTimeout);
        Assert.Equal(1, AdBuddizBinding.requests);
        Application.LoadLevel("Level1");
        Engine.Frames(2);
        Assert.False(banner.showing);
        // The ads object is still the same one after moving to Level1.
        Assert.Same(ads, GameObject.Find("Ads"));
        var offers = Add<MobCoreAds>("offers");
        Engine.Frame();
        offers.mMobilecoreAndroid.DropIcon();
        // The offerwall request is expected before the drop-icon call.
        Assert.Equal(new[] { "showOfferwall", "dropIcon" }, AndroidJavaObject.calls.Select(c => c.method));
    }
}
