/*
 * Exposes the manager type to Lua with a constructor and six static functions. The static
 * callbacks have no self, so their arguments start at index 1. Each pushes true before any result
 * and returns one more value than the wrapped call gives.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_YunvaManager : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			var ret=new YunvaManager();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int BeginRecord_s(IntPtr l) {
		try {
			// The count of arguments on the stack picks the overload.
			int argc=LuaDLL.lua_gettop(l);
			if(argc==0){
				var ret=YunvaManager.BeginRecord();
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			// With three arguments, these are two UInt32 values and then a UInt64.
			if(argc==3){
				System.UInt32 a1;
				checkType(l,1,out a1);
				System.UInt32 a2;
				checkType(l,2,out a2);
				System.UInt64 a3;
				checkType(l,3,out a3);
				var ret=YunvaManager.BeginRecord(a1,a2,a3);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			// Any other count, such as 1, 2 or 4, ends here, and the exception goes to error.
			throw new Exception("No matched override function BeginRecord_s to call");
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int EndRecord_s(IntPtr l) {
		try {
			YunvaManager.EndRecord();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int PlayRecord_s(IntPtr l) {
		try {
			System.Int64 a1;
			// Argument 1 is read as an Int64.
			checkType(l,1,out a1);
			YunvaManager.PlayRecord(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int StopPlayRecord_s(IntPtr l) {
		try {
			YunvaManager.StopPlayRecord();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int DownLoadRecord_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			// The string argument goes in, and the call's result is pushed after the flag.
			var ret=YunvaManager.DownLoadRecord(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SpeechToWord_s(IntPtr l) {
		try {
			System.Int64 a1;
			checkType(l,1,out a1);
			YunvaManager.SpeechToWord(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"YunvaManager");
		// These six take no instance; none of them calls checkSelf.
		addMember(l,BeginRecord_s);
		addMember(l,EndRecord_s);
		addMember(l,PlayRecord_s);
		addMember(l,StopPlayRecord_s);
		addMember(l,DownLoadRecord_s);
		addMember(l,SpeechToWord_s);
		// Unlike most bindings here, this one passes a constructor and names no base type.
		createTypeMetatable(l,constructor, typeof(YunvaManager));
	}
}
