/*
 * Exposes UIButton to Lua with one wrapped method, SetState. UIButtonColor is named as its base
 * type.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIButton : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetState(IntPtr l) {
		try {
			UIButton self=(UIButton)checkSelf(l);
			UIButtonColor.State a1;
			// Slot 2 is read as a UIButtonColor.State enum and slot 3 as a bool. Both are passed
			// to SetState unchanged.
			checkType(l,2,out a1);
			System.Boolean a2;
			checkType(l,3,out a2);
			self.SetState(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIButton");
		addMember(l,SetState);
		createTypeMetatable(l,null, typeof(UIButton),typeof(UIButtonColor));
	}
}
