/*
 * Registers NGUIText as a Lua type with no members and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_NGUIText : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"NGUIText");
		createTypeMetatable(l,null, typeof(NGUIText));
	}
}
