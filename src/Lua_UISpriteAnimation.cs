/*
 * Registers UISpriteAnimation with Lua as a MonoBehaviour subtype exposing no members of its own.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UISpriteAnimation : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UISpriteAnimation");
		createTypeMetatable(l,null, typeof(UISpriteAnimation),typeof(UnityEngine.MonoBehaviour));
	}
}
