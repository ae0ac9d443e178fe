// the level being played
public static class LMC
{
	public static LevelData currentLevelData;
	public static int g_enemyUnitsRemaining;

	// the kill points a mission asks for: one for each enemy it spawns that is not a civilian
	public static int calculateKp(LevelData level)
	{
		int kp = 0;
		for (int i = 0; i < level.enemyCount.Length; i++)
			if (!level.enemyData[i].prefab.GetComponent<EnemyScript>().isCivilian)
				kp += level.enemyCount[i];
		return kp;
	}
}
