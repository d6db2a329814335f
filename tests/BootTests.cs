/*
 * Boots the game from a scene built in code and checks the content update end to end. Files listed
 * in a remote catalog are downloaded into the Addressables cache, with progress shown in the label
 * and fill image. The Lua scripts then run from that cache, and the Login prefab appears under the
 * canvas. Other tests drive AddressablesLoader and AddressablesExtensions directly. Log messages
 * are collected through a handler that the constructor adds and Dispose removes, and xUnit calls
 * both for each test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.UI;
using Xunit;

public class BootTests : IDisposable
{
    readonly List<string> log = new List<string>();

    public BootTests() => Application.logMessageReceivedThreaded += OnLog;
    public void Dispose() => Application.logMessageReceivedThreaded -= OnLog;
    void OnLog(string condition, string stackTrace, LogType type) => log.Add(condition);

    static string Cache(string address) => Path.Combine(Application.persistentDataPath, "AddressablesCache", address);

    /// <summary>Builds the boot scene as the example does, launches and runs frames until Login is active.</summary>
    static (List<string> labels, List<float> fills, GameObject canvas) Boot()
    {
        EngineHost.Reset();
        var canvas = new GameObject("Canvas");
        var boot = new GameObject("HotFix");
        boot.transform.parent = canvas.transform;
        var hotFix = boot.AddComponent<HotFixBehaviour>();
        hotFix.UpdateText = new GameObject("UpdateText").AddComponent<Text>();
        hotFix.loadingImg = new GameObject("loadingImg").AddComponent<Image>();
        hotFix.Launcher();
        hotFix.Launcher();
        var labels = new List<string>();
        var fills = new List<float>();
        // Records the label text and fill amount after every frame, for at most 300 frames; by the
        // time Login exists, the UpdateText object must be hidden.
        for (int i = 0; i < 300 && GameObject.Find("Login(Clone)") == null; i++)
        {
            TestEnv.Frames(1);
            labels.Add(hotFix.UpdateText.text);
            fills.Add(hotFix.loadingImg.fillAmount);
        }
        Assert.False(hotFix.UpdateText.gameObject.activeSelf);
        return (labels, fills, canvas);
    }

    [Fact]
    public void BootDownloadsChangedContentWithProgressThenStartsLuaAndShowsLogin()
    {
        var remote = TestEnv.NewFolder();
        TestEnv.Fresh(remote: remote);
        var global = File.ReadAllText(Path.Combine(TestEnv.Root, "Assets/LuaScripts/global/Global.lua.txt"))
            .Replace("return Global", "CS.UnityEngine.Debug.Log(\"updated global\")\n-- " + new string('x', 3000) + "\nreturn Global");
        TestEnv.Write(remote, "Assets/LuaScripts/global/Global.lua.txt", global);
        TestEnv.Write(remote, "Assets/LuaScripts/config.json", "{\"version\": 2}");
        TestEnv.Write(remote, "catalog_main.txt", "Assets/LuaScripts/global/Global.lua.txt\nAssets/LuaScripts/config.json\n");

        var (labels, fills, canvas) = Boot();

        // Expected total in K is both files floored to whole kilobytes: the 14 characters of the
        // config text plus global. For example, a global of 3500 characters gives (3500 + 14) /
        // 1024 = 3.43, so 3.
        var total = (int)Math.Floor((global.Length + 14) / 1024f);
        var shown = labels.Select(l => Regex.Match(l, @"^正在下载资源 : (\d+)K/(\d+) K\. $")).Where(m => m.Success).ToList();
        Assert.True(shown.Count >= 2);
        Assert.All(shown, m => Assert.Equal(total.ToString(), m.Groups[2].Value));
        var downloaded = shown.Select(m => int.Parse(m.Groups[1].Value)).ToList();
        // Downloaded amounts never go down and must grow between the first and last label shown;
        // the fill amount on download frames never decreases either.
        Assert.Equal(downloaded.OrderBy(x => x), downloaded);
        Assert.True(downloaded.Last() > downloaded.First());
        var downloadFills = labels.Zip(fills).Where(p => p.First.StartsWith("正在下载资源")).Select(p => p.Second).ToList();
        Assert.Equal(downloadFills.OrderBy(f => f), downloadFills);
        Assert.Equal(global, File.ReadAllText(Cache("Assets/LuaScripts/global/Global.lua.txt")));
        Assert.Contains("updated global", log);
        Assert.Contains(log, l => l.StartsWith("-- text.lua.txt"));
        var login = GameObject.Find("Login(Clone)");
        Assert.Same(canvas.transform, login.transform.parent);

        string name = "global.Global";
        // CustomLoader maps the module name global.Global to the cached global/Global.lua.txt and
        // returns its UTF-8 bytes; LoadJson returns the cached config text.
        Assert.Equal(global, System.Text.Encoding.UTF8.GetString(XLuaManager.CustomLoader(ref name)));
        string json = "config.json";
        Assert.Equal("{\"version\": 2}", XLuaManager.LoadJson(ref json));

        log.Clear();
        (labels, _, _) = Boot();
        Assert.Contains("没有要更新的内容", log);
        Assert.DoesNotContain(labels, l => l.StartsWith("正在下载资源"));
        Assert.Contains("updated global", log);
    }

    [Fact]
    public void BootWithNoRemoteFolderRunsTheShippedScripts()
    {
        // The remote folder does not exist, so the boot reports nothing to update and runs the
        // shipped scripts without logging an exception.
        TestEnv.Fresh(remote: Path.Combine(TestEnv.NewFolder(), "missing"));
        Boot();
        Assert.Contains("没有要更新的内容", log);
        Assert.Contains("[ATSDK]Developer onRewardedVideoAdLoaded------", log);
        Assert.DoesNotContain(log, l => l.Contains("Exception"));
        Assert.NotNull(GameObject.Find("Login(Clone)"));
    }

    [Fact]
    public void LoaderCallsBackWithAssetsAndInstancesButNotForMissingAddresses()
    {
        var content = TestEnv.NewFolder();
        var remote = TestEnv.NewFolder();
        TestEnv.Fresh(content, remote);
        TestEnv.Write(content, "Assets/a.txt", "hello");
        var parent = new GameObject("parent");
        var results = new List<object>();

        var handle = AddressablesLoader.LoadAsset("Assets/a.txt", results.Add);
        var missing = AddressablesLoader.LoadAsset("Assets/none.txt", results.Add);
        // Of these four requests only two call back within three frames: the text asset first,
        // then the Item instance under parent. The missing address and the attempt to instantiate
        // a text asset give no callback.
        AddressablesLoader.InstantiateAsync("Assets/Arts/UIPrefab/Item.prefab", parent.transform, results.Add);
        AddressablesLoader.InstantiateAsync("Assets/a.txt", parent.transform, results.Add);
        Assert.Empty(results);
        TestEnv.Frames(3);
        Assert.Equal(2, results.Count);
        Assert.Equal("hello", ((TextAsset)results[0]).text);
        Assert.Equal("hello", ((TextAsset)handle.Result).text);
        Assert.Null(missing.Result);
        Assert.Equal(UnityEngine.ResourceManagement.AsyncOperations.AsyncOperationStatus.Failed, missing.Status);
        var instance = (GameObject)results[1];
        Assert.Equal("Item(Clone)", instance.name);
        Assert.Same(parent.transform, instance.transform.parent);
    }

    [Fact]
    public void ExtensionsGiveTheDownloadSizeDownloadAndRelease()
    {
        var remote = TestEnv.NewFolder();
        TestEnv.Fresh(TestEnv.NewFolder(), remote);
        TestEnv.Write(remote, "Assets/one.txt", new string('1', 1500));
        TestEnv.Write(remote, "Assets/two.txt", new string('2', 700));
        var keys = new List<object> { "Assets/one.txt", "Assets/two.txt", "Assets/absent.txt" };

        var size = AddressablesExtensions.AddressablesGetDownloadSizeAsync(keys);
        TestEnv.Frames(1);
        // 1500 + 700 bytes; the absent address adds nothing.
        Assert.Equal(2200, size.Result);
        var download = AddressablesExtensions.AddressablesDownloadDependenciesAsync(keys, Addressables.MergeMode.Union);
        var progress = new List<float>();
        while (!download.IsDone)
        {
            TestEnv.Frames(1);
            progress.Add(download.PercentComplete);
        }
        // The progress values show 1024 bytes moving per frame: 1024/2200, then 2048/2200, then
        // complete.
        Assert.Equal(new[] { 1024 / 2200f, 2048 / 2200f, 1f }, progress);
        Assert.Equal(new string('2', 700), File.ReadAllText(Cache("Assets/two.txt")));
        AddressablesExtensions.AddressablesRelease(download);
        Assert.False(download.IsValid());

        TestEnv.Write(remote, "Assets/two.txt", "changed");
        size = AddressablesExtensions.AddressablesGetDownloadSizeAsync(keys);
        // Only two.txt differs from its cached copy, so the size is its new 7 bytes;
        // WaitForCompletion returns the result without stepping frames.
        Assert.Equal(7, size.WaitForCompletion());
    }
}
