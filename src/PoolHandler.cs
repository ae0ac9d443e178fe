using UnityEngine;

// the level's effects: shells, muzzle fire, blood splats, electric sparks
public class PoolHandler : MonoBehaviour
{
	public static PoolHandler Instance;
	public GameObject bulletExplode, bulletHit, shell, splat, electricEffect;
	public GameObject[] fireEffects;

	void Awake() { Instance = this; }

	public void spawnShell(Vector3 position) { Destroy(Instantiate(shell, position, Quaternion.identity), 1f); }

	public void spawnFireEffect(Vector3 position, Vector3 rotation, int type)
	{
		Destroy(Instantiate(fireEffects[type], position, Quaternion.Euler(rotation.x, rotation.y, rotation.z)), 1f);
	}

	public void showSplat(Vector3 position)
	{
		BloodSplatScript splatEffect = CreateSplat(position);
		splatEffect.gameObject.SetActive(true);
		splatEffect.playSplat();
	}

	// inactive until the caller places and shows it
	public GameObject CreateElectricEffect(Vector3 position) { return Create(electricEffect, position); }
	public BloodSplatScript CreateSplat(Vector3 position) { return Create(splat, position).GetComponent<BloodSplatScript>(); }

	GameObject Create(GameObject prefab, Vector3 position)
	{
		GameObject effect = Instantiate(prefab, position, Quaternion.identity) as GameObject;
		effect.SetActive(false);
		return effect;
	}
}
