/*
 * Exposes AnimatedAlpha to Lua through SLua: a type table plus a metatable based on MonoBehaviour.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_AnimatedAlpha : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"AnimatedAlpha");
		createTypeMetatable(l,null, typeof(AnimatedAlpha),typeof(UnityEngine.MonoBehaviour));
	}
}
