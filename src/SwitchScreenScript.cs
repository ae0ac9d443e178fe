using UnityEngine;

// the loading scene's script: it loads the scene that Target names
public class SwitchScreenScript : MonoBehaviour
{
	public static string Target = "Menu";

	void Start()
	{
		Application.LoadLevel(Target);
	}
}
