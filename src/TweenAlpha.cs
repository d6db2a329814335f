/*
 * Fades a CanvasGroup's alpha along an animation curve over a duration, repeated according to
 * loopTime through Period objects from Runtime. DoTween adds the CanvasGroup if it is missing and
 * restarts the tween, and disabling the component cancels it.
 */
using UnityEngine;
using UnityEngine.Events;

public class TweenAlpha : MonoBehaviour {
    public AnimationCurve curve;
    public float duration;
    public int loopTime;
    public bool playOnEnable;

    private Period period;
    private CanvasGroup canvasGroup;

    public void DoTween(UnityAction OnEnd = null)
    {
        if (period != null)
            period.Cancel();

        if (canvasGroup == null)
        {
            canvasGroup = gameObject.GetComponent<CanvasGroup>();
            if (canvasGroup == null)
            {
                canvasGroup = gameObject.AddComponent<CanvasGroup>();
            }
        }
        Play(loopTime, OnEnd);
    }

    public void SetLoopTime(int loopTime)
    {
        this.loopTime = loopTime;
    }

    void Play(int restTimes, UnityAction OnEnd = null)
    {
        UnityAction<float> OnUpdate = delegate (float pt) {
            canvasGroup.alpha = curve.Evaluate(pt);
        };

        // OnEnd runs after every finished pass, not only the last. Traced counts: loopTime 3 plays
        // three passes, and 1 or 0 plays one. A value of -1 steps to -2, -3 and so on without ever
        // meeting 0, so it repeats until cancelled.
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
    }
}
