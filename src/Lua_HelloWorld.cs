/*
 * Exposes HelloWorld to Lua: reg registers the type under that name, and constructor returns a
 * success flag followed by a new instance.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_HelloWorld : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			var ret=new HelloWorld();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"HelloWorld");
		createTypeMetatable(l,constructor, typeof(HelloWorld));
	}
}
