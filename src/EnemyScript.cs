using System;
using System.Collections;
using UnityEngine;

public class EnemyScript : MonoBehaviour
{
	public static event Action OnEnemyKilled;

	public bool isCivilian, isSoldier, isVehical, isRobotEnemy;
	public SkinnedMeshRenderer currentMeshState;
	public float health = 100, fireInterval = 3, fireDamage = 10;

	void OnEnable() { MouseLook.PlayerFire += onPlayerFire; }
	void OnDisable() { MouseLook.PlayerFire -= onPlayerFire; }

	// once the player has fired, a living soldier fires back every few seconds
	void onPlayerFire()
	{
		MouseLook.PlayerFire -= onPlayerFire;
		if (isSoldier && !isCivilian) StartCoroutine(fireBack());
	}

	IEnumerator fireBack()
	{
		PlayerScript player = FindObjectOfType<PlayerScript>();
		while (health > 0)
		{
			yield return new WaitForSeconds(fireInterval);
			if (health > 0) player.takeDamage(fireDamage);
		}
	}

	// true when the hit kills
	public bool setDamage(float damage, Vector3 from, bool isSticky)
	{
		if (health <= 0) return false;
		health -= damage;
		if (health > 0) return false;
		if (isCivilian)
		{
			FindObjectOfType<HudScript>().SetFailReasonText("You killed a civilian. Mission failed.");
			FindObjectOfType<PlayerScript>().setHealth(0);
		}
		else
		{
			LMC.g_enemyUnitsRemaining--;
			Constants.LevelKP++;
			PreferenceManager.setKillShots(PreferenceManager.getKillShots() + 1);
			if (OnEnemyKilled != null) OnEnemyKilled();
		}
		// the last soldier falls in the kill shot
		if (LMC.g_enemyUnitsRemaining > 0 || !isSoldier || isCivilian) playDeathAnimation();
		return true;
	}

	public void playDeathAnimation()
	{
		GetComponent<ModelAnimatorScript>().playAnim(ANIMATIONSTATES.Infantry.Death);
		GetComponent<NavMeshAgent>().enabled = false;
		if (!isCivilian && LMC.g_enemyUnitsRemaining == 0) FindObjectOfType<HudScript>().lvlComplete();
	}
}
