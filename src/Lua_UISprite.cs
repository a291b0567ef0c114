/*
 * Exposes UISprite's spriteName as a Lua string property, with UIBasicSprite named as the base
 * type in the metatable.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UISprite : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_spriteName(IntPtr l) {
		try {
			UISprite self=(UISprite)checkSelf(l);
			pushValue(l,true);
			// The name follows the success flag, giving two results.
			pushValue(l,self.spriteName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_spriteName(IntPtr l) {
		try {
			UISprite self=(UISprite)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.spriteName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"UISprite");
		addMember(l,"spriteName",get_spriteName,set_spriteName,true);
		createTypeMetatable(l,null, typeof(UISprite),typeof(UIBasicSprite));
	}
}
