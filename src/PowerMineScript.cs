using UnityEngine;

// the mines blow up at their points and damage the enemies in reach
public class PowerMineScript : MonoBehaviour
{
	public Transform[] minePoints;
	public float reach = 10, damage = 100;

	public void deployMines()
	{
		foreach (Transform point in minePoints)
			foreach (EnemyScript enemy in FindObjectsOfType<EnemyScript>())
				if (Vector3.Distance(enemy.transform.position, point.position) <= reach && enemy.setDamage(damage, point.position, false)
					&& enemy.isSoldier && !enemy.isCivilian && LMC.g_enemyUnitsRemaining == 0)
					enemy.playDeathAnimation();
	}
}
