/*
 * Registers PropertyBinding with no members or constructor, with MonoBehaviour as parent type.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_PropertyBinding : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"PropertyBinding");
		createTypeMetatable(l,null, typeof(PropertyBinding),typeof(UnityEngine.MonoBehaviour));
	}
}
