/*
 * Exposes the LeanTweenType easing and looping options to Lua as a table of named integer
 * constants. reg builds that table and leaves the Lua stack as deep as it found it.
 */
using UnityEngine;
using System;
using SLua;
using LuaInterface;
public class Lua_LeanTweenType : LuaObject {
	public Lua_LeanTweenType() {
	}
	/// <summary>
	/// getEnumTable leaves the table on top of the stack, and each addMember writes one name and
	/// integer pair into it. For example, a Lua script reading LeanTweenType.linear gets 1.
	/// </summary>
	static public void reg(IntPtr l) {
		LuaObject.getEnumTable(l,"LeanTweenType");
		// The values run from 0 to 38 with no gaps. Changing a number here changes only what Lua
		// scripts compare against, not any C# value.
		LuaObject.addMember(l,0,"notUsed");
		LuaObject.addMember(l,1,"linear");
		LuaObject.addMember(l,2,"easeOutQuad");
		LuaObject.addMember(l,3,"easeInQuad");
		LuaObject.addMember(l,4,"easeInOutQuad");
		LuaObject.addMember(l,5,"easeInCubic");
		LuaObject.addMember(l,6,"easeOutCubic");
		LuaObject.addMember(l,7,"easeInOutCubic");
		LuaObject.addMember(l,8,"easeInQuart");
		LuaObject.addMember(l,9,"easeOutQuart");
		LuaObject.addMember(l,10,"easeInOutQuart");
		LuaObject.addMember(l,11,"easeInQuint");
		LuaObject.addMember(l,12,"easeOutQuint");
		LuaObject.addMember(l,13,"easeInOutQuint");
		LuaObject.addMember(l,14,"easeInSine");
		LuaObject.addMember(l,15,"easeOutSine");
		LuaObject.addMember(l,16,"easeInOutSine");
		LuaObject.addMember(l,17,"easeInExpo");
		LuaObject.addMember(l,18,"easeOutExpo");
		LuaObject.addMember(l,19,"easeInOutExpo");
		LuaObject.addMember(l,20,"easeInCirc");
		LuaObject.addMember(l,21,"easeOutCirc");
		LuaObject.addMember(l,22,"easeInOutCirc");
		LuaObject.addMember(l,23,"easeInBounce");
		LuaObject.addMember(l,24,"easeOutBounce");
		LuaObject.addMember(l,25,"easeInOutBounce");
		LuaObject.addMember(l,26,"easeInBack");
		LuaObject.addMember(l,27,"easeOutBack");
		LuaObject.addMember(l,28,"easeInOutBack");
		LuaObject.addMember(l,29,"easeInElastic");
		LuaObject.addMember(l,30,"easeOutElastic");
		LuaObject.addMember(l,31,"easeInOutElastic");
		LuaObject.addMember(l,32,"easeSpring");
		LuaObject.addMember(l,33,"easeShake");
		LuaObject.addMember(l,34,"punch");
		LuaObject.addMember(l,35,"once");
		LuaObject.addMember(l,36,"clamp");
		LuaObject.addMember(l,37,"pingPong");
		LuaObject.addMember(l,38,"animationCurve");
		// Pops the table pushed by getEnumTable, so the caller's stack is left unchanged.
		LuaDLL.lua_pop(l, 1);
	}
}
