/*
 * Registers UIKeyBinding for Lua, with MonoBehaviour as its base and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIKeyBinding : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIKeyBinding");
		createTypeMetatable(l,null, typeof(UIKeyBinding),typeof(UnityEngine.MonoBehaviour));
	}
}
