/*
 * Publishes the UIBasicSprite.Flip enum to Lua as a table of four named values from 0 to 3.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIBasicSprite_Flip : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"UIBasicSprite.Flip");
		addMember(l,0,"Nothing");
		addMember(l,1,"Horizontally");
		addMember(l,2,"Vertically");
		addMember(l,3,"Both");
		// Pops the enum table that getEnumTable left on the stack, leaving the stack balanced.
		LuaDLL.lua_pop(l, 1);
	}
}
