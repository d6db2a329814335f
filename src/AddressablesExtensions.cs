/*
 * Static pass-throughs to Addressables let Lua code query the download size for a set of keys,
 * download their dependencies and release the resulting handles.
 */
using UnityEngine;
using XLua;
using System.Collections.Generic;
using System.Collections;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.AddressableAssets;

[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class AddressablesExtensions
{
    public static AsyncOperationHandle<long> AddressablesGetDownloadSizeAsync(System.Collections.IEnumerable keys)
    {
        return Addressables.GetDownloadSizeAsync(keys); 
    }

    /// <summary>
    /// With autoReleaseHandle left false, the caller owns the returned handle and must pass it to
    /// AddressablesRelease when done.
    /// </summary>
    public  static AsyncOperationHandle AddressablesDownloadDependenciesAsync(System.Collections.IEnumerable keys, Addressables.MergeMode mode,bool autoReleaseHandle = false)
    {
        return Addressables.DownloadDependenciesAsync(keys, mode, autoReleaseHandle);
    }

    public static void AddressablesRelease(AsyncOperationHandle handle)
    {
        Addressables.Release(handle);
    }
}
