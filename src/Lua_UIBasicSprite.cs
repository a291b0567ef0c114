/*
 * Registers UIBasicSprite for Lua, with UIWidget as its base and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIBasicSprite : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIBasicSprite");
		createTypeMetatable(l,null, typeof(UIBasicSprite),typeof(UIWidget));
	}
}
