/*
 * Registers UICenterOnClick for Lua, with MonoBehaviour as its base type and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UICenterOnClick : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UICenterOnClick");
		createTypeMetatable(l,null, typeof(UICenterOnClick),typeof(UnityEngine.MonoBehaviour));
	}
}
