/*
 * Binds System.Collections.Generic.List<UIWidget> to Lua under the name ListUIWidget, with a
 * constructor, thirty method wrappers and the Capacity and Count properties. Each wrapper takes
 * the list from checkSelf at index 1 and reads its arguments from index 2 onward. It calls the
 * List member, pushes true and then any result, and returns how many values it pushed. Overloaded
 * members pick an overload only by lua_gettop, which also counts the self slot, so argc is one
 * more than the number of Lua arguments. A count with no matching overload throws "No matched
 * override", and that exception, like any other, is passed to error.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_System_Collections_Generic_List_1_UIWidget : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			// lua_gettop counts the first stack slot too. So argc 1 builds an empty list, argc 2
			// reads a capacity from index 2, and any other count reaches the throw below.
			int argc=LuaDLL.lua_gettop(l);
			if(argc==1){
				var ret=new System.Collections.Generic.List<UIWidget>();
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			if(argc==2){
				System.Int32 a1;
				checkType(l,2,out a1);
				// A negative capacity makes the List constructor throw
				// ArgumentOutOfRangeException, which the catch hands to error.
				var ret=new System.Collections.Generic.List<UIWidget>(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			throw new Exception("No matched override function constructor to call");
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Add(IntPtr l) {
		try {
			// The cast throws InvalidCastException if the value in the self slot is not a
			// List<UIWidget>, and that exception is reported through error.
			System.Collections.Generic.List<UIWidget> self=(System.Collections.Generic.List<UIWidget>)checkSelf(l);
			UIWidget a1;
			checkType(l,2,out a1);
			// Add returns nothing, so the wrapper returns 1 for the flag alone.
			self.Add(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int AddRange(IntPtr l) {
		try {
			System.Collections.Generic.List<UIWidget> self=(System.Collections.Generic.List<UIWidget>)checkSelf(l);
			System.Collections.Generic.IEnumerable<UIWidget> a1;
			// checkType must turn the Lua value at index 2 into an IEnumerable<UIWidget>, whose
			// elements are appended in enumeration order.
			checkType(l,2,out a1);
			self.AddRange(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int AsReadOnly(IntPtr l) {
		try {
			System.Collections.Generic.List<UIWidget> self=(System.Collections.Generic.List<UIWidget>)checkSelf(l);
			// AsReadOnly wraps this same list rather than copying it, so later Add or Remove calls
			// through Lua show up in the returned view.
			var ret=self.AsReadOnly();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int BinarySearch(IntPtr l) {
		try {
			System.Collections.Generic.List<UIWidget> self=(System.Collections.Generic.List<UIWidget>)checkSelf(l);
			// The overload is chosen by argc. 2 is BinarySearch(item), 3 is BinarySearch(item,
			// comparer) and 5 is BinarySearch(index, count, item, comparer); argc 4 matches no
			// overload and throws.
			int argc=LuaDLL.lua_gettop(l);
			if(argc==2){
				UIWidget a1;
				checkType(l,2,out a1);
				// The list must already be sorted by the same ordering. A miss returns the bitwise
				// complement of the insertion point, for example -3 when the item would belong at
				// index 2.
				var ret=self.BinarySearch(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			if(argc==3){
				UIWidget a1;
				checkType(l,2,out a1);
				System.Collections.Generic.IComparer<UIWidget> a2;
				checkType(l,3,out a2);
				var ret=self.BinarySearch(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			if(argc==5){
				System.Int32 a1;
				checkType(l,2,out a1);
				System.Int32 a2;
				checkType(l,3,out a2);
				UIWidget a3;
				checkType(l,4,out a3);
				System.Collections.Generic.IComparer<UIWidget> a4;
				checkType(l,5,out a4);
				// For example, BinarySearch(2, 3, w, cmp) searches only indices 2 through 4.
				var ret=self.BinarySearch(a1,a2,a3,a4);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			throw new Exception("No matched override function BinarySearch to call");
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Clear(IntPtr l) {
		try {
			System.Collections.Generic.List<UIWidget> self=(System.Collections.Generic.List<UIWidget>)checkSelf(l);
			// Count drops to 0, but Capacity stays as it was.
			self.Clear();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Contains(IntPtr l) {
		try {
			System.Collections.Generic.List<UIWidget> self=(System.Collections.Generic.List<UIWidget>)checkSelf(l);
			UIWidget a1;
			checkType(l,2,out a1);
			// Contains compares with the default equality comparer for UIWidget and returns a bool
			// after the flag.
			var ret=self.Contains(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int CopyTo(IntPtr l) {
		try {
			System.Collections.Generic.List<UIWidget> self=(System.Collections.Generic.List<UIWidget>)checkSelf(l);
			// argc 2 copies the whole list into an array, argc 3 adds a start position in that
			// array, and argc 5 is CopyTo(index, array, arrayIndex, count). Arrays are read with
			// checkArray rather than checkType.
			int argc=LuaDLL.lua_gettop(l);
			if(argc==2){
				UIWidget[] a1;
				checkArray(l,2,out a1);
				// The target array must hold at least Count elements, or CopyTo throws and error
				// reports it.
				self.CopyTo(a1);
				pushValue(l,true);
				return 1;
			}
			if(argc==3){
				UIWidget[] a1;
				checkArray(l,2,out a1);
				System.Int32 a2;
				checkType(l,3,out a2);
				self.CopyTo(a1,a2);
				pushValue(l,true);
				return 1;
			}
			if(argc==5){
				System.Int32 a1;
				checkType(l,2,out a1);
				UIWidget[] a2;
				checkArray(l,3,out a2);
				System.Int32 a3;
				checkType(l,4,out a3);
				System.Int32 a4;
				checkType(l,5,out a4);
				// For example, CopyTo(1, arr, 0, 2) copies list items 1 and 2 into arr[0] and
				// arr[1].
				self.CopyTo(a1,a2,a3,a4);
				pushValue(l,true);
				return 1;
			}
			throw new Exception("No matched override function CopyTo to call");
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int EnsureCapacity(IntPtr l) {
		try {
			System.Collections.Generic.List<UIWidget> self=(System.Collections.Generic.List<UIWidget>)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			// EnsureCapacity returns the capacity after any growth, which can be larger than the
			// value requested.
			var ret=self.EnsureCapacity(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Exists(IntPtr l) {
		try {
			System.Collections.Generic.List<UIWidget> self=(System.Collections.Generic.List<UIWidget>)checkSelf(l);
			System.Predicate<UIWidget> a1;
			// checkDelegate turns the Lua value at index 2 into a Predicate<UIWidget>. Exists
			// calls it on successive elements until one returns true.
			LuaDelegation.checkDelegate(l,2,out a1);
			var ret=self.Exists(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Find(IntPtr l) {
		try {
			System.Collections.Generic.List<UIWidget> self=(System.Collections.Generic.List<UIWidget>)checkSelf(l);
			System.Predicate<UIWidget> a1;
			LuaDelegation.checkDelegate(l,2,out a1);
			// Find returns the first matching element, or the default value, null, when nothing
			// matches.
			var ret=self.Find(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int FindAll(IntPtr l) {
		try {
			System.Collections.Generic.List<UIWidget> self=(System.Collections.Generic.List<UIWidget>)checkSelf(l);
			System.Predicate<UIWidget> a1;
			LuaDelegation.checkDelegate(l,2,out a1);
			// FindAll returns a new List<UIWidget>, so Lua receives a separate list rather than a
			// view of self.
			var ret=self.FindAll(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int FindIndex(IntPtr l) {
		try {
			System.Collections.Generic.List<UIWidget> self=(System.Collections.Generic.List<UIWidget>)checkSelf(l);
			// argc 2 searches the whole list, argc 3 starts at the index read from stack index 2,
			// and argc 4 also limits the search to a count. Every form returns -1 when nothing
			// matches.
			int argc=LuaDLL.lua_gettop(l);
			if(argc==2){
				System.Predicate<UIWidget> a1;
				LuaDelegation.checkDelegate(l,2,out a1);
				var ret=self.FindIndex(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			if(argc==3){
				System.Int32 a1;
				checkType(l,2,out a1);
				System.Predicate<UIWidget> a2;
				LuaDelegation.checkDelegate(l,3,out a2);
				var ret=self.FindIndex(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			if(argc==4){
				System.Int32 a1;
				checkType(l,2,out a1);
				System.Int32 a2;
				checkType(l,3,out a2);
				System.Predicate<UIWidget> a3;
				LuaDelegation.checkDelegate(l,4,out a3);
				// For example, FindIndex(2, 3, p) tests only indices 2, 3 and 4.
				var ret=self.FindIndex(a1,a2,a3);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			throw new Exception("No matched override function FindIndex to call");
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int FindLast(IntPtr l) {
		try {
			System.Collections.Generic.List<UIWidget> self=(System.Collections.Generic.List<UIWidget>)checkSelf(l);
			System.Predicate<UIWidget> a1;
			LuaDelegation.checkDelegate(l,2,out a1);
			// FindLast scans from the end and returns the last matching element, or null.
			var ret=self.FindLast(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int FindLastIndex(IntPtr l) {
		try {
			System.Collections.Generic.List<UIWidget> self=(System.Collections.Generic.List<UIWidget>)checkSelf(l);
			// The start index here is where a backward search begins: FindLastIndex(5, 3, p) tests
			// indices 5, 4 and 3. argc works as in FindIndex.
			int argc=LuaDLL.lua_gettop(l);
			if(argc==2){
				System.Predicate<UIWidget> a1;
				LuaDelegation.checkDelegate(l,2,out a1);
				var ret=self.FindLastIndex(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			if(argc==3){
				System.Int32 a1;
				checkType(l,2,out a1);
				System.Predicate<UIWidget> a2;
				LuaDelegation.checkDelegate(l,3,out a2);
				var ret=self.FindLastIndex(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			if(argc==4){
				System.Int32 a1;
				checkType(l,2,out a1);
				System.Int32 a2;
				checkType(l,3,out a2);
				System.Predicate<UIWidget> a3;
				LuaDelegation.checkDelegate(l,4,out a3);
				var ret=self.FindLastIndex(a1,a2,a3);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			throw new Exception("No matched override function FindLastIndex to call");
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ForEach(IntPtr l) {
		try {
			System.Collections.Generic.List<UIWidget> self=(System.Collections.Generic.List<UIWidget>)checkSelf(l);
			System.Action<UIWidget> a1;
			LuaDelegation.checkDelegate(l,2,out a1);
			// ForEach returns nothing, so only the flag is pushed. The Lua function is called once
			// per element in index order.
			self.ForEach(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetRange(IntPtr l) {
		try {
			System.Collections.Generic.List<UIWidget> self=(System.Collections.Generic.List<UIWidget>)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			// GetRange(index, count) returns a new list holding a shallow copy of that span. An
			// index plus count beyond Count throws.
			var ret=self.GetRange(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Slice(IntPtr l) {
		try {
			System.Collections.Generic.List<UIWidget> self=(System.Collections.Generic.List<UIWidget>)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			// Slice takes a (start, length) pair like GetRange, and its result is pushed after the
			// flag in the same way.
			var ret=self.Slice(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int IndexOf(IntPtr l) {
		try {
			System.Collections.Generic.List<UIWidget> self=(System.Collections.Generic.List<UIWidget>)checkSelf(l);
			// argc 2 is IndexOf(item), argc 3 adds a start index, and argc 4 adds a count. A
			// result of -1 means not found.
			int argc=LuaDLL.lua_gettop(l);
			if(argc==2){
				UIWidget a1;
				checkType(l,2,out a1);
				var ret=self.IndexOf(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			if(argc==3){
				UIWidget a1;
				checkType(l,2,out a1);
				System.Int32 a2;
				checkType(l,3,out a2);
				var ret=self.IndexOf(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			if(argc==4){
				UIWidget a1;
				checkType(l,2,out a1);
				System.Int32 a2;
				checkType(l,3,out a2);
				System.Int32 a3;
				checkType(l,4,out a3);
				// For example, IndexOf(w, 1, 2) looks only at indices 1 and 2.
				var ret=self.IndexOf(a1,a2,a3);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			throw new Exception("No matched override function IndexOf to call");
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Insert(IntPtr l) {
		try {
			System.Collections.Generic.List<UIWidget> self=(System.Collections.Generic.List<UIWidget>)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			UIWidget a2;
			checkType(l,3,out a2);
			// Insert accepts an index equal to Count, which appends; a larger index throws.
			self.Insert(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int InsertRange(IntPtr l) {
		try {
			System.Collections.Generic.List<UIWidget> self=(System.Collections.Generic.List<UIWidget>)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			System.Collections.Generic.IEnumerable<UIWidget> a2;
			checkType(l,3,out a2);
			// The elements of the sequence at stack index 3 are inserted before position a1, and
			// later items shift up by the sequence's length.
			self.InsertRange(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int LastIndexOf(IntPtr l) {
		try {
			System.Collections.Generic.List<UIWidget> self=(System.Collections.Generic.List<UIWidget>)checkSelf(l);
			// The argc scheme is the same as IndexOf's, but the search runs backward from the
			// given index.
			int argc=LuaDLL.lua_gettop(l);
			if(argc==2){
				UIWidget a1;
				checkType(l,2,out a1);
				var ret=self.LastIndexOf(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			if(argc==3){
				UIWidget a1;
				checkType(l,2,out a1);
				System.Int32 a2;
				checkType(l,3,out a2);
				var ret=self.LastIndexOf(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			if(argc==4){
				UIWidget a1;
				checkType(l,2,out a1);
				System.Int32 a2;
				checkType(l,3,out a2);
				System.Int32 a3;
				checkType(l,4,out a3);
				// For example, LastIndexOf(w, 4, 3) looks at indices 4, 3 and 2.
				var ret=self.LastIndexOf(a1,a2,a3);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			throw new Exception("No matched override function LastIndexOf to call");
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Remove(IntPtr l) {
		try {
			System.Collections.Generic.List<UIWidget> self=(System.Collections.Generic.List<UIWidget>)checkSelf(l);
			UIWidget a1;
			checkType(l,2,out a1);
			// Remove deletes only the first equal element and returns false when there was none.
			var ret=self.Remove(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int RemoveAll(IntPtr l) {
		try {
			System.Collections.Generic.List<UIWidget> self=(System.Collections.Generic.List<UIWidget>)checkSelf(l);
			System.Predicate<UIWidget> a1;
			LuaDelegation.checkDelegate(l,2,out a1);
			// RemoveAll returns how many elements the predicate removed, which is 0 when none
			// matched.
			var ret=self.RemoveAll(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int RemoveAt(IntPtr l) {
		try {
			System.Collections.Generic.List<UIWidget> self=(System.Collections.Generic.List<UIWidget>)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			// An index outside 0..Count-1 throws ArgumentOutOfRangeException, which is reported
			// through error.
			self.RemoveAt(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int RemoveRange(IntPtr l) {
		try {
			System.Collections.Generic.List<UIWidget> self=(System.Collections.Generic.List<UIWidget>)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			// For example, with five items RemoveRange(1, 2) removes items 1 and 2 and leaves
			// three.
			self.RemoveRange(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Reverse(IntPtr l) {
		try {
			System.Collections.Generic.List<UIWidget> self=(System.Collections.Generic.List<UIWidget>)checkSelf(l);
			// argc 1 reverses the whole list, and argc 3 reverses only count items starting at
			// index. argc 2 matches no overload and throws.
			int argc=LuaDLL.lua_gettop(l);
			if(argc==1){
				self.Reverse();
				pushValue(l,true);
				return 1;
			}
			if(argc==3){
				System.Int32 a1;
				checkType(l,2,out a1);
				System.Int32 a2;
				checkType(l,3,out a2);
				self.Reverse(a1,a2);
				pushValue(l,true);
				return 1;
			}
			throw new Exception("No matched override function Reverse to call");
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Sort(IntPtr l) {
		try {
			System.Collections.Generic.List<UIWidget> self=(System.Collections.Generic.List<UIWidget>)checkSelf(l);
			// argc 1 sorts with the default comparer, argc 2 with a comparer from index 2, and
			// argc 4 sorts count items from index with a comparer; argc 3 throws. The default
			// comparer throws InvalidOperationException when it has to compare two UIWidgets that
			// do not implement IComparable.
			int argc=LuaDLL.lua_gettop(l);
			if(argc==1){
				self.Sort();
				pushValue(l,true);
				return 1;
			}
			if(argc==2){
				System.Collections.Generic.IComparer<UIWidget> a1;
				checkType(l,2,out a1);
				self.Sort(a1);
				pushValue(l,true);
				return 1;
			}
			if(argc==4){
				System.Int32 a1;
				checkType(l,2,out a1);
				System.Int32 a2;
				checkType(l,3,out a2);
				System.Collections.Generic.IComparer<UIWidget> a3;
				checkType(l,4,out a3);
				self.Sort(a1,a2,a3);
				pushValue(l,true);
				return 1;
			}
			throw new Exception("No matched override function Sort to call");
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ToArray(IntPtr l) {
		try {
			System.Collections.Generic.List<UIWidget> self=(System.Collections.Generic.List<UIWidget>)checkSelf(l);
			// ToArray copies the elements into a new array, so changing that array does not change
			// the list.
			var ret=self.ToArray();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int TrimExcess(IntPtr l) {
		try {
			System.Collections.Generic.List<UIWidget> self=(System.Collections.Generic.List<UIWidget>)checkSelf(l);
			// TrimExcess can leave Capacity unchanged when the list is already close to full.
			self.TrimExcess();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int TrueForAll(IntPtr l) {
		try {
			System.Collections.Generic.List<UIWidget> self=(System.Collections.Generic.List<UIWidget>)checkSelf(l);
			System.Predicate<UIWidget> a1;
			LuaDelegation.checkDelegate(l,2,out a1);
			// TrueForAll returns true for an empty list without calling the predicate.
			var ret=self.TrueForAll(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_Capacity(IntPtr l) {
		try {
			System.Collections.Generic.List<UIWidget> self=(System.Collections.Generic.List<UIWidget>)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Capacity);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_Capacity(IntPtr l) {
		try {
			System.Collections.Generic.List<UIWidget> self=(System.Collections.Generic.List<UIWidget>)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// Setting Capacity below Count throws ArgumentOutOfRangeException, which error reports
			// to Lua.
			self.Capacity=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_Count(IntPtr l) {
		try {
			System.Collections.Generic.List<UIWidget> self=(System.Collections.Generic.List<UIWidget>)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Count);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		// The Lua-side name is ListUIWidget, not the C# generic type name.
		getTypeTable(l,"ListUIWidget");
		addMember(l,Add);
		addMember(l,AddRange);
		addMember(l,AsReadOnly);
		addMember(l,BinarySearch);
		addMember(l,Clear);
		addMember(l,Contains);
		addMember(l,CopyTo);
		addMember(l,EnsureCapacity);
		addMember(l,Exists);
		addMember(l,Find);
		addMember(l,FindAll);
		addMember(l,FindIndex);
		addMember(l,FindLast);
		addMember(l,FindLastIndex);
		addMember(l,ForEach);
		addMember(l,GetRange);
		addMember(l,Slice);
		addMember(l,IndexOf);
		addMember(l,Insert);
		addMember(l,InsertRange);
		addMember(l,LastIndexOf);
		addMember(l,Remove);
		addMember(l,RemoveAll);
		addMember(l,RemoveAt);
		addMember(l,RemoveRange);
		addMember(l,Reverse);
		addMember(l,Sort);
		addMember(l,ToArray);
		addMember(l,TrimExcess);
		addMember(l,TrueForAll);
		// Capacity gets both a getter and a setter, while Count gets only a getter and is
		// read-only from Lua. The true marks both as instance properties.
		addMember(l,"Capacity",get_Capacity,set_Capacity,true);
		addMember(l,"Count",get_Count,null,true);
		// The constructor passed here is the two-form one above, so Lua-side creation accepts
		// either no argument or a capacity.
		createTypeMetatable(l,constructor, typeof(System.Collections.Generic.List<UIWidget>));
	}
}
