/*
 * Exposes anysdk.TestUserPlugin to Lua through SLua. Each static wrapper takes the Lua state
 * pointer and reads the instance with checkSelf. It reads any argument from stack index 2, calls
 * the matching member, then pushes true followed by any result, and returns how many values it
 * pushed. Any exception is caught and handed to error(l,e) instead of escaping into native code.
 * reg ties the wrappers to the type's Lua table.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_anysdk_TestUserPlugin : LuaObject {
	public Lua_anysdk_TestUserPlugin(){}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int isDebug(IntPtr l) {
		try {
			anysdk.TestUserPlugin self=(anysdk.TestUserPlugin)checkSelf(l);
			var ret=self.isDebug();
			// The leading true is pushed before the result, so Lua receives two values and the
			// return count must stay 2.
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Login(IntPtr l) {
		try {
			anysdk.TestUserPlugin self=(anysdk.TestUserPlugin)checkSelf(l);
			self.Login();
			// Void members push only the true flag, so the count is 1.
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AccountSwitch(IntPtr l) {
		try {
			anysdk.TestUserPlugin self=(anysdk.TestUserPlugin)checkSelf(l);
			self.AccountSwitch();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int EnterUserCenter(IntPtr l) {
		try {
			anysdk.TestUserPlugin self=(anysdk.TestUserPlugin)checkSelf(l);
			self.EnterUserCenter();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CustomStart(IntPtr l) {
		try {
			anysdk.TestUserPlugin self=(anysdk.TestUserPlugin)checkSelf(l);
			self.CustomStart();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int iOSLoginCallBack(IntPtr l) {
		try {
			anysdk.TestUserPlugin self=(anysdk.TestUserPlugin)checkSelf(l);
			string ret;
			// The argument is read from index 2 because index 1 holds the instance.
			checkType(l,2,out ret);
			self.iOSLoginCallBack(ret);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AndSDKStart_s(IntPtr l) {
		try {
			// Static member, so no instance is read from the stack and the result is pushed
			// straight after the flag.
			var ret=anysdk.TestUserPlugin.AndSDKStart();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_userId(IntPtr l) {
		try {
			pushValue(l,true);
			// userId is static, so no checkSelf is needed.
			pushValue(l,anysdk.TestUserPlugin.userId);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_userId(IntPtr l) {
		try {
			string v;
			checkType(l,2,out v);
			// Writes the shared static field, so every instance sees the new value.
			anysdk.TestUserPlugin.userId=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_LoginKey(IntPtr l) {
		try {
			anysdk.TestUserPlugin self=(anysdk.TestUserPlugin)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.LoginKey);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_LoginKey(IntPtr l) {
		try {
			anysdk.TestUserPlugin self=(anysdk.TestUserPlugin)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.LoginKey=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_LoginSuccessCallBack(IntPtr l) {
		try {
			anysdk.TestUserPlugin self=(anysdk.TestUserPlugin)checkSelf(l);
			pushValue(l,true);
			// The cast to object makes the general pushValue overload handle the delegate value.
			pushValue(l,(object)self.LoginSuccessCallBack);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ShowErrorTip(IntPtr l) {
		try {
			anysdk.TestUserPlugin self=(anysdk.TestUserPlugin)checkSelf(l);
			pushValue(l,true);
			pushValue(l,(object)self.ShowErrorTip);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_LogoutSuccess(IntPtr l) {
		try {
			anysdk.TestUserPlugin self=(anysdk.TestUserPlugin)checkSelf(l);
			pushValue(l,true);
			pushValue(l,(object)self.LogoutSuccess);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// getTypeTable must run before the addMember calls, since they fill the table it opens.
	/// createTypeMetatable must come last to finish the type.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"anysdk.TestUserPlugin");
		addMember(l,isDebug);
		addMember(l,Login);
		addMember(l,AccountSwitch);
		addMember(l,EnterUserCenter);
		addMember(l,CustomStart);
		addMember(l,iOSLoginCallBack);
		addMember(l,AndSDKStart_s);
		// The final false marks userId as a static member reached through the type. The true used
		// below marks the others as instance members.
		addMember(l,"userId",get_userId,set_userId,false);
		addMember(l,"LoginKey",get_LoginKey,set_LoginKey,true);
		// No setter is passed, so these three members can only be read from Lua.
		addMember(l,"LoginSuccessCallBack",get_LoginSuccessCallBack,null,true);
		addMember(l,"ShowErrorTip",get_ShowErrorTip,null,true);
		addMember(l,"LogoutSuccess",get_LogoutSuccess,null,true);
		// MonoBehaviour is given as the parent type of the registered class.
		createTypeMetatable(l,null, typeof(anysdk.TestUserPlugin),typeof(UnityEngine.MonoBehaviour));
	}
}
