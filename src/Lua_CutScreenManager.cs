/*
 * Binds CutScreenManager for Lua with four members: a constructor, a static call that starts the
 * cut-screen animation, a read-write static delegate property animationEndEvent and a read-only
 * instance property myCutScreenControl. reg attaches these to the type table before
 * createTypeMetatable runs. Each wrapper reports success by pushing true ahead of any result.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CutScreenManager : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			var ret=new CutScreenManager();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int PlayCutScreenAnimation_s(IntPtr l) {
		try {
			CutScreenManager.PlayCutScreenAnimation();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_animationEndEvent(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,CutScreenManager.animationEndEvent);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_animationEndEvent(IntPtr l) {
		try {
			System.Action v;
			// The Lua value in slot 2 is converted to a System.Action. The plain assignment below
			// replaces whatever delegate was stored, so earlier handlers are dropped rather than
			// combined with the new one.
			LuaDelegation.checkDelegate(l,2,out v);
			CutScreenManager.animationEndEvent=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_myCutScreenControl(IntPtr l) {
		try {
			// self comes from slot 1, so this getter only works when Lua reads the property on a
			// CutScreenManager object, not on the type table.
			CutScreenManager self=(CutScreenManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.myCutScreenControl);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CutScreenManager");
		addMember(l,PlayCutScreenAnimation_s);
		addMember(l,"animationEndEvent",get_animationEndEvent,set_animationEndEvent,false);
		// The trailing true marks the only instance member in this binding. The static
		// animationEndEvent above passes false.
		addMember(l,"myCutScreenControl",get_myCutScreenControl,null,true);
		createTypeMetatable(l,constructor, typeof(CutScreenManager),typeof(SingletonO<CutScreenManager>));
	}
}
