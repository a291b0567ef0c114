/*
 * Registers PolygonSprite with no members or constructor, with MonoBehaviour as parent type.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_PolygonSprite : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"PolygonSprite");
		createTypeMetatable(l,null, typeof(PolygonSprite),typeof(UnityEngine.MonoBehaviour));
	}
}
