/*
 * Registers UIWidgetContainer with Lua; popup lists, progress bars, tables and toggles name it as
 * their base.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIWidgetContainer : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIWidgetContainer");
		createTypeMetatable(l,null, typeof(UIWidgetContainer),typeof(UnityEngine.MonoBehaviour));
	}
}
