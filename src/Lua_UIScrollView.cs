/*
 * Registers UIScrollView with Lua as a MonoBehaviour subtype; no members are bound here.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIScrollView : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIScrollView");
		createTypeMetatable(l,null, typeof(UIScrollView),typeof(UnityEngine.MonoBehaviour));
	}
}
