/*
 * Registers BlurOptimized for Lua under its full namespaced name, with PostEffectsBase as base
 * type and no members of its own.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UnityStandardAssets_ImageEffects_BlurOptimized : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UnityStandardAssets.ImageEffects.BlurOptimized");
		createTypeMetatable(l,null, typeof(UnityStandardAssets.ImageEffects.BlurOptimized),typeof(UnityStandardAssets.ImageEffects.PostEffectsBase));
	}
}
