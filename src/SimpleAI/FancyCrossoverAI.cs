/*
 * Drives the own character through a crossover followed by a drive each frame in GenEvents. A
 * startup gate first waits for just over one second of accumulated frame time. While the character
 * holds the ball in the USEBALL state, it presses A once and steers sideways relative to the rim
 * during a crossover change state. When a drive-in state appears, it forces a drive skill from
 * crossover_style_id and holds the opposite direction key. A realtime timer started at that moment
 * ends the sequence after 0.8 seconds through SetCanPress_D, and ResetState re-arms the one-shot
 * flags.
 */
using UnityEngine;
using System.Collections.Generic;

namespace SimpleAI
{
	public class FancyCrossoverAI : BaseAI
	{
		/// <summary>
		/// Own character, looked up in GenEvents until found and then kept.
		/// </summary>
		Character ME;
		AroundDir mDir;
		/// <summary>
		/// mPressD marks that the drive skill has been forced; mLastTime holds the realtime stamp
		/// of that moment and mCurrentTime the latest sample compared against it.
		/// </summary>
		bool mPressD;
		float mCurrentTime;
		float mLastTime;

		/// <summary>
		/// Startup gate: until mPressD2 is set, GenEvents only adds Time.deltaTime to mCurrentTime2
		/// and returns, and mLastTime2 stays 0 so the difference is the elapsed time.
		/// </summary>
		bool mPressD2;
		float mCurrentTime2;
		float mLastTime2;

		/// <summary>
		/// One-shot flags: each is cleared on first use and set back to true only by ResetState.
		/// </summary>
		bool canPress_A = true;

		bool canChangeDir2=true;
		bool canChangeDir3=true;

		void SetCanChangeA()
		{
		}

		/// <summary>
		/// Ends the drive: drops any pending move event and forces the own character back to
		/// standing, then reports guide step 7 and joystick direction 0 when those callbacks exist.
		/// </summary>
		void SetCanPress_D()
		{
			ClearMoveEvent(false);
			charManager.GetMyCharacter().revToStandState();
            if (guide != null &&guide.UpdateTrainStep != null)
            {
                guide.UpdateTrainStep.call(7);
            }
            if (guide != null && guide.UpdateJoystickDir != null)
            {
                guide.UpdateJoystickDir.call(0);
            }
		}

		/// <summary>
		/// Init fills two ids; left drive states force index 1 and right drive states force index
		/// 0.
		/// </summary>
		List<int> crossover_style_id = new List<int>();

		public FancyCrossoverAI():base()
		{

		}

		/// <summary>
		/// Also zeroes the startup timer, so the one-second wait repeats after a reset.
		/// </summary>
		public override void ResetState()
		{
			base.ResetState();
			canPress_A = true;
			canChangeDir2=true;
			canChangeDir3=true;
			mPressD = false;
			mPressD2 = false;
			mCurrentTime2 = mLastTime2 = 0f;
		}

		public override void Init()
		{
			base.Init();
			selfType = AIType.FANCYCROSSOVER;
			// Clearing first keeps repeated Init calls at exactly two ids.
			crossover_style_id.Clear();
			crossover_style_id.Add(1100401);
			crossover_style_id.Add(1100402);
		}
		protected override void GenEvents()
		{

			if (!mPressD2){
				mCurrentTime2 += Time.deltaTime;
				// For example, at 60 frames per second each frame adds about 0.0167, so the total
				// passes 1 on about the 61st frame; that frame resets the timer and falls through.
				if(Mathf.Abs(mCurrentTime2-mLastTime2) > 1f ){
					mCurrentTime2 = mLastTime2 = 0f;
					mPressD2 = true;
				} else{
					return;
				}
			}
			base.GenEvents();
			if (ME == null) {
				ME = charManager.GetMyCharacter();
			}
			if (ME == null) {
				return;
			}
			if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_USEBALL_PASS) {
			} else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_USEBALL_SHOOT) {
			}
			else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_USEBALL) {
				if (charManager.isCharHaveBall(ME.mID)){
					// The first frame with the ball clears movement and posts one half-second A
					// press.
					if (canPress_A){
						ClearMoveEvent(false);
						canPress_A = false;
						PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_A,0.5f,SetCanChangeA,false),false);
                        if (guide != null && guide.UpdateTrainStep != null)
                        {
                            guide.UpdateTrainStep.call(9);
                        }
					} 

					if (ME.mCurStateType == Cmd.CharSkillTypeEnum.CrossOverChangeLeft ||
						ME.mCurStateType == Cmd.CharSkillTypeEnum.CrossOverChangeRight) {
						//是否要变方向
						int ran = 1;
						if (ran == 1){
							// The steer is posted once per reset, and only when its key differs
							// from the pending move event.
							if (canChangeDir2){
								canChangeDir2 = false;
								mDir = AroundDir.Min;
								KeyCodeType keyDir = AIUtil.GetKeyCodeTypeByVec(ME.mVecPos, SingletonO<Basketery>.Instance.GetRimPositon(), KEYDIR.LEFT);
                                if(KeyMoveEvent == null || keyDir != KeyMoveEvent.KeyCode)
                                {
                                    PostKeyDown(new AIKeyDownEvent(keyDir,2f,null,false),true);
                                }
							}
						} else if (canChangeDir2){
							canChangeDir2 = false;
							mDir = AroundDir.Right;
							KeyCodeType keyDir = AIUtil.GetKeyCodeTypeByVec(ME.mVecPos, SingletonO<Basketery>.Instance.GetRimPositon(), KEYDIR.RIGHT);
                            if(KeyMoveEvent == null || keyDir != KeyMoveEvent.KeyCode)
                            {
                                PostKeyDown(new AIKeyDownEvent(keyDir,2f,null,false),true);
                            }
						}
					}

					if (ME.mCurStateType == Cmd.CharSkillTypeEnum.DirveInLeftVictory ||
						ME.mCurStateType == Cmd.CharSkillTypeEnum.DirveInSwap2Left){
						// The first frame in a left drive state stamps realtime and forces skill
						// index 1; every frame in that state reposts a one-second RIGHT press.
						if (!mPressD){
							mPressD = true;
							mCurrentTime =mLastTime =  Time.realtimeSinceStartup;
							TempDevelopmentSys.Instance.SetForceStateSkill(Cmd.CHARACTER_STATE.STATE_DIRVEIN,(Cmd.CharSkillTypeEnum)crossover_style_id[1]);
						}
						PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_RIGHT,1f,null,false),true);
					}

					if (ME.mCurStateType == Cmd.CharSkillTypeEnum.DirveInRightVictory || 
						ME.mCurStateType == Cmd.CharSkillTypeEnum.DirveInSwap2Right){
						if (!mPressD){
							mPressD = true;
							mCurrentTime =mLastTime =  Time.realtimeSinceStartup;
							TempDevelopmentSys.Instance.SetForceStateSkill(Cmd.CHARACTER_STATE.STATE_DIRVEIN, (Cmd.CharSkillTypeEnum)crossover_style_id[0]);
						}
						PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_LEFT,1f,null,false),true);
					}
					
					
					
				}
			}
			else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_LOSEBALL) {
			}
			// The timeout uses realtimeSinceStartup and is not scaled by game time; for example, a
			// drive forced at 12.0 ends on the first frame after 12.8.
			if (mPressD){
				mCurrentTime = Time.realtimeSinceStartup;
				if (Mathf.Abs(mCurrentTime-mLastTime)>0.8f)
				{
					mCurrentTime = mLastTime = 0;
					mPressD = false;
					SetCanPress_D();
				}
			}
		}
	}


}
