// Stand-in for Unity's Addressables (part of the engine, not served by any registry), working on files.
// Settings (environment variables): CONTENT_PATH, the folder that addresses such as
// "Assets/LuaScripts/text.lua.txt" resolve under (default: the current folder); REMOTE_CONTENT_PATH, the
// remote content for updates (default: ServerData under the content folder). Each catalog there is a
// text file named catalog*.txt listing addresses, one a line, whose files sit at the same addresses
// under the remote folder. Downloaded catalogs and files go into a cache under
// Application.persistentDataPath; loading prefers the cached copy. Prefabs are engine scenes and are not
// written: a ".prefab" address gives a blank, inactive placeholder GameObject named after the file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.AddressableAssets.ResourceLocators;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace UnityEngine.AddressableAssets
{
    public static class Addressables
    {
        public enum MergeMode { None, Union }

        /// <summary>Bytes copied into the cache per frame while downloading.</summary>
        const int BytesPerFrame = 1024;

        static string ContentPath => Environment.GetEnvironmentVariable("CONTENT_PATH") ?? Directory.GetCurrentDirectory();
        static string RemotePath => Environment.GetEnvironmentVariable("REMOTE_CONTENT_PATH") ?? Path.Combine(ContentPath, "ServerData");
        static string CachePath => Path.Combine(Application.persistentDataPath, "AddressablesCache");
        static string CatalogCache(string id) => Path.Combine(CachePath, "_catalogs", id);

        static byte[] Read(string path) => File.Exists(path) ? File.ReadAllBytes(path) : null;

        static bool IsCached(string address, byte[] remote) => Read(Path.Combine(CachePath, address)) is byte[] c && c.SequenceEqual(remote);

        static byte[] Remote(object key) => Read(Path.Combine(RemotePath, key.ToString()));

        static AsyncOperationHandle<T> Run<T>(Func<T> result)
        {
            var handle = new AsyncOperationHandle<T>();
            handle.step = () =>
            {
                handle.Result = result();
                return true;
            };
            handle.Start();
            return handle;
        }

        public static AsyncOperationHandle<bool> InitializeAsync() => Run(() => true);

        public static AsyncOperationHandle<List<string>> CheckForCatalogUpdates(bool autoReleaseHandle = true) => Run(() =>
            !Directory.Exists(RemotePath) ? new List<string>() : Directory.GetFiles(RemotePath, "catalog*.txt")
                .Select(Path.GetFileName)
                .Where(id => File.ReadAllText(Path.Combine(RemotePath, id)) != (Read(CatalogCache(id)) is byte[] b ? System.Text.Encoding.UTF8.GetString(b) : null))
                .OrderBy(id => id).ToList());

        public static AsyncOperationHandle<List<ResourceLocator>> UpdateCatalogs(IEnumerable<string> catalogs, bool autoReleaseHandle = true) => Run(() =>
            catalogs.Select(id =>
            {
                var text = File.ReadAllText(Path.Combine(RemotePath, id));
                Directory.CreateDirectory(Path.GetDirectoryName(CatalogCache(id)));
                File.WriteAllText(CatalogCache(id), text);
                return new ResourceLocator(text.Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0));
            }).ToList());

        static List<(string address, byte[] data)> Missing(IEnumerable keys) =>
            keys.Cast<object>().Select(k => (address: k.ToString(), data: Remote(k)))
                .Where(f => f.data != null && !IsCached(f.address, f.data)).ToList();

        public static AsyncOperationHandle<long> GetDownloadSizeAsync(IEnumerable keys) => Run(() => Missing(keys).Sum(f => (long)f.data.Length));

        /// <summary>Copies the changed remote files into the cache, BytesPerFrame a frame; PercentComplete counts bytes.</summary>
        public static AsyncOperationHandle DownloadDependenciesAsync(IEnumerable keys, MergeMode mode, bool autoReleaseHandle = false)
        {
            var handle = new AsyncOperationHandle<bool>();
            List<(string address, byte[] data)> files = null;
            long total = 0, done = 0;
            handle.step = () =>
            {
                if (files == null)
                {
                    files = Missing(keys);
                    total = files.Sum(f => (long)f.data.Length);
                }
                long before = done;
                done = Math.Min(total, done + BytesPerFrame);
                long end = 0;
                foreach (var f in files)
                {
                    end += f.data.Length;
                    if (end > before && end <= done)
                    {
                        var path = Path.Combine(CachePath, f.address);
                        Directory.CreateDirectory(Path.GetDirectoryName(path));
                        File.WriteAllBytes(path, f.data);
                    }
                }
                handle.PercentComplete = total == 0 ? 1 : (float)done / total;
                handle.Result = done == total;
                return done == total;
            };
            handle.Start();
            return handle;
        }

        public static AsyncOperationHandle<T> LoadAssetAsync<T>(object key)
        {
            var handle = new AsyncOperationHandle<T>();
            handle.step = () =>
            {
                handle.Result = Load(key.ToString()) is T asset ? asset : default;
                return true;
            };
            handle.Start();
            return handle;
        }

        static Object Load(string address)
        {
            if (address.EndsWith(".prefab"))
                return Placeholder(Path.GetFileNameWithoutExtension(address));
            var data = Read(Path.Combine(CachePath, address)) ?? Read(Path.Combine(ContentPath, address));
            return data == null ? null : new TextAsset(data) { name = Path.GetFileNameWithoutExtension(address) };
        }

        static GameObject Placeholder(string name)
        {
            var go = new GameObject(name);
            go.SetActive(false);
            return go;
        }

        /// <summary>Creates the prefab's placeholder under the parent on a later frame.</summary>
        public static AsyncOperationHandle<GameObject> InstantiateAsync(object key, Transform parent = null)
        {
            var load = LoadAssetAsync<GameObject>(key);
            var handle = new AsyncOperationHandle<GameObject>();
            handle.step = () =>
            {
                if (!load.IsDone)
                    return false;
                handle.Result = load.Result == null ? null : Object.Instantiate(load.Result, parent);
                return true;
            };
            handle.Start();
            return handle;
        }

        public static void Release(AsyncOperationHandle handle) => handle.released = true;
    }
}

namespace UnityEngine.AddressableAssets.ResourceLocators
{
    public class ResourceLocator
    {
        public IEnumerable<object> Keys { get; }

        public ResourceLocator(IEnumerable<string> keys)
        {
            Keys = keys.Cast<object>().ToList();
        }
    }
}

namespace UnityEngine.ResourceManagement.AsyncOperations
{
    public enum AsyncOperationStatus { None, Succeeded, Failed }

    /// <summary>An operation that advances one step a frame; a coroutine can yield it to wait until it is done.</summary>
    public class AsyncOperationHandle : IEnumerator
    {
        internal Func<bool> step;
        internal bool released;
        public bool IsDone { get; private set; }
        public float PercentComplete { get; internal set; }

        /// <summary>False once the handle has been released.</summary>
        public bool IsValid() => !released;

        internal void Start() => EngineHost.NextFrame(Advance);

        void Advance()
        {
            if (IsDone)
                return;
            if (step())
                Finish();
            else
                EngineHost.NextFrame(Advance);
        }

        internal virtual void Finish()
        {
            IsDone = true;
            PercentComplete = 1;
        }

        internal void Complete()
        {
            while (!IsDone)
                if (step())
                    Finish();
        }

        bool IEnumerator.MoveNext() => !IsDone;
        object IEnumerator.Current => null;
        void IEnumerator.Reset() { }
    }

    public class AsyncOperationHandle<T> : AsyncOperationHandle
    {
        Action<AsyncOperationHandle<T>> completed;
        public T Result { get; internal set; }
        public AsyncOperationStatus Status => !IsDone ? AsyncOperationStatus.None : Result == null ? AsyncOperationStatus.Failed : AsyncOperationStatus.Succeeded;

        /// <summary>Runs when the operation ends, or at once when it has already ended.</summary>
        public event Action<AsyncOperationHandle<T>> Completed
        {
            add { if (IsDone) value(this); else completed += value; }
            remove { completed -= value; }
        }

        internal override void Finish()
        {
            base.Finish();
            completed?.Invoke(this);
        }

        public T WaitForCompletion()
        {
            Complete();
            return Result;
        }
    }
}
