/*
 * Registers UIButtonKeys for Lua, with MonoBehaviour as its base and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIButtonKeys : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIButtonKeys");
		createTypeMetatable(l,null, typeof(UIButtonKeys),typeof(UnityEngine.MonoBehaviour));
	}
}
