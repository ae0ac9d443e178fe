using UnityEngine;

// spawns the chosen mission's enemies at the level's spawn points before the scripts start
public class EnemySpawnManager : MonoBehaviour
{
	public LevelPositionData positionData;

	void Awake()
	{
		LMC.currentLevelData = LevelDataLoader.Instance.getLevelData(Constants.CURRENT_EPISODE, Constants.Selected_Level - 1);
		SADLevelManager manager = new SADLevelManager(LMC.currentLevelData);
		Transform points = positionData.SoldierSpawnPointParent.transform;
		int spawned = 0;
		for (int id = manager.generateSADEnemyId(); id != 404; id = manager.generateSADEnemyId())
		{
			Transform point = points.GetChild(spawned++ % points.childCount);
			Instantiate(manager.getEnemyData(id).prefab, point.position, point.rotation);
		}
		FindObjectOfType<Sniper3DEnemyHandler>().totalEnemies = LMC.g_enemyUnitsRemaining = LMC.calculateKp(LMC.currentLevelData);
		Constants.LevelKP = 0;
	}
}
