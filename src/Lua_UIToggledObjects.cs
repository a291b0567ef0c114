/*
 * Makes UIToggledObjects known to Lua with no members bound and MonoBehaviour as base type.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIToggledObjects : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIToggledObjects");
		createTypeMetatable(l,null, typeof(UIToggledObjects),typeof(UnityEngine.MonoBehaviour));
	}
}
