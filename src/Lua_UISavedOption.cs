/*
 * Registers UISavedOption with Lua, binding no members and naming MonoBehaviour as its base type.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UISavedOption : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UISavedOption");
		createTypeMetatable(l,null, typeof(UISavedOption),typeof(UnityEngine.MonoBehaviour));
	}
}
