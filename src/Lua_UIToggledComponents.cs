/*
 * Registers UIToggledComponents with Lua, binding no members and naming MonoBehaviour as base.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIToggledComponents : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIToggledComponents");
		createTypeMetatable(l,null, typeof(UIToggledComponents),typeof(UnityEngine.MonoBehaviour));
	}
}
