/*
 * Registers UIDragResize for Lua, with MonoBehaviour as its base and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIDragResize : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIDragResize");
		createTypeMetatable(l,null, typeof(UIDragResize),typeof(UnityEngine.MonoBehaviour));
	}
}
