/*
 * Exposes three static LeanTween calls to Lua, value, moveLocalY and scale, under names with an _s
 * suffix. With no self, these wrappers read arguments from stack slot 1 onward, call LeanTween,
 * and return true plus the tween result. No constructor is registered, and MonoBehaviour's binding
 * is given as the base type.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_LeanTween : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int value_s(IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			System.Action<System.Single> a2;
			// The Lua function at slot 2 is converted to an Action<float> and passed to
			// LeanTween.value.
			LuaDelegation.checkDelegate(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			System.Single a4;
			checkType(l,4,out a4);
			System.Single a5;
			checkType(l,5,out a5);
			var ret=LeanTween.value(a1,a2,a3,a4,a5);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int moveLocalY_s(IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			var ret=LeanTween.moveLocalY(a1,a2,a3);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int scale_s(IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			var ret=LeanTween.scale(a1,a2,a3);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"LeanTween");
		addMember(l,value_s);
		addMember(l,moveLocalY_s);
		addMember(l,scale_s);
		createTypeMetatable(l,null, typeof(LeanTween),typeof(UnityEngine.MonoBehaviour));
	}
}
