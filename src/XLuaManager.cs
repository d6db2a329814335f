/*
 * Owns the xLua environment and passes Unity lifecycle messages to Lua. InitLuaEnv must be called
 * explicitly: it registers an Addressables loader, runs the global.Global script in a sandbox
 * table and caches the functions that script returns. Update, focus, pause and quit messages then
 * go to those functions until ClearLuaEnv disposes everything. Static helpers give Lua asset
 * loading, hashing and encryption.
 */
using UnityEngine;
using System;
using System.IO;
using XLua;
using UnityEngine.UI;

[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class XLuaManager : MonoSingleton<XLuaManager>
{

	private static string luaScriptsFolder = "Assets/LuaScripts/";

    //获取Lua虚拟机
    public LuaEnv GetLuaEnv()
    {
        return luaEnv;
    }

	protected Action<MonoBehaviour> onUpdate;
	protected Action<bool> onApplicationFocus;
	protected Action<bool> onApplicationPause;
	protected Action<bool> onApplicationExit;

	private bool dataInitialized = false;
	private LuaEnv luaEnv;

    protected LuaTable scriptEnv;
	protected LuaTable metatable;

	private string gameGlobalScript = "global.Global";

	void Awake()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		DontDestroyOnLoad(gameObject);
	}

	void Start()
    {
	}

    void Update()
    {
        // Exceptions from the tick or from the Lua update are logged rather than thrown out of
        // Update, so later frames still run.
        if (luaEnv != null)
        {
            try
            {
                luaEnv.Tick();
                if (onUpdate != null)
                    onUpdate(this);
            }
            catch (Exception ex)
            {
                Debug.LogErrorFormat("LuaEnv.Tick Error:{0}", ex);
            }
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
		if (luaEnv != null)
        {
			luaEnv = null;
        }
    }

    public void ClearLuaEnv()
    {
        if (luaEnv != null)
        {
			// The callbacks are cleared first so nothing calls into Lua delegates after the
			// environment is disposed.
			onUpdate = null;
			onApplicationFocus = null;
			onApplicationPause = null;
			onApplicationExit = null;
			if (metatable != null)
				metatable.Dispose();
			scriptEnv.Dispose();
			luaEnv.Dispose();
            luaEnv = null;
        }
    }

    void OnApplicationFocus(bool hasFocus)
    {
		if (onApplicationFocus != null)
			onApplicationFocus(hasFocus);
    }

    void OnApplicationPause(bool pauseStatus)
    {
		if (onApplicationPause != null)
			onApplicationPause(pauseStatus);
    }

    void OnApplicationQuit()
    {
		if (onApplicationExit != null)
			onApplicationExit(true);
    }

	public void InitLuaEnv()
	{
		luaEnv = new LuaEnv();
		if (luaEnv != null)
			luaEnv.AddLoader(CustomLoader);
		else
			Debug.Log("InitLuaEnv null!!!");
		OnInit();
	}
	public void OnInit()
    {
        if(luaEnv != null)
        {
			scriptEnv = luaEnv.NewTable();
			LuaTable meta = luaEnv.NewTable();
			// Names missing from scriptEnv fall back to Lua's global table, while assignments stay
			// in scriptEnv.
			meta.Set("__index", luaEnv.Global);
			scriptEnv.SetMetaTable(meta);
			meta.Dispose();

			scriptEnv.Set("target", this);

			string script = gameGlobalScript;
			// The script must return exactly one table, or an exception is thrown; its _OnUpdate
			// and other fields may be absent, which leaves the matching delegate null.
			object[] rets = luaEnv.DoString(CustomLoader(ref script) ,"XLuaManager", scriptEnv);
			if (rets.Length != 1 || !(rets[0] is LuaTable))
				throw new Exception("");
			metatable = (LuaTable)rets[0];
			onUpdate = metatable.Get<Action<MonoBehaviour>>("_OnUpdate");
			onApplicationFocus = metatable.Get<Action<bool>>("_OnApplicationFocus");
			onApplicationPause = metatable.Get<Action<bool>>("_OnApplicationPause");
			onApplicationExit = metatable.Get<Action<bool>>("_OnApplicationExit");
			
		}
    }

	public static byte[] CustomLoader(ref string filepath)
	{
		Debug.Log("CustomLoader:" + filepath);
		// "global.Global" becomes "Assets/LuaScripts/global/Global.lua.txt", and the ref argument
		// is overwritten with this address.
		filepath = luaScriptsFolder + filepath.Replace(".", "/") + ".lua.txt";
		var handle = UnityEngine.AddressableAssets.Addressables.LoadAssetAsync<TextAsset>(filepath);
		// WaitForCompletion blocks the calling thread until loading finishes, and the handle is
		// released once the bytes are taken.
		var ret = handle.WaitForCompletion();
		byte[] bytes = ret != null ? ret.bytes : null;
		UnityEngine.AddressableAssets.Addressables.Release(handle);
		return bytes;
	}
	public static string LoadJson(ref string filepath)
	{
		// Unlike CustomLoader, the path is used as given, with no dot replacement or suffix; a
		// load that yields no asset throws on ret.text.
		filepath = luaScriptsFolder + filepath;
		var handle = UnityEngine.AddressableAssets.Addressables.LoadAssetAsync<TextAsset>(filepath);
		var ret = handle.WaitForCompletion();
		string text = ret.text;
		UnityEngine.AddressableAssets.Addressables.Release(handle);
		return text;
	}

	private static byte[] ResourceLoader(ref string filePath)
    {
		// Looks the script up under a Resources folder, using the same dot-to-slash rule as
		// CustomLoader.
		filePath = filePath.Replace(".", "/") + ".lua.txt";
		TextAsset textAsset = Resources.Load<TextAsset>(filePath);
        if (textAsset != null)
            return textAsset.bytes;
        else
            return null;
    }

	public byte[] GetTexture2DJPG(Texture2D tex)
	{
		// JPEG quality is 30 on the 1-100 scale.
		return ImageConversion.EncodeToJPG(tex, 30);
	}

	public byte[] GetUTF8Bytes(string str)
	{
		return System.Text.Encoding.UTF8.GetBytes(str);
	}

	public static string Md532(string str)
    {
        string hex = "";
        System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
        byte[] hash = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(str));
        for(int i=0;i<hash.Length;i++)
        {
            // Each byte becomes two uppercase hex digits, which gives a 32-character string.
            hex = hex + hash[i].ToString("X2");
        }
        return hex;
    }

	public static string AesEncrypt(string str, string key)
	{
		// Null or empty input returns null rather than an encrypted empty string.
		if (string.IsNullOrEmpty(str)) return null;
		byte[] toEncryptArray = System.Text.Encoding.UTF8.GetBytes(str);

		// The key's UTF-8 byte length must be 16, 24 or 32 to set a valid AES key, and the result
		// is the Base64 text of the ECB, PKCS7-padded ciphertext.
		System.Security.Cryptography.RijndaelManaged rm = new System.Security.Cryptography.RijndaelManaged
		{
			Key = System.Text.Encoding.UTF8.GetBytes(key),
			Mode = System.Security.Cryptography.CipherMode.ECB,
			Padding = System.Security.Cryptography.PaddingMode.PKCS7
		};

		System.Security.Cryptography.ICryptoTransform cTransform = rm.CreateEncryptor();
		byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);

		return Convert.ToBase64String(resultArray, 0, resultArray.Length);
	}
}
