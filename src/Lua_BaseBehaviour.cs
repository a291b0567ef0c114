/*
 * Registers BaseBehaviour for Lua with no constructor, giving MonoBehaviour as its parent type.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_BaseBehaviour : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"BaseBehaviour");
		createTypeMetatable(l,null, typeof(BaseBehaviour),typeof(UnityEngine.MonoBehaviour));
	}
}
