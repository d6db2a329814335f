/*
 * Scales the object uniformly by an animation curve times originalScale over a duration, repeated
 * according to loopTime through Runtime Period objects. Pass counting and the per-pass OnEnd work
 * as in TweenAlpha.
 */
using UnityEngine;
using UnityEngine.Events;

public class TweenScale : MonoBehaviour {
    public AnimationCurve curve;
    public float duration;
    public int loopTime;
    public bool playOnEnable;

    private Period period;
    private float originalScale = 1;

    public void DoTween(UnityAction OnEnd = null)
    {
        // Cancelling first keeps a restarted tween from running alongside the old one.
        if (period != null)
            period.Cancel();

        Play(loopTime, OnEnd);
    }

    public void SetOriginalScale(float scale)
    {
        originalScale = scale;
    }

    public void SetLoopTime(int loopTime)
    {
        this.loopTime = loopTime;
    }

    void Play(int restTimes, UnityAction OnEnd = null)
    {
        UnityAction<float> OnUpdate = delegate (float pt) {
            // A curve value of 0.5 with originalScale 2 gives scale 1 on all axes.
            float v = curve.Evaluate(pt) * originalScale;
            transform.localScale = new Vector3(v, v, v);
        };

        UnityAction<bool> OnComplete = delegate (bool isCancel) {
            if (!isCancel && OnEnd != null)
                OnEnd();
            //动画重复次数在-1情况下为无限次
            restTimes--;
            if (!isCancel && restTimes != 0 && restTimes != -1)
                Play(restTimes, OnEnd);
        };
        period = Runtime.Instance.Period(OnUpdate, OnComplete, duration);

    }

    public void OnEnable()
    {
        if (playOnEnable)
            DoTween();
    }

    public void OnDisable()
    {
        if (period != null)
            period.Cancel();
        // Resets to unit scale, not to originalScale.
        transform.localScale = new Vector3(1, 1, 1);
    }

}
