using System;
using System.Collections;
using UnityEngine;

// after a delay, strikes every enemy that is not a civilian
public class AirStrikeScript : MonoBehaviour
{
	public static event Action OnAirstrikeComplete;
	public float delay = 2, damage = 60;

	public void launchStrike() { StartCoroutine(strike()); }

	IEnumerator strike()
	{
		yield return new WaitForSeconds(delay);
		foreach (EnemyScript enemy in FindObjectsOfType<EnemyScript>())
			// setDamage plays every death but the last soldier's, which falls here as no kill shot plays
			if (!enemy.isCivilian && enemy.setDamage(damage, transform.position, false) && enemy.isSoldier && LMC.g_enemyUnitsRemaining == 0)
				enemy.playDeathAnimation();
		if (OnAirstrikeComplete != null) OnAirstrikeComplete();
	}
}
