// Stand-in for xLua (not served by any registry): moves values between C# and Lua, keeps the C#
// objects Lua holds, and is the one entry point native Lua uses to call C#.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using KeraLua;
using KLua = KeraLua.Lua;

namespace XLua
{
    public class ObjectTranslatorPool
    {
        public static readonly ObjectTranslatorPool Instance = new ObjectTranslatorPool();

        readonly Dictionary<IntPtr, ObjectTranslator> translators = new Dictionary<IntPtr, ObjectTranslator>();

        // L may be the main state or one of its coroutine threads.
        public ObjectTranslator Find(IntPtr L)
        {
            KLua lua = KLua.FromIntPtr(L);
            if (lua != null && translators.TryGetValue(lua.MainThread.Handle, out ObjectTranslator translator))
                return translator;
            throw new LuaException("no LuaEnv for this Lua state");
        }

        internal void Add(IntPtr L, ObjectTranslator translator) => translators[L] = translator;

        internal void Remove(IntPtr L) => translators.Remove(L);
    }

    public partial class ObjectTranslator
    {
        // The only function handed to native Lua; static, so the GC never collects it.
        static readonly LuaFunction Adapter = CallCSharp;
        static readonly Dictionary<Type, Func<LuaFunctionRef, Delegate>> delegateFactories = new Dictionary<Type, Func<LuaFunctionRef, Delegate>>();

        internal readonly LuaEnv env;
        internal bool errorRaised;
        readonly List<LuaDLL.lua_CSFunction> functions = new List<LuaDLL.lua_CSFunction>();
        readonly Dictionary<int, object> objects = new Dictionary<int, object>();
        readonly Dictionary<object, int> objectIds = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        readonly ConditionalWeakTable<Delegate, LuaFunctionRef> luaDelegates = new ConditionalWeakTable<Delegate, LuaFunctionRef>();
        int nextObjectId = 1;

        internal ObjectTranslator(LuaEnv env)
        {
            this.env = env;
        }

        internal static KLua S(IntPtr L) => KLua.FromIntPtr(L);

        /// <summary>
        /// Calls the C# function numbered by upvalue 1 and returns true and its results, or false and
        /// an error message that the Lua wrapper around every C# function raises. Nothing is thrown
        /// from here into native code.
        /// </summary>
        static int CallCSharp(IntPtr L)
        {
            KLua lua = S(L);
            string message;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.errorRaised = false;
                int n = translator.functions[(int)lua.ToInteger(KLua.UpValueIndex(1))](L);
                if (!translator.errorRaised && n >= 0)
                {
                    lua.PushBoolean(true);
                    lua.Insert(-(n + 1));
                    return n + 1;
                }
                translator.errorRaised = false;
                message = lua.ToString(-1, false) ?? "error";
            }
            catch (Exception e)
            {
                while (e is TargetInvocationException && e.InnerException != null)
                    e = e.InnerException;
                message = e is LuaException ? e.Message : "c# exception:" + e;
            }
            lua.PushBoolean(false);
            lua.PushString(message);
            return 2;
        }

        // Pushes the C function that reaches f, without the Lua wrapper.
        internal void PushRawFunction(IntPtr L, LuaDLL.lua_CSFunction f)
        {
            functions.Add(f);
            S(L).PushInteger(functions.Count - 1);
            S(L).PushCClosure(Adapter, 1);
        }

        // Pushes the Lua function that calls f and raises the errors f reports.
        internal void PushFunction(IntPtr L, LuaDLL.lua_CSFunction f)
        {
            S(L).RawGetInteger(LuaRegistry.Index, env.wrapRef);
            PushRawFunction(L, f);
            Call(L, 1, 1);
        }

        // Calls a Lua helper in protected mode, since an error raised natively here would jump
        // across the managed frames of the caller.
        internal static void Call(IntPtr L, int args, int results)
        {
            KLua lua = S(L);
            if (lua.PCall(args, results, 0) != LuaStatus.OK)
            {
                string message = lua.ToString(-1, false);
                lua.Pop(1);
                throw new LuaException(message);
            }
        }

        /// <summary>
        /// null and destroyed engine objects go as nil; numbers, strings, bools and enums (as
        /// numbers) as Lua values; byte[] as a Lua string; a LuaTable as its table; a delegate made
        /// from a Lua function as that function. Anything else (structs too, boxed) goes as a
        /// userdata holding its id in the pool, the same userdata for the same object.
        /// </summary>
        public void Push(IntPtr L, object o)
        {
            KLua lua = S(L);
            switch (o)
            {
                case null:
                case UnityEngine.Object engineObject when engineObject == null:
                    lua.PushNil();
                    return;
                case string s:
                    lua.PushString(s);
                    return;
                case bool b:
                    lua.PushBoolean(b);
                    return;
                case LuaTable table:
                    lua.RawGetInteger(LuaRegistry.Index, table.reference);
                    return;
                case byte[] bytes:
                    lua.PushBuffer(bytes);
                    return;
                case float or double or decimal:
                    lua.PushNumber(Convert.ToDouble(o));
                    return;
                case Enum or sbyte or byte or short or ushort or int or uint or long or ulong or char:
                    lua.PushInteger(Convert.ToInt64(o));
                    return;
                case Delegate d when luaDelegates.TryGetValue(d, out LuaFunctionRef function):
                    lua.RawGetInteger(LuaRegistry.Index, function.reference);
                    return;
            }
            bool byReference = !o.GetType().IsValueType;
            if (byReference && objectIds.TryGetValue(o, out int id))
            {
                lua.RawGetInteger(LuaRegistry.Index, env.cacheRef);
                if (lua.RawGetInteger(-1, id) != LuaType.Nil)
                {
                    lua.Remove(-2);
                    return;
                }
                // The userdata is collected or awaits its __gc, which frees only its own id.
                lua.Pop(2);
            }
            int metaRef = GetBinding(L, o.GetType()).metaRef;
            id = nextObjectId++;
            objects[id] = o;
            if (byReference)
                objectIds[o] = id;
            Marshal.WriteInt32(lua.NewUserData(4), id);
            lua.RawGetInteger(LuaRegistry.Index, metaRef);
            lua.SetMetaTable(-2);
            lua.RawGetInteger(LuaRegistry.Index, env.cacheRef);
            lua.PushCopy(-2);
            lua.RawSetInteger(-2, id);
            lua.Pop(1);
        }

        public void PushAny(IntPtr L, object o) => Push(L, o);

        // A Vector2 goes as a userdata holding a boxed copy, with x and y readable and writable.
        public void PushUnityEngineVector2(IntPtr L, UnityEngine.Vector2 v) => Push(L, v);

        // The object of the userdata at index, or null when it is not one of the pool's.
        public object FastGetCSObj(IntPtr L, int index)
        {
            KLua lua = S(L);
            if (lua.Type(index) != LuaType.UserData || lua.GetMetaField(index, "__cs") == LuaType.Nil)
                return null;
            lua.Pop(1);
            objects.TryGetValue(Marshal.ReadInt32(lua.ToUserData(index)), out object o);
            return o;
        }

        public object GetObject(IntPtr L, int index, Type type) => ToCS(L, index, type);

        public void Get<T>(IntPtr L, int index, out T value)
        {
            object o = ToCS(L, index, typeof(T));
            value = o == null ? default : (T)o;
        }

        public T GetDelegate<T>(IntPtr L, int index) where T : class => (T)ToCS(L, index, typeof(T));

        public bool Assignable<T>(IntPtr L, int index) => Match(L, index, typeof(T)) > 0;

        /// <summary>
        /// Converts the Lua value at index to type. Numbers become long (integers) or double when
        /// nothing narrower is wanted; tables become a LuaTable, or a list, array, dictionary or
        /// struct (by field names) when one is wanted; functions become delegates of the wanted
        /// type. A userdata gives its object even when it does not fit, so the caller's cast
        /// reports the mismatch.
        /// </summary>
        internal object ToCS(IntPtr L, int index, Type type)
        {
            KLua lua = S(L);
            index = lua.AbsIndex(index);
            if (type.IsByRef)
                type = type.GetElementType();
            Type u = Nullable.GetUnderlyingType(type) ?? type;
            switch (lua.Type(index))
            {
                case LuaType.Boolean:
                    return lua.ToBoolean(index);
                case LuaType.Number:
                    if (u.IsEnum)
                        return Enum.ToObject(u, (long)lua.ToNumber(index));
                    if (u == typeof(string))
                        return lua.ToString(index, false);
                    object number = lua.IsInteger(index) ? (object)lua.ToInteger(index) : lua.ToNumber(index);
                    return IsNumeric(u) ? Convert.ChangeType(number, u) : number;
                case LuaType.String:
                    return u == typeof(byte[]) ? lua.ToBuffer(index, false) : lua.ToString(index, false);
                case LuaType.Table:
                    return TableToCS(L, index, u);
                case LuaType.Function:
                    return typeof(Delegate).IsAssignableFrom(u) ? MakeDelegate(lua, index, u) : null;
                case LuaType.UserData:
                    return FastGetCSObj(L, index);
                default:
                    return type.IsValueType && u == type ? Activator.CreateInstance(type) : null;
            }
        }

        // How well the Lua value at index fits type: 0 not at all, higher is closer.
        internal int Match(IntPtr L, int index, Type type)
        {
            KLua lua = S(L);
            if (type.IsByRef)
                type = type.GetElementType();
            Type u = Nullable.GetUnderlyingType(type) ?? type;
            int any = type == typeof(object) ? 1 : 0;
            switch (lua.Type(index))
            {
                case LuaType.None:
                case LuaType.Nil:
                    return !type.IsValueType || u != type ? 1 : 0;
                case LuaType.Boolean:
                    return u == typeof(bool) ? 2 : any;
                case LuaType.Number:
                    return IsNumeric(u) || u.IsEnum ? 2 : any;
                case LuaType.String:
                    return u == typeof(string) ? 2 : u == typeof(byte[]) ? 1 : any;
                case LuaType.Table:
                    return u == typeof(LuaTable) ? 2 : TableKind(u) > 0 ? 1 : 0;
                case LuaType.Function:
                    return typeof(Delegate).IsAssignableFrom(u) ? 2 : 0;
                case LuaType.UserData:
                    object o = FastGetCSObj(L, index);
                    return o == null || !u.IsInstanceOfType(o) ? 0 : o.GetType() == u ? 3 : any == 1 ? 1 : 2;
                default:
                    return any;
            }
        }

        static bool IsNumeric(Type t) => t.IsPrimitive && t != typeof(bool) && t != typeof(IntPtr) && t != typeof(UIntPtr) || t == typeof(decimal);

        // 1 LuaTable, 2 array, 3 dictionary, 4 generic list, 5 list of objects, 6 struct, 0 none.
        static int TableKind(Type t)
        {
            Type[] args = t.IsGenericType ? t.GetGenericArguments() : Type.EmptyTypes;
            if (t.IsAssignableFrom(typeof(LuaTable)))
                return 1;
            if (t.IsArray)
                return 2;
            if (args.Length == 2 && t.IsAssignableFrom(typeof(Dictionary<,>).MakeGenericType(args)))
                return 3;
            if (args.Length == 1 && t.IsAssignableFrom(typeof(List<>).MakeGenericType(args)))
                return 4;
            if (t.IsAssignableFrom(typeof(List<object>)))
                return 5;
            return t.IsValueType && !t.IsPrimitive && !t.IsEnum ? 6 : 0;
        }

        object TableToCS(IntPtr L, int index, Type t)
        {
            KLua lua = S(L);
            switch (TableKind(t))
            {
                case 1:
                    lua.PushCopy(index);
                    return new LuaTable(lua.Ref(LuaRegistry.Index), env);
                case 2:
                    IList items = ReadList(L, index, t.GetElementType());
                    Array array = Array.CreateInstance(t.GetElementType(), items.Count);
                    items.CopyTo(array, 0);
                    return array;
                case 3:
                    Type[] kv = t.GetGenericArguments();
                    IDictionary dictionary = (IDictionary)Activator.CreateInstance(typeof(Dictionary<,>).MakeGenericType(kv));
                    lua.PushNil();
                    while (lua.Next(index))
                    {
                        // The key is converted from a copy: converting a number key in place would
                        // break Next.
                        lua.PushCopy(-2);
                        dictionary[ToCS(L, -1, kv[0])] = ToCS(L, -2, kv[1]);
                        lua.Pop(2);
                    }
                    return dictionary;
                case 4:
                case 5:
                    return ReadList(L, index, t.IsGenericType ? t.GetGenericArguments()[0] : typeof(object));
                case 6:
                    object boxed = Activator.CreateInstance(t);
                    foreach (FieldInfo field in t.GetFields(BindingFlags.Public | BindingFlags.Instance))
                    {
                        lua.PushString(field.Name);
                        if (lua.RawGet(index) != LuaType.Nil)
                            field.SetValue(boxed, ToCS(L, -1, field.FieldType));
                        lua.Pop(1);
                    }
                    return boxed;
            }
            return null;
        }

        // The array part of the table, 1 to #t.
        IList ReadList(IntPtr L, int index, Type elementType)
        {
            KLua lua = S(L);
            IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(elementType));
            for (long i = 1, n = lua.RawLen(index); i <= n; i++)
            {
                lua.RawGetInteger(index, i);
                list.Add(ToCS(L, -1, elementType));
                lua.Pop(1);
            }
            return list;
        }

        // A delegate of the given type that calls the Lua function at index in protected mode.
        Delegate MakeDelegate(KLua lua, int index, Type type)
        {
            Func<LuaFunctionRef, Delegate> factory;
            lock (delegateFactories)
            {
                if (!delegateFactories.TryGetValue(type, out factory))
                    delegateFactories[type] = factory = BuildFactory(type);
            }
            lua.PushCopy(index);
            LuaFunctionRef function = new LuaFunctionRef(env, lua.Ref(LuaRegistry.Index));
            Delegate d = factory(function);
            luaDelegates.AddOrUpdate(d, function);
            return d;
        }

        // Compiles f => (a, b, ...) => (R)f.Invoke(new object[] { a, b, ... }, typeof(R)).
        static Func<LuaFunctionRef, Delegate> BuildFactory(Type type)
        {
            MethodInfo invoke = type.GetMethod("Invoke");
            ParameterExpression function = Expression.Parameter(typeof(LuaFunctionRef), "f");
            ParameterExpression[] parameters = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            Expression call = Expression.Call(function, typeof(LuaFunctionRef).GetMethod(nameof(LuaFunctionRef.Invoke)),
                Expression.NewArrayInit(typeof(object), parameters.Select(p => Expression.Convert(p, typeof(object)))),
                Expression.Constant(invoke.ReturnType, typeof(Type)));
            Expression body = invoke.ReturnType == typeof(void) ? call : Expression.Convert(call, invoke.ReturnType);
            LambdaExpression inner = Expression.Lambda(type, body, parameters);
            return Expression.Lambda<Func<LuaFunctionRef, Delegate>>(inner, function).Compile();
        }
    }

    // A Lua function held from C#; the delegates made from it call it through here.
    internal class LuaFunctionRef
    {
        internal readonly int reference;
        readonly LuaEnv env;

        internal LuaFunctionRef(LuaEnv env, int reference)
        {
            this.env = env;
            this.reference = reference;
        }

        ~LuaFunctionRef()
        {
            env.Release(reference);
        }

        public object Invoke(object[] args, Type returnType) => env.Call(reference, args, returnType);
    }
}
