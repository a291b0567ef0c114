/*
 * Registers NGUIDebug for Lua with one static wrapper, Log_s, and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_NGUIDebug : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Log_s(IntPtr l) {
		try {
			System.String a1;
			// This is a static call with no self slot, so the message string is read from index 1.
			checkType(l,1,out a1);
			NGUIDebug.Log(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"NGUIDebug");
		addMember(l,Log_s);
		createTypeMetatable(l,null, typeof(NGUIDebug));
	}
}
