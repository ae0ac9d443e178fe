using UnityEngine;

// the player's saved energy: a mission played again costs one
public static class EnergyManager
{
	public static int EnergyValue { get { return PlayerPrefs.GetInt("Energy", 5); } }
	public static bool HasEnoughEnergyToPlay() { return EnergyValue >= 1; }
	public static void UseEnergy() { PlayerPrefs.SetInt("Energy", EnergyValue - 1); }
}
