/*
 * Sets up one mission button from its level data and the player's XP. It shows progress toward
 * mastery or the unlock condition, and passes presses to LevelButtonsInitializer.
 */
using UnityEngine;

public class LevelButtonController : MonoBehaviour {

	
	public enum MissionType {StandAndDeliever,AtoB}

	public int episode = 1;
	public MissionType type = MissionType.StandAndDeliever;
	public int xp = 0;
	public int unlockXP = 1;
	public int kp;
	public string message = "Kill 2 Dragons.";
	public int reward = 10;
	public bool isSniperLevel = true;

	public GameObject currentState;
	public GameObject lockedState;

	private LevelButtonsInitializer initHandler;

	public TextMesh[] missionNoTxt;
	public TextMesh[] KPCount;

	public Transform bar;

	public void init(int currentXP,LevelButtonsInitializer initalizer)
	{
		initHandler = initalizer;
		// The object's name must be a numeric mission number. It is turned into a zero-based level
		// index, so a button named 3 reads index 2.
		LevelData _level = LevelDataLoader.Instance.getLevelData(episode,System.Convert.ToInt32(gameObject.name)-1);
		xp = kp = LMC.calculateKp(_level);

		if(unlockXP <= currentXP)
		{
			currentState.SetActive(true); lockedState.SetActive(false);
			if(type == MissionType.StandAndDeliever){
				currentState.GetComponent<tk2dSprite>().SetSprite("level-type_01");
			}else
			{
				currentState.GetComponent<tk2dSprite>().SetSprite("level-type_02");
			}

			// Mastery needs three times the level's KP beyond the unlock XP. With unlockXP 1, kp
			// 10 and currentXP 16, mastery is 31 and the percentage is (16-1)/(31-1), shown as 50%
			// with the bar scaled to 0.5. At or above mastery, the text and bar keep their scene
			// values.
			int mastery = unlockXP + xp * 3;
			if( currentXP < mastery)
			{
				float precent = ((float)currentXP -(float)unlockXP)/((float)mastery - (float)unlockXP);
				currentState.transform.FindChild("MasteryPercecntage").GetComponent<TextMesh>().text =
						((int)(precent*100)) + "% Mastered";

				bar.localScale = new Vector3(precent,1,1);
			}
		}else
		{
			currentState.SetActive(false); lockedState.SetActive(true);
			lockedState.transform.FindChild("UnlockConditionText").GetComponent<TextMesh>().text = "Master Mission "+(int.Parse(gameObject.name)-1) + "\n     To Unlock";

		}

		for (int i = 0; i < missionNoTxt.Length; i++) {
			missionNoTxt[i].text = "Mission " + gameObject.name;
			KPCount[i].text = kp+"";
		}
	}
	

	void OnSerialHuntPressed()
	{
		initHandler.LevelSelected(this);
	}
}
