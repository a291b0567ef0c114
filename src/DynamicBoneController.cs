/*
 * Sets up physics chain components on a character from table data. Start adds one DynamicBone per
 * DynamicType to this object. InitDynamicBone then applies the per-type defaults from
 * TableMgrSys.Instance.Dynamic_Bone_Config, and ReplaceDynamicBone overwrites those same
 * components for each model id in mCurrentWearModel that has an entry in Special_Bone_Config. Both
 * passes resolve root, collider, exclusion and reference names against this object's hierarchy
 * through FindNode, and turn integer codes for direction, bound and freeze axis into the component
 * enums. The Xml-shaped classes carry those settings, and the Init*Parameter methods hold fixed
 * per-type values written directly in code.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using Ghost.Extensions;

/// <summary>
/// Members take the implicit values 0 to 3. Start relies on DynamicSkirt being the last and highest
/// value, because it creates one component per value by counting up to it.
/// </summary>
public enum DynamicType
{
	DynamicHair,
	DynamicLBoob,
	DynamicRBoob,
	DynamicSkirt,
}

/// <summary>
/// Collider settings as plain data. ColliderName is the node that receives the collider component.
/// Direction 0 maps to X, 1 to Y and any other value to Z. Bound 0 maps to Outside and any other
/// value to Inside.
/// </summary>
public class ColliderInfoXml
{
	public string ColliderName = string.Empty;
	public Vector3 Center = Vector3.zero;
	public float Radius = 0f;
	public float Height = 0f;
	public int Direction = 0;
	public int Bound = 0;
}

/// <summary>
/// Settings for one default chain, keyed by DynamicType in the table that InitDynamicBone reads.
/// Root, Exclusions, ReferenceObject and the collider names are node names resolved against the
/// character. Each *Distrib list becomes a fresh AnimationCurve, and FreezeAxis codes 0 to 3 mean
/// None, X, Y and Z.
/// </summary>
public class DynamicBoneXml
{
	public float Damping = 0.0f;
	public float Elasticity = 0f;
	public float Stiffness = 0f;
	public float Inert = 0f;
	public float Radius = 0f;
	public float EndLength = 0f;
	public int FreezeAxis = 0;
	public bool DistantDisable = false;
	public float DistanceToObject = 0f;
	
	public string Root = string.Empty;
	public List<ColliderInfoXml> Collider = new List<ColliderInfoXml>();
	public List<Keyframe> DampingDistrib = new List<Keyframe>();
	public List<Keyframe> ElasticityDistrib = new List<Keyframe>();
	public List<Keyframe> StiffnessDistrib = new List<Keyframe>();
	public List<Keyframe> InertDistrib = new List<Keyframe>();
	public List<Keyframe> RadiusDistrib = new List<Keyframe>();	
	public Vector3 EndOffset = Vector3.zero;
	public Vector3 Gravity = Vector3.zero;
	public Vector3 Force = Vector3.zero;
	public List<string> Exclusions = new List<string>();
	public string ReferenceObject = string.Empty;
} 

/// <summary>
/// The same settings as DynamicBoneXml plus ModelID, applied by ReplaceDynamicBone as per-model
/// overrides. Which of the four components an entry overrides is chosen from Root, not from a type
/// field, so Root must exactly equal one of the four node names tested there.
/// </summary>
public class SpecialDynamicBoneXml
{	
	public float Damping = 0.0f;
	public float Elasticity = 0f;
	public float Stiffness = 0f;
	public float Inert = 0f;
	public float Radius = 0f;
	public float EndLength = 0f;
	public int FreezeAxis = 0;
	public bool DistantDisable = false;
	public float DistanceToObject = 0f;
	
	public List<int> ModelID = new List<int>();
	public string Root = string.Empty;
	public List<ColliderInfoXml> Collider = new List<ColliderInfoXml>();
	public List<Keyframe> DampingDistrib = new List<Keyframe>();
	public List<Keyframe> ElasticityDistrib = new List<Keyframe>();
	public List<Keyframe> StiffnessDistrib = new List<Keyframe>();
	public List<Keyframe> InertDistrib = new List<Keyframe>();
	public List<Keyframe> RadiusDistrib = new List<Keyframe> ();	
	public Vector3 EndOffset = Vector3.zero;
	public Vector3 Gravity = Vector3.zero;
	public Vector3 Force = Vector3.zero;
	public List<string> Exclusions = new List<string>();
	public string ReferenceObject = string.Empty;
} 

/// <summary>
/// Holds a list of override entries; Init replaces the list contents with one sample entry built in
/// code.
/// </summary>
public class SpecialBoneConfig
{
	public List<SpecialDynamicBoneXml> Configs = new List<SpecialDynamicBoneXml>();
	
	public void Init()
	{
		// Clearing first means that calling Init again still leaves exactly one entry instead of
		// appending another.
		Configs.Clear();
		
		SpecialDynamicBoneXml data = new SpecialDynamicBoneXml();
		data.ModelID = new List<int>(){0,0};
		data.Root = "hair";
		
		ColliderInfoXml collider = new ColliderInfoXml();
		collider.ColliderName = "头发1";
		collider.Bound = 0;
		collider.Center = new Vector3();
		collider.Direction = 1;
		collider.Height = 0;
		collider.Radius = 0;
		data.Collider.Add(collider);
		
		ColliderInfoXml collider1 = new ColliderInfoXml();
		collider1.ColliderName = "头发2";
		collider1.Bound = 0;
		collider1.Center = new Vector3();
		collider1.Direction = 1;
		collider1.Height = 0;
		collider1.Radius = 0;
		data.Collider.Add(collider1);
		
		data.Damping = 0f;

		data.DampingDistrib.Clear();
		
		// Three keys with flat tangents: value 2 at time 0, falling to 1.5 at time 0.3, then
		// staying at 1.5 until time 1. Evaluated as a curve, time 0.5 gives 1.5.
		Keyframe keyframe = new Keyframe();
		keyframe.time = 0;
		keyframe.value = 2f;
		keyframe.outTangent = keyframe.inTangent = 0f;
		data.DampingDistrib.Add(keyframe);
		
		Keyframe keyframe1 = new Keyframe();
		keyframe1.time = 0.3f;
		keyframe1.value = 1.5f;
		keyframe1.outTangent = keyframe1.inTangent = 0f;
		data.DampingDistrib.Add(keyframe1);

		Keyframe keyframe2 = new Keyframe();
		keyframe2.time = 1f;
		keyframe2.value = 1.5f;
		keyframe2.outTangent = keyframe2.inTangent = 0f;
		data.DampingDistrib.Add(keyframe2);
		
		data.DistanceToObject = 0;
		data.DistantDisable = false;
		data.Elasticity = 0f;
		// Keyframe is a struct, so each Add stores a copy. The same three keys can be reused for
		// the elasticity, inert, radius and stiffness lists without those lists sharing state.
		data.ElasticityDistrib.Add(keyframe);
		data.ElasticityDistrib.Add(keyframe1);
		data.ElasticityDistrib.Add(keyframe2);
		data.EndLength = 0f;
		data.EndOffset = new Vector3();
		data.Exclusions.Add("Exclusions1");
		data.Force = new Vector3();
		// Code 1 decodes to FreezeAxis.X when the entry is applied.
		data.FreezeAxis = 1;
		data.Gravity = new Vector3();
		data.Inert = 0f;
		data.InertDistrib.Add(keyframe);
		data.InertDistrib.Add(keyframe1);
		data.InertDistrib.Add(keyframe2);
		data.Radius = 0;
		data.RadiusDistrib.Add(keyframe);
		data.RadiusDistrib.Add(keyframe1);
		data.RadiusDistrib.Add(keyframe2);
		data.ReferenceObject ="ReferenceObject1";
		data.Stiffness = 0;
		data.StiffnessDistrib.Add(keyframe);
		data.StiffnessDistrib.Add(keyframe1);
		data.StiffnessDistrib.Add(keyframe2);
		
		Configs.Add(data);
	}
} 

/// <summary>
/// mCurrentWearModel must be filled before Start runs. The overrides are applied only once, from
/// Start, and nothing in this class applies them again afterwards.
/// </summary>
public class DynamicBoneController : MonoBehaviour
{
	/// <summary>
	/// Filled only in Start. It stays empty if the object already had DynamicBone components, and
	/// in that case no configuration runs at all.
	/// </summary>
	public Dictionary<DynamicType,DynamicBone> dicBones = new Dictionary<DynamicType, DynamicBone>();
	/// <summary>
	/// Model ids whose Special_Bone_Config entries override the defaults. They are applied in list
	/// order, so a later id with the same root overwrites an earlier one.
	/// </summary>
	public List<int> mCurrentWearModel = new List<int>();
    /// <summary>
    /// Static, so every instance shares them. ReplaceDynamicBone compares literal strings rather
    /// than these fields, so editing them does not change which entries match.
    /// </summary>
    public static string mLeftBoob = "Bip001 L Boob";
    public static string mRightBoom = "Bip001 R Boob";

	void Start () {
		// Any DynamicBone already on the object makes Start return at once, without creating
		// components or applying either configuration pass.
		DynamicBone[] bones = gameObject.GetComponents<DynamicBone>();
		if(bones.Length > 0)
		{
			return;
		}
		
		// DynamicSkirt is 3, so the loop bound is 4. One component is added for each of the four
		// types and stored under the loop counter cast back to the enum.
		for(int i = 0 ; i < (int)DynamicType.DynamicSkirt + 1 ; i++)
		{
			dicBones[(DynamicType)i] = gameObject.AddComponent<DynamicBone>();
		}
		
		// Defaults are applied first, so the overrides, which write to the same four components,
		// take precedence.
		InitDynamicBone();
		ReplaceDynamicBone();		
	}
	
	void OnDestroy()
	{
		// Removal runs only while the object is active in the hierarchy. It destroys every
		// DynamicBone on this object, including ones Start did not create. Collider components
		// added on other nodes are left in place.
		if(gameObject.activeInHierarchy)
		{
			DynamicBone[] bones = gameObject.GetComponents<DynamicBone>();
			for(int i =0; i< bones.Length;++i)
			{
				GameObject.DestroyImmediate(bones[i]);
				bones[i] = null;
			}
			bones = null;
		}
		
		// After this, dicBones and mCurrentWearModel are null, so any later call into the
		// configuration methods would fail on them.
		if(dicBones != null)
		{
			dicBones.Clear();
			dicBones = null;
		}
		
		if(mCurrentWearModel != null)
		{
			mCurrentWearModel.Clear();
			mCurrentWearModel = null;
		}
		
	}

	/// <summary>
	/// Each table key is a DynamicType; keys with no component in dicBones, or a null one, are
	/// skipped. Colliders are always created as new components and appended to m_Colliders without
	/// clearing, so running this pass twice gives each node two colliders.
	/// </summary>
	void InitDynamicBone()
	{
		foreach(var item in TableMgrSys.Instance.Dynamic_Bone_Config)
		{
			if(dicBones.ContainsKey(item.Key))
			{
				DynamicBone bone = dicBones[item.Key];
				if(bone != null)
				{
					DynamicBoneXml boneInfo = item.Value;
					// The root is assigned whatever FindNode returns, so an unknown name replaces
					// any previous root with that result.
					bone.m_Root = gameObject.FindNode(boneInfo.Root);
					for(int i = 0 ; i < boneInfo.Collider.Count ; i++)
					{
						// Collider entries whose node is not found are skipped without any report.
						Transform trans = gameObject.FindNode(boneInfo.Collider[i].ColliderName);
						if(trans != null)
						{
							ColliderInfoXml colliderInfo = boneInfo.Collider[i];
							DynamicBoneCollider collider = trans.gameObject.AddComponent<DynamicBoneCollider>();
							collider.m_Center.x = colliderInfo.Center.x;
							collider.m_Center.y = colliderInfo.Center.y;
							collider.m_Center.z = colliderInfo.Center.z;
							collider.m_Radius = colliderInfo.Radius;
							collider.m_Height = colliderInfo.Height;
							// 0 gives X and 1 gives Y; any other value, including a negative one,
							// gives Z.
							if(colliderInfo.Direction == 0)
							{
								collider.m_Direction = DynamicBoneCollider.Direction.X;
							}
							else if(colliderInfo.Direction == 1)
							{
								collider.m_Direction = DynamicBoneCollider.Direction.Y;
							}
							else
							{
								collider.m_Direction = DynamicBoneCollider.Direction.Z;
							}
							
							// Only 0 means Outside; every other value means Inside.
							if(colliderInfo.Bound == 0)
							{
								collider.m_Bound = DynamicBoneCollider.Bound.Outside;
							}
							else
							{
								collider.m_Bound = DynamicBoneCollider.Bound.Inside;
							}
							bone.m_Colliders.Add(collider);
						}
					}
					
					bone.m_Damping = boneInfo.Damping;
					// A new curve replaces the old one, so keys are never merged, and an empty
					// list yields a curve with no keys. Each key is rebuilt field by field,
					// including tangentMode.
					bone.m_DampingDistrib = new AnimationCurve();

					for(int i = 0 ; i < boneInfo.DampingDistrib.Count ; i++)
					{
						Keyframe keyFrame = new Keyframe();
						keyFrame.time = boneInfo.DampingDistrib[i].time;
						keyFrame.value = boneInfo.DampingDistrib[i].value;
						keyFrame.inTangent = boneInfo.DampingDistrib[i].inTangent;
						keyFrame.outTangent = boneInfo.DampingDistrib[i].outTangent;
						keyFrame.tangentMode = boneInfo.DampingDistrib[i].tangentMode;
						bone.m_DampingDistrib.AddKey(keyFrame);
					}
					
					bone.m_Elasticity = boneInfo.Elasticity;
					bone.m_ElasticityDistrib = new AnimationCurve();
					for(int i = 0 ; i < boneInfo.ElasticityDistrib.Count ; i++)
					{
						Keyframe keyFrame = new Keyframe();
						keyFrame.time = boneInfo.ElasticityDistrib[i].time;
						keyFrame.value = boneInfo.ElasticityDistrib[i].value;
						keyFrame.inTangent = boneInfo.ElasticityDistrib[i].inTangent;
						keyFrame.outTangent = boneInfo.ElasticityDistrib[i].outTangent;
						keyFrame.tangentMode = boneInfo.ElasticityDistrib[i].tangentMode;
						bone.m_ElasticityDistrib.AddKey(keyFrame);
					}
					
					bone.m_Stiffness = boneInfo.Stiffness;
					bone.m_StiffnessDistrib = new AnimationCurve();
					for(int i = 0 ; i < boneInfo.StiffnessDistrib.Count ; i++)
					{
						Keyframe keyFrame = new Keyframe();
						keyFrame.time = boneInfo.StiffnessDistrib[i].time;
						keyFrame.value = boneInfo.StiffnessDistrib[i].value;
						keyFrame.inTangent = boneInfo.StiffnessDistrib[i].inTangent;
						keyFrame.outTangent = boneInfo.StiffnessDistrib[i].outTangent;
						keyFrame.tangentMode = boneInfo.StiffnessDistrib[i].tangentMode;
						bone.m_StiffnessDistrib.AddKey(keyFrame);
					}
					
					bone.m_Inert = boneInfo.Inert;
					bone.m_InertDistrib = new AnimationCurve();
					for(int i = 0 ; i < boneInfo.InertDistrib.Count ; i++)
					{
						Keyframe keyFrame = new Keyframe();
						keyFrame.time = boneInfo.InertDistrib[i].time;
						keyFrame.value = boneInfo.InertDistrib[i].value;
						keyFrame.inTangent = boneInfo.InertDistrib[i].inTangent;
						keyFrame.outTangent = boneInfo.InertDistrib[i].outTangent;
						keyFrame.tangentMode = boneInfo.InertDistrib[i].tangentMode;
						bone.m_InertDistrib.AddKey(keyFrame);
					}
					
					bone.m_Radius = boneInfo.Radius;
					bone.m_RadiusDistrib = new AnimationCurve();
					
					for(int i = 0 ; i < boneInfo.RadiusDistrib.Count ; i++)
					{
						Keyframe keyFrame = new Keyframe();
						keyFrame.time = boneInfo.RadiusDistrib[i].time;
						keyFrame.value = boneInfo.RadiusDistrib[i].value;
						keyFrame.inTangent = boneInfo.RadiusDistrib[i].inTangent;
						keyFrame.outTangent = boneInfo.RadiusDistrib[i].outTangent;
						keyFrame.tangentMode = boneInfo.RadiusDistrib[i].tangentMode;
						bone.m_RadiusDistrib.AddKey(keyFrame);
					}
	
					bone.m_DistanceToObject = boneInfo.DistanceToObject;
					bone.m_DistantDisable = boneInfo.DistantDisable;
					bone.m_EndLength = boneInfo.EndLength;
					bone.m_EndOffset.x = boneInfo.EndOffset.x;
					bone.m_EndOffset.y = boneInfo.EndOffset.y;
					bone.m_EndOffset.z = boneInfo.EndOffset.z;
					
					// Exclusions are appended to whatever the component already lists, and names
					// that do not resolve are dropped.
					for(int i = 0 ; i < boneInfo.Exclusions.Count ; i++)
					{
						Transform trans = gameObject.FindNode(boneInfo.Exclusions[i]);
						if(trans != null)
						{
							bone.m_Exclusions.Add(trans);
						}
					}
					
					// The reference object changes only when the name resolves; otherwise the
					// component keeps its current value.
					Transform transform = gameObject.FindNode(boneInfo.ReferenceObject);
					if(transform != null)
					{
						bone.m_ReferenceObject = transform;
					}
					
					bone.m_Force.x = boneInfo.Force.x;
					bone.m_Force.y = boneInfo.Force.y;
					bone.m_Force.z = boneInfo.Force.z;
					
					// Codes outside 0 to 3 leave m_FreezeAxis unchanged.
					if(boneInfo.FreezeAxis == 0)
					{
						bone.m_FreezeAxis = DynamicBone.FreezeAxis.None;
					}
					else if(boneInfo.FreezeAxis == 1)
					{
						bone.m_FreezeAxis = DynamicBone.FreezeAxis.X;
					}
					else if(boneInfo.FreezeAxis == 2)
					{
						bone.m_FreezeAxis = DynamicBone.FreezeAxis.Y;
					}
					else if(boneInfo.FreezeAxis == 3)
					{
						bone.m_FreezeAxis = DynamicBone.FreezeAxis.Z;
					}
					
					bone.m_Gravity.x = boneInfo.Gravity.x;
					bone.m_Gravity.y = boneInfo.Gravity.y;
					bone.m_Gravity.z = boneInfo.Gravity.z;
				}
			}
		}
	}
	
	/// <summary>
	/// Walks mCurrentWearModel in order. For each id found in Special_Bone_Config, it picks the
	/// target component by the entry's Root string. For example, Root "Bip001 Pelvis" rewrites the
	/// skirt component; any other root string leaves bone null, and the entry is skipped.
	/// </summary>
	void ReplaceDynamicBone()
	{
		for(int i = 0 ; i < mCurrentWearModel.Count ; i++)
		{
			if(TableMgrSys.Instance.Special_Bone_Config.ContainsKey(mCurrentWearModel[i]))
			{
				SpecialDynamicBoneXml boneInfo = TableMgrSys.Instance.Special_Bone_Config[mCurrentWearModel[i]];
				DynamicBone bone = null;
				if(boneInfo.Root.Equals("Bone_hair"))
				{
					// Indexing dicBones throws if the key is absent. Start fills all four keys
					// before calling this method, which keeps these lookups valid.
					bone = dicBones[DynamicType.DynamicHair];
				}
				else if(boneInfo.Root.Equals("Bip001 L Boob"))
				{
					bone = dicBones[DynamicType.DynamicLBoob];
				}
				else if(boneInfo.Root.Equals("Bip001 R Boob"))
				{
					bone = dicBones[DynamicType.DynamicRBoob];
				}
				else if(boneInfo.Root.Equals("Bip001 Pelvis"))
				{
					bone = dicBones[DynamicType.DynamicSkirt];
				}
				
				if(bone != null)
				{
					bone.m_Root = gameObject.FindNode(boneInfo.Root);
					// Unlike the default pass, colliders are cleared first. The override's list
					// therefore replaces the defaults instead of adding to them.
					bone.m_Colliders.Clear();
					for(int j = 0 ; j < boneInfo.Collider.Count ; j++)
					{
						Transform trans = gameObject.FindNode(boneInfo.Collider[j].ColliderName);
						if(trans != null)
						{
							ColliderInfoXml colliderInfo = boneInfo.Collider[j];
							// An existing collider on the node is reused and overwritten, so a
							// node that already has a collider from the default pass is updated in
							// place rather than getting a second one.
							DynamicBoneCollider collider = trans.gameObject.GetComponent<DynamicBoneCollider>();
							if(collider == null)
							{
								collider = trans.gameObject.AddComponent<DynamicBoneCollider>();
							}
							collider.m_Center.x = colliderInfo.Center.x;
							collider.m_Center.y = colliderInfo.Center.y;
							collider.m_Center.z = colliderInfo.Center.z;
							collider.m_Radius = colliderInfo.Radius;
							collider.m_Height = colliderInfo.Height;
							if(colliderInfo.Direction == 0)
							{
								collider.m_Direction = DynamicBoneCollider.Direction.X;
							}
							else if(colliderInfo.Direction == 1)
							{
								collider.m_Direction = DynamicBoneCollider.Direction.Y;
							}
							else
							{
								collider.m_Direction = DynamicBoneCollider.Direction.Z;
							}
							
							if(colliderInfo.Bound == 0)
							{
								collider.m_Bound = DynamicBoneCollider.Bound.Outside;
							}
							else
							{
								collider.m_Bound = DynamicBoneCollider.Bound.Inside;
							}
							
							bone.m_Colliders.Add(collider);
						}
					}
					
					bone.m_Damping = boneInfo.Damping;
					// Same rebuild as the default pass: each distribution list becomes a brand-new
					// curve, and the default curve is discarded.
					bone.m_DampingDistrib = new AnimationCurve();
					for(int j = 0 ; j < boneInfo.DampingDistrib.Count ; j++)
					{
						Keyframe keyFrame = new Keyframe();
						keyFrame.time = boneInfo.DampingDistrib[j].time;
						keyFrame.value = boneInfo.DampingDistrib[j].value;
						keyFrame.inTangent = boneInfo.DampingDistrib[j].inTangent;
						keyFrame.outTangent = boneInfo.DampingDistrib[j].outTangent;
						keyFrame.tangentMode = boneInfo.DampingDistrib[j].tangentMode;
						bone.m_DampingDistrib.AddKey(keyFrame);
					}
					
					bone.m_Elasticity = boneInfo.Elasticity;
					bone.m_ElasticityDistrib = new AnimationCurve();
					for(int j = 0 ; j < boneInfo.ElasticityDistrib.Count ; j++)
					{
						Keyframe keyFrame = new Keyframe();
						keyFrame.time = boneInfo.ElasticityDistrib[j].time;
						keyFrame.value = boneInfo.ElasticityDistrib[j].value;
						keyFrame.inTangent = boneInfo.ElasticityDistrib[j].inTangent;
						keyFrame.outTangent = boneInfo.ElasticityDistrib[j].outTangent;
						keyFrame.tangentMode = boneInfo.ElasticityDistrib[j].tangentMode;
						bone.m_ElasticityDistrib.AddKey(keyFrame);
					}
					
					bone.m_Stiffness = boneInfo.Stiffness;
					bone.m_StiffnessDistrib = new AnimationCurve();
					for(int j = 0 ; j < boneInfo.StiffnessDistrib.Count ; j++)
					{
						Keyframe keyFrame = new Keyframe();
						keyFrame.time = boneInfo.StiffnessDistrib[j].time;
						keyFrame.value = boneInfo.StiffnessDistrib[j].value;
						keyFrame.inTangent = boneInfo.StiffnessDistrib[j].inTangent;
						keyFrame.outTangent = boneInfo.StiffnessDistrib[j].outTangent;
						keyFrame.tangentMode = boneInfo.StiffnessDistrib[j].tangentMode;
						bone.m_StiffnessDistrib.AddKey(keyFrame);
					}
					
					bone.m_Inert = boneInfo.Inert;
					bone.m_InertDistrib = new AnimationCurve();
					for(int j = 0 ; j < boneInfo.InertDistrib.Count ; j++)
					{
						Keyframe keyFrame = new Keyframe();
						keyFrame.time = boneInfo.InertDistrib[j].time;
						keyFrame.value = boneInfo.InertDistrib[j].value;
						keyFrame.inTangent = boneInfo.InertDistrib[j].inTangent;
						keyFrame.outTangent = boneInfo.InertDistrib[j].outTangent;
						keyFrame.tangentMode = boneInfo.InertDistrib[j].tangentMode;
						bone.m_InertDistrib.AddKey(keyFrame);
					}
					
					bone.m_Radius = boneInfo.Radius;
					bone.m_RadiusDistrib = new AnimationCurve();
					for(int j = 0 ; j < boneInfo.RadiusDistrib.Count ; j++)
					{
						Keyframe keyFrame = new Keyframe();
						keyFrame.time = boneInfo.RadiusDistrib[j].time;
						keyFrame.value = boneInfo.RadiusDistrib[j].value;
						keyFrame.inTangent = boneInfo.RadiusDistrib[j].inTangent;
						keyFrame.outTangent = boneInfo.RadiusDistrib[j].outTangent;
						keyFrame.tangentMode = boneInfo.RadiusDistrib[j].tangentMode;
						bone.m_RadiusDistrib.AddKey(keyFrame);
					}
	
					bone.m_DistanceToObject = boneInfo.DistanceToObject;
					bone.m_DistantDisable = boneInfo.DistantDisable;
					bone.m_EndLength = boneInfo.EndLength;
					bone.m_EndOffset.x = boneInfo.EndOffset.x;
					bone.m_EndOffset.y = boneInfo.EndOffset.y;
					bone.m_EndOffset.z = boneInfo.EndOffset.z;
					
					// Exclusions are also cleared before they are refilled, and names that do not
					// resolve are dropped, so the result can be shorter than the configured list.
					bone.m_Exclusions.Clear();
					for(int j = 0 ; j < boneInfo.Exclusions.Count ; j++)
					{
						Transform trans = gameObject.FindNode(boneInfo.Exclusions[j]);
						if(trans != null)
						{
							bone.m_Exclusions.Add(trans);
						}
					}
					
					// A reference name that does not resolve leaves the reference object set by
					// the default pass in place.
					Transform transform = gameObject.FindNode(boneInfo.ReferenceObject);
					if(transform != null)
					{
						bone.m_ReferenceObject = transform;
					}
					
					bone.m_Force.x = boneInfo.Force.x;
					bone.m_Force.y = boneInfo.Force.y;
					bone.m_Force.z = boneInfo.Force.z;
					
					// Out-of-range codes keep the freeze axis set by the default pass.
					if(boneInfo.FreezeAxis == 0)
					{
						bone.m_FreezeAxis = DynamicBone.FreezeAxis.None;
					}
					else if(boneInfo.FreezeAxis == 1)
					{
						bone.m_FreezeAxis = DynamicBone.FreezeAxis.X;
					}
					else if(boneInfo.FreezeAxis == 2)
					{
						bone.m_FreezeAxis = DynamicBone.FreezeAxis.Y;
					}
					else if(boneInfo.FreezeAxis == 3)
					{
						bone.m_FreezeAxis = DynamicBone.FreezeAxis.Z;
					}
					
					bone.m_Gravity.x = boneInfo.Gravity.x;
					bone.m_Gravity.y = boneInfo.Gravity.y;
					bone.m_Gravity.z = boneInfo.Gravity.z;
				}
			}
		}
	}

	//头发动态骨骼
	void InitHairParameter ()
	{		
		// Fixed hair settings that do not read the tables. Colliders are added to both upper arms
		// and the Spine2 node when those nodes are found, and each call adds new collider
		// components.
		DynamicBone bone = dicBones[DynamicType.DynamicHair];
		if(bone != null)
		{		
			bone.m_Root = gameObject.FindNode("Bone_hair");
		
			Transform ua = gameObject.FindNode("Bip001 L UpperArm");
			if(null != ua)
			{
				DynamicBoneCollider collider1 = ua.gameObject.AddComponent<DynamicBoneCollider>();
				collider1.m_Center.x = -0.1f;
				collider1.m_Radius = 0.06f;
				collider1.m_Height = 0.24f;
				collider1.m_Direction = DynamicBoneCollider.Direction.X;
				collider1.m_Bound = DynamicBoneCollider.Bound.Outside;
				bone.m_Colliders.Add(collider1);
			}
			Transform ua1 = gameObject.FindNode("Bip001 R UpperArm");
			if(null != ua1)
			{
				DynamicBoneCollider collider2 = ua1.gameObject.AddComponent<DynamicBoneCollider>();
				collider2.m_Center.x = -0.1f;
				collider2.m_Radius = 0.06f;
				collider2.m_Height = 0.24f;
				collider2.m_Direction = DynamicBoneCollider.Direction.X;
				collider2.m_Bound = DynamicBoneCollider.Bound.Outside;
				bone.m_Colliders.Add(collider2);
			}
			Transform spine1 = gameObject.FindNode("Bip001 Spine2");
			if(null != spine1)
			{
				DynamicBoneCollider collider3 = spine1.gameObject.AddComponent<DynamicBoneCollider>();
				collider3.m_Radius = 0.15f;
				collider3.m_Height = 0.46f;
				collider3.m_Direction = DynamicBoneCollider.Direction.X;
				collider3.m_Bound = DynamicBoneCollider.Bound.Outside;
				bone.m_Colliders.Add(collider3);
			}
	
			// Only these four scalars and the stiffness curve are written; the other curves and
			// vectors keep their current values.
			bone.m_Damping = 0.3f;
			bone.m_Elasticity = 0.1f;
			bone.m_Stiffness = 0.45f;
			bone.m_Inert = 0.853f;
			
			bone.m_StiffnessDistrib = new AnimationCurve();
			
			// Stiffness curve keys: 2 at time 0, 1.5 at 0.3 and 1.5 at 1, all with flat tangents.
			// This is the same shape as the sample keys in SpecialBoneConfig.Init.
			Keyframe dis0 = new Keyframe ();
			dis0.time = 0;
			dis0.value = 2.0f;
			dis0.outTangent = dis0.inTangent = 0.0f;
			
			Keyframe dis1 = new Keyframe ();
			dis1.time = 0.3f;
			dis1.value = 1.5f;
			dis1.outTangent = dis1.inTangent = 0.0f;
			
			Keyframe dis2 = new Keyframe ();
			dis2.time = 1.0f;
			dis2.value = 1.5f;
			dis2.outTangent = dis2.inTangent = 0.0f;
		
			bone.m_StiffnessDistrib.AddKey (dis0);
			bone.m_StiffnessDistrib.AddKey (dis1);	
			bone.m_StiffnessDistrib.AddKey (dis2);
			bone.m_Radius = 0.05f;
		}
	}
	
	void InitLBoobParameter ()
	{		
		// Both chest methods write identical values, so they differ only in which component they
		// target and which root node they use.
		DynamicBone bone = dicBones[DynamicType.DynamicLBoob];
		if(bone != null)
		{	
			bone.m_Root = gameObject.FindNode("Bip001 L Boob");
		
			bone.m_Damping = 0.07f;
			bone.m_Elasticity = 0.2f;
			bone.m_Stiffness = 0.45f;
			bone.m_Inert = 0.2f;		
			// Writing only m_Gravity.y leaves the x and z components as they were.
			bone.m_Gravity.y = 0f;
		}
	}
	
	void InitRBoobParameter ()
	{	
		DynamicBone bone = dicBones[DynamicType.DynamicRBoob];
		if(bone != null)
		{
			bone.m_Root = gameObject.FindNode("Bip001 R Boob");
		
			bone.m_Damping = 0.07f;
			bone.m_Elasticity = 0.2f;
			bone.m_Stiffness = 0.45f;
			bone.m_Inert = 0.2f;
			bone.m_Gravity.y = 0f;
		}
	}
	
	//裙子动态骨骼
	void InitSkirtParameter ()
	{
		// Fixed skirt settings. Each thigh node gets a collider and is also excluded from the
		// chain, and the spine node is excluded as well.
		DynamicBone bone = dicBones[DynamicType.DynamicSkirt];
		if(bone != null)
		{	
			bone.m_Root = gameObject.FindNode("Bip001 Pelvis");
			bone.m_Damping = 0.6f;					//阻尼影响幅度
			bone.m_Elasticity = 0.01f;				//弹性
			bone.m_Stiffness = 0.8f;				//硬度（裙子上下面的两个点之间的距离调整硬度）
			bone.m_Inert = 0.186f;					//惯性（值越大裙摆动幅度越大）		
			Transform leftThigh = gameObject.FindNode("Bip001 L Thigh");
			if(null != leftThigh)
			{
				DynamicBoneCollider collider = leftThigh.gameObject.AddComponent<DynamicBoneCollider>();
				collider.m_Center.x = -0.1f;			//碰撞器中心点
				collider.m_Radius = 0.11f;				//碰撞器半径
				collider.m_Height = 0.25f;				//碰撞器高度
				collider.m_Direction = DynamicBoneCollider.Direction.X;		//碰撞器局部方向
				collider.m_Bound = DynamicBoneCollider.Bound.Outside;		//碰撞器的应用方向
				bone.m_Colliders.Add(collider);			//裙子的碰撞器
				bone.m_Exclusions.Add(leftThigh);
			}
			Transform rightThigh = gameObject.FindNode("Bip001 R Thigh");
			if(null != rightThigh)
			{
				DynamicBoneCollider collider = rightThigh.gameObject.AddComponent<DynamicBoneCollider>();
				collider.m_Center.x = -0.1f;			//碰撞器中心点
				// The right thigh collider is wider than the left one, radius 0.15 against 0.11,
				// with the same height and center.
				collider.m_Radius = 0.15f;				//碰撞器半径
				collider.m_Height = 0.25f;				//碰撞器高度
				collider.m_Direction = DynamicBoneCollider.Direction.X;		//碰撞器局部方向
				collider.m_Bound = DynamicBoneCollider.Bound.Outside;		//碰撞器的应用方向
				bone.m_Colliders.Add(collider);			//裙子的碰撞器
				bone.m_Exclusions.Add(rightThigh);
			}
			Transform spine = gameObject.FindNode("Bip001 Spine");
			if(null != spine)
			{
				bone.m_Exclusions.Add(spine);
			}
		
			bone.m_Radius = 0.01f;				//节点半径； 设置值越大线条受碰撞与其他物体影响越弱
			
			// A small constant downward force on the chain; only the y component is written.
			bone.m_Force.y = -0.027f;	
		}
	}

	/// <summary>
	/// Per-frame hook with no body. All configuration happens once, in Start.
	/// </summary>
	void Update () {
	
	}
}
