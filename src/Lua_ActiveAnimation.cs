/*
 * Exposes ActiveAnimation to Lua through SLua: a type table plus a metatable based on
 * MonoBehaviour.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_ActiveAnimation : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"ActiveAnimation");
		createTypeMetatable(l,null, typeof(ActiveAnimation),typeof(UnityEngine.MonoBehaviour));
	}
}
