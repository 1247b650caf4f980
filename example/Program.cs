// The start: does Unity's part for one KillAll mission (builds the scene's objects in code, sets
// inspector values, runs frames of 1/30 s, sends the animation events and the player's shots) and
// prints what the game shows. Textures and clips are blank placeholders.
using System;
using System.Linq;
using UnityEngine;

Application.levels.AddRange(new[] { "Menu", "loading", "Level1", "Level2" });
Application.LoadLevel("Level1");
Engine.Frame();
var skin = new GUISkin { customStyles = new GUIStyle[4] };
var click = new AudioClip { name = "click" };
var death = new AudioClip { name = "death" };

var player = new GameObject("Player") { tag = "Player" };
var controller = player.AddComponent<MSPFps_JS>();
player.AddComponent<AudioSource>();
var playerSounds = player.AddComponent<PlayFX>();
playerSounds.ClickFX = click;
playerSounds.DeathFX = death;
player.AddComponent<CharacterController>();
player.AddComponent<Damage>().damageTexture = new Texture2D { name = "blood overlay" };
player.AddComponent<GameOver>().mySkin = skin;

var eye = new GameObject("Main Camera") { tag = "MainCamera" };
eye.transform.position = new Vector3(0, 1.5f, 0);
eye.AddComponent<Camera>();
eye.AddComponent<Radar>();
var crosshair = eye.AddComponent<Crosshair>();
crosshair.crosshair = new Texture2D { name = "crosshair" };
crosshair.redCrosshair = new Texture2D { name = "red crosshair" };
crosshair.position = new Rect(615, 375, 50, 50);
eye.AddComponent<CameraFade>().fadeTexture = new Texture2D { name = "black" };
eye.AddComponent<AudioSource>();
var menuSounds = eye.AddComponent<PlayFX>();
menuSounds.ClickFX = click;
menuSounds.DeathFX = death;

var objectives = new GameObject("ObjectiveManager").AddComponent<CurrentObjective>();
objectives.totalZombies = 2;
objectives.mySkin = skin;
objectives.r1 = new Rect(40, 20, 400, 40);
objectives.r2 = new Rect(40, 60, 400, 40);
var levelButton = new GameObject("Level1Button").AddComponent<Objective>();
levelButton.myMode = "KillAll";
levelButton.myObjective = "Kill all the zombies";
levelButton.SendMessage("OnClick");

var complete = new GameObject("LevelComplete").AddComponent<MissionComplete>();
complete.GamePoints = 150;
complete.MyLevelIndex = 0;
complete.LoadLevel = "Level2";
complete.mySkin = skin;
complete.r1 = new Rect(440, 350, 400, 100);
var score = new GameObject("ScoreManager").AddComponent<ScoreManager>();
score.hitMarker = new Texture2D { name = "hit marker" };
score.r1 = new Rect(620, 380, 40, 40);

var heads = new[] { new Vector3(0, 0, 12), new Vector3(2, 0, 16) }.Select(Host.Zombie).ToArray();

void Show(string moment)
{
    Console.WriteLine($"-- {moment} (t={Time.time:0.0}s) health {controller.health}");
    foreach (var d in GUI.drawn) Console.WriteLine($"   {d.kind} '{d.text}' at {d.rect}");
}

var attacks = new int[heads.Length];
for (int frame = 1; Application.loadedLevelName == "Level1" && frame < 2000; frame++)
{
    Engine.Frame();
    // Animation event: each attack sound stands for an attack clip reaching its hit frame.
    for (int i = 0; i < heads.Length; i++)
        for (var zombie = heads[i].GOPos; attacks[i] < zombie.GetComponent<AudioSource>().played.Count; attacks[i]++) zombie.SendMessage("Hit");
    // The player's weapon: a 50 damage shot at the first living zombie's head every 20 frames from 4 s on.
    if (Time.time > 4 && frame % 20 == 0 && heads.FirstOrDefault(h => h.hitPoints > 0) is headshot target) target.SendMessage("Hit", 50f);
    if (frame == 30 || frame == 125 || frame == 162 || frame == 200) Show("frame " + frame);
}
Show("end");
Console.WriteLine($"Loaded level: {Application.loadedLevelName}");
foreach (var key in new[] { "Points", "Mission", "Money", "Zombies" }) Console.WriteLine($"{key}: {PlayerPrefs.GetInt(key)}");
