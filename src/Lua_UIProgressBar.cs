/*
 * Gives Lua read and write access to a UIProgressBar's value as a float; UISlider's binding names
 * this type as its base, so sliders reach it too.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIProgressBar : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_value(IntPtr l) {
		try {
			UIProgressBar self=(UIProgressBar)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.value);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_value(IntPtr l) {
		try {
			UIProgressBar self=(UIProgressBar)checkSelf(l);
			System.Single v;
			// checkType converts argument 2 to a float before it is assigned.
			checkType(l,2,out v);
			self.value=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIProgressBar");
		addMember(l,"value",get_value,set_value,true);
		createTypeMetatable(l,null, typeof(UIProgressBar),typeof(UIWidgetContainer));
	}
}
