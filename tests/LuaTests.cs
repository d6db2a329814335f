/*
 * Runs Lua scripts in the game's XLua environment and checks the C#–Lua boundary: the global
 * script's lifecycle hooks, hashing and byte helpers, Lua-scripted components, and calls from Lua
 * into C# classes. The constructor writes script files into a fresh content folder and subscribes
 * to the log. The scripts report everything through Debug.Log, so each test asserts on the logged
 * lines. StartLua must run before any script is used; ClearLuaEnv tears the environment down, and
 * StartLua can build it again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Loxodon.Framework.Views.Variables;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using XLua;
using Xunit;

public class LuaTests : IDisposable
{
    /// <summary>
    /// Holds every log message with its type, in arrival order.
    /// </summary>
    readonly List<(string text, LogType type)> log = new List<(string, LogType)>();
    readonly string content = TestEnv.NewFolder();

    public LuaTests()
    {
        TestEnv.Fresh(content);
        // The threaded log event is static, so Dispose removes this handler; otherwise later test
        // instances would receive this one's messages.
        Application.logMessageReceivedThreaded += OnLog;
        // The manager calls _OnUpdate every frame and calls the focus, pause and exit hooks;
        // setting the Lua global failNext makes the next update raise an error.
        TestEnv.Write(content, "Assets/LuaScripts/global/Global.lua.txt", @"
local log = CS.UnityEngine.Debug.Log
local helper = require('mods.helper')
local G = {}
function G._OnUpdate(manager)
    if failNext then error('boom') end
    log('update ' .. helper.name .. ' ' .. tostring(manager == target))
end
function G._OnApplicationFocus(focus) log('focus ' .. tostring(focus)) end
function G._OnApplicationPause(paused) log('pause ' .. tostring(paused)) end
function G._OnApplicationExit(exit) log('exit ' .. tostring(exit)) end
return G");
        // Loaded by require('mods.helper'), where the dotted name maps to a folder path.
        TestEnv.Write(content, "Assets/LuaScripts/mods/helper.lua.txt", "return { name = 'helper' }");
    }

    public void Dispose() => Application.logMessageReceivedThreaded -= OnLog;
    void OnLog(string condition, string stackTrace, LogType type) => log.Add((condition, type));
    List<string> Lines => log.Select(l => l.text).ToList();

    static LuaEnv StartLua()
    {
        // InitLuaEnv builds the environment and runs the global script, and GetLuaEnv returns that
        // environment.
        XLuaManager.Instance.InitLuaEnv();
        return XLuaManager.Instance.GetLuaEnv();
    }

    [Fact]
    public void LuaEnvironmentRunsGlobalRequiresThroughTheLoaderAndGetsTheHooks()
    {
        var env = StartLua();
        TestEnv.Frames(1);
        // The custom loader logs each module it serves.
        Assert.Contains("CustomLoader:mods.helper", Lines);
        Assert.Contains("update helper true", Lines);
        EngineHost.SendFocus(false);
        EngineHost.SendPause(true);
        EngineHost.Quit();
        Assert.Equal(new[] { "focus false", "pause true", "exit true" }, Lines.Where(l => l.StartsWith("focus") || l.StartsWith("pause") || l.StartsWith("exit")));

        env.Global.Set("failNext", true);
        TestEnv.Frames(1);
        // A Lua error in the update hook is logged as an error prefixed "LuaEnv.Tick Error:" and
        // is not thrown, and updates carry on the next frame.
        Assert.Contains(log, l => l.type == LogType.Error && l.text.StartsWith("LuaEnv.Tick Error:") && l.text.Contains("boom"));
        env.Global.Set("failNext", false);
        log.Clear();
        TestEnv.Frames(1);
        Assert.Equal(new[] { "update helper true" }, Lines);

        // After clearing, neither the update hook nor the focus hook logs anything.
        XLuaManager.Instance.ClearLuaEnv();
        log.Clear();
        TestEnv.Frames(1);
        EngineHost.SendFocus(true);
        Assert.Empty(log);

        // The environment can be started again after clearing.
        StartLua();
        TestEnv.Frames(1);
        Assert.Contains("update helper true", Lines);
    }

    [Fact]
    public void LuaUtilitiesGiveTheRightBytes()
    {
        // Md532 returns upper-case hex and AesEncrypt returns Base64; both are compared with fixed
        // strings, and empty input to AesEncrypt gives null.
        Assert.Equal("900150983CD24FB0D6963F7D28E17F72", XLuaManager.Md532("abc"));
        Assert.Equal("gWm+1O9JqIdFWcWyANqt5w==", XLuaManager.AesEncrypt("hello world", "0123456789abcdef"));
        Assert.Null(XLuaManager.AesEncrypt("", "0123456789abcdef"));
        // 'a' is one UTF-8 byte and 'é' is two.
        Assert.Equal(new byte[] { 0x61, 0xC3, 0xA9 }, XLuaManager.Instance.GetUTF8Bytes("aé"));

        var texture = new Texture2D(8, 8);
        for (int x = 0; x < 8; x++)
            for (int y = 0; y < 8; y++)
                texture.SetPixel(x, y, new Color(1, 0, 0));
        var red = XLuaManager.Instance.GetTexture2DJPG(texture);
        // The output begins and ends with the JPEG start and end markers.
        Assert.Equal(new byte[] { 0xFF, 0xD8 }, red.Take(2));
        Assert.Equal(new byte[] { 0xFF, 0xD9 }, red.Skip(red.Length - 2));
        texture.SetPixel(3, 3, new Color(0, 0, 1));
        // Changing one pixel changes the encoded bytes, so the encoder reads the current pixels.
        Assert.NotEqual(red, XLuaManager.Instance.GetTexture2DJPG(texture));
    }

    /// <summary>
    /// One table of hooks serves both scripted component types; each hook logs its name, and awake
    /// also logs the injected W._Mono_speed.
    /// </summary>
    const string WindowScript = @"
local W = {}
local log = CS.UnityEngine.Debug.Log
function W.awake(self) log('awake ' .. self.name .. ' ' .. tostring(W._Mono_speed)) end
function W.enable(self) log('enable') end
function W.start(self) log('start') end
function W.update(self) log('update') end
function W.disable(self) log('disable') end
function W.destroy(self) log('destroy') end
function W.dissmiss(self) log('dissmiss') end
function W.pointerDown(self, e) log('down ' .. e.position.x) end
function W.pointerUp(self, e) log('up ' .. e.position.y) end
function W.drag(self, e) log('drag') end
return W";

    [Fact]
    public void ScriptedComponentsRunTheirHooksWithTheComponent()
    {
        StartLua();
        log.Clear();
        var go = new GameObject("Panel");
        go.SetActive(false);
        var window = go.AddComponent<LuaWindow>();
        window.script = new TextAsset(WindowScript);
        // The name " speed " is trimmed and injected into the script table as _Mono_speed; the
        // blank name injects nothing the script reads.
        window.variables.Variables.Add(new Variable(" speed ", 3));
        window.variables.Variables.Add(new Variable("  ", 4));
        go.SetActive(true);
        TestEnv.Frames(1);
        go.SetActive(false);
        go.SetActive(true);
        window.Dismiss();
        TestEnv.Frames(1);
        // Dismiss calls the dissmiss hook; the object then updates once more and is disabled and
        // destroyed at the end of that frame.
        Assert.Equal(new[] { "awake Panel 3", "enable", "start", "update", "disable", "enable", "dissmiss", "update", "disable", "destroy" },
            Lines.Where(l => !l.StartsWith("update helper")));
        Assert.True(go.IsNull());

        var inputObject = new GameObject("Input");
        inputObject.SetActive(false);
        var input = inputObject.AddComponent<LuaInputBehaviour>();
        input.script = new TextAsset(WindowScript);
        inputObject.SetActive(true);
        // With no variables set, _Mono_speed is nil.
        Assert.Contains("awake Input nil", Lines);
        input.OnPointerDown(new PointerEventData { position = new Vector2(4, 5) });
        input.OnDrag(new PointerEventData());
        input.OnPointerUp(new PointerEventData { position = new Vector2(4, 5) });
        // Lua formats the numbers as floats, hence "4.0" and "5.0".
        Assert.Equal(new[] { "down 4.0", "drag", "up 5.0" }, Lines.Where(l => l.StartsWith("down") || l == "drag" || l.StartsWith("up ")));

        var failing = new GameObject("Failing");
        failing.SetActive(false);
        // A script that returns a number instead of a table makes activation log an exception.
        failing.AddComponent<LuaWindow>().script = new TextAsset("return 1");
        log.Clear();
        failing.SetActive(true);
        Assert.Contains(log, l => l.type == LogType.Exception);

        var cycle = new GameObject("Cycle").AddComponent<LuaBindingCycle>();
        XLuaManager.Instance.GetLuaEnv().Global.Set("cycle", cycle);
        // A Lua function assigned to OnRemove runs when the component's object is destroyed.
        XLuaManager.Instance.GetLuaEnv().DoString("cycle.OnRemove = function() CS.UnityEngine.Debug.Log('removed') end");
        UnityEngine.Object.Destroy(cycle.gameObject);
        TestEnv.Frames(1);
        Assert.Contains("removed", Lines);
    }

    [Fact]
    public void LuaCallsCSharpThroughTheBindingsAndByReflection()
    {
        TestEnv.Write(content, "Assets/a.txt", "asset text");
        var env = StartLua();
        var csv = new CSVData();
        // The getters read only the third row of field names, so the label and type rows are left
        // blank.
        csv.Init(new List<List<string>> { new List<string> { "" }, new List<string> { "" }, new List<string> { "id", "pos" }, new List<string> { "4", "2,3" } });
        env.Global.Set("row", csv.GetRow(4));
        var item = new GameObject("item").AddComponent<ScrollMoveItem>();
        var idText = new GameObject("id").AddComponent<Text>();
        item.Mono.Variables.Add(new Variable("id", idText));
        env.Global.Set("item", item);
        var rotate = new GameObject("spin").AddComponent<Rotate>();
        env.Global.Set("rotate", rotate);
        // The ad SDK is started and given a frame before Lua calls into it.
        AdManager.InitSDK();
        TestEnv.Frames(1);

        env.DoString(@"
local log = CS.UnityEngine.Debug.Log
CS.AdManager.SetAdEvent(function(id) log('ad event ' .. id) end)
log('has reward ' .. tostring(CS.AdManager.HasReward()))
local id = CS.AdManager.ShowRewardAd(function(i) log('rewarded ' .. i) end, 'lua')
log('reward id ' .. id)
CS.AnalyticsUtil.AnyThinkADK('from lua', 'v')
CS.AddressablesLoader.LoadAsset('Assets/a.txt', function(asset) log('loaded ' .. asset.text) end)
CS.Runtime.Instance:SetTimeOut(function() log('timeout') end, 0.125, 2)
log('row ' .. row:GetInt('id') .. ' ' .. row:GetVector2('pos').y)
rotate.Speed = 2.5
log('speed ' .. rotate.Speed)
item:ItemUpdate(7)
log('mono ' .. tostring(item.Mono ~= nil))
local cb = CS.RewardCallback()
cb.loading = true
log('loading ' .. tostring(cb.loading))
log(CS.AnyThinkAds.Api.ATNativeAdLoadingExtra.kATNativeAdSizeUsesPixelFlagKey)
log('md5 ' .. CS.XLuaManager.Md532('abc'))
CS.WechatSDK.Instance:Auth(function(code) log('code ' .. code) end)
local ok, err = pcall(CS.AdManager.ShowRewardAd, 1, 2, 3)
log('bad wrap ' .. tostring(ok) .. ' ' .. tostring(err))
ok, err = pcall(CS.XLuaManager.Md532)
log('bad reflection ' .. tostring(ok))
ok, err = pcall(CS.AdManager.ShowRewardAd, 'x')
log('again ' .. tostring(ok) .. ' ' .. tostring(CS.AdManager.HasReward()))
");
        // Simulates the auth reply, so the callback passed to Auth in the script receives the
        // code.
        new GameObject("WechatSDKCall").AddComponent<WechatSDKCall>().AuthCallback("c0de");
        TestEnv.Frames(2);
        var lines = Lines;
        Assert.Contains("has reward true", lines);
        // The reward id is read back from the log so the reward callback can be checked against
        // it.
        var id = int.Parse(lines.Single(l => l.StartsWith("reward id ")).Substring(10));
        Assert.Contains("ad event 1", lines);
        Assert.Contains("ad event 2", lines);
        Assert.Contains("rewarded " + id, lines);
        // The analytics call from Lua records its event and value in the test's event list.
        Assert.Contains(("from lua", "v"), Umeng.Analytics.events);
        Assert.Contains("loaded asset text", lines);
        // The Lua timeout of 0.125 s with a count of 2 has fired both times within two frames, and
        // one more frame adds none.
        Assert.Equal(2, lines.Count(l => l == "timeout"));
        TestEnv.Frames(1);
        Assert.Equal(2, Lines.Count(l => l == "timeout"));
        Assert.Contains("row 4 3.0", lines);
        Assert.Equal(2.5f, rotate.Speed);
        Assert.Contains("speed 2.5", lines);
        Assert.Equal("7", idText.text);
        Assert.Contains("mono true", lines);
        Assert.Contains("loading true", lines);
        Assert.Contains("kATNativeAdSizeUsesPixelFlagKey", lines);
        Assert.Contains("md5 900150983CD24FB0D6963F7D28E17F72", lines);
        Assert.Contains("code c0de", lines);
        // Wrong arguments to a bound method raise a Lua error with this message, which pcall
        // catches.
        Assert.Contains("bad wrap false invalid arguments to AdManager.ShowRewardAd!", lines);
        Assert.Contains("bad reflection false", lines);
        // HasReward was true before the successful ShowRewardAd and is false by now, and the call
        // with only a string argument fails.
        Assert.Contains("again false false", lines);
    }
}
