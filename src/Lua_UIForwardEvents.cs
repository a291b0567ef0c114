/*
 * Registers UIForwardEvents for Lua, with MonoBehaviour as its base type and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIForwardEvents : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIForwardEvents");
		createTypeMetatable(l,null, typeof(UIForwardEvents),typeof(UnityEngine.MonoBehaviour));
	}
}
