/*
 * Registers UIWrapContent with Lua, binding no members and naming MonoBehaviour as its base.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIWrapContent : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIWrapContent");
		createTypeMetatable(l,null, typeof(UIWrapContent),typeof(UnityEngine.MonoBehaviour));
	}
}
