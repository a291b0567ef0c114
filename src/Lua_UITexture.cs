/*
 * Gives Lua a read-write mainTexture property on UITexture, registered with UIBasicSprite as base;
 * the setter takes the texture from argument 2.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UITexture : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_mainTexture(IntPtr l) {
		try {
			UITexture self=(UITexture)checkSelf(l);
			pushValue(l,true);
			// Flag first and texture second, which gives the count of two.
			pushValue(l,self.mainTexture);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_mainTexture(IntPtr l) {
		try {
			UITexture self=(UITexture)checkSelf(l);
			UnityEngine.Texture v;
			checkType(l,2,out v);
			self.mainTexture=v;
			// After assigning, only the success flag is returned.
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"UITexture");
		addMember(l,"mainTexture",get_mainTexture,set_mainTexture,true);
		createTypeMetatable(l,null, typeof(UITexture),typeof(UIBasicSprite));
	}
}
