/*
 * Exposes RealTime.deltaTime to Lua as a read-only static property, with no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_RealTime : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_deltaTime(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,RealTime.deltaTime);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"RealTime");
		// The false marks the property as static, which matches a getter that reads no self; the
		// null setter keeps it read-only.
		addMember(l,"deltaTime",get_deltaTime,null,false);
		createTypeMetatable(l,null, typeof(RealTime));
	}
}
