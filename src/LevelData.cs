// a mission: how many enemies of each type it spawns
[System.Serializable]
public class LevelData
{
	public int[] enemyCount;
	public EnemyDO[] enemyData;
}
