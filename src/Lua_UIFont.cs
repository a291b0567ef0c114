/*
 * Registers UIFont for Lua, with MonoBehaviour as its base and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIFont : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIFont");
		createTypeMetatable(l,null, typeof(UIFont),typeof(UnityEngine.MonoBehaviour));
	}
}
