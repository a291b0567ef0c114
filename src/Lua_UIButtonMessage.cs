/*
 * Registers UIButtonMessage for Lua, with MonoBehaviour as its base type and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIButtonMessage : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIButtonMessage");
		createTypeMetatable(l,null, typeof(UIButtonMessage),typeof(UnityEngine.MonoBehaviour));
	}
}
