/*
 * Binds the static LoopScrollViewUitil helper into Lua as a constructor plus one static function
 * that forwards four Lua arguments to InitLoopScrollView.
 */
using UnityEngine;
using System;
using SLua;
using LuaInterface;
public class Lua_LoopScrollViewUitil : LuaObject {
	public Lua_LoopScrollViewUitil() {
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			LoopScrollViewUitil o;
			o=new LoopScrollViewUitil();
			// Pushes a success flag and then the new object, returning 2 to count both values. Any
			// exception goes to error instead.
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int InitLoopScrollView_s(IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType<UnityEngine.GameObject>(l,1,out a1);
			System.Boolean a2;
			checkType(l,2,out a2);
			LoopScrollView_ZX.OnItemChange a3;
			// Arguments 3 and 4 must convert to the LoopScrollView_ZX delegate types, not the
			// LoopScrollView_Items ones.
			LuaDelegation.checkDelegate(l,3,out a3);
			LoopScrollView_ZX.OnClickItem a4;
			LuaDelegation.checkDelegate(l,4,out a4);
			LoopScrollViewUitil.InitLoopScrollView(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"LoopScrollViewUitil");
		addMember(l,InitLoopScrollView_s);
		// Attaches constructor to the type's metatable as its Lua-side creation call.
		createTypeMetatable(l,constructor, typeof(LoopScrollViewUitil));
	}
}
