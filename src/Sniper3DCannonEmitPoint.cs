using UnityEngine;

// a gun's muzzle: the kill shot's bullet leaves from the selected gun's
public class Sniper3DCannonEmitPoint : MonoBehaviour
{
	public void SetCannonEmitPoint()
	{
		GameObject.FindGameObjectWithTag("CannonEmitPoint").transform.position = transform.position;
	}
}
