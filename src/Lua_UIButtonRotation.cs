/*
 * Registers UIButtonRotation for Lua, with MonoBehaviour as its base type and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIButtonRotation : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIButtonRotation");
		createTypeMetatable(l,null, typeof(UIButtonRotation),typeof(UnityEngine.MonoBehaviour));
	}
}
