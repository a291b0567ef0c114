/*
 * Makes UISnapshotPoint known to Lua with no bound members and MonoBehaviour as base.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UISnapshotPoint : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UISnapshotPoint");
		createTypeMetatable(l,null, typeof(UISnapshotPoint),typeof(UnityEngine.MonoBehaviour));
	}
}
