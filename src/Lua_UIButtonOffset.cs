/*
 * Registers UIButtonOffset for Lua, with MonoBehaviour as its base type and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIButtonOffset : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIButtonOffset");
		createTypeMetatable(l,null, typeof(UIButtonOffset),typeof(UnityEngine.MonoBehaviour));
	}
}
