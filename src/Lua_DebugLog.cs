/*
 * Gives Lua static logging calls on DebugLog. reg passes null for the constructor, so Lua cannot
 * create the type. Each wrapper reads one argument from slot 1, forwards it to the DebugLog method
 * of the same stem, and pushes only true. Lua therefore gets back a single success value and never
 * a log result.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_DebugLog : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Log_s(IntPtr l) {
		try {
			System.String a1;
			// The message must convert to System.String. A failed conversion, or an exception
			// thrown by the log call, ends in the catch, which returns error(l,e) instead of
			// pushing true.
			checkType(l,1,out a1);
			DebugLog.Log(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Logqs_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			DebugLog.Logqs(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int LogLXX_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			DebugLog.LogLXX(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Logwp_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			DebugLog.Logwp(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int LogZalvevia_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			DebugLog.LogZalvevia(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int LogRzh_s(IntPtr l) {
		try {
			// Unlike the five string wrappers, this one reads its argument as System.Object, so it
			// accepts any Lua value that converts to an object, not only text.
			System.Object a1;
			checkType(l,1,out a1);
			DebugLog.LogRzh(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"DebugLog");
		addMember(l,Log_s);
		addMember(l,Logqs_s);
		addMember(l,LogLXX_s);
		addMember(l,Logwp_s);
		addMember(l,LogZalvevia_s);
		addMember(l,LogRzh_s);
		createTypeMetatable(l,null, typeof(DebugLog));
	}
}
