// Stand-in for the CameraFade plug-in: Fade covers the screen and uncovers it again over fadeTime.
using UnityEngine;

public class CameraFade : MonoBehaviour
{
    public float fadeTime = 1, alpha;

    public void Fade() { alpha = 1; }
    void Update() { alpha = Mathf.Clamp01(alpha - Time.deltaTime / fadeTime); }
    public override string ToString() { return "alpha " + alpha.ToString("F2"); }
}
