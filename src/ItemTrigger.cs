/*
 * Empty component: its constructor, Start, Update and Main contain no code.
 */
using UnityEngine;

[System.Serializable]
public class ItemTrigger : MonoBehaviour
{
public ItemTrigger()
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
