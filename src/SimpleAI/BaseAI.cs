using System.Collections.Generic;
using UnityEngine;

namespace SimpleAI
{
    /// <summary>
    /// The base of every drill. While a drill is in place of the player, InputSys calls Update each
    /// frame: the keys whose time is up are released (and their callbacks run), then GenEvents
    /// posts new ones. The move key is kept apart in KeyMoveEvent, and a new move key replaces it.
    /// </summary>
    public class BaseAI
    {
        public AIType selfType;
        public GuideSys guide;
        public CharManager charManager;
        public AIKeyDownEvent KeyMoveEvent;
        public bool canChangeDir = true;

        private List<AIKeyDownEvent> mKeyEvents = new List<AIKeyDownEvent>();
        private bool mReleased;

        public virtual void Init()
        {
            selfType = AIType.BASEAI;
            guide = GuideSys.Instance;
            charManager = SingletonO<CharManager>.Instance;
        }

        public virtual void ResetState()
        {
            canChangeDir = true;
        }

        protected virtual void GenEvents()
        {
        }

        public void Update(float deltaTime)
        {
            AIKeyDownEvent[] events = mKeyEvents.ToArray();
            for (int i = 0; i < events.Length; i++)
            {
                events[i].mElapsed += deltaTime;
                if (events[i].mElapsed < events[i].mTime)
                    continue;
                mKeyEvents.Remove(events[i]);
                Finish(events[i], true);
                if (mReleased)
                    return;
            }
            if (KeyMoveEvent != null)
            {
                KeyMoveEvent.mElapsed += deltaTime;
                if (KeyMoveEvent.mElapsed >= KeyMoveEvent.mTime)
                    ClearMoveEvent(true);
                if (mReleased)
                    return;
            }
            GenEvents();
        }

        /// <summary>
        /// Presses the key of the event; a move event takes the place of the current move key.
        /// </summary>
        public void PostKeyDown(AIKeyDownEvent keyEvent, bool isMove = false)
        {
            if (!isMove)
            {
                mKeyEvents.Add(keyEvent);
                InputSys.Instance.PressKey(keyEvent.KeyCode);
                return;
            }
            AIKeyDownEvent old = KeyMoveEvent;
            KeyMoveEvent = keyEvent;
            if (old != null && old.KeyCode == keyEvent.KeyCode)
                return;
            if (old != null)
                InputSys.Instance.ReleaseKey(old.KeyCode);
            InputSys.Instance.PressKey(keyEvent.KeyCode);
        }

        /// <summary>
        /// Releases the move key, and with bCallBack runs the callback of its event.
        /// </summary>
        public void ClearMoveEvent(bool bCallBack = true)
        {
            AIKeyDownEvent move = KeyMoveEvent;
            if (move == null)
                return;
            KeyMoveEvent = null;
            Finish(move, bCallBack);
        }

        /// <summary>
        /// Releases the pending presses of the key without their callbacks.
        /// </summary>
        public void ClearSpecKeyDownEvent(KeyCodeType keyCode)
        {
            if (mKeyEvents.RemoveAll(e => e.KeyCode == keyCode) > 0)
                InputSys.Instance.ReleaseKey(keyCode);
        }

        /// <summary>
        /// Runs toward the target with the direction key that points at it.
        /// </summary>
        public void AIMovement(Vector3 curPos, Vector3 targetPos)
        {
            KeyCodeType keyCode = AIUtil.GetKeyCodeTypeByPos(curPos, targetPos);
            if (KeyMoveEvent == null || KeyMoveEvent.KeyCode != keyCode)
                PostKeyDown(new AIKeyDownEvent(keyCode, 1f), true);
        }

        public void SetCanChangeDir()
        {
            canChangeDir = true;
        }

        /// <summary>
        /// Releases every key the drill holds, without callbacks: the drill is taken away.
        /// </summary>
        public void ReleaseKeys()
        {
            mReleased = true;
            for (int i = 0; i < mKeyEvents.Count; i++)
                InputSys.Instance.ReleaseKey(mKeyEvents[i].KeyCode);
            mKeyEvents.Clear();
            ClearMoveEvent(false);
        }

        private void Finish(AIKeyDownEvent keyEvent, bool bCallBack)
        {
            InputSys.Instance.ReleaseKey(keyEvent.KeyCode);
            if (bCallBack && keyEvent.mCallBack != null)
                keyEvent.mCallBack();
        }
    }
}
