/*
 * Registers UIAtlas for Lua, with MonoBehaviour as its base and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIAtlas : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIAtlas");
		createTypeMetatable(l,null, typeof(UIAtlas),typeof(UnityEngine.MonoBehaviour));
	}
}
