/*
 * Binds ResourceManager to Lua under the name ResourceManager, with a no-argument constructor,
 * nine instance method wrappers and SingletonO<ResourceManager> as parent type. Each wrapper takes
 * the instance from checkSelf, reads its arguments from index 2 onward in parameter order, calls
 * the method, and pushes true plus the method's result when it has one. Methods that return
 * nothing answer with the flag alone, so they return 1. Any exception goes to error, including one
 * thrown by a failed argument conversion.
 */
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
	static public int InitManifest(IntPtr l) {
		try {
			ResourceManager self=(ResourceManager)checkSelf(l);
			// InitManifest takes no arguments. Its return value is pushed after the flag, so this
			// wrapper returns 2.
			var ret=self.InitManifest();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int LoadAsset(IntPtr l) {
		try {
			ResourceManager self=(ResourceManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.Type a3;
			// The third Lua argument, at index 4, must convert to a System.Type, which is passed
			// to LoadAsset together with the two strings.
			checkType(l,4,out a3);
			// Returns 2: the flag plus whatever LoadAsset gives back.
			var ret=self.LoadAsset(a1,a2,a3);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int RGet(IntPtr l) {
		try {
			ResourceManager self=(ResourceManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			UnityEngine.Transform a3;
			// Unlike LoadAsset, the third argument here is a UnityEngine.Transform rather than a
			// Type.
			checkType(l,4,out a3);
			var ret=self.RGet(a1,a2,a3);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int RGetNoInstance(IntPtr l) {
		try {
			ResourceManager self=(ResourceManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.String a3;
			checkType(l,4,out a3);
			LoadType a4;
			// The fourth argument at index 5 is converted to the LoadType enum. RGetNoInstance
			// returns nothing, so only the flag is pushed.
			checkType(l,5,out a4);
			self.RGetNoInstance(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetAnimationClip(IntPtr l) {
		try {
			ResourceManager self=(ResourceManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			// Two strings from indices 2 and 3 are passed through, and the clip returned is pushed
			// after the flag.
			var ret=self.GetAnimationClip(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int UnLoad(IntPtr l) {
		try {
			ResourceManager self=(ResourceManager)checkSelf(l);
			UnityEngine.GameObject a1;
			checkType(l,2,out a1);
			System.Boolean a2;
			// The bool at index 3 is passed unchanged as UnLoad's second parameter.
			checkType(l,3,out a2);
			self.UnLoad(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int LoadIcon(IntPtr l) {
		try {
			ResourceManager self=(ResourceManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			UnityEngine.GameObject a2;
			checkType(l,3,out a2);
			// LoadIcon returns nothing, so the wrapper returns 1 for the flag alone.
			self.LoadIcon(a1,a2);
			pushValue(l,true);
			return 1;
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
		addMember(l,InitManifest);
		addMember(l,LoadAsset);
		addMember(l,RGet);
		addMember(l,RGetNoInstance);
		addMember(l,GetAnimationClip);
		addMember(l,UnLoad);
		addMember(l,LoadIcon);
		addMember(l,UnLoadAllIcon);
		addMember(l,GC);
		// Passing constructor here lets Lua create instances directly, besides whatever
		// SingletonO<ResourceManager> supplies as parent type.
		createTypeMetatable(l,constructor, typeof(ResourceManager),typeof(SingletonO<ResourceManager>));
	}
}
