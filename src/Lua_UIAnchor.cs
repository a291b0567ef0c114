/*
 * Registers UIAnchor for Lua, with MonoBehaviour as its base and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIAnchor : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIAnchor");
		createTypeMetatable(l,null, typeof(UIAnchor),typeof(UnityEngine.MonoBehaviour));
	}
}
