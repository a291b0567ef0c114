// Stand-in for DynamicBone: the bone chain's settings and its colliders, as the game configures them. Physics stays
// plain, so the bones do not swing.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Fields only, with no LateUpdate: unlike the DynamicBone asset, which moves the m_Root chain each
/// frame, nothing here reads these settings or moves a transform.
/// </summary>
public class DynamicBone : MonoBehaviour
{
    public enum FreezeAxis
    {
        None,
        X,
        Y,
        Z
    }

    public Transform m_Root;
    public float m_Damping;
    public AnimationCurve m_DampingDistrib;
    public float m_Elasticity;
    public AnimationCurve m_ElasticityDistrib;
    public float m_Stiffness;
    public AnimationCurve m_StiffnessDistrib;
    public float m_Inert;
    public AnimationCurve m_InertDistrib;
    public float m_Radius;
    public AnimationCurve m_RadiusDistrib;
    public float m_EndLength;
    public Vector3 m_EndOffset;
    public Vector3 m_Gravity;
    public Vector3 m_Force;
    public List<DynamicBoneCollider> m_Colliders = new List<DynamicBoneCollider>();
    public List<Transform> m_Exclusions = new List<Transform>();
    public FreezeAxis m_FreezeAxis;
    public bool m_DistantDisable;
    public Transform m_ReferenceObject;
    public float m_DistanceToObject;
}

public class DynamicBoneCollider : MonoBehaviour
{
    public enum Direction
    {
        X,
        Y,
        Z
    }

    public enum Bound
    {
        Outside,
        Inside
    }

    public Vector3 m_Center;
    public float m_Radius;
    public float m_Height;
    public Direction m_Direction;
    public Bound m_Bound;
}
