/*
 * Exercises the game's MonoBehaviour components in the test host: timers on the shared Runtime,
 * tweens, rotation and delayed idle animation, swipe input, the recycling scroll list, file
 * logging and singleton lifetime. Each test builds GameObjects directly, drives time with
 * TestEnv.Frames and reads back the state the components wrote. The asserted numbers fit a fixed
 * step of 0.125 seconds per frame, so a duration of 0.25 spans two frames and 0.5 spans four.
 * Singletons such as Runtime.Instance are shared, so every test begins from TestEnv.Fresh.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Loxodon.Framework.Views.Variables;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class ComponentTests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so the host is reset before each one and no
    /// timer, singleton or GameObject carries over between tests.
    /// </summary>
    public ComponentTests() => TestEnv.Fresh();

    [Fact]
    public void RuntimeTimersFireCountTickPeriodNextTickAndCancel()
    {
        var runtime = Runtime.Instance;
        int timeouts = 0, ticks = 0, nextTicks = 0, cancelled = 0;
        var progress = new List<float>();
        var ends = new List<bool>();
        // Two firings 0.25 s apart: none after frame one (0.125 s), the first at frame two and the
        // second at frame four.
        runtime.SetTimeOut(() => timeouts++, 0.25f, 2);
        runtime.Tick(() => ticks++);
        // The 0.5 s period advances 0.125 / 0.5 = 0.25 per frame, so four reports reach 1.
        runtime.Period(progress.Add, ends.Add, 0.5f);
        runtime.NextTick(() => nextTicks++);
        var stopped = runtime.SetTimeOut(() => cancelled++, 0.25f);
        // DelayCall hands back a delegate, and the asserts below show nothing runs until it is
        // invoked; after that the call adds 10 exactly once.
        var delayed = runtime.DelayCall(() => cancelled += 10, 0.125f);

        TestEnv.Frames(1);
        Assert.Equal(new[] { 0, 1, 0 }, new[] { timeouts, ticks, nextTicks });
        // Cancelled at 0.125 s, before its 0.25 s deadline, so cancelled stays 0.
        stopped.Cancel();
        TestEnv.Frames(5);
        Assert.Equal(2, timeouts);
        Assert.Equal(6, ticks);
        Assert.Equal(1, nextTicks);
        Assert.Equal(0, cancelled);
        Assert.Equal(new[] { 0.25f, 0.5f, 0.75f, 1f }, progress);
        // The end callback gets false when the period runs to its end; the cancel below makes it
        // report true.
        Assert.Equal(new[] { false }, ends);

        var period = runtime.Period(progress.Add, ends.Add, 1);
        TestEnv.Frames(1);
        period.Cancel();
        TestEnv.Frames(2);
        Assert.Equal(new[] { false, true }, ends);
        // Invoking the delegate starts the 0.125 s delay, which the next two frames cover.
        delayed();
        TestEnv.Frames(2);
        Assert.Equal(10, cancelled);
    }

    [Fact]
    public void TweensFollowTheCurveLoopCallOnEndAndStopOnDisable()
    {
        var go = new GameObject("tween");
        // The alpha tween drives a CanvasGroup on the same object, which the test reads back
        // without adding it itself.
        var alpha = go.AddComponent<TweenAlpha>();
        alpha.curve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 1));
        alpha.duration = 0.5f;
        alpha.loopTime = 2;
        int alphaEnds = 0;
        alpha.DoTween(() => alphaEnds++);
        var group = go.GetComponent<CanvasGroup>();
        var seen = new List<float>();
        for (int i = 0; i < 10; i++)
        {
            TestEnv.Frames(1);
            seen.Add(group.alpha);
        }
        // A duration of 0.5 s at 0.125 s per frame gives four samples per loop; after two loops
        // the value stays at the curve end of 1, and the end callback runs once per loop.
        Assert.Equal(new[] { 0.25f, 0.5f, 0.75f, 1f, 0.25f, 0.5f, 0.75f, 1f, 1f, 1f }, seen);
        Assert.Equal(2, alphaEnds);

        var scale = go.AddComponent<TweenScale>();
        scale.curve = new AnimationCurve(new Keyframe(0, 1), new Keyframe(1, 2));
        scale.duration = 0.25f;
        // loopTime -1 keeps looping; each 0.25 s loop spans two frames, so five frames finish two
        // loops and stop halfway into the third.
        scale.loopTime = -1;
        scale.SetOriginalScale(2);
        int scaleEnds = 0;
        scale.DoTween(() => scaleEnds++);
        TestEnv.Frames(5);
        Assert.Equal(2, scaleEnds);
        // Halfway through, the curve gives 1.5; times the original scale of 2, that gives 3.
        Assert.Equal(3, go.transform.localScale.x);
        // Disabling stops the tween and resets x to 1 at once; the four later frames change
        // neither the scale nor the loop count.
        go.SetActive(false);
        Assert.Equal(1, go.transform.localScale.x);
        TestEnv.Frames(4);
        Assert.Equal(2, scaleEnds);
        Assert.Equal(1, go.transform.localScale.x);
    }

    [Fact]
    public void TweenPlaysOnEnableWhenAskedAndOnceForLoopTimeZero()
    {
        var go = new GameObject("tween");
        go.SetActive(false);
        var alpha = go.AddComponent<TweenAlpha>();
        alpha.curve = new AnimationCurve(new Keyframe(0, 1), new Keyframe(1, 0));
        alpha.duration = 0.25f;
        alpha.playOnEnable = true;
        // A Runtime placed in the scene is found by the tween's OnEnable before its own Awake runs.
        var runtime = new GameObject("runtime");
        runtime.transform.parent = go.transform;
        var placed = runtime.AddComponent<Runtime>();
        go.SetActive(true);
        // With loopTime left at its default, the tween plays once, so after five frames alpha
        // rests on the curve end of 0.
        TestEnv.Frames(5);
        Assert.Equal(0, go.GetComponent<CanvasGroup>().alpha);
        Assert.Same(placed, Runtime.Instance);
    }

    [Fact]
    public void RotateTurnsSpeedDegreesAFrameAndIdleAnimationPlaysAtRandomDelays()
    {
        var spinner = new GameObject("spin").AddComponent<Rotate>();
        spinner.Speed = 3;
        TestEnv.Frames(4);
        // Speed is degrees per frame, not per second: 3 × 4 frames = 12.
        Assert.Equal(12, spinner.transform.localRotation.eulerAngles.z);

        var flower = new GameObject("flower");
        flower.SetActive(false);
        var animation = flower.AddComponent<Animation>();
        var idle = flower.AddComponent<DeleyPlayAnimation>();
        idle.StartTime = new Vector2(1, 2);
        idle.DeleyTime = new Vector2(3, 4);
        // The start delay is drawn from 1–2 s and the repeat delay from 3–4 s; the clip played is
        // the object name plus "_idle".
        flower.SetActive(true);
        TestEnv.Frames(7);
        // Seven frames are 0.875 s, before the earliest possible start of 1 s.
        Assert.Empty(animation.played);
        TestEnv.Frames(9);
        // Sixteen frames reach 2 s, the latest possible start, so exactly one play has happened.
        Assert.Equal(new[] { "flower_idle" }, animation.played);
        TestEnv.Frames(32);
        // At 48 frames (6 s), the second play has happened, since it is due 3–4 s after a first at
        // 1–2 s; a third, due at 7 s or later, has not.
        Assert.Equal(2, animation.played.Count);
    }

    [Fact]
    public void InputControllerTurnsSwipesIntoTheirEvents()
    {
        Screen.width = 1000;
        var input = new GameObject("input").AddComponent<InputController>();
        var fired = new List<string>();
        input.eventUp.AddListener(() => fired.Add("up"));
        input.eventDown.AddListener(() => fired.Add("down"));
        input.eventLeft.AddListener(() => fired.Add("left"));
        input.eventRight.AddListener(() => fired.Add("right"));
        TestEnv.Frames(1);

        // The pointer events carry no data, because the controller reads positions from
        // Input.mousePosition; the helper moves the mouse before each call: down at the centre, a
        // drag halfway, a drag to the end, a repeated drag at the same point, then up.
        void Swipe(float dx, float dy)
        {
            Input.mousePosition = new Vector3(500, 500);
            input.OnPointerDown(new PointerEventData());
            Input.mousePosition = new Vector3(500 + dx / 2, 500 + dy / 2);
            input.OnDrag(new PointerEventData());
            Input.mousePosition = new Vector3(500 + dx, 500 + dy);
            input.OnDrag(new PointerEventData());
            input.OnDrag(new PointerEventData());
            input.OnPointerUp(new PointerEventData());
        }
        Swipe(0, 80);
        Swipe(10, -60);
        Swipe(-90, 20);
        Swipe(70, 0);
        // The diagonal 30-by-30 swipe fires nothing, so exactly the four earlier events are
        // recorded, in call order.
        Swipe(30, 30);
        Assert.Equal(new[] { "up", "down", "left", "right" }, fired);
    }

    [Fact]
    public void ScrollListFitsTheViewportAndRecyclesItemsAsTheContentMoves()
    {
        var prefab = new GameObject("item");
        // An item height of 90 plus spacing of 10 gives a row stride of 100.
        prefab.AddComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
        var item = prefab.AddComponent<ScrollMoveItem>();
        foreach (var key in new[] { "text", "id" })
        {
            var child = new GameObject(key);
            child.transform.parent = prefab.transform;
            item.Mono.Variables.Add(new Variable(key, child.AddComponent<Text>()));
        }
        var view = new GameObject("view");
        view.AddComponent<RectTransform>().sizeDelta = new Vector2(300, 450);
        var scrollRect = view.AddComponent<ScrollRect>();
        var grid = new GameObject("grid").AddComponent<RectTransform>();
        grid.transform.parent = view.transform;

        var listObject = new GameObject("list");
        listObject.SetActive(false);
        var list = listObject.AddComponent<ScrollMovePro>();
        list.P_Prefab = prefab;
        list.P_ScrollRect = scrollRect;
        list.P_GridRect = grid;
        list.P_Spacing = new Vector2(0, 10);
        listObject.SetActive(true);

        // The list deactivates the prefab it clones.
        Assert.False(prefab.activeSelf);
        // The grid holds 100 rows at the stride of 100.
        Assert.Equal(100 * 100, grid.sizeDelta.y);
        var items = Enumerable.Range(0, grid.childCount).Select(i => grid.GetChild(i).GetComponent<ScrollMoveItem>()).ToList();
        string Id(ScrollMoveItem i) => i.Mono.Get<Text>("id").text;
        Assert.Equal(9, items.Count);
        Assert.Equal(Enumerable.Range(0, 9).Select(i => i.ToString()), items.Select(Id));
        Assert.Equal(Enumerable.Range(0, 9).Select(i => i.ToString()), items.Select(i => i.Mono.Get<Text>("text").text));
        // Items are placed by their centres: index 2 sits at -(2 × 100 + 50) = -250.
        Assert.Equal(-250, items[2].transform.localPosition.y);

        var updates = new List<string>();
        // The list logs "Update :" with each index it rebinds, and the log is captured to count
        // those rebinds.
        Application.LogCallback onLog = (condition, stackTrace, type) => updates.Add(condition);
        Application.logMessageReceivedThreaded += onLog;
        grid.anchoredPosition = new Vector2(0, 250);
        scrollRect.onValueChanged.Invoke(grid.anchoredPosition);
        // A second notification at the same position must not rebind again, so only one log line
        // is expected.
        scrollRect.onValueChanged.Invoke(grid.anchoredPosition);
        Application.logMessageReceivedThreaded -= onLog;
        Assert.Equal(new[] { "Update :9" }, updates);
        Assert.Equal("9", Id(items[0]));
        Assert.Equal("9", items[0].name);
        // Scrolling by 250 moves only the first item, to index 9 at -(9 × 100 + 50) = -950, and
        // renames it to match.
        Assert.Equal(-950, items[0].transform.localPosition.y);

        grid.anchoredPosition = new Vector2(0, 0);
        scrollRect.onValueChanged.Invoke(grid.anchoredPosition);
        Assert.Equal("0", Id(items[0]));
        Assert.Equal(-50, items[0].transform.localPosition.y);
        // Scrolling back restores index 0 at -50, and a repeat notification leaves it there.
        scrollRect.onValueChanged.Invoke(grid.anchoredPosition);
        Assert.Equal("0", Id(items[0]));
    }

    [Fact]
    public void OutLogToFileWritesEachLogLine()
    {
        OutLogToFile.Create();
        // Create is called twice in a row, and a single object named outLog is then looked up.
        OutLogToFile.Create();
        TestEnv.Frames(1);
        Debug.Log("first line");
        Debug.LogError("second line");
        var logObject = GameObject.Find("outLog");
        Object.Destroy(logObject);
        // The file is read only after the logger is destroyed and a frame has passed; each entry
        // is the log type, a colon, CRLF, then "condition: " and the message.
        TestEnv.Frames(1);
        var text = File.ReadAllText(Path.Combine(Application.persistentDataPath, "common", "outLog", "outLog.txt"));
        Assert.Contains("Log: \r\ncondition: first line", text);
        Assert.Contains("Error: \r\ncondition: second line", text);
        // IsNull treats a destroyed Unity object as null even though the C# reference remains.
        Assert.True(logObject.IsNull());
        Assert.False(logObject.IsNotNull());
        // After destruction, Create builds a new logger object.
        OutLogToFile.Create();
        Assert.NotNull(GameObject.Find("outLog"));
    }

    [Fact]
    public void MonoSingletonFindsOrCreatesUnderBootDestroysASecondCopyAndRecreates()
    {
        // An instance already in the scene is taken as the singleton, and no new one is created.
        var existing = new GameObject("scene").AddComponent<XLuaManager>();
        Assert.Same(existing, XLuaManager.Instance);

        EngineHost.Reset();
        // After the host reset no instance exists, so the getter creates one under a parent named
        // Boot.
        var created = WechatSDK.Instance;
        Assert.Equal("Boot", created.transform.parent.name);
        var copy = new GameObject("copy").AddComponent<WechatSDK>();
        // A second component of the same type is destroyed by the next frame, and the first stays
        // the instance.
        TestEnv.Frames(1);
        Assert.True(copy.IsNull());
        Assert.Same(created, WechatSDK.Instance);

        created.DestroySelf();
        TestEnv.Frames(1);
        // Once the old instance is gone, the getter creates a new one.
        var again = WechatSDK.Instance;
        Assert.True(created.IsNull());
        Assert.True(again.IsNotNull());
    }
}
