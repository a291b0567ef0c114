/*
 * Registers SpringPosition with no members or constructor, with MonoBehaviour as parent type.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_SpringPosition : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"SpringPosition");
		createTypeMetatable(l,null, typeof(SpringPosition),typeof(UnityEngine.MonoBehaviour));
	}
}
