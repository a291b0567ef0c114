/*
 * Registers UIInput for Lua, with MonoBehaviour as its base and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIInput : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIInput");
		createTypeMetatable(l,null, typeof(UIInput),typeof(UnityEngine.MonoBehaviour));
	}
}
