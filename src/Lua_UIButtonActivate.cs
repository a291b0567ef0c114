/*
 * Registers UIButtonActivate for Lua, with MonoBehaviour as its base type and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIButtonActivate : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIButtonActivate");
		createTypeMetatable(l,null, typeof(UIButtonActivate),typeof(UnityEngine.MonoBehaviour));
	}
}
