/*
 * Tracks a target's hit points and runs the death sequence once, on the hit that brings them to
 * zero or below. Hit asks the ScoreManager found in Start to show its crosshair. Dead shows a
 * headshot image for 1.5 seconds, adds score, turns off a collider and several components, plays a
 * death clip, schedules removal and raises PlayerPrefs counters. OnGUI draws the image in a
 * 1280×800 layout scaled to the screen.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class headshot : UnityEngine.MonoBehaviour
{
    public float maximumHitPoints;

    public float hitPoints;

    public GameObject GOPos;

    public GameObject AnimPos;

    public ScoreManager scoreManager;

    public string[] DeathAnim;

    public Texture2D headshotTex;

    public UnityEngine.Rect r1;

    public bool show;

    public float native_width;

    public float native_height;

    public headshot()
    {
        this.maximumHitPoints = 100f;
        this.hitPoints = 100f;
        this.r1 = new UnityEngine.Rect(0, 0, 0, 0);
        this.native_width = 1280;
        this.native_height = 800;
    }

    public virtual void Start()
    {
        // Needs an object named ScoreManager carrying that component; if Find returns null, this
        // line throws.
        scoreManager = ((ScoreManager)UnityEngine.GameObject.Find("ScoreManager").GetComponent("ScoreManager"));
    }

    public virtual void Hit(float damage)
    {
        // Later hits return here, so Dead runs once: with 100 points and damage 60, the first hit
        // leaves 40, the second reaches -20 and calls Dead, and a third is ignored.
        if (!(hitPoints > 0))
        {
            return;
        }
        hitPoints -= damage;
        StartCoroutine(scoreManager.DrawCrosshair());
        if (!(hitPoints > 0))
        {
            Dead();
        }
    }

    public virtual void Dead()
    {
        StartCoroutine(ShowTex());
        scoreManager.addScore(20);
        AnimPos.GetComponent<UnityEngine.CapsuleCollider>().enabled = false;
        GOPos.GetComponent<Zombie>().enabled = false;
        GOPos.GetComponent<DoDamage>().enabled = false;
        GOPos.GetComponent<UnityEngine.NavMeshAgent>().enabled = false;
        // Uses the second entry, so DeathAnim must hold at least two names.
        AnimPos.animation.Play(DeathAnim[1]);
        UnityEngine.MonoBehaviour.Destroy(GOPos, 10f);
        if (CurrentObjective.GameMode == "KillAll")
        {
            // killedZombies is incremented only while it is below TotalStatic.
            if (CurrentObjective.killedZombies < CurrentObjective.TotalStatic)
            {
                CurrentObjective.killedZombies += 1;
            }
        }
        // Each counter is read, raised and written back, and a missing key reads as 0; Money and
        // CurrentMoney each gain 7 per kill.
        int Zombies = UnityEngine.PlayerPrefs.GetInt("Zombies");
        Zombies++;
        UnityEngine.PlayerPrefs.SetInt("Zombies", Zombies);
        int Headshot = UnityEngine.PlayerPrefs.GetInt("Headshot");
        Headshot++;
        UnityEngine.PlayerPrefs.SetInt("Headshot", Headshot);
        int Money = UnityEngine.PlayerPrefs.GetInt("Money");
        Money += 7;
        UnityEngine.PlayerPrefs.SetInt("Money", Money);
        int CurrentMoney = UnityEngine.PlayerPrefs.GetInt("CurrentMoney");
        CurrentMoney += 7;
        UnityEngine.PlayerPrefs.SetInt("CurrentMoney", CurrentMoney);
        int CurrentZombies = UnityEngine.PlayerPrefs.GetInt("CurrentZombies");
        CurrentZombies++;
        UnityEngine.PlayerPrefs.SetInt("CurrentZombies", CurrentZombies);
        ZombieSpwaner.count++;
        GOPos.gameObject.tag = "Untagged";
    }

    public virtual void OnGUI()
    {
        // Screen size over native size, e.g. 1920×1200 gives 1.5 on both axes, so r1 is in
        // 1280×800 units.
        float rWidthR = UnityEngine.Screen.width / native_width;
        float rHightR = UnityEngine.Screen.height / native_height;
        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity, new UnityEngine.Vector3(rWidthR, rHightR, 1));
        if (show)
        {
            UnityEngine.GUI.DrawTexture(r1, headshotTex, UnityEngine.ScaleMode.ScaleToFit, true, 0);
        }
    }

    public virtual IEnumerator ShowTex()
    {
        show = true;
        yield return new UnityEngine.WaitForSeconds(1.5f);
        show = false;
    }
}
