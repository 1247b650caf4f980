/*
 * On click, sends Change with myIndex to the components of weaponmaneger and logs the index; Do
 * reaches the same path from code.
 */
using System;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class select : UnityEngine.MonoBehaviour
{
    public GameObject weaponmaneger;

    public int myIndex;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnClick()
    {
        weaponmaneger.SendMessage("Change", myIndex);
        UnityEngine.Debug.Log(myIndex.ToString());
    }

    public virtual void Do()
    {
        OnClick();
    }
}
