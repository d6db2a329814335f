/*
 * Loads assets or instantiates prefabs through Addressables by address, then forwards each
 * non-null result to a callback when the operation completes. The handle is returned as well, so
 * the caller can track progress or release it.
 */
using System;
using UnityEngine;
using XLua;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.AddressableAssets;
using UnityEngine.Events;

[LuaCallCSharp(GenFlag.No)]
public class AddressablesLoader
{

    /*
        ------------------------------------
             Addressables 封装
        ------------------------------------
    */

    public static AsyncOperationHandle<UnityEngine.Object> LoadAsset(string path, UnityAction<UnityEngine.Object> callback)
    {
        return LoadAssetT<UnityEngine.Object>(path, callback);
    }


    public static AsyncOperationHandle<T> LoadAssetT<T>(string path, UnityAction<T> callback)
    {
        AsyncOperationHandle<T> handle = Addressables.LoadAssetAsync<T>(path);
        // The callback is skipped when the result is null, so a failed load never reaches it.
        handle.Completed += (op) =>
        {
            if (op.Result != null)
            {
                callback(op.Result);
            }
        };

        return handle;
    }

    public static AsyncOperationHandle<GameObject> InstantiateAsync(string path, Transform parent, UnityAction<GameObject> callback)
    {
        AsyncOperationHandle<GameObject> handle = Addressables.InstantiateAsync(path,parent);
        // Same completion rule as LoadAssetT: only a non-null instance, already parented under the
        // given transform, reaches the callback.
        handle.Completed += (op) =>
        {
            if (op.Result != null)
            {
                callback(op.Result);
            }
        };

        return handle;
    }

}
