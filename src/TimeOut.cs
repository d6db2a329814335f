/*
 * Countdown timer run by Runtime each frame, firing its action every time seconds until its count
 * reaches zero.
 */
using UnityEngine.Events;

using UnityEngine;


///负责今后定时器行为
///负责帧回调行为
public class TimeOut: ITimeOut
{
    private UnityAction action;
    private float time;         //定时器时长，如果时间未0，则会立即回调
    private float record_time;
    private int num;            //回调次数，如果为负，则每帧回调
    private bool isCancel;

    public TimeOut(UnityAction action, float t,  int n)
    {
        this.action = action; this.time = t;this.record_time = t;this.num = n;
    }

    //dt: 距上一帧已经过的差值
    //return true:当前行为已经结束。false:当前行为未结束。
    public bool DoUpdate(float dt)
    {
        //已经停止
        if (isCancel) {return true;}

        this.time -= dt;
        if(this.time <= 0)
        {
            // Adding the period back keeps the leftover time: with t 1 and dt 0.4 it fires at 1.2
            // s, then at 2.0 s, and it fires at most once per frame.
            this.time += this.record_time;
            return DoUnityAction();
        }
        return false;
    }

    private bool DoUnityAction()
    {
        //该类列表仅在runtime内部访问
        this.action();
        this.num --;
        // A count of 0 or below never reaches zero again, so the timer repeats forever.
        if(this.num == 0) {return true;}
        return false;
    }

    //停止runtime 某次定时
    public void Cancel()
    {
        this.isCancel = true;
    }
}
