/*
 * Initializes each child mission button with the player's XP. On selection it copies the chosen
 * mission's details into Constants, loads its level data and asks MainMenu to start play.
 */
using UnityEngine;

public class LevelButtonsInitializer : MonoBehaviour {

	int selectedLevel;
	public TextMesh message;
	public TextMesh reward;

	public tk2dUIScrollableArea scroll;
	public Transform content;

	ScaleAnimation anim;

	// Use this for initialization
	void Start () 
	{
		selectedLevel = PreferenceManager.getLevelNumber();
		int xp = Constants.getPlayerXp();

		// Every child must carry a LevelButtonController; otherwise GetComponent returns null and
		// init fails.
		for (int i = 0, childCount = transform.childCount; i < childCount; i++) {

			transform.GetChild(i).GetComponent<LevelButtonController>().init(xp,this);
		}
	}

	public void LevelSelected(LevelButtonController info)
	{
		selectedLevel = int.Parse(info.gameObject.name);
		message.text = info.message;
		reward.text = info.reward + "";

		Constants.CashReward = info.reward;
		Constants.Level_Message = info.message;
		Constants.Level_XP = info.xp;
		
		Constants.Selected_Level = selectedLevel;
		Constants.CurrentLevelRequiresSniper = info.isSniperLevel;

		LevelData _level = LevelDataLoader.Instance.getLevelData(Constants.CURRENT_EPISODE,(selectedLevel-1));
		LMC.currentLevelData = _level;
		
		// The mission tag is appended, so each selection adds to the existing flow string.
		Constants.EventFlowString2 = Constants.EventFlowString2 + ":Mission" + selectedLevel;
		SingeltonBase<GAManager>.Instance.LogDesignEvent(Constants.EventFlowString2);

		FindObjectOfType<MainMenu>().SendMessage("OnPlayButtonPressed");
	}

	public void setScrollPos(LevelButtonController info)
	{
		Vector3 pos1 = content.position;
		Vector3 pos2 = info.transform.position;
		pos1.y = 0; pos1.z = 0;
		pos2.y = 0; pos2.z = 0;

		// Only the x offset remains, and Distance is never negative. A 3-unit gap over a content
		// length of 12 gives a scroll value of 0.25.
		float changeInScroll = Vector3.Distance(pos1,pos2); 
		scroll.Value = changeInScroll/scroll.ContentLength;
	}
}
