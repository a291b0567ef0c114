/*
 * Wraps a LoopScrollView_Items component for Lua. Each callback takes the instance from stack slot
 * 1 with checkSelf, reads typed arguments from slot 2 onward, calls the same-named C# member and
 * pushes the results. Every successful callback pushes true first, so void calls return 1 and
 * value-returning calls return 2. Exceptions are routed to error instead. reg installs eight
 * methods and two read-write fields and passes no constructor, so instances come from existing
 * components rather than from Lua.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SLua;
using LuaInterface;
public class Lua_LoopScrollView_Items : LuaObject {
	public Lua_LoopScrollView_Items() {
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Init(IntPtr l) {
		try {
			// Lua must call with colon syntax, so the component sits at index 1 and the real
			// arguments start at 2.
			LoopScrollView_Items self=(LoopScrollView_Items)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			System.Boolean a2;
			checkType(l,3,out a2);
			System.Int32 a3;
			checkType(l,4,out a3);
			// Two booleans and an int are forwarded in stack order 2, 3, 4, and their meaning
			// lives in LoopScrollView_Items.
			self.Init(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int UpdateListItem(IntPtr l) {
		try {
			LoopScrollView_Items self=(LoopScrollView_Items)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			self.UpdateListItem(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetLoopScrollIndex(IntPtr l) {
		try {
			LoopScrollView_Items self=(LoopScrollView_Items)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			// Both integers are forwarded unchanged. The wrapper pushes true and then the computed
			// index, returning 2 to count both values.
			System.Int32 v=self.GetLoopScrollIndex(a1,a2);
			pushValue(l,true);
			pushValue(l,v);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetItemList(IntPtr l) {
		try {
			LoopScrollView_Items self=(LoopScrollView_Items)checkSelf(l);
			// Returns 2, the success flag followed by the list that GetItemList returned.
			System.Collections.Generic.List<UIWidget> v=self.GetItemList();
			pushValue(l,true);
			pushValue(l,v);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetItemDataLength(IntPtr l) {
		try {
			LoopScrollView_Items self=(LoopScrollView_Items)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			self.SetItemDataLength(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetDelegate(IntPtr l) {
		try {
			LoopScrollView_Items self=(LoopScrollView_Items)checkSelf(l);
			LoopScrollView_Items.OnItemChange a1;
			// Slots 2 and 3 must convert to this class's own nested OnItemChange and OnClickItem
			// delegate types, which are distinct from the LoopScrollView_ZX delegates that
			// LoopScrollViewUitil expects.
			LuaDelegation.checkDelegate(l,2,out a1);
			LoopScrollView_Items.OnClickItem a2;
			LuaDelegation.checkDelegate(l,3,out a2);
			self.SetDelegate(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetChild(IntPtr l) {
		try {
			LoopScrollView_Items self=(LoopScrollView_Items)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			// The index is forwarded without a range check here, so any failure inside GetChild
			// surfaces through error.
			UnityEngine.Transform v=self.GetChild(a1);
			pushValue(l,true);
			pushValue(l,v);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ClearItemList(IntPtr l) {
		try {
			LoopScrollView_Items self=(LoopScrollView_Items)checkSelf(l);
			self.ClearItemList();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_m_scrollView(IntPtr l) {
		try {
			LoopScrollView_Items self=(LoopScrollView_Items)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_scrollView);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_m_scrollView(IntPtr l) {
		try {
			LoopScrollView_Items self=(LoopScrollView_Items)checkSelf(l);
			UIScrollView v;
			// The new value comes from slot 2, and checkType requires a UIScrollView there before
			// the field is assigned.
			checkType<UIScrollView>(l,2,out v);
			self.m_scrollView=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_m_panel(IntPtr l) {
		try {
			LoopScrollView_Items self=(LoopScrollView_Items)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_panel);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_m_panel(IntPtr l) {
		try {
			LoopScrollView_Items self=(LoopScrollView_Items)checkSelf(l);
			UIPanel v;
			// This mirrors set_m_scrollView: slot 2 must hold a UIPanel, and on success the setter
			// returns only the flag.
			checkType<UIPanel>(l,2,out v);
			self.m_panel=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"LoopScrollView_Items");
		addMember(l,Init);
		addMember(l,UpdateListItem);
		addMember(l,GetLoopScrollIndex);
		addMember(l,GetItemList);
		addMember(l,SetItemDataLength);
		addMember(l,SetDelegate);
		addMember(l,GetChild);
		addMember(l,ClearItemList);
		// The trailing true registers the field as an instance member, pairing its getter and
		// setter for Lua reads and writes.
		addMember(l,"m_scrollView",get_m_scrollView,set_m_scrollView,true);
		addMember(l,"m_panel",get_m_panel,set_m_panel,true);
		// Passing null as the constructor leaves Lua with no way to create this type directly.
		// MonoBehaviour is named as the parent type of the metatable.
		createTypeMetatable(l,null, typeof(LoopScrollView_Items),typeof(UnityEngine.MonoBehaviour));
	}
}
