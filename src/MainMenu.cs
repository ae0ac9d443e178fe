using UnityEngine;

public class MainMenu : MonoBehaviour
{
	// mission n is played in scene Level(n-1), through the loading scene
	void OnPlayButtonPressed()
	{
		SwitchScreenScript.Target = "Level" + (Constants.Selected_Level - 1);
		Application.LoadLevel("LoadingScene");
	}
}
