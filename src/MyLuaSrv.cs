using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SLua;
using UnityEngine;

/// <summary>
/// The game's Lua service: one Lua state with the game's classes bound into it and its scripts
/// (Assets/Resources/Lua/) run in it.
/// </summary>
public class MyLuaSrv : SingletonO<MyLuaSrv>
{
    public LuaState luaState { get; private set; }

    /// <summary>
    /// Creates a new state and runs every binder of the [LuaBinder] lists (SLua.BindCustom) in
    /// their order. The Lua readers drop the functions they hold from an earlier state.
    /// </summary>
    public void Start()
    {
        if (luaState != null)
        {
            luaState.Dispose();
            SingletonO<UserData>.Instance.Dispose();
            SingletonO<RoomData>.Instance.Dispose();
            SingletonO<SkillData>.Instance.Dispose();
            SingletonO<CoachData>.Instance.Dispose();
            SingletonO<PreviewSkillData>.Instance.Dispose();
            SingletonO<MsgManager>.Instance.Dispose();
            SingletonO<ScreenEffectController>.Instance.SysFinalize();
        }
        luaState = new LuaState();
        foreach (Action<IntPtr> reg in GetBindList())
        {
            reg(luaState.L);
        }
    }

    static List<Action<IntPtr>> GetBindList()
    {
        List<Action<IntPtr>> list = new List<Action<IntPtr>>();
        IEnumerable<Type> binders = typeof(MyLuaSrv).Assembly.GetTypes().Where(t => t.GetCustomAttribute<LuaBinderAttribute>() != null);
        foreach (Type t in binders.OrderBy(t => t.GetCustomAttribute<LuaBinderAttribute>().order))
        {
            list.AddRange((Action<IntPtr>[])t.GetMethod("GetBindList").Invoke(null, null));
        }
        return list;
    }

    /// <summary>
    /// Runs the script Assets/Resources/Lua/name.lua and returns what it returned; a missing script is
    /// a Lua error that names it.
    /// </summary>
    public object DoFile(string name)
    {
        TextAsset script = Resources.Load<TextAsset>("Lua/" + name);
        if (script == null)
        {
            throw new Exception("cannot open Lua/" + name + ".lua");
        }
        return luaState.doString(script.text, "@Lua/" + name + ".lua");
    }

    public LuaFunction GetFunction(string name)
    {
        return luaState == null ? null : luaState.getFunction(name);
    }

    public LuaTable GetTable(string name)
    {
        return luaState == null ? null : luaState.getTable(name);
    }

    public void GC()
    {
        if (luaState != null)
        {
            luaState.doString("collectgarbage()", "GC");
        }
    }
}
