using System;
using System.IO;
using UnityEngine;

// The engine stand-in's scene, time and services are shared, so tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Test helper: an empty scene, fresh folders for the settings, and frames.</summary>
static class TestEnv
{
    public static readonly string Root = FindRoot();

    static string FindRoot()
    {
        var dir = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(dir, "Game.slnx")))
            dir = Path.GetDirectoryName(dir);
        return dir;
    }

    /// <summary>Empties the scene and points persistentDataPath at a new folder; content is the repo unless given.</summary>
    public static void Fresh(string content = null, string remote = null)
    {
        EngineHost.Reset();
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", NewFolder());
        Environment.SetEnvironmentVariable("CONTENT_PATH", content ?? Root);
        Environment.SetEnvironmentVariable("REMOTE_CONTENT_PATH", remote);
    }

    public static string NewFolder()
    {
        var dir = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    public static void Frames(int count, float dt = 0.125f)
    {
        for (int i = 0; i < count; i++)
            EngineHost.Frame(dt);
    }

    public static void Write(string folder, string address, string text)
    {
        var path = Path.Combine(folder, address);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
    }
}
