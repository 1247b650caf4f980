/*
 * Drives level flow through the game's components: player spawn, objective modes, mission complete
 * and fail, zombie hits and deaths, spawners, damage, game over and the pause menu. Most tests
 * start from Mission() and find the LevelComplete, ObjectiveManager and ScoreManager objects by
 * name, then judge outcomes by PlayerPrefs, Application.loadedLevelName, Time.timeScale and what
 * was drawn. Static fields such as CurrentObjective.killedZombies, ZombieSpwaner.count and
 * ScoreManager.myScore carry state between objects, so tests set them by hand before relying on
 * them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Spawning, objectives, mission end, zombies, damage, game over, pause.</summary>
public class LevelTests : Scene
{
    [Fact]
    public void PlayerSpawnPlacesTheEquippedPlayer()
    {
        PlayerPrefs.SetInt("Equiped", 1);
        var spawn = Inactive("spawn");
        spawn.transform.position = new Vector3(5, 0, 2);
        spawn.AddComponent<PlayerSpawn>().Player = new[] { new GameObject("Pistol").MakePrefab(), new GameObject("Rifle").MakePrefab() };
        // Equiped 1 picks the second prefab, so only the Rifle clone appears, at the spawn's
        // position; the spawn is activated last, so PlayerSpawn wakes with its list already
        // filled.
        spawn.SetActive(true);
        Assert.Null(GameObject.Find("Pistol(Clone)"));
        Assert.Equal(new Vector3(5, 0, 2), GameObject.Find("Rifle(Clone)").transform.position);
    }

    /// <summary>
    /// Sets the static mode and objective text, adds a Messages object named LevelComplete whose
    /// got list collects what it is sent, and adds a manager that expects four zombies.
    /// </summary>
    static (CurrentObjective, Messages) Objectives(string mode)
    {
        CurrentObjective.GameMode = mode;
        CurrentObjective.Objectives = "Goal";
        var done = Add<Messages>("LevelComplete");
        var objectives = Add<CurrentObjective>("ObjectiveManager");
        objectives.mySkin = Skin();
        objectives.totalZombies = 4;
        return (objectives, done);
    }

    [Fact]
    public void KillAllShowsProgressAndCompletesWhenAllAreKilled()
    {
        var (_, done) = Objectives("KillAll");
        Engine.Frame();
        // With 3 of 4 killed the progress reads 75 % (3 / 4 × 100) and nothing is sent; the fourth
        // kill sends Complete exactly once.
        CurrentObjective.killedZombies = 3;
        Engine.Frame();
        Assert.True(Drew("Goal") && Drew("75 % CLEAR"));
        Assert.Empty(done.got);
        CurrentObjective.killedZombies = 4;
        Engine.Frame();
        Assert.Equal("Complete", done.got.Single());
    }

    [Fact]
    public void SurviveCountsDownAndCollectCompletesOnce()
    {
        var (survive, done) = Objectives("Survive");
        // From 65 s the display reads 01:04 after half a second (64.5 left, shown in whole
        // seconds); at 63.5 s nothing is sent, and at 64.1 s, with 0.9 s still on the count,
        // Complete has been sent.
        survive.countDownSeconds = 65;
        Run(0.5f);
        Assert.True(Drew("Goal") && Drew("01:04"));
        Run(63);
        Assert.Empty(done.got);
        Run(0.6f);
        Assert.Contains("Complete", done.got);
        // The Collect half runs after Engine.Reset.
        Engine.Reset();
        var (collect, boxesDone) = Objectives("Collect");
        collect.BoxesAmount = 2;
        var player = Add<CharacterController>("Player", "Player");
        var boxes = new[] { Add<TriggerCollect>("box1"), Add<TriggerCollect>("box2") };
        Engine.Frame();
        // Two boxes read as plural, one as singular; after the second pickup Complete is sent
        // once, though three frames pass with no box left.
        Assert.True(Drew("2 BOXES REMAINING"));
        boxes[0].SendMessage("OnTriggerEnter", player);
        Engine.Frame();
        Assert.True(Drew("1 BOX REMAINING"));
        boxes[1].SendMessage("OnTriggerEnter", player);
        Engine.Frames(3);
        Assert.Equal("Complete", boxesDone.got.Single());
    }

    [Fact]
    public void MissionCompleteSavesProgressAndLoadsTheNextLevel()
    {
        var player = Mission();
        var complete = GameObject.Find("LevelComplete").GetComponent<MissionComplete>();
        complete.MyLevelIndex = 3;
        PlayerPrefs.SetInt("Mission", 3);
        PlayerPrefs.SetInt("Points", 50);
        Engine.Frame();
        complete.SendMessage("Complete");
        // 0.3 s after Complete the banner shows, time runs at 0.2, and the player, objectives and
        // radar are off.
        Run(0.3f);
        Assert.True(Drew(" Mission Complete"));
        Assert.Equal(0.2f, Time.timeScale);
        Assert.False(player.GetComponent<MSPFps_JS>().enabled || GameObject.Find("ObjectiveManager").GetComponent<CurrentObjective>().enabled);
        Assert.False(Camera.main.GetComponent<Radar>().enabled);
        // MyLevelIndex 3 equals the saved Mission 3, so after 10 s Points go from 50 to 150,
        // Mission rises to 4 and Level2 loads.
        Run(10);
        Assert.Equal((150, 4, "Level2"), (PlayerPrefs.GetInt("Points"), PlayerPrefs.GetInt("Mission"), Application.loadedLevelName));
    }

    /// <summary>
    /// Starts a new mission whose level index is 2 and whose gun to unlock is AK47, saves the given
    /// Mission value and runs one frame so the components wake before Complete is sent.
    /// </summary>
    static MissionComplete Finish(int mission, bool unlock)
    {
        Engine.Reset();
        Mission();
        var complete = GameObject.Find("LevelComplete").GetComponent<MissionComplete>();
        complete.MyLevelIndex = 2;
        complete.isGunUnlock = unlock;
        complete.GunUnlocked = "AK47";
        PlayerPrefs.SetInt("Mission", mission);
        Engine.Frame();
        return complete;
    }

    [Fact]
    public void MissionCounterRisesOnNewestLevelAndUnlockSceneComesOncePerGun()
    {
        // Saved Mission 3 is past level index 2, so the counter stays 3, nothing is unlocked and
        // Level2 loads.
        Finish(3, false).SendMessage("Complete");
        Run(11);
        Assert.Equal((3, "Level2", ""), (PlayerPrefs.GetInt("Mission"), Application.loadedLevelName, PlayerPrefs.GetString("AK47")));
        // Saved Mission 2 matches the index: the counter rises to 3, AK47 is saved as Unlocked,
        // the Unlock scene loads and Changetexture.GunName is AK47.
        Finish(2, true).SendMessage("Complete");
        Run(11);
        Assert.Equal((3, "Unlock", "Unlocked", "AK47"), (PlayerPrefs.GetInt("Mission"), Application.loadedLevelName, PlayerPrefs.GetString("AK47"), Changetexture.GunName));
        // With AK47Shown saved, the same unlocking finish loads Level2 instead, so the unlock
        // scene shows once per gun.
        Finish(2, true);
        PlayerPrefs.SetString("AK47Shown", "shown");
        GameObject.Find("LevelComplete").SendMessage("Complete");
        Run(11);
        Assert.Equal("Level2", Application.loadedLevelName);
    }

    [Fact]
    public void MissionFailReloadsTheLevel()
    {
        // With loadedLevel 1 naming Level1 in this list, failing shows the banner and 7 s later
        // reloads Level1, leaving Points at 0.
        Application.levels.AddRange(new[] { "Menu", "Level1", "Level2" });
        Application.loadedLevel = 1;
        Mission();
        Engine.Frame();
        GameObject.Find("LevelComplete").SendMessage("Fail");
        Engine.Frame();
        Assert.True(Drew(" Mission Fail"));
        Run(7);
        Assert.Equal("Level1", Application.loadedLevelName);
        Assert.Equal(0, PlayerPrefs.GetInt("Points"));
    }

    [Fact]
    public void KillingHitScoresSavesStatsAndRemovesTheZombie()
    {
        Mission();
        // Host.Zombie gives the head part; its GOPos is the root, which the checks below find
        // holding Zombie, DoDamage and NavMeshAgent.
        var head = Host.Zombie(new Vector3(0, 0, 20));
        var root = head.GOPos;
        CurrentObjective.killedZombies = 0;
        CurrentObjective.TotalStatic = 4;
        ZombieSpwaner.count = 0;
        PlayerPrefs.SetInt("Money", 10);
        Engine.Frame();
        // A 60-point hit leaves 40 hit points and shows the score; two more hits kill it, and the
        // score is 20.
        head.SendMessage("Hit", 60);
        Engine.Frame();
        Assert.Equal(40, head.hitPoints);
        Assert.True(GameObject.Find("ScoreManager").GetComponent<ScoreManager>().show);
        head.SendMessage("Hit", 60);
        head.SendMessage("Hit", 60);
        Engine.Frame();
        Assert.Equal(20, ScoreManager.myScore);
        // On death the head collider and the root's Zombie, DoDamage and NavMeshAgent are disabled
        // and fallBack plays.
        Assert.False(head.GetComponent<CapsuleCollider>().enabled || root.GetComponent<Zombie>().enabled || root.GetComponent<DoDamage>().enabled || root.GetComponent<NavMeshAgent>().enabled);
        Assert.Equal("fallBack", head.animation.playing);
        Assert.True(Drew("HEADSHOT"));
        // After one kill the counters read 1, Money goes from 10 to 17 while CurrentMoney is 7, so
        // this headshot kill is worth 7, and ZombieSpwaner.count goes from 0 to 1.
        Assert.Equal((1, 1, 1, 17, 7, 1, 1), ((int)CurrentObjective.killedZombies, PlayerPrefs.GetInt("Zombies"), PlayerPrefs.GetInt("Headshot"),
            PlayerPrefs.GetInt("Money"), PlayerPrefs.GetInt("CurrentMoney"), PlayerPrefs.GetInt("CurrentZombies"), ZombieSpwaner.count));
        // HEADSHOT is gone by 1.5 s, and by 10 s the dead zombie is removed.
        Run(1.5f);
        Assert.False(Drew("HEADSHOT"));
        Run(8.5f);
        Assert.Null(GameObject.Find("Zombie"));
        // No frame runs between the killing hit of 100 and the check, and killedZombies still
        // reads 2.
        var late = Host.Zombie(new Vector3(0, 0, 20));
        Engine.Frame();
        CurrentObjective.killedZombies = 2;
        late.SendMessage("Hit", 100);
        Assert.Equal(2f, CurrentObjective.killedZombies);
    }

    [Fact]
    public void ZombieChasesAttacksAndHurtsThePlayer()
    {
        var player = Mission();
        player.AddComponent<Damage>().damageTexture = Tex("blood");
        // A zombie 6 units ahead walks; by 1.5 s it has queued attack then Idle and played a growl
        // at volume scale 2.
        var root = Host.Zombie(new Vector3(0, 0, 6)).GOPos;
        Engine.Frame();
        Assert.Equal("walk", root.animation.playing);
        Run(1.5f);
        Assert.Equal(new[] { "attack", "Idle" }, root.animation.queued);
        var growl = root.GetComponent<AudioSource>().played.Single();
        Assert.Equal(("growl", 2f), (growl.clip.name, growl.volumeScale));
        // Hit on the root takes the player to 98 and draws the blood overlay.
        root.SendMessage("Hit");
        Engine.Frame();
        Assert.Equal(98, player.GetComponent<MSPFps_JS>().health);
        Assert.True(Drew("blood"));
        // From 98, the spike trigger and a relayed hit of 3 bring health to 93, so the spikes cost
        // 2.
        Add<TriggerDamage>("spikes").SendMessage("OnTriggerEnter", player.GetComponent<CharacterController>());
        var relay = Add<DamageSend>("arm");
        relay.Obj = player;
        relay.SendMessage("Hit", 3f);
        Assert.Equal(93, player.GetComponent<MSPFps_JS>().health);
        var dog = Add<NavMeshAgent>("dog");
        dog.gameObject.AddComponent<AgentFollow>();
        // One frame after the player moves, the agent's destination equals the player's position.
        player.transform.position = new Vector3(4, 0, 0);
        Engine.Frame();
        Assert.Equal(player.transform.position, dog.destination);
    }

    [Fact]
    public void SpawnersPlaceZombiesAtStartPerKillAndInRounds()
    {
        Mission();
        // Made a prefab, the zombie root leaves the scene and no longer counts among Enemy-tagged
        // objects; it is only the template.
        var prefab = Host.Zombie(Vector3.zero).GOPos.MakePrefab();
        var spawner = Add<ZombieSpwaner>("spawner");
        spawner.Zombie = new[] { prefab };
        spawner.SpawnPoints = new[] { new GameObject("p1").transform, new GameObject("p2").transform };
        spawner.SpawnPoints[1].position = new Vector3(5, 0, 5);
        ZombieSpwaner.count = 0;
        // Count 0 at start places one zombie per spawn point, 2 in all; setting count to 1 adds
        // one and setting it to 2 adds two more, reaching 5.
        Engine.Frame();
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("Enemy").Length);
        ZombieSpwaner.count = 1;
        Engine.Frame();
        Assert.Equal(3, GameObject.FindGameObjectsWithTag("Enemy").Length);
        ZombieSpwaner.count = 2;
        Engine.Frames(2);
        Assert.Equal(5, GameObject.FindGameObjectsWithTag("Enemy").Length);
        var rounds = Add<EnemySpawner>("rounds");
        rounds.disableRenderers = new[] { Add<MeshRenderer>("marker") };
        rounds.spawnPoints = spawner.SpawnPoints;
        rounds.enemyPrefabs = spawner.Zombie;
        rounds.amountEnemies = 2;
        rounds.yieldTimeMax = 3;
        // EnemySpawner disables its marker renderers; no enemy is added by 1.9 s, and one is by
        // 2.1 s.
        Run(1.9f);
        Assert.False(GameObject.Find("marker").GetComponent<MeshRenderer>().enabled);
        Assert.Equal(5, GameObject.FindGameObjectsWithTag("Enemy").Length);
        Run(0.2f);
        Assert.Equal(6, GameObject.FindGameObjectsWithTag("Enemy").Length);
    }

    [Fact]
    public void EnemySpawnerSpawnsWhilePlayerStaysAndGoesOnlyAfterItsLastRound()
    {
        var player = Add<CharacterController>("Player", "Player");
        var rounds = Add<EnemySpawner>("rounds");
        rounds.disableRenderers = new MeshRenderer[0];
        rounds.spawnPoints = new[] { new GameObject("point").transform };
        rounds.enemyPrefabs = new[] { new GameObject("Crawler") { tag = "Enemy" }.MakePrefab() };
        rounds.amountEnemies = 2;
        rounds.yieldTimeMax = 3;
        // Two OnTriggerStay calls with the player spawn the two rounds; a third after the last
        // round removes the spawner object.
        Run(2.1f);
        rounds.SendMessage("OnTriggerStay", player);
        rounds.SendMessage("OnTriggerStay", player);
        Run(2.1f);
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("Enemy").Length);
        Assert.NotNull(GameObject.Find("rounds"));
        rounds.SendMessage("OnTriggerStay", player);
        Engine.Frame();
        Assert.Null(GameObject.Find("rounds"));
    }

    [Fact]
    public void DamageOverlayStaysUntilClearedAndDeathLeavesABody()
    {
        var damage = Add<Damage>("Player");
        damage.damageTexture = Tex("blood");
        damage.deadReplacement = new GameObject("Body").MakePrefab().transform;
        damage.transform.position = new Vector3(1, 0, 2);
        damage.transform.rotation = Quaternion.Euler(0, 90, 0);
        Engine.Frame();
        // Damage.show is static; setting it draws the overlay, and NoDamage clears it.
        Damage.show = true;
        Engine.Frame();
        Assert.True(Drew("blood"));
        damage.SendMessage("NoDamage");
        Engine.Frame();
        Assert.False(Drew("blood"));
        // Die leaves a Body clone at the player's position and 90-degree yaw, rounded to absorb
        // float error from the Euler round trip.
        damage.SendMessage("Die");
        var body = GameObject.Find("Body(Clone)").transform;
        Assert.Equal((new Vector3(1, 0, 2), 90f), (body.position, (float)System.Math.Round(body.eulerAngles.y)));
    }

    [Fact]
    public void GameOverStopsTheLevelSavesTheScoreAndPlayReloads()
    {
        Application.levels.AddRange(new[] { "Menu", "Level1" });
        Application.loadedLevel = 1;
        var player = Mission();
        var over = player.AddComponent<GameOver>();
        over.mySkin = Skin();
        over.background = Tex("score screen");
        over.PlayR = new Rect(100, 600, 200, 80);
        PlayerPrefs.SetInt("Scores", 30);
        Engine.Frame();
        ScoreManager.myScore = 40;
        Engine.Frame();
        player.SendMessage("GameOverNow");
        Engine.Frame();
        // Saved Scores 30 plus the run's myScore 40 gives 70; time stops and the player,
        // objectives and radar are off, while the score screen and 40 are drawn.
        Assert.Equal((0f, 70), (Time.timeScale, PlayerPrefs.GetInt("Scores")));
        Assert.False(player.GetComponent<MSPFps_JS>().enabled || GameObject.Find("ObjectiveManager").GetComponent<CurrentObjective>().enabled);
        Assert.False(Camera.main.GetComponent<Radar>().enabled);
        Assert.True(Drew("score screen") && Drew("40"));
        // Play reloads loaded level 1, Level1, with time back at 1; a second game over's Menu
        // button loads Menu, also at time 1.
        Click(over.PlayR);
        Engine.Frame();
        Assert.Equal(("Level1", 1f), (Application.loadedLevelName, Time.timeScale));
        var again = Mission().AddComponent<GameOver>();
        again.mySkin = over.mySkin;
        again.MenuR = new Rect(400, 600, 200, 80);
        Engine.Frame();
        again.SendMessage("GameOverNow");
        Click(again.MenuR);
        Engine.Frame();
        Assert.Equal(("Menu", 1f), (Application.loadedLevelName, Time.timeScale));
    }

    [Fact]
    public void PauseMenuStopsEverythingUntilResumeAndMenuLeaves()
    {
        var player = Mission();
        var pause = player.AddComponent<PauseMenu>();
        pause.ResumeR = new Rect(500, 300, 280, 90);
        pause.MenuR = new Rect(500, 400, 280, 90);
        // On Android, a frame then an escape release pauses: time scale 0, one sound played, and
        // the player, objectives, radar and crosshair all off.
        Application.platform = RuntimePlatform.Android;
        Engine.Frame();
        Input.Release("escape");
        Engine.Frame();
        var parts = new Behaviour[] { player.GetComponent<MSPFps_JS>(), GameObject.Find("ObjectiveManager").GetComponent<CurrentObjective>(),
            Camera.main.GetComponent<Radar>(), Camera.main.GetComponent<Crosshair>() };
        Assert.Equal(0, Time.timeScale);
        Assert.Single(player.GetComponent<AudioSource>().played);
        Assert.DoesNotContain(parts, p => p.enabled);
        // Resume re-enables all four and time runs at 1; pausing again and choosing Menu loads
        // Menu with time back at 1.
        Click(pause.ResumeR);
        Engine.Frame();
        Assert.Equal(1, Time.timeScale);
        Assert.All(parts, p => Assert.True(p.enabled));
        Input.Release("escape");
        Engine.Frame();
        Click(pause.MenuR);
        Engine.Frame();
        Assert.Equal(("Menu", 1f), (Application.loadedLevelName, Time.timeScale));
    }
}
