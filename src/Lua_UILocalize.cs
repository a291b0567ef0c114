/*
 * Registers UILocalize with Lua as a MonoBehaviour subtype, adding no members of its own.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UILocalize : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UILocalize");
		createTypeMetatable(l,null, typeof(UILocalize),typeof(UnityEngine.MonoBehaviour));
	}
}
