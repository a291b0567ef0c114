/*
 * Registers UI2DSpriteAnimation for Lua, with MonoBehaviour as its base type and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UI2DSpriteAnimation : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UI2DSpriteAnimation");
		createTypeMetatable(l,null, typeof(UI2DSpriteAnimation),typeof(UnityEngine.MonoBehaviour));
	}
}
