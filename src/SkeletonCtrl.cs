/*
 * Holds references to a character skeleton's bones and anchor points as public Transform fields,
 * with no logic of its own.
 */
using UnityEngine;

public class SkeletonCtrl : MonoBehaviour
{

    public Transform m_bBack;
    public Transform m_bGlass;
    public Transform m_bHair;
    public Transform m_bHand_r;
    public Transform m_bHead;
    /// <summary>
    /// Six catch points: left, middle and right, each in a normal and a high variant.
    /// </summary>
    public Transform m_catchLeftNormal;
    public Transform m_catchLeftHigh;
    public Transform m_catchMiddleNormal;
    public Transform m_catchMiddleHigh;
    public Transform m_catchRightNormal;
    public Transform m_catchRightHigh;
    public Transform m_face;
    public Transform m_leftFoot;
    public Transform m_rightFoot;
    public Transform m_Bip001;
}
