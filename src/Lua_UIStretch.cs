/*
 * Registers UIStretch for Lua with no bound members and MonoBehaviour as base.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIStretch : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIStretch");
		createTypeMetatable(l,null, typeof(UIStretch),typeof(UnityEngine.MonoBehaviour));
	}
}
