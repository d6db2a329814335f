// Stand-in for xLua (not served by any registry): how C# types appear in Lua. A type's generated
// wrap registers it when one exists; reflection serves everything the wrap does not.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using KeraLua;
using KLua = KeraLua.Lua;

namespace XLua
{
    public static class Utils
    {
        // Stack layout between BeginObjectRegister and EndObjectRegister: metatable, methods,
        // getters, setters; between BeginClassRegister and EndClassRegister: the class table.
        public const int METHOD_IDX = -3;
        public const int GETTER_IDX = -2;
        public const int SETTER_IDX = -1;
        public const int CLS_IDX = -1;

        public static void BeginObjectRegister(Type type, IntPtr L, ObjectTranslator translator, int metaCount, int methodCount,
            int getterCount, int setterCount, int typeId = -1)
        {
            KLua lua = KLua.FromIntPtr(L);
            lua.NewTable();
            lua.CreateTable(0, methodCount);
            lua.CreateTable(0, getterCount);
            lua.CreateTable(0, setterCount);
        }

        public static void RegisterFunc(IntPtr L, int idx, string name, LuaDLL.lua_CSFunction f)
        {
            KLua lua = KLua.FromIntPtr(L);
            idx = lua.AbsIndex(idx);
            lua.PushString(name);
            ObjectTranslatorPool.Instance.Find(L).PushFunction(L, f);
            lua.RawSet(idx);
        }

        public static void RegisterObject(IntPtr L, ObjectTranslator translator, int idx, string name, object o)
        {
            KLua lua = KLua.FromIntPtr(L);
            idx = lua.AbsIndex(idx);
            lua.PushString(name);
            translator.Push(L, o);
            lua.RawSet(idx);
        }

        /// <summary>
        /// Makes the metatable of the type's instances. The indexer arguments are not used: members
        /// missing from the tables are looked up by reflection.
        /// </summary>
        public static void EndObjectRegister(Type type, IntPtr L, ObjectTranslator translator, LuaDLL.lua_CSFunction csIndexer,
            LuaDLL.lua_CSFunction csNewIndexer, Type baseType, LuaDLL.lua_CSFunction arrayIndexer, LuaDLL.lua_CSFunction arrayNewIndexer)
        {
            KLua lua = KLua.FromIntPtr(L);
            lua.RawGetInteger(LuaRegistry.Index, translator.env.objMetaRef);
            lua.Insert(-4);
            lua.PushCopy(-5);
            lua.Insert(-4);
            ObjectTranslator.Call(L, 4, 0);
            translator.GetBinding(type).metaRef = lua.Ref(LuaRegistry.Index);
        }

        /// <summary>
        /// Pushes the type's class table; calling it runs creator with the class table at index 1.
        /// </summary>
        public static void BeginClassRegister(Type type, IntPtr L, LuaDLL.lua_CSFunction creator, int classFieldCount,
            int staticGetterCount, int staticSetterCount)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            KLua lua = KLua.FromIntPtr(L);
            lua.CreateTable(0, classFieldCount);
            lua.RawGetInteger(LuaRegistry.Index, translator.env.clsMetaRef);
            lua.PushCopy(-2);
            lua.PushInteger(translator.GetBinding(type).id);
            translator.PushFunction(L, creator);
            ObjectTranslator.Call(L, 3, 0);
        }

        public static void EndClassRegister(Type type, IntPtr L, ObjectTranslator translator)
        {
            // xLua's EndClassRegister also places the class table into the CS namespace tree; here
            // it only keeps a registry reference, and CS lookups reach the table through FindType.
            translator.GetBinding(type).classRef = KLua.FromIntPtr(L).Ref(LuaRegistry.Index);
        }
    }

    public partial class ObjectTranslator
    {
        const BindingFlags StaticFlags = BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy;
        const BindingFlags InstanceFlags = BindingFlags.Public | BindingFlags.Instance;

        internal class Binding
        {
            internal int id, metaRef, classRef;
            internal Type type;
            internal bool registered;
        }

        static int scannedAssemblies;
        static HashSet<string> namespaces;
        static List<MethodInfo> extensionMethods;

        readonly Dictionary<Type, Binding> bindings = new Dictionary<Type, Binding>();
        readonly List<Binding> bindingList = new List<Binding>();

        internal Binding GetBinding(Type type)
        {
            if (!bindings.TryGetValue(type, out Binding binding))
            {
                binding = new Binding { id = bindingList.Count, type = type };
                bindings[type] = binding;
                bindingList.Add(binding);
            }
            return binding;
        }

        /// <summary>
        /// The type's binding, registered on first use by its generated wrap (class
        /// XLua.CSObjectWrap.{full name without dots}Wrap) when there is one, else by reflection alone.
        /// </summary>
        internal Binding GetBinding(IntPtr L, Type type)
        {
            Binding binding = GetBinding(type);
            if (binding.registered)
                return binding;
            binding.registered = true;
            try
            {
                MethodInfo register = FindWrap(type);
                if (register != null)
                {
                    register.Invoke(null, new object[] { L });
                }
                else
                {
                    Utils.BeginObjectRegister(type, L, this, 0, 0, 0, 0);
                    Utils.EndObjectRegister(type, L, this, null, null, null, null, null);
                    Utils.BeginClassRegister(type, L, l => Construct(l, type), 0, 0, 0);
                    Utils.EndClassRegister(type, L, this);
                }
            }
            catch
            {
                binding.registered = false;
                throw;
            }
            return binding;
        }

        static MethodInfo FindWrap(Type type)
        {
            if (type.FullName == null || type.IsGenericType)
                return null;
            string name = "XLua.CSObjectWrap." + type.FullName.Replace(".", "").Replace("+", "") + "Wrap";
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type wrap = assembly.GetType(name);
                if (wrap != null)
                    return wrap.GetMethod("__Register", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(IntPtr) }, null);
            }
            return null;
        }

        void PushClass(IntPtr L, Type type) => S(L).RawGetInteger(LuaRegistry.Index, GetBinding(L, type).classRef);

        // Loads the assemblies the loaded ones reference (a type may be asked for before anything
        // touched its assembly), then finds the namespaces and the extension methods of
        // [LuaCallCSharp] or [ReflectionUse] static classes. Runs again whenever assemblies have
        // been loaded since.
        static void Scan()
        {
            Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
            if (assemblies.Length == scannedAssemblies)
                return;
            HashSet<string> loaded = new HashSet<string>(assemblies.Select(a => a.FullName));
            foreach (AssemblyName reference in assemblies.SelectMany(a => a.GetReferencedAssemblies()).ToList())
            {
                try
                {
                    if (loaded.Add(reference.FullName))
                        Assembly.Load(reference);
                }
                catch (Exception)
                {
                }
            }
            assemblies = AppDomain.CurrentDomain.GetAssemblies();
            scannedAssemblies = assemblies.Length;
            namespaces = new HashSet<string>();
            extensionMethods = new List<MethodInfo>();
            foreach (Type t in assemblies.SelectMany(LoadableTypes))
            {
                for (string ns = t.Namespace; ns != null && namespaces.Add(ns); ns = ns.Contains('.') ? ns.Substring(0, ns.LastIndexOf('.')) : null)
                {
                }
                if (t.IsSealed && t.IsAbstract && (t.IsDefined(typeof(LuaCallCSharpAttribute)) || t.IsDefined(typeof(ReflectionUseAttribute))))
                    extensionMethods.AddRange(t.GetMethods(BindingFlags.Public | BindingFlags.Static).Where(m => m.IsDefined(typeof(ExtensionAttribute))));
            }
        }

        static IEnumerable<Type> LoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }

        // CS tree lookup of a full name: the class table of the type, true for a namespace, or nil.
        internal int FindType(IntPtr L)
        {
            string name = S(L).ToString(1, false);
            for (int pass = 0; pass < 2; pass++)
            {
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type type = assembly.GetType(name);
                    if (type != null && type.IsPublic)
                    {
                        PushClass(L, type);
                        return 1;
                    }
                }
                Scan();
            }
            Push(L, namespaces.Contains(name) ? true : null);
            return 1;
        }

        // The System.Type of the binding numbered at index 1, for `typeof(CS.Some.Type)`.
        internal int TypeOf(IntPtr L)
        {
            Push(L, bindingList[(int)S(L).ToInteger(1)].type);
            return 1;
        }

        internal int Gc(IntPtr L)
        {
            int id = System.Runtime.InteropServices.Marshal.ReadInt32(S(L).ToUserData(1));
            if (objects.Remove(id, out object o) && objectIds.TryGetValue(o, out int current) && current == id)
                objectIds.Remove(o);
            return 0;
        }

        internal int ToStr(IntPtr L)
        {
            Push(L, FastGetCSObj(L, 1)?.ToString());
            return 1;
        }

        internal int CallDelegate(IntPtr L)
        {
            if (!(FastGetCSObj(L, 1) is Delegate d))
                throw new LuaException("attempt to call a C# object that is not a delegate");
            return Invoke(L, new MethodBase[] { d.GetType().GetMethod("Invoke") }, true, "Invoke");
        }

        // obj[key] for a key the wrap does not serve: a list element by 0-based number, or a member.
        internal int Index(IntPtr L)
        {
            object o = FastGetCSObj(L, 1);
            if (S(L).Type(2) == LuaType.Number)
                return Result(L, o is IList list ? list[(int)S(L).ToInteger(2)] : null, false);
            return GetMember(L, o.GetType(), o, S(L).ToString(2, false), InstanceFlags);
        }

        internal int NewIndex(IntPtr L)
        {
            object o = FastGetCSObj(L, 1);
            Type type = o.GetType();
            if (S(L).Type(2) == LuaType.Number && o is IList list)
                list[(int)S(L).ToInteger(2)] = ToCS(L, 3, type.IsArray ? type.GetElementType() : type.IsGenericType ? type.GetGenericArguments()[0] : typeof(object));
            else
                SetMember(L, type, o, S(L).ToString(2, false), InstanceFlags);
            return 0;
        }

        // Class[key] for the type numbered at index 1.
        internal int StaticIndex(IntPtr L) => GetMember(L, bindingList[(int)S(L).ToInteger(1)].type, null, S(L).ToString(2, false), StaticFlags);

        internal int StaticNewIndex(IntPtr L)
        {
            SetMember(L, bindingList[(int)S(L).ToInteger(1)].type, null, S(L).ToString(2, false), StaticFlags);
            return 0;
        }

        /// <summary>
        /// Pushes a method (all its overloads), property, field or nested type of the type, then
        /// whether Lua may cache it (methods, nested types and constants). Instances also reach the
        /// extension methods of [LuaCallCSharp] or [ReflectionUse] static classes.
        /// </summary>
        int GetMember(IntPtr L, Type type, object o, string name, BindingFlags flags)
        {
            if (name == null)
                return Result(L, null, false);
            MethodBase[] methods = type.GetMethods(flags).Where(m => m.Name == name && !m.IsGenericMethodDefinition).ToArray();
            if (methods.Length > 0)
                return PushMethods(L, methods, o != null, (o == null ? type.Name + "." : "") + name);
            PropertyInfo property = FindProperty(type, name, flags);
            if (property != null && property.CanRead)
                return Result(L, property.GetValue(o), false);
            FieldInfo field = type.GetField(name, flags);
            if (field != null)
                return Result(L, field.GetValue(o), field.IsLiteral);
            Type nested = o == null ? type.GetNestedType(name, BindingFlags.Public) : null;
            if (nested != null)
            {
                PushClass(L, nested);
                S(L).PushBoolean(true);
                return 2;
            }
            Scan();
            methods = o == null ? null : extensionMethods.Where(m => m.Name == name && m.GetParameters()[0].ParameterType.IsAssignableFrom(type)).ToArray();
            return methods?.Length > 0 ? PushMethods(L, methods, false, name) : Result(L, null, false);
        }

        int Result(IntPtr L, object value, bool cache)
        {
            Push(L, value);
            S(L).PushBoolean(cache);
            return 2;
        }

        void SetMember(IntPtr L, Type type, object o, string name, BindingFlags flags)
        {
            PropertyInfo property = FindProperty(type, name, flags);
            FieldInfo field = name == null ? null : type.GetField(name, flags);
            if (property != null && property.CanWrite)
                property.SetValue(o, ToCS(L, 3, property.PropertyType));
            else if (field != null && !field.IsInitOnly && !field.IsLiteral)
                field.SetValue(o, ToCS(L, 3, field.FieldType));
            else
                throw new LuaException("no writable member '" + name + "' in " + type.FullName);
        }

        static PropertyInfo FindProperty(Type type, string name, BindingFlags flags)
        {
            return type.GetProperties(flags).FirstOrDefault(p => p.Name == name && p.GetIndexParameters().Length == 0);
        }

        int PushMethods(IntPtr L, MethodBase[] methods, bool instance, string name)
        {
            PushFunction(L, l => Invoke(l, methods, instance, name));
            S(L).PushBoolean(true);
            return 2;
        }

        int Construct(IntPtr L, Type type)
        {
            if (type.IsValueType && S(L).GetTop() == 1)
            {
                Push(L, Activator.CreateInstance(type));
                return 1;
            }
            ConstructorInfo[] constructors = type.GetConstructors();
            if (constructors.Length == 0)
                throw new LuaException(type.FullName + " has no public constructor");
            return Invoke(L, constructors, false, type.FullName + " constructor");
        }

        /// <summary>
        /// Calls the overload whose parameters fit the Lua arguments best. Arguments start after
        /// self (instance methods) or the class table (constructors); missing optional ones take
        /// their defaults.
        /// </summary>
        int Invoke(IntPtr L, MethodBase[] methods, bool instance, string name)
        {
            KLua lua = S(L);
            object self = null;
            int first = instance || methods[0] is ConstructorInfo ? 2 : 1;
            if (instance)
            {
                self = FastGetCSObj(L, 1);
                if (self == null || !methods[0].ReflectedType.IsInstanceOfType(self))
                    throw new LuaException("invalid self for " + name + ", call it as obj:" + name + "(...)");
            }
            int n = lua.GetTop() - first + 1;
            MethodBase best = null;
            int bestScore = 0;
            foreach (MethodBase m in methods)
            {
                ParameterInfo[] ps = m.GetParameters();
                if (n > ps.Length || ps.Skip(n).Any(p => !p.IsOptional))
                    continue;
                int score = 1;
                for (int i = 0; i < n && score > 0; i++)
                {
                    int s = Match(L, first + i, ps[i].ParameterType);
                    score = s == 0 ? 0 : score + s;
                }
                // Keeps the highest-scoring overload, and the earlier one on a tie, whereas xLua's
                // reflection calls the first overload whose argument check passes, in the order it
                // holds them.
                if (score > bestScore)
                {
                    best = m;
                    bestScore = score;
                }
            }
            if (best == null)
                throw new LuaException("invalid arguments to " + name + "!");
            ParameterInfo[] parameters = best.GetParameters();
            object[] args = new object[parameters.Length];
            for (int i = 0; i < args.Length; i++)
                args[i] = i < n ? ToCS(L, first + i, parameters[i].ParameterType) : Type.Missing;
            object result = best is ConstructorInfo constructor ? constructor.Invoke(args) : best.Invoke(self, args);
            if (best is MethodInfo method && method.ReturnType == typeof(void))
                return 0;
            Push(L, result);
            return 1;
        }
    }
}
