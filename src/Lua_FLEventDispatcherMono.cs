/*
 * Registers FLEventDispatcherMono with no constructor and no members, linked to
 * UnityEngine.MonoBehaviour.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_FLEventDispatcherMono : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"FLEventDispatcherMono");
		createTypeMetatable(l,null, typeof(FLEventDispatcherMono),typeof(UnityEngine.MonoBehaviour));
	}
}
