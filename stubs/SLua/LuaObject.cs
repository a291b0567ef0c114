// Stand-in for SLua's LuaObject and LuaDelegation over KeraLua: the helpers that the Lua_* binders call
// to register types, enums and members, and to move values between the Lua stack and C#.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using KeraLua;
using LuaInterface;

namespace SLua
{
    public class LuaObject
    {
        // Native code holds only function pointers, so every delegate handed to it stays referenced here.
        static readonly Dictionary<LuaCSFunction, KeraLua.LuaFunction> natives = new Dictionary<LuaCSFunction, KeraLua.LuaFunction>();

        static void pushFunction(Lua l, LuaCSFunction f)
        {
            if (f == null)
            {
                l.PushNil();
                return;
            }
            KeraLua.LuaFunction native;
            if (!natives.TryGetValue(f, out native))
            {
                native = new KeraLua.LuaFunction(f);
                natives[f] = native;
            }
            l.PushCFunction(native);
        }

        /// <summary>Leaves a new class table for name on the stack; addMember fills it, createTypeMetatable finishes it.</summary>
        public static void getTypeTable(IntPtr l, string name)
        {
            Lua lua = Lua.FromIntPtr(l);
            lua.PushString(name);
            LuaState.get(l).callApi(lua, "newclass", 1, 1);
        }

        /// <summary>Adds a method named after f; a name ending in "_s" is a static method without that suffix.</summary>
        public static void addMember(IntPtr l, LuaCSFunction f)
        {
            Lua lua = Lua.FromIntPtr(l);
            string name = f.Method.Name;
            bool isStatic = name.EndsWith("_s");
            lua.PushCopy(-1);
            lua.PushString(isStatic ? name.Substring(0, name.Length - 2) : name);
            lua.PushBoolean(isStatic);
            pushFunction(lua, f);
            LuaState.get(l).callApi(lua, "method", 4, 0);
        }

        /// <summary>Adds a property; a null setter makes it read-only from Lua.</summary>
        public static void addMember(IntPtr l, string name, LuaCSFunction get, LuaCSFunction set, bool isInstance)
        {
            Lua lua = Lua.FromIntPtr(l);
            lua.PushCopy(-1);
            lua.PushString(name);
            pushFunction(lua, get);
            pushFunction(lua, set);
            lua.PushBoolean(isInstance);
            LuaState.get(l).callApi(lua, "prop", 5, 0);
        }

        /// <summary>Sets one value of the enum table left by getEnumTable.</summary>
        public static void addMember(IntPtr l, int value, string name)
        {
            Lua lua = Lua.FromIntPtr(l);
            lua.PushInteger(value);
            lua.SetField(-2, name);
        }

        /// <summary>Leaves the global table for the enum name on the stack; the binder pops it.</summary>
        public static void getEnumTable(IntPtr l, string name)
        {
            Lua lua = Lua.FromIntPtr(l);
            lua.PushString(name);
            LuaState.get(l).callApi(lua, "enumtable", 1, 1);
        }

        /// <summary>
        /// Pops the class table, publishes it as a global under its name (callable as a constructor when
        /// constructor is given) and makes the metatable for pushed objects of type self. Members missing
        /// there are looked up on the nearest bound type of parent (default: self's base type) and upward.
        /// </summary>
        public static void createTypeMetatable(IntPtr l, LuaCSFunction constructor, Type self, Type parent = null)
        {
            Lua lua = Lua.FromIntPtr(l);
            LuaState state = LuaState.get(l);
            lua.PushString(self.FullName);
            lua.NewTable();
            int i = 0;
            for (Type t = parent ?? self.BaseType; t != null; t = t.BaseType)
            {
                lua.PushString(t.FullName);
                lua.RawSetInteger(-2, ++i);
            }
            pushFunction(lua, constructor);
            state.callApi(lua, "finish", 4, 1);
            state.metaRefs[self] = lua.Ref(LuaRegistry.Index);
        }

        /// <summary>Pushes numbers, strings, bools, nil, arrays (as tables), Lua refs; any other object as userdata.</summary>
        public static void pushValue(IntPtr l, object o)
        {
            LuaState.get(l).push(Lua.FromIntPtr(l), o);
        }

        /// <summary>Reads the value at index p as T: bound objects, enums from numbers, delegates from functions,
        /// Unity values (Vector3, Color, ...) from tables.</summary>
        public static void checkType<T>(IntPtr l, int p, out T v)
        {
            Lua lua = Lua.FromIntPtr(l);
            v = (T)convert(LuaState.get(l).toObject(lua, p), typeof(T));
        }

        public static object checkSelf(IntPtr l)
        {
            object self = LuaState.get(l).toUserObject(Lua.FromIntPtr(l), 1);
            if (self == null)
            {
                throw new Exception("expect self, but get " + Lua.FromIntPtr(l).TypeName(1));
            }
            return self;
        }

        /// <summary>Reads a Lua array table (or a string, for bytes) at index p.</summary>
        public static void checkArray<T>(IntPtr l, int p, out T[] ta)
        {
            Lua lua = Lua.FromIntPtr(l);
            LuaState state = LuaState.get(l);
            p = lua.AbsIndex(p);
            LuaType type = lua.Type(p);
            if (type == LuaType.String && typeof(T) == typeof(byte))
            {
                ta = (T[])(object)lua.ToBuffer(p, false);
            }
            else if (type == LuaType.Table)
            {
                ta = new T[lua.RawLen(p)];
                for (int i = 0; i < ta.Length; i++)
                {
                    lua.RawGetInteger(p, i + 1);
                    ta[i] = (T)convert(state.toObject(lua, -1), typeof(T));
                    lua.Pop(1);
                }
            }
            else
            {
                ta = (T[])convert(state.toObject(lua, p), typeof(T[]));
            }
        }

        /// <summary>Hands the exception to the calling Lua code, which raises it as a Lua error.</summary>
        public static int error(IntPtr l, Exception e)
        {
            Lua lua = Lua.FromIntPtr(l);
            lua.PushBoolean(false);
            lua.PushString(e.Message);
            return 2;
        }

        internal static object convert(object o, Type t)
        {
            if (o == null)
            {
                if (t.IsValueType && Nullable.GetUnderlyingType(t) == null)
                {
                    throw new Exception("expect " + t.Name + ", but get nil");
                }
                return null;
            }
            if (t.IsInstanceOfType(o))
            {
                return o;
            }
            if (t.IsEnum)
            {
                return Enum.ToObject(t, Convert.ToInt64(o));
            }
            if (o is LuaFunction && typeof(Delegate).IsAssignableFrom(t))
            {
                return LuaDelegation.make(t, (LuaFunction)o);
            }
            if (o is IConvertible && typeof(IConvertible).IsAssignableFrom(t))
            {
                return Convert.ChangeType(o, t, CultureInfo.InvariantCulture);
            }
            if (o is LuaTable && t.IsValueType && t.Namespace == "UnityEngine")
            {
                // A Unity value comes as a table of its fields ({x=,y=,z=}, {r=,g=,b=,a=}); a missing one is 0.
                object v = Activator.CreateInstance(t);
                foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    f.SetValue(v, convert(((LuaTable)o)[f.Name] ?? 0L, f.FieldType));
                }
                return v;
            }
            throw new Exception("expect " + t.Name + ", but get " + o.GetType().Name);
        }
    }

    public class LuaDelegation
    {
        static readonly Dictionary<Type, Func<LuaFunction, Delegate>> makers = new Dictionary<Type, Func<LuaFunction, Delegate>>();

        /// <summary>Reads a Lua function at index p as a delegate of type T that calls back into Lua.</summary>
        public static void checkDelegate<T>(IntPtr l, int p, out T ua) where T : Delegate
        {
            LuaObject.checkType(l, p, out ua);
        }

        internal static Delegate make(Type t, LuaFunction f)
        {
            Func<LuaFunction, Delegate> maker;
            if (!makers.TryGetValue(t, out maker))
            {
                System.Reflection.MethodInfo invoke = t.GetMethod("Invoke");
                ParameterExpression function = Expression.Parameter(typeof(LuaFunction));
                ParameterExpression[] args = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType)).ToArray();
                Expression body = Expression.Call(function, typeof(LuaFunction).GetMethod("call"),
                    Expression.NewArrayInit(typeof(object), args.Select(a => Expression.Convert(a, typeof(object)))));
                if (invoke.ReturnType != typeof(void))
                {
                    body = Expression.Convert(Expression.Call(typeof(LuaObject).GetMethod("convert", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static),
                        body, Expression.Constant(invoke.ReturnType)), invoke.ReturnType);
                }
                maker = Expression.Lambda<Func<LuaFunction, Delegate>>(Expression.Lambda(t, body, args), function).Compile();
                makers[t] = maker;
            }
            return maker(f);
        }
    }
}
