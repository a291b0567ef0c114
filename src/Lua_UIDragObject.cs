/*
 * Registers UIDragObject for Lua, with MonoBehaviour as its base and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIDragObject : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIDragObject");
		createTypeMetatable(l,null, typeof(UIDragObject),typeof(UnityEngine.MonoBehaviour));
	}
}
