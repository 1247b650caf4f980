/*
 * Draws three fixed lines of control hints in the top-left corner on every GUI pass, stacked 20
 * pixels apart.
 */
using UnityEngine;

[System.Serializable]
public class GuiTextZombie : MonoBehaviour
{
	public virtual void OnGUI()
	{
		GUI.Label(new Rect(10, 10, 300, 20), "Use the WASD keys  to move");
		GUI.Label(new Rect(10, 30, 300, 20), "Hold 'Shift' to run");
		GUI.Label(new Rect(10, 50, 300, 20), "Press the keys 1-5 to test extra animations");
	}
	
	public virtual void Main()
	{
	}
}
