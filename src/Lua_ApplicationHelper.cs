/*
 * Exposes the static ApplicationHelper API to Lua through SLua: two methods and nine static
 * properties. Each one is wrapped in a callback that reads its arguments from the Lua stack, calls
 * into ApplicationHelper, and pushes a success flag followed by any result. reg builds the Lua
 * type table named "ApplicationHelper"; it has to run against a Lua state before scripts can reach
 * these members. The wrappers keep no state of their own, and every get and set goes straight to
 * ApplicationHelper's static members, so Lua and C# see the same values.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_ApplicationHelper : LuaObject {
	/// <summary>
	/// The MonoPInvokeCallback attribute lets this static method be handed to native Lua as a
	/// LuaCSFunction pointer under ahead-of-time compilation. Every wrapper here carries it; reg,
	/// which is called from C#, does not.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetCombinePath_s(IntPtr l) {
		try {
			System.String a1;
			// Static methods have no self on the stack, so the two strings come from slots 1 and 2
			// in call order: GetCombinePath("a", "b") puts "a" in a1 and "b" in a2.
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			var ret=ApplicationHelper.GetCombinePath(a1,a2);
			// The leading true tells the Lua side the call succeeded. The returned 2 is the number
			// of values pushed: the flag plus the result.
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			// An exception from argument conversion or from ApplicationHelper is caught here and
			// turned into the Lua-side error result, so it does not leave the callback.
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ShowMsg_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			ApplicationHelper.ShowMsg(a1);
			// ShowMsg returns nothing, so only the success flag is pushed and the count is 1.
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
			// Getters push the current static value on every read and cache nothing, so a change
			// made from C# shows up on the next Lua read.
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
			// Property setters take the new value from slot 2, the same slot the instance setters
			// in these bindings use; slot 1 is not read.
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
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_GuideState(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,ApplicationHelper.GuideState);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_GuideState(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l,2,out v);
			ApplicationHelper.GuideState=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_CurrentPlayState(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,ApplicationHelper.CurrentPlayState);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_CurrentPlayState(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l,2,out v);
			ApplicationHelper.CurrentPlayState=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_ControlBlock(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,ApplicationHelper.ControlBlock);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_ControlBlock(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l,2,out v);
			ApplicationHelper.ControlBlock=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_IsOpenDefenceArea(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,ApplicationHelper.IsOpenDefenceArea);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_IsOpenDefenceArea(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l,2,out v);
			ApplicationHelper.IsOpenDefenceArea=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_DefenceDistance(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,ApplicationHelper.DefenceDistance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_DefenceDistance(IntPtr l) {
		try {
			System.Single v;
			// DefenceDistance is a float, so the Lua number is narrowed to single precision here.
			// A value such as 0.1 reads back as the nearest float, not the exact double.
			checkType(l,2,out v);
			ApplicationHelper.DefenceDistance=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_ReboundBallPos(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,ApplicationHelper.ReboundBallPos);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_ReboundBallPos(IntPtr l) {
		try {
			UnityEngine.Vector3 v;
			// Vector3 is a struct, so the converted value is stored by value and later changes to
			// the Lua-side vector do not reach ReboundBallPos.
			checkType(l,2,out v);
			ApplicationHelper.ReboundBallPos=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		// getTypeTable opens the Lua table for "ApplicationHelper", the addMember calls fill it,
		// and createTypeMetatable finishes it. Members must therefore be added between those two
		// calls.
		getTypeTable(l,"ApplicationHelper");
		addMember(l,GetCombinePath_s);
		addMember(l,ShowMsg_s);
		// The trailing false registers each property as static, matching accessors that never call
		// checkSelf. Both getter and setter are supplied for all nine, so every one is writable
		// from Lua.
		addMember(l,"IsForceUpdate",get_IsForceUpdate,set_IsForceUpdate,false);
		addMember(l,"ForceUpdateUrl",get_ForceUpdateUrl,set_ForceUpdateUrl,false);
		addMember(l,"isLoadOver",get_isLoadOver,set_isLoadOver,false);
		addMember(l,"GuideState",get_GuideState,set_GuideState,false);
		addMember(l,"CurrentPlayState",get_CurrentPlayState,set_CurrentPlayState,false);
		addMember(l,"ControlBlock",get_ControlBlock,set_ControlBlock,false);
		addMember(l,"IsOpenDefenceArea",get_IsOpenDefenceArea,set_IsOpenDefenceArea,false);
		addMember(l,"DefenceDistance",get_DefenceDistance,set_DefenceDistance,false);
		addMember(l,"ReboundBallPos",get_ReboundBallPos,set_ReboundBallPos,false);
		// A null constructor means Lua cannot create ApplicationHelper instances; only the static
		// members registered above are reachable.
		createTypeMetatable(l,null, typeof(ApplicationHelper));
	}
}
