/*
 * Registers UITooltip with Lua as a MonoBehaviour subtype, exposing no members.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UITooltip : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UITooltip");
		createTypeMetatable(l,null, typeof(UITooltip),typeof(UnityEngine.MonoBehaviour));
	}
}
