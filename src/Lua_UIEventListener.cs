/*
 * Lets Lua read and assign a UIEventListener's onClick handler as a property. The getter pushes
 * the current delegate after a true flag. The setter converts a Lua value into the delegate type.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIEventListener : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_onClick(IntPtr l) {
		try {
			UIEventListener self=(UIEventListener)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.onClick);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_onClick(IntPtr l) {
		try {
			UIEventListener self=(UIEventListener)checkSelf(l);
			UIEventListener.VoidDelegate v;
			// The Lua function in slot 2 becomes a UIEventListener.VoidDelegate. Plain assignment
			// then replaces any handler already held in onClick instead of adding to it.
			LuaDelegation.checkDelegate(l,2,out v);
			self.onClick=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIEventListener");
		addMember(l,"onClick",get_onClick,set_onClick,true);
		createTypeMetatable(l,null, typeof(UIEventListener),typeof(UnityEngine.MonoBehaviour));
	}
}
