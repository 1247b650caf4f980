/*
 * Shows two hint images with captions for seven seconds after start, then removes this component.
 * Layout rects are in 1280×800 units, and OnGUI scales them to the screen on each pass.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class instructionGUI : UnityEngine.MonoBehaviour
{
    public float native_width;

    public float native_height;

    public Texture2D rotate;

    public Texture2D MoveAround;

    public bool show;

    public UnityEngine.Rect r1;

    public UnityEngine.Rect r2;

    public UnityEngine.Rect LabelR;

    public UnityEngine.Rect LabelR2;

    public GUISkin mySkin;

    public instructionGUI()
    {
        this.native_width = 1280;
        this.native_height = 800;
        this.r1 = new UnityEngine.Rect(0, 0, 0, 0);
        this.r2 = new UnityEngine.Rect(0, 0, 0, 0);
        this.LabelR = new UnityEngine.Rect(0, 0, 0, 0);
        this.LabelR2 = new UnityEngine.Rect(0, 0, 0, 0);
    }

    public virtual void Start()
    {
        StartCoroutine(Show());
    }

    public virtual void Update()
    {
    }

    public virtual void OnGUI()
    {
        // A 640×400 screen gives 0.5 on both axes and draws everything at half size.
        float rWidthR = UnityEngine.Screen.width / native_width;
        float rHightR = UnityEngine.Screen.height / native_height;
        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity, new UnityEngine.Vector3(rWidthR, rHightR, 1));
        if (show)
        {
            UnityEngine.GUI.DrawTexture(r1, rotate, UnityEngine.ScaleMode.ScaleToFit, true, 0);
            UnityEngine.GUI.DrawTexture(r2, MoveAround, UnityEngine.ScaleMode.ScaleToFit, true, 0);
            // Uses custom style 55, so mySkin must define at least 56 custom styles.
            UnityEngine.GUI.Label(LabelR, "Darg to rotate around", mySkin.customStyles[55]);
            UnityEngine.GUI.Label(LabelR2, "Darg to Move", mySkin.customStyles[55]);
        }
    }

    public virtual IEnumerator Show()
    {
        show = true;
        yield return new WaitForSeconds(7);
        show = false;
        // Destroying only this component ends OnGUI calls for good while the object itself
        // remains.
        UnityEngine.Object.Destroy(this);
    }
}
