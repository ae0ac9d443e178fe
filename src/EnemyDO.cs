using UnityEngine;

// one enemy type of a mission: the prefab the spawn manager instantiates
[System.Serializable]
public class EnemyDO
{
	public GameObject prefab;
}
