/*
 * Bridges UIAvatar to Lua. It provides a constructor, 29 wrapped methods and a read/write mAvatar
 * property, all registered in reg. Each instance wrapper takes the UIAvatar from stack slot 1 with
 * checkSelf and reads its arguments from slot 2 onward. The two static wrappers, whose names end
 * in _s, have no self, so their arguments start at slot 1. A wrapper returns the number of Lua
 * values it pushed: 1 for the true success flag alone, or 2 when a result follows it. Any
 * exception, whether from an argument check or from the wrapped call, is caught and handed to
 * error, so it never leaves the callback.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIAvatar : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			// Builds a UIAvatar with its parameterless constructor. Lua receives true and then the
			// new object.
			var ret=new UIAvatar();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int CreateCAvatar_s(IntPtr l) {
		try {
			// Static call, so the int comes from slot 1 and the two bools from slots 2 and 3, in
			// that order.
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Boolean a2;
			checkType(l,2,out a2);
			System.Boolean a3;
			checkType(l,3,out a3);
			var ret=UIAvatar.CreateCAvatar(a1,a2,a3);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int addBall(IntPtr l) {
		try {
			// Takes no arguments beyond self. The call's effects are left to UIAvatar, and Lua
			// gets only the success flag.
			UIAvatar self=(UIAvatar)checkSelf(l);
			self.addBall();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int BindBall(IntPtr l) {
		try {
			UIAvatar self=(UIAvatar)checkSelf(l);
			self.BindBall();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SeperateBall(IntPtr l) {
		try {
			UIAvatar self=(UIAvatar)checkSelf(l);
			self.SeperateBall();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int showOrHideBall(IntPtr l) {
		try {
			UIAvatar self=(UIAvatar)checkSelf(l);
			System.Boolean a1;
			// The visibility flag is read from slot 2. A Lua value that fails the bool check is
			// reported as an error, and the call is skipped.
			checkType(l,2,out a1);
			self.showOrHideBall(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetSexType(IntPtr l) {
		try {
			UIAvatar self=(UIAvatar)checkSelf(l);
			// Whatever GetSexType returns is pushed as-is after the flag, so the Lua caller gets
			// two values.
			var ret=self.GetSexType();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int PutOn(IntPtr l) {
		try {
			UIAvatar self=(UIAvatar)checkSelf(l);
			System.Int32 a1;
			// Reads one int argument from slot 2 and passes it straight to PutOn.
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
			UIAvatar self=(UIAvatar)checkSelf(l);
			System.Int32 a1;
			// PutOff needs both an int in slot 2 and a bool in slot 3. If either check fails, no
			// item is changed.
			checkType(l,2,out a1);
			System.Boolean a2;
			checkType(l,3,out a2);
			self.PutOff(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ChangeAvatarSkin(IntPtr l) {
		try {
			UIAvatar self=(UIAvatar)checkSelf(l);
			// Six floats are read from slots 2 to 7 and passed to ChangeAvatarSkin in the same
			// order. A call with fewer arguments fails on the first missing slot.
			System.Single a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			System.Single a3;
			checkType(l,4,out a3);
			System.Single a4;
			checkType(l,5,out a4);
			System.Single a5;
			checkType(l,6,out a5);
			System.Single a6;
			checkType(l,7,out a6);
			self.ChangeAvatarSkin(a1,a2,a3,a4,a5,a6);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int DestroyAvatar(IntPtr l) {
		try {
			UIAvatar self=(UIAvatar)checkSelf(l);
			self.DestroyAvatar();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetTexture(IntPtr l) {
		try {
			UIAvatar self=(UIAvatar)checkSelf(l);
			// Returns true followed by the object from GetTexture, which gives 2 Lua results.
			var ret=self.GetTexture();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int DontDestroyOnLoad(IntPtr l) {
		try {
			UIAvatar self=(UIAvatar)checkSelf(l);
			self.DontDestroyOnLoad();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetViewPortSize(IntPtr l) {
		try {
			UIAvatar self=(UIAvatar)checkSelf(l);
			// Nine arguments span slots 2 to 10: four floats, a Vector3 in slot 6, ints in slots 7
			// and 8, a bool in slot 9 and a float in slot 10. The Lua call must keep exactly this
			// order.
			System.Single a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			System.Single a3;
			checkType(l,4,out a3);
			System.Single a4;
			checkType(l,5,out a4);
			UnityEngine.Vector3 a5;
			checkType(l,6,out a5);
			System.Int32 a6;
			checkType(l,7,out a6);
			System.Int32 a7;
			checkType(l,8,out a7);
			System.Boolean a8;
			checkType(l,9,out a8);
			System.Single a9;
			checkType(l,10,out a9);
			self.SetViewPortSize(a1,a2,a3,a4,a5,a6,a7,a8,a9);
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
			UIAvatar self=(UIAvatar)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			self.SetAvatarLayer(a1);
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
			UIAvatar self=(UIAvatar)checkSelf(l);
			// The magic call takes a string in slot 2 and a UInt64 in slot 3. The Lua function in
			// slot 4 is turned into a MagicCaster.AnimationFinish delegate through
			// LuaDelegation.checkDelegate. A float in slot 5 and a bool in slot 6 complete it.
			System.String a1;
			checkType(l,2,out a1);
			System.UInt64 a2;
			checkType(l,3,out a2);
			MagicCaster.AnimationFinish a3;
			LuaDelegation.checkDelegate(l,4,out a3);
			System.Single a4;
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
	static public int SetLocalPosition(IntPtr l) {
		try {
			UIAvatar self=(UIAvatar)checkSelf(l);
			// Three separate floats are taken rather than a Vector3, so Lua passes x, y and z as
			// plain numbers.
			System.Single a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			System.Single a3;
			checkType(l,4,out a3);
			self.SetLocalPosition(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetAvatarAngleRel(IntPtr l) {
		try {
			UIAvatar self=(UIAvatar)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			self.SetAvatarAngleRel(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetEulerAngles(IntPtr l) {
		try {
			UIAvatar self=(UIAvatar)checkSelf(l);
			// Unlike SetAvatarAngleRel, which takes one float, this reads a whole Vector3 from
			// slot 2.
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
	static public int SetScale(IntPtr l) {
		try {
			UIAvatar self=(UIAvatar)checkSelf(l);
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
	static public int FindNode(IntPtr l) {
		try {
			UIAvatar self=(UIAvatar)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// The name string in slot 2 is passed to FindNode, and its result is pushed after the
			// flag.
			var ret=self.FindNode(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int AttachToParent(IntPtr l) {
		try {
			UIAvatar self=(UIAvatar)checkSelf(l);
			UnityEngine.Transform a1;
			// Slot 2 must hold a UnityEngine.Transform. The avatar is then passed to
			// AttachToParent with it.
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
	static public int SetPosition(IntPtr l) {
		try {
			UIAvatar self=(UIAvatar)checkSelf(l);
			// The overload is chosen by the stack size, with self counted. For example,
			// avatar:SetPosition(v) gives argc 2 and uses the Vector3 form. avatar:SetPosition(1,
			// 2, 3) gives argc 4 and uses the three-float form.
			int argc=LuaDLL.lua_gettop(l);
			if(argc==2){
				UnityEngine.Vector3 a1;
				checkType(l,2,out a1);
				self.SetPosition(a1);
				pushValue(l,true);
				return 1;
			}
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
			// Any other count, such as two loose numbers (argc 3), reaches this throw. The catch
			// below then reports it to Lua.
			throw new Exception("No matched override function SetPosition to call");
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetmAvatar(IntPtr l) {
		try {
			UIAvatar self=(UIAvatar)checkSelf(l);
			// Calls the GetmAvatar method. The mAvatar property below reads the field directly
			// instead.
			var ret=self.GetmAvatar();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetAvatarSkinSaturation(IntPtr l) {
		try {
			UIAvatar self=(UIAvatar)checkSelf(l);
			System.Single a1;
			// The four skin-adjustment wrappers that follow differ only in the method they call.
			// Saturation, lightness and contrast each take one float from slot 2, while color
			// takes three floats from slots 2 to 4.
			checkType(l,2,out a1);
			self.SetAvatarSkinSaturation(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetAvatarSkinLightNess(IntPtr l) {
		try {
			UIAvatar self=(UIAvatar)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			self.SetAvatarSkinLightNess(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetAvatarSkinColor(IntPtr l) {
		try {
			UIAvatar self=(UIAvatar)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			System.Single a3;
			checkType(l,4,out a3);
			self.SetAvatarSkinColor(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetAvatarSkinContrast(IntPtr l) {
		try {
			UIAvatar self=(UIAvatar)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			self.SetAvatarSkinContrast(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int InitUIBallMaterial_s(IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			// Static, so the GameObject is read from slot 1. No UIAvatar instance is involved.
			checkType(l,1,out a1);
			UIAvatar.InitUIBallMaterial(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetBall(IntPtr l) {
		try {
			UIAvatar self=(UIAvatar)checkSelf(l);
			var ret=self.GetBall();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_mAvatar(IntPtr l) {
		try {
			UIAvatar self=(UIAvatar)checkSelf(l);
			pushValue(l,true);
			// Pushes the mAvatar field itself after the flag.
			pushValue(l,self.mAvatar);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_mAvatar(IntPtr l) {
		try {
			UIAvatar self=(UIAvatar)checkSelf(l);
			CAvatar v;
			// The replacement must pass the CAvatar check in slot 2. The field is assigned only
			// after that check succeeds.
			checkType(l,2,out v);
			self.mAvatar=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIAvatar");
		// The wrappers are added by delegate, so each Lua-visible name comes from its method name,
		// including the _s suffix on the two static ones.
		addMember(l,CreateCAvatar_s);
		addMember(l,addBall);
		addMember(l,BindBall);
		addMember(l,SeperateBall);
		addMember(l,showOrHideBall);
		addMember(l,GetSexType);
		addMember(l,PutOn);
		addMember(l,PutOff);
		addMember(l,ChangeAvatarSkin);
		addMember(l,DestroyAvatar);
		addMember(l,GetTexture);
		addMember(l,DontDestroyOnLoad);
		addMember(l,SetViewPortSize);
		addMember(l,SetAvatarLayer);
		addMember(l,CastMagic);
		addMember(l,SetLocalPosition);
		addMember(l,SetAvatarAngleRel);
		addMember(l,SetEulerAngles);
		addMember(l,SetScale);
		addMember(l,FindNode);
		addMember(l,AttachToParent);
		addMember(l,SetPosition);
		addMember(l,GetmAvatar);
		addMember(l,SetAvatarSkinSaturation);
		addMember(l,SetAvatarSkinLightNess);
		addMember(l,SetAvatarSkinColor);
		addMember(l,SetAvatarSkinContrast);
		addMember(l,InitUIBallMaterial_s);
		addMember(l,GetBall);
		addMember(l,"mAvatar",get_mAvatar,set_mAvatar,true);
		// constructor is passed here, so UIAvatar can be created from Lua. No base type is given.
		createTypeMetatable(l,constructor, typeof(UIAvatar));
	}
}
