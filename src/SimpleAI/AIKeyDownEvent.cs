using System;

namespace SimpleAI
{
    /// <summary>
    /// A key that a drill holds for mTime seconds; then the key is released and mCallBack runs
    /// once. The fourth argument is kept as given; the press does not depend on it.
    /// </summary>
    public class AIKeyDownEvent
    {
        public KeyCodeType KeyCode;
        public float mTime;
        public Action mCallBack;
        public bool mFlag;
        public float mElapsed;

        public AIKeyDownEvent(KeyCodeType keyCode, float time, Action callBack = null, bool flag = false)
        {
            KeyCode = keyCode;
            mTime = time;
            mCallBack = callBack;
            mFlag = flag;
        }
    }
}
