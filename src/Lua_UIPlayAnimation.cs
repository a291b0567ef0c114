/*
 * Exposes UIPlayAnimation's target to Lua as a read-write property; each callback answers with a
 * true flag first, and any exception goes to error instead of escaping into Lua.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIPlayAnimation : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_target(IntPtr l) {
		try {
			UIPlayAnimation self=(UIPlayAnimation)checkSelf(l);
			// The flag comes first, so the getter returns two values.
			pushValue(l,true);
			pushValue(l,self.target);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_target(IntPtr l) {
		try {
			UIPlayAnimation self=(UIPlayAnimation)checkSelf(l);
			UnityEngine.Animation v;
			// Argument 1 was the object itself, so the new value is read from argument 2.
			checkType(l,2,out v);
			self.target=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIPlayAnimation");
		addMember(l,"target",get_target,set_target,true);
		createTypeMetatable(l,null, typeof(UIPlayAnimation),typeof(UnityEngine.MonoBehaviour));
	}
}
