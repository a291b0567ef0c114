/*
 * Binds UIPlaySound's audioClip as a Lua property on the instance; reg must run before scripts can
 * read it, and any failure is reported through error.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIPlaySound : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_audioClip(IntPtr l) {
		try {
			UIPlaySound self=(UIPlaySound)checkSelf(l);
			// Success flag first, then the clip, which gives a count of two.
			pushValue(l,true);
			pushValue(l,self.audioClip);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_audioClip(IntPtr l) {
		try {
			UIPlaySound self=(UIPlaySound)checkSelf(l);
			UnityEngine.AudioClip v;
			checkType(l,2,out v);
			self.audioClip=v;
			// After setting, only the flag is returned.
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIPlaySound");
		addMember(l,"audioClip",get_audioClip,set_audioClip,true);
		createTypeMetatable(l,null, typeof(UIPlaySound),typeof(UnityEngine.MonoBehaviour));
	}
}
