using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The host's part for each test: a cleared world, objects made in code, frames, clicks.</summary>
public abstract class Scene
{
    protected Scene() => Engine.Reset();

    protected static T Add<T>(string name, string tag = "Untagged") where T : Component, new() => new GameObject(name) { tag = tag }.AddComponent<T>();
    protected static Texture2D Tex(string name) => new Texture2D { name = name };
    protected static GUISkin Skin() => new GUISkin { customStyles = new GUIStyle[56] };
    protected static void Run(float seconds) => Engine.Frames((int)Math.Round(seconds * 30));
    protected static bool Drew(string text) => GUI.drawn.Any(d => d.text == text);

    /// <summary>Mouse button 0 goes down inside the rect (GUI coordinates at 1280x800) for the next frame.</summary>
    protected static void Click(Rect r)
    {
        Input.mousePosition = new Vector3(r.x + 1, 800 - r.y - 1, 0);
        Input.Press("mouse 0");
    }

    protected static GameObject Inactive(string name)
    {
        var g = new GameObject(name);
        g.SetActive(false);
        return g;
    }

    /// <summary>A KillAll mission scene as the level holds it; returns the player.</summary>
    protected static GameObject Mission()
    {
        CurrentObjective.GameMode = "KillAll";
        var player = new GameObject("Player") { tag = "Player" };
        player.AddComponent<MSPFps_JS>();
        player.AddComponent<AudioSource>();
        player.AddComponent<PlayFX>();
        player.AddComponent<CharacterController>();
        var eye = Add<Camera>("Main Camera", "MainCamera").gameObject;
        eye.AddComponent<Radar>();
        eye.AddComponent<Crosshair>();
        eye.AddComponent<CameraFade>();
        var objectives = Add<CurrentObjective>("ObjectiveManager");
        objectives.mySkin = Skin();
        objectives.totalZombies = 2;
        Add<ScoreManager>("ScoreManager");
        var complete = Add<MissionComplete>("LevelComplete");
        complete.mySkin = Skin();
        complete.GamePoints = 100;
        complete.LoadLevel = "Level2";
        return player;
    }

    /// <summary>A zombie with its head child, as the level's zombie prefab holds it; returns the head.</summary>
    protected static headshot Zombie(Vector3 at)
    {
        var root = new GameObject("Zombie") { tag = "Enemy" };
        root.transform.position = at;
        root.AddComponent<Animation>();
        root.AddComponent<AudioSource>();
        root.AddComponent<NavMeshAgent>().stoppingDistance = 1.5f;
        var zombie = root.AddComponent<Zombie>();
        zombie.ZombieGO = root;
        zombie.WalkAnim = new[] { "walk" };
        zombie.AttackAnim = new[] { "attack" };
        zombie.attack = new[] { new AudioClip { name = "growl" } };
        root.AddComponent<DoDamage>();
        var head = new GameObject("Head") { tag = "Head" };
        head.transform.parent = root.transform;
        head.AddComponent<CapsuleCollider>();
        head.AddComponent<Animation>();
        var shot = head.AddComponent<headshot>();
        shot.GOPos = root;
        shot.AnimPos = head;
        shot.DeathAnim = new[] { "fallForward", "fallBack" };
        shot.headshotTex = Tex("HEADSHOT");
        return shot;
    }
}

/// <summary>Stands for another scene object that receives a message the scripts send.</summary>
public class Messages : MonoBehaviour
{
    public List<string> got = new List<string>();
    void Complete() => got.Add("Complete");
    void Fwd() => got.Add("Fwd");
}
