/*
 * Exposes seven UILabel members to Lua as read/write properties: text, effect style and color,
 * gradient switch and colors, and the TrueType font. Each getter takes the label from slot 1 and
 * returns two values, a true flag and the member. Each setter reads and checks the new value from
 * slot 2 before assigning it. A failed check therefore throws before the label changes, and the
 * catch reports the error to Lua.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UILabel : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_text(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.text);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_text(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			System.String v;
			// The string is taken from slot 2 and assigned through the text member. Any work that
			// assignment triggers is left to UILabel.
			checkType(l,2,out v);
			self.text=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_effectStyle(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.effectStyle);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_effectStyle(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			UILabel.Effect v;
			// Slot 2 is read as the UILabel.Effect enum, so Lua passes the enum's numeric value.
			checkType(l,2,out v);
			self.effectStyle=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_effectColor(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.effectColor);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_effectColor(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			UnityEngine.Color v;
			// Slot 2 must convert to a UnityEngine.Color. If it does not, the check throws and
			// effectColor keeps its old value.
			checkType(l,2,out v);
			self.effectColor=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_applyGradient(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.applyGradient);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_applyGradient(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			System.Boolean v;
			// Slot 2 is read as a bool that turns the gradient on or off. It works with
			// gradientTop and gradientBottom, which are set separately.
			checkType(l,2,out v);
			self.applyGradient=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_gradientTop(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.gradientTop);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_gradientTop(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			UnityEngine.Color v;
			// gradientTop and gradientBottom use the same pattern: a Color from slot 2 replaces
			// the stored color.
			checkType(l,2,out v);
			self.gradientTop=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_gradientBottom(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.gradientBottom);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_gradientBottom(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			UnityEngine.Color v;
			checkType(l,2,out v);
			self.gradientBottom=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_trueTypeFont(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.trueTypeFont);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_trueTypeFont(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			UnityEngine.Font v;
			// Slot 2 must hold a UnityEngine.Font, and it is assigned to trueTypeFont.
			checkType(l,2,out v);
			self.trueTypeFont=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"UILabel");
		addMember(l,"text",get_text,set_text,true);
		addMember(l,"effectStyle",get_effectStyle,set_effectStyle,true);
		addMember(l,"effectColor",get_effectColor,set_effectColor,true);
		addMember(l,"applyGradient",get_applyGradient,set_applyGradient,true);
		addMember(l,"gradientTop",get_gradientTop,set_gradientTop,true);
		addMember(l,"gradientBottom",get_gradientBottom,set_gradientBottom,true);
		addMember(l,"trueTypeFont",get_trueTypeFont,set_trueTypeFont,true);
		// No constructor is passed, and UIWidget is named as the base type.
		createTypeMetatable(l,null, typeof(UILabel),typeof(UIWidget));
	}
}
