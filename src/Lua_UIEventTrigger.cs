/*
 * Registers UIEventTrigger for Lua, with MonoBehaviour as its base type and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIEventTrigger : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIEventTrigger");
		createTypeMetatable(l,null, typeof(UIEventTrigger),typeof(UnityEngine.MonoBehaviour));
	}
}
