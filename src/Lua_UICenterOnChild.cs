/*
 * Registers UICenterOnChild for Lua, with MonoBehaviour as its base type and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UICenterOnChild : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UICenterOnChild");
		createTypeMetatable(l,null, typeof(UICenterOnChild),typeof(UnityEngine.MonoBehaviour));
	}
}
