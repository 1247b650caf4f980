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
        Input.mousePosition = new Vector3(r.x + 1, Screen.height - r.y - 1, 0);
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
}

/// <summary>Stands for another scene object that receives a message the scripts send.</summary>
public class Messages : MonoBehaviour
{
    public List<string> got = new List<string>();
    void Complete() => got.Add("Complete");
    void Fwd() => got.Add("Fwd");
}
