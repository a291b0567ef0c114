/*
 * Exposes CUtility's static byte-conversion and time helpers to Lua, along with a parameterless
 * constructor. Each static wrapper reads its arguments from slot 1 on, forwards them unchanged,
 * and pushes a success flag with any result.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CUtility : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			var ret=new CUtility();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int UInt8ToBytes_s(IntPtr l) {
		try {
			System.UInt32 a1;
			checkType(l,1,out a1);
			// Slot 2 is converted to a List<byte>. Only the flag is pushed afterwards, so whatever
			// UInt8ToBytes does to the list is not returned as a result.
			System.Collections.Generic.List<System.Byte> a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			CUtility.UInt8ToBytes(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int UInt16ToBytes_s(IntPtr l) {
		try {
			System.UInt32 a1;
			checkType(l,1,out a1);
			System.Collections.Generic.List<System.Byte> a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			CUtility.UInt16ToBytes(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int BytesToBytes_s(IntPtr l) {
		try {
			System.Byte[] a1;
			// Byte arrays are read with checkArray. BytesToBytes takes the array first, then an
			// int, then the list, which is a different order from the UInt*ToBytes wrappers.
			checkArray(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Collections.Generic.List<System.Byte> a3;
			checkType(l,3,out a3);
			CUtility.BytesToBytes(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int BytesToUshort_s(IntPtr l) {
		try {
			System.Byte[] a1;
			checkArray(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=CUtility.BytesToUshort(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int deCompressBytes_s(IntPtr l) {
		try {
			System.Byte[] a1;
			checkArray(l,1,out a1);
			// deCompressBytes takes only the array, and its output is pushed as the second return
			// value.
			var ret=CUtility.deCompressBytes(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int xtimeGetTime_s(IntPtr l) {
		try {
			// xtimeGetTime takes no arguments, so nothing on the stack is read.
			var ret=CUtility.xtimeGetTime();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CUtility");
		addMember(l,UInt8ToBytes_s);
		addMember(l,UInt16ToBytes_s);
		addMember(l,BytesToBytes_s);
		addMember(l,BytesToUshort_s);
		addMember(l,deCompressBytes_s);
		addMember(l,xtimeGetTime_s);
		// Unlike CAvatar, CUtility registers a constructor, so Lua can build one by calling the
		// type even though every bound method is static.
		createTypeMetatable(l,constructor, typeof(CUtility));
	}
}
