/*
 * Publishes GameSysManager to Lua as one large static table. It covers input posting, match and
 * ball queries, settings getters and setters, sound, effect, UI and camera calls, and direct
 * access to static members. Every wrapper follows one protocol: read arguments by position, call
 * the static member, then push true followed by any result and return how many values were pushed.
 * Exceptions are caught and handed to error. reg attaches every wrapper to the type table and
 * calls createTypeMetatable last.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_GameSysManager : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			// No wrapper in this file calls checkSelf. An instance built here therefore reaches,
			// through these bindings, the same static state that the type table does.
			var ret=new GameSysManager();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int postInputTouchDown_s(IntPtr l) {
		try {
			System.Int32 a1;
			// The touch index arrives in slot 1 as an Int32. Touch down and touch up are separate
			// calls, each taking this same single argument.
			checkType(l,1,out a1);
			GameSysManager.postInputTouchDown(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int postInputTouchUp_s(IntPtr l) {
		try {
			System.Int32 a1;
			checkType(l,1,out a1);
			GameSysManager.postInputTouchUp(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int getMainCharFSMType_s(IntPtr l) {
		try {
			// Returns 2: true first, then the main character FSM type exactly as GameSysManager
			// returns it, so Lua finds the result in the second position.
			var ret=GameSysManager.getMainCharFSMType();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int getSecondFSMType_s(IntPtr l) {
		try {
			var ret=GameSysManager.getSecondFSMType();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int getTeammatesNum_s(IntPtr l) {
		try {
			// With three teammates, Lua receives true, 3. The first value is the success flag and
			// is not part of the count.
			var ret=GameSysManager.getTeammatesNum();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int getFSMKeyState_s(IntPtr l) {
		try {
			System.Int32 a1;
			// The key index must convert to Int32. For a call such as getFSMKeyState(0), Lua gets
			// two values: true, then that key's state.
			checkType(l,1,out a1);
			var ret=GameSysManager.getFSMKeyState(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int isMeHome_s(IntPtr l) {
		try {
			// Queries like this one take no arguments, and nothing reads the stack, so any extra
			// Lua arguments are ignored.
			var ret=GameSysManager.isMeHome();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int getBallState_s(IntPtr l) {
		try {
			var ret=GameSysManager.getBallState();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int getBallIsHome_s(IntPtr l) {
		try {
			var ret=GameSysManager.getBallIsHome();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int isMyAttack_s(IntPtr l) {
		try {
			// isMyAttack and isNoneAttack are separate calls, each pushing its own result after
			// true. Lua needs both calls to tell the two cases apart.
			var ret=GameSysManager.isMyAttack();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int isNoneAttack_s(IntPtr l) {
		try {
			var ret=GameSysManager.isNoneAttack();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int getBackgroundMusicEnable_s(IntPtr l) {
		try {
			// This method pair has a separately named counterpart below, the backgroundMusicIsOn
			// property. Lua can reach background music state through either name.
			var ret=GameSysManager.getBackgroundMusicEnable();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int setBackgroundMusicEnable_s(IntPtr l) {
		try {
			System.Boolean a1;
			// The flag must convert to Boolean. The call pushes only true, so Lua gets one value
			// back.
			checkType(l,1,out a1);
			GameSysManager.setBackgroundMusicEnable(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetBGMMusic_s(IntPtr l) {
		try {
			System.String a1;
			// SetBGMMusic takes a single string from slot 1 and gives Lua nothing back beyond the
			// success flag.
			checkType(l,1,out a1);
			GameSysManager.SetBGMMusic(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int getCameraPositionInt_s(IntPtr l) {
		try {
			var ret=GameSysManager.getCameraPositionInt();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int setCameraPositionInt_s(IntPtr l) {
		try {
			System.Int32 a1;
			checkType(l,1,out a1);
			// The value is forwarded unchanged, with no range check in this wrapper, so any Int32
			// Lua sends reaches setCameraPositionInt.
			GameSysManager.setCameraPositionInt(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int getGraphicsQualityInt_s(IntPtr l) {
		try {
			var ret=GameSysManager.getGraphicsQualityInt();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int setGraphicsQualityInt_s(IntPtr l) {
		try {
			System.Int32 a1;
			checkType(l,1,out a1);
			// As with the camera setting, this wrapper enforces no bounds. For example, 99 from
			// Lua is passed on as 99.
			GameSysManager.setGraphicsQualityInt(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int getControlButtonsModeInt_s(IntPtr l) {
		try {
			// The method names spell Buttons, while the property registered below is
			// controlButtonModeInt. Lua must use each name exactly as written.
			var ret=GameSysManager.getControlButtonsModeInt();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int setControlButtonsModeInt_s(IntPtr l) {
		try {
			System.Int32 a1;
			checkType(l,1,out a1);
			GameSysManager.setControlButtonsModeInt(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int getVoiceModeInt_s(IntPtr l) {
		try {
			// Voice mode follows the same pattern as the other settings: the get returns 2 values
			// and the set returns 1. The voiceModeInt property below reaches this setting under a
			// different name.
			var ret=GameSysManager.getVoiceModeInt();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int setVoiceModeInt_s(IntPtr l) {
		try {
			System.Int32 a1;
			checkType(l,1,out a1);
			GameSysManager.setVoiceModeInt(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int getFingerPosInt_s(IntPtr l) {
		try {
			// getFingerPosInt pairs with the fingerPosModeInt property below. The two names differ
			// by the word Mode.
			var ret=GameSysManager.getFingerPosInt();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int setFingerPosInt_s(IntPtr l) {
		try {
			System.Int32 a1;
			checkType(l,1,out a1);
			GameSysManager.setFingerPosInt(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int closePreloadUI_s(IntPtr l) {
		try {
			// Parameterless actions such as closePreloadUI push only true and return 1.
			GameSysManager.closePreloadUI();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int showAnchorJoystick_s(IntPtr l) {
		try {
			System.Boolean a1;
			// The Boolean in slot 1 is passed straight through as the only argument.
			checkType(l,1,out a1);
			GameSysManager.showAnchorJoystick(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int changeOBView_s(IntPtr l) {
		try {
			// changeOBView takes no arguments, while SetGameTypeOB below takes a Boolean. They are
			// separate entry points, and nothing here ties one to the other.
			GameSysManager.changeOBView();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetGameTypeOB_s(IntPtr l) {
		try {
			System.Boolean a1;
			checkType(l,1,out a1);
			GameSysManager.SetGameTypeOB(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int TriggGameEndEffect_s(IntPtr l) {
		try {
			System.Int32 a1;
			// A single Int32 from slot 1 goes to TriggGameEndEffect, and Lua receives just the
			// success flag.
			checkType(l,1,out a1);
			GameSysManager.TriggGameEndEffect(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int PlayLodingEffect_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			// The effect name comes from slot 1 and a Single from slot 2. Whatever
			// PlayLodingEffect returns is handed back as the second result.
			var ret=GameSysManager.PlayLodingEffect(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int DeleteEffect_s(IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			// Unlike most effect calls in this file, DeleteEffect returns a value, which is pushed
			// after true.
			var ret=GameSysManager.DeleteEffect(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int TriggEffect_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			UnityEngine.GameObject a2;
			checkType(l,2,out a2);
			System.Boolean a3;
			// Order matters: string, then GameObject, then Boolean. A mismatched type in any slot
			// sends control to the catch.
			checkType(l,3,out a3);
			GameSysManager.TriggEffect(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int PlayButtonPressEffect_s(IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			// Two Single values follow the GameObject, in slots 2 and 3, and are passed in that
			// order.
			GameSysManager.PlayButtonPressEffect(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int BlurEnable_s(IntPtr l) {
		try {
			System.Boolean a1;
			checkType(l,1,out a1);
			// BlurEnable takes one Boolean. The wrapper does not track the current blur state; it
			// forwards whatever Lua passes.
			GameSysManager.BlurEnable(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int resetCamera_s(IntPtr l) {
		try {
			GameSysManager.resetCamera();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int isMatchUIVisble_s(IntPtr l) {
		try {
			// Lua must use the spelling isMatchUIVisble exactly. This is a call, separate from the
			// isShowMatchUI property registered below.
			var ret=GameSysManager.isMatchUIVisble();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int showMVPSingleMovie_s(IntPtr l) {
		try {
			System.UInt64 a1;
			// The id is read as UInt64. If the Lua side holds it as a double-precision number, ids
			// above 9007199254740992 (2^53) lose precision before they reach this wrapper.
			checkType(l,1,out a1);
			GameSysManager.showMVPSingleMovie(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int startMVPReplaying_s(IntPtr l) {
		try {
			// Takes no arguments. Lua calls this after showMVPSingleMovie or independently, since
			// nothing here orders the two.
			GameSysManager.startMVPReplaying();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int playClickSound_s(IntPtr l) {
		try {
			System.Boolean a1;
			// playClickSound, playChooseSound and playPointSound share one signature: a Boolean in
			// slot 1, then an Int32 in slot 2.
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			GameSysManager.playClickSound(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int playChooseSound_s(IntPtr l) {
		try {
			System.Boolean a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			GameSysManager.playChooseSound(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int playPointSound_s(IntPtr l) {
		try {
			System.Boolean a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			GameSysManager.playPointSound(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int PlayCharacterVoice_s(IntPtr l) {
		try {
			System.Int32 a1;
			// Both arguments are Int32, read from slots 1 and 2 in order. If Lua swaps them, the
			// values reach the wrong parameters without any error here.
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			GameSysManager.PlayCharacterVoice(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int PlayGratitudeSound_s(IntPtr l) {
		try {
			System.UInt64 a1;
			// A UInt64 id, then two Int32 values. Negative ids have no UInt64 form, so they cannot
			// reach PlayGratitudeSound unchanged.
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			GameSysManager.PlayGratitudeSound(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int PlayUISound_s(IntPtr l) {
		try {
			System.Int32 a1;
			checkType(l,1,out a1);
			// PlayUISound and PlayGuideSound each take one Int32 and return only the success flag.
			GameSysManager.PlayUISound(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int PlayGuideSound_s(IntPtr l) {
		try {
			System.Int32 a1;
			checkType(l,1,out a1);
			GameSysManager.PlayGuideSound(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int playBuzzerBeaterSound_s(IntPtr l) {
		try {
			// playBuzzerBeaterSound and playHurryUpSound take no arguments and push only true.
			GameSysManager.playBuzzerBeaterSound();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int playHurryUpSound_s(IntPtr l) {
		try {
			GameSysManager.playHurryUpSound();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int UnLoadChangeScene_s(IntPtr l) {
		try {
			// UnLoadChangeScene takes no arguments. The success flag is pushed only if the call
			// returns without throwing.
			GameSysManager.UnLoadChangeScene();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int playHallpanelEffect_s(IntPtr l) {
		try {
			System.Int32 a1;
			// Here the Int32 comes first and the GameObject second. This differs from TriggEffect,
			// where the GameObject is the second of three arguments after a string.
			checkType(l,1,out a1);
			UnityEngine.GameObject a2;
			checkType(l,2,out a2);
			GameSysManager.playHallpanelEffect(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int DeleteMvpScoreBG_s(IntPtr l) {
		try {
			// Takes no arguments, like most of the cleanup-style calls that follow.
			GameSysManager.DeleteMvpScoreBG();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ChangeAIInputSrc_s(IntPtr l) {
		try {
			System.Int32 a1;
			// ChangeAIInputSrc receives the Int32 unchecked. Any range rule lives in
			// GameSysManager, not here.
			checkType(l,1,out a1);
			GameSysManager.ChangeAIInputSrc(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ShowNamePanelInTrainSkill_s(IntPtr l) {
		try {
			GameSysManager.ShowNamePanelInTrainSkill();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetCurrentGuideType_s(IntPtr l) {
		try {
			System.Int32 a1;
			// SetCurrentGuideType takes one Int32 from slot 1 and returns only the success flag.
			checkType(l,1,out a1);
			GameSysManager.SetCurrentGuideType(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ClearInputSys_s(IntPtr l) {
		try {
			// The three Clear calls take no arguments. Nothing in these bindings sequences them,
			// so Lua decides their order.
			GameSysManager.ClearInputSys();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ClearMatchEffect_s(IntPtr l) {
		try {
			GameSysManager.ClearMatchEffect();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ClearCurrentRoleAction_s(IntPtr l) {
		try {
			GameSysManager.ClearCurrentRoleAction();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ShowSkill_s(IntPtr l) {
		try {
			System.UInt32 a1;
			// ShowSkill expects a UInt32. A negative Lua number has no UInt32 form, so such input
			// cannot reach ShowSkill unchanged.
			checkType(l,1,out a1);
			GameSysManager.ShowSkill(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int IsiOSPlatform_s(IntPtr l) {
		try {
			// The platform check result is pushed after true, giving Lua two values.
			var ret=GameSysManager.IsiOSPlatform();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int RefreshWifiPingBattery_s(IntPtr l) {
		try {
			GameSysManager.RefreshWifiPingBattery();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int QuitSkillPanel_s(IntPtr l) {
		try {
			GameSysManager.QuitSkillPanel();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ControlDisconnectHeadTips_s(IntPtr l) {
		try {
			System.Boolean a1;
			checkType(l,1,out a1);
			System.UInt64 a2;
			checkType(l,2,out a2);
			// ControlDisconnectHeadTips returns nothing to Lua. ControlBottingHeadTips below takes
			// the same Boolean and UInt64 arguments but returns a value as its second result.
			GameSysManager.ControlDisconnectHeadTips(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ControlBottingHeadTips_s(IntPtr l) {
		try {
			System.Boolean a1;
			checkType(l,1,out a1);
			System.UInt64 a2;
			checkType(l,2,out a2);
			var ret=GameSysManager.ControlBottingHeadTips(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ThumbUPShow_s(IntPtr l) {
		try {
			System.UInt64 a1;
			checkType(l,1,out a1);
			// ThumbUPShow and ThumbUPChangeShow both take one UInt64 id and push only true.
			GameSysManager.ThumbUPShow(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ThumbUPChangeShow_s(IntPtr l) {
		try {
			System.UInt64 a1;
			checkType(l,1,out a1);
			GameSysManager.ThumbUPChangeShow(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int IsNeedShowInnerServer_s(IntPtr l) {
		try {
			// IsNeedShowInnerServer and IsAnySDKDebug take no arguments and each push their result
			// after true.
			var ret=GameSysManager.IsNeedShowInnerServer();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int IsAnySDKDebug_s(IntPtr l) {
		try {
			var ret=GameSysManager.IsAnySDKDebug();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int OpenForceUpdateUrl_s(IntPtr l) {
		try {
			GameSysManager.OpenForceUpdateUrl();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ApplicationQuit_s(IntPtr l) {
		try {
			// pushValue and the return run only if ApplicationQuit comes back normally. A thrown
			// exception goes to error instead.
			GameSysManager.ApplicationQuit();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int CheckIfHasDirtyWord_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			// Reads the text from slot 1 and pushes CheckIfHasDirtyWord's result. ReplaceDirtyWord
			// below reads the same single string argument and pushes its own result.
			var ret=GameSysManager.CheckIfHasDirtyWord(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ReplaceDirtyWord_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			var ret=GameSysManager.ReplaceDirtyWord(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int PlayBagAnim_s(IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			System.Single a4;
			checkType(l,4,out a4);
			// Three Single values follow the GameObject, in slots 2 to 4, and are passed in that
			// order.
			GameSysManager.PlayBagAnim(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_cameraFollowViewType(IntPtr l) {
		try {
			// Property members start here. Lua reads GameSysManager.cameraFollowViewType like a
			// table field, and this getter supplies the current static value each time.
			pushValue(l,true);
			pushValue(l,GameSysManager.cameraFollowViewType);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_cameraFollowViewType(IntPtr l) {
		try {
			System.Int32 v;
			// Property setters take the new value from slot 2 rather than slot 1. The first slot
			// is not read at all.
			checkType(l,2,out v);
			GameSysManager.cameraFollowViewType=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_m_isPlaying(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GameSysManager.m_isPlaying);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_m_isPlaying(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l,2,out v);
			// m_isPlaying, m_currentTime and m_currentSound are all writable from Lua, so scripts
			// can overwrite this state directly.
			GameSysManager.m_isPlaying=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_m_currentTime(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GameSysManager.m_currentTime);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_m_currentTime(IntPtr l) {
		try {
			System.Single v;
			checkType(l,2,out v);
			// The time value is converted to a Single before it is stored.
			GameSysManager.m_currentTime=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_m_currentSound(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GameSysManager.m_currentSound);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_m_currentSound(IntPtr l) {
		try {
			UnityEngine.GameObject v;
			// The new GameObject replaces the previous m_currentSound reference. Nothing in this
			// wrapper stops or destroys the old one.
			checkType(l,2,out v);
			GameSysManager.m_currentSound=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_backgroundMusicIsOn(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GameSysManager.backgroundMusicIsOn);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_backgroundMusicIsOn(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l,2,out v);
			// Assigns backgroundMusicIsOn directly and does not call setBackgroundMusicEnable. Any
			// work that method does beyond storing a flag is skipped on this path.
			GameSysManager.backgroundMusicIsOn=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_cameraPositionInt(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GameSysManager.cameraPositionInt);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_cameraPositionInt(IntPtr l) {
		try {
			System.Int32 v;
			checkType(l,2,out v);
			// This assignment does not go through setCameraPositionInt, even though both routes
			// are registered for Lua.
			GameSysManager.cameraPositionInt=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_graphicsQualityInt(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GameSysManager.graphicsQualityInt);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_graphicsQualityInt(IntPtr l) {
		try {
			System.Int32 v;
			checkType(l,2,out v);
			// Likewise, this does not call setGraphicsQualityInt. The Int32 is assigned as given.
			GameSysManager.graphicsQualityInt=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_controlButtonModeInt(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GameSysManager.controlButtonModeInt);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_controlButtonModeInt(IntPtr l) {
		try {
			System.Int32 v;
			checkType(l,2,out v);
			// This bypasses setControlButtonsModeInt. Mind the Button/Buttons spelling difference
			// between the two names.
			GameSysManager.controlButtonModeInt=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_voiceModeInt(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GameSysManager.voiceModeInt);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_voiceModeInt(IntPtr l) {
		try {
			System.Int32 v;
			checkType(l,2,out v);
			// Writes voiceModeInt directly, without calling setVoiceModeInt.
			GameSysManager.voiceModeInt=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_fingerPosModeInt(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GameSysManager.fingerPosModeInt);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_fingerPosModeInt(IntPtr l) {
		try {
			System.Int32 v;
			checkType(l,2,out v);
			// Writes fingerPosModeInt directly, without calling setFingerPosInt.
			GameSysManager.fingerPosModeInt=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_is24SecondClose(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GameSysManager.is24SecondClose);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_is24SecondClose(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l,2,out v);
			// is24SecondClose has no method wrapper, so this setter is Lua's only way to change
			// it.
			GameSysManager.is24SecondClose=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_soundEffectsIsOn(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GameSysManager.soundEffectsIsOn);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_soundEffectsIsOn(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l,2,out v);
			// soundEffectsIsOn likewise has no method wrapper in this file, so Lua changes it only
			// through this setter.
			GameSysManager.soundEffectsIsOn=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_bRoleMatchTips(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GameSysManager.bRoleMatchTips);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_bRoleMatchTips(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l,2,out v);
			// Boolean flags from here through isCollisionPushEnable each pair a getter with a
			// setter that reads slot 2 as Boolean.
			GameSysManager.bRoleMatchTips=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_bEnableCharEffect(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GameSysManager.bEnableCharEffect);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_bEnableCharEffect(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l,2,out v);
			GameSysManager.bEnableCharEffect=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_isRoleFireAround(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GameSysManager.isRoleFireAround);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_isRoleFireAround(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l,2,out v);
			GameSysManager.isRoleFireAround=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_isFPS60PerSeconds(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GameSysManager.isFPS60PerSeconds);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_isFPS60PerSeconds(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l,2,out v);
			// isFPS60PerSeconds is stored as given. Nothing in this wrapper applies it to any
			// frame-rate setting.
			GameSysManager.isFPS60PerSeconds=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_ismBShadowOn(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GameSysManager.ismBShadowOn);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_ismBShadowOn(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l,2,out v);
			// The name ismBShadowOn is used exactly as written, both here and in reg.
			GameSysManager.ismBShadowOn=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_isOpponentGrayOn(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GameSysManager.isOpponentGrayOn);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_isOpponentGrayOn(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l,2,out v);
			GameSysManager.isOpponentGrayOn=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_isOpponentOpColor(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GameSysManager.isOpponentOpColor);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_isOpponentOpColor(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l,2,out v);
			GameSysManager.isOpponentOpColor=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_isCollisionPushEnable(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GameSysManager.isCollisionPushEnable);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_isCollisionPushEnable(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l,2,out v);
			GameSysManager.isCollisionPushEnable=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_isShowActiveUI(IntPtr l) {
		try {
			pushValue(l,true);
			// isShowActiveUI has no setter wrapper. reg registers it with null, so Lua has no way
			// here to change it.
			pushValue(l,GameSysManager.isShowActiveUI);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_isShowMatchUI(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GameSysManager.isShowMatchUI);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_isShowMatchUI(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l,2,out v);
			// isShowMatchUI is writable, unlike isShowActiveUI above.
			GameSysManager.isShowMatchUI=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_isCollisionTipsEnable(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GameSysManager.isCollisionTipsEnable);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_isCollisionTipsEnable(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l,2,out v);
			GameSysManager.isCollisionTipsEnable=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_isMatchTipsEnable(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GameSysManager.isMatchTipsEnable);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_isMatchTipsEnable(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l,2,out v);
			GameSysManager.isMatchTipsEnable=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_SoundVolume(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GameSysManager.SoundVolume);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_SoundVolume(IntPtr l) {
		try {
			System.Single v;
			// The volume arrives as a Single. This wrapper does no clamping, so 2.5 or -1 goes to
			// SoundVolume as given.
			checkType(l,2,out v);
			GameSysManager.SoundVolume=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_BgmVolume(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GameSysManager.BgmVolume);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_BgmVolume(IntPtr l) {
		try {
			System.Single v;
			// BgmVolume is set the same way as SoundVolume, with no bounds applied in this
			// wrapper.
			checkType(l,2,out v);
			GameSysManager.BgmVolume=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		// Function members are added first, then the properties with their getter and setter
		// pairs. Every property passes false, because each getter and setter touches only statics
		// and never reads self.
		getTypeTable(l,"GameSysManager");
		addMember(l,postInputTouchDown_s);
		addMember(l,postInputTouchUp_s);
		addMember(l,getMainCharFSMType_s);
		addMember(l,getSecondFSMType_s);
		addMember(l,getTeammatesNum_s);
		addMember(l,getFSMKeyState_s);
		addMember(l,isMeHome_s);
		addMember(l,getBallState_s);
		addMember(l,getBallIsHome_s);
		addMember(l,isMyAttack_s);
		addMember(l,isNoneAttack_s);
		addMember(l,getBackgroundMusicEnable_s);
		addMember(l,setBackgroundMusicEnable_s);
		addMember(l,SetBGMMusic_s);
		addMember(l,getCameraPositionInt_s);
		addMember(l,setCameraPositionInt_s);
		addMember(l,getGraphicsQualityInt_s);
		addMember(l,setGraphicsQualityInt_s);
		addMember(l,getControlButtonsModeInt_s);
		addMember(l,setControlButtonsModeInt_s);
		addMember(l,getVoiceModeInt_s);
		addMember(l,setVoiceModeInt_s);
		addMember(l,getFingerPosInt_s);
		addMember(l,setFingerPosInt_s);
		addMember(l,closePreloadUI_s);
		addMember(l,showAnchorJoystick_s);
		addMember(l,changeOBView_s);
		addMember(l,SetGameTypeOB_s);
		addMember(l,TriggGameEndEffect_s);
		addMember(l,PlayLodingEffect_s);
		addMember(l,DeleteEffect_s);
		addMember(l,TriggEffect_s);
		addMember(l,PlayButtonPressEffect_s);
		addMember(l,BlurEnable_s);
		addMember(l,resetCamera_s);
		addMember(l,isMatchUIVisble_s);
		addMember(l,showMVPSingleMovie_s);
		addMember(l,startMVPReplaying_s);
		addMember(l,playClickSound_s);
		addMember(l,playChooseSound_s);
		addMember(l,playPointSound_s);
		addMember(l,PlayCharacterVoice_s);
		addMember(l,PlayGratitudeSound_s);
		addMember(l,PlayUISound_s);
		addMember(l,PlayGuideSound_s);
		addMember(l,playBuzzerBeaterSound_s);
		addMember(l,playHurryUpSound_s);
		addMember(l,UnLoadChangeScene_s);
		addMember(l,playHallpanelEffect_s);
		addMember(l,DeleteMvpScoreBG_s);
		addMember(l,ChangeAIInputSrc_s);
		addMember(l,ShowNamePanelInTrainSkill_s);
		addMember(l,SetCurrentGuideType_s);
		addMember(l,ClearInputSys_s);
		addMember(l,ClearMatchEffect_s);
		addMember(l,ClearCurrentRoleAction_s);
		addMember(l,ShowSkill_s);
		addMember(l,IsiOSPlatform_s);
		addMember(l,RefreshWifiPingBattery_s);
		addMember(l,QuitSkillPanel_s);
		addMember(l,ControlDisconnectHeadTips_s);
		addMember(l,ControlBottingHeadTips_s);
		addMember(l,ThumbUPShow_s);
		addMember(l,ThumbUPChangeShow_s);
		addMember(l,IsNeedShowInnerServer_s);
		addMember(l,IsAnySDKDebug_s);
		addMember(l,OpenForceUpdateUrl_s);
		addMember(l,ApplicationQuit_s);
		addMember(l,CheckIfHasDirtyWord_s);
		addMember(l,ReplaceDirtyWord_s);
		addMember(l,PlayBagAnim_s);
		addMember(l,"cameraFollowViewType",get_cameraFollowViewType,set_cameraFollowViewType,false);
		addMember(l,"m_isPlaying",get_m_isPlaying,set_m_isPlaying,false);
		addMember(l,"m_currentTime",get_m_currentTime,set_m_currentTime,false);
		addMember(l,"m_currentSound",get_m_currentSound,set_m_currentSound,false);
		addMember(l,"backgroundMusicIsOn",get_backgroundMusicIsOn,set_backgroundMusicIsOn,false);
		addMember(l,"cameraPositionInt",get_cameraPositionInt,set_cameraPositionInt,false);
		addMember(l,"graphicsQualityInt",get_graphicsQualityInt,set_graphicsQualityInt,false);
		addMember(l,"controlButtonModeInt",get_controlButtonModeInt,set_controlButtonModeInt,false);
		addMember(l,"voiceModeInt",get_voiceModeInt,set_voiceModeInt,false);
		addMember(l,"fingerPosModeInt",get_fingerPosModeInt,set_fingerPosModeInt,false);
		addMember(l,"is24SecondClose",get_is24SecondClose,set_is24SecondClose,false);
		addMember(l,"soundEffectsIsOn",get_soundEffectsIsOn,set_soundEffectsIsOn,false);
		addMember(l,"bRoleMatchTips",get_bRoleMatchTips,set_bRoleMatchTips,false);
		addMember(l,"bEnableCharEffect",get_bEnableCharEffect,set_bEnableCharEffect,false);
		addMember(l,"isRoleFireAround",get_isRoleFireAround,set_isRoleFireAround,false);
		addMember(l,"isFPS60PerSeconds",get_isFPS60PerSeconds,set_isFPS60PerSeconds,false);
		addMember(l,"ismBShadowOn",get_ismBShadowOn,set_ismBShadowOn,false);
		addMember(l,"isOpponentGrayOn",get_isOpponentGrayOn,set_isOpponentGrayOn,false);
		addMember(l,"isOpponentOpColor",get_isOpponentOpColor,set_isOpponentOpColor,false);
		addMember(l,"isCollisionPushEnable",get_isCollisionPushEnable,set_isCollisionPushEnable,false);
		// isShowActiveUI is the only property in this binding registered with a null setter.
		addMember(l,"isShowActiveUI",get_isShowActiveUI,null,false);
		addMember(l,"isShowMatchUI",get_isShowMatchUI,set_isShowMatchUI,false);
		addMember(l,"isCollisionTipsEnable",get_isCollisionTipsEnable,set_isCollisionTipsEnable,false);
		addMember(l,"isMatchTipsEnable",get_isMatchTipsEnable,set_isMatchTipsEnable,false);
		addMember(l,"SoundVolume",get_SoundVolume,set_SoundVolume,false);
		addMember(l,"BgmVolume",get_BgmVolume,set_BgmVolume,false);
		// Passing constructor lets Lua call the type to build a GameSysManager. This call comes
		// after every addMember call.
		createTypeMetatable(l,constructor, typeof(GameSysManager));
	}
}
