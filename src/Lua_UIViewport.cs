using System;
using LuaInterface;
using SLua;

public class Lua_UIViewport : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIViewport");
		// Null constructor, so Lua cannot create one; MonoBehaviour is the parent type.
		createTypeMetatable(l,null, typeof(UIViewport),typeof(UnityEngine.MonoBehaviour));
	}
}
