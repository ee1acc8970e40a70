using UnityEngine;

/// <summary>
/// Game-wide switches for background sound, sound effects and vibration. Nothing sets them, so
/// they start on.
/// </summary>
public class gamelogic_engine : MonoBehaviour
{
	public static bool isBGSound = true;
	public static bool isSound = true;
	public static bool isVibration = true;
}
