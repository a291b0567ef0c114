/*
 * Lets Lua construct GameObjectUtil, read its static instance, and call DeepFind on an object.
 * DeepFind is the only instance method, so Lua calls it with colon syntax, such as
 * GameObjectUtil.instance:DeepFind(root, name), which places self in slot 1.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_GameObjectUtil : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			var ret=new GameObjectUtil();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int DeepFind(IntPtr l) {
		try {
			GameObjectUtil self=(GameObjectUtil)checkSelf(l);
			UnityEngine.GameObject a1;
			// Because slot 1 holds self, the GameObject comes from slot 2 and the search string
			// from slot 3. Whatever DeepFind returns is pushed as the second value, after true.
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			var ret=self.DeepFind(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_instance(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GameObjectUtil.instance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"GameObjectUtil");
		addMember(l,DeepFind);
		// instance is registered as a static read-only member: the getter never calls checkSelf,
		// and the setter is null.
		addMember(l,"instance",get_instance,null,false);
		createTypeMetatable(l,constructor, typeof(GameObjectUtil));
	}
}
