using UnityEngine;

// the light of a sticky bullet: it blows up where it sticks
public class StickyBulletLight : MonoBehaviour
{
	public void explode()
	{
		Destroy(Instantiate(PoolHandler.Instance.bulletExplode, transform.position, Quaternion.identity), 2f);
		gameObject.SetActive(false);
	}
}
