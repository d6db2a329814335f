/*
 * Per-frame driver singleton: each Update runs the queued next-tick actions, flips the tick
 * buffer, then advances every ITimeOut and drops those whose DoUpdate returns true.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;


public class Runtime : MonoSingleton<Runtime>
{
    private int curtick = 0;
    private List<List<UnityAction>> nextTickList = new List<List<UnityAction>>(){
        new List<UnityAction>(), new List<UnityAction>()
    };

    private List<ITimeOut> timeOutList = new List<ITimeOut>();
    private List<ITimeOut> addTimeOutList = new List<ITimeOut>();

    protected override void Awake()
    {
        base.Awake();
        m_Instance = this;
        DontDestroyOnLoad(gameObject);
    }
    //驱动器：每帧回调 主要是用在timeout倒计时上
    public void Update()
    {
        //curtick初始值为0 1 0 1 
        if (nextTickList[curtick].Count > 0)
        {
            foreach (var action in nextTickList[curtick])
            {
                action();
            }
            nextTickList[curtick].Clear();
        }

        // Actions queued while a buffer runs go to the other buffer, so the list being enumerated
        // never changes. A call made inside a queued action runs on the next Update. A call made
        // after this Update in a frame lands in the buffer just cleared and waits two Updates.
        curtick = (curtick + 1) %2;

        var dt = Time.deltaTime;

        // Timers created during the loop below, including those made from their own callbacks,
        // wait here until the next Update.
        foreach (var item in addTimeOutList)
        {
            this.timeOutList.Add( item);
        }
        addTimeOutList.Clear();
        if (timeOutList.Count > 0)
        {
            // Walking backwards lets RemoveAt drop finished timers without skipping the next one.
            for (int i = this.timeOutList.Count - 1; i >= 0; i--)
            {
                if (timeOutList[i].DoUpdate(dt))
                {
                    timeOutList.RemoveAt(i);
                }
            }
        }
    }

    ///计划下次tick回调， 但会在update后，render前运行
    public void NextTick(UnityAction action)
    {
        this.nextTickList[(curtick + 1) % 2].Add(action);
    }

    //设置定时器
    public TimeOut SetTimeOut(UnityAction action, float time, int num = 1)
    {
        TimeOut t = new TimeOut(action, time, num);
        addTimeOutList.Add(t);
        return t;
    }
    
    public Period Period(UnityAction<float> pcb, UnityAction<bool> ecb, float time)
    {
        Period p = new Period(pcb, ecb, time);
        //新添加的timeout，待下次update同步
        addTimeOutList.Add(p);
        return p;
    }

    //回调延迟
    public UnityAction DelayCall(UnityAction action, float time)
    {
        return delegate(){
            SetTimeOut(action, time);
        };
    }

    //每帧回调
    public TimeOut Tick(UnityAction action)
    {
        // A time of -1 and a count of -1 make the timer fire every frame, and its count never
        // reaches zero.
        TimeOut t = new TimeOut(action, -1, -1);
        addTimeOutList.Add(t);
        return t;
    }
}
