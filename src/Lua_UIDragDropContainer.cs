/*
 * Registers UIDragDropContainer for Lua, with MonoBehaviour as its base type and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIDragDropContainer : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIDragDropContainer");
		createTypeMetatable(l,null, typeof(UIDragDropContainer),typeof(UnityEngine.MonoBehaviour));
	}
}
