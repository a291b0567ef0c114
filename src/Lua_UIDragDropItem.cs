/*
 * Registers UIDragDropItem for Lua, with MonoBehaviour as its base type and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIDragDropItem : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIDragDropItem");
		createTypeMetatable(l,null, typeof(UIDragDropItem),typeof(UnityEngine.MonoBehaviour));
	}
}
