/*
 * Binds LTDescr to Lua with a constructor and two chainable setters, setEase and setOnComplete.
 * Each setter wrapper reads the instance from stack slot 1 and its argument from slot 2, calls the
 * C# method, and returns true plus that method's result, so Lua gets the descriptor back to keep
 * chaining. Exceptions are caught and passed to error.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_LTDescr : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			var ret=new LTDescr();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int setEase(IntPtr l) {
		try {
			LTDescr self=(LTDescr)checkSelf(l);
			LeanTweenType a1;
			checkType(l,2,out a1);
			var ret=self.setEase(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int setOnComplete(IntPtr l) {
		try {
			LTDescr self=(LTDescr)checkSelf(l);
			System.Action a1;
			LuaDelegation.checkDelegate(l,2,out a1);
			var ret=self.setOnComplete(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"LTDescr");
		addMember(l,setEase);
		addMember(l,setOnComplete);
		createTypeMetatable(l,constructor, typeof(LTDescr));
	}
}
