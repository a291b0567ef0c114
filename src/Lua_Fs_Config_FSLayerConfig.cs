/*
 * Exposes Fs.Config.FSLayerConfig to Lua as a static-only table: one call that applies a layer to
 * a GameObject, and six read-only layer values. Lua code can read a value such as GlowLayer and
 * pass it as the second argument to SetObjectLayer. Every property is registered with a null
 * setter, and reg passes no constructor, so Lua can neither change these values nor create the
 * type.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_Fs_Config_FSLayerConfig : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetObjectLayer_s(IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			// Arguments are positional: slot 1 must convert to a UnityEngine.GameObject and slot 2
			// to an Int32. If either conversion fails, control lands in the catch below and no
			// true is pushed.
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			Fs.Config.FSLayerConfig.SetObjectLayer(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_DefaultLayer(IntPtr l) {
		try {
			// Each layer getter reads the static value at call time, so Lua sees the current value
			// rather than one captured when reg ran.
			pushValue(l,true);
			pushValue(l,Fs.Config.FSLayerConfig.DefaultLayer);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_DynamicLayer(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,Fs.Config.FSLayerConfig.DynamicLayer);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_AvatarLayer(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,Fs.Config.FSLayerConfig.AvatarLayer);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_GlowLayer(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,Fs.Config.FSLayerConfig.GlowLayer);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_ClipLayer(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,Fs.Config.FSLayerConfig.ClipLayer);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_UI3DLayer(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,Fs.Config.FSLayerConfig.UI3DLayer);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"Fs.Config.FSLayerConfig");
		addMember(l,SetObjectLayer_s);
		// A null setter makes DefaultLayer read-only from Lua. false marks it as static, which
		// matches the getter, since it never reads self.
		addMember(l,"DefaultLayer",get_DefaultLayer,null,false);
		addMember(l,"DynamicLayer",get_DynamicLayer,null,false);
		addMember(l,"AvatarLayer",get_AvatarLayer,null,false);
		addMember(l,"GlowLayer",get_GlowLayer,null,false);
		addMember(l,"ClipLayer",get_ClipLayer,null,false);
		addMember(l,"UI3DLayer",get_UI3DLayer,null,false);
		createTypeMetatable(l,null, typeof(Fs.Config.FSLayerConfig));
	}
}
