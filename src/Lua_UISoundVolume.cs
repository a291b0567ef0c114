/*
 * Registers UISoundVolume with Lua, binding nothing beyond the type and its MonoBehaviour base.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UISoundVolume : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UISoundVolume");
		createTypeMetatable(l,null, typeof(UISoundVolume),typeof(UnityEngine.MonoBehaviour));
	}
}
