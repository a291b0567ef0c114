/*
 * Exposes GameStateManager.CurStateType to Lua as a read-only static property. reg passes null
 * both for the setter and for the constructor, so Lua can only read it.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_GameStateManager : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_CurStateType(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GameStateManager.CurStateType);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"GameStateManager");
		addMember(l,"CurStateType",get_CurStateType,null,false);
		createTypeMetatable(l,null, typeof(GameStateManager));
	}
}
