/*
 * Makes UIOrthoCamera known to Lua, with no members bound and MonoBehaviour named as its base.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIOrthoCamera : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIOrthoCamera");
		createTypeMetatable(l,null, typeof(UIOrthoCamera),typeof(UnityEngine.MonoBehaviour));
	}
}
