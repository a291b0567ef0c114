/*
 * Registers UIImageButton for Lua, with MonoBehaviour as its base type and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIImageButton : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIImageButton");
		createTypeMetatable(l,null, typeof(UIImageButton),typeof(UnityEngine.MonoBehaviour));
	}
}
