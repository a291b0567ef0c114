/*
 * Makes UITextList known to Lua as a MonoBehaviour subtype with nothing else bound.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UITextList : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UITextList");
		createTypeMetatable(l,null, typeof(UITextList),typeof(UnityEngine.MonoBehaviour));
	}
}
