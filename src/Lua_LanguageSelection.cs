/*
 * Registers LanguageSelection for Lua with no constructor, on MonoBehaviour's binding as base.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_LanguageSelection : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"LanguageSelection");
		createTypeMetatable(l,null, typeof(LanguageSelection),typeof(UnityEngine.MonoBehaviour));
	}
}
