/*
 * Registers LuaBehaviour for Lua with no constructor, on top of MonoBehaviour's binding.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_LuaBehaviour : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"LuaBehaviour");
		createTypeMetatable(l,null, typeof(LuaBehaviour),typeof(UnityEngine.MonoBehaviour));
	}
}
