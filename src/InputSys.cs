using System.Collections.Generic;
using SimpleAI;
using UnityEngine;

/// <summary>
/// The match input: every key press and release is kept as a held state and queued as a
/// KeyEvent, which MatchSys drains each frame with ReadKey. A touch index is the KeyCodeType of
/// its button. While a drill (ChangeAIInputSrc) is in place of the player, touches are dropped and
/// the drill presses the keys instead.
/// </summary>
public class InputSys : CGameSystem
{
    public static class KeyType
    {
        public const int EventShootDown = (int)KeyCodeType.KEYCODE_D_;
    }

    private static readonly int[] sDirKeys = { 1, 6, 4, 8, 2, 7, 3, 5 };

    private static InputSys _Instance;

    private Queue<KeyEvent> mKeyQueue = new Queue<KeyEvent>();
    private HashSet<int> mKeysDown = new HashSet<int>();
    private BaseAI mAI;

    public static InputSys Instance
    {
        get
        {
            if (_Instance == null)
                _Instance = CGameRoot.GetGameSystem<InputSys>();
            return _Instance;
        }
    }

    public BaseAI CurAI
    {
        get { return mAI; }
    }

    /// <summary>
    /// The direction key of a yaw in degrees (0 is +z, 90 is +x), in 45-degree sectors as
    /// Character.GetDirByDegree.
    /// </summary>
    public static int GetDirKeyByDegree(float degree)
    {
        degree %= 360f;
        if (degree < 0f)
            degree += 360f;
        return sDirKeys[(int)System.Math.Ceiling((degree - 22.5f) / 45f) & 7];
    }

    public override void SysUpdate()
    {
        base.SysUpdate();
        if (mAI != null)
            mAI.Update(Time.deltaTime);
    }

    public bool ReadKey(ref KeyEvent keyEvent)
    {
        if (mKeyQueue.Count == 0)
            return false;
        KeyEvent next = mKeyQueue.Dequeue();
        keyEvent.m_eType = next.m_eType;
        keyEvent.m_nKeyCode = next.m_nKeyCode;
        return true;
    }

    public bool GetKeyState(int nKeyCode)
    {
        return mKeysDown.Contains(nKeyCode);
    }

    public void PostKeyDown(int nKeyCode)
    {
        mKeysDown.Add(nKeyCode);
        mKeyQueue.Enqueue(new KeyEvent { m_eType = KeyEventType.EVENT_KEY_DOWN, m_nKeyCode = nKeyCode });
    }

    public void PostKeyUp(int nKeyCode)
    {
        mKeysDown.Remove(nKeyCode);
        mKeyQueue.Enqueue(new KeyEvent { m_eType = KeyEventType.EVENT_KEY_UP, m_nKeyCode = nKeyCode });
    }

    /// <summary>
    /// A button press: D also posts D_ (the press that a shot, block or rebound takes) and D_D (a
    /// follow-up press), S also posts D_S (the pass out of a layup).
    /// </summary>
    public void PressKey(KeyCodeType key)
    {
        PostKeyDown((int)key);
        if (key == KeyCodeType.KEYCODE_D)
        {
            PostKeyDown((int)KeyCodeType.KEYCODE_D_);
            PostKeyDown((int)KeyCodeType.KEYCODE_D_D);
        }
        else if (key == KeyCodeType.KEYCODE_S)
        {
            PostKeyDown((int)KeyCodeType.KEYCODE_D_S);
        }
    }

    public void ReleaseKey(KeyCodeType key)
    {
        PostKeyUp((int)key);
        if (key == KeyCodeType.KEYCODE_D)
        {
            PostKeyUp((int)KeyCodeType.KEYCODE_D_);
            PostKeyUp((int)KeyCodeType.KEYCODE_D_D);
        }
        else if (key == KeyCodeType.KEYCODE_S)
        {
            PostKeyUp((int)KeyCodeType.KEYCODE_D_S);
        }
    }

    public KeyCodeType getKeyCodeByTouchIdx(int idx)
    {
        return (KeyCodeType)idx;
    }

    public void PostTouchDown(int idx)
    {
        if (mAI == null)
            PressKey(getKeyCodeByTouchIdx(idx));
    }

    public void PostTouchUp(int idx)
    {
        if (mAI == null)
            ReleaseKey(getKeyCodeByTouchIdx(idx));
    }

    public void ClearBuffer()
    {
        mKeyQueue.Clear();
        mKeysDown.Clear();
    }

    /// <summary>
    /// Drops the queued and held move keys (1 to 8) and keeps the others.
    /// </summary>
    public void ClearMoveBuffer()
    {
        KeyEvent[] events = mKeyQueue.ToArray();
        mKeyQueue.Clear();
        for (int i = 0; i < events.Length; i++)
        {
            if (!IsMoveKey(events[i].m_nKeyCode))
                mKeyQueue.Enqueue(events[i]);
        }
        mKeysDown.RemoveWhere(IsMoveKey);
    }

    private static bool IsMoveKey(int nKeyCode)
    {
        return nKeyCode >= 1 && nKeyCode <= 8;
    }

    public void OnKeyUp_A()
    {
        PostKeyUp((int)KeyCodeType.KEYCODE_A);
    }

    public void OnKeyUp_D()
    {
        PostKeyUp((int)KeyCodeType.KEYCODE_D);
    }

    public void OnKeyUp_D_()
    {
        PostKeyUp((int)KeyCodeType.KEYCODE_D_);
    }

    public void OnKeyUp_E()
    {
        PostKeyUp((int)KeyCodeType.KEYCODE_E);
    }

    public void OnKeyUp_F()
    {
        PostKeyUp((int)KeyCodeType.KEYCODE_F);
    }

    public void OnKeyUp_Q()
    {
        PostKeyUp((int)KeyCodeType.KEYCODE_Q);
    }

    /// <summary>
    /// Puts the drill of the type in place of the player, or gives the input back with NONE
    /// (LMAIInputSrc.LUA_COMMON_INPUT_SRC). The keys that the previous drill holds are released.
    /// </summary>
    public void ChangeAIInputSrc(AIType type)
    {
        if (mAI != null)
            mAI.ReleaseKeys();
        mAI = null;
        if (type == AIType.NONE)
            return;
        BaseAI ai = SimpleAIFactory.CreateAI(type);
        ai.Init();
        ai.ResetState();
        mAI = ai;
    }
}
