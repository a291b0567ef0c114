/*
 * Gives Lua read and write access to a TweenAlpha's from and to floats. Each getter pushes a true
 * flag and then the field, so it returns 2 values. Each setter reads the instance from slot 1 and
 * the new value from slot 2, and returns only the flag.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_TweenAlpha : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_from(IntPtr l) {
		try {
			TweenAlpha self=(TweenAlpha)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.from);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_from(IntPtr l) {
		try {
			TweenAlpha self=(TweenAlpha)checkSelf(l);
			System.Single v;
			// The value sits in slot 2 because slot 1 holds the instance; a value that fails the
			// float check is reported by the catch block, and from is left unchanged.
			checkType(l,2,out v);
			self.from=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_to(IntPtr l) {
		try {
			TweenAlpha self=(TweenAlpha)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.to);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_to(IntPtr l) {
		try {
			TweenAlpha self=(TweenAlpha)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.to=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"TweenAlpha");
		addMember(l,"from",get_from,set_from,true);
		addMember(l,"to",get_to,set_to,true);
		// No constructor is passed, and UITweener is named as the base type.
		createTypeMetatable(l,null, typeof(TweenAlpha),typeof(UITweener));
	}
}
