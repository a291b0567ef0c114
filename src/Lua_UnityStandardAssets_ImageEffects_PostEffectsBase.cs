/*
 * Registers PostEffectsBase for Lua by its full namespaced name as a MonoBehaviour subtype;
 * BlurOptimized's binding chains to it.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UnityStandardAssets_ImageEffects_PostEffectsBase : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UnityStandardAssets.ImageEffects.PostEffectsBase");
		createTypeMetatable(l,null, typeof(UnityStandardAssets.ImageEffects.PostEffectsBase),typeof(UnityEngine.MonoBehaviour));
	}
}
