using UnityEngine;

// the player's saved health
public static class HealthManager
{
	public static int HealthValue { get { return PlayerPrefs.GetInt("Health", 100); } }
}
