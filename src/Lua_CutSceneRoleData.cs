/*
 * Lets Lua create CutSceneRoleData objects and nothing more: constructor pushes true and the new
 * object and returns 2, and any exception goes to error instead.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CutSceneRoleData : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			var ret=new CutSceneRoleData();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CutSceneRoleData");
		createTypeMetatable(l,constructor, typeof(CutSceneRoleData));
	}
}
