/*
 * Registers TypewriterEffect for Lua, with MonoBehaviour as its base type and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_TypewriterEffect : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"TypewriterEffect");
		createTypeMetatable(l,null, typeof(TypewriterEffect),typeof(UnityEngine.MonoBehaviour));
	}
}
