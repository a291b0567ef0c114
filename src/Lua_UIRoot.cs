/*
 * Lets Lua read and set a UIRoot's pixelSizeAdjustment as a float; the getter yields the success
 * flag and the value, and the setter yields only the flag.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIRoot : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_pixelSizeAdjustment(IntPtr l) {
		try {
			UIRoot self=(UIRoot)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.pixelSizeAdjustment);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_pixelSizeAdjustment(IntPtr l) {
		try {
			UIRoot self=(UIRoot)checkSelf(l);
			System.Single v;
			// Argument 1 is the root itself, so the new value sits at index 2.
			checkType(l,2,out v);
			self.pixelSizeAdjustment=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIRoot");
		addMember(l,"pixelSizeAdjustment",get_pixelSizeAdjustment,set_pixelSizeAdjustment,true);
		createTypeMetatable(l,null, typeof(UIRoot),typeof(UnityEngine.MonoBehaviour));
	}
}
