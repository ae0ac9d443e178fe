using UnityEngine;

// the hints of a first play: each Force* shows its hint and hides the others
public class Sniper3DGameplayTutorialManager : MonoBehaviour
{
	public Transform StickyButton, StickyHighlight, FireHighlight, Elimination;
	public GameObject DragHint, ZoomButtonHint, ZoomScopeHint, SlowMoHint;
	public bool TutorialIsSlowMoPressed;

	void Awake() { DisableAll(); }

	public void ForceDrag() { Show(DragHint); }
	public void ForceZoomButton() { Show(ZoomButtonHint); }
	public void ForceZoomScope() { Show(ZoomScopeHint); }
	public void ForceFireButton() { Show(FireHighlight.gameObject); }
	public void ForceElimination() { Show(Elimination.gameObject); }
	public void slowMo() { SlowMoHint.SetActive(true); }

	public void ForceStickyButton()
	{
		Show(StickyHighlight.gameObject);
		StickyButton.gameObject.SetActive(true);
	}

	public void DisableAll()
	{
		foreach (GameObject hint in new[] { DragHint, ZoomButtonHint, ZoomScopeHint, SlowMoHint, StickyHighlight.gameObject, FireHighlight.gameObject, Elimination.gameObject })
			hint.SetActive(false);
	}

	void Show(GameObject hint)
	{
		DisableAll();
		hint.SetActive(true);
	}
}
