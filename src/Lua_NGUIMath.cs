/*
 * Registers NGUIMath as a Lua type with no members and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_NGUIMath : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"NGUIMath");
		createTypeMetatable(l,null, typeof(NGUIMath));
	}
}
