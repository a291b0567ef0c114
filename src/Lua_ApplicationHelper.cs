using System;
using LuaInterface;
using SLua;

public class Lua_ApplicationHelper : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetCombinePath_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			var ret=ApplicationHelper.GetCombinePath(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ShowMsg_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			ApplicationHelper.ShowMsg(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_IsForceUpdate(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,ApplicationHelper.IsForceUpdate);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_IsForceUpdate(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l,2,out v);
			ApplicationHelper.IsForceUpdate=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_ForceUpdateUrl(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,ApplicationHelper.ForceUpdateUrl);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_ForceUpdateUrl(IntPtr l) {
		try {
			System.String v;
			checkType(l,2,out v);
			ApplicationHelper.ForceUpdateUrl=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_isLoadOver(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,ApplicationHelper.isLoadOver);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_isLoadOver(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l,2,out v);
			ApplicationHelper.isLoadOver=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"ApplicationHelper");
		addMember(l,GetCombinePath_s);
		addMember(l,ShowMsg_s);
		addMember(l,"IsForceUpdate",get_IsForceUpdate,set_IsForceUpdate,false);
		addMember(l,"ForceUpdateUrl",get_ForceUpdateUrl,set_ForceUpdateUrl,false);
		addMember(l,"isLoadOver",get_isLoadOver,set_isLoadOver,false);
		createTypeMetatable(l,null, typeof(ApplicationHelper));
	}
}
