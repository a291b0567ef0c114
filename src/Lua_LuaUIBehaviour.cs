/*
 * Registers LuaUIBehaviour for Lua without a constructor, with LuaBehaviour's binding as base.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_LuaUIBehaviour : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"LuaUIBehaviour");
		createTypeMetatable(l,null, typeof(LuaUIBehaviour),typeof(LuaBehaviour));
	}
}
