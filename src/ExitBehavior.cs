using System;
using UnityEngine;

public class ExitBehavior : MonoBehaviour
{
	public static event Action OnGameOver;
}
