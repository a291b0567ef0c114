/*
 * Registers UIInputOnGUI for Lua, with MonoBehaviour as its base and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIInputOnGUI : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIInputOnGUI");
		createTypeMetatable(l,null, typeof(UIInputOnGUI),typeof(UnityEngine.MonoBehaviour));
	}
}
