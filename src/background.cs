/*
 * Fills the screen on each GUI pass with the texture dy, scaled to fit with its aspect ratio kept
 * and alpha blended.
 */
using System;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class background : UnityEngine.MonoBehaviour
{
    public Texture2D dy;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnGUI()
    {
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), dy, UnityEngine.ScaleMode.ScaleToFit, true, 0);
    }
}
