using System;
using LuaInterface;
using SLua;

public class Lua_ResourceManager : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			var ret=new ResourceManager();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int UnLoadAllIcon(IntPtr l) {
		try {
			ResourceManager self=(ResourceManager)checkSelf(l);
			self.UnLoadAllIcon();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GC(IntPtr l) {
		try {
			ResourceManager self=(ResourceManager)checkSelf(l);
			self.GC();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"ResourceManager");
		addMember(l,UnLoadAllIcon);
		addMember(l,GC);
		createTypeMetatable(l,constructor, typeof(ResourceManager),typeof(SingletonO<ResourceManager>));
	}
}
