/*
 * Registers UIDrawCall for Lua, with MonoBehaviour as its base and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIDrawCall : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIDrawCall");
		createTypeMetatable(l,null, typeof(UIDrawCall),typeof(UnityEngine.MonoBehaviour));
	}
}
