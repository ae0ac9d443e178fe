using UnityEngine;

// the scope's zoom slider: its rotation between lowZRot and topZRot sets the zoom level
public class ScopeZoomScript : MonoBehaviour
{
	public float rotTol = 1, lowZRot = 0, topZRot = 90;

	public void UpdateZoomLevel()
	{
		FindObjectOfType<MouseLook>().zoomLevel = Mathf.Clamp01((transform.localEulerAngles.z - lowZRot) / (topZRot - lowZRot));
	}
}
