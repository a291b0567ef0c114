/*
 * Registers UIDragCamera for Lua, with MonoBehaviour as its base and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIDragCamera : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIDragCamera");
		createTypeMetatable(l,null, typeof(UIDragCamera),typeof(UnityEngine.MonoBehaviour));
	}
}
