/*
 * Makes the nested Event.CreateRenderTextureUI type constructible from Lua under its dotted name.
 * The constructor pushes true and the instance, and error turns any exception into the Lua-side
 * result.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_Event_CreateRenderTextureUI : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			var ret=new Event.CreateRenderTextureUI();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"Event.CreateRenderTextureUI");
		createTypeMetatable(l,constructor, typeof(Event.CreateRenderTextureUI));
	}
}
