/*
 * Registers UI2DSprite for Lua, with UIBasicSprite as its base and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UI2DSprite : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UI2DSprite");
		createTypeMetatable(l,null, typeof(UI2DSprite),typeof(UIBasicSprite));
	}
}
