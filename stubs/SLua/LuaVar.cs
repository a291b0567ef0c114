// Stand-in for SLua's LuaVar, LuaTable and LuaFunction over KeraLua: C# handles on Lua values held
// through registry references.
using System;
using System.Collections.Generic;
using KeraLua;

namespace SLua
{
    public class LuaVar : IDisposable
    {
        internal LuaState state;
        internal int valueref;

        internal LuaVar(LuaState state, int valueref)
        {
            this.state = state;
            this.valueref = valueref;
        }

        ~LuaVar()
        {
            if (valueref != 0)
            {
                state.deadRefs.Enqueue(valueref);
            }
        }

        public void Dispose()
        {
            if (valueref != 0 && state.lua != null)
            {
                state.lua.Unref(LuaRegistry.Index, valueref);
            }
            valueref = 0;
            GC.SuppressFinalize(this);
        }

        internal void push(Lua l)
        {
            if (valueref == 0)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            l.RawGetInteger(LuaRegistry.Index, valueref);
        }
    }

    public class LuaTable : LuaVar
    {
        public struct TablePair
        {
            /// <summary>
            /// Carries the value only, while SLua's TablePair also has a key field, so code that
            /// reads a pair's key works with SLua but not with this stub.
            /// </summary>
            public object value;
        }

        internal LuaTable(LuaState state, int valueref) : base(state, valueref)
        {
        }

        public LuaTable(LuaState state) : base(state, 0)
        {
            state.lua.NewTable();
            valueref = state.newRef(state.lua);
        }

        /// <summary>Integers come back as long, other numbers as double, tables and functions as refs.</summary>
        public object this[string key]
        {
            // This indexer only has a getter here; SLua's LuaTable also lets a string key be
            // assigned through it.
            get { return get(key); }
        }

        public object this[int key]
        {
            get { return get(key); }
            set { set(key, value); }
        }

        public int length()
        {
            Lua l = state.lua;
            push(l);
            int n = (int)l.RawLen(-1);
            l.Pop(1);
            return n;
        }

        /// <summary>Enumerates a snapshot of the table's values taken when enumeration starts.</summary>
        public IEnumerator<TablePair> GetEnumerator()
        {
            Lua l = state.lua;
            List<TablePair> pairs = new List<TablePair>();
            push(l);
            l.PushNil();
            while (l.Next(-2))
            {
                pairs.Add(new TablePair { value = state.toObject(l, -1) });
                l.Pop(1);
            }
            l.Pop(1);
            return pairs.GetEnumerator();
        }

        object get(object key)
        {
            Lua l = state.lua;
            push(l);
            state.push(l, key);
            state.callApi(l, "index", 2, 1);
            object o = state.toObject(l, -1);
            l.Pop(1);
            return o;
        }

        void set(object key, object value)
        {
            Lua l = state.lua;
            push(l);
            state.push(l, key);
            state.push(l, value);
            state.callApi(l, "newindex", 3, 0);
        }
    }

    public class LuaFunction : LuaVar
    {
        internal LuaFunction(LuaState state, int valueref) : base(state, valueref)
        {
        }

        /// <summary>Returns null for no result, the value for one, object[] for several; a Lua error throws.</summary>
        public object call(params object[] args)
        {
            Lua l = state.lua;
            int top = l.GetTop();
            state.pushApi(l, "traceback");
            push(l);
            int n = args == null ? 0 : args.Length;
            for (int i = 0; i < n; i++)
            {
                state.push(l, args[i]);
            }
            return state.pcall(l, top, n);
        }
    }
}
