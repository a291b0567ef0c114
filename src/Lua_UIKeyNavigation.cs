/*
 * Registers UIKeyNavigation for Lua, with MonoBehaviour as its base type and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIKeyNavigation : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIKeyNavigation");
		createTypeMetatable(l,null, typeof(UIKeyNavigation),typeof(UnityEngine.MonoBehaviour));
	}
}
