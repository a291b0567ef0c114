/*
 * Registers NGUITools with one static wrapper, AddChild_s, and no Lua constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_NGUITools : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int AddChild_s(IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			// The parent GameObject comes from index 1, and AddChild's result is pushed after the
			// true flag.
			checkType(l,1,out a1);
			var ret=NGUITools.AddChild(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"NGUITools");
		addMember(l,AddChild_s);
		createTypeMetatable(l,null, typeof(NGUITools));
	}
}
