/*
 * Registers UIDragDropRoot for Lua, with MonoBehaviour as its base type and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIDragDropRoot : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIDragDropRoot");
		createTypeMetatable(l,null, typeof(UIDragDropRoot),typeof(UnityEngine.MonoBehaviour));
	}
}
