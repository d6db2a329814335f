// Stand-in for xLua (not served by any registry): a Lua 5.4 state on KeraLua, with require through
// custom loaders and a `CS` global reaching C# types.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;
using KeraLua;
using KLua = KeraLua.Lua;

namespace XLua
{
    public class LuaEnv : IDisposable
    {
        public delegate byte[] CustomLoader(ref string filepath);

        // Runs once per state. It gets the raw C# functions, wraps each one so that an error it
        // reports is raised here in Lua, builds the `CS` tree, installs the loader searcher and
        // returns the helpers C# uses later.
        const string Bootstrap = @"
local gc, tostr, call, index, newindex, sindex, snewindex, findtype, searcher, typeobj = ...
local error, getmetatable, rawset, setmetatable, type = error, getmetatable, rawset, setmetatable, type
local function check(ok, ...)
    if ok then return ... end
    error((...), 0)
end
local function wrap(raw)
    return function(...) return check(raw(...)) end
end
gc, tostr, call, index, newindex = wrap(gc), wrap(tostr), wrap(call), wrap(index), wrap(newindex)
sindex, snewindex, findtype, typeobj = wrap(sindex), wrap(snewindex), wrap(findtype), wrap(typeobj)
table.insert(package.searchers, 2, wrap(searcher))
local function objmeta(mt, methods, getters, setters)
    mt.__cs = true
    mt.__gc, mt.__tostring, mt.__call = gc, tostr, call
    mt.__index = function(o, k)
        local v = methods[k]
        if v ~= nil then return v end
        v = getters[k]
        if v ~= nil then return v(o) end
        local cache
        v, cache = index(o, k)
        if cache then methods[k] = v end
        return v
    end
    mt.__newindex = function(o, k, v)
        local s = setters[k]
        if s ~= nil then s(o, v) else newindex(o, k, v) end
    end
end
local function clsmeta(cls, id, creator)
    setmetatable(cls, {
        __typeid = id,
        __call = creator,
        __index = function(t, k)
            local v, cache = sindex(id, k)
            if cache then rawset(t, k, v) end
            return v
        end,
        __newindex = function(t, k, v) snewindex(id, k, v) end,
    })
end
local function namespace(prefix)
    return setmetatable({}, {__index = function(t, k)
        if type(k) ~= 'string' then return nil end
        local name = prefix and prefix .. '.' .. k or k
        local v = findtype(name)
        if v == true then v = namespace(name) end
        if v ~= nil then rawset(t, k, v) end
        return v
    end})
end
CS = namespace(nil)
-- The engine shows no standard output: print goes to its log.
function print(...)
    local parts = table.pack(...)
    for i = 1, parts.n do parts[i] = tostring(parts[i]) end
    CS.UnityEngine.Debug.Log(table.concat(parts, '\t'))
end
function typeof(cls)
    local mt = getmetatable(cls)
    return mt and mt.__typeid and typeobj(mt.__typeid)
end
return wrap, objmeta, clsmeta, setmetatable({}, {__mode = 'v'}),
    function(t, k) return t[k] end, function(t, k, v) t[k] = v end
";

        internal KLua L;
        internal ObjectTranslator translator;
        internal int wrapRef, objMetaRef, clsMetaRef, cacheRef, getRef, setRef;
        internal bool disposed;
        readonly List<CustomLoader> loaders = new List<CustomLoader>();
        readonly ConcurrentQueue<int> released = new ConcurrentQueue<int>();

        public LuaTable Global { get; private set; }

        public LuaEnv()
        {
            L = new KLua(true);
            L.Encoding = Encoding.UTF8;
            translator = new ObjectTranslator(this);
            ObjectTranslatorPool.Instance.Add(L.Handle, translator);
            if (L.LoadString(Bootstrap, "xlua") != LuaStatus.OK)
                throw new LuaException(L.ToString(-1, false));
            ObjectTranslator t = translator;
            LuaDLL.lua_CSFunction[] raw = { t.Gc, t.ToStr, t.CallDelegate, t.Index, t.NewIndex, t.StaticIndex,
                t.StaticNewIndex, t.FindType, Searcher, t.TypeOf };
            foreach (LuaDLL.lua_CSFunction f in raw)
                t.PushRawFunction(L.Handle, f);
            if (L.PCall(raw.Length, 6, 0) != LuaStatus.OK)
                throw new LuaException(L.ToString(-1, false));
            setRef = L.Ref(LuaRegistry.Index);
            getRef = L.Ref(LuaRegistry.Index);
            cacheRef = L.Ref(LuaRegistry.Index);
            clsMetaRef = L.Ref(LuaRegistry.Index);
            objMetaRef = L.Ref(LuaRegistry.Index);
            wrapRef = L.Ref(LuaRegistry.Index);
            L.PushGlobalTable();
            Global = new LuaTable(L.Ref(LuaRegistry.Index), this);
        }

        public LuaTable NewTable()
        {
            CheckAlive();
            L.NewTable();
            return new LuaTable(L.Ref(LuaRegistry.Index), this);
        }

        public object[] DoString(string chunk, string chunkName = "chunk", LuaTable env = null) =>
            DoString(Encoding.UTF8.GetBytes(chunk), chunkName, env);

        // Runs the chunk with env (when given) as its _ENV and returns everything it returns.
        public object[] DoString(byte[] chunk, string chunkName = "chunk", LuaTable env = null)
        {
            CheckAlive();
            int top = L.GetTop();
            try
            {
                if (L.LoadBuffer(SkipBom(chunk), chunkName) != LuaStatus.OK)
                    throw new LuaException(ErrorMessage());
                if (env != null)
                {
                    L.RawGetInteger(LuaRegistry.Index, env.reference);
                    if (L.SetUpValue(-2, 1) == null)
                        L.Pop(1);
                }
                if (L.PCall(0, -1, 0) != LuaStatus.OK)
                    throw new LuaException(ErrorMessage());
                object[] results = new object[L.GetTop() - top];
                for (int i = 0; i < results.Length; i++)
                    results[i] = translator.ToCS(L.Handle, top + 1 + i, typeof(object));
                return results;
            }
            finally
            {
                L.SetTop(top);
            }
        }

        // `require` asks the loaders in the order they were added, after package.preload. A loader
        // returns null when it does not have the module; the path it leaves in filepath names the
        // chunk.
        public void AddLoader(CustomLoader loader) => loaders.Add(loader);

        // Releases the Lua references whose C# holders (tables, delegates) the GC has collected.
        public void Tick()
        {
            while (released.TryDequeue(out int reference))
            {
                if (!disposed)
                    L.Unref(LuaRegistry.Index, reference);
            }
        }

        public void Dispose()
        {
            if (disposed)
                return;
            // Closing runs the __gc of every C# object still in Lua, so the translator stays
            // findable until the state is gone.
            IntPtr handle = L.Handle;
            L.Close();
            disposed = true;
            ObjectTranslatorPool.Instance.Remove(handle);
        }

        int Searcher(IntPtr state)
        {
            KLua lua = KLua.FromIntPtr(state);
            string name = lua.ToString(1, false);
            foreach (CustomLoader loader in loaders)
            {
                string path = name;
                byte[] bytes = loader(ref path);
                if (bytes == null)
                    continue;
                if (lua.LoadBuffer(SkipBom(bytes), path) != LuaStatus.OK)
                    throw new LuaException("error loading module " + name + " from CustomLoader " + path + ":\n\t" + lua.ToString(-1, false));
                lua.PushString(path);
                return 2;
            }
            lua.PushString("no such file '" + name + "' in CustomLoaders!");
            return 1;
        }

        internal void CheckAlive()
        {
            if (disposed)
                throw new LuaException("the LuaEnv has been disposed");
        }

        internal void Release(int reference)
        {
            if (!disposed)
                released.Enqueue(reference);
        }

        internal string ErrorMessage() => L.ToString(-1, false) ?? "(error object is a " + L.TypeName(L.Type(-1)) + " value)";

        // Calls the function held by reference in protected mode; a Lua error throws LuaException.
        internal object Call(int reference, object[] args, Type returnType)
        {
            CheckAlive();
            int top = L.GetTop();
            try
            {
                L.RawGetInteger(LuaRegistry.Index, reference);
                foreach (object arg in args)
                    translator.Push(L.Handle, arg);
                if (L.PCall(args.Length, 1, 0) != LuaStatus.OK)
                    throw new LuaException(ErrorMessage());
                return returnType == typeof(void) ? null : translator.ToCS(L.Handle, -1, returnType);
            }
            finally
            {
                L.SetTop(top);
            }
        }

        static byte[] SkipBom(byte[] chunk)
        {
            if (chunk.Length >= 3 && chunk[0] == 0xEF && chunk[1] == 0xBB && chunk[2] == 0xBF)
                return chunk[3..];
            return chunk;
        }
    }

    /// <summary>
    /// A C# handle on a Lua table. Dispose releases it at once; an undisposed one is released by
    /// LuaEnv.Tick after the GC collects it.
    /// </summary>
    public class LuaTable : IDisposable
    {
        internal int reference;
        readonly LuaEnv env;

        internal LuaTable(int reference, LuaEnv env)
        {
            this.reference = reference;
            this.env = env;
        }

        ~LuaTable()
        {
            if (reference != 0)
                env.Release(reference);
        }

        /// <summary>
        /// The value at key (metamethods apply), converted to T; a missing key gives default(T).
        /// </summary>
        public T Get<T>(string key)
        {
            object value = env.Call(env.getRef, new object[] { this, key }, typeof(T));
            return value == null ? default : (T)value;
        }

        public void Set<TKey, TValue>(TKey key, TValue value)
        {
            env.Call(env.setRef, new object[] { this, key, value }, typeof(void));
        }

        public void SetMetaTable(LuaTable metaTable)
        {
            env.CheckAlive();
            env.L.RawGetInteger(LuaRegistry.Index, reference);
            env.L.RawGetInteger(LuaRegistry.Index, metaTable.reference);
            env.L.SetMetaTable(-2);
            env.L.Pop(1);
        }

        public void Dispose()
        {
            if (reference != 0 && !env.disposed)
                env.L.Unref(LuaRegistry.Index, reference);
            reference = 0;
            GC.SuppressFinalize(this);
        }
    }
}
