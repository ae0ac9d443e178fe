using UnityEngine;

public class BloodSplatScript : MonoBehaviour
{
	public void playSplat()
	{
		transform.localScale = Vector3.zero;
		LeanTween.scale(gameObject, Vector3.one, 0.2f);
		Destroy(gameObject, 1f);
	}
}
