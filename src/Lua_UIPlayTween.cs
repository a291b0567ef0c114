/*
 * Registers UIPlayTween for Lua under its own name, with MonoBehaviour as base and no members.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIPlayTween : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIPlayTween");
		createTypeMetatable(l,null, typeof(UIPlayTween),typeof(UnityEngine.MonoBehaviour));
	}
}
