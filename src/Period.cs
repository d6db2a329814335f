/*
 * Timer that reports progress from 0 to 1 over a duration; Runtime calls DoUpdate once per frame
 * until it returns true.
 */
using UnityEngine.Events;

using UnityEngine;


public class Period : ITimeOut
{
	//循环回调，每次都执行动画，或者循环
	private UnityAction<float> periodCallback;
	//周期结束回调
	private UnityAction<bool> endCallback;
	//时间
	private float time;
	//记录时间
	private float st;
	//循环次数
	private int num;
	//是否已经取消Period
	private bool isCancel;
	public Period(UnityAction<float> inPeriodCallback, UnityAction<bool> inEndCallback, float inTime)
	{
		periodCallback = inPeriodCallback;
		endCallback = inEndCallback;
		time = inTime;
		st = 0;
	}
	public bool DoUpdate(float dt)
	{
		if (isCancel)
		{
			endCallback.Invoke(true);
			return true;
		}
		//开始task
		st += dt;
		// With time 2 and dt 0.5, progress goes 0.25, 0.5, 0.75, then 1, followed by the end
		// callback with false; a time of 0 or less ends on the first update.
		if (st < time)
		{
			periodCallback(st / time);
			return false;
		}
		else
		{
			periodCallback(1);
			endCallback(false);
			return true;
		}
	}
	public void Cancel()
	{
		isCancel = true;
	}
}
