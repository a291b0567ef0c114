/*
 * Registers UIButtonScale for Lua, with MonoBehaviour as its base type and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIButtonScale : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIButtonScale");
		createTypeMetatable(l,null, typeof(UIButtonScale),typeof(UnityEngine.MonoBehaviour));
	}
}
