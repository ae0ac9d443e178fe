using UnityEngine;

public class Sniper3DLevelWindow : MonoBehaviour
{
	public enum LevelType { Survival }
}
