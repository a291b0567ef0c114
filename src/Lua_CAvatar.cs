/*
 * Binds CAvatar instances to Lua through SLua. Each instance wrapper resolves the receiver from
 * stack slot 1 with checkSelf, reads its arguments from slot 2 onward, calls the same-named
 * CAvatar method, and returns a success flag plus any result. CreateAvatar_s is the only static
 * entry point and reads from slot 1. reg passes no constructor, so Lua cannot build a CAvatar by
 * calling the type. SetPosition is the only wrapper that chooses between overloads, which it does
 * by counting stack slots. Three members are read-write from Lua and two are read-only.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CAvatar : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int IsMale(IntPtr l) {
		try {
			// checkSelf takes the receiver from slot 1, so Lua must use colon syntax, as in
			// avatar:IsMale(), or pass the avatar explicitly as the first argument.
			CAvatar self=(CAvatar)checkSelf(l);
			var ret=self.IsMale();
			pushValue(l,true);
			pushValue(l,ret);
			// Two values go back: the success flag and the value IsMale returned.
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int AddDynamicCtrl(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			// Methods without parameters read nothing past slot 1, so any extra Lua arguments are
			// silently ignored.
			self.AddDynamicCtrl();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ResetPartToInit(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			System.Int32 a1;
			// Arguments follow self, so the int is slot 2 and the bool is slot 3:
			// avatar:ResetPartToInit(3, true) gives a1=3 and a2=true.
			checkType(l,2,out a1);
			System.Boolean a2;
			checkType(l,3,out a2);
			self.ResetPartToInit(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetAvatarPartID(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			// The part ID from CAvatar is pushed after the flag, for a count of 2.
			var ret=self.GetAvatarPartID(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int PrintMaterialInfo(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			self.PrintMaterialInfo();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ChangeAvatarEyeOutline(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			self.ChangeAvatarEyeOutline();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int CombineAvatar(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			self.CombineAvatar(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int AddObjectToGlow(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			self.AddObjectToGlow();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int RemoveObjectFromGlow(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			self.RemoveObjectFromGlow();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetGlowColor(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			UnityEngine.Color a1;
			// The Lua value in slot 2 is converted to a UnityEngine.Color struct, and SetGlowColor
			// receives that copy.
			checkType(l,2,out a1);
			self.SetGlowColor(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetIntensity(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			self.SetIntensity(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ShowCombineNormal(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			self.ShowCombineNormal();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int BeginShaft(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			self.BeginShaft();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ShowCombineGray(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			self.ShowCombineGray();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int BeginEnemyShaft(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			self.BeginEnemyShaft();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int StopShaft(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			self.StopShaft();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int StopEnemyShaft(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			self.StopEnemyShaft();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetLODLevel(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			System.Boolean a2;
			checkType(l,3,out a2);
			// SetLODLevel takes an int then a bool, in the same slot layout as ResetPartToInit.
			self.SetLODLevel(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetAvatarLightNess(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			self.SetAvatarLightNess(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetAvatarOutLineColor(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			UnityEngine.Color a1;
			checkType(l,2,out a1);
			self.SetAvatarOutLineColor(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetAvatarOutLineWidth(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			self.SetAvatarOutLineWidth(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetAvatarLightColor(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			UnityEngine.Color a1;
			checkType(l,2,out a1);
			self.SetAvatarLightColor(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ChangeAmbientColor(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			self.ChangeAmbientColor();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int AvatarSparkle(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			System.Boolean a3;
			checkType(l,4,out a3);
			// Two floats and a bool are read from slots 2, 3 and 4 in that order:
			// avatar:AvatarSparkle(0.5, 2, false) gives a1=0.5, a2=2.0f and a3=false.
			self.AvatarSparkle(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ResetAvatarSparkle(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			self.ResetAvatarSparkle(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int StopRecovery(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			self.StopRecovery();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetActorDontDestroyOnLoad(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			self.SetActorDontDestroyOnLoad();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetAvatarName(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.SetAvatarName(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int CreateAvatar_s(IntPtr l) {
		try {
			System.Int32 a1;
			// As a static wrapper it has no self, so its int and two bools start at slot 1:
			// CAvatar.CreateAvatar(7, true, false) maps to a1=7, a2=true and a3=false.
			checkType(l,1,out a1);
			System.Boolean a2;
			checkType(l,2,out a2);
			System.Boolean a3;
			checkType(l,3,out a3);
			var ret=CAvatar.CreateAvatar(a1,a2,a3);
			pushValue(l,true);
			// Whatever CreateAvatar returns is pushed as the result. This is the only static call
			// registered for CAvatar.
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int DestroyAvatar(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			self.DestroyAvatar();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int PutOn(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			self.PutOn(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int PutOff(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			self.PutOff(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetAvatarVisible(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			self.SetAvatarVisible(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int AttachToParent(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			UnityEngine.Transform a1;
			checkType(l,2,out a1);
			self.AttachToParent(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetAvatarLayer(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			// The layer is passed as a plain int from slot 2; GetAvatarLayer below returns the
			// value pushed after its flag.
			self.SetAvatarLayer(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetAvatarLayer(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			var ret=self.GetAvatarLayer();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetPosition(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			// lua_gettop counts every value on the stack, self included, and that count is how the
			// two overloads are told apart.
			int argc=LuaDLL.lua_gettop(l);
			// A count of 2 means self plus one value, read as a Vector3, as in
			// avatar:SetPosition(v).
			if(argc==2){
				UnityEngine.Vector3 a1;
				checkType(l,2,out a1);
				self.SetPosition(a1);
				pushValue(l,true);
				return 1;
			}
			// A count of 4 means self plus three numbers: avatar:SetPosition(1, 0, 2) gives a1=1,
			// a2=0 and a3=2 as floats.
			if(argc==4){
				System.Single a1;
				checkType(l,2,out a1);
				System.Single a2;
				checkType(l,3,out a2);
				System.Single a3;
				checkType(l,4,out a3);
				self.SetPosition(a1,a2,a3);
				pushValue(l,true);
				return 1;
			}
			// Any other count, such as three values in total, matches neither overload. The
			// exception is caught below and reported through error like any other failure.
			throw new Exception("No matched override function SetPosition to call");
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetLocalPosition(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			System.Single a3;
			checkType(l,4,out a3);
			// SetLocalPosition has only the three-float form; unlike SetPosition, it does not
			// accept a Vector3.
			self.SetLocalPosition(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetPosition(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			var ret=self.GetPosition();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetEulerAngles(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			UnityEngine.Vector3 a1;
			checkType(l,2,out a1);
			self.SetEulerAngles(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetEulerAngles(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			var ret=self.GetEulerAngles();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetDirection(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			self.SetDirection(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetDirectionRel(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			self.SetDirectionRel(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetDirection(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			var ret=self.GetDirection();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetScale(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			System.Single a3;
			checkType(l,4,out a3);
			self.SetScale(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int AddSource(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			UnityEngine.GameObject a1;
			// The GameObject comes from slot 2 and is handed to AddSource unchanged.
			checkType(l,2,out a1);
			self.AddSource(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int CastMagic(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.UInt64 a2;
			// Slot 3 is converted to an unsigned 64-bit integer, unlike the int and float
			// arguments used elsewhere in this binding.
			checkType(l,3,out a2);
			MagicCaster.AnimationFinish a3;
			// LuaDelegation.checkDelegate turns the Lua value in slot 4 into a
			// MagicCaster.AnimationFinish delegate, so a Lua function can be passed as this
			// argument.
			LuaDelegation.checkDelegate(l,4,out a3);
			System.Single a4;
			// The full Lua argument order after self is: string, UInt64, delegate, float, bool.
			checkType(l,5,out a4);
			System.Boolean a5;
			checkType(l,6,out a5);
			self.CastMagic(a1,a2,a3,a4,a5);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetCurveStartPos(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			UnityEngine.Vector3 a2;
			// Both curve wrappers take a string key in slot 2 and a Vector3 in slot 3, and push
			// only the flag.
			checkType(l,3,out a2);
			self.SetCurveStartPos(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetCurveEndPos(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,3,out a2);
			self.SetCurveEndPos(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int getLastTargetPos(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// getLastTargetPos takes just the string from slot 2, and its result is pushed after
			// the flag.
			var ret=self.getLastTargetPos(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int getEventSkeletonNodePosition(IntPtr l) {
		try {
			// getEventSkeletonNodePosition, GetMagicEventTime and GetMagicEventBallPos share one
			// argument shape, a string then an ActionKeyType. Each pushes its result after the
			// flag.
			CAvatar self=(CAvatar)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			ActionKeyType a2;
			checkType(l,3,out a2);
			var ret=self.getEventSkeletonNodePosition(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetMagicEventTime(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			ActionKeyType a2;
			checkType(l,3,out a2);
			var ret=self.GetMagicEventTime(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetMagicEventBallPos(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			ActionKeyType a2;
			checkType(l,3,out a2);
			var ret=self.GetMagicEventBallPos(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetMagicCurName(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			// GetMagicCurName reads nothing beyond self and returns its value as the second pushed
			// item.
			var ret=self.GetMagicCurName();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int DestroyMagic(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			self.DestroyMagic();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_mSkeletonCtrl(IntPtr l) {
		try {
			// Member getters also need the receiver, so they resolve self from slot 1 exactly as
			// the methods do.
			CAvatar self=(CAvatar)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.mSkeletonCtrl);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_mSkeletonCtrl(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			SkeletonCtrl v;
			checkType(l,2,out v);
			// Whatever checkType produced for SkeletonCtrl is assigned straight to the member,
			// with no check in between.
			self.mSkeletonCtrl=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_mDynamicCtrl(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.mDynamicCtrl);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_mDynamicCtrl(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			DynamicBoneController v;
			checkType(l,2,out v);
			self.mDynamicCtrl=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_mAvatarModel(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.mAvatarModel);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_mAvatarModel(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			self.mAvatarModel=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_SexType(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			pushValue(l,true);
			// SexType has only a getter; reg registers no setter for it.
			pushValue(l,self.SexType);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_avatarModel(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.avatarModel);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CAvatar");
		// Each method is registered by delegate alone; the _s suffix is what marks CreateAvatar_s
		// as the static wrapper among them.
		addMember(l,IsMale);
		addMember(l,AddDynamicCtrl);
		addMember(l,ResetPartToInit);
		addMember(l,GetAvatarPartID);
		addMember(l,PrintMaterialInfo);
		addMember(l,ChangeAvatarEyeOutline);
		addMember(l,CombineAvatar);
		addMember(l,AddObjectToGlow);
		addMember(l,RemoveObjectFromGlow);
		addMember(l,SetGlowColor);
		addMember(l,SetIntensity);
		addMember(l,ShowCombineNormal);
		addMember(l,BeginShaft);
		addMember(l,ShowCombineGray);
		addMember(l,BeginEnemyShaft);
		addMember(l,StopShaft);
		addMember(l,StopEnemyShaft);
		addMember(l,SetLODLevel);
		addMember(l,SetAvatarLightNess);
		addMember(l,SetAvatarOutLineColor);
		addMember(l,SetAvatarOutLineWidth);
		addMember(l,SetAvatarLightColor);
		addMember(l,ChangeAmbientColor);
		addMember(l,AvatarSparkle);
		addMember(l,ResetAvatarSparkle);
		addMember(l,StopRecovery);
		addMember(l,SetActorDontDestroyOnLoad);
		addMember(l,SetAvatarName);
		addMember(l,CreateAvatar_s);
		addMember(l,DestroyAvatar);
		addMember(l,PutOn);
		addMember(l,PutOff);
		addMember(l,SetAvatarVisible);
		addMember(l,AttachToParent);
		addMember(l,SetAvatarLayer);
		addMember(l,GetAvatarLayer);
		addMember(l,SetPosition);
		addMember(l,SetLocalPosition);
		addMember(l,GetPosition);
		addMember(l,SetEulerAngles);
		addMember(l,GetEulerAngles);
		addMember(l,SetDirection);
		addMember(l,SetDirectionRel);
		addMember(l,GetDirection);
		addMember(l,SetScale);
		addMember(l,AddSource);
		addMember(l,CastMagic);
		addMember(l,SetCurveStartPos);
		addMember(l,SetCurveEndPos);
		addMember(l,getLastTargetPos);
		addMember(l,getEventSkeletonNodePosition);
		addMember(l,GetMagicEventTime);
		addMember(l,GetMagicEventBallPos);
		addMember(l,GetMagicCurName);
		addMember(l,DestroyMagic);
		// The trailing true registers these as instance members, reached through an avatar object
		// rather than the type table.
		addMember(l,"mSkeletonCtrl",get_mSkeletonCtrl,set_mSkeletonCtrl,true);
		addMember(l,"mDynamicCtrl",get_mDynamicCtrl,set_mDynamicCtrl,true);
		addMember(l,"mAvatarModel",get_mAvatarModel,set_mAvatarModel,true);
		// A null setter leaves SexType and avatarModel read-only from Lua.
		addMember(l,"SexType",get_SexType,null,true);
		addMember(l,"avatarModel",get_avatarModel,null,true);
		createTypeMetatable(l,null, typeof(CAvatar));
	}
}
