using UnityEngine;

/// <summary>
/// The radar on the main camera; PauseMenu, GameOver, MissionComplete and Tutorial only switch it
/// on and off.
/// </summary>
[System.Serializable]
public class Radar : MonoBehaviour {
}
