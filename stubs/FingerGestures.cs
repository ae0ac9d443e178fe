// Stand-in for the FingerGestures plug-in: the host moves a finger (Drag); the camera's recognizers raise their events
// in their Update, a finger down first, then the drag's delta once a frame.
using System;
using UnityEngine;

public class FingerGestures
{
    public enum SwipeDirection { Right, Left, Up, Down }
}

public class DragGesture
{
    public Vector2 DeltaMove { get; internal set; }
}

public class FingerDownEvent { }

public class DragRecognizer : MonoBehaviour
{
    public event Action<DragGesture> OnGesture;
    Vector2 delta;
    int frames;
    bool fingerDown;

    public void Drag(Vector2 deltaMove, int forFrames) { delta = deltaMove; frames = forFrames; fingerDown = true; }

    void Update()
    {
        if (frames <= 0) return;
        FingerDownDetector detector = GetComponent<FingerDownDetector>();
        if (fingerDown && detector && detector.OnFingerDown != null) detector.OnFingerDown(new FingerDownEvent());
        fingerDown = false;
        frames--;
        if (OnGesture != null) OnGesture(new DragGesture { DeltaMove = delta });
    }
}

public class FingerDownDetector : MonoBehaviour
{
    public Action<FingerDownEvent> OnFingerDown;
}
