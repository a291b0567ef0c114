/*
 * Binds MatchTips to Lua: a constructor, twelve instance methods, two static read-write members,
 * three instance read-only properties and a static instance getter. Every wrapper follows one
 * shape: read arguments, call into MatchTips, push true, then push any result, and return the
 * count of pushed values; an exception is caught and handed to error instead. Instance wrappers
 * take self from stack slot 1, so their arguments start at slot 2. reg gathers all of these into
 * the MatchTips type table, with SingletonO<MatchTips> as the base binding.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_MatchTips : LuaObject {
	/// <summary>
	/// Creates a MatchTips with its parameterless constructor and returns two values to Lua: true,
	/// then the new object.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			var ret=new MatchTips();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Returns only the success flag, since ShowCountDownTips gives no result; the float at slot 2
	/// is passed straight through.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ShowCountDownTips(IntPtr l) {
		try {
			MatchTips self=(MatchTips)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			self.ShowCountDownTips(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Takes four arguments from slots 2 to 5: a string, a float, a Color read as
	/// Nullable&lt;Color&gt;, and a Lua function converted to a System.Action.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ShowMatchSpriteTips(IntPtr l) {
		try {
			MatchTips self=(MatchTips)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			System.Nullable<UnityEngine.Color> a3;
			checkType(l,4,out a3);
			System.Action a4;
			LuaDelegation.checkDelegate(l,5,out a4);
			self.ShowMatchSpriteTips(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Same arguments as ShowMatchSpriteTips except that slot 4 is read as a plain Color rather
	/// than a nullable one.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ShowMatchSpriteTips4Lua(IntPtr l) {
		try {
			MatchTips self=(MatchTips)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			UnityEngine.Color a3;
			checkType(l,4,out a3);
			System.Action a4;
			LuaDelegation.checkDelegate(l,5,out a4);
			self.ShowMatchSpriteTips4Lua(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Reads two strings from slots 2 and 3 and returns only true.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ShowScoreTips(IntPtr l) {
		try {
			MatchTips self=(MatchTips)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			self.ShowScoreTips(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Parameterless wrappers like this one read only self and return a single value, the success
	/// flag.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int DestroyScoreTips(IntPtr l) {
		try {
			MatchTips self=(MatchTips)checkSelf(l);
			self.DestroyScoreTips();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Slot 2 is converted to the nested enum MatchTips.BottomAnimType before the call.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ShowBottomAnim(IntPtr l) {
		try {
			MatchTips self=(MatchTips)checkSelf(l);
			MatchTips.BottomAnimType a1;
			checkType(l,2,out a1);
			self.ShowBottomAnim(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int DestroyBottomAnim(IntPtr l) {
		try {
			MatchTips self=(MatchTips)checkSelf(l);
			self.DestroyBottomAnim();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int UpdateTips(IntPtr l) {
		try {
			MatchTips self=(MatchTips)checkSelf(l);
			self.UpdateTips();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Removes by a string read from slot 2, whereas RemoveSpriteTips below takes an Int32.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int RemoveTextTips(IntPtr l) {
		try {
			MatchTips self=(MatchTips)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.RemoveTextTips(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int RemoveSpriteTips(IntPtr l) {
		try {
			MatchTips self=(MatchTips)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			self.RemoveSpriteTips(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int RemoveThreeLineEffect(IntPtr l) {
		try {
			MatchTips self=(MatchTips)checkSelf(l);
			self.RemoveThreeLineEffect();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Clear(IntPtr l) {
		try {
			MatchTips self=(MatchTips)checkSelf(l);
			self.Clear();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Reads the static showTime directly; no self is checked, so nothing at slot 1 is required.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_showTime(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,MatchTips.showTime);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Takes the new value from slot 2 and assigns the static showTime, so the change is shared by
	/// every MatchTips; only true is returned.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_showTime(IntPtr l) {
		try {
			System.Single v;
			checkType(l,2,out v);
			MatchTips.showTime=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_spriteBgPos(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,MatchTips.spriteBgPos);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Same as set_showTime but for the static Vector3 spriteBgPos.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_spriteBgPos(IntPtr l) {
		try {
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			MatchTips.spriteBgPos=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Instance getter: if slot 1 does not hold a MatchTips, checkSelf or the cast fails and the
	/// exception goes to error.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_MatchUIPanel(IntPtr l) {
		try {
			MatchTips self=(MatchTips)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.MatchUIPanel);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_ScreenEffectPanel(IntPtr l) {
		try {
			MatchTips self=(MatchTips)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.ScreenEffectPanel);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_TipsRoot(IntPtr l) {
		try {
			MatchTips self=(MatchTips)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.TipsRoot);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Pushes the static MatchTips.instance, which Lua reads through the property named instance.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_instance(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,MatchTips.instance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Methods are added to the MatchTips type table first, then properties, and
	/// createTypeMetatable is called last.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"MatchTips");
		addMember(l,ShowCountDownTips);
		addMember(l,ShowMatchSpriteTips);
		addMember(l,ShowMatchSpriteTips4Lua);
		addMember(l,ShowScoreTips);
		addMember(l,DestroyScoreTips);
		addMember(l,ShowBottomAnim);
		addMember(l,DestroyBottomAnim);
		addMember(l,UpdateTips);
		addMember(l,RemoveTextTips);
		addMember(l,RemoveSpriteTips);
		addMember(l,RemoveThreeLineEffect);
		addMember(l,Clear);
		// Each property entry pairs a name with a getter and a setter; a null setter registers no
		// way to assign it, and the last flag is true for the instance properties and false for
		// the static ones.
		addMember(l,"showTime",get_showTime,set_showTime,false);
		addMember(l,"spriteBgPos",get_spriteBgPos,set_spriteBgPos,false);
		addMember(l,"MatchUIPanel",get_MatchUIPanel,null,true);
		addMember(l,"ScreenEffectPanel",get_ScreenEffectPanel,null,true);
		addMember(l,"TipsRoot",get_TipsRoot,null,true);
		addMember(l,"instance",get_instance,null,false);
		// Passes constructor so Lua can create MatchTips, and SingletonO<MatchTips> as the base
		// type.
		createTypeMetatable(l,constructor, typeof(MatchTips),typeof(SingletonO<MatchTips>));
	}
}
