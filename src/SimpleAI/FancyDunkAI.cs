/*
 * Forces a random dunk skill the first time the own character holds the ball in the USEBALL state,
 * and UserData.curProfess selects both the id list and the key. With curProfess 1, it steers
 * toward the rim unless that key is already the pending move, then presses D. About 0.3 seconds of
 * realtime after such a steer, it posts a second, one-second D press. Other values press F
 * instead, and each press happens once until ResetState restores the flags.
 */
using UnityEngine;
using System.Collections.Generic;

namespace SimpleAI
{
	public class FancyDunkAI : BaseAI
	{
		Character ME;
		/// <summary>
		/// One-shot press flags, restored only by ResetState.
		/// </summary>
		bool canPress_F = true;
		bool canPress_D = true;
		float mCurrentTime;
		float mLastTime;
		bool mPressUp;
		/// <summary>
		/// Cleared when a steer is posted; SetCanChangeDir2 is passed as the callback of that steer
		/// event.
		/// </summary>
		bool canChangeDir2=true;
		public void SetCanChangeDir2()
		{
			canChangeDir2 = true;
		}
		void SetCanPress_D()
		{
        }

        void SetCanePress_F()
		{
        }

        public override void ResetState()
		{
			base.ResetState();
			canPress_D = true;
			canPress_F = true;
			mPressUp = false;
		}

		/// <summary>
		/// Filled by Init and indexed at random when a dunk is forced.
		/// </summary>
		List<int> dunk_style_id = new List<int>();

		/// <summary>
		/// Holds two ids for curProfess 1 and seven otherwise; Clear comes first so repeated calls
		/// do not grow the list.
		/// </summary>
		public override void Init()
		{
			base.Init();
			selfType = AIType.FANCYDUNK;
			dunk_style_id.Clear();
			if (SingletonO<UserData>.Instance.curProfess == 1){
				dunk_style_id.Add(1130501);
				dunk_style_id.Add(1130301);
			}
			else{				
				dunk_style_id.Add(1130201);
				dunk_style_id.Add(1131201);
				dunk_style_id.Add(1130801);
				dunk_style_id.Add(1130601);
				dunk_style_id.Add(1131001);
				dunk_style_id.Add(1130701);
				dunk_style_id.Add(1131101);
			}
		}
		protected override void GenEvents()
		{
			base.GenEvents();
			if (ME == null) {
				ME = charManager.GetMyCharacter();
			}
			if (ME == null) {
				return;
			}
			if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_USEBALL_PASS) {
			}
			else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_USEBALL_SHOOT)
			{
			}
			else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_USEBALL)
			{
				if (charManager.isCharHaveBall(ME.mID))
				{
					if (SingletonO<UserData>.Instance.curProfess == 1){
						if (canPress_D){
							canPress_D = false;
							int maxCnt = dunk_style_id.Count;
							// Random.Range with int bounds excludes the maximum, so idkey runs
							// from 1 to Count and idkey - 1 indexes 0 to Count - 1; with two ids,
							// idkey is 1 or 2.
							int idkey = Random.Range(1, maxCnt+1);
							TempDevelopmentSys.Instance.SetForceStateSkill(Cmd.CHARACTER_STATE.STATE_DUNK, (Cmd.CharSkillTypeEnum)dunk_style_id[idkey - 1]);

                            if (guide != null && guide.UpdateTrainStep != null)
                            {
                                guide.UpdateTrainStep.call(1);
                            }
                            // Direction toward the rim; the steer is skipped when the pending move
                            // event already has this key.
                            KeyCodeType tryDir = AIUtil.GetKeyCodeTypeByPos(ME.mVecPos, SingletonO<Basketery>.Instance.GetRimPositon(), false);
                            if(KeyMoveEvent != null && tryDir == KeyMoveEvent.KeyCode)
                            {
                            }
                            else if (canChangeDir2)
                            {
                                canChangeDir2 =false;
                                PostKeyDown(new AIKeyDownEvent(tryDir , 0.5f, SetCanChangeDir2, true),true);
                                // Starts the 0.3-second realtime timer checked at the end of
                                // GenEvents.
                                mPressUp = true;
                                mCurrentTime = mLastTime =  Time.realtimeSinceStartup;
                            }
                            // D is posted on this frame whether or not a steer was posted.
                            PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_D, 0.5f, SetCanPress_D, true),false);

                            if (guide != null && guide.UpdateTrainStep != null)
                            {
                                guide.UpdateTrainStep.call(7);
                            }
                        }
					}
					else{
						if (canPress_F){
							int maxCnt = dunk_style_id.Count;
							int idkey = Random.Range(1, maxCnt+1);
							TempDevelopmentSys.Instance.SetForceStateSkill(Cmd.CHARACTER_STATE.STATE_DUNK, (Cmd.CharSkillTypeEnum)dunk_style_id[idkey - 1]);
							canPress_F = false;
                            if (guide != null && guide.UpdateTrainStep != null)
                            {
                                guide.UpdateTrainStep.call(10);
                            }
                            PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_F,0.5f,SetCanePress_F,true),false);

                            if (guide != null && guide.UpdateTrainStep != null)
                            {
                                guide.UpdateTrainStep.call(7);
                            }
                        }
					}
				}
			}
			else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_LOSEBALL) {
			}

			// Follow-up press after a steer: a steer at 5.0 reports guide step 1 and posts a
			// one-second D press on the first frame after 5.3.
			if (mPressUp)
			{
				mCurrentTime = Time.realtimeSinceStartup;
				if (Mathf.Abs(mCurrentTime-mLastTime)> 0.3f)
				{
					mCurrentTime = mLastTime = 0;
					mPressUp = false;
                    if (guide != null && guide.UpdateTrainStep != null)
                    {
                        guide.UpdateTrainStep.call(1);
                    }
					PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_D,1f,SetCanPress_D,true),false);
				}
			}
		}
	}
	
}
