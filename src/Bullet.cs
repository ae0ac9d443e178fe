using UnityEngine;

public class Bullet : MonoBehaviour
{
	public Explosion explosionPrefab;
}
