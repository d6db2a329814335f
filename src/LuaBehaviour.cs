/*
 * Two MonoBehaviours bind a GameObject to a Lua script. On Awake, each runs the script in a
 * private environment table, keeps the table the script returns, copies Inspector variables into
 * it and caches its lifecycle functions as delegates. Unity callbacks then invoke those delegates
 * with the component as the argument, and LuaInputBehaviour also forwards pointer down, up and
 * drag events. OnDestroy calls the Lua destroy function, drops every cached delegate and disposes
 * both tables, while Dismiss calls dissmiss and then destroys the GameObject. XLuaManager must
 * already hold a Lua environment before either Awake runs.
 */
using XLua;
using UnityEngine;
using System;
using Loxodon.Framework.Views;
using Loxodon.Framework.Views.Variables;
using UnityEngine.EventSystems;

/// <summary>
/// The pointer handlers receive events only when the object is hit by a raycaster and an
/// EventSystem is present.
/// </summary>
public class LuaInputBehaviour : MonoBehaviour , IPointerDownHandler, IPointerUpHandler, IDragHandler
{
    /// <summary>
    /// Source of the Lua chunk; it must return exactly one table, or Initialize throws.
    /// </summary>
    public TextAsset script;
    /// <summary>
    /// Each named entry is copied into the returned table under the key _Mono_ plus its trimmed
    /// name.
    /// </summary>
    public VariableArray variables;

    /// <summary>
    /// 脚本执行环境
    /// </summary>
    protected LuaTable scriptEnv = null;

    /// <summary>
    /// 委托实例
    /// </summary>
    protected LuaTable metatable = null;
    /// <summary>
    /// Each delegate is null when the Lua table lacks that function, so every caller checks it
    /// before invoking.
    /// </summary>
    protected Action<MonoBehaviour> onAwake;
    protected Action<MonoBehaviour> onEnable;
    protected Action<MonoBehaviour> onDisable;
    protected Action<MonoBehaviour> onStart;
    protected Action<MonoBehaviour> onUpdate;
    protected Action<MonoBehaviour> onDestroy;
    protected Action<MonoBehaviour> onDissmiss;

    protected Action<MonoBehaviour, PointerEventData> onPointerDown;
    protected Action<MonoBehaviour, PointerEventData> onPointerUp;
    protected Action<MonoBehaviour, PointerEventData> onDrag;

    public virtual LuaTable GetMetatable()
    {
        return metatable;
    }

    protected virtual void Initialize()
    {
        LuaEnv luaenv = XLuaManager.Instance.GetLuaEnv();
        scriptEnv = luaenv.NewTable();
        LuaTable meta = luaenv.NewTable();
        // Setting __index to the global table lets the script read globals, while new names it
        // assigns stay in scriptEnv and do not leak into the shared global table.
        meta.Set("__index", luaenv.Global);
        scriptEnv.SetMetaTable(meta);
        // The metatable is still held by scriptEnv inside Lua, so only the C# reference is
        // released here.
        meta.Dispose();
        // Exposes this component to the script under the name target.
        scriptEnv.Set("target", this);

        string source = script.text;
        // The chunk name, for example LuaBehaviour(Login) on a GameObject named Login, identifies
        // this script in Lua error messages.
        object[] results = luaenv.DoString(source, string.Format("{0}({1})", "LuaBehaviour", name), scriptEnv);
        if (results.Length != 1 || !(results[0] is LuaTable))
            throw new Exception("");
        metatable = (LuaTable)results[0];

        if(variables != null && variables.Variables != null)
        {
            foreach (Variable arg in variables.Variables)
            {
                // Names are trimmed and blank ones are skipped, so a variable named " speed " is
                // stored as _Mono_speed.
                string key = arg.Name.Trim();
                if(!string.IsNullOrEmpty(key))
                {
                    this.metatable.Set("_Mono_" + key, arg.GetValue());
                }
            }
        }

        // Function names are looked up exactly, and dissmiss keeps that spelling, so the Lua table
        // must use the same spelling.
        onAwake = metatable.Get<Action<MonoBehaviour>>("awake");
        onEnable = metatable.Get<Action<MonoBehaviour>>("enable");
        onDisable = metatable.Get<Action<MonoBehaviour>>("disable");
        onStart = metatable.Get<Action<MonoBehaviour>>("start");
        onUpdate = metatable.Get<Action<MonoBehaviour>>("update");
        onDestroy = metatable.Get<Action<MonoBehaviour>>("destroy");
        onDissmiss = metatable.Get<Action<MonoBehaviour>>("dissmiss");

        onPointerDown = metatable.Get<Action<MonoBehaviour, PointerEventData>>("pointerDown");
        onPointerUp = metatable.Get<Action<MonoBehaviour, PointerEventData>>("pointerUp");
        onDrag = metatable.Get<Action<MonoBehaviour, PointerEventData>>("drag");
    }

    protected virtual void Awake()
    {
        // Initialize runs before the awake hook so the delegates exist; Unity calls Awake before
        // OnEnable and Start, so those callbacks also find them set.
        this.Initialize();
 
        if (this.onAwake != null)
            this.onAwake(this);
    }

    protected virtual void OnEnable()
    {
        if (this.onEnable != null)
            this.onEnable(this);
    }

    protected virtual void OnDisable()
    {
        if (this.onDisable != null)
            this.onDisable(this);
    }

    protected virtual void Start()
    {
        if (this.onStart != null)
            this.onStart(this);
    }

    protected virtual void Update()
    {
        if (this.onUpdate != null)
            this.onUpdate(this);
    }

    protected virtual void OnDestroy()
    {
        if (this.onDestroy != null)
            this.onDestroy(this);

        // Clearing the delegates drops references into Lua, and disposing both tables below
        // releases their handles so the script state can be collected.
        this.onDissmiss = null;

        this.onDestroy = null;
        this.onUpdate = null;
        this.onStart = null;
        this.onEnable = null;

        this.onDisable = null;
        this.onAwake = null;

        this.onDrag = null;
        this.onPointerDown = null;
        this.onPointerUp = null;

        // metatable stays null if Initialize threw before assigning it, hence the null checks.
        if (this.metatable != null)
        {
            this.metatable.Dispose(); this.metatable = null;
        }
        if (this.scriptEnv != null)
        {
            this.scriptEnv.Dispose(); this.scriptEnv = null;
        }
    }

    /// <summary>
    /// Runs the dissmiss hook first, then destroys the GameObject; Unity calls OnDestroy
    /// afterwards, which runs destroy and disposes the tables.
    /// </summary>
    public void Dismiss()
    {
        if (this.onDissmiss != null)
            this.onDissmiss(this);
        GameObject.Destroy(this.gameObject);
    }





    /// <summary>
    /// Each pointer handler passes this component and the event data to the matching Lua function.
    /// </summary>
    public void OnPointerDown(PointerEventData eventData)
    {
        if (this.onPointerDown != null)
            this.onPointerDown(this, eventData);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (this.onPointerUp != null)
            this.onPointerUp(this, eventData);
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (this.onDrag != null)
            this.onDrag(this, eventData);
    }

}



/// <summary>
/// Uses the same lifecycle binding as LuaInputBehaviour but without pointer forwarding, and its
/// chunk name uses the type name, for example LuaWindow(Login).
/// </summary>
[LuaCallCSharp(GenFlag.No)]
public class LuaWindow : MonoBehaviour
{
    public TextAsset script;
    public VariableArray variables;

    /// <summary>
    /// 脚本执行环境
    /// </summary>
    protected LuaTable scriptEnv = null;

    /// <summary>
    /// 委托实例
    /// </summary>
    protected LuaTable metatable = null;
    protected Action<MonoBehaviour> onAwake;
    protected Action<MonoBehaviour> onEnable;
    protected Action<MonoBehaviour> onDisable;
    protected Action<MonoBehaviour> onStart;
    protected Action<MonoBehaviour> onUpdate;
    protected Action<MonoBehaviour> onDestroy;
    protected Action<MonoBehaviour> onDissmiss;


    public virtual LuaTable GetMetatable()
    {
        return metatable;
    }

    protected virtual void Initialize()
    {
        LuaEnv luaenv = XLuaManager.Instance.GetLuaEnv();
        scriptEnv = luaenv.NewTable();
        LuaTable meta = luaenv.NewTable();
        meta.Set("__index", luaenv.Global);
        scriptEnv.SetMetaTable(meta);
        meta.Dispose();
        scriptEnv.Set("target", this);

        string source = script.text;
        object[] results = luaenv.DoString(source, string.Format("{0}({1})", typeof(LuaWindow).Name, name), scriptEnv);
        if (results.Length != 1 || !(results[0] is LuaTable))
            throw new Exception("");
        metatable = (LuaTable)results[0];

        if (variables != null && variables.Variables != null)
        {
            foreach (Variable arg in variables.Variables)
            {
                string key = arg.Name.Trim();
                if (!string.IsNullOrEmpty(key))
                {
                    this.metatable.Set("_Mono_" + key, arg.GetValue());
                }
            }
        }

        onAwake = metatable.Get<Action<MonoBehaviour>>("awake");
        onEnable = metatable.Get<Action<MonoBehaviour>>("enable");
        onDisable = metatable.Get<Action<MonoBehaviour>>("disable");
        onStart = metatable.Get<Action<MonoBehaviour>>("start");
        onUpdate = metatable.Get<Action<MonoBehaviour>>("update");
        onDestroy = metatable.Get<Action<MonoBehaviour>>("destroy");
        onDissmiss = metatable.Get<Action<MonoBehaviour>>("dissmiss");
    }

    protected virtual void Awake()
    {
        this.Initialize();
        if (this.onAwake != null)
            this.onAwake(this);
    }

    protected virtual void OnEnable()
    {
        if (this.onEnable != null)
            this.onEnable(this);
    }

    protected virtual void OnDisable()
    {
        if (this.onDisable != null)
            this.onDisable(this);
    }

    protected virtual void Start()
    {
        if (this.onStart != null)
            this.onStart(this);
    }

    protected virtual void Update()
    {
        if (this.onUpdate != null)
            this.onUpdate(this);
    }

    protected virtual void OnDestroy()
    {
        if (this.onDestroy != null)
            this.onDestroy(this);

        this.onDissmiss = null;

        this.onDestroy = null;
        this.onUpdate = null;
        this.onStart = null;
        this.onEnable = null;

        this.onDisable = null;
        this.onAwake = null;

        if (this.metatable != null)
        {
            this.metatable.Dispose(); this.metatable = null;
        }
        if (this.scriptEnv != null)
        {
            this.scriptEnv.Dispose(); this.scriptEnv = null;
        }
    }

    public void Dismiss()
    {
        if (this.onDissmiss != null)
            this.onDissmiss(this);
        GameObject.Destroy(this.gameObject);
    }

}
