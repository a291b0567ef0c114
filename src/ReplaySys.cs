/*
 * Records every incoming scene command with a time offset from match start, then replays slices of
 * that recording by feeding the stored bytes back through CEventMgr.HandleCommond on a per-frame
 * clock. A close-up replay is cut backwards from the newest message, starting at a triggering
 * animation chosen by movie type. The MVP replay finds the MVP's scoring and defensive events,
 * cuts padded segments around them, and tries four cutting rules from strictest to loosest. Before
 * playback, characters get forced start positions taken from the newest position-bearing message
 * at or before each cut. SysUpdate drives whichever mode is active, and SysLeave resets the lists,
 * flags and time scale.
 */
using FSPacket;
using FSData;
using System;
using System.Text;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using SLua;

/// <summary>
/// 负责录像播放系统
/// </summary>
public class ReplaySys : CGameSystem
{
        /// <summary>
        /// States of the MVP replay stepped by SysUpdate_MVP. The order is Init, then one cutting
        /// frame, then playback under rule four, three, two and one as SwitchMVPState falls back on
        /// each empty cut, and finally MvpReplayFinish.
        /// </summary>
        public enum MvpReplayState
        {
             Init,
             /// <summary>
             /// Entered for a single frame: the base list is cut and every rule's segment set is
             /// prepared before playback starts under rule four.
             /// </summary>
             CutOutSegmentWithoutLoadDetailed,         
             CutOutSegmentAccordingToRuleOne,           
             CutOutSegmentAccordingToRuleTwo,   
             CutOutSegmentAccordingToRuleThree,     
             CutOutSegmentAccordingToRuleFour,      
             MvpReplayUpdate,
             MvpReplayFinish,
             /// <summary>
             /// Plays _mLRepMvpMsgList with the same time window as the rule states, but without
             /// fade markers, empty-list fallback or a move to MvpReplayFinish.
             /// </summary>
             MvpReplayDebugMode,
        }
        /// <summary>
        /// One recorded scene command. Because it is a struct, reading it from a List gives a copy.
        /// Every time edit in this class therefore writes the changed copy back or inserts it;
        /// changing only the local leaves the list as it was.
        /// </summary>
        public struct ReplaySceneMsg
        {
            public uint cmdType;			//消息类型
            public uint paramType;			//消息类型对应的子参数
            public float msgTime;			//消息发生时间
            /// <summary>
            /// Holds the whole received packet including its two header bytes (cmdType, paramType).
            /// That is why every decoder here skips the first 2 bytes before deserializing.
            /// </summary>
            public byte[] msg;				//消息体
            /// <summary>
            /// Set only on the synthetic markers built in ConfirmCharactersPosBeforeIndex;
            /// MVPReplaying fades the camera for these instead of dispatching msg.
            /// </summary>
            public bool useCameraFade; //是否运用相机Fade
            /// <summary>
            /// Resets the four data fields; useCameraFade keeps whatever value it had.
            /// </summary>
            public void clear()
            {
                cmdType = 0;
                paramType = 0;
                msgTime = 0f;
                msg = null;
            }
        }
        /// <summary>
        /// The live recording, appended by addReplaySceneMsg in arrival order so msgTime does not
        /// decrease along it. A LOADING_CMD empties it first, so it begins at the latest loading
        /// message.
        /// </summary>
        private List<ReplaySceneMsg> m_lRepSceneMsgList = new List<ReplaySceneMsg>();
        /// <summary>
        /// The slice rebuilt by setPerCloseUpMsg and played by SysUpdate_CloseUp; after rebasing
        /// its times start at m_fPreReplayTime.
        /// </summary>
        private List<ReplaySceneMsg> m_lRepCloseUpMsgList = new List<ReplaySceneMsg>(); //记录dunk 慢镜头的数据
        public List<ReplaySceneMsg> mRepCloseUpMsgList { get { return m_lRepCloseUpMsgList; } }

        /// <summary>
        /// Becomes true the first time SysUpdate_CloseUp reaches the zero-type marker, so the
        /// camera fade-out and Event_CameraPlayBack fire once per replay; endCloseUpReplay clears
        /// it.
        /// </summary>
        public bool mBeginCloseUpReplaying = false;
        public float CloseUpCameraStartTime = 0f;
        public float CloseUpCameraJumpTime = 0f;
        /// <summary>
        /// Copy of the newest cmdType 2 BALL_STATE_CHANGE_CMD seen by setPerCloseUpMsg while it was
        /// still searching for its trigger. endCloseUpReplay dispatches it after the replay so the
        /// ball goes back to that recorded state.
        /// </summary>
        private ReplaySceneMsg m_endBallBelong = new ReplaySceneMsg();

        /// <summary>
        /// Value of Time.realtimeSinceStartup when the system was entered; recorded msgTime values
        /// are offsets from it.
        /// </summary>
        private float m_fMatchStartTime = 0f;
        /// <summary>
        /// Playback clock for whichever replay is running. It advances by Time.deltaTime, which
        /// Unity scales by Time.timeScale, while the recorded times came from unscaled real time,
        /// so a time scale below 1 plays the recording slower.
        /// </summary>
        private float m_fCurReplayTime = 0f;
        /// <summary>
        /// Clock value at the end of the previous frame. Each frame dispatches the messages whose
        /// msgTime lies in [m_fPerReplayTime, m_fCurReplayTime), so a message fires in the one
        /// frame whose window contains its time.
        /// </summary>
        private float m_fPerReplayTime = 0f;

        
        #region 特写回放
        /// <summary>
        /// Backing field for isShotReplaying; isReplaying, isGameReplaying and SysUpdate all read
        /// it.
        /// </summary>
        private bool m_bIsShotReplaying = false;
        /// <summary>
        /// Lead-in length in seconds. computeListMsgTime shifts every rebased list so its first
        /// message sits at 1.0, and SysUpdate keeps isPreReplayTime true for this long after a
        /// close-up replay starts.
        /// </summary>
        private const float m_fPreReplayTime = 1.0f;
        private float m_fPreReplayElapseTime = 0f;
        /// <summary>
        /// True during the lead-in; isCanMoveInAfterGoalIn returns true while it holds even though
        /// a replay is running.
        /// </summary>
        private bool m_bIsPreReplayTime = false;
        /// <summary>
        /// Starts a close-up replay: it clears forced positions and builds the slice for movieType.
        /// Only when that slice is non-empty does it raise the replay and lead-in flags and zero
        /// the clocks; with an empty slice no replay begins.
        /// </summary>
        public void startCloseUpReplay(Cmd.MovieType movieType)
        {
            // Clears the forced-position flags before the slice is built, because
            // SavePerCharActPos only fills characters whose flag is still false.
            SingletonO<CharManager>.Instance.resetCharsReplayForced();

            List<ReplaySceneMsg> listReplaySceneMsg = setPerCloseUpMsg(movieType);
            if (listReplaySceneMsg != null && listReplaySceneMsg.Count > 0)
            {

                // With the marker at index 0, the first element's time is the lead-in 1.0 and the
                // last is the newest recorded message.
                ReplaySceneMsg replayMSGFirst = listReplaySceneMsg[0];
                ReplaySceneMsg replayMSGLast = listReplaySceneMsg[listReplaySceneMsg.Count - 1];

                //如果进球不显示回溯画面的话，获取相机效果的开始时间和跳结束帧的时间
                if (SingletonO<CharManager>.Instance.isMyGoalIn)
                {
                    // Example: first message at 1.0 and last at 3.0 give (3.0 - 1.0) * 2 + 1.0 =
                    // 5.0, and the 0.5 added below makes 5.5 seconds.
                    float cameraEffectDelayTime = (replayMSGLast.msgTime - replayMSGFirst.msgTime) * 2 + replayMSGFirst.msgTime;
                    cameraEffectDelayTime += 0.5f;

                    Cmd.CorrectMovieTimeCmd msg = new Cmd.CorrectMovieTimeCmd();
                    // Scaled by 100 and truncated to uint, so 5.5 becomes 550.
                    msg.flashtime = (uint)(cameraEffectDelayTime * 100);

                    FSCamera.ComponentPlayBack.AutoAcculateSendServerTime = cameraEffectDelayTime;
                    // The slice length without the lead-in at normal time scale, 2.0 in the
                    // example above.
                    FSCamera.ComponentPlayBack.SendSeverTimeWithoutTimeScaleChange = replayMSGLast.msgTime - replayMSGFirst.msgTime;
                    if (CloseUpCameraDataSys.Instance.DebugMode)
                    {
                        Debug.Log("Time.scaleTime == 1的时候需要的回放时间：" + FSCamera.ComponentPlayBack.SendSeverTimeWithoutTimeScaleChange);
                        Debug.Log("########################Time.realtimeSinceStartup：" + Time.realtimeSinceStartup);
                    }

                    FadeParm currentCameraFadeParm = CloseUpCameraDataSys.Instance.GetCurrentFadeCameraParm();
                    // Fade delay converted from seconds to whole milliseconds for LuaTimer,
                    // truncating: 0.75 becomes 750.
                    int cameraFadeDelayTimeInMS = (int)(currentCameraFadeParm.delayTime * 1000);

                    // DelayCameraFade runs once the timer fires. It reads the fade parameters
                    // again at that moment and does nothing if no movie type is current by then.
                    LuaTimer.add(cameraFadeDelayTimeInMS, DelayCameraFade);
                }
                // Both flags go up together; SysUpdate clears the lead-in flag after
                // m_fPreReplayTime seconds of Time.deltaTime have passed.
                m_bIsShotReplaying = true;
                m_bIsPreReplayTime = true;

                m_fPerReplayTime = 0f;
                m_fCurReplayTime = 0f;
                m_fPreReplayElapseTime = 0f;
            }
        }

	    /// <summary>
	    /// Timer callback whose int argument is not read. It returns without fading when
	    /// CloseUpCameraDataSys has no instance or the current movie type is MOVIE_TYPE_NONE;
	    /// otherwise it applies the current fade-in, hold and fade-out times.
	    /// </summary>
	    public void DelayCameraFade(int movieTypeInt)
	    {
        if (CloseUpCameraDataSys.Instance==null || MatchSys.CurMovieType==Cmd.MovieType.MOVIE_TYPE_NONE)
        {
            return;
        }
        FadeParm currentCameraFadeParm = CloseUpCameraDataSys.Instance.GetCurrentFadeCameraParm();
        CameraSys.Instance.ResetFadeCamera(currentCameraFadeParm.fadeInTime, currentCameraFadeParm.fadeStateTime, currentCameraFadeParm.fadeOutTime);
	    }

        /// <summary>
        /// Ends a close-up replay and restores live state. It does nothing unless isShotReplaying
        /// is true, so a second call after the replay has ended changes nothing.
        /// </summary>
        public void endCloseUpReplay()
        {
            if (isShotReplaying)
            {
                // m_endBallBelong only has bytes when setPerCloseUpMsg met a cmdType 2 ball-state
                // message before its trigger; otherwise the dispatch is skipped.
                if (m_endBallBelong.msg != null)
                    CEventMgr.Instance.HandleCommond(m_endBallBelong.msg);
                m_endBallBelong.clear();
                int replaySceneMsgNum = m_lRepSceneMsgList.Count;
                // Re-dispatches the newest BALL_STATE_CHANGE_CMD in the full recording, scanning
                // backwards and stopping at the first match. Unlike setPerCloseUpMsg, this scan
                // does not filter on cmdType.
                for (int i = replaySceneMsgNum - 1; i >= 0; i--)
                {
                    ReplaySceneMsg replayMsg = m_lRepSceneMsgList[i];
                    if (replayMsg.paramType == (uint)Cmd.SceneUserParam.BALL_STATE_CHANGE_CMD)
                    {
                        CEventMgr.Instance.HandleCommond(replayMsg.msg);
                        break;
                    }
                }

                SingletonO<CharManager>.Instance.resetCharsReplayInfo();

                m_bIsShotReplaying = false;
                m_fPerReplayTime = 0f;
                m_fCurReplayTime = 0f;
                mBeginCloseUpReplaying = false;
                m_bIsPreReplayTime = false;
                m_fPreReplayElapseTime = 0f;
                // Puts the game back to normal speed whatever time scale the replay left in place.
                Time.timeScale = 1f;
            }

        }

        /// <summary>
        /// Per-frame close-up playback: advances the clock and dispatches the messages inside this
        /// frame's window. It never ends the replay itself; that is left to endCloseUpReplay.
        /// </summary>
        private void SysUpdate_CloseUp()
        {
            m_fCurReplayTime += Time.deltaTime;

            // Every message is tested each frame, so the cost grows with the slice length;
            // MOVIE_TYPE_REPEAT holds three copies of the slice.
            for (int i = 0; i < m_lRepCloseUpMsgList.Count; i++)
            {
                ReplaySceneMsg replayMsg = m_lRepCloseUpMsgList[i];
                // Half-open window: a message timed exactly at the current clock waits for the
                // next frame rather than firing in two frames.
                if (replayMsg.msgTime >= m_fPerReplayTime && replayMsg.msgTime < m_fCurReplayTime)
                {

                    // The basketball trail is triggered for dunk animations only in
                    // MOVIE_TYPE_REPEAT; the dunk command itself is still dispatched by the else
                    // branch below.
                    if (MatchSys.CurMovieType == Cmd.MovieType.MOVIE_TYPE_REPEAT && replayMsg.paramType == (uint)Cmd.SceneUserParam.DUNK_ANIM_CMD)
                    {
                        SingletonO<BasketBallTrailController>.Instance.TriggerShowTrail();
                    }
                    // Zero cmdType and paramType identify the empty marker inserted by
                    // computeListMsgTime. It carries no bytes, so instead of dispatching it the
                    // characters are snapped to the positions gathered by SavePerCharActPos.
                    if (replayMsg.cmdType == 0 && replayMsg.paramType == 0)
                    {
                        ProfilerSample.BeginSample("forceCharsReplayPos");
                        SingletonO<CharManager>.Instance.forceCharsReplayPos();
                        ProfilerSample.EndSample();
                        // Camera work happens on the first marker only. A MOVIE_TYPE_REPEAT slice
                        // contains three markers, one per copy, and the later ones only snap
                        // positions again.
                        if (!mBeginCloseUpReplaying)
                        {
                            //调用camera 慢镜头播放函数
                            ProfilerSample.BeginSample("GetCurrentFadeCameraParm");
                            FadeParm currentCameraFadeParm = CloseUpCameraDataSys.Instance.GetCurrentFadeCameraParm();
                            ProfilerSample.EndSample();
                            // Fade-in and hold are zero here, so only the fade-out part of the
                            // current parameters is used.
                            CameraSys.Instance.ResetFadeCamera(0, 0, currentCameraFadeParm.fadeOutTime);

                            ProfilerSample.BeginSample("CameraPlayBack");
                            CEventMgr.Instance.TriggerEvent(new CGameEvent(CEventType.Event_CameraPlayBack));
                            mBeginCloseUpReplaying = true;
                            ProfilerSample.EndSample();
                        }
                    }
                    else
                    {
                        if (CloseUpCameraDataSys.Instance.DebugMode)
                        {
                            Debug.Log("开始播动作:动作为：" + (Cmd.SceneUserParam)(int)replayMsg.paramType);
                            Debug.Log("replayMsg.msgTime2:" + replayMsg.msgTime);
                        }
                        // A team-score message sets IsHitRimLast on the playback camera component
                        // before the score command is dispatched.
                        if (replayMsg.paramType == (uint)Cmd.SceneUserParam.TEAM_SCORE_INFO_CMD)
                        {
                            FSCamera.ComponentPlayBack.IsHitRimLast = true;
                        }
                        ProfilerSample.BeginSample("HandleCommond");
                        CEventMgr.Instance.HandleCommond(replayMsg.msg);
                        ProfilerSample.EndSample();
                    }
                }

            }

            // The next frame's window starts where this one ended.
            m_fPerReplayTime = m_fCurReplayTime;
        }

        /// <summary>
        /// On leaving, drops both recorded lists and the saved ball state and clears the
        /// forced-position flags.
        /// </summary>
        private void SysLeave_CloseUp()
        {
            m_lRepSceneMsgList.Clear();
            m_lRepCloseUpMsgList.Clear();
            m_endBallBelong.clear();
            SingletonO<CharManager>.Instance.resetCharsReplayForced();
        }
        /// <summary>
        /// Appends addRepMsg twice after srcRepMsg, so src ends up with its own contents plus two
        /// more copies. Each copy is placed after the current end with addToListMsgTime's 1.1
        /// second spacing.
        /// </summary>
        public void addToListMsgTimeDouble(ref List<ReplaySceneMsg> srcRepMsg, List<ReplaySceneMsg> addRepMsg)
        {
            addToListMsgTime(ref srcRepMsg, addRepMsg);
            addToListMsgTime(ref srcRepMsg, addRepMsg);
        }


        #region 获取慢录像片段
        /// <summary>
        /// Builds the close-up slice. It scans the recording from newest to oldest, and the first
        /// message matching the trigger rule for movieType fixes the slice start. Everything from
        /// there to the newest message is copied out and rebased. The scan then continues into
        /// older messages to borrow the preceding ball state and interaction messages, and to
        /// collect forced start positions until every character has one. The list is empty when no
        /// trigger is found.
        /// </summary>
        public List<ReplaySys.ReplaySceneMsg> setPerCloseUpMsg(Cmd.MovieType movieType = Cmd.MovieType.MOVIE_TYPE_NONE)
        {
            List<Character> iCharList = SingletonO<CharManager>.Instance.getListCharacters();
            // Character count used to stop the backward scan once every character has a forced
            // position.
            int iAllCharNum = iCharList != null ? iCharList.Count : 0;
            int iCharNum = 0;
            bool isFindTween = false;
            bool isHasEndBall = false;
            bool hasGotEndbell=false;
            // Cleared before the scan so a movie type that finds no trigger returns an empty list
            // and startCloseUpReplay starts nothing.
            m_lRepCloseUpMsgList.Clear();
            int iAllMsgNum = m_lRepSceneMsgList.Count;
            for (int i = iAllMsgNum - 1; i >= 0; i--)
            {
                ReplaySceneMsg replayMsg = m_lRepSceneMsgList[i];
                // Only cmdType 2 messages take part in the trigger and position search; other
                // commands are still carried inside the copied range.
                if (replayMsg.cmdType != 2)
                {
                    continue;
                }
                // Until a trigger is found, each message is tested against the rule for movieType;
                // after that, older messages only add context.
                if (!isFindTween)
                {
                    // The first ball-state message met while searching is the newest one; it
                    // becomes m_endBallBelong, and hasGotEndbell stops older ones from replacing
                    // it.
                    if (replayMsg.paramType == (uint)Cmd.SceneUserParam.BALL_STATE_CHANGE_CMD && !hasGotEndbell)
                    {
                        m_endBallBelong = replayMsg;
                        hasGotEndbell = true;
                    }
                    // Three-point movies: a shoot animation whose shoottype is neither of the two
                    // excluded values starts the slice. Excluded shots are passed over, but a dunk
                    // or layup met first ends the search with no slice.
                    if (movieType == Cmd.MovieType.MOVIE_TYPE_THREEPT_ADVANCING||movieType == Cmd.MovieType.MOVIE_TYPE_THREEPT_CLOSEUP)
                    {
                        if (replayMsg.paramType == (uint)Cmd.SceneUserParam.SHOOT_BALL_ANIM_CMD)
                        {
                            // Strips the two header bytes to get the protobuf payload.
                            byte[] msgBytes1 = CUtility.BytesToBytes(replayMsg.msg, 2, replayMsg.msg.Length - 2);
                            Cmd.ShootBallAnimCmd shootMsg = new Cmd.ShootBallAnimCmd();
                            shootMsg = CUtility.UnSerializeProtoToBytes<Cmd.ShootBallAnimCmd>(msgBytes1, shootMsg);

                            if (shootMsg.shoottype != 1050101 && shootMsg.shoottype != 1050103)
                            {
                                // GetRange copies index i through the newest message;
                                // computeListMsgTime then rebases it and inserts the zero-type
                                // marker at index 0.
                                m_lRepCloseUpMsgList = m_lRepSceneMsgList.GetRange(i, iAllMsgNum - i);
                                computeListMsgTime(ref m_lRepCloseUpMsgList, true);
                                isFindTween = true;
                                // The trigger's actor is positioned first, so its position from
                                // the trigger message wins over any older one. replayMsg is a
                                // local copy, so passing its msg by ref does not touch the list.
                                SavePerCharActPos(ref iCharNum, ref replayMsg.msg, replayMsg.paramType);
                            }
                        }
                        else if (replayMsg.paramType == (uint)Cmd.SceneUserParam.DUNK_ANIM_CMD || replayMsg.paramType == (uint)Cmd.SceneUserParam.LAYUP_ANIM_CMD)
                        {
                            // break leaves the whole scan: no slice and no positions are produced.
                            break;
                        }
                    }
                    else if(movieType == Cmd.MovieType.MOVIE_TYPE_FOLLOW)
                    {      //玩家投篮切入时间片段入口
                        // Follow movie: the newest layup or dunk starts the slice, and a shoot met
                        // first ends the search with nothing.
                        if (replayMsg.paramType == (uint)Cmd.SceneUserParam.LAYUP_ANIM_CMD || replayMsg.paramType == (uint)Cmd.SceneUserParam.DUNK_ANIM_CMD)
                        {
                            m_lRepCloseUpMsgList = m_lRepSceneMsgList.GetRange(i, iAllMsgNum - i);
                            computeListMsgTime(ref m_lRepCloseUpMsgList, true);
                            isFindTween = true;
                            SavePerCharActPos(ref iCharNum, ref replayMsg.msg, replayMsg.paramType);
                        }
                        else if (replayMsg.paramType == (uint)Cmd.SceneUserParam.SHOOT_BALL_ANIM_CMD)
                        {
                            break;
                        }
                    }
                    else if (movieType == Cmd.MovieType.MOVIE_TYPE_OVERLOOK_FOLLOW1)
                    {   //玩家传球切入时间片段入口
                        // Overlook-follow-1 takes the newest pass, and nothing ends the search
                        // early.
                        if (replayMsg.paramType == (uint)Cmd.SceneUserParam.PASS_BALL_ANIM_CMD)
                        {
                            m_lRepCloseUpMsgList = m_lRepSceneMsgList.GetRange(i, iAllMsgNum - i);
                            computeListMsgTime(ref m_lRepCloseUpMsgList, true);
                            isFindTween = true;
                            SavePerCharActPos(ref iCharNum, ref replayMsg.msg, replayMsg.paramType);
                        }
                    }
                    else if (movieType == Cmd.MovieType.MOVIE_TYPE_OVERLOOK_FOLLOW2)
                    {   //运球切入时间片段入口
                        if (replayMsg.paramType == (uint)Cmd.SceneUserParam.DIRVEIN_ANIM_CMD)
                        {
                            byte[] msgBytes1 = CUtility.BytesToBytes(replayMsg.msg, 2, replayMsg.msg.Length - 2);
                            Cmd.DirveInAnimCmd dirveInAnimCmd = new Cmd.DirveInAnimCmd();
                            dirveInAnimCmd = CUtility.UnSerializeProtoToBytes<Cmd.DirveInAnimCmd>(msgBytes1, dirveInAnimCmd);
                            // Only a drive-in with isBeginDirve set starts the slice; other
                            // drive-in messages are passed over and the scan goes on.
                            if (dirveInAnimCmd.isBeginDirve)
                            {
                                m_lRepCloseUpMsgList = m_lRepSceneMsgList.GetRange(i, iAllMsgNum - i);
                                computeListMsgTime(ref m_lRepCloseUpMsgList, true);
                                isFindTween = true;
                                SavePerCharActPos(ref iCharNum, ref replayMsg.msg, replayMsg.paramType);
                            }
                        }
                    }
                    else if(movieType == Cmd.MovieType.MOVIE_TYPE_REPEAT)
                    {
                        // Repeat movie: the newest dunk starts the slice, but a layup or shoot met
                        // first ends the search. A dunk is therefore only replayed when no layup
                        // or shot came after it.
                        if (replayMsg.paramType == (uint)Cmd.SceneUserParam.DUNK_ANIM_CMD)
                        {
                            m_lRepCloseUpMsgList = m_lRepSceneMsgList.GetRange(i, iAllMsgNum - i);
                            computeListMsgTime(ref m_lRepCloseUpMsgList, true);
                            isFindTween = true;
                            SavePerCharActPos(ref iCharNum, ref replayMsg.msg, replayMsg.paramType);
                        }
                        else if(replayMsg.paramType == (uint)Cmd.SceneUserParam.LAYUP_ANIM_CMD || replayMsg.paramType == (uint)Cmd.SceneUserParam.SHOOT_BALL_ANIM_CMD)
                        {
                            break;
                        }
                    }
                    else if (movieType == Cmd.MovieType.MOVIE_TYPE_SIDELOOK)
                    {
                        // Side-look, like the overlook, overlook fixed-point, overlook wide and
                        // look-up fixed-point branches below, takes the newest dunk and never ends
                        // the search early.
                        if (replayMsg.paramType == (uint)Cmd.SceneUserParam.DUNK_ANIM_CMD)
                        {
                            m_lRepCloseUpMsgList = m_lRepSceneMsgList.GetRange(i, iAllMsgNum - i);
                            computeListMsgTime(ref m_lRepCloseUpMsgList, true);
                            isFindTween = true;
                            SavePerCharActPos(ref iCharNum, ref replayMsg.msg, replayMsg.paramType);
                        }
                    }
                    else if (movieType == Cmd.MovieType.MOVIE_TYPE_BUCKLEUP)
                    {
                        // Buckle-up takes the newest tip-in.
                        if (replayMsg.paramType == (uint)Cmd.SceneUserParam.TIP_IN_ANIM_CMD)
                        {

                            m_lRepCloseUpMsgList = m_lRepSceneMsgList.GetRange(i, iAllMsgNum - i);
                            computeListMsgTime(ref m_lRepCloseUpMsgList, true);
                            isFindTween = true;
                            SavePerCharActPos(ref iCharNum, ref replayMsg.msg, replayMsg.paramType);
                        }
                    }
                    else if (movieType == Cmd.MovieType.MOVIE_TYPE_LAYUP)
                    {
                        // Layup movie: the slice starts pushInfoNumber messages before the layup,
                        // so the messages just before it, such as a collision, are included.
                        if (replayMsg.paramType == (uint)Cmd.SceneUserParam.LAYUP_ANIM_CMD)
                        {
                            // Example: a layup at index 40 with pushInfoNumber 3 in 50 messages
                            // gives GetRange(37, 13), indices 37 to 49. If i is smaller than
                            // pushInfoNumber the start is negative, which List.GetRange rejects
                            // with an exception.
                            m_lRepCloseUpMsgList= m_lRepSceneMsgList.GetRange(i- CGameRoot.Instance.pushInfoNumber, iAllMsgNum - (i - CGameRoot.Instance.pushInfoNumber));
                                //这里考虑到layup的情况，需要把碰撞的信息添加进去
                            computeListMsgTime(ref m_lRepCloseUpMsgList, true);
                            isFindTween = true;
                            // The forced position is taken from the message at the new start, not
                            // from the layup itself.
                            replayMsg = m_lRepSceneMsgList[i - CGameRoot.Instance.pushInfoNumber];
                            SavePerCharActPos(ref iCharNum, ref replayMsg.msg, replayMsg.paramType);
                            // i moves back to the new start, so the scan resumes just before the
                            // copied range instead of going over messages already inside it.
                            i = i - CGameRoot.Instance.pushInfoNumber;
                        }
                    }
                    else if (movieType == Cmd.MovieType.MOVIE_TYPE_ALLYOOP)
                    {
                        // Alley-oop takes the newest alley-oop animation.
                        if (replayMsg.paramType == (uint)Cmd.SceneUserParam.ALLYOOP_ANIM_CMD)
                        {

                            m_lRepCloseUpMsgList = m_lRepSceneMsgList.GetRange(i, iAllMsgNum - i);
                            computeListMsgTime(ref m_lRepCloseUpMsgList, true);
                            isFindTween = true;
                            SavePerCharActPos(ref iCharNum, ref replayMsg.msg, replayMsg.paramType);
                        }
                    
                    }
                    else if (movieType == Cmd.MovieType.MOVIE_TYPE_OVERLOOK_FIXEDPT)
                    {
                        if( replayMsg.paramType == (uint)Cmd.SceneUserParam.DUNK_ANIM_CMD)
                        {
                            m_lRepCloseUpMsgList = m_lRepSceneMsgList.GetRange(i, iAllMsgNum - i);
                            computeListMsgTime(ref m_lRepCloseUpMsgList, true);
                            isFindTween = true;
                            SavePerCharActPos(ref iCharNum, ref replayMsg.msg, replayMsg.paramType);
                        }
                    }
                    else if(movieType == Cmd.MovieType.MOVIE_TYPE_OVERLOOK)
                    {
                        if (replayMsg.paramType == (uint)Cmd.SceneUserParam.DUNK_ANIM_CMD)
                        {
                            m_lRepCloseUpMsgList = m_lRepSceneMsgList.GetRange(i, iAllMsgNum - i);
                            computeListMsgTime(ref m_lRepCloseUpMsgList, true);
                            isFindTween = true;
                            SavePerCharActPos(ref iCharNum, ref replayMsg.msg, replayMsg.paramType);
                        }
                    }
                    else if (movieType == Cmd.MovieType.MOVIE_TYPE_OVERLOOK_WIDE)
                    {
                        if (replayMsg.paramType == (uint)Cmd.SceneUserParam.DUNK_ANIM_CMD)
                        {
                            m_lRepCloseUpMsgList = m_lRepSceneMsgList.GetRange(i, iAllMsgNum - i);
                            computeListMsgTime(ref m_lRepCloseUpMsgList, true);
                            isFindTween = true;
                            SavePerCharActPos(ref iCharNum, ref replayMsg.msg, replayMsg.paramType);
                        }
                    }
                    else if (movieType == Cmd.MovieType.MOVIE_TYPE_LOOKUP_FIXEDPT)
                    {
                        if (replayMsg.paramType == (uint)Cmd.SceneUserParam.DUNK_ANIM_CMD)
                        {
                            m_lRepCloseUpMsgList = m_lRepSceneMsgList.GetRange(i, iAllMsgNum - i);
                            computeListMsgTime(ref m_lRepCloseUpMsgList, true);
                            isFindTween = true;
                            SavePerCharActPos(ref iCharNum, ref replayMsg.msg, replayMsg.paramType);
                        }
                    } else if(movieType == Cmd.MovieType.MOVIE_TYPE_Test_0) {
                    // Test_0 to Test_3 follow the layup pattern: the slice starts pushInfoNumber
                    // messages before the newest crossover, backdown, pass or drive-in
                    // respectively, and the position comes from that start message.
                    if (replayMsg.paramType == (uint)Cmd.SceneUserParam.CROSSOVER_ANIM_CMD)
                    {
                        m_lRepCloseUpMsgList= m_lRepSceneMsgList.GetRange(i- CGameRoot.Instance.pushInfoNumber, iAllMsgNum - (i - CGameRoot.Instance.pushInfoNumber));
                            //这里考虑到crossover的情况，需要把碰撞的信息添加进去
                        computeListMsgTime(ref m_lRepCloseUpMsgList, true);
                        isFindTween = true;
                        replayMsg = m_lRepSceneMsgList[i - CGameRoot.Instance.pushInfoNumber];
                        SavePerCharActPos(ref iCharNum, ref replayMsg.msg, replayMsg.paramType);
                        i = i - CGameRoot.Instance.pushInfoNumber;

                    }
                    }
                        else if (movieType == Cmd.MovieType.MOVIE_TYPE_Test_1)
                    {
                        if (replayMsg.paramType == (uint)Cmd.SceneUserParam.BACKDOWN_ANIM_CMD)
                        {
                        m_lRepCloseUpMsgList = m_lRepSceneMsgList.GetRange(i- CGameRoot.Instance.pushInfoNumber, iAllMsgNum - (i - CGameRoot.Instance.pushInfoNumber));
                            //这里考虑到backdown的情况，需要把碰撞的信息添加进去
                            computeListMsgTime(ref m_lRepCloseUpMsgList, true);
                            isFindTween = true;
                            replayMsg = m_lRepSceneMsgList[i - CGameRoot.Instance.pushInfoNumber];
                            SavePerCharActPos(ref iCharNum, ref replayMsg.msg, replayMsg.paramType);
                            i = i - CGameRoot.Instance.pushInfoNumber;

                        }
                    }
                    else if (movieType == Cmd.MovieType.MOVIE_TYPE_Test_2)
                    {
                        if (replayMsg.paramType == (uint)Cmd.SceneUserParam.PASS_BALL_ANIM_CMD)
                        {
                        m_lRepCloseUpMsgList = m_lRepSceneMsgList.GetRange(i- CGameRoot.Instance.pushInfoNumber, iAllMsgNum - (i - CGameRoot.Instance.pushInfoNumber));
                            //这里考虑到helipass的情况，需要把碰撞的信息添加进去
                        computeListMsgTime(ref m_lRepCloseUpMsgList, true);
                            isFindTween = true;
                            replayMsg = m_lRepSceneMsgList[i - CGameRoot.Instance.pushInfoNumber];
                            SavePerCharActPos(ref iCharNum, ref replayMsg.msg, replayMsg.paramType);
                            i = i - CGameRoot.Instance.pushInfoNumber;

                        }
                    }
                    else if (movieType == Cmd.MovieType.MOVIE_TYPE_Test_3)
                    {
                        if (replayMsg.paramType == (uint)Cmd.SceneUserParam.DIRVEIN_ANIM_CMD)
                        {
                        m_lRepCloseUpMsgList = m_lRepSceneMsgList.GetRange(i- CGameRoot.Instance.pushInfoNumber, iAllMsgNum - (i - CGameRoot.Instance.pushInfoNumber));
                            //这里考虑到dribble的情况，需要把碰撞的信息添加进去
                        computeListMsgTime(ref m_lRepCloseUpMsgList, true);
                            isFindTween = true;
                            replayMsg = m_lRepSceneMsgList[i - CGameRoot.Instance.pushInfoNumber];
                            SavePerCharActPos(ref iCharNum, ref replayMsg.msg, replayMsg.paramType);
                            i = i - CGameRoot.Instance.pushInfoNumber;

                        }
                    }
                    else
                    {
                        // With an unknown movie type the search flag stays false and the scan
                        // never breaks, so this is logged for every cmdType 2 message examined.
                        Debug.LogError("如果都没找到说明接下来的慢镜头回放肯定会有问题：movieType："+ (int)movieType);
                    }
                    
                }
                else
                {
                    // Post-trigger phase: older messages are no longer slice candidates but supply
                    // ball state, interactions and positions.
                    if (replayMsg.paramType == (uint)Cmd.SceneUserParam.BALL_STATE_CHANGE_CMD)
                    {
                        
                        // Only the first ball-state message older than the trigger is inserted, at
                        // index 0 with the current head's time, the marker's 1.0. The replay
                        // therefore starts with the ball as it was before the trigger.
                        if (m_lRepCloseUpMsgList.Count > 0 && !isHasEndBall)
                        {
                            ReplaySceneMsg replayMSG = replayMsg;
                            ReplaySceneMsg firstMSG = m_lRepCloseUpMsgList[0];
                            replayMSG.msgTime = firstMSG.msgTime;
                            m_lRepCloseUpMsgList.Insert(0, replayMSG);
                            isHasEndBall = true;
                        }
                    }
                    else if (replayMsg.paramType == (uint)Cmd.SceneUserParam.LOADING_CMD ||
                        replayMsg.paramType == (uint)Cmd.SceneUserParam.MOVE_POS_INFO_USER_CMD ||
                         replayMsg.paramType == (uint)Cmd.SceneUserParam.FORCE_CHANGE_USER_POS)
                    {
                        // Loading, move and forced-position messages only contribute character
                        // positions; SavePerCharActPos does nothing with them once every character
                        // is filled.
                        SavePerCharActPos(ref iCharNum, ref replayMsg.msg, replayMsg.paramType);
                    }
                    else if (replayMsg.paramType == (uint)Cmd.SceneUserParam.DISTURB_ANIM_CMD)
                    {
                        // Disturb, check and collision messages are inserted at index 1 with that
                        // element's time, so they fire in the slice's first frame window. Index 1
                        // exists because the slice holds at least the marker and the trigger.
                        ReplaySceneMsg replayMSG = replayMsg;
                        ReplaySceneMsg firstMSG = m_lRepCloseUpMsgList[1];
                        replayMSG.msgTime = firstMSG.msgTime;
                        m_lRepCloseUpMsgList.Insert(1, replayMSG);
                        SavePerCharActPos(ref iCharNum, ref replayMsg.msg, replayMsg.paramType);
                    }
                    else if (replayMsg.paramType == (uint)Cmd.SceneUserParam.CHECK_ANIM_CMD)
                    {
                       
                        ReplaySceneMsg replayMSG = replayMsg;
                        ReplaySceneMsg firstMSG = m_lRepCloseUpMsgList[1];
                        replayMSG.msgTime = firstMSG.msgTime;
                        m_lRepCloseUpMsgList.Insert(1, replayMSG);
                        SavePerCharActPos(ref iCharNum, ref replayMsg.msg, replayMsg.paramType);
                    }
                    else if (replayMsg.paramType == (uint)Cmd.SceneUserParam.COLLISION_OCCUR_CMD)
                    {
                        ReplaySceneMsg replayMSG = replayMsg;
                        replayMSG.msgTime = m_lRepCloseUpMsgList[1].msgTime;
                        m_lRepCloseUpMsgList.Insert(1, replayMSG);
                        SavePerCharActPos(ref iCharNum, ref replayMsg.msg, replayMsg.paramType);
                    }
                    else if (isHasEndBall && iCharNum >= iAllCharNum)
                    {
                        // Stops once the preceding ball state is in and every character has a
                        // forced position; until both hold, the scan walks back to the oldest
                        // message.
                        break;
                    }
                }
            }


            if (movieType == Cmd.MovieType.MOVIE_TYPE_REPEAT)
            {
                // Snapshot of the finished slice, marker included, so copies can be appended while
                // m_lRepCloseUpMsgList grows.
                List<ReplaySceneMsg> tempListReplaySceneMsg = new List<ReplaySceneMsg>((ReplaySceneMsg[])m_lRepCloseUpMsgList.ToArray());
                // Example: a slice spanning 1.0 to 3.0 becomes three plays. The second runs from
                // 3.0 + 0.1 + 1.0 = 4.1 to 6.1, and the third starts at 7.2.
                addToListMsgTimeDouble(ref m_lRepCloseUpMsgList, tempListReplaySceneMsg);
                tempListReplaySceneMsg.Clear();
                tempListReplaySceneMsg =null;                
            }
            return m_lRepCloseUpMsgList;
        }

        /// <summary>
        /// 找到第一个有效录像index
        /// </summary>
        private int GetInsertIndex()
        {
            // Returns the index of the first message that is not a zero-type marker, or 0 when the
            // list is empty or holds only markers.
            for (int i = 0; i < m_lRepCloseUpMsgList.Count; i++)
            {
                ReplaySceneMsg replayMsg = m_lRepCloseUpMsgList[i];
                if (replayMsg.paramType == 0
                    && replayMsg.cmdType == 0)
                    continue;
                return i;
            }

            return 0;
        }
        #endregion

        /// <summary>
        /// Gives characters a forced replay position from one message and does nothing once
        /// forceCount reaches the character count. Single-actor messages supply one id, position
        /// and rotation; loading and forced-position messages fill every listed character. A
        /// character already flagged keeps its earlier value, and because callers walk backwards,
        /// the newest position wins. forceCount rises once per newly flagged character.
        /// </summary>
        private void SavePerCharActPos(ref int forceCount, ref byte[] msg, uint replayType)
        {
            int iAllCharNum = SingletonO<CharManager>.Instance.getCharacterNum();
            if (forceCount < iAllCharNum)
            {
                // Payload without the two header bytes.
                byte[] msgBytes = CUtility.BytesToBytes(msg, 2, msg.Length - 2);


                ulong charId = 0;
                Vector3 pos = Vector3.zero;
                float rot = 0;
                // For message types not listed below, charId stays 0, pos stays zero and rot stays
                // 0.
                if (replayType == (uint)Cmd.SceneUserParam.SHOOT_BALL_ANIM_CMD)
                {
                    Cmd.ShootBallAnimCmd shootMsg = CUtility.UnSerializeProtoToBytes<Cmd.ShootBallAnimCmd>(msgBytes);
                            charId = shootMsg.charid;
                    pos = MatchTinyUtil.ReceiveServerVec(shootMsg.curPos);
                    rot = shootMsg.fRotate;
                }
                else if (replayType == (uint)Cmd.SceneUserParam.DUNK_ANIM_CMD)
                {
                    Cmd.DunkAnimCmd dunkMsg = CUtility.UnSerializeProtoToBytes<Cmd.DunkAnimCmd>(msgBytes);
                            charId = dunkMsg.charid;
                    pos = MatchTinyUtil.ReceiveServerVec(dunkMsg.curPos);
                    rot = dunkMsg.fRotate;
                }
                else if (replayType == (uint)Cmd.SceneUserParam.LAYUP_ANIM_CMD)
                {
                    Cmd.LayUpAnimCmd layupMsg = CUtility.UnSerializeProtoToBytes<Cmd.LayUpAnimCmd>(msgBytes);
                            charId = layupMsg.charid;
                    pos = MatchTinyUtil.ReceiveServerVec(layupMsg.curPos);
                    rot = layupMsg.fRotate;
                }
                else if (replayType == (uint)Cmd.SceneUserParam.MOVE_POS_INFO_USER_CMD)
                {
                    Cmd.MovePosInfoUserCmd moveMsg = CUtility.UnSerializeProtoToBytes<Cmd.MovePosInfoUserCmd>(msgBytes);
                            charId = moveMsg.charid;
                    pos = MatchTinyUtil.ReceiveServerVec(moveMsg.tpos);
                    rot = moveMsg.rotate;
                }
                else if (replayType == (uint)Cmd.SceneUserParam.PASS_BALL_ANIM_CMD)
                {
                    Cmd.PassBallAnimCmd passMsg = CUtility.UnSerializeProtoToBytes<Cmd.PassBallAnimCmd>(msgBytes);
                            charId = passMsg.charid;
                    pos = MatchTinyUtil.ReceiveServerVec(passMsg.curPos);
                    rot = passMsg.fRotate;
                }
                else if (replayType == (uint)Cmd.SceneUserParam.DIRVEIN_ANIM_CMD)
                {
                    Cmd.DirveInAnimCmd dirveInMsg = CUtility.UnSerializeProtoToBytes<Cmd.DirveInAnimCmd>(msgBytes);
                            charId = dirveInMsg.charID;
                    pos = MatchTinyUtil.ReceiveServerVec(dirveInMsg.curPos);
                    rot = dirveInMsg.fRotate;
                }
                else if (replayType == (uint)Cmd.SceneUserParam.TIP_IN_ANIM_CMD)
                {
                    Cmd.TipInAnimCmd tipInMsg = CUtility.UnSerializeProtoToBytes<Cmd.TipInAnimCmd>(msgBytes);
                            charId = tipInMsg.charid;
                    pos = MatchTinyUtil.ReceiveServerVec(tipInMsg.curPos);
                    rot = tipInMsg.fRotate;
                }else if (replayType == (uint)Cmd.SceneUserParam.LOADING_CMD)
                {//强制赋值场景中所有角色的起始位置
                    // Loading lists every character with an explicit position and rotation.
                    Cmd.LoadingCmd loadingCmd = CUtility.UnSerializeProtoToBytes<Cmd.LoadingCmd>(msgBytes);
                    for(int i = 0; i < loadingCmd.user.Count; i++)
                    {
                        Cmd.MapUserData item = loadingCmd.user[i];

                        Character character = SingletonO<CharManager>.Instance.getCharacter(item.charid);
                        if (character != null && !character.isNeedReplayForced)
                        {
                            character.isNeedReplayForced = true;
                            character.forceReplayPos = MatchTinyUtil.ReceiveServerVec(item.pos);
                            character.forceReplayRotate = item.fRotate;
                            forceCount++;
                        }
                    }
                }
                else if (replayType == (uint)Cmd.SceneUserParam.FORCE_CHANGE_USER_POS)
                {
                    Cmd.ForceChangeUserPos changeUserPos = CUtility.UnSerializeProtoToBytes<Cmd.ForceChangeUserPos>(msgBytes);

                    for (int i = 0; i < changeUserPos.infos.Count; i++)
                    {
                        Cmd.PosStateInfo item = changeUserPos.infos[i];

                        Character character = SingletonO<CharManager>.Instance.getCharacter(item.charid);
                        if (character != null && !character.isNeedReplayForced)
                        {
                            character.isNeedReplayForced = true;
                            // A forced-position entry carries only a posindex, which MatchTinyUtil
                            // turns into both a position and a rotation.
                            character.forceReplayPos = MatchTinyUtil.ReceiveServerIndexPos(item.posindex);
                            character.forceReplayRotate = MatchTinyUtil.ReceiveServerIndexRotation(item.posindex);
                            forceCount++;
                        }
                    }
                }
                else if (replayType == (uint)Cmd.SceneUserParam.DISTURB_ANIM_CMD)
                {
                    Cmd.DisturbAnimCmd disturbMsg = CUtility.UnSerializeProtoToBytes<Cmd.DisturbAnimCmd>(msgBytes);
                            charId = disturbMsg.charID;
                    pos = MatchTinyUtil.ReceiveServerVec(disturbMsg.curPos);
                    rot = disturbMsg.fRotate;
                }
                else if (replayType == (uint)Cmd.SceneUserParam.CHECK_ANIM_CMD)
                {
                    Cmd.CheckAnimCmd checkMsg = CUtility.UnSerializeProtoToBytes<Cmd.CheckAnimCmd>(msgBytes);
                            charId = checkMsg.charID;
                    pos = MatchTinyUtil.ReceiveServerVec(checkMsg.tgtPos);
                    rot = checkMsg.fRotate;
                }else if (replayType == (uint)Cmd.SceneUserParam.COLLISION_OCCUR_CMD)
                {
                    Cmd.CollisionOccurCmd collisionMsg = CUtility.UnSerializeProtoToBytes<Cmd.CollisionOccurCmd>(msgBytes);
                    charId = collisionMsg.destCharID;
                    //碰撞的时候位置是不确定的
                    if (collisionMsg.curPos != null)
                    {
                        // The collision position may be absent; pos then stays Vector3.zero while
                        // rot is still taken from the message.
                        pos = MatchTinyUtil.ReceiveServerVec(collisionMsg.curPos);
                    }
                    rot = collisionMsg.rotate;
                }
                // After the loading and forced-position branches charId is still 0, so this lookup
                // also runs with id 0.
                Character actor = SingletonO<CharManager>.Instance.getCharacter(charId);
                if (actor != null && !actor.isNeedReplayForced)
                {
                    actor.isNeedReplayForced = true;
                    actor.forceReplayPos = pos;
                    actor.forceReplayRotate = rot;
                    forceCount++;
                }

            }
        }
        #endregion

        #region mvp 录像
        private void SysUpdate_Game()
        {

        }

        private void SysLeave_Game()
        {

        }
        #endregion

        #region MVP回放
        /// <summary>
        /// Message list played by the MVP replay. It starts as the trimmed recording, and after the
        /// cutting frame holds the output of one CutOutMsgAccordingToRule method.
        /// </summary>
        private List<ReplaySceneMsg> _mLRepMvpMsgList = new List<ReplaySceneMsg>();
        public List<ReplaySceneMsg> MRepMvpMsgList
        {
            get
            {
                return _mLRepMvpMsgList;
            }
        }

        private LuaFunction _getMvpCharId;
        public LuaFunction GetMvpCharId
        {
            get
            {
                if (_getMvpCharId != null)
                {
                    return _getMvpCharId;
                }
                // Fetched by name from the Lua service on first use and cached until ClearAllVar;
                // each call() asks Lua for the current MVP character id.
                _getMvpCharId = SingletonO<MyLuaSrv>.Instance.GetFunction("BridgingClass.GetMVPCharID");
                return _getMvpCharId;
            }
        }
        private Transform _MVPTransform;
        public Transform MVPTransform
        {
            get
            {
                if (_MVPTransform != null)
                {
                    return _MVPTransform;
                }
                // Resolves the MVP id through Lua, then that character's avatar transform, and
                // keeps it until ClearAllVar drops it.
                _MVPTransform = SingletonO<CharManager>.Instance.getCharacter(Convert.ToUInt64(GetMvpCharId.call())).mAvatarObj.transform;
                return _MVPTransform;
            }
        }
        private LuaFunction _openMatchOverPanel;
        public LuaFunction OpenMatchOverPanel
        {
            get
            {
                if (_openMatchOverPanel != null)
                {
                    return _openMatchOverPanel;
                }
                // Same lazy lookup for the Lua function called from the MvpReplayFinish state.
                _openMatchOverPanel = SingletonO<MyLuaSrv>.Instance.GetFunction("BridgingClass.OpenMatchOverPanel");
                return _openMatchOverPanel;
            }
        }

        private MvpReplayState _mMvpReplayState = MvpReplayState.Init;

        /// <summary>
        /// Param type of the message most recently dispatched by the MVP replay, written just
        /// before each HandleCommond.
        /// </summary>
        public Cmd.SceneUserParam CurSceneUserParam = Cmd.SceneUserParam.SWITCH_SCENE_STATE;
        /// <summary>
        /// Constant false.
        /// </summary>
        public bool DebugMode
        {
            get
            {
                return false;
            }
        }

        #region 获取进球行为的前后index
        /// <summary>
        /// Cached [front, back] index pairs into _mLRepMvpMsgList, one per MVP behaviour in message
        /// order. It is filled once and reused by all four PrepareRole methods until ClearAllVar.
        /// </summary>
        private readonly List<int[]> _mScoringBehaivorList = new List<int[]>();
        private List<int[]> GetAllScoringBehaviorIndexes(List<ReplaySceneMsg> mReplaySceneMsg)
        {
            // The cache is built only when empty, so a list passed on a later call is ignored. The
            // loop walks the argument while IsMeetScoringBehavior looks back through
            // _mLRepMvpMsgList; in the calls shown both are the same list.
            if (_mScoringBehaivorList.Count == 0)
            {
                for (int i = 0; i < mReplaySceneMsg.Count; i++)
                {
                    ReplaySceneMsg replayMSG = mReplaySceneMsg[i];
                    int[] mFrontAndBackIndexes = new int[0];
                    // catchBallToggle is false here, so plain catch-ball messages do not become
                    // behaviours through this path.
                    if (IsMeetScoringBehavior(i, replayMSG, false, _mLRepMvpMsgList, ref mFrontAndBackIndexes))
                    {
                        _mScoringBehaivorList.Add(mFrontAndBackIndexes);
                    }
                }
            }
            return _mScoringBehaivorList;
        }

        /// <summary>
        /// 判断消息是否为MVP角色的得分类行为，并给出行为的前后index
        /// </summary>
        private bool IsMeetScoringBehavior(int currentMsgIndex, ReplaySceneMsg mReplaySceneMsg, bool catchBallToggle, List<ReplaySceneMsg> allReplaySceneMsgList, ref int[] mfrontAndBackIndexes)
        {
            // Decides whether one message is an MVP behaviour and reports its index range. Team
            // scores look back for the preceding shot or pass; dive catches, rebounds, blocks and
            // steals are single-message ranges.
            Cmd.SceneUserParam sceneUserParam = (Cmd.SceneUserParam)(int)mReplaySceneMsg.paramType;
            // Lua is asked for the MVP id on every call, once per message scanned.
            ulong mvpCharId = Convert.ToUInt64(GetMvpCharId.call());
            if (sceneUserParam == Cmd.SceneUserParam.TEAM_SCORE_INFO_CMD)
            {
                byte[] msgBytes = CUtility.BytesToBytes(mReplaySceneMsg.msg, 2, mReplaySceneMsg.msg.Length - 2);
                Cmd.TeamScoreInfoCmd scoreMsg = CUtility.UnSerializeProtoToBytes<Cmd.TeamScoreInfoCmd>(msgBytes);
                if (scoreMsg.scorer == mvpCharId)
                {
                    // Walks back to the nearest dunk, layup, tip-in or shoot. The loop stops
                    // before index 0, so a shot at index 0 is not considered. Example: a shot at
                    // 40 and a score at 45 give {40, 45}.
                    for (int i = currentMsgIndex - 1; i > 0; i--)
                    {
                        ReplaySceneMsg preMsg = allReplaySceneMsgList[i];
                        if (CheckIsScoringBehaviorPreCmd((Cmd.SceneUserParam)(int)preMsg.paramType))
                        {
                            mfrontAndBackIndexes = new int[] { i, currentMsgIndex };
                            return true;
                        }
                    }
                }
                // Also reached when the MVP scored but no shot was found before it. If the MVP is
                // the assister, the nearest earlier pass is used, and with no pass found the
                // result is false.
                if (scoreMsg.assist == mvpCharId)
                {
                    for (int i = currentMsgIndex - 1; i > 0; i--)
                    {
                        ReplaySceneMsg preMsg = allReplaySceneMsgList[i];
                        if (CheckIsAssistPreCmd((Cmd.SceneUserParam)(int)preMsg.paramType))
                        {
                            mfrontAndBackIndexes = new int[] { i, currentMsgIndex };
                            return true;
                        }
                    }
                    return false;
                }
            }
            // Catch-ball messages only count when catchBallToggle is true.
            if (catchBallToggle && sceneUserParam == Cmd.SceneUserParam.CATCH_BALL_INFO_CMD)
            {
                byte[] msgBytes = CUtility.BytesToBytes(mReplaySceneMsg.msg, 2, mReplaySceneMsg.msg.Length - 2);
                Cmd.CatchBallInfoCmd catchMsg = CUtility.UnSerializeProtoToBytes<Cmd.CatchBallInfoCmd>(msgBytes);
                if (catchMsg.charid == mvpCharId)
                {
                    mfrontAndBackIndexes = new int[] { currentMsgIndex, currentMsgIndex };
                    return true;
                }
            }
            if (sceneUserParam == Cmd.SceneUserParam.DIVE_CATCH_ANIM_CMD)
            {
                byte[] msgBytes = CUtility.BytesToBytes(mReplaySceneMsg.msg, 2, mReplaySceneMsg.msg.Length - 2);
                Cmd.DiveCatchAnimCmd diveCatchMsg = CUtility.UnSerializeProtoToBytes<Cmd.DiveCatchAnimCmd>(msgBytes);
                // Dive catches need sucess set; rebounds below need success, and blocks need
                // IsUseBallLoc.
                if (diveCatchMsg.charID == mvpCharId && diveCatchMsg.sucess)
                {
                    mfrontAndBackIndexes = new int[] { currentMsgIndex, currentMsgIndex };
                    return true;
                }
            }
            if (sceneUserParam == Cmd.SceneUserParam.REBOUND_ANIM_CMD)
            {
                byte[] msgBytes = CUtility.BytesToBytes(mReplaySceneMsg.msg, 2, mReplaySceneMsg.msg.Length - 2);
                Cmd.ReboundAnimCmd reboundMsg = CUtility.UnSerializeProtoToBytes<Cmd.ReboundAnimCmd>(msgBytes);
                if (reboundMsg.charid == mvpCharId && reboundMsg.success)
                {
                    mfrontAndBackIndexes = new int[] { currentMsgIndex, currentMsgIndex };
                    return true;
                }
            }
            if (sceneUserParam == Cmd.SceneUserParam.BLOCK_ANIM_CMD)
            {
                byte[] msgBytes = CUtility.BytesToBytes(mReplaySceneMsg.msg, 2, mReplaySceneMsg.msg.Length - 2);
                Cmd.BlockAnimCmd blockMsg = CUtility.UnSerializeProtoToBytes<Cmd.BlockAnimCmd>(msgBytes);
                if (blockMsg.charid == mvpCharId && blockMsg.IsUseBallLoc)
                {
                    mfrontAndBackIndexes = new int[] { currentMsgIndex, currentMsgIndex };
                    return true;
                }
            }
            if (sceneUserParam == Cmd.SceneUserParam.STEAL_IN_ACTION_CMD)
            {
                byte[] msgBytes = CUtility.BytesToBytes(mReplaySceneMsg.msg, 2, mReplaySceneMsg.msg.Length - 2);
                Cmd.StealInAnimCmd stealMsg = CUtility.UnSerializeProtoToBytes<Cmd.StealInAnimCmd>(msgBytes);
                if (stealMsg.charid == mvpCharId)
                {
                    mfrontAndBackIndexes = new int[] { currentMsgIndex, currentMsgIndex };
                    return true;
                }
            }
            // Any other message type, or a message about a different character, is not a
            // behaviour.
            return false;
        }

        /// <summary>
        /// Shot-type animations that can precede a score: dunk, layup, tip-in and shoot.
        /// </summary>
        public bool CheckIsScoringBehaviorPreCmd(Cmd.SceneUserParam mSceneUserParam)
        {
            switch (mSceneUserParam)
            {
                case Cmd.SceneUserParam.DUNK_ANIM_CMD:
                case Cmd.SceneUserParam.LAYUP_ANIM_CMD:
                case Cmd.SceneUserParam.TIP_IN_ANIM_CMD:
                case Cmd.SceneUserParam.SHOOT_BALL_ANIM_CMD:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Only a pass can precede an assist.
        /// </summary>
        public bool CheckIsAssistPreCmd(Cmd.SceneUserParam mSceneUserParam)
        {
            return mSceneUserParam == Cmd.SceneUserParam.PASS_BALL_ANIM_CMD;
        }
        #endregion
        private void ClearAllVar()
        {
            // Resets all MVP state: the segment lists and behaviour cache are emptied and the
            // state returns to Init. The cached Lua function and transform are dropped, so the
            // next MVP is looked up again.
            if (_mLRepMvpMsgList != null)
            {
                _mLRepMvpMsgList.Clear();
                _scoringSegment.Clear();
                _assistSegment.Clear();
                _reboundSegment.Clear();
                _blockSegment.Clear();
                _stealOutActionSegment.Clear();
                _catchBallInfoSegment.Clear();
                _ruleTwoReplaySegment.Clear();
                _ruleThreeReplaySegment.Clear();
                _ruleFourReplaySegment.Clear();
                _mScoringBehaivorList.Clear();
                _mMvpReplayState = MvpReplayState.Init;
                _getMvpCharId = null;
                _MVPTransform = null;
            }
        }

        /// <summary>
        /// 切出一段用来回放的消息信息
        /// </summary>
        public void CutOutSegmentWithoutLoadDetailed()
        {
            // Prepares the base list for the MVP cut: points _mLRepMvpMsgList at the recording and
            // drops everything before the first BALL_STATE_CHANGE_CMD. It then prepends a copy of
            // the recording's first message one second before the message after that ball state,
            // and rebases so the head sits at 1.0. At least two messages must remain after
            // trimming.
            if(mRepSceneMsgList == null)
            {
                return;
            }
            if (_mLRepMvpMsgList == null)
            {
                return;
            }

            // When a ball-state message is found, GetRange gives a separate list. When none is
            // found, _mLRepMvpMsgList stays the same list object as m_lRepSceneMsgList, and the
            // insert and rebase below act on the recording itself.
            _mLRepMvpMsgList = mRepSceneMsgList;

            for (int i = 0; i < _mLRepMvpMsgList.Count; i++)
            {
                ReplaySceneMsg replayMSG = _mLRepMvpMsgList[i];
                if (replayMSG.paramType == (uint)Cmd.SceneUserParam.BALL_STATE_CHANGE_CMD)
                {
                    _mLRepMvpMsgList = _mLRepMvpMsgList.GetRange(i, _mLRepMvpMsgList.Count - i);
                    break;
                }
            }

            // Copy of the recording's first message; when a LOADING_CMD has been recorded, index 0
            // is that command with the full character layout.
            ReplaySceneMsg replayMSGFirst = mRepSceneMsgList[0];
            // Example: a ball state at 12.0 followed by a message at 12.3 gives a head at 11.3.
            // After rebasing, the head is at 1.0, the ball state at 1.7 and the next message at
            // 2.0.
            replayMSGFirst.msgTime = _mLRepMvpMsgList[1].msgTime - 1f;
            _mLRepMvpMsgList.Insert(0, replayMSGFirst);

            computeListMsgTime(ref _mLRepMvpMsgList, false);
        }
        /// <summary>
        /// MVP state machine, one step per frame while isMVPReplaying is true.
        /// </summary>
        private void SysUpdate_MVP()
        {
            switch (_mMvpReplayState)
            {
                // The first frame only points the camera's main character at the MVP avatar and
                // resets the clock; the cut happens on the next frame.
                case MvpReplayState.Init:
                    _mMvpReplayState = MvpReplayState.CutOutSegmentWithoutLoadDetailed;
                    m_fCurReplayTime = 0f;
                    CameraSys.Instance.mMainCharacter = MVPTransform.gameObject;
                    break;

                // Cuts the base list, builds the four rule segment sets from it, and starts with
                // rule four, which needs only one segment.
                case MvpReplayState.CutOutSegmentWithoutLoadDetailed:
                    CutOutSegmentWithoutLoadDetailed();

                    PrepareRoleOneSegments(_mLRepMvpMsgList);
                    PrepareRoleTwoSegments(_mLRepMvpMsgList);
                    PrepareRoleThreeSegments(_mLRepMvpMsgList);
                    PrepareRoleFourSegments(_mLRepMvpMsgList);

                    // _mLRepMvpMsgList is replaced only after the four Prepare calls have used the
                    // base list, because the behaviour index cache points into that list.
                    _mLRepMvpMsgList = CutOutMsgAccordingToRuleFour();
                    _mMvpReplayState = MvpReplayState.CutOutSegmentAccordingToRuleFour;
                    break;

                // All four rule states share the same playback; SwitchMVPState moves on to the
                // next rule when the current list is empty.
                case MvpReplayState.CutOutSegmentAccordingToRuleOne:
                    MVPReplaying();
                    break;
                case MvpReplayState.CutOutSegmentAccordingToRuleTwo:
                    MVPReplaying();
                    break;
                case MvpReplayState.CutOutSegmentAccordingToRuleThree:
                    MVPReplaying();
                    break;
                case MvpReplayState.CutOutSegmentAccordingToRuleFour:
                    MVPReplaying();
                    break;


                case MvpReplayState.MvpReplayDebugMode:
                    m_fCurReplayTime += Time.deltaTime;

                    for (int i = 0; i < _mLRepMvpMsgList.Count; i++)
                    {
                        ReplaySceneMsg replayMsg = _mLRepMvpMsgList[i];
                        if (replayMsg.msgTime >= m_fPerReplayTime && replayMsg.msgTime < m_fCurReplayTime)
                        {
                            // The first message is dispatched without the null check applied to
                            // the rest.
                            if (i == 0)
                            {
                                CurSceneUserParam = (Cmd.SceneUserParam)(int)replayMsg.paramType;
                                CEventMgr.Instance.HandleCommond(replayMsg.msg);
                            }
                            else
                            {
                                if (replayMsg.msg == null)
                                {
                                    continue;
                                }
                                CurSceneUserParam = (Cmd.SceneUserParam)(int)replayMsg.paramType;
                                CEventMgr.Instance.HandleCommond(replayMsg.msg);

                                if (i == _mLRepMvpMsgList.Count - 1)
                                {
                                    break;
                                }
                            }
                        }
                    }

                    m_fPerReplayTime = m_fCurReplayTime;
                    break;

                // Clearing the MVP flag makes SysUpdate stop calling this method, so the Lua
                // match-over call is made from this state once per flag raise.
                case MvpReplayState.MvpReplayFinish:
                    Instance.isMVPReplaying = false;
                    OpenMatchOverPanel.call();
                    break;
            }
        }

        /// <summary>
        /// Plays _mLRepMvpMsgList for one frame. An empty list moves to the next rule through
        /// SwitchMVPState and plays nothing this frame. Dispatching the last message zeroes the
        /// clocks and sets MvpReplayFinish, so once a rule yields a non-empty list no later rule is
        /// tried.
        /// </summary>
        private void MVPReplaying()
        {
            m_fCurReplayTime += Time.deltaTime;

            if (_mLRepMvpMsgList.Count == 0)
            {
                SwitchMVPState();
                return;
            }
            for (int i = 0; i < _mLRepMvpMsgList.Count; i++)
            {
                ReplaySceneMsg replayMsg = _mLRepMvpMsgList[i];
                if (replayMsg.msgTime >= m_fPerReplayTime && replayMsg.msgTime < m_fCurReplayTime)
                {
                    // Fade markers carry no bytes; they trigger a 0.2 s fade in, hold and fade out
                    // in place of a dispatch.
                    if (replayMsg.useCameraFade)
                    {
                        CameraSys.Instance.ResetFadeCamera(0.2f, 0.2f, 0.2f);
                    }
                    else if (i == 0)
                    {
                        // The first message is dispatched without the null check used for the
                        // others.
                        CurSceneUserParam = (Cmd.SceneUserParam)(int)replayMsg.paramType;
                        CEventMgr.Instance.HandleCommond(replayMsg.msg);
                    }
                    else
                    {
                        if (replayMsg.msg == null)
                        {
                            continue;
                        }
                        CurSceneUserParam = (Cmd.SceneUserParam)(int)replayMsg.paramType;
                        CEventMgr.Instance.HandleCommond(replayMsg.msg);

                        // Reaching the last index ends playback; a last message whose msg is null
                        // is skipped by continue and does not end it.
                        if (i == _mLRepMvpMsgList.Count - 1)
                        {
                            m_fPerReplayTime = 0f;
                            m_fCurReplayTime = 0f;
                            _mMvpReplayState = MvpReplayState.MvpReplayFinish;
                            return;
                        }
                    }
                }
            }
            m_fPerReplayTime = m_fCurReplayTime;
        }
        private void SysLeave_MVP()
        {
            // Leaving the system resets all MVP state.
            ClearAllVar();
        }

        #region 切段的规则

        /// <summary>
        /// Rule-one segment lists, one per behaviour kind: scoring, assist, rebound, block, steal,
        /// and catch (which includes dive catch). Each holds cut segments in message order.
        /// </summary>
        private readonly List<List<ReplaySceneMsg>> _scoringSegment = new List<List<ReplaySceneMsg>>();//进球，助攻，篮板，盖帽，抢断，球权转移的信息片段
        private readonly List<List<ReplaySceneMsg>> _assistSegment = new List<List<ReplaySceneMsg>>();
        private readonly List<List<ReplaySceneMsg>> _reboundSegment = new List<List<ReplaySceneMsg>>();
        private readonly List<List<ReplaySceneMsg>> _blockSegment = new List<List<ReplaySceneMsg>>();
        private readonly List<List<ReplaySceneMsg>> _stealOutActionSegment = new List<List<ReplaySceneMsg>>();
        private readonly List<List<ReplaySceneMsg>> _catchBallInfoSegment = new List<List<ReplaySceneMsg>>();
        /// <summary>
        /// Every segment finished by ConfirmCharactersPosBeforeIndex is also added here;
        /// ClearAllVar does not empty this list.
        /// </summary>
        public List<List<ReplaySceneMsg>> SegmentsForDebug = new List<List<ReplaySceneMsg>>();

        /// <summary>
        /// Rule one picks the behaviour kind with the most segments and joins its newest three, or
        /// all of them when it has fewer.
        /// </summary>
        private List<ReplaySceneMsg> CutOutMsgAccordingToRuleOne()
        {
            List<ReplaySceneMsg> mReplaySceneMsgForPlay = new List<ReplaySceneMsg>();
            // Reordered in a local array only; the fields keep their own contents.
            var mSegmentsList = new[] { _scoringSegment, _assistSegment, _reboundSegment, _blockSegment, _stealOutActionSegment, _catchBallInfoSegment };

            // Descending sort by segment count. When several lists tie for most, the one earliest
            // in this array order wins, so scoring beats assist at equal counts.
            for (int i = 0; i < mSegmentsList.Length; i++)
            {
                for (int j = i; j < mSegmentsList.Length; j++)
                {
                    if (mSegmentsList[i].Count < mSegmentsList[j].Count)
                    {
                        var temp = mSegmentsList[i];
                        mSegmentsList[i] = mSegmentsList[j];
                        mSegmentsList[j] = temp;
                    }
                }
            }
            // Segments are in message order, so the last three are the latest behaviours, joined
            // oldest first. addToListMsgTime rebases each segment's times in place.
            if (mSegmentsList[0].Count >= 3)
            {
                var mainSegment = mSegmentsList[0];
                addToListMsgTime(ref mReplaySceneMsgForPlay, mainSegment[mainSegment.Count - 3]);
                addToListMsgTime(ref mReplaySceneMsgForPlay, mainSegment[mainSegment.Count - 2]);
                addToListMsgTime(ref mReplaySceneMsgForPlay, mainSegment[mainSegment.Count - 1]);
            }
            else
            {
                // Fewer than three segments: all of them are joined, and with none the result is
                // empty and SwitchMVPState finishes next frame.
                var mainSegment = mSegmentsList[0];
                for (int i = 0; i < mainSegment.Count; i++)
                {
                    addToListMsgTime(ref mReplaySceneMsgForPlay, mainSegment[i]);
                }
            }
            return mReplaySceneMsgForPlay;
        }
        private readonly List<List<ReplaySceneMsg>> _ruleTwoReplaySegment = new List<List<ReplaySceneMsg>>();
        /// <summary>
        /// Rule two joins the newest three segments that contain a fancy skill, or returns an empty
        /// list when fewer than three exist.
        /// </summary>
        private List<ReplaySceneMsg> CutOutMsgAccordingToRuleTwo()
        {
            List<ReplaySceneMsg> mReplaySceneMsgForPlay = new List<ReplaySceneMsg>();
            // Example: five rule-two segments give indices 2, 3 and 4.
            int totalNumberOfCollectedSegments = 3;
            if (_ruleTwoReplaySegment.Count >= totalNumberOfCollectedSegments)
            {
                addToListMsgTime(ref mReplaySceneMsgForPlay, _ruleTwoReplaySegment[_ruleTwoReplaySegment.Count - 3]);
                addToListMsgTime(ref mReplaySceneMsgForPlay, _ruleTwoReplaySegment[_ruleTwoReplaySegment.Count - 2]);
                addToListMsgTime(ref mReplaySceneMsgForPlay, _ruleTwoReplaySegment[_ruleTwoReplaySegment.Count - 1]);
            }
            return mReplaySceneMsgForPlay;
        }
        private readonly List<List<ReplaySceneMsg>> _ruleThreeReplaySegment = new List<List<ReplaySceneMsg>>();
        /// <summary>
        /// Rule three joins the newest two segments, or returns empty with fewer than two.
        /// </summary>
        private List<ReplaySceneMsg> CutOutMsgAccordingToRuleThree()
        {
            List<ReplaySceneMsg> mReplaySceneMsgForPlay = new List<ReplaySceneMsg>();
            int totalNumberOfCollectedSegments = 2;
            if (_ruleThreeReplaySegment.Count >= totalNumberOfCollectedSegments)
            {
                addToListMsgTime(ref mReplaySceneMsgForPlay, _ruleThreeReplaySegment[_ruleThreeReplaySegment.Count - 2]);
                addToListMsgTime(ref mReplaySceneMsgForPlay, _ruleThreeReplaySegment[_ruleThreeReplaySegment.Count - 1]);
            }
            return mReplaySceneMsgForPlay;
        }
        private readonly List<List<ReplaySceneMsg>> _ruleFourReplaySegment = new List<List<ReplaySceneMsg>>();
        /// <summary>
        /// Rule four returns the newest single segment, or empty when there is none.
        /// </summary>
        private List<ReplaySceneMsg> CutOutMsgAccordingToRuleFour()
        {
            List<ReplaySceneMsg> mReplaySceneMsgForPlay = new List<ReplaySceneMsg>();
            int totalNumberOfCollectedSegments = 1;
            if (_ruleFourReplaySegment.Count >= totalNumberOfCollectedSegments)
            {
                addToListMsgTime(ref mReplaySceneMsgForPlay, _ruleFourReplaySegment[_ruleFourReplaySegment.Count - 1]);
            }
            return mReplaySceneMsgForPlay;
        }

        /// <summary>
        /// 切出一段录像，并在段首强制设置角色位置
        /// </summary>
        private List<ReplaySceneMsg> CutOutConfirmedSegment(int beginIndex, int endIndex, List<ReplaySceneMsg> mReplaySceneMsgForCutOut)
        {
            // endIndex is exclusive: a begin of 30 and an end of 45 copy indices 30 through 44.
            List<ReplaySceneMsg> segment = mReplaySceneMsgForCutOut.GetRange(beginIndex, endIndex - beginIndex);
            // Prepends the forced-position message, the preceding ball state and a fade marker so
            // the segment starts from a consistent layout.
            ConfirmCharactersPosBeforeIndex(beginIndex, ref segment, mReplaySceneMsgForCutOut);
            return segment;
        }

        /// <summary>
        /// Rule one cuts from 1.5 s before each behaviour's front index to 0.5 s after its back
        /// index, and files the segment by the type of the back message.
        /// </summary>
        public void PrepareRoleOneSegments(List<ReplaySceneMsg> mReplaySceneMsgForCutOut)
        {
            List<int[]> scoringBehaviorList = GetAllScoringBehaviorIndexes(mReplaySceneMsgForCutOut);
            for (int i = 0; i < scoringBehaviorList.Count; i++)
            {
                int[] frontAndBackIndexes = scoringBehaviorList[i];
                int beginIndex = GetIndexBeforeSpecifyIndexInSeconds(1.5f, frontAndBackIndexes[0], mReplaySceneMsgForCutOut);
                // Example: a front at 8.0 s and a back at 10.0 s give a cut from the newest
                // message before 6.5 s up to the first message after 10.5 s.
                int endIndex = GetIndexAfterSpecifyIndexInSeconds(0.5f, frontAndBackIndexes[1], mReplaySceneMsgForCutOut);
                ReplaySceneMsg behaviorMsg = mReplaySceneMsgForCutOut[frontAndBackIndexes[1]];
                // Lua is asked for the MVP id once per behaviour.
                ulong mvpCharId = Convert.ToUInt64(GetMvpCharId.call());
                if (behaviorMsg.paramType == (uint)Cmd.SceneUserParam.TEAM_SCORE_INFO_CMD)
                {
                    byte[] msgBytes = CUtility.BytesToBytes(behaviorMsg.msg, 2, behaviorMsg.msg.Length - 2);
                    Cmd.TeamScoreInfoCmd scoreMsg = CUtility.UnSerializeProtoToBytes<Cmd.TeamScoreInfoCmd>(msgBytes);
                    if (scoreMsg.scorer == mvpCharId)
                    {
                        _scoringSegment.Add(CutOutConfirmedSegment(beginIndex, endIndex, mReplaySceneMsgForCutOut));
                    }
                    // A score where the MVP is both scorer and assister is filed in both lists,
                    // each with its own cut.
                    if (scoreMsg.assist == mvpCharId)
                    {
                        _assistSegment.Add(CutOutConfirmedSegment(beginIndex, endIndex, mReplaySceneMsgForCutOut));
                    }
                }
                if (behaviorMsg.paramType == (uint)Cmd.SceneUserParam.REBOUND_ANIM_CMD)
                {
                    _reboundSegment.Add(CutOutConfirmedSegment(beginIndex, endIndex, mReplaySceneMsgForCutOut));
                }
                if (behaviorMsg.paramType == (uint)Cmd.SceneUserParam.BLOCK_ANIM_CMD)
                {
                    _blockSegment.Add(CutOutConfirmedSegment(beginIndex, endIndex, mReplaySceneMsgForCutOut));
                }
                if (behaviorMsg.paramType == (uint)Cmd.SceneUserParam.STEAL_IN_ACTION_CMD)
                {
                    _stealOutActionSegment.Add(CutOutConfirmedSegment(beginIndex, endIndex, mReplaySceneMsgForCutOut));
                }
                // Catch-ball and dive-catch behaviours share one list.
                if (behaviorMsg.paramType == (uint)Cmd.SceneUserParam.CATCH_BALL_INFO_CMD || behaviorMsg.paramType == (uint)Cmd.SceneUserParam.DIVE_CATCH_ANIM_CMD)
                {
                    _catchBallInfoSegment.Add(CutOutConfirmedSegment(beginIndex, endIndex, mReplaySceneMsgForCutOut));
                }
            }
        }

        /// <summary>
        /// Rule two keeps behaviours with at least one fancy or extra skill within 3 s before the
        /// front index. The cut runs from 1 s before the earliest such skill to 0.5 s after the
        /// back index.
        /// </summary>
        public void PrepareRoleTwoSegments(List<ReplaySceneMsg> mReplaySceneMsgForCutOut)
        {
            List<int[]> scoringBehaviorList = GetAllScoringBehaviorIndexes(mReplaySceneMsgForCutOut);
            for (int i = 0; i < scoringBehaviorList.Count; i++)
            {
                int[] frontAndBackIndexes = scoringBehaviorList[i];
                // The search includes the front message itself, so a qualifying shot at the front
                // counts.
                List<int> skillIndexes = GetAllSkillIndexesBeforeScoringBehaviorInSeconds(3f, frontAndBackIndexes[0], ref mReplaySceneMsgForCutOut);
                if (skillIndexes.Count >= 1)
                {
                    // Skill indexes are gathered going backwards, so the last element is the
                    // earliest skill.
                    int beginIndex = GetIndexBeforeSpecifyIndexInSeconds(1f, skillIndexes[skillIndexes.Count - 1], mReplaySceneMsgForCutOut);
                    int endIndex = GetIndexAfterSpecifyIndexInSeconds(0.5f, frontAndBackIndexes[1], mReplaySceneMsgForCutOut);
                    _ruleTwoReplaySegment.Add(CutOutConfirmedSegment(beginIndex, endIndex, mReplaySceneMsgForCutOut));
                }
            }
        }

        /// <summary>
        /// Rule three looks for a chain. After finding the earliest skill within 3 s of the
        /// behaviour, it searches another 3 s before that skill. The cut runs from 1 s before the
        /// earliest result to 1 s after the back index.
        /// </summary>
        public void PrepareRoleThreeSegments(List<ReplaySceneMsg> mReplaySceneMsgForCutOut)
        {
            List<int[]> scoringBehaviorList = GetAllScoringBehaviorIndexes(mReplaySceneMsgForCutOut);
            for (int i = 0; i < scoringBehaviorList.Count; i++)
            {
                int[] frontAndBackIndexes = scoringBehaviorList[i];
                List<int> skillIndexes = GetAllSkillIndexesBeforeScoringBehaviorInSeconds(3f, frontAndBackIndexes[0], ref mReplaySceneMsgForCutOut);
                if (skillIndexes.Count >= 1)
                {
                    // The search starts at the earliest skill, which matches itself, so this list
                    // holds at least that skill whenever the outer list is non-empty; its last
                    // element reaches up to 3 s further back.
                    List<int> preSkillIndexes = GetAllSkillIndexesBeforeScoringBehaviorInSeconds(3f, skillIndexes[skillIndexes.Count - 1], ref mReplaySceneMsgForCutOut);
                    if (preSkillIndexes.Count >= 1)
                    {
                        int beginIndex = GetIndexBeforeSpecifyIndexInSeconds(1f, preSkillIndexes[preSkillIndexes.Count - 1], mReplaySceneMsgForCutOut);
                        int endIndex = GetIndexAfterSpecifyIndexInSeconds(1f, frontAndBackIndexes[1], mReplaySceneMsgForCutOut);
                        _ruleThreeReplaySegment.Add(CutOutConfirmedSegment(beginIndex, endIndex, mReplaySceneMsgForCutOut));
                    }
                }
            }
        }

        /// <summary>
        /// Rule four needs at least three skills within 9 s before the front index, then cuts like
        /// rule two, from 1 s before the earliest skill to 0.5 s after the back.
        /// </summary>
        public void PrepareRoleFourSegments(List<ReplaySceneMsg> mReplaySceneMsgForCutOut)
        {
            List<int[]> scoringBehaviorList = GetAllScoringBehaviorIndexes(mReplaySceneMsgForCutOut);
            for (int i = 0; i < scoringBehaviorList.Count; i++)
            {
                int[] frontAndBackIndexes = scoringBehaviorList[i];
                List<int> skillIndexes = GetAllSkillIndexesBeforeScoringBehaviorInSeconds(9f, frontAndBackIndexes[0], ref mReplaySceneMsgForCutOut);
                if (skillIndexes.Count >= 3)
                {
                    int beginIndex = GetIndexBeforeSpecifyIndexInSeconds(1f, skillIndexes[skillIndexes.Count - 1], mReplaySceneMsgForCutOut);
                    int endIndex = GetIndexAfterSpecifyIndexInSeconds(0.5f, frontAndBackIndexes[1], mReplaySceneMsgForCutOut);
                    _ruleFourReplaySegment.Add(CutOutConfirmedSegment(beginIndex, endIndex, mReplaySceneMsgForCutOut));
                }
            }
        }

        /// <summary>
        /// 根据happen time 的mSeconds秒前  判断技能列表
        /// </summary>
        /// <param name="mSeconds"></param>
        /// <param name="scoringBehaviorIndex"></param>
        /// <param name="mReplaySceneMsg"></param>
        /// <returns></returns>
        private List<int> GetAllSkillIndexesBeforeScoringBehaviorInSeconds(float mSeconds, int scoringBehaviorIndex, ref List<ReplaySceneMsg> mReplaySceneMsg)
        {
            // Collects the indexes of skill messages from scoringBehaviorIndex backwards while the
            // time gap stays within mSeconds, newest first. The scan stops at the first message
            // outside the window, which relies on msgTime not decreasing along the list. Example:
            // with the front at 20.0 and a 3 s window, messages at 19.5 and 17.2 are tested and
            // one at 16.9 ends the scan.
            List<int> matchedIndexes = new List<int>();
            ReplaySceneMsg scoringBehaviorReplaySceneMsg = mReplaySceneMsg[scoringBehaviorIndex];
            for (int i = scoringBehaviorIndex; i >= 0; i--)
            {
                ReplaySceneMsg replayMSG = mReplaySceneMsg[i];
                var diffVal = scoringBehaviorReplaySceneMsg.msgTime - replayMSG.msgTime;
                if (diffVal <= mSeconds)
                {
                    if (IsMeetTheFancySkillsAndTheExtraSkills(replayMSG))
                    {
                        matchedIndexes.Add(i);
                    }
                }
                else
                {
                    break;
                }
            }
            return matchedIndexes;
        }

        /// <summary>
        /// True for skill types in either the extra or the advanced set.
        /// </summary>
        public bool IsSkillMeetSyriDexRequire(Cmd.CharSkillTypeEnum mCharSkillTypeEnum)
        {
            return CheckIsExtraSkill(mCharSkillTypeEnum) || CheckIsAdvancedSkill(mCharSkillTypeEnum);
        }

        /// <summary>
        /// Drive-in skill types counted as extra skills.
        /// </summary>
        public bool CheckIsExtraSkill(Cmd.CharSkillTypeEnum mCharSkillTypeEnum)
        {
            switch (mCharSkillTypeEnum)
            {
                case Cmd.CharSkillTypeEnum.DirveInPowerDirbbleRight:
                case Cmd.CharSkillTypeEnum.DirveInPowerDirbbleLeft:
                case Cmd.CharSkillTypeEnum.DirveInLeftVictory:
                case Cmd.CharSkillTypeEnum.DirveInRightVictory:
                case Cmd.CharSkillTypeEnum.DirveInURTurnNearLeft:
                case Cmd.CharSkillTypeEnum.DirveInURTurnFarLeft:
                case Cmd.CharSkillTypeEnum.DirveInURTurnNearRight:
                case Cmd.CharSkillTypeEnum.DirveInURTurnFarRight:
                case Cmd.CharSkillTypeEnum.DirveInBackVictory:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Rebound, drive-in swap, dunk, shoot and catch skill types counted as advanced skills.
        /// </summary>
        public bool CheckIsAdvancedSkill(Cmd.CharSkillTypeEnum mCharSkillTypeEnum)
        {
            switch (mCharSkillTypeEnum)
            {
                case Cmd.CharSkillTypeEnum.ReboundPowerFront:
                case Cmd.CharSkillTypeEnum.ReboundPowerBack:
                case Cmd.CharSkillTypeEnum.ReboundPowerLeft:
                case Cmd.CharSkillTypeEnum.ReboundPowerRight:
                case Cmd.CharSkillTypeEnum.DirveInSwap2Left:
                case Cmd.CharSkillTypeEnum.DirveInSwap2Right:
                case Cmd.CharSkillTypeEnum.DunkKobeStyle:
                case Cmd.CharSkillTypeEnum.DunkWindmill:
                case Cmd.CharSkillTypeEnum.DunkTomahawk:
                case Cmd.CharSkillTypeEnum.ShootKobeBack3Point:
                case Cmd.CharSkillTypeEnum.CatchBallGlide:
                case Cmd.CharSkillTypeEnum.CatchBallRoll:
                case Cmd.CharSkillTypeEnum.DunkDoubleHand:
                case Cmd.CharSkillTypeEnum.DunkJayStyle:
                case Cmd.CharSkillTypeEnum.DunkFinished:
                case Cmd.CharSkillTypeEnum.DunkStrongPower:
                case Cmd.CharSkillTypeEnum.DunkBackChangeHand:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Reads the skill type from the dunk shoottype, drive-in animType, shoot shoottype or
        /// rebound animtype, casts it to CharSkillTypeEnum and checks both sets. Other message
        /// types do not qualify.
        /// </summary>
        private bool IsMeetTheFancySkillsAndTheExtraSkills(ReplaySceneMsg replayMsgForCheckType)
        {
            if (replayMsgForCheckType.paramType == (uint)Cmd.SceneUserParam.DUNK_ANIM_CMD)
            {
                byte[] msgBytes = CUtility.BytesToBytes(replayMsgForCheckType.msg, 2, replayMsgForCheckType.msg.Length - 2);
                Cmd.DunkAnimCmd dunkMsg = CUtility.UnSerializeProtoToBytes<Cmd.DunkAnimCmd>(msgBytes);
                if (IsSkillMeetSyriDexRequire((Cmd.CharSkillTypeEnum)dunkMsg.shoottype))
                {
                    return true;
                }
            }
            if (replayMsgForCheckType.paramType == (uint)Cmd.SceneUserParam.DIRVEIN_ANIM_CMD)
            {
                byte[] msgBytes = CUtility.BytesToBytes(replayMsgForCheckType.msg, 2, replayMsgForCheckType.msg.Length - 2);
                Cmd.DirveInAnimCmd dirveInMsg = CUtility.UnSerializeProtoToBytes<Cmd.DirveInAnimCmd>(msgBytes);
                if (IsSkillMeetSyriDexRequire((Cmd.CharSkillTypeEnum)dirveInMsg.animType))
                {
                    return true;
                }
            }
            if (replayMsgForCheckType.paramType == (uint)Cmd.SceneUserParam.SHOOT_BALL_ANIM_CMD)
            {
                byte[] msgBytes = CUtility.BytesToBytes(replayMsgForCheckType.msg, 2, replayMsgForCheckType.msg.Length - 2);
                Cmd.ShootBallAnimCmd shootMsg = CUtility.UnSerializeProtoToBytes<Cmd.ShootBallAnimCmd>(msgBytes);
                if (IsSkillMeetSyriDexRequire((Cmd.CharSkillTypeEnum)shootMsg.shoottype))
                {
                    return true;
                }
            }
            if (replayMsgForCheckType.paramType == (uint)Cmd.SceneUserParam.REBOUND_ANIM_CMD)
            {
                byte[] msgBytes = CUtility.BytesToBytes(replayMsgForCheckType.msg, 2, replayMsgForCheckType.msg.Length - 2);
                Cmd.ReboundAnimCmd reboundMsg = CUtility.UnSerializeProtoToBytes<Cmd.ReboundAnimCmd>(msgBytes);
                if (IsSkillMeetSyriDexRequire((Cmd.CharSkillTypeEnum)reboundMsg.animtype))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 根据happen time 的mSeconds秒前 
        /// </summary>
        /// <param name="mSeconds"></param>
        /// <param name="specifyIndex"></param>
        /// <param name="mReplaySceneMsg"></param>
        /// <returns></returns>
        private int GetIndexBeforeSpecifyIndexInSeconds(float mSeconds, int specifyIndex, List<ReplaySceneMsg> mReplaySceneMsg)
        {
            // Returns the index of the newest message more than mSeconds earlier than
            // specifyIndex, scanning back from just before it. Example: a target at 10.0 with
            // mSeconds 1.5 and earlier messages at 9.2, 8.6 and 8.0 returns the index of 8.0, the
            // first gap over 1.5.
            ReplaySceneMsg specifyIndexReplaySceneMsg = mReplaySceneMsg[specifyIndex];
            for (int i = specifyIndex - 1; i >= 0; i--)
            {
                ReplaySceneMsg replayMSG = mReplaySceneMsg[i];
                var diffVal = specifyIndexReplaySceneMsg.msgTime - replayMSG.msgTime;
                if (diffVal > mSeconds)
                {
                    // If that message is a LOADING_CMD, 1 is returned instead of its index.
                    if(replayMSG.paramType == (uint)Cmd.SceneUserParam.LOADING_CMD)
                    {
                        return 1;
                    }
                    else
                    {
                        return i;
                    }
                }
            }
            // 0 when no earlier message is far enough back.
            return 0;
        }
        /// <summary>
        /// 根据happen time 的mSeconds秒后
        /// </summary>
        /// <param name="mSeconds"></param>
        /// <param name="specifyIndex"></param>
        /// <param name="mReplaySceneMsg"></param>
        /// <returns></returns>
        private int GetIndexAfterSpecifyIndexInSeconds(float mSeconds, int specifyIndex, List<ReplaySceneMsg> mReplaySceneMsg)
        {
            // Returns the first index after specifyIndex whose time is more than mSeconds later,
            // or the last index when none is; callers use it as the exclusive end of a cut.
            ReplaySceneMsg specifyIndexReplaySceneMsg = mReplaySceneMsg[specifyIndex];
            for (int i = specifyIndex + 1; i < mReplaySceneMsg.Count; i++)
            {
                ReplaySceneMsg replayMSG = mReplaySceneMsg[i];
                var diffVal = replayMSG.msgTime - specifyIndexReplaySceneMsg.msgTime;
                if (diffVal > mSeconds)
                {
                    return i;
                }
            }
            return mReplaySceneMsg.Count - 1;
        }

        /// <summary>
        /// Appends segments in the order steal, block, rebound, catch, scoring, assist, counting
        /// down once per segment and returning when the count hits zero. A starting count of zero
        /// or less never reaches zero by decrementing, so every segment would be appended.
        /// </summary>
        private void MakeupReplaySegmentUseRuleOneSegmentLackNumber(int lackNumberOfSegmnet, ref List<ReplaySceneMsg> mReplaySceneMsgForPlay)
        {
            for (int i = 0; i < _stealOutActionSegment.Count; i++)
            {
                addToListMsgTime(ref mReplaySceneMsgForPlay, _stealOutActionSegment[i]);
                lackNumberOfSegmnet--;
                if (lackNumberOfSegmnet == 0)
                {
                    return;
                }
            }
            for (int i = 0; i < _blockSegment.Count; i++)
            {
                addToListMsgTime(ref mReplaySceneMsgForPlay, _blockSegment[i]);
                lackNumberOfSegmnet--;
                if (lackNumberOfSegmnet == 0)
                {
                    return;
                }
            }
            for (int i = 0; i < _reboundSegment.Count; i++)
            {
                addToListMsgTime(ref mReplaySceneMsgForPlay, _reboundSegment[i]);
                lackNumberOfSegmnet--;
                if (lackNumberOfSegmnet == 0)
                {
                    return;
                }
            }
            for (int i = 0; i < _catchBallInfoSegment.Count; i++)
            {
                addToListMsgTime(ref mReplaySceneMsgForPlay, _catchBallInfoSegment[i]);
                lackNumberOfSegmnet--;
                if (lackNumberOfSegmnet == 0)
                {
                    return;
                }
            }

            for (int i = 0; i < _scoringSegment.Count; i++)
            {
                addToListMsgTime(ref mReplaySceneMsgForPlay, _scoringSegment[i]);
                lackNumberOfSegmnet--;
                if (lackNumberOfSegmnet == 0)
                {
                    return;
                }
            }
            for (int i = 0; i < _assistSegment.Count; i++)
            {
                addToListMsgTime(ref mReplaySceneMsgForPlay, _assistSegment[i]);
                lackNumberOfSegmnet--;
                if (lackNumberOfSegmnet == 0)
                {
                    return;
                }
            }
        }
        /// <summary>
        /// Uses rule-two segments first, oldest first, then fills any remaining count from the
        /// rule-one lists.
        /// </summary>
        private void MakeupReplaySegmentUseRuleTwoSegmentLackNumber(int lackNumberOfSegmnet, ref List<ReplaySceneMsg> mReplaySceneMsgForPlay)
        {
            for (int i = 0; i < _ruleTwoReplaySegment.Count; i++)
            {
                addToListMsgTime(ref mReplaySceneMsgForPlay, _ruleTwoReplaySegment[i]);
                lackNumberOfSegmnet--;
                if (lackNumberOfSegmnet == 0)
                {
                    return;
                }
            }
            if (lackNumberOfSegmnet > 0)
            {
                MakeupReplaySegmentUseRuleOneSegmentLackNumber(lackNumberOfSegmnet, ref mReplaySceneMsgForPlay);
            }
        }
        /// <summary>
        /// Uses rule-three segments only, with no fallback.
        /// </summary>
        private void MakeupReplaySegmentUseRuleThreeSegmentLackNumber(int lackNumberOfSegmnet, ref List<ReplaySceneMsg> mReplaySceneMsgForPlay)
        {
            for (int i = 0; i < _ruleThreeReplaySegment.Count; i++)
            {
                addToListMsgTime(ref mReplaySceneMsgForPlay, _ruleThreeReplaySegment[i]);
                lackNumberOfSegmnet--;
                if (lackNumberOfSegmnet == 0)
                {
                    return;
                }
            }
        }
        private void SegmentConnectEffect()
        {
        }

        #region 基础规则的获取和连接
        /// <summary>
        /// 取得index之前所有关于角色的信息，进行强制位置设置
        /// </summary>
        /// <param name="index"></param>
        /// <param name="replaySceneMsgListForConfimPos"></param>
        /// <param name="mvpReplaySceneMsg"></param>
        private void ConfirmCharactersPosBeforeIndex(int index, ref List<ReplaySceneMsg> replaySceneMsgListForConfimPos, List<ReplaySceneMsg> mvpReplaySceneMsg)
        {
            // Builds the lead-in for one cut segment. It clears every forced flag, walks back from
            // index to collect a position for each character, serializes their ids into a
            // ForceChangeUserPos command and inserts it 0.2 s before the segment start. It then
            // inserts the nearest earlier ball-state message and a fade marker 0.5 s before that.
            // The segment is changed in place and also kept in SegmentsForDebug.
            SingletonO<CharManager>.Instance.resetCharsReplayForced();

            List<Character> iCharList = SingletonO<CharManager>.Instance.getListCharacters();
            int iAllCharNum = iCharList != null ? iCharList.Count : 0;
            int iCharNum = 0;

            Cmd.ForceChangeUserPos changeMsg = new Cmd.ForceChangeUserPos();
            for (int i = index; i >= 0; i--)
            {
                ReplaySceneMsg replaySceneMsgForConfimPose = mvpReplaySceneMsg[i];
                // Stops as soon as every character has a forced position.
                if (iCharNum >= iAllCharNum)
                {
                    break;
                }
                // The walk goes backwards from index inclusive, so each character gets the newest
                // position at or before the cut start; the flags set here are shared with
                // CharManager and are reset for each segment.
                SavePerCharActPosForMVPReplay(ref iCharNum, ref replaySceneMsgForConfimPose.msg, replaySceneMsgForConfimPose.paramType,ref changeMsg);
            }

            byte[] msgBytes = CUtility.SerializeProtoToBytes(changeMsg);


            // With nothing to send, the segment is left unchanged: no forced-position message,
            // ball state or fade marker is added.
            if(msgBytes == null || msgBytes.Length == 0)
            {
                return;
            }

            byte[] msgHead = new byte[3];
            msgHead[0] = (byte)2;
            msgHead[1] = (byte)(int)Cmd.SceneUserParam.FORCE_CHANGE_USER_POS;

            // Packet layout read by every decoder here: byte 0 is cmdType 2, byte 1 the param
            // type, and the protobuf payload follows from byte 2.
            byte[] msgToBytes = new byte[2 + msgBytes.Length];
            msgToBytes[0] = msgHead[0];
            msgToBytes[1] = msgHead[1];
            Array.Copy(msgBytes, 0, msgToBytes, 2, msgBytes.Length);

            ReplaySceneMsg forceChangeUserPos = new ReplaySceneMsg();
            forceChangeUserPos.clear();
            ReplaySceneMsg replaySceneMsgForConfimPoseForcePoseCorrection = replaySceneMsgListForConfimPos[0];
            // Example: a segment starting at 20.0 gets its forced-position message at 19.8.
            forceChangeUserPos.msgTime = replaySceneMsgForConfimPoseForcePoseCorrection.msgTime - 0.2f; //修改发强制换位置的时间点
            forceChangeUserPos.paramType = (uint)Cmd.SceneUserParam.FORCE_CHANGE_USER_POS;
            forceChangeUserPos.msg = msgToBytes;
            forceChangeUserPos.cmdType = (uint)2;
            replaySceneMsgListForConfimPos.Insert(0, forceChangeUserPos);
            for (int i = index; i >= 0; i--)
            {
                ReplaySceneMsg replaySceneMsgForConfimPose = mvpReplaySceneMsg[i];
                // The nearest ball-state message at or before index is inserted at the head with
                // the head's time, then a fade marker 0.5 s earlier. In the example that gives the
                // fade at 19.3, then the ball state and the forced positions at 19.8.
                if (replaySceneMsgForConfimPose.paramType == (uint)Cmd.SceneUserParam.BALL_STATE_CHANGE_CMD)
                {
                    byte[] msgBytes1 = CUtility.BytesToBytes(replaySceneMsgForConfimPose.msg, 2, replaySceneMsgForConfimPose.msg.Length - 2);
                    Cmd.BallStateChangeCmd ballMsg = new Cmd.BallStateChangeCmd();
                    ballMsg = CUtility.UnSerializeProtoToBytes<Cmd.BallStateChangeCmd>(msgBytes1, ballMsg);

                    ReplaySceneMsg replaySceneMSG = replaySceneMsgForConfimPose;
                    ReplaySceneMsg firstClockMSG = replaySceneMsgListForConfimPos[0];
                    replaySceneMSG.msgTime = firstClockMSG.msgTime;
                    replaySceneMsgListForConfimPos.Insert(0, replaySceneMSG);

                    ReplaySceneMsg cameraMSG = new ReplaySceneMsg();
                    cameraMSG.useCameraFade = true;
                    ReplaySceneMsg firstMSG = replaySceneMsgListForConfimPos[0];
                    cameraMSG.msgTime = firstMSG.msgTime - 0.5f;
                    replaySceneMsgListForConfimPos.Insert(0, cameraMSG);
                    break;
                }
                else
                {
                    // If no ball state exists at or before index, the next ball state after index
                    // is inserted 0.5 s before the head instead; it is the ball message itself,
                    // not a fade marker.
                    if (i == 0)
                    {
                        for (int j = index + 1; j < mvpReplaySceneMsg.Count; j++)
                        {
                            ReplaySceneMsg replaySceneMsgForConfimCatchBall = mvpReplaySceneMsg[j];
                            if (replaySceneMsgForConfimCatchBall.paramType == (uint)Cmd.SceneUserParam.BALL_STATE_CHANGE_CMD)
                            {
                                ReplaySceneMsg cameraMSG = replaySceneMsgForConfimCatchBall;
                                ReplaySceneMsg firstMSG = replaySceneMsgListForConfimPos[0];
                                cameraMSG.msgTime = firstMSG.msgTime - 0.5f;
                                replaySceneMsgListForConfimPos.Insert(0, cameraMSG);
                                break;
                            }
                        }
                    }
                }
            }
            SegmentsForDebug.Add(replaySceneMsgListForConfimPos);
        }
        /// <summary>
        /// MVP variant of SavePerCharActPos. It decodes a wider set of animation messages, and for
        /// each character it flags it also adds a PosStateInfo with that id to cForceChangeUserPos,
        /// which the caller then serializes.
        /// </summary>
        private void SavePerCharActPosForMVPReplay(ref int forceCount, ref byte[] msg, uint replayType, ref Cmd.ForceChangeUserPos cForceChangeUserPos)
        {
            int iAllCharNum = SingletonO<CharManager>.Instance.getCharacterNum();
            if (forceCount < iAllCharNum)
            {
                byte[] msgBytes = CUtility.BytesToBytes(msg, 2, msg.Length - 2);

                ulong charId = 0;
                Vector3 pos = Vector3.zero;
                float rot = 0;
                if (replayType == (uint)Cmd.SceneUserParam.SHOOT_BALL_ANIM_CMD)
                {
                    Cmd.ShootBallAnimCmd shootMsg = CUtility.UnSerializeProtoToBytes<Cmd.ShootBallAnimCmd>(msgBytes);
                    charId = shootMsg.charid;
                    pos = MatchTinyUtil.ReceiveServerVec(shootMsg.curPos);
                    rot = shootMsg.fRotate;
                }
                else if (replayType == (uint)Cmd.SceneUserParam.DUNK_ANIM_CMD)
                {
                    Cmd.DunkAnimCmd dunkMsg = CUtility.UnSerializeProtoToBytes<Cmd.DunkAnimCmd>(msgBytes);
                    charId = dunkMsg.charid;
                    pos = MatchTinyUtil.ReceiveServerVec(dunkMsg.curPos);
                    rot = dunkMsg.fRotate;
                }
                else if (replayType == (uint)Cmd.SceneUserParam.LAYUP_ANIM_CMD)
                {
                    Cmd.LayUpAnimCmd layupMsg = CUtility.UnSerializeProtoToBytes<Cmd.LayUpAnimCmd>(msgBytes);
                    charId = layupMsg.charid;
                    pos = MatchTinyUtil.ReceiveServerVec(layupMsg.curPos);
                    rot = layupMsg.fRotate;
                }
                else if (replayType == (uint)Cmd.SceneUserParam.MOVE_POS_INFO_USER_CMD)
                {
                    Cmd.MovePosInfoUserCmd moveMsg = CUtility.UnSerializeProtoToBytes<Cmd.MovePosInfoUserCmd>(msgBytes);
                    charId = moveMsg.charid;
                    pos = MatchTinyUtil.ReceiveServerVec(moveMsg.tpos);
                    rot = moveMsg.rotate;
                }
                else if (replayType == (uint)Cmd.SceneUserParam.PASS_BALL_ANIM_CMD)
                {
                    Cmd.PassBallAnimCmd passMsg = CUtility.UnSerializeProtoToBytes<Cmd.PassBallAnimCmd>(msgBytes);
                    charId = passMsg.charid;
                    pos = MatchTinyUtil.ReceiveServerVec(passMsg.curPos);
                    rot = passMsg.fRotate;
                }
                else if (replayType == (uint)Cmd.SceneUserParam.DIRVEIN_ANIM_CMD)
                {
                    Cmd.DirveInAnimCmd dirveInMsg = CUtility.UnSerializeProtoToBytes<Cmd.DirveInAnimCmd>(msgBytes);
                    charId = dirveInMsg.charID;
                    pos = MatchTinyUtil.ReceiveServerVec(dirveInMsg.curPos);
                    rot = dirveInMsg.fRotate;
                }
                else if (replayType == (uint)Cmd.SceneUserParam.START_MOVE_USER_CMD)
                {
                    Cmd.StartMoveUserCmd startMoveMsg = CUtility.UnSerializeProtoToBytes<Cmd.StartMoveUserCmd>(msgBytes);
                    charId = startMoveMsg.charid;
                    pos = MatchTinyUtil.ReceiveServerVec(startMoveMsg.tpos);
                    rot = startMoveMsg.rotate;
                }
                else if (replayType == (uint)Cmd.SceneUserParam.REBOUND_ANIM_CMD)
                {
                    // Rebound, tip-off and tip-out messages supply a position but leave rot at 0.
                    Cmd.ReboundAnimCmd reboundMsg = CUtility.UnSerializeProtoToBytes<Cmd.ReboundAnimCmd>(msgBytes);
                    charId = reboundMsg.charid;
                    pos = MatchTinyUtil.ReceiveServerVec(reboundMsg.curPos);
                }
                else if (replayType == (uint)Cmd.SceneUserParam.BLOCK_ANIM_CMD)
                {
                    Cmd.BlockAnimCmd blockMsg = CUtility.UnSerializeProtoToBytes<Cmd.BlockAnimCmd>(msgBytes);
                    charId = blockMsg.charid;
                    pos = MatchTinyUtil.ReceiveServerVec(blockMsg.curPos);
                    rot = blockMsg.fRotate;
                }
                else if (replayType == (uint)Cmd.SceneUserParam.TIP_IN_ANIM_CMD)
                {
                    Cmd.TipInAnimCmd tipInMsg = CUtility.UnSerializeProtoToBytes<Cmd.TipInAnimCmd>(msgBytes);
                    charId = tipInMsg.charid;
                    pos = MatchTinyUtil.ReceiveServerVec(tipInMsg.tgtPos);
                    rot = tipInMsg.fRotate;
                }
                else if (replayType == (uint)Cmd.SceneUserParam.BOX_OUT_ANIM_CMD)
                {
                    Cmd.BoxOutAnimCmd boxOutMsg = CUtility.UnSerializeProtoToBytes<Cmd.BoxOutAnimCmd>(msgBytes);
                    charId = boxOutMsg.charid;
                    pos = MatchTinyUtil.ReceiveServerVec(boxOutMsg.curPos);
                    rot = boxOutMsg.fRotate;
                }
                else if (replayType == (uint)Cmd.SceneUserParam.SCREEN_ANIM_CMD)
                {
                    Cmd.ScreenAnimCmd screenMsg = CUtility.UnSerializeProtoToBytes<Cmd.ScreenAnimCmd>(msgBytes);
                    charId = screenMsg.charid;
                    pos = MatchTinyUtil.ReceiveServerVec(screenMsg.curPos);
                    rot = screenMsg.fRotate;
                }
                else if (replayType == (uint)Cmd.SceneUserParam.FACE_UP_ANIM_CMD)
                {
                    Cmd.FaceUpAnimCmd faceUpMsg = CUtility.UnSerializeProtoToBytes<Cmd.FaceUpAnimCmd>(msgBytes);
                    charId = faceUpMsg.charid;
                    pos = MatchTinyUtil.ReceiveServerVec(faceUpMsg.curPos);
                    rot = faceUpMsg.fRotate;
                }
                else if (replayType == (uint)Cmd.SceneUserParam.CROSSOVER_ANIM_CMD)
                {
                    Cmd.CrossOverAnimCmd corssOverMsg = CUtility.UnSerializeProtoToBytes<Cmd.CrossOverAnimCmd>(msgBytes);
                    charId = corssOverMsg.charID;
                    pos = MatchTinyUtil.ReceiveServerVec(corssOverMsg.curPos);
                    rot = corssOverMsg.fRotate;
                }
                else if (replayType == (uint)Cmd.SceneUserParam.CHECK_ANIM_CMD)
                {
                    Cmd.CheckAnimCmd checkMsg = CUtility.UnSerializeProtoToBytes<Cmd.CheckAnimCmd>(msgBytes);
                    charId = checkMsg.charID;
                    pos = MatchTinyUtil.ReceiveServerVec(checkMsg.tgtPos);
                    rot = checkMsg.fRotate;
                }
                else if (replayType == (uint)Cmd.SceneUserParam.BACKDOWN_ANIM_CMD)
                {
                    Cmd.BackDownAnimCmd backDownMsg = CUtility.UnSerializeProtoToBytes<Cmd.BackDownAnimCmd>(msgBytes);
                    charId = backDownMsg.charID;
                    pos = MatchTinyUtil.ReceiveServerVec(backDownMsg.curPos);
                    rot = backDownMsg.fRotate;
                }
                else if (replayType == (uint)Cmd.SceneUserParam.BE_BACKDOWN_ANIM_CMD)
                {
                    Cmd.BeBackDownAnimCmd beBackDownMsg = CUtility.UnSerializeProtoToBytes<Cmd.BeBackDownAnimCmd>(msgBytes);
                    charId = beBackDownMsg.charID;
                    pos = MatchTinyUtil.ReceiveServerVec(beBackDownMsg.curPos);
                    rot = beBackDownMsg.fRotate;
                }
                else if (replayType == (uint)Cmd.SceneUserParam.TIP_OFF_ANIM_CMD)
                {
                    Cmd.TipOffAnimCmd tipOffMsg = CUtility.UnSerializeProtoToBytes<Cmd.TipOffAnimCmd>(msgBytes);
                    charId = tipOffMsg.charID;
                    pos = MatchTinyUtil.ReceiveServerVec(tipOffMsg.curPos);
                }
                else if (replayType == (uint)Cmd.SceneUserParam.CUT_IN_ANIM_CMD)
                {
                    Cmd.CutInAnimCmd cutinMsg = CUtility.UnSerializeProtoToBytes<Cmd.CutInAnimCmd>(msgBytes);
                    charId = cutinMsg.charID;
                    pos = MatchTinyUtil.ReceiveServerVec(cutinMsg.curPos);
                    rot = cutinMsg.fRotate;
                }
                else if (replayType == (uint)Cmd.SceneUserParam.DIVE_CATCH_ANIM_CMD)
                {
                    Cmd.DiveCatchAnimCmd diveCatchMsg = CUtility.UnSerializeProtoToBytes<Cmd.DiveCatchAnimCmd>(msgBytes);
                    charId = diveCatchMsg.charID;
                    pos = MatchTinyUtil.ReceiveServerVec(diveCatchMsg.curPos);
                    rot = diveCatchMsg.fRotate;
                }
                else if (replayType == (uint)Cmd.SceneUserParam.PIOVT_ANIM_CMD)
                {
                    Cmd.PivotAnimCmd pivotMsg = CUtility.UnSerializeProtoToBytes<Cmd.PivotAnimCmd>(msgBytes);
                    charId = pivotMsg.charID;
                    pos = MatchTinyUtil.ReceiveServerVec(pivotMsg.curPos);
                    rot = pivotMsg.fRotate;
                }
                else if (replayType == (uint)Cmd.SceneUserParam.PASS_INTERCEPT_ANIM_NOTIFY_CMD)
                {
                    Cmd.PassInterceptAnimNotifyCmd passNotifyMsg = CUtility.UnSerializeProtoToBytes<Cmd.PassInterceptAnimNotifyCmd>(msgBytes);
                    charId = passNotifyMsg.interceptcharid;
                    pos = MatchTinyUtil.ReceiveServerVec(passNotifyMsg.tgtPos);
                    rot = passNotifyMsg.fRotate;
                }
                else if (replayType == (uint)Cmd.SceneUserParam.REQUEST_BALL_ANIM_CMD)
                {
                    Cmd.RequestBallAnimCmd requestMsg = CUtility.UnSerializeProtoToBytes<Cmd.RequestBallAnimCmd>(msgBytes);
                    charId = requestMsg.charID;
                    pos = MatchTinyUtil.ReceiveServerVec(requestMsg.curPos);
                    rot = requestMsg.fRotate;
                }
                else if (replayType == (uint)Cmd.SceneUserParam.DISTURB_ANIM_CMD)
                {
                    Cmd.DisturbAnimCmd disturbMsg = CUtility.UnSerializeProtoToBytes<Cmd.DisturbAnimCmd>(msgBytes);
                    charId = disturbMsg.charID;
                    pos = MatchTinyUtil.ReceiveServerVec(disturbMsg.curPos);
                    rot = disturbMsg.fRotate;
                }
                else if (replayType == (uint)Cmd.SceneUserParam.TIPOUT_ANIM_CMD)
                {
                    Cmd.TipOutAnimCmd tipOutMsg = CUtility.UnSerializeProtoToBytes<Cmd.TipOutAnimCmd>(msgBytes);
                    charId = tipOutMsg.charID;
                    pos = MatchTinyUtil.ReceiveServerVec(tipOutMsg.curPos);
                }
                else if (replayType == (uint)Cmd.SceneUserParam.BLOCK_CATCH_ANIM_CMD)
                {
                    Cmd.BlockCatchAnimCmd blockCatchMsg = CUtility.UnSerializeProtoToBytes<Cmd.BlockCatchAnimCmd>(msgBytes);
                    charId = blockCatchMsg.charID;
                    pos = MatchTinyUtil.ReceiveServerVec(blockCatchMsg.curPos);
                    rot = (float)blockCatchMsg.fRotate;
                }
                else if (replayType == (uint)Cmd.SceneUserParam.FAKE_TURN_AROUND_CMD)
                {
                    Cmd.FakeTurnAroundCmd fakeTurnMsg = CUtility.UnSerializeProtoToBytes<Cmd.FakeTurnAroundCmd>(msgBytes);
                    charId = fakeTurnMsg.charid;
                    pos = MatchTinyUtil.ReceiveServerVec(fakeTurnMsg.curPos);
                    rot = fakeTurnMsg.fRotate;
                }
                else if (replayType == (uint)Cmd.SceneUserParam.COLLISION_OCCUR_CMD)
                {
                    Cmd.CollisionOccurCmd collisionMsg = CUtility.UnSerializeProtoToBytes<Cmd.CollisionOccurCmd>(msgBytes);
                    charId = collisionMsg.destCharID;
                    //碰撞的时候位置是不确定的
                    pos = MatchTinyUtil.ReceiveServerVec(collisionMsg.curPos);
                    rot = collisionMsg.rotate;
                }
                else if (replayType == (uint)Cmd.SceneUserParam.LOADING_CMD)
                {//强制赋值场景中所有角色的起始位置
                    Cmd.LoadingCmd loadingCmd = CUtility.UnSerializeProtoToBytes<Cmd.LoadingCmd>(msgBytes);
                    for (int i = 0; i < loadingCmd.user.Count; i++)
                    {
                        Cmd.MapUserData item = loadingCmd.user[i];

                        Character character = SingletonO<CharManager>.Instance.getCharacter(item.charid);
                        if (character != null && !character.isNeedReplayForced)
                        {
                            character.isNeedReplayForced = true;
                            character.forceReplayPos = MatchTinyUtil.ReceiveServerVec(item.pos);
                            character.forceReplayRotate = item.fRotate;
                            forceCount++;

                            Cmd.PosStateInfo posStateInfo = new Cmd.PosStateInfo();
                            posStateInfo.charid = item.charid;
                            Debug.Log("这里要确定posindex");
                            cForceChangeUserPos.infos.Add(posStateInfo);
                        }
                    }
                }
                else if (replayType == (uint)Cmd.SceneUserParam.FORCE_CHANGE_USER_POS)
                {
                    Cmd.ForceChangeUserPos changeUserPos = CUtility.UnSerializeProtoToBytes<Cmd.ForceChangeUserPos>(msgBytes);

                    for (int i = 0; i < changeUserPos.infos.Count; i++)
                    {
                        Cmd.PosStateInfo item = changeUserPos.infos[i];

                        Character character = SingletonO<CharManager>.Instance.getCharacter(item.charid);
                        if (character != null && !character.isNeedReplayForced)
                        {
                            character.isNeedReplayForced = true;
                            character.forceReplayPos = MatchTinyUtil.ReceiveServerIndexPos(item.posindex);
                            character.forceReplayRotate = MatchTinyUtil.ReceiveServerIndexRotation(item.posindex);
                            forceCount++;

                            Cmd.PosStateInfo posStateInfo = new Cmd.PosStateInfo();
                            posStateInfo.charid = item.charid;
                            Debug.Log("这里要确定posindex");
                            cForceChangeUserPos.infos.Add(posStateInfo);
                        }
                    }
                }

                // For loading and forced-position messages charId is still 0 here, so this lookup
                // uses id 0.
                Character actor = SingletonO<CharManager>.Instance.getCharacter(charId);
                if (actor != null && !actor.isNeedReplayForced)
                {
                    actor.isNeedReplayForced = true;
                    actor.forceReplayPos = pos;
                    actor.forceReplayRotate = rot;
                    forceCount++;

                    Cmd.PosStateInfo posStateInfo = new Cmd.PosStateInfo();
                    posStateInfo.charid = charId;
                    Debug.Log("这里要确定posindex");
                    cForceChangeUserPos.infos.Add(posStateInfo);
                }
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Formats the index, param type name and time of each message into one string.
        /// </summary>
        public void DebugLogReplayMsgList(List<ReplaySceneMsg> mReplaySceneMsgList)
        {
            string strDebug = "@@@看一下片段的时间是否有误：";
            for (int i = 0; i < mReplaySceneMsgList.Count; ++i)
            {
                ReplaySceneMsg rsm = mReplaySceneMsgList[i];
                strDebug += "\n k:" + i + " Type:" + (Cmd.SceneUserParam)(int)rsm.paramType + "  Time:" + (rsm.msgTime);
            }
        }

        /// <summary>
        /// Falls back one rule: four to three, three to two, two to one, then one to
        /// MvpReplayFinish. Each step replaces _mLRepMvpMsgList with that rule's cut, and an empty
        /// cut leads to another step on the next frame. Other states are left unchanged.
        /// </summary>
        public void SwitchMVPState()
        {
            switch (_mMvpReplayState)
            {
                case MvpReplayState.CutOutSegmentAccordingToRuleFour:
                    _mMvpReplayState = MvpReplayState.CutOutSegmentAccordingToRuleThree;

                    _mLRepMvpMsgList = CutOutMsgAccordingToRuleThree();
                    break;


                case MvpReplayState.CutOutSegmentAccordingToRuleThree:                    
                    _mMvpReplayState = MvpReplayState.CutOutSegmentAccordingToRuleTwo;

                    _mLRepMvpMsgList = CutOutMsgAccordingToRuleTwo();
                    break;

                case MvpReplayState.CutOutSegmentAccordingToRuleTwo:
                    _mMvpReplayState = MvpReplayState.CutOutSegmentAccordingToRuleOne;

                    _mLRepMvpMsgList = CutOutMsgAccordingToRuleOne();
                    break;

                case MvpReplayState.CutOutSegmentAccordingToRuleOne:
                    _mMvpReplayState = MvpReplayState.MvpReplayFinish;
                    break;
            }
        }
        #endregion

        private static ReplaySys _Instance;
        public static ReplaySys Instance
        {
            get
            {
                if (_Instance == null)
                {
                    // Resolved from CGameRoot on first access and cached in the static field.
                    _Instance = CGameRoot.GetGameSystem<ReplaySys>();
                }
                return _Instance;
            }
        }
        public List<ReplaySceneMsg> mRepSceneMsgList { get { return m_lRepSceneMsgList; } }
        public float mMatchStartTime { get { return m_fMatchStartTime; } }
        public float mCurReplayTime { get { return m_fCurReplayTime; } }
        public float mPerReplayTime { get { return m_fPerReplayTime; } }

        /// <summary>
        /// True while any replay flag is set.
        /// </summary>
        public bool isReplaying
        {
            get
            {
                return isShotReplaying || isMVPReplaying || isGameReplaying;
            }
        }
        public bool isShotReplaying
        {
            get
            {
                return m_bIsShotReplaying;
            }
            set
            {
                m_bIsShotReplaying = value;
            }
        }


        public bool isPreReplayTime
        {
            get
            {
                return m_bIsPreReplayTime;
            }
            set
            {
                m_bIsPreReplayTime = value;
            }
        }
        /// <summary>
        /// True outside replays, and during the lead-in at the start of a close-up replay.
        /// </summary>
        public bool isCanMoveInAfterGoalIn
        {
            get
            {
                return !isReplaying || (isReplaying && isPreReplayTime);
            }
        }
        private bool m_bIsMVPReplaying = false;
        public bool isMVPReplaying
        {
            get
            {
                return m_bIsMVPReplaying;
            }
            set
            {
                m_bIsMVPReplaying = value;
            }
        }
        private bool m_bIsGameReplaying = false;
        public bool isGameReplaying
        {
            get
            {
                return m_bIsShotReplaying;
            }
        }


        //CGameSystem*******************************************************************************************************
        public override bool SysEnter()
        {
            // Start of the recording's time base; addReplaySceneMsg stores times relative to this.
            m_fMatchStartTime = Time.realtimeSinceStartup;
            SingletonO<ScreenEffectController>.Instance.Init();
            SingletonO<CameraTimeController>.Instance.Init();
            SingletonO<BasketBallTrailController>.Instance.Init();
            SingletonO<CameraFadeController>.Instance.Init();
            SingletonO<CameraSlowMoveController>.Instance.Init();

            CameraSys.Instance.ResetFollowCamera();
            return true;
        }
        public override void SysUpdate()
        {
            base.SysUpdate();


            // Lead-in timer: runs on scaled Time.deltaTime and clears the flag once
            // m_fPreReplayTime seconds have accumulated.
            if (m_bIsPreReplayTime)
            {
                m_fPreReplayElapseTime += Time.deltaTime;
                if (m_fPreReplayElapseTime >= m_fPreReplayTime)
                {
                    m_bIsPreReplayTime = false;
                    m_fPreReplayElapseTime = 0f;
                }
            }

            ProfilerSample.BeginSample("ReplayUpdate");
            // Only one mode runs per frame, and close-up takes priority over MVP.
            if (isShotReplaying)
            {
                SysUpdate_CloseUp();
            }
            else if (isMVPReplaying)
            {
                SysUpdate_MVP();
            }
            else if (isGameReplaying)
            {
                SysUpdate_Game();
            }
            ProfilerSample.EndSample();
        }
        public override void SysLeave()
        {
            // Resets the flags, runs the three mode cleanups and restores the time scale before
            // the camera and effect controllers are finalized.
            m_fMatchStartTime = 0;
            m_bIsShotReplaying = false;
            m_bIsPreReplayTime = false;
            m_fPreReplayElapseTime = 0f;

            SysLeave_CloseUp();
            SysLeave_MVP();
            SysLeave_Game();
            Time.timeScale = 1f;

            CameraSys.Instance.SysFinalize();

            SingletonO<ScreenEffectController>.Instance.SysFinalize();
            SingletonO<CameraTimeController>.Instance.SysFinalize();
            SingletonO<BasketBallTrailController>.Instance.SysFinalize();
            SingletonO<CameraFadeController>.Instance.SysFinalize();
            SingletonO<CameraSlowMoveController>.Instance.SysFinalize();
        }
        //******************************************************************************************************************
        /// <summary>
        /// 计算录像列表的时间消息数据
        /// </summary>
        /// <param name="lRepMsg"></param>
        public void computeListMsgTime(ref List<ReplaySceneMsg> lRepMsg, bool bAddPosForce = true)
        {
            // Rebases a list in place. Every time is shifted so the first message is at 0, an
            // empty zero-type marker is inserted at the head when bAddPosForce is set, and
            // m_fPreReplayTime is added to every time including the marker's. Example: [5.2, 5.5,
            // 6.0] with a marker becomes [1.0, 1.0, 1.3, 1.8]. An empty list is left alone.
            if (lRepMsg.Count < 1)
                return;
            ReplaySceneMsg firstMSG = lRepMsg[0];
            float fFirstTime = firstMSG.msgTime;
            for (int i = 0; i < lRepMsg.Count; ++i)
            {
                ReplaySceneMsg rsm = lRepMsg[i];
                rsm.msgTime -= fFirstTime;
                // Elements are structs, so each changed copy is written back.
                lRepMsg[i] = rsm;
            }
            firstMSG.msgTime = 0;
            lRepMsg[0] = firstMSG;

            if (bAddPosForce)
            {
                ReplaySceneMsg addRsm = new ReplaySceneMsg();
                addRsm.msgTime = 0;
                lRepMsg.Insert(0, addRsm);
            }

            // Adding the offset after the insert puts the marker at the same 1.0 as the first real
            // message.
            for (int i = 0; i < lRepMsg.Count; ++i)
            {
                ReplaySceneMsg rsm = lRepMsg[i];
                rsm.msgTime += m_fPreReplayTime;
                lRepMsg[i] = rsm;
            }
        }
        /// <summary>
        /// Same shift of the first message to 0, without the marker or the lead-in offset.
        /// </summary>
        public void computeListMsgTimeWithoutPerformanceDelay(ref List<ReplaySceneMsg> lRepMsg, bool bAddPosForce = true)
        {
            if (lRepMsg.Count < 1)
                return;
            ReplaySceneMsg firstMSG = lRepMsg[0];
            float fFirstTime = firstMSG.msgTime;
            for (int i = 0; i < lRepMsg.Count; ++i)
            {
                ReplaySceneMsg rsm = lRepMsg[i];
                rsm.msgTime -= fFirstTime;
                lRepMsg[i] = rsm;
            }
            firstMSG.msgTime = 0;
            lRepMsg[0] = firstMSG;
        }
        /// <summary>
        /// 合并录像列表信息，重新计算时间，用于回放
        /// </summary>
        /// <param name="srcRepMsg"></param>
        /// <param name="addRepMsg"></param>
        public void addToListMsgTime(ref List<ReplaySceneMsg> srcRepMsg, List<ReplaySceneMsg> addRepMsg)
        {
            // Joins addRepMsg after srcRepMsg with a gap. An empty src takes add's elements and is
            // rebased; an empty add leaves src unchanged.
            if (srcRepMsg.Count < 1 || addRepMsg.Count < 1)
            {
                if (srcRepMsg.Count < 1)
                {
                    srcRepMsg.AddRange(addRepMsg);
                    computeListMsgTime(ref srcRepMsg, false);
                }
                return;
            }
            // Rebases the caller's list elements in place, so add starts at 1.0 before it is
            // offset.
            computeListMsgTime(ref addRepMsg, false);
            float fLastTime = srcRepMsg[srcRepMsg.Count - 1].msgTime;
            // Example: src ends at 4.0 and add times [5.0, 5.4] rebase to [1.0, 1.4], so they are
            // appended at 5.1 and 5.5, 1.1 s after the last src message.
            fLastTime += 0.1f;
            for (int i = 0; i < addRepMsg.Count; ++i)
            {
                ReplaySceneMsg addRsm = addRepMsg[i];
                addRsm.msgTime += fLastTime;
                srcRepMsg.Add(addRsm);
            }
            // Rebases the combined list so its head sits at 1.0 again.
            computeListMsgTime(ref srcRepMsg, false);
        }

        private void addReplaySceneMsg(ReplaySceneMsg repMSG)
        {
            // A LOADING_CMD restarts the recording.
            if (repMSG.paramType == (uint)Cmd.SceneUserParam.LOADING_CMD)
            {
                m_lRepSceneMsgList.Clear();
            }
            m_lRepSceneMsgList.Add(repMSG);
        }
        public void addReplaySceneMsg(byte[] msg)
        {
            // Packets shorter than the two header bytes are dropped.
            if (msg.Length < 2)
                return;
            ReplaySceneMsg repMSG = new ReplaySceneMsg();
            // Real-time offset from SysEnter, unaffected by Time.timeScale.
            repMSG.msgTime = Time.realtimeSinceStartup - m_fMatchStartTime;
            repMSG.cmdType = msg[0];
            repMSG.paramType = msg[1];
            // The stored bytes still include the two header bytes.
            repMSG.msg = CUtility.BytesToBytes(msg, 0, msg.Length);
            addReplaySceneMsg(repMSG);
        }
        /// <summary>
        /// 保存上一局录像数据
        /// </summary>
        private void SaveReplayData()
        {
            // Writes the recording to a .rep file under the cache path, only while the game state
            // is Match. Each line is the message time, a space and the message bytes decoded with
            // Encoding.Default. Messages are removed from the front of mRepSceneMsgList as they
            // are written, so the recording is empty afterwards.
            string sPath = ABPathHelper.CacheBasePath + "/Replay";
            if (CGameRoot.CurState == EStateType.Match)
            {
                if (!Directory.Exists(sPath))
                {
                    Directory.CreateDirectory(sPath);
                }
                StreamWriter sw = fnOpenFile(sPath, getEndReplayTime() + ".rep");
                string sLine = string.Empty;
                while (mRepSceneMsgList.Count > 0)
                {
                    ReplaySceneMsg rsm = mRepSceneMsgList[0];
                    sLine = rsm.msgTime.ToString() + " " + Encoding.Default.GetString(mRepSceneMsgList[0].msg);
                    mRepSceneMsgList.RemoveAt(0);
                    sw.WriteLine(sLine);
                }
                sw.Close();
                sw.Dispose();
            }
        }

        /// <summary>
        /// Joins the local year, month, day, hour, minute and second with hyphens, without zero
        /// padding.
        /// </summary>
        public string getEndReplayTime()
        {
            string sTime = string.Empty;
            sTime = sTime + DateTime.Now.Year + "-";
            sTime = sTime + DateTime.Now.Month + "-";
            sTime = sTime + DateTime.Now.Day + "-";
            sTime = sTime + DateTime.Now.Hour + "-";
            sTime = sTime + DateTime.Now.Minute + "-";
            sTime = sTime + DateTime.Now.Second;
            return sTime;
        }

        /// <summary>
        /// Opens a text writer for sPath joined to sName with "//", deleting any existing file
        /// first so writing starts from an empty file.
        /// </summary>
        public StreamWriter fnOpenFile(string sPath, string sName)
        {
            StreamWriter sw;
            FileInfo fi = new FileInfo(sPath + "//" + sName);
            if (!fi.Exists)
            {
                sw = fi.CreateText();
            }
            else
            {
                fi.Delete();
                sw = fi.CreateText();
            }
            return sw;
        }
}
