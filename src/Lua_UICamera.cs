/*
 * Registers UICamera for Lua, with MonoBehaviour as its base and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UICamera : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UICamera");
		createTypeMetatable(l,null, typeof(UICamera),typeof(UnityEngine.MonoBehaviour));
	}
}
