/*
 * Exposes AnimatedColor to Lua through SLua: a type table plus a metatable based on MonoBehaviour.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_AnimatedColor : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"AnimatedColor");
		createTypeMetatable(l,null, typeof(AnimatedColor),typeof(UnityEngine.MonoBehaviour));
	}
}
