/*
 * Builds four dynamic-bone setups in code and stores them in Configs, rooted at the hair,
 * left_boob, right_boob and skirt nodes. Each setup gets two collider entries with zero size at
 * the origin and zero base values for damping, elasticity, inertia, radius and stiffness. Each
 * setup also gets one three-key curve shape, which is reused for all five of its distribution
 * lists. The constructor leaves Configs empty, so Init must run before the list is read.
 */
using System.Collections.Generic;
using UnityEngine;
using Fs;

public class DynamicBoneConfig
{
    /// <summary>
    /// Public and mutable, so callers can edit the entries after Init, but a later Init call throws
    /// those entries away.
    /// </summary>
    public List<DynamicBoneXml> Configs = new List<DynamicBoneXml>();

    public DynamicBoneConfig()
    {
    }

    /// <summary>
    /// Clearing first makes Init repeatable: two calls still leave exactly four entries, not eight.
    /// </summary>
    public void Init()
    {
        Configs.Clear();

        // 头发配置 1
        DynamicBoneXml db1 = new DynamicBoneXml();
        db1.Root = "hair";
        // The two colliders of a setup differ only in ColliderName; Bound, Direction, Height and
        // Radius hold the same literals, and Center is the origin.
        ColliderInfoXml c1 = new ColliderInfoXml();
        c1.ColliderName = "头发1";
        c1.Bound = 0;
        c1.Center = Vector3.zero;
        c1.Direction = 1;
        c1.Height = 0f;
        c1.Radius = 0f;
        db1.Collider.Add(c1);
        ColliderInfoXml c2 = new ColliderInfoXml();
        c2.ColliderName = "头发2"; 
        c2.Bound = 0;
        c2.Center = Vector3.zero;
        c2.Direction = 1;
        c2.Height = 0f;
        c2.Radius = 0f;
        db1.Collider.Add(c2);

        db1.Damping = 0f;
        // Clearing here means the damping curve holds only the three keys added below, whatever
        // the new object's list started with.
        db1.DampingDistrib.Clear();
        // The shape is value 2 at time 0, dropping to 1.5 at time 0.3, then staying at 1.5 up to
        // time 1, so the first 30 percent of the chain gets the larger value.
        Keyframe k1 = new Keyframe();
        k1.time = 0f;
        k1.value = 2f;
        // fTemp is reset to 0 before every key, so every in and out tangent set in this method is
        // 0, giving each key a flat slope.
        float fTemp = 0f;
        k1.outTangent = fTemp;
        k1.inTangent = fTemp;
        db1.DampingDistrib.Add(k1);
        Keyframe k2 = new Keyframe();
        k2.time = 0.3f;
        k2.value = 1.5f;
        fTemp = 0f;
        k2.outTangent = fTemp;
        k2.inTangent = fTemp;
        db1.DampingDistrib.Add(k2);
        Keyframe k3 = new Keyframe();
        k3.time = 1f;
        k3.value = 1.5f;
        fTemp = 0f;
        k3.outTangent = fTemp;
        k3.inTangent = fTemp;
        db1.DampingDistrib.Add(k3);

        // Each scalar base value and its distribution list are separate fields: the scalar is 0
        // while the list carries the 2 to 1.5 shape.
        db1.DistanceToObject = 0f;
        db1.DistantDisable = false;
        db1.Elasticity = 0f;
        // Keyframe is a struct, so each list receives its own copy of k1 to k3, and later edits to
        // one list's keys leave the other lists unchanged.
        db1.ElasticityDistrib.Add(k1);
        db1.ElasticityDistrib.Add(k2);
        db1.ElasticityDistrib.Add(k3);

        db1.EndLength = 0f;
        db1.EndOffset = Vector3.zero;
        // The exclusion and ReferenceObject are stored as names rather than object references, and
        // all four setups use the same two names.
        db1.Exclusions.Add("Exclusions1");
        db1.Force = Vector3.zero;
        db1.FreezeAxis = 1;
        db1.Gravity = Vector3.zero;
        db1.Inert = 0f;
        db1.InertDistrib.Add(k1);
        db1.InertDistrib.Add(k2);
        db1.InertDistrib.Add(k3);

        // Radius follows the same pattern as the other parameters: base 0 and the same three keys.
        db1.Radius = 0f;
        db1.RadiusDistrib.Add(k1);
        db1.RadiusDistrib.Add(k2);
        db1.RadiusDistrib.Add(k3);

        db1.ReferenceObject = "ReferenceObject1";
        db1.Stiffness = 0f;
        db1.StiffnessDistrib.Add(k1);
        db1.StiffnessDistrib.Add(k2);
        db1.StiffnessDistrib.Add(k3);

        // 左胸
        DynamicBoneXml db2 = new DynamicBoneXml();
        db2.Root = "left_boob";
        ColliderInfoXml c3 = new ColliderInfoXml();
        c3.ColliderName = "左胸1";
        c3.Bound = 0;
        c3.Center = Vector3.zero;
        c3.Direction = 1;
        c3.Height = 0f;
        c3.Radius = 0f;
        db2.Collider.Add(c3);
        ColliderInfoXml c4 = new ColliderInfoXml();
        c4.ColliderName = "左胸2";
        c4.Bound = 0;
        c4.Center = Vector3.zero;
        c4.Direction = 1;
        c4.Height = 0f;
        c4.Radius = 0f;
        db2.Collider.Add(c4);

        db2.Damping = 0f;
        db2.DampingDistrib.Clear();
        Keyframe k4 = new Keyframe();
        k4.time = 0f;
        k4.value = 2f;
        fTemp = 0f;
        k4.outTangent = fTemp;
        k4.inTangent = fTemp;
        db2.DampingDistrib.Add(k4);
        Keyframe k5 = new Keyframe();
        k5.time = 0.3f;
        k5.value = 1.5f;
        fTemp = 0f;
        k5.outTangent = fTemp;
        k5.inTangent = fTemp;
        db2.DampingDistrib.Add(k5);
        Keyframe k6 = new Keyframe();
        k6.time = 1f;
        k6.value = 1.5f;
        fTemp = 0f;
        k6.outTangent = fTemp;
        k6.inTangent = fTemp;
        db2.DampingDistrib.Add(k6);

        db2.DistanceToObject = 0f;
        db2.DistantDisable = false;
        db2.Elasticity = 0f;
        db2.ElasticityDistrib.Add(k4);
        db2.ElasticityDistrib.Add(k5);
        db2.ElasticityDistrib.Add(k6);

        db2.EndLength = 0f;
        db2.EndOffset = Vector3.zero;
        db2.Exclusions.Add("Exclusions1");
        db2.Force = Vector3.zero;
        db2.FreezeAxis = 1;
        db2.Gravity = Vector3.zero;
        db2.Inert = 0f;
        db2.InertDistrib.Add(k4);
        db2.InertDistrib.Add(k5);
        db2.InertDistrib.Add(k6);

        db2.Radius = 0f;
        db2.RadiusDistrib.Add(k4);
        db2.RadiusDistrib.Add(k5);
        db2.RadiusDistrib.Add(k6);

        db2.ReferenceObject = "ReferenceObject1";
        db2.Stiffness = 0f;
        db2.StiffnessDistrib.Add(k4);
        db2.StiffnessDistrib.Add(k5);
        db2.StiffnessDistrib.Add(k6);

        // 右胸
        DynamicBoneXml db3 = new DynamicBoneXml();
        // Same pattern again for the right side with keys k7 to k9, so the left and right entries
        // are identical apart from their names.
        db3.Root = "right_boob";
        ColliderInfoXml c5 = new ColliderInfoXml();
        c5.ColliderName = "右胸1";
        c5.Bound = 0;
        c5.Center = Vector3.zero;
        c5.Direction = 1;
        c5.Height = 0f;
        c5.Radius = 0f;
        db3.Collider.Add(c5);
        ColliderInfoXml c6 = new ColliderInfoXml();
        c6.ColliderName = "右胸2";
        c6.Bound = 0;
        c6.Center = Vector3.zero;
        c6.Direction = 1;
        c6.Height = 0f;
        c6.Radius = 0f;
        db3.Collider.Add(c6);

        db3.Damping = 0f;
        db3.DampingDistrib.Clear();
        Keyframe k7 = new Keyframe();
        k7.time = 0f;
        k7.value = 2f;
        fTemp = 0f;
        k7.outTangent = fTemp;
        k7.inTangent = fTemp;
        db3.DampingDistrib.Add(k7);
        Keyframe k8 = new Keyframe();
        k8.time = 0.3f;
        k8.value = 1.5f;
        fTemp = 0f;
        k8.outTangent = fTemp;
        k8.inTangent = fTemp;
        db3.DampingDistrib.Add(k8);
        Keyframe k9 = new Keyframe();
        k9.time = 1f;
        k9.value = 1.5f;
        fTemp = 0f;
        k9.outTangent = fTemp;
        k9.inTangent = fTemp;
        db3.DampingDistrib.Add(k9);

        db3.DistanceToObject = 0f;
        db3.DistantDisable = false;
        db3.Elasticity = 0f;
        db3.ElasticityDistrib.Add(k7);
        db3.ElasticityDistrib.Add(k8);
        db3.ElasticityDistrib.Add(k9);

        db3.EndLength = 0f;
        db3.EndOffset = Vector3.zero;
        db3.Exclusions.Add("Exclusions1");
        db3.Force = Vector3.zero;
        db3.FreezeAxis = 1;
        db3.Gravity = Vector3.zero;
        db3.Inert = 0f;
        db3.InertDistrib.Add(k7);
        db3.InertDistrib.Add(k8);
        db3.InertDistrib.Add(k9);

        db3.Radius = 0f;
        db3.RadiusDistrib.Add(k7);
        db3.RadiusDistrib.Add(k8);
        db3.RadiusDistrib.Add(k9);

        db3.ReferenceObject = "ReferenceObject1";
        db3.Stiffness = 0f;
        db3.StiffnessDistrib.Add(k7);
        db3.StiffnessDistrib.Add(k8);
        db3.StiffnessDistrib.Add(k9);

        // 裙子
        DynamicBoneXml db4 = new DynamicBoneXml();
        // The skirt setup repeats the same curve values and zero base values under its own root
        // and collider names.
        db4.Root = "skirt";
        ColliderInfoXml c7 = new ColliderInfoXml();
        c7.ColliderName = "裙子1";
        c7.Bound = 0;
        c7.Center = Vector3.zero;
        c7.Direction = 1;
        c7.Height = 0f;
        c7.Radius = 0f;
        db4.Collider.Add(c7);
        ColliderInfoXml c8 = new ColliderInfoXml();
        c8.ColliderName = "裙子2";
        c8.Bound = 0;
        c8.Center = Vector3.zero;
        c8.Direction = 1;
        c8.Height = 0f;
        c8.Radius = 0f;
        db4.Collider.Add(c8);

        db4.Damping = 0f;
        db4.DampingDistrib.Clear();
        Keyframe k10 = new Keyframe();
        k10.time = 0f;
        k10.value = 2f;
        fTemp = 0f;
        k10.outTangent = fTemp;
        k10.inTangent = fTemp;
        db4.DampingDistrib.Add(k10);
        Keyframe k11 = new Keyframe();
        k11.time = 0.3f;
        k11.value = 1.5f;
        fTemp = 0f;
        k11.outTangent = fTemp;
        k11.inTangent = fTemp;
        db4.DampingDistrib.Add(k11);
        Keyframe k12 = new Keyframe();
        k12.time = 1f;
        k12.value = 1.5f;
        fTemp = 0f;
        k12.outTangent = fTemp;
        k12.inTangent = fTemp;
        db4.DampingDistrib.Add(k9);

        db4.DistanceToObject = 0f;
        db4.DistantDisable = false;
        db4.Elasticity = 0f;
        db4.ElasticityDistrib.Add(k10);
        db4.ElasticityDistrib.Add(k11);
        db4.ElasticityDistrib.Add(k12);

        db4.EndLength = 0f;
        db4.EndOffset = Vector3.zero;
        db4.Exclusions.Add("Exclusions1");
        db4.Force = Vector3.zero;
        db4.FreezeAxis = 1;
        db4.Gravity = Vector3.zero;
        db4.Inert = 0f;
        db4.InertDistrib.Add(k10);
        db4.InertDistrib.Add(k11);
        db4.InertDistrib.Add(k12);

        db4.Radius = 0f;
        db4.RadiusDistrib.Add(k10);
        db4.RadiusDistrib.Add(k11);
        db4.RadiusDistrib.Add(k12);

        db4.ReferenceObject = "ReferenceObject1";
        db4.Stiffness = 0f;
        db4.StiffnessDistrib.Add(k10);
        db4.StiffnessDistrib.Add(k11);
        db4.StiffnessDistrib.Add(k12);

        // The append order sets the indices: 0 hair, 1 left, 2 right, 3 skirt, which matters to
        // any consumer that reads Configs by position.
        Configs.Add(db1);
        Configs.Add(db2);
        Configs.Add(db3);
        Configs.Add(db4);
    }
}
