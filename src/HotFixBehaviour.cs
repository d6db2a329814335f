/*
 * Drives startup. It initializes Addressables, checks for catalog updates and applies them, then
 * downloads the content each updated catalog lists while showing progress in UpdateText and
 * loadingImg. After that it starts the Lua environment and instantiates the login prefab. Launcher
 * is the sole entry point and starts StartCheck at most once; StartCheck releases its handles and
 * then chains into LoadingLoginUI. UpdateText and loadingImg must be assigned in the Inspector
 * before Launcher runs.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;
using System;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;

public class HotFixBehaviour : MonoBehaviour
{
    public Text UpdateText;
    public Image loadingImg;
    public CanvasGroup Gropu;

    private int curDownLoaded;
    private int curDownLoadCount;

    private bool AsyncToOpenLoginUI;
    private bool UpdateOver;

    private bool ShowLoadingView;
    private AsyncOperationHandle curAsyncOperationHandle;


    private void ShowInfo(string info) {
        UpdateText.text = info;
    }

    private bool Launched = false;

    public void Launcher()
    {
        // Guards against a second call starting a parallel update coroutine.
        if (Launched)
        {
            return;
        }
        Launched = true;
        StartCoroutine(StartCheck());

    }


    IEnumerator StartCheck() {

        //1.初始化Addressable。
        var handle = Addressables.InitializeAsync();
        // Each yield waits for the operation to finish before the next step reads its Result.
        yield return handle;

        //2 . 检查更新
        var checkHandle = Addressables.CheckForCatalogUpdates(false);
        // Passing false keeps checkHandle alive so its Result can be read below; it is released
        // near the end of this method.
        yield return checkHandle;


        //批量下载相关
        if (checkHandle.Result.Count > 0)
        {
            Debug.Log("有更新的CataLog");

            var updateHandle = Addressables.UpdateCatalogs(checkHandle.Result, false);
            yield return updateHandle;

            //此处Catalog更新完毕，其中包含本次更新的资源信息。
            var catalogList = updateHandle.Result;
            foreach (var updateCatalog in catalogList)
            {
                List<object> keys = new List<object>();
                // All keys of the updated catalog are gathered, so the size query and the download
                // both cover everything that catalog lists.
                keys.AddRange(updateCatalog.Keys);
                //获取下载大小
                var sizeHandle = Addressables.GetDownloadSizeAsync(keys);
                yield return sizeHandle;

                // Converts bytes to whole kilobytes: 2560 bytes gives 2.5, which floors to 2.
                float totalDownloadSize = Mathf.Floor(sizeHandle.Result / 1024f);
                Addressables.Release(sizeHandle);
                Debug.Log($"Download Size : {totalDownloadSize}");

                if (totalDownloadSize > 0)
                {
                    var downloadHandle = Addressables.DownloadDependenciesAsync(keys, Addressables.MergeMode.Union);
                    while (!downloadHandle.IsDone)
                    {
                        // Progress is estimated from the completion fraction; at 0.5 of a 2 KB
                        // total this shows 1K/2 K.
                        float downloadedKb = Mathf.Floor(downloadHandle.PercentComplete * totalDownloadSize);
                        ShowInfo(String.Format("正在下载资源 : {0}K/{1} K. ", downloadedKb, totalDownloadSize));
                        loadingImg.fillAmount = downloadHandle.PercentComplete;
                        // Yielding once per frame lets the UI redraw between progress updates.
                        yield return null;

                    }
                    Debug.Log("下载完成!");

                    //此句重要。释放Handle
                    Addressables.Release(downloadHandle);
                }
            }

            //释放内存
            Addressables.Release(updateHandle);

        }
        else
        {
            Debug.Log("没有要更新的内容");
        }

        //释放内存
        Addressables.Release(checkHandle);

        // Waits one frame after releasing the handles before the login stage starts.
        yield return null;
        /*
            加载LoginUI
        */
        StartCoroutine(LoadingLoginUI());
    }

    /*  
        =================
            游戏支架启动
        =================
    */

    private IEnumerator LoadingLoginUI()
    {



        Debug.Log("======== Load ===============");

        AsyncOperationHandle<TextAsset> handle = Addressables.LoadAssetAsync<TextAsset>("Assets/LuaScripts/text.lua.txt");


        // The handler logs the loaded text and releases its own handle; nothing below waits for
        // this load.
        handle.Completed += (op) =>
        {
            Debug.Log("=======================");
            Debug.Log(op.Result.text);
            Addressables.Release(op);
        };


        yield return null;

        //初始化Lua环境
        XLuaManager.Instance.InitLuaEnv();

        yield return null;

        // The Lua environment is created above, before this prefab is instantiated, because
        // Lua-bound components such as LuaWindow fetch it from XLuaManager in their Awake.
        var instantiateHandle = Addressables.InstantiateAsync("Assets/Arts/UIPrefab/Login.prefab", transform.parent);
        //加载倒这里先等一下，防止倒计时卡着。

        while (!instantiateHandle.IsDone)
        {
            ShowInfo("正在加载资源");
            loadingImg.fillAmount = instantiateHandle.PercentComplete;
            yield return null;

        }
        // Result is read only after IsDone; the loaded login object is then shown and the progress
        // text hidden.
        instantiateHandle.Result.SetActive(true);
        UpdateText.gameObject.SetActive(false);
    }

}
