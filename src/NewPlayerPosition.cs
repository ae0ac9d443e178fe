using UnityEngine;

public class NewPlayerPosition : MonoBehaviour
{
	public static bool isBeginPressed;
}
