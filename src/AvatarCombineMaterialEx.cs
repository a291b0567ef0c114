/*
 * Builds and drives the materials of a skinned avatar. It either wraps each active skinned part in
 * its own LOD switcher and generated materials, or merges the active parts into combined high and
 * low LOD meshes, through Mesh Baker atlases or through Unity's Mesh.CombineMeshes. Each renderer
 * the component builds is kept as an AvatarSubRender in mRenders. That entry's mMatType indexes
 * both its generated materials and the static shader table, so switching between normal, gray,
 * shaft and no-outline looks means changing that index and calling ChangeMaterial. While a shaft
 * look is on, Update feeds the root bone's camera-space motion into the materials each frame,
 * until a Stop call, possibly scheduled by RecoveryDelay, restores the normal or gray look.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Fs.Config;
using DigitalOpus.MB.Core;
using Ghost.Extensions;

public class AvatarCombineMaterialEx : MonoBehaviour
{
	/// <summary>
	/// Suffixes added to the name of the child object CombineRenderEx creates, chosen by its bAlpha
	/// flag.
	/// </summary>
	private const string cStrAlpha = "Alpha";
	private const string cStrOpaque = "Opaque";
	/// <summary>
	/// Any material whose name contains this substring is treated as the eye material: it keeps its
	/// own material instead of the shared per-type one and gets an outline width of zero.
	/// </summary>
	private const string cStrEyeKey = "_eye";
	/// <summary>
	/// Shader property names passed to Material.SetColor, SetFloat, SetVector and SetTexture
	/// throughout this class.
	/// </summary>
	public const string cStrMainTex = "_MainTex";
	public const string cStrOutLineColor = "_OutlineColor";
    public const string cStrOutLineWidth = "_OutlineWidth";
    public const string cStrFactor = "_Factor";
    public const string cStrLightColor = "_LightColor";
    public const string cStrLightNess = "_Lightness";
    public const string cStrRimColor = "_RimColor";
    public const string cStrRimPower = "_RimPower";
    public const string cStrToonEffect = "_ToonEffect";
    public const string cStrSteps = "_Steps";
    public const string cStrLightDir = "_LightDir";
    public const string cStrShadowColor = "_ShadowColor";
    public const string cStrShadowStrength = "_ShadowStrength";
    public const string cStrMaskTex = "_Mask";
    public const string cStrSpecularColor = "_SpecularColor";
    public const string cStrSpecularStrength = "_SpecularStrength";
    public const string cStrGloss = "_Gloss";
    public const string cStrCutOff = "_Cutoff";
    public const string cStrTrailColor = "_TrailColor";
    public const string cStrMoveDir = "_MoveDir";
    public const string cStrExl = "_exL";
    public const string cStrKp = "_kP";

    /// <summary>
    /// The material carrying the eye key, found by InitAvatarLightDirection; ChangeMaterial swaps
    /// its shader in place and puts it into every eye slot, and ClearRender resets it to null.
    /// </summary>
    private Material mEyeMaterial;
    /// <summary>
    /// Mesh Baker components used only by CombineAvatar; mMeshBaker builds the high LOD and
    /// mMeshBakerLow the low LOD against the same texture atlas.
    /// </summary>
    private MB2_TextureBaker mTexBaker;
    private MB2_MeshBaker mMeshBaker;
    private MB2_MeshBaker mMeshBakerLow;
    /// <summary>
    /// Request flag: when it is set true, the next Update runs CombineAvatarEx; both combine
    /// methods set it and mBLastCombine true themselves, so a finished combine is not started
    /// again.
    /// </summary>
    public bool mBCombine=false;
    private bool mBLastCombine= false;
	/// <summary>
	/// True between a Begin...Shaft call and the matching Stop call; UpdateShaft does nothing
	/// otherwise, and the Begin calls return early while it is set.
	/// </summary>
	private bool mShaft = false;
	/// <summary>
	/// Root bone looked up in Awake; its world position is the motion source for the shaft effect.
	/// </summary>
	private Transform mRootBoneTrans;
	/// <summary>
	/// Handle of the latest coroutine started by RecoveryDelay, used by StopRecovery.
	/// </summary>
	private Coroutine autoRecovery;


    /// <summary>
    /// One entry per renderer this component manages; every material setter, LOD change and look
    /// change walks this list.
    /// </summary>
    private List<AvatarSubRender> mRenders = new List<AvatarSubRender>();
    /// <summary>
    /// Scratch lists for CombineRenderEx, filled for the high mesh and then refilled for the low
    /// one; ClearCombine empties them.
    /// </summary>
    private List<CombineInstance> mCombineList = new List<CombineInstance>();
    private List<Transform> mBoneList = new List<Transform>();
    private List<Material> mMatList = new List<Material>();
    private List<SkinnedMeshRenderer> mSkinList = new List<SkinnedMeshRenderer>();
    /// <summary>
    /// Meshes made by CombineRenderEx, high LOD first and low second, handed to the LOD switcher as
    /// its level list.
    /// </summary>
    private List<Mesh> mLodMeshes = new List<Mesh>();

    /// <summary>
    /// Chooses skinned or plain mesh output for the high-LOD Mesh Baker result only; the low-LOD
    /// result is always skinned.
    /// </summary>
    public bool mSkinMesh = true;
    /// <summary>
    /// Static, so one outline setting applies to every avatar; it is read when renderers are built
    /// and by the ShowCombine methods.
    /// </summary>
    public static bool sEnableOutLine = false;
	
    /// <summary>
    /// Filled once by InitShader in the same order as mShaderNames; an entry is null when
    /// Shader.Find finds no shader of that name.
    /// </summary>
    private static Shader[] mShaders=null;
    /// <summary>
    /// Indices 0 to 5 are opaque and 6 to 11 the alpha versions in the same order: normal, gray,
    /// shaft, gray shaft, normal without outline, gray without outline. mMatType values 0 to 5
    /// follow this order.
    /// </summary>
    private static string[] mShaderNames =
    {
        "fs/Avatar/ToonShader2D",
        "fs/Avatar/Gray",
        "fs/Avatar/Shaft",
        "fs/Avatar/GrayShaft",
        "fs/Avatar/ToonShader2DWithOutOutLine",
        "fs/Avatar/GrayWithOutOutLine",
        "fs/Avatar/ToonShader2DAlpha",
        "fs/Avatar/GrayAlpha",
        "fs/Avatar/ShaftAlpha",
        "fs/Avatar/GrayShaftAlpha",
        "fs/Avatar/ToonShader2DAlphaWithOutOutLine",
        "fs/Avatar/GrayAlphaWithOutOutLine"
    };

    /// <summary>
    /// Defaults written into materials: outline colour by InitMaterial, trail colour for shaft
    /// shaders, rim colour for non-gray shaders.
    /// </summary>
    public static Color cOutLineColor = new Color(0.32941176470588235294117647058824f, 0.098039215686274509803921568627451f, 0.12549019607843137254901960784314f,1);
    public static Color cTrailColor = new Color(1.0f, 1.0f, 1.0f, 0.2f);
    public static Color CRimColor = new Color(0.85882352941176470588235294117647f, 0.85882352941176470588235294117647f, 0.85882352941176470588235294117647f,1);

    
    /// <summary>
    /// Root bone positions from the previous and current frame; their difference gives the shaft
    /// direction and strength.
    /// </summary>
    private Vector3 mLastPosition = Vector3.zero;
    private Vector3 mCurPosition = Vector3.zero;
    private Vector4 mVecMoveDir = Vector4.zero;

    public static void synAndroidHighQuality()
    {
    }

	/// <summary>
	/// Resets the properties shared by all avatar shaders. ChangeMaterial runs this on every look
	/// change, so lightness, light colour, outline colour and width set earlier through the
	/// SetAvatar methods go back to these defaults and must be set again afterwards.
	/// </summary>
	private static void InitMaterial(Material mat)
	{
		//静态材质初始化一些通用属性
		mat.SetColor(cStrOutLineColor, cOutLineColor);
		mat.SetFloat(cStrOutLineWidth, 0.0015f);
		mat.SetFloat (cStrFactor, 0);
		mat.SetColor (cStrLightColor, Color.white);
		mat.SetFloat (cStrLightNess, 1);
	}
	
	private void InitEyeMaterial()
	{
		// Only zeroes the width; the caller has just given the eye material its shader.
		if( null != mEyeMaterial)
		{
			mEyeMaterial.SetFloat(cStrOutLineWidth, 0);
		}
	}
	/// <summary>
	/// Looks the root bone up once by name so the shaft code can read its position every frame.
	/// </summary>
	void Awake()
	{
		mRootBoneTrans = gameObject.FindNode(MagicControlEx.strRootBoneName);		
	}

	/// <summary>
	/// Zeroes the outline width of every eye-key material on active skinned parts; the materials
	/// are edited in place, so every renderer sharing them changes as well.
	/// </summary>
	public void ChangeAvatarEyeOutline()
	{
        //修改眼睛
		SkinnedMeshRenderer[] arrRenders = this.GetComponentsInChildren<SkinnedMeshRenderer>();
		for (int i = 0; i < arrRenders.Length; i++)
		{
			SkinnedMeshRenderer subMeshRender = arrRenders[i]; 
			// Inactive parts and renderers without a mesh are skipped.
			if( subMeshRender.gameObject.activeInHierarchy && null != subMeshRender.sharedMesh)
			{
				Material[] mats = subMeshRender.sharedMaterials;
				
				for (int j = 0; j < mats.Length; j++)
				{
					if(mats[j].name.Contains(cStrEyeKey))
					{
						mats[j].SetFloat (cStrOutLineWidth, 0);
					}
				}
				subMeshRender.sharedMaterials = mats;
			}
		}	
	}

    /// <summary>
    /// Builds one AvatarSubRender per active skinned part without merging meshes. Each part gets an
    /// LOD switcher over its own mesh and, if one exists, the mesh of the first inactive skinned
    /// renderer under the same parent, plus six new opaque materials using its main texture.
    /// </summary>
    public void InitAvatarLightDirection()
    {
        // Shaders must be loaded before materials are created, and ClearRender drops renderers
        // left from an earlier call.
        InitShader();
        ClearRender();

        SkinnedMeshRenderer[] arrRenders = this.GetComponentsInChildren<SkinnedMeshRenderer>();
        List<SkinnedMeshRenderer> arrTmpRenders = new List<SkinnedMeshRenderer>();
        List<Mesh> arrMeshes = new List<Mesh>();
        LODSwitcher switcher = null;

        for (int i = 0; i < arrRenders.Length; i++)
        {
            SkinnedMeshRenderer subMeshRender = arrRenders[i];

            if (subMeshRender.gameObject.activeInHierarchy && null != subMeshRender.sharedMesh)
            {
                AvatarSubRender subRender = new AvatarSubRender();
                subRender.mSubMeshRender = subMeshRender;
                subRender.mMatType = 0;

                arrTmpRenders.Clear();
                // Passing true includes inactive children; only the inactive ones are kept, as
                // low-LOD candidates, e.g. an inactive low-detail body next to the active one.
                SkinnedMeshRenderer[] arrTmp = arrRenders[i].transform.parent.GetComponentsInChildren<SkinnedMeshRenderer>(true);
                if (null != arrTmp && arrTmp.Length > 0)
                {
                    for (int j = 0; j < arrTmp.Length; j++)
                    {
                        if (!arrTmp[j].gameObject.activeInHierarchy)
                        {
                            arrTmpRenders.Add(arrTmp[j]);
                        }
                    }
                }

                switcher = subMeshRender.gameObject.AddComponent<LODSwitcher>();
                subRender.mLodSwitcher = switcher;
                arrMeshes.Clear();
                arrMeshes.Add(subMeshRender.sharedMesh);
                // With no inactive sibling, the switcher gets a single mesh level.
                if (arrTmpRenders.Count > 0)
                {
                    arrMeshes.Add(arrTmpRenders[0].sharedMesh);
                }
                if (null != switcher)
                {
                    switcher.lodMeshes = arrMeshes.ToArray();
                    // Every caller uses one level, giving the single threshold 0.5 between the two
                    // meshes.
                    switcher.lodScreenSizes = GetDftLodScreenSizes(1);
                    switcher.ComputeDimensions();
                    switcher.enabled = true;
                }

                // If several parts carry eye materials, the last one found wins, because the field
                // is overwritten each time.
                for (int j = 0; j < subMeshRender.sharedMaterials.Length; j++)
                {
                    if (subMeshRender.sharedMaterials[j].name.Contains(cStrEyeKey))
                    {
                        mEyeMaterial = subMeshRender.sharedMaterials[j];

                    }
                }
				
				// The texture comes from the part's first shared material and is put on all six
				// generated materials; the renderer starts on look 0.
				InitMaterial(subRender, subMeshRender.sharedMaterial.mainTexture, false);
                mRenders.Add(subRender);
            }
        }

        // Moves the new renderers from look 0 to 4 when the global outline flag is off.
        EnableOutLine(sEnableOutLine);
    }

    /// <summary>
    /// Debug output: logs each material and shader name with Unity rich-text colour tags.
    /// </summary>
    public void PrintMaterialInfo()
    {
        for (int i = 0; i < mRenders.Count; i++)
        {
            if (null != mRenders[i] && null != mRenders[i].mSubMeshRender && null != mRenders[i].mSubMeshRender.sharedMaterials)
            {
                for (int j = 0; j < mRenders[i].mSubMeshRender.sharedMaterials.Length; j++)
                {
                    Debug.Log("<color=yellow> MaterialName: " + mRenders[i].mSubMeshRender.sharedMaterials[j].name + "\n</color>");
                    Debug.Log("<color=yellow> ShaderName: " + mRenders[i].mSubMeshRender.sharedMaterials[j].shader.name + "\n</color>");
                }
            }
        }
    }

    void Update()
    {
        // Combines only while mBCombine is true and differs from mBLastCombine. mBLastCombine is
        // written only here and in the combine methods, so once both are true, setting mBCombine
        // false and back to true does not combine again.
        if (this.mBCombine && this.mBLastCombine != this.mBCombine)
        {
            CombineAvatarEx();
            this.mBLastCombine = this.mBCombine;
        }
		//Things about shaft
        UpdateShaft();
    }

	/// <summary>
	/// While the shaft look is on, turns the root bone's motion into a camera-space direction and a
	/// strength each frame, and writes both into every material of every managed renderer.
	/// </summary>
	public void UpdateShaft()
	{
		if (mShaft)
		{
			//update the direction of drift
			mCurPosition = mRootBoneTrans.position;
			mVecMoveDir = mCurPosition - mLastPosition;
			// w is cleared so only the x, y and z motion counts in the magnitude and the
			// normalisation.
			mVecMoveDir.w = 0;
			// Displacement over frame time is speed in units per second; dividing by 5 and
			// clamping maps 0 to 5 per second onto 0 to 1. For example, 0.05 units in a 0.02 s
			// frame is 2.5 per second, so fExl is 0.5 and _exL gets 1.0; 5 per second or faster
			// gives 2.0.
			Vector3 vec = mVecMoveDir/Time.deltaTime;
			//the length changes from 0 to 5
			float fExl = vec.magnitude / 5.0f;
			//control speed
			fExl = Mathf.Clamp(fExl, 0, 1);
			
			mVecMoveDir.Normalize();
			
			//transform the world direction into camera space
			Transform tsCamera = Camera.main.transform;
			// The shader receives the direction relative to Camera.main, so the effect follows the
			// view rather than the world axes.
			mVecMoveDir = tsCamera.InverseTransformDirection(mVecMoveDir);
			
			
			AvatarSubRender subRender;
			Material[] subMats;
			
			for (int i = 0; i < mRenders.Count; i++)
			{
				subRender = mRenders[i];
				if (null != subRender && null != subRender.mSubMeshRender && null != subRender.mSubMeshRender.sharedMaterials)
				{
					subMats = subRender.mSubMeshRender.sharedMaterials;
					for (int j = 0; j < subMats.Length; j++)
					{
						// These are shared materials, so every renderer using them receives the
						// same direction and strength.
						subMats[j].SetVector(AvatarCombineMaterialEx.cStrMoveDir, mVecMoveDir);
						subMats[j].SetFloat(AvatarCombineMaterialEx.cStrExl, 2 * fExl);					
					}
				}
			}
			
			// Stored last so the next frame measures from this position.
			mLastPosition = mCurPosition;
		}
	}

	/// <summary>
	/// Switches every managed renderer to the shaft look, type 2; it does nothing if the shaft is
	/// already on or GameSysManager.bRoleMatchTips is false.
	/// </summary>
	public void BeginShaft()
	{
	
		if (mShaft || !GameSysManager.bRoleMatchTips)
		{
			return;	
		}
		mShaft = true;
		// Starting both positions equal makes the first UpdateShaft see zero motion instead of a
		// jump from an old position.
		mCurPosition = mLastPosition = mRootBoneTrans.position;
		
		for (int i = 0; i < mRenders.Count; i++)
		{
			mRenders[i].mMatType = 2;
			ChangeMaterial(mRenders[i]);
		}
    }

	/// <summary>
	/// Same as BeginShaft but uses the gray shaft look, type 3.
	/// </summary>
	public void BeginEnemyShaft()
	{
		if (mShaft || !GameSysManager.bRoleMatchTips)
		{
			return;	
		}
		mShaft = true;
		mCurPosition = mLastPosition = mRootBoneTrans.position;
		
		for (int i = 0; i < mRenders.Count; i++)
		{
			mRenders[i].mMatType = 3;
			ChangeMaterial(mRenders[i]);
		}
	}

    /// <summary>
    /// Ends the shaft and returns to the normal look. The explicit lightness reset also reaches
    /// renderers whose materials ChangeMaterial leaves alone, such as the one CombineRenderEx
    /// makes.
    /// </summary>
    public void StopShaft()
    {
        if (!mShaft)
        {
            return;
        }
        mShaft = false;
        ShowCombineNormal();
        SetAvatarLightNess(1f);
    }
    
	/// <summary>
	/// Uses look 0 with outline or 4 without for every renderer.
	/// </summary>
	public void ShowCombineNormal()
    {
        for (int i = 0; i < mRenders.Count; i++)
        {
			if(sEnableOutLine)
			{
				mRenders[i].mMatType = 0;
			}
			else
			{
				mRenders[i].mMatType = 4;
			}
            ChangeMaterial(mRenders[i]);
        }
    }
	/// <summary>
	/// Enemy counterpart of StopShaft, returning to the gray look.
	/// </summary>
	public void StopEnemyShaft()
	{
		if (!mShaft)
		{
			return;
		}
		mShaft = false;
		ShowCombineGray();
		SetAvatarLightNess(1f);
	}
	
	/// <summary>
	/// Uses look 1 with outline or 5 without for every renderer.
	/// </summary>
	public void ShowCombineGray()
	{
		for (int i = 0; i < mRenders.Count; i++)
		{
			if(sEnableOutLine)
			{
				mRenders[i].mMatType = 1;
			}
			else
			{
				mRenders[i].mMatType = 5;
			}
			ChangeMaterial(mRenders[i]);
		}
	}
	/// <summary>
	/// Loads the shader table on the first call only; later calls and all instances reuse it.
	/// </summary>
	public static void InitShader()
	{
		if(null == mShaders)
		{
            int iCnt = mShaderNames.Length;
            mShaders = new Shader[iCnt];
            for (int i = 0; i < iCnt; i++)
            {
                mShaders[i] = Shader.Find(mShaderNames[i]);
            }
		}
		synAndroidHighQuality();
	}
	
	/// <summary>
	/// Empties and drops both static arrays; nothing in this class refills mShaderNames afterwards.
	/// </summary>
	public static void DestroyShader()
    {
        for (int i = 0; i < mShaderNames.Length; i++)
        {
            mShaderNames[i] = null;
            mShaders[i] = null;
        }
        
		mShaderNames = null;
        mShaders = null;
	}

    /// <summary>
    /// Call only once the avatar is finished with: afterwards the lists are null, and only
    /// ClearRender and ClearCombine check for that.
    /// </summary>
    public void DestroyCombine()
    {
        ClearRender();
        mRenders = null;
        mCombineList = null;
        mBoneList = null;
        mMatList = null;
        mSkinList = null;
        mLodMeshes = null;

        mTexBaker = null;
        mMeshBaker = null;
        mMeshBakerLow = null;
    }

    /// <summary>
    /// Releases each AvatarSubRender through its Destroy method, empties the scratch and LOD mesh
    /// lists, and clears the bakers. mTexBaker is cleared but kept, while both mesh bakers are
    /// dropped.
    /// </summary>
    private void ClearRender()
    {
        if (null != mRenders)
        {
            for (int i = 0; i < mRenders.Count; i++)
            {
                mRenders[i].Destroy();
                mRenders[i] = null;
            }
            mRenders.Clear();
        }
		mEyeMaterial = null;
		ClearCombine();

        if (null != mLodMeshes)
        {
           mLodMeshes.Clear();
        }
        if (null != mTexBaker)
        {
            mTexBaker.Clear();
        }
        // Uses Unity's object truth test, which is also false for a destroyed component.
        if ( mMeshBaker )
        {
            mMeshBaker.Clear();
        }
        mMeshBaker = null;
        if ( mMeshBakerLow )
        {
            mMeshBakerLow.Clear();
        }
        mMeshBakerLow = null;
    }
    private void ClearCombine()
    {
        if (null != this.mCombineList)
        {
            this.mCombineList.Clear();
        }
        if (null != this.mBoneList)
        {
            this.mBoneList.Clear();
        }
        if (null != this.mMatList)
        {
            this.mMatList.Clear();
        }
        if (null != this.mSkinList)
        {
            this.mSkinList.Clear();
        }
    }

    /// <summary>
    /// Applies the renderer's current mMatType: the matching generated material gets the matching
    /// shader and default properties and fills every non-eye slot, while eye slots get the shared
    /// eye material, re-shaded the same way. All non-eye submeshes of one renderer therefore draw
    /// with one material.
    /// </summary>
    private void ChangeMaterial(AvatarSubRender subRender)
    {
        // CombineRenderEx's renderer has no type materials and keeps its parts' materials.
        if (null == subRender.mMaterials)
            return;
		// mMatType indexes both mMaterials and mShaders, so it has to stay within 0 to 5.
		InitMaterial(subRender.mMaterials[subRender.mMatType], mShaders[subRender.mMatType]);
       
		// sharedMaterials returns a copy of the array, so the edited array must be assigned back
		// at the end.
		Material[] mats = subRender.mSubMeshRender.sharedMaterials;
		for (int i = 0; i < mats.Length; i++)
		{
			if(mats[i].name.Contains(cStrEyeKey))
			{
				InitMaterial(mEyeMaterial, mShaders[subRender.mMatType]);
				InitEyeMaterial();
				mats[i] = mEyeMaterial;
			}
			else
			{
				mats[i] = subRender.mMaterials[subRender.mMatType];
			}
		}
        subRender.mSubMeshRender.sharedMaterials = mats;
    }
    /// <summary>
    /// Creates the renderer's six materials on first use, from shaders 0 to 5 or, with bAlpha, 6 to
    /// 11, all using tex; later calls keep the existing set. Either way the renderer is reset to
    /// look 0 and applied.
    /// </summary>
    private void InitMaterial(AvatarSubRender subRender, Texture tex, bool bAlpha)
    {
        if (null == subRender.mMaterials)
        {
            subRender.mMaterials = new Material[6];
            if(bAlpha)
            {
                for (int i = 0; i < 6; i++)
                {
                    subRender.mMaterials[i] = new Material(mShaders[i + 6]);
                    InitMaterial(subRender.mMaterials[i], tex, mShaders[i + 6]);
                }
            }
            else
            {
                for (int i = 0; i < 6; i++)
                {
                    subRender.mMaterials[i] = new Material(mShaders[i]);
                    InitMaterial(subRender.mMaterials[i], tex, mShaders[i]);
                }
            }
        }
        subRender.mMatType = 0;
        ChangeMaterial(subRender);
    }

    /// <summary>
    /// Sets the shader and common defaults, then family defaults by comparing against table
    /// entries: shader 2 (shaft) gets both trail and rim values, shader 3 (gray shaft) only trail
    /// values, shader 1 (gray) neither.
    /// </summary>
    private static void InitMaterial(Material material, Shader shader)
    {
		
        material.shader = shader;
        InitMaterial(material);	
        // TrailColor
        if(shader==mShaders[2] || shader == mShaders[3] || shader == mShaders[8] || shader == mShaders[9])
        {
			material.SetColor(cStrTrailColor, AvatarCombineMaterialEx.cTrailColor);
            material.SetFloat(cStrExl, 1.8f);
            material.SetFloat(cStrKp,3);
        }
        if(shader==mShaders[0] || shader == mShaders[2] || shader == mShaders[4] ||shader == mShaders[6] || shader == mShaders[8] || shader == mShaders[10] )
        {
			material.SetColor(cStrRimColor, AvatarCombineMaterialEx.CRimColor);
            material.SetFloat(cStrRimPower, 3.95f);
            material.SetFloat(cStrToonEffect, 0.764f);
            material.SetFloat(cStrSteps, 1.35f);
        }
    }

    /// <summary>
    /// Public entry that also sets the main texture after the shader defaults.
    /// </summary>
    public static void InitMaterial(Material material, Texture tex, Shader shader)
    {
        InitMaterial(material, shader);
        material.SetTexture(cStrMainTex, tex); 
    }
    
    /// <summary>
    /// Merges the given renderers with Mesh Baker. It builds one atlas from the high set, then a
    /// high and a low mesh against that atlas, and pairs the resulting renderers by index into
    /// AvatarSubRenders with two-level LOD switchers. It returns early when either list is null or
    /// empty.
    /// </summary>
    private void CombineRender(ref List<Renderer> subSMRs, ref List<Renderer> smrsLow, bool bAlpha)
    {
		if (subSMRs.IsNullOrEmpty() || smrsLow.IsNullOrEmpty())
		{
			return;
		}
        // The baker's own list is cleared and refilled, so objects from an earlier combine do not
        // carry over.
        List<GameObject> gameObjects = mTexBaker.GetObjectsToCombine();
        gameObjects.Clear();
        for (int j = 0; j < subSMRs.Count; j++)
        {
            gameObjects.Add(subSMRs[j].gameObject);
        }
        // A fresh results object per call keeps atlas data from a previous combine separate.
        mTexBaker.textureBakeResults = new MB2_TextureBakeResults();
        if (bAlpha)
        {
            mTexBaker.resultMaterial = new Material(mShaders[6]);
        }
        else
        {
            mTexBaker.resultMaterial = new Material(mShaders[0]);
        }
        mTexBaker.CreateAtlases();

        mMeshBaker.ClearMesh();
        // Both mesh bakers take the texture baker's results, so high and low meshes are built
        // against the same atlas.
        mMeshBaker.textureBakeResults = this.mTexBaker.textureBakeResults;
        mMeshBaker.renderType = mSkinMesh ? MB_RenderType.skinnedMeshRenderer : MB_RenderType.meshRenderer;
        Mesh combinedMesh = mMeshBaker.AddDeleteGameObjects(gameObjects.ToArray(), null, false, true);
        // Apply runs only when AddDeleteGameObjects produced a mesh.
        if (combinedMesh != null )
        {
            mMeshBaker.Apply();
        }

        List<Mesh> arrMeshes = new List<Mesh>();
        LODSwitcher switcher = null;
        
        gameObjects.Clear();
        for (int j = 0; j < smrsLow.Count; j++)
        {
            gameObjects.Add(smrsLow[j].gameObject);
        }

        mMeshBakerLow.ClearMesh();
        mMeshBakerLow.textureBakeResults = this.mTexBaker.textureBakeResults;
        mMeshBakerLow.renderType = MB_RenderType.skinnedMeshRenderer;
        combinedMesh = mMeshBakerLow.AddDeleteGameObjects(gameObjects.ToArray(), null, false, true);
        if (combinedMesh != null)
        {
            mMeshBakerLow.Apply();
        }

        if (null != mMeshBaker.resultSceneObject && null != mMeshBakerLow.resultSceneObject)
        {
            SkinnedMeshRenderer[] highLodRenders = mMeshBaker.resultSceneObject.GetComponentsInChildren<SkinnedMeshRenderer>();
            SkinnedMeshRenderer[] lowLodRenders = mMeshBakerLow.resultSceneObject.GetComponentsInChildren<SkinnedMeshRenderer>();
            // High and low result renderers are paired by position, so the low result needs at
            // least as many renderers as the high one, in matching order.
            for (int i = 0; i < highLodRenders.Length; i++)
            {
                highLodRenders[i].name = "high" + i;
				highLodRenders[i].shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
				highLodRenders[i].receiveShadows		 = false;
				
				AvatarSubRender subRender = new AvatarSubRender();
                subRender.mSubMeshRender = highLodRenders[i];
                subRender.mMatType = 0;

                switcher = highLodRenders[i].gameObject.AddComponent<LODSwitcher>();
                subRender.mLodSwitcher = switcher;
                arrMeshes.Clear();
                arrMeshes.Add(highLodRenders[i].sharedMesh);
                arrMeshes.Add(lowLodRenders[i].sharedMesh);
                if (null != switcher)
                {
                    switcher.lodMeshes = arrMeshes.ToArray();
                    switcher.lodScreenSizes = GetDftLodScreenSizes(1);
                    switcher.ComputeDimensions();
                    switcher.enabled = true;
                }

                // The i-th combined material's first atlas becomes the main texture of the new
                // materials.
                InitMaterial(subRender, mMeshBaker.textureBakeResults.combinedMaterialInfo[i].atlases[0], bAlpha);
                
                // Moved under this object before the result objects are destroyed, so these
                // renderers survive that destruction.
                subRender.mSubMeshRender.transform.parent = gameObject.transform;
                mRenders.Add(subRender);
            }
			GameObject.DestroyImmediate(mMeshBaker.resultSceneObject);
			GameObject.DestroyImmediate(mMeshBakerLow.resultSceneObject);
        }
    }



    /// <summary>
    /// Returns descending screen-size thresholds, one per level; every caller passes 1, which gives
    /// {0.5}. Any value outside 1 to 4, including 0 or negative, gets the five-level default.
    /// </summary>
    private float[] GetDftLodScreenSizes(int nrOfLevels)
    {
        switch (nrOfLevels)
        {
            case 1:
                return new float[] { 0.5f };
            case 2:
                return new float[] { 0.6f, 0.3f };
            case 3:
                return new float[] { 0.6f, 0.3f, 0.15f };
            case 4:
                return new float[] { 0.75f, 0.5f, 0.25f, 0.13f };
            default: //5
                return new float[] { 0.8f, 0.6f, 0.4f, 0.2f, 0.1f };
        }
    }
    /// <summary>
    /// Mesh Baker variant of the combine: every active renderer whose first material has a shader
    /// is a high-LOD source, and every inactive renderer under those renderers' parents is a
    /// low-LOD source.
    /// </summary>
    public void CombineAvatar()
    {
        InitShader();
		// 没shader可用就不合并了
        if (null == mShaders)
		{
			return;
		}
		   
        ClearRender();
        Renderer[] arrRenders = this.GetComponentsInChildren<Renderer>();
        if (arrRenders.IsNullOrEmpty())
		{
			return;
		}
        // Atlas packing settings: one pixel of padding and resizing of power-of-two textures.
        mTexBaker = this.gameObject.AddComponent<MB2_TextureBaker>();
        mTexBaker.atlasPadding = 1;
        mTexBaker.resizePowerOfTwoTextures = true;
        mTexBaker.texturePackingAlgorithm = MB2_PackingAlgorithmEnum.MeshBakerTexturePacker;

        mMeshBaker = this.gameObject.AddComponent<MB2_MeshBaker>();
        mMeshBakerLow = this.gameObject.AddComponent<MB2_MeshBaker>();

        List<Renderer> normalRenders = new List<Renderer>();
        List<Renderer> normalRendersLow = new List<Renderer>();
        List<Renderer> alphaRenders = new List<Renderer>();
        List<Renderer> alphaRendersLow = new List<Renderer>();

        for (int i = 0; i < arrRenders.Length; i++)
        {
			if( !arrRenders[i].gameObject.activeInHierarchy || null == arrRenders[i].sharedMaterial.shader)
				continue;

			normalRenders.Add(arrRenders[i]);
			// A parent holding several active renderers is scanned once per active renderer, so
			// its inactive renderers are added that many times.
			Renderer[] arrTmp = arrRenders[i].transform.parent.GetComponentsInChildren<Renderer>(true);
			if (null != arrTmp && arrTmp.Length > 0)
			{
				for (int j = 0; j < arrTmp.Length; j++)
				{
					if (!arrTmp[j].gameObject.activeInHierarchy)
					{
                        alphaRendersLow.Add(arrTmp[j]);
					}
				}
			}

        }
		
        CombineRender(ref normalRenders, ref alphaRendersLow, false);
        CombineRender(ref alphaRenders, ref alphaRendersLow, true);

        #region clear data

        normalRenders = null;
        alphaRenders = null;
        alphaRendersLow = null;
        normalRendersLow = null;
        #endregion

		// Runs after the combined renderers have been parented here, passing the object's current
		// layer.
		FSLayerConfig.SetObjectLayer(gameObject, gameObject.layer);		
		
        // Marking both flags true keeps Update from starting CombineAvatarEx on top of this
        // result.
        mBCombine = true;
        mBLastCombine = this.mBCombine;
        EnableOutLine(sEnableOutLine);
    }
    /// <summary>
    /// Unity-only variant: the same high and low collection as CombineAvatar, merged by
    /// CombineRenderEx into one skinned renderer on a new child object.
    /// </summary>
    public void CombineAvatarEx()
    {
        InitShader();
        if (null == mShaders) // 没shader可用就不合并了
            return;
        ClearRender();
        
        SkinnedMeshRenderer[] arrRenders = this.GetComponentsInChildren<SkinnedMeshRenderer>();
        if (arrRenders.IsNullOrEmpty())
        {
            return;
        }
        List<SkinnedMeshRenderer> normalRenders = new List<SkinnedMeshRenderer>();
        List<SkinnedMeshRenderer> normalRendersLow = new List<SkinnedMeshRenderer>();
        List<SkinnedMeshRenderer> alphaRenders = new List<SkinnedMeshRenderer>();
        List<SkinnedMeshRenderer> alphaRendersLow = new List<SkinnedMeshRenderer>();
        for (int i = 0; i < arrRenders.Length; i++)
        {
            if (!arrRenders[i].gameObject.activeInHierarchy || null == arrRenders[i].sharedMaterial.shader)
                continue;

                normalRenders.Add(arrRenders[i]);
                SkinnedMeshRenderer[] arrTmp = arrRenders[i].transform.parent.GetComponentsInChildren<SkinnedMeshRenderer>(true);
                if (null != arrTmp && arrTmp.Length > 0)
                {
                    for (int j = 0; j < arrTmp.Length; j++)
                    {
                        if (!arrTmp[j].gameObject.activeInHierarchy)
                        {
                            alphaRendersLow.Add(arrTmp[j]);
                        }
                    }
                }
        }
        CombineRenderEx(ref normalRenders, ref alphaRendersLow, false);
        CombineRenderEx(ref alphaRenders, ref alphaRendersLow, true);
		
        #region clear data

        normalRenders = null;
        alphaRenders = null;
        alphaRendersLow = null;
        normalRendersLow = null;
        #endregion

		FSLayerConfig.SetObjectLayer(gameObject, gameObject.layer);		
		
        mBCombine = true;
        mBLastCombine = this.mBCombine;
        EnableOutLine(sEnableOutLine);
    }
    /// <summary>
    /// Builds a child named after this object plus Opaque or Alpha, at zero local offset and
    /// rotation and unit scale. The child holds one SkinnedMeshRenderer with shadows and light
    /// probes off, and an LOD switcher over the high and low meshes.
    /// </summary>
    private void CombineRenderEx(ref List<SkinnedMeshRenderer> subSMRs, ref List<SkinnedMeshRenderer> smrsLow, bool bAlpha)
    {
        if (subSMRs.IsNullOrEmpty() || smrsLow.IsNullOrEmpty())
        {
            return;
        }

        GameObject goAvatarTmp = new GameObject(this.name);
		goAvatarTmp.name += !bAlpha ? AvatarCombineMaterialEx.cStrOpaque : AvatarCombineMaterialEx.cStrAlpha;
        Transform tsAvatar =  goAvatarTmp.transform;
        tsAvatar.parent = this.transform;
        tsAvatar.localEulerAngles = Vector3.zero;
        tsAvatar.localPosition = Vector3.zero;
        tsAvatar.localScale = Vector3.one;
		
        SkinnedMeshRenderer avatarSMR = goAvatarTmp.AddComponent<SkinnedMeshRenderer>();
		avatarSMR.receiveShadows		 = false;
		avatarSMR.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
		avatarSMR.useLightProbes 	 = false;
		
        
        LODSwitcher avatarSwitcher = goAvatarTmp.AddComponent<LODSwitcher>();
        // Empties the scratch lists so the high pass starts clean; they are emptied again before
        // the low pass.
        ClearCombine();

        for (int i = 0; i < subSMRs.Count; i++)
        {
            mSkinList.Add(subSMRs[i]);
            mMatList.Add(subSMRs[i].sharedMaterial);
            // Bones are concatenated in part order, and each part contributes only its first
            // shared material.
            this.mBoneList.AddRange(subSMRs[i].bones);

            CombineInstance ci = new CombineInstance();
            ci.mesh = subSMRs[i].sharedMesh;
            mCombineList.Add(ci);
        }

        Mesh meshTmp = new Mesh();
        // mergeSubMeshes false keeps one submesh per part in list order, matching mMatList, so
        // submesh i draws with part i's material. useMatrices false leaves vertices as stored in
        // each source mesh.
        meshTmp.CombineMeshes(this.mCombineList.ToArray(), false, false);
        mLodMeshes.Add(meshTmp);

        avatarSMR.sharedMesh = meshTmp;
        avatarSMR.bones = mBoneList.ToArray();
        avatarSMR.sharedMaterials = mMatList.ToArray();


        ClearCombine();
        for (int i = 0; i < smrsLow.Count; i++)
        {
            mSkinList.Add(smrsLow[i]);
            mMatList.Add(smrsLow[i].sharedMaterial);
            this.mBoneList.AddRange(smrsLow[i].bones);

            CombineInstance ci = new CombineInstance();
            ci.mesh = smrsLow[i].sharedMesh;
            mCombineList.Add(ci);
        }
        meshTmp = new Mesh();
        meshTmp.CombineMeshes(this.mCombineList.ToArray(), false, false);
        // ClearRender emptied mLodMeshes at the start of CombineAvatarEx, so after the first call
        // index 0 is the high mesh and 1 the low.
        mLodMeshes.Add(meshTmp);

        if (null != avatarSwitcher)
        {
            avatarSwitcher.lodMeshes = mLodMeshes.ToArray();
            avatarSwitcher.lodScreenSizes = GetDftLodScreenSizes(1);
            avatarSwitcher.ComputeDimensions();
            avatarSwitcher.enabled = true;
        }

        // mMaterials stays null, so ChangeMaterial returns at once for this renderer and look
        // switches keep the parts' materials. The SetAvatar methods and UpdateShaft still write
        // into those materials.
        AvatarSubRender avatarSubRender = new AvatarSubRender();
        avatarSubRender.mSubMeshRender = avatarSMR;
        avatarSubRender.mMatType = 0;
        avatarSubRender.mLodSwitcher = avatarSwitcher;

        mRenders.Add(avatarSubRender);
    }

	// ---- for recovery ----
	public void StopRecovery()
	{
		// Only the latest coroutine can be stopped, because RecoveryDelay overwrites this handle
		// on each call.
		if (null != autoRecovery)
			StopCoroutine(autoRecovery);
	}

	/// <summary>
	/// Schedules a shaft stop after delay seconds, followed by a lightness change.
	/// </summary>
	public void RecoveryDelay(float delay, float lightNess, bool bEnemy)
	{
		autoRecovery = StartCoroutine(AutoRecovery(delay, lightNess, bEnemy));
	}
	
	private IEnumerator AutoRecovery(float delay, float lightNess, bool bEnemy)
	{
		yield return new WaitForSeconds(delay);
		if (bEnemy)
		{
			StopEnemyShaft();
		}
		else
		{
			StopShaft();
		}
		// Runs even when the Stop call returned early because no shaft was on, and overrides the
		// lightness of 1 that the Stop methods set.
		SetAvatarLightNess(lightNess);
	}

    /// <summary>
    /// Forwards the level and the force flag to each managed renderer's AvatarSubRender.
    /// </summary>
    public void SetLODLevel(int newLodLevel, bool bForce = false)
    {
        for (int i = 0; i < mRenders.Count; i++)
        {
            mRenders[i].SetLODLevel(newLodLevel, bForce);
        }
    }

    /// <summary>
    /// Moves renderers between outline and no-outline versions of one look by shifting mMatType by
    /// 4: disabling turns 0 and 1 into 4 and 5, enabling turns 4 and 5 back into 0 and 1. Shaft
    /// looks 2 and 3 are left alone.
    /// </summary>
    public void EnableOutLine(bool bEnable)
    {
        if (bEnable)
        {
            for (int i = 0; i < mRenders.Count; i++)
            {
                if (mRenders[i].mMatType == 4 || mRenders[i].mMatType == 5)
                {
                    mRenders[i].mMatType -= 4;
                    ChangeMaterial(mRenders[i]);
                }
            }
        }
        else
        {
            for (int i = 0; i < mRenders.Count; i++)
            {
                if (mRenders[i].mMatType == 0 || mRenders[i].mMatType == 1)
                {
                    mRenders[i].mMatType += 4;
                    ChangeMaterial(mRenders[i]);
                }
            }
        }
    }

	// ----- some operation on materials -----
	public void SetAvatarLightNess(float lightNess)
	{
		// Writes into shared materials, so every renderer using the same material changes; a later
		// ChangeMaterial resets the value to 1.
		AvatarSubRender subRender;
		Material[] subMats;
		for (int i = 0; i < mRenders.Count; i++)
		{
			subRender = mRenders[i];
			if (null != subRender && null != subRender.mSubMeshRender && null != subRender.mSubMeshRender.sharedMaterials)
			{
				subMats = subRender.mSubMeshRender.sharedMaterials;
				for (int j = 0; j < subMats.Length; j++)
				{
					subMats[j].SetFloat(AvatarCombineMaterialEx.cStrLightNess, lightNess);
				}
			}
		}
	}
	
	public void SetAvatarLightColor(Color color)
	{
		// Same pattern for the light colour, which ChangeMaterial resets to white.
		AvatarSubRender subRender;
		Material[] subMats;
		for (int i = 0; i < mRenders.Count; i++)
		{
			subRender = mRenders[i];
			if (null != subRender && null != subRender.mSubMeshRender && null != subRender.mSubMeshRender.sharedMaterials)
			{
				subMats = subRender.mSubMeshRender.sharedMaterials;
				for (int j = 0; j < subMats.Length; j++)
				{
					subMats[j].SetColor(AvatarCombineMaterialEx.cStrLightColor, color);
				}
			}
		}
	}
	
	public void SetAvatarOutLineColor(Color color)
	{
		// Outline colour; ChangeMaterial resets it to cOutLineColor.
		AvatarSubRender subRender;
		Material[] subMats;
		for (int i = 0; i < mRenders.Count; i++)
		{
			subRender = mRenders[i];
			if (null != subRender && null != subRender.mSubMeshRender && null != subRender.mSubMeshRender.sharedMaterials)
			{
				subMats = subRender.mSubMeshRender.sharedMaterials;
				for (int j = 0; j < subMats.Length; j++)
				{
					subMats[j].SetColor(AvatarCombineMaterialEx.cStrOutLineColor, color);
				}
			}
		}
	}
	
	public void SetAvatarOutLineWidth(float fWidth = 0.0015f)
	{
		// The default width matches what InitMaterial writes, so calling without an argument
		// restores the standard outline; eye materials get this width as well.
		AvatarSubRender subRender;
		Material[] subMats;
		for (int i = 0; i < mRenders.Count; i++)
		{
			subRender = mRenders[i];
			if (null != subRender && null != subRender.mSubMeshRender && null != subRender.mSubMeshRender.sharedMaterials)
			{
				subMats = subRender.mSubMeshRender.sharedMaterials;
				for (int j = 0; j < subMats.Length; j++)
				{
					subMats[j].SetFloat(AvatarCombineMaterialEx.cStrOutLineWidth, fWidth);
				}
			}
		}
	}
}
