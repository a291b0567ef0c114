using System.Collections;
using SLua;
using UnityEngine;

/// <summary>
/// The Lua system: starts the Lua service and runs the game's scripts during PreLoad, and ticks
/// the Lua timers every frame of every state.
/// </summary>
public class CSluaSys : CGameSystem
{
    /// <summary>
    /// Run in this order, one a frame: the data tables first, then the scripts that read them.
    /// </summary>
    static readonly string[] Scripts = { "Lua_Table", "BridgingClass", "MsgManager" };

    static CSluaSys _Instance = null;

    public static CSluaSys Instance
    {
        get
        {
            if (_Instance == null)
            {
                _Instance = CGameRoot.GetGameSystem<CSluaSys>();
            }
            return _Instance;
        }
    }

    public IEnumerator preLoadLua()
    {
        SingletonO<MyLuaSrv>.Instance.Start();
        for (int i = 0; i < Scripts.Length; i++)
        {
            yield return null;
            SingletonO<MyLuaSrv>.Instance.DoFile(Scripts[i]);
        }
    }

    public override void SysUpdate()
    {
        LuaTimer.tick(Time.deltaTime);
    }
}
