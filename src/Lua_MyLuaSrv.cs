/*
 * Binds MyLuaSrv to Lua through SLua. reg builds a type table named MyLuaSrv with five method
 * wrappers and a read-only luaState property, then creates its metatable with a constructor and
 * SingletonO<MyLuaSrv> as parent type. Each wrapper takes the instance from checkSelf and reads
 * any string argument from stack index 2. It calls the matching member, pushes true as a success
 * flag and then any result, and returns how many values it pushed. An exception goes to error
 * instead, and error's result becomes the return count.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_MyLuaSrv : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			var ret=new MyLuaSrv();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Start(IntPtr l) {
		try {
			MyLuaSrv self=(MyLuaSrv)checkSelf(l);
			self.Start();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int DoFile(IntPtr l) {
		try {
			MyLuaSrv self=(MyLuaSrv)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			var ret=self.DoFile(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetFunction(IntPtr l) {
		try {
			MyLuaSrv self=(MyLuaSrv)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			var ret=self.GetFunction(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetTable(IntPtr l) {
		try {
			MyLuaSrv self=(MyLuaSrv)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			var ret=self.GetTable(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GC(IntPtr l) {
		try {
			MyLuaSrv self=(MyLuaSrv)checkSelf(l);
			self.GC();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_luaState(IntPtr l) {
		try {
			MyLuaSrv self=(MyLuaSrv)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.luaState);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The getTypeTable, addMember and createTypeMetatable calls run in the same order as in every
	/// other reg in these bindings.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"MyLuaSrv");
		addMember(l,Start);
		addMember(l,DoFile);
		addMember(l,GetFunction);
		addMember(l,GetTable);
		addMember(l,GC);
		// The null setter leaves luaState read-only from Lua. The true marks it as an instance
		// property, which matches get_luaState reading self through checkSelf.
		addMember(l,"luaState",get_luaState,null,true);
		createTypeMetatable(l,constructor, typeof(MyLuaSrv),typeof(SingletonO<MyLuaSrv>));
	}
}
