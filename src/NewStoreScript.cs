using System;
using UnityEngine;

// the in-game store: its play button closes it and goes back to the mission
public class NewStoreScript : MonoBehaviour
{
	public static event Action OnStorePlayPressed;

	void OnPlayPressed()
	{
		gameObject.SetActive(false);
		if (OnStorePlayPressed != null) OnStorePlayPressed();
	}
}
