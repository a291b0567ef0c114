/*
 * Holds one input event: its input type and its key code.
 */
using UnityEngine;
using Cmd;
using System.Xml.Serialization;
using ErrorCode;

public class KeyEvent
{
    public KeyEventType m_eType;       // 输入类型

    public int m_nKeyCode;  // 按键码
}
