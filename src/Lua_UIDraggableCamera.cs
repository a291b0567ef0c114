/*
 * Registers UIDraggableCamera for Lua, with MonoBehaviour as its base type and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIDraggableCamera : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIDraggableCamera");
		createTypeMetatable(l,null, typeof(UIDraggableCamera),typeof(UnityEngine.MonoBehaviour));
	}
}
