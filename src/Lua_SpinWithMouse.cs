/*
 * Registers SpinWithMouse with no members or constructor, with MonoBehaviour as parent type.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_SpinWithMouse : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"SpinWithMouse");
		createTypeMetatable(l,null, typeof(SpinWithMouse),typeof(UnityEngine.MonoBehaviour));
	}
}
