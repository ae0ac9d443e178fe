// Stand-in for the LeanTween and iTween plug-ins: they move, scale and rotate an object over the given time, eased,
// on scaled time or, where estimated time is asked, on real time, then call onComplete.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType { linear, easeOutSine, easeInOutCubic, easeInBack, easeSpring }

public class LTDescr
{
    internal GameObject target;
    internal Func<Vector3> get;
    internal Action<Vector3> set;
    internal Func<Vector3, Vector3> end;
    internal Vector3 from, to;
    internal float time, passed, delay;
    internal bool angles, started;
    internal LeanTweenType ease;
    internal Action onComplete;
    public bool useEstimatedTime;

    public LTDescr setOnComplete(Action onComplete) { this.onComplete = onComplete; return this; }
    public LTDescr setEase(LeanTweenType ease) { this.ease = ease; return this; }
    public LTDescr setUseEstimatedTime(bool useEstimatedTime) { this.useEstimatedTime = useEstimatedTime; return this; }
    public LTDescr setDelay(float delay) { this.delay = delay; return this; }

    internal bool Step()
    {
        float dt = useEstimatedTime ? Time.unscaledDeltaTime : Time.deltaTime;
        if (delay > 0) { delay -= dt; return false; }
        if (!started) { started = true; from = get(); to = end(from); }
        passed += dt;
        float t = time > 0 ? Mathf.Clamp01(passed / time) : 1, e = Ease(t);
        set(angles ? new Vector3(Mathf.LerpAngle(from.x, to.x, e), Mathf.LerpAngle(from.y, to.y, e), Mathf.LerpAngle(from.z, to.z, e)) : from + (to - from) * e);
        return t >= 1;
    }

    float Ease(float t)
    {
        switch (ease)
        {
            case LeanTweenType.easeOutSine: return Mathf.Sin(t * Mathf.PI / 2);
            case LeanTweenType.easeInOutCubic: return t < 0.5f ? 4 * t * t * t : 1 - (float)Math.Pow(2 - 2 * t, 3) / 2;
            case LeanTweenType.easeInBack: return 2.70158f * t * t * t - 1.70158f * t * t;
            case LeanTweenType.easeSpring: return (Mathf.Sin(t * Mathf.PI * (0.2f + 2.5f * t * t * t)) * (float)Math.Pow(1 - t, 2.2f) + t) * (1 + 1.2f * (1 - t));
            default: return t;
        }
    }
}

public class LeanTween : MonoBehaviour
{
    static readonly List<LTDescr> tweens = new List<LTDescr>();
    static LeanTween driver;

    public static LTDescr moveLocalY(GameObject g, float to, float time) { return Add(g, time, () => g.transform.localPosition, v => g.transform.localPosition = v, v => new Vector3(v.x, to, v.z)); }
    public static LTDescr moveLocalZ(GameObject g, float to, float time) { return Add(g, time, () => g.transform.localPosition, v => g.transform.localPosition = v, v => new Vector3(v.x, v.y, to)); }
    public static LTDescr moveLocal(GameObject g, Vector3 to, float time) { return Add(g, time, () => g.transform.localPosition, v => g.transform.localPosition = v, v => to); }
    public static LTDescr move(GameObject g, Vector3 to, float time) { return Add(g, time, () => g.transform.position, v => g.transform.position = v, v => to); }
    public static LTDescr scale(GameObject g, Vector3 to, float time) { return Add(g, time, () => g.transform.localScale, v => g.transform.localScale = v, v => to); }
    public static LTDescr rotate(GameObject g, Vector3 to, float time) { return Add(g, time, () => g.transform.eulerAngles, v => g.transform.eulerAngles = v, v => to, true); }
    public static LTDescr rotateLocal(GameObject g, Vector3 to, float time) { return Add(g, time, () => g.transform.localEulerAngles, v => g.transform.localEulerAngles = v, v => to, true); }

    public static void cancel(GameObject g) { tweens.RemoveAll(d => d.target == g); }

    static LTDescr Add(GameObject g, float time, Func<Vector3> get, Action<Vector3> set, Func<Vector3, Vector3> end, bool angles = false)
    {
        if (!driver)
        {
            GameObject host = new GameObject("~LeanTween");
            DontDestroyOnLoad(host);
            driver = host.AddComponent<LeanTween>();
        }
        LTDescr d = new LTDescr { target = g, time = time, get = get, set = set, end = end, angles = angles };
        tweens.Add(d);
        return d;
    }

    void Update()
    {
        foreach (LTDescr d in tweens.ToArray())
        {
            if (!tweens.Contains(d)) continue;
            if (!d.target) { tweens.Remove(d); continue; }
            if (!d.Step()) continue;
            tweens.Remove(d);
            if (d.onComplete != null) d.onComplete();
        }
    }
}

public static class iTween
{
    public static void ScaleFrom(GameObject target, Vector3 amount, float time)
    {
        Vector3 scale = target.transform.localScale;
        target.transform.localScale = amount;
        LeanTween.scale(target, scale, time);
    }
}
