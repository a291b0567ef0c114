/*
 * Exposes the static members of SkillConfig to Lua through SLua. reg builds the SkillConfig type
 * table, attaches two static methods and a set of static properties, then finishes the table with
 * its metatable. After that, Lua calls the static wrappers here directly as native callbacks. Each
 * wrapper works on the Lua stack passed as l: it reads any arguments, calls or reads SkillConfig,
 * pushes a true success flag and then the result, and returns how many values it pushed. Only
 * ConsoleBtn and FPSText accept writes from Lua, and exceptions are reported to Lua instead of
 * escaping into native code.
 */
using System;
/// <summary>
/// Holds no state of its own. Every callback is static and forwards straight to SkillConfig, so the
/// bindings registered in reg never need an instance of this class.
/// </summary>
public class Lua_SkillConfig : SLua.LuaObject {
	public Lua_SkillConfig() {}
	/// <summary>
	/// The attribute marks the method as a LuaCSFunction callable from native code. Ahead-of-time
	/// compiled platforms require this for static callbacks handed to the Lua runtime.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int InitFromUISkill_s(IntPtr l) {
		try {
			System.UInt64 a1;
			// The unsigned 64-bit argument is read from stack slot 1, because a static call
			// carries no self argument ahead of it.
			SLua.LuaObject.checkType(l, 1, out a1);
			var ret = SkillConfig.InitFromUISkill(a1);
			// The true pushed before the result is the success flag of the SLua calling
			// convention. The method then returns 2 so that Lua receives both the flag and the
			// value.
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		} catch(System.Exception e) {
			// error reports the caught exception to Lua, and its return value is handed back as
			// the result count, so the exception never unwinds into the native caller.
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int GetNextDriveInSkill_s(IntPtr l) {
		try {
			// Takes no arguments, so the stack is not read. The result depends only on whatever
			// state SkillConfig holds at the moment Lua calls this.
			var ret = SkillConfig.GetNextDriveInSkill();
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		} catch(System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_BackDownCD(IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l, true);
			// Reads SkillConfig.BackDownCD at call time, not when reg runs, so Lua sees the
			// current value on every access. Every getter below works the same way.
			SLua.LuaObject.pushValue(l, SkillConfig.BackDownCD);
			return 2;
		} catch(System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_BackDownCDElapsedTime(IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l, true);
			// A Lua script that compares a cooldown with its ElapsedTime counterpart reads them
			// through two separate calls, so the pair is not captured as one snapshot.
			SLua.LuaObject.pushValue(l, SkillConfig.BackDownCDElapsedTime);
			return 2;
		} catch(System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_DirveInCD(IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, SkillConfig.DirveInCD);
			return 2;
		} catch(System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_DirveInCDElapsedTime(IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, SkillConfig.DirveInCDElapsedTime);
			return 2;
		} catch(System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_CutInCD(IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, SkillConfig.CutInCD);
			return 2;
		} catch(System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_CutInCDElapsedTime(IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, SkillConfig.CutInCDElapsedTime);
			return 2;
		} catch(System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_RequestBallCD(IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, SkillConfig.RequestBallCD);
			return 2;
		} catch(System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_RequestBallCDElapsedTime(IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, SkillConfig.RequestBallCDElapsedTime);
			return 2;
		} catch(System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_FreeLayup(IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l, true);
			// The pushValue overload is chosen at compile time from the static type of
			// SkillConfig.FreeLayup. Changing that member's type in SkillConfig changes which
			// overload this line binds to, and so what Lua receives.
			SLua.LuaObject.pushValue(l, SkillConfig.FreeLayup);
			return 2;
		} catch(System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_DirectPass(IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, SkillConfig.DirectPass);
			return 2;
		} catch(System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_Pass(IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, SkillConfig.Pass);
			return 2;
		} catch(System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_Shoot(IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, SkillConfig.Shoot);
			return 2;
		} catch(System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_DiveCatch(IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, SkillConfig.DiveCatch);
			return 2;
		} catch(System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_Steal(IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, SkillConfig.Steal);
			return 2;
		} catch(System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_AllYoop(IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, SkillConfig.AllYoop);
			return 2;
		} catch(System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_DriveIn(IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, SkillConfig.DriveIn);
			return 2;
		} catch(System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_Block(IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, SkillConfig.Block);
			return 2;
		} catch(System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_Dunk(IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, SkillConfig.Dunk);
			return 2;
		} catch(System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_Rebound(IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, SkillConfig.Rebound);
			return 2;
		} catch(System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_TipIn(IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, SkillConfig.TipIn);
			return 2;
		} catch(System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_BoxOut(IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, SkillConfig.BoxOut);
			return 2;
		} catch(System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_Backdown(IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l, true);
			// Lua keys are case-sensitive. This Backdown member and BackDownCD above are reached
			// only under exactly the spellings registered in reg.
			SLua.LuaObject.pushValue(l, SkillConfig.Backdown);
			return 2;
		} catch(System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_Screen(IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, SkillConfig.Screen);
			return 2;
		} catch(System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_FaceUp(IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, SkillConfig.FaceUp);
			return 2;
		} catch(System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_TipOff(IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, SkillConfig.TipOff);
			return 2;
		} catch(System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_Cut(IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, SkillConfig.Cut);
			return 2;
		} catch(System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_Disturb(IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, SkillConfig.Disturb);
			return 2;
		} catch(System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_RequestBall(IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, SkillConfig.RequestBall);
			return 2;
		} catch(System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_TipOut(IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, SkillConfig.TipOut);
			return 2;
		} catch(System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_LayUp(IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, SkillConfig.LayUp);
			return 2;
		} catch(System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_ConsoleBtn(IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l, true);
			// ConsoleBtn is one of only two properties registered with a setter. Reads come
			// through this getter and writes through set_ConsoleBtn below.
			SLua.LuaObject.pushValue(l, SkillConfig.ConsoleBtn);
			return 2;
		} catch(System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_ConsoleBtn(IntPtr l) {
		try {
			System.Boolean v;
			// The new value is taken from stack slot 2, since slot 1 holds the table being
			// assigned into. The value is read as a Boolean.
			SLua.LuaObject.checkType(l, 2, out v);
			SkillConfig.ConsoleBtn=v;
			SLua.LuaObject.pushValue(l, true);
			// Only the success flag is pushed, so the count is 1. An assignment has no result to
			// hand back to Lua.
			return 1;
		} catch(System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_FPSText(IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, SkillConfig.FPSText);
			return 2;
		} catch(System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_FPSText(IntPtr l) {
		try {
			System.Boolean v;
			SLua.LuaObject.checkType(l, 2, out v);
			// The write goes straight to the static member with no copy kept in this class, so C#
			// readers of SkillConfig.FPSText see the new value at once.
			SkillConfig.FPSText=v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		} catch(System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_OperationVersion(IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l, true);
			// No setter is registered for OperationVersion in reg, so Lua can read this value but
			// has no setter callback to change it.
			SLua.LuaObject.pushValue(l, SkillConfig.OperationVersion);
			return 2;
		} catch(System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	/// <summary>
	/// Must run against the target Lua state before Lua code uses SkillConfig. The order matters:
	/// getTypeTable prepares the table, the addMember calls fill it, and createTypeMetatable
	/// completes it. Members added after that call would not be part of the finished table.
	/// </summary>
	public static void reg(IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"SkillConfig");
		// No name string is passed for the two methods, so SLua takes the Lua-side name from the
		// delegate's method instead of from a literal here.
		SLua.LuaObject.addMember(l,InitFromUISkill_s);
		SLua.LuaObject.addMember(l,GetNextDriveInSkill_s);
		// Each property is registered with its getter, a null setter that makes it read-only from
		// Lua, and false to mark it as a static member rather than an instance one.
		SLua.LuaObject.addMember(l,"BackDownCD",get_BackDownCD,null,false);
		SLua.LuaObject.addMember(l,"BackDownCDElapsedTime",get_BackDownCDElapsedTime,null,false);
		SLua.LuaObject.addMember(l,"DirveInCD",get_DirveInCD,null,false);
		SLua.LuaObject.addMember(l,"DirveInCDElapsedTime",get_DirveInCDElapsedTime,null,false);
		SLua.LuaObject.addMember(l,"CutInCD",get_CutInCD,null,false);
		SLua.LuaObject.addMember(l,"CutInCDElapsedTime",get_CutInCDElapsedTime,null,false);
		SLua.LuaObject.addMember(l,"RequestBallCD",get_RequestBallCD,null,false);
		SLua.LuaObject.addMember(l,"RequestBallCDElapsedTime",get_RequestBallCDElapsedTime,null,false);
		SLua.LuaObject.addMember(l,"FreeLayup",get_FreeLayup,null,false);
		SLua.LuaObject.addMember(l,"DirectPass",get_DirectPass,null,false);
		SLua.LuaObject.addMember(l,"Pass",get_Pass,null,false);
		SLua.LuaObject.addMember(l,"Shoot",get_Shoot,null,false);
		SLua.LuaObject.addMember(l,"DiveCatch",get_DiveCatch,null,false);
		SLua.LuaObject.addMember(l,"Steal",get_Steal,null,false);
		SLua.LuaObject.addMember(l,"AllYoop",get_AllYoop,null,false);
		SLua.LuaObject.addMember(l,"DriveIn",get_DriveIn,null,false);
		SLua.LuaObject.addMember(l,"Block",get_Block,null,false);
		SLua.LuaObject.addMember(l,"Dunk",get_Dunk,null,false);
		SLua.LuaObject.addMember(l,"Rebound",get_Rebound,null,false);
		SLua.LuaObject.addMember(l,"TipIn",get_TipIn,null,false);
		SLua.LuaObject.addMember(l,"BoxOut",get_BoxOut,null,false);
		SLua.LuaObject.addMember(l,"Backdown",get_Backdown,null,false);
		SLua.LuaObject.addMember(l,"Screen",get_Screen,null,false);
		SLua.LuaObject.addMember(l,"FaceUp",get_FaceUp,null,false);
		SLua.LuaObject.addMember(l,"TipOff",get_TipOff,null,false);
		SLua.LuaObject.addMember(l,"Cut",get_Cut,null,false);
		SLua.LuaObject.addMember(l,"Disturb",get_Disturb,null,false);
		SLua.LuaObject.addMember(l,"RequestBall",get_RequestBall,null,false);
		SLua.LuaObject.addMember(l,"TipOut",get_TipOut,null,false);
		SLua.LuaObject.addMember(l,"LayUp",get_LayUp,null,false);
		// The two writable properties pass their setter delegates where every other property
		// passes null.
		SLua.LuaObject.addMember(l,"ConsoleBtn",get_ConsoleBtn,set_ConsoleBtn,false);
		SLua.LuaObject.addMember(l,"FPSText",get_FPSText,set_FPSText,false);
		SLua.LuaObject.addMember(l,"OperationVersion",get_OperationVersion,null,false);
		// The null constructor argument attaches no Lua-callable constructor, which fits a class
		// whose bound members are all static.
		SLua.LuaObject.createTypeMetatable(l,null, typeof(SkillConfig));
	}
}
