/*
 * Registers SpringPanel with no members or constructor, with MonoBehaviour as parent.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_SpringPanel : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"SpringPanel");
		createTypeMetatable(l,null, typeof(SpringPanel),typeof(UnityEngine.MonoBehaviour));
	}
}
