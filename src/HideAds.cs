/*
 * Empty component: its constructor, Start, Update and Main contain no code.
 */
using UnityEngine;

[System.Serializable]
public class HideAds : MonoBehaviour
{

public HideAds()
{
}



public virtual void  Start ()
{
}



public virtual void  Update ()
{
}



public virtual void  Main ()
{
}


}
