using System;
using UnityEngine;

public class FiringRangeDummy : MonoBehaviour
{
	public static event Action OnDummyHit;

	// a hit on the dummy's head or base counts toward the level's KP
	public void OnHit(string part)
	{
		Constants.LevelKP++;
		if (OnDummyHit != null) OnDummyHit();
	}
}
