/*
 * Registers UIDragScrollView for Lua, with MonoBehaviour as its base type and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIDragScrollView : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIDragScrollView");
		createTypeMetatable(l,null, typeof(UIDragScrollView),typeof(UnityEngine.MonoBehaviour));
	}
}
