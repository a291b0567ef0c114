/*
 * Binds only a zero-argument BMSymbol constructor for Lua, which returns the success flag followed
 * by the new instance.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_BMSymbol : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			var ret=new BMSymbol();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"BMSymbol");
		createTypeMetatable(l,constructor, typeof(BMSymbol));
	}
}
