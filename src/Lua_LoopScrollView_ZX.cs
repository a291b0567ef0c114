/*
 * Exposes a LoopScrollView_ZX component to Lua scripts through SLua. Each static wrapper reads the
 * instance from Lua stack slot 1 with checkSelf and its arguments from slot 2 onward. It then
 * calls the matching member and pushes true followed by any result, returning how many values it
 * pushed. An exception raised while reading arguments or running the member is caught and passed
 * to error, so Lua gets an error result instead. reg builds the type table, attaches the methods
 * and three field properties, and links the metatable to MonoBehaviour's.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using SLua;
using UnityEngine;

/// <summary>
/// The MonoPInvokeCallback attribute on each wrapper lets it be handed to native Lua as a callback
/// under ahead-of-time compilation.
/// </summary>
public class Lua_LoopScrollView_ZX : LuaObject {
	public Lua_LoopScrollView_ZX() {}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Init(IntPtr l)
	{
		try
		{
			// The three booleans come from slots 2 to 4 and the float from slot 5. Any exception
			// while reading them lands in the catch before self.Init runs.
			LoopScrollView_ZX self = (LoopScrollView_ZX)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			System.Boolean a2;
			checkType(l,3,out a2);
			System.Boolean a3;
			checkType(l,4,out a3);
			System.Single a4;
			checkType(l,5,out a4);
			self.Init(a1,a2,a3,a4);
			pushValue(l,true);
			// Returns 1 because only the success flag was pushed. Wrappers that produce a result
			// push it after the flag and return 2.
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UpdateListItem(IntPtr l)
	{
		try
		{
			LoopScrollView_ZX self = (LoopScrollView_ZX)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			self.UpdateListItem(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetLoopScrollIndex(IntPtr l)
	{
		try
		{
			LoopScrollView_ZX self = (LoopScrollView_ZX)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			// Both integers are passed through unchanged. The Lua caller then receives two values:
			// true and the computed index.
			System.Int32 v = self.GetLoopScrollIndex(a1,a2);
			pushValue(l,true);
			pushValue(l,v);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetItemList(IntPtr l)
	{
		try
		{
			LoopScrollView_ZX self = (LoopScrollView_ZX)checkSelf(l);
			// pushValue hands the List<UIWidget> to Lua as a single value after the flag.
			System.Collections.Generic.List<UIWidget> v = self.GetItemList();
			pushValue(l,true);
			pushValue(l,v);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetItemDataLength(IntPtr l)
	{
		try
		{
			LoopScrollView_ZX self = (LoopScrollView_ZX)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			// Takes one integer from slot 2, and nothing is returned besides the flag.
			self.SetItemDataLength(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetDelegate(IntPtr l)
	{
		try
		{
			LoopScrollView_ZX self = (LoopScrollView_ZX)checkSelf(l);
			LoopScrollView_ZX.OnItemChange a1;
			// LuaDelegation.checkDelegate adapts the Lua values in slots 2 to 4 into the
			// component's delegate types. Their order must match SetDelegate's parameters: item
			// change, click, then scale.
			LuaDelegation.checkDelegate(l,2,out a1);
			LoopScrollView_ZX.OnClickItem a2;
			LuaDelegation.checkDelegate(l,3,out a2);
			LoopScrollView_ZX.OnScaleItem a3;
			LuaDelegation.checkDelegate(l,4,out a3);
			self.SetDelegate(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetChild(IntPtr l)
	{
		try
		{
			LoopScrollView_ZX self = (LoopScrollView_ZX)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			// Pushes the Transform returned for the given integer after the flag.
			UnityEngine.Transform v = self.GetChild(a1);
			pushValue(l,true);
			pushValue(l,v);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ClearItemList(IntPtr l)
	{
		try
		{
			LoopScrollView_ZX self = (LoopScrollView_ZX)checkSelf(l);
			self.ClearItemList();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UPSimulation(IntPtr l)
	{
		try
		{
			LoopScrollView_ZX self = (LoopScrollView_ZX)checkSelf(l);
			// UPSimulation and DOWNSimulation take no arguments beyond self and report only the
			// flag.
			self.UPSimulation();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DOWNSimulation(IntPtr l)
	{
		try
		{
			LoopScrollView_ZX self = (LoopScrollView_ZX)checkSelf(l);
			self.DOWNSimulation();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_m_scrollView(IntPtr l)
	{
		try
		{
			// Field getters push the flag and then the field's current value, returning 2.
			LoopScrollView_ZX self = (LoopScrollView_ZX)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_scrollView);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_m_scrollView(IntPtr l)
	{
		try
		{
			// Field setters read the new value from slot 2, assign it straight to the component's
			// field, and return only the flag.
			LoopScrollView_ZX self = (LoopScrollView_ZX)checkSelf(l);
			UIScrollView v;
			checkType(l,2,out v);
			self.m_scrollView = v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_m_centerOnChild(IntPtr l)
	{
		try
		{
			LoopScrollView_ZX self = (LoopScrollView_ZX)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_centerOnChild);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_m_centerOnChild(IntPtr l)
	{
		try
		{
			LoopScrollView_ZX self = (LoopScrollView_ZX)checkSelf(l);
			UICenterOnChild v;
			checkType(l,2,out v);
			self.m_centerOnChild = v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_m_panel(IntPtr l)
	{
		try
		{
			LoopScrollView_ZX self = (LoopScrollView_ZX)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_panel);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_m_panel(IntPtr l)
	{
		try
		{
			LoopScrollView_ZX self = (LoopScrollView_ZX)checkSelf(l);
			UIPanel v;
			checkType(l,2,out v);
			self.m_panel = v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		// getTypeTable must run first so that the following addMember calls fill this type's
		// table. createTypeMetatable runs last to finish it, with MonoBehaviour given as the
		// parent type.
		getTypeTable(l,"LoopScrollView_ZX");
		addMember(l,Init);
		addMember(l,UpdateListItem);
		addMember(l,GetLoopScrollIndex);
		addMember(l,GetItemList);
		addMember(l,SetItemDataLength);
		addMember(l,SetDelegate);
		addMember(l,GetChild);
		addMember(l,ClearItemList);
		addMember(l,UPSimulation);
		addMember(l,DOWNSimulation);
		// Each field is registered under its Lua name with its getter and setter paired, so Lua
		// code reads and writes it like a property.
		addMember(l,"m_scrollView",get_m_scrollView,set_m_scrollView,true);
		addMember(l,"m_centerOnChild",get_m_centerOnChild,set_m_centerOnChild,true);
		addMember(l,"m_panel",get_m_panel,set_m_panel,true);
		createTypeMetatable(l,null, typeof(LoopScrollView_ZX),typeof(UnityEngine.MonoBehaviour));
	}
}
