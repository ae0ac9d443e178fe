using UnityEngine;

public class Sniper3DEnemyHandler : MonoBehaviour
{
	// the kill points that win the level
	public int totalEnemies;
}
