// Stand-in for SLua's LuaState over KeraLua: owns a real Lua 5.4 state, runs chunks, hands out globals
// and keeps the C# objects that Lua holds as userdata.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using KeraLua;

namespace SLua
{
    public class LuaState : IDisposable
    {
        // Class tables, method wrappers and metatables of bound types, built by the binders through
        // LuaObject. A bound call returns a success flag first; the wrapper strips it or raises the error.
        const string Boot = @"
local gc = ...
local api, types = {}, {}
api.cache = setmetatable({}, { __mode = 'v' })
api.default = { __gc = gc, __slua = true }

local function unwrap(ok, ...)
    if ok == false then error((...), 2) end
    return ...
end
local function wrap(f)
    return function(...) return unwrap(f(...)) end
end
local function find(c, kind, k)
    local f = c[kind .. 'm'][k]
    if f then return f end
    local p = c[kind .. 'p'][k]
    if p then return nil, p end
    for _, b in ipairs(c.bases) do
        if types[b] then return find(types[b], kind, k) end
    end
end
local function path(name, v)
    local t = _G
    for k, last in string.gmatch(name, '([^%.]+)()') do
        if last > #name and v ~= nil then
            rawset(t, k, v)
        elseif t[k] == nil and v ~= nil then
            rawset(t, k, {})
        end
        t = t[k]
        if type(t) ~= 'table' then return last > #name and t or nil end
    end
    return t
end

function api.getpath(name) return path(name) end
function api.enumtable(name) return path(name) or path(name, {}) end
function api.index(t, k) return t[k] end
function api.newindex(t, k, v) t[k] = v end
function api.traceback(m) return debug.traceback(tostring(m), 2) end
function api.newclass(name) return { name = name, sm = {}, im = {}, sp = {}, ip = {}, bases = {} } end
function api.method(c, name, static, f) c[static and 'sm' or 'im'][name] = wrap(f) end
function api.prop(c, name, get, set, inst)
    c[inst and 'ip' or 'sp'][name] = { get = get and wrap(get), set = set and wrap(set) }
end
function api.finish(c, tname, bases, ctor)
    c.bases = bases
    types[tname] = c
    local function get(kind, o, k)
        local f, p = find(c, kind, k)
        if f then return f end
        if p and p.get then return p.get(o) end
    end
    local function set(kind, o, k, v)
        local _, p = find(c, kind, k)
        if not (p and p.set) then error(c.name .. '.' .. tostring(k) .. ' cannot be set', 2) end
        return p.set(o, v)
    end
    path(c.name, setmetatable(path(c.name) or {}, {
        __index = function(t, k) return get('s', t, k) end,
        __newindex = function(t, k, v) return set('s', t, k, v) end,
        __call = ctor and wrap(ctor),
    }))
    return {
        __index = function(o, k) return get('i', o, k) end,
        __newindex = function(o, k, v) return set('i', o, k, v) end,
        __tostring = function() return c.name end,
        __gc = gc, __slua = true,
    }
end
return api
";

        static readonly Dictionary<IntPtr, LuaState> states = new Dictionary<IntPtr, LuaState>();
        static readonly KeraLua.LuaFunction collectFunction = collect;

        internal Lua lua;
        int apiRef;
        readonly List<object> objects = new List<object>();
        readonly Stack<int> freeIds = new Stack<int>();
        readonly Dictionary<object, int> objectIds = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        internal readonly Dictionary<Type, int> metaRefs = new Dictionary<Type, int>();
        internal readonly ConcurrentQueue<int> deadRefs = new ConcurrentQueue<int>();

        /// <summary>The raw state handle that binders receive.</summary>
        public IntPtr L
        {
            get { return lua.Handle; }
        }

        public LuaState()
        {
            lua = new Lua();
            lua.Encoding = Encoding.UTF8;
            states[lua.Handle] = this;
            lua.LoadString(Boot, "slua");
            lua.PushCFunction(collectFunction);
            lua.Call(1, 1);
            apiRef = lua.Ref(LuaRegistry.Index);
        }

        internal static LuaState get(IntPtr l)
        {
            return states[Lua.FromIntPtr(l).MainThread.Handle];
        }

        /// <summary>Runs a chunk of Lua source; returns what it returned (null, one value or object[]).</summary>
        public object doString(string chunk, string chunkName = "chunk")
        {
            return doBuffer(Encoding.UTF8.GetBytes(chunk), chunkName);
        }

        public object doBuffer(byte[] chunk, string chunkName)
        {
            int top = lua.GetTop();
            pushApi(lua, "traceback");
            if (lua.LoadBuffer(chunk, chunkName) != LuaStatus.OK)
            {
                string message = lua.ToString(-1, false);
                lua.SetTop(top);
                throw new Exception(message);
            }
            return pcall(lua, top, 0);
        }

        /// <summary>The value at a dotted global name ("BridgingClass.GetLuaTable"), or null.</summary>
        public object getObject(string name)
        {
            lua.PushString(name);
            callApi(lua, "getpath", 1, 1);
            object o = toObject(lua, -1);
            lua.Pop(1);
            return o;
        }

        public LuaFunction getFunction(string name)
        {
            return getObject(name) as LuaFunction;
        }

        public LuaTable getTable(string name)
        {
            return getObject(name) as LuaTable;
        }

        public void Dispose()
        {
            if (lua != null)
            {
                IntPtr handle = L;
                lua.Close();
                states.Remove(handle);
                lua = null;
            }
        }

        /// <summary>Calls the function pushed above the error handler at top + 1 with its nargs arguments.</summary>
        internal object pcall(Lua l, int top, int nargs)
        {
            if (l.PCall(nargs, -1, top + 1) != LuaStatus.OK)
            {
                string message = l.ToString(-1, false);
                l.SetTop(top);
                throw new Exception(message);
            }
            int n = l.GetTop() - top - 1;
            object result = null;
            if (n == 1)
            {
                result = toObject(l, top + 2);
            }
            else if (n > 1)
            {
                object[] results = new object[n];
                for (int i = 0; i < n; i++)
                {
                    results[i] = toObject(l, top + 2 + i);
                }
                result = results;
            }
            l.SetTop(top);
            return result;
        }

        internal void pushApi(Lua l, string name)
        {
            l.RawGetInteger(LuaRegistry.Index, apiRef);
            l.GetField(-1, name);
            l.Remove(-2);
        }

        /// <summary>Calls a function of the boot chunk on the nargs values on top of the stack.</summary>
        internal void callApi(Lua l, string name, int nargs, int nresults)
        {
            pushApi(l, name);
            l.Insert(-nargs - 1);
            if (l.PCall(nargs, nresults, 0) != LuaStatus.OK)
            {
                string message = l.ToString(-1, false);
                l.Pop(1);
                throw new Exception(message);
            }
        }

        internal int newRef(Lua l)
        {
            int dead;
            while (deadRefs.TryDequeue(out dead))
            {
                l.Unref(LuaRegistry.Index, dead);
            }
            return l.Ref(LuaRegistry.Index);
        }

        internal void push(Lua l, object o)
        {
            switch (o)
            {
                case null:
                    l.PushNil();
                    return;
                case bool b:
                    l.PushBoolean(b);
                    return;
                case string s:
                    l.PushString(s);
                    return;
                case byte[] bytes:
                    l.PushBuffer(bytes);
                    return;
                case LuaVar v:
                    v.push(l);
                    return;
                case Enum e:
                    l.PushInteger(Convert.ToInt64(e));
                    return;
                case float or double or decimal:
                    l.PushNumber(Convert.ToDouble(o));
                    return;
                case ulong u:
                    l.PushInteger(unchecked((long)u));
                    return;
                case sbyte or byte or short or ushort or int or uint or long or char:
                    l.PushInteger(Convert.ToInt64(o));
                    return;
                case Array a:
                    l.CreateTable(a.Length, 0);
                    for (int i = 0; i < a.Length; i++)
                    {
                        push(l, a.GetValue(i));
                        l.RawSetInteger(-2, i + 1);
                    }
                    return;
            }
            pushObject(l, o);
        }

        /// <summary>Pushes o as userdata holding its id, with the metatable of its nearest bound type.</summary>
        void pushObject(Lua l, object o)
        {
            int id;
            if (objectIds.TryGetValue(o, out id))
            {
                pushApi(l, "cache");
                if (l.RawGetInteger(-1, id) == LuaType.UserData)
                {
                    l.Remove(-2);
                    return;
                }
                l.Pop(2);
            }
            if (freeIds.Count > 0)
            {
                id = freeIds.Pop();
                objects[id] = o;
            }
            else
            {
                id = objects.Count;
                objects.Add(o);
            }
            objectIds[o] = id;
            Marshal.WriteInt32(l.NewUserData(4), id);
            int meta = 0;
            for (Type t = o.GetType(); t != null && meta == 0; t = t.BaseType)
            {
                metaRefs.TryGetValue(t, out meta);
            }
            if (meta != 0)
            {
                l.RawGetInteger(LuaRegistry.Index, meta);
            }
            else
            {
                pushApi(l, "default");
            }
            l.SetMetaTable(-2);
            pushApi(l, "cache");
            l.PushCopy(-2);
            l.RawSetInteger(-2, id);
            l.Pop(1);
        }

        internal object toObject(Lua l, int index)
        {
            switch (l.Type(index))
            {
                case LuaType.Boolean:
                    return l.ToBoolean(index);
                case LuaType.Number:
                    // Integers come back as long and other numbers as double, whereas SLua returns
                    // every Lua number as double.
                    return l.IsInteger(index) ? (object)l.ToInteger(index) : l.ToNumber(index);
                case LuaType.String:
                    return l.ToString(index, false);
                case LuaType.Table:
                    l.PushCopy(index);
                    return new LuaTable(this, newRef(l));
                case LuaType.Function:
                    l.PushCopy(index);
                    return new LuaFunction(this, newRef(l));
                case LuaType.UserData:
                    return toUserObject(l, index);
                default:
                    return null;
            }
        }

        internal object toUserObject(Lua l, int index)
        {
            if (l.Type(index) != LuaType.UserData || !l.GetMetaTable(index))
            {
                return null;
            }
            l.PushString("__slua");
            bool ours = l.RawGet(-2) == LuaType.Boolean;
            l.Pop(2);
            return ours ? objects[Marshal.ReadInt32(l.ToUserData(index))] : null;
        }

        static int collect(IntPtr l)
        {
            try
            {
                Lua lua = Lua.FromIntPtr(l);
                LuaState state = get(l);
                int id = Marshal.ReadInt32(lua.ToUserData(1));
                object o = state.objects[id];
                int current;
                if (o != null && state.objectIds.TryGetValue(o, out current) && current == id)
                {
                    state.objectIds.Remove(o);
                }
                state.objects[id] = null;
                state.freeIds.Push(id);
            }
            catch (Exception)
            {
            }
            return 0;
        }
    }
}
