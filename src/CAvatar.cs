using ResData;
using UnityEngine;
using Fs;
using Fs.Config;
using CSProtocol;
using Ghost.Extensions;
using System.Collections.Generic;

public class CAvatar
{
    AvatarPart[] mAvatarParts;
    private List<int> mAvatarList;
    private List<int> mDefaultList;
    private List<int> mDelList;
    public SkeletonCtrl mSkeletonCtrl;
    public DynamicBoneController mDynamicCtrl;
    CSexType mSexType;
    private List<string> strAnimList;

    private AvatarCombineMaterialEx mCombineMaterial;
    public GameObject mAvatarModel;
    Transform mParentTrans;
    int mModelId;
    private bool bInMatch;

    private bool m_bNeedReplaceCheck;

    #region MagicCasting

    MagicCaster    mMagicCaster  = new MagicCaster();
    #endregion

    AvatarUma mAavatarUma;
    /// <summary>
    /// The field initialiser for mMagicCaster runs before this body, so AddSource inside
    /// InitAvatarModel already has a caster.
    /// </summary>
    private CAvatar(CSexType type = CSexType.Male, bool inMatch = true, bool isNeedReplaceCheck = false)
    {
        mAvatarList = new List<int>();
        mDefaultList = new List<int>();
        mDelList = new List<int>();
        mSexType = CSexType.Male;
        if (type != CSexType.Male && type != CSexType.Female)
        {
        }
        mSexType = type;
        bInMatch = inMatch;
        m_bNeedReplaceCheck = isNeedReplaceCheck;
        InitAvatarModel();
    }
    private CAvatar(CSexType type, List<int> list, bool inMatch = true, bool isNeedReplaceCheck = false)
    {
        mAvatarList = new List<int>();
        mDefaultList = new List<int>();
        mDelList = new List<int>();
        mSexType = CSexType.Male;
        if (type != CSexType.Male && type != CSexType.Female)
        {
        }
        // Each default id is passed through the replace check before it is stored. Later
        // IsDefaultPart lookups therefore compare against the replaced ids.
        mDefaultList.Clear();
        for (int i = 0; i < list.Count; i++)
        {
            int id = list[i];
            if (isNeedReplaceCheck)
            {
                CAvatarPreEdit.UiAvatarReplaceCheck(ref id);
            }
            mDefaultList.Add(id);
        }
        mSexType = type;
        bInMatch = inMatch;
        m_bNeedReplaceCheck = isNeedReplaceCheck;
        InitAvatarModel();
    }
    public bool IsMale()
    {
        return mSexType == CSexType.Male;
    }

    public CSexType SexType { get { return mSexType; } }
    void InitAvatarModel()
    {
        // Loading happens only once per instance. A failed load leaves mAvatarModel null, and most
        // later calls then return early.
        if (mAvatarModel != null)
            return;
        string path = CAvatarPreEdit.GetModelPath(mSexType);
        mAvatarModel = ResourceManager.Instance.RGet(path, string.Empty);
        if (mAvatarModel == null)
            return ;

        AddSource(mAvatarModel);
        // The base body's own skinned meshes are destroyed with their GameObjects, so only the
        // attached parts render on the skeleton.
        DestroyAvatarRenderer();
        mSkeletonCtrl  = mAvatarModel.GetComponent<SkeletonCtrl>();
        if (mSkeletonCtrl == null)
        {
            mSkeletonCtrl = mAvatarModel.AddComponent<SkeletonCtrl>();
        }
        mSkeletonCtrl.m_bBack = mAvatarModel.FindNode(CAvatarPreEdit.GetLinkNodeName(CAvatarPartType.BackLink));
        mSkeletonCtrl.m_bGlass = mAvatarModel.FindNode(CAvatarPreEdit.GetLinkNodeName(CAvatarPartType.FaceLink));
        mSkeletonCtrl.m_bHair = mAvatarModel.FindNode(CAvatarPreEdit.GetLinkNodeName(CAvatarPartType.HairLink));
        mSkeletonCtrl.m_bHead = mAvatarModel.FindNode(CAvatarPreEdit.GetLinkNodeName(CAvatarPartType.HelmetLink));

        mSkeletonCtrl.m_bHand_r = mAvatarModel.FindNode("w_hand_r");

        mSkeletonCtrl.m_catchLeftHigh = mAvatarModel.FindNode("catchPoint_left1");
        mSkeletonCtrl.m_catchLeftNormal = mAvatarModel.FindNode("catchPoint_left2");
        mSkeletonCtrl.m_catchMiddleHigh = mAvatarModel.FindNode("catchPoint_middle1");
        mSkeletonCtrl.m_catchMiddleNormal = mAvatarModel.FindNode("catchPoint_middle2");
        mSkeletonCtrl.m_catchRightHigh = mAvatarModel.FindNode("catchPoint_right1");
        mSkeletonCtrl.m_catchRightNormal = mAvatarModel.FindNode("catchPoint_right2");

        mSkeletonCtrl.m_face = mAvatarModel.FindNode("w_face");

        mSkeletonCtrl.m_leftFoot = mAvatarModel.FindNode("EP_8");
        mSkeletonCtrl.m_rightFoot = mAvatarModel.FindNode("EP_9");

        mSkeletonCtrl.m_Bip001 = mAvatarModel.FindNode("Bip001");

        // This is a static flag and affects every avatar. It is always on outside a match, and
        // inside a match it follows GameSysManager.bEnableCharEffect.
        AvatarCombineMaterialEx.sEnableOutLine = !bInMatch || GameSysManager.bEnableCharEffect;
        mCombineMaterial = mAvatarModel.GetComponent<AvatarCombineMaterialEx>();
        if (mCombineMaterial == null)
        {
            mCombineMaterial = mAvatarModel.AddComponent<AvatarCombineMaterialEx>();
        }
        if (mAvatarModel.GetComponent<DontDestroyAvatar>() == null)
        {
            mAvatarModel.AddComponent<DontDestroyAvatar>();
        }
        // Clips are added under their own names, so they are played by clip name. Clips that fail
        // to load are skipped.
        LoadAndBindAnimtion();
    }
    public void AddDynamicCtrl()
    {
        mDynamicCtrl = mAvatarModel.GetComponent<DynamicBoneController>();
        if(mDynamicCtrl == null)
        {
            mDynamicCtrl = mAvatarModel.AddComponent<DynamicBoneController>();
        }
        
    }
    void LoadAndBindAnimtion()
    {
        Animation tempAnimation = mAvatarModel.GetComponent<Animation>();
        if (tempAnimation == null)
        {
            tempAnimation = mAvatarModel.AddComponent<Animation>();
        }
        strAnimList = getStrAnimList();
        for (int i1 = 0; i1 < strAnimList.Count; i1++)
        {
            AnimationClip tempClip = ResourceManager.Instance.GetAnimationClip(strAnimList[i1]);
            if (tempClip != null)
                tempAnimation.AddClip(tempClip, tempClip.name);
        }
    }
    void DestoryAnimation()
    {
        if (strAnimList == null)
            return;

        // Each clip's bundle is unloaded with false, which leaves already loaded clip assets in
        // place.
        for (int i1 = 0; i1 < strAnimList.Count; i1++)
        {
            string bundleName = BundleLoaderManager.GetBundleName(strAnimList[i1]);
            ResourceManager.Instance.UnLoad(bundleName, false);
        }
    }

    /// <summary>
    /// The clip set depends on sex and on whether the avatar is in a match or in the UI.
    /// </summary>
    List<string> getStrAnimList()
    {
        if (mSexType == CSexType.Male)
        {
            if (bInMatch)
            {
                return ResChangeManager.Instance.getMaleMatchAnimList();
            }
            else
            {
                return ResChangeManager.Instance.getMaleUIAnimList();
            }
        }
        if (bInMatch)
        {
            return ResChangeManager.Instance.getFemaleMatchAnimList();
        }
        else
        {
            return ResChangeManager.Instance.getFemaleUIAnimList();
        }
    }
    AvatarBase GetAvatarBaseByPartID(int ID)
    {
        return TableMgrSys.Instance.GetAvatarBase(ID);
    }
    void InitParts()
    {
        mAvatarParts = new AvatarPart[ 9];
        for (int i = 0; i < mAvatarParts.Length; ++i)
        {
            mAvatarParts[i] = new AvatarPart();
        }
        if(mDynamicCtrl != null)
        {
            mDynamicCtrl.mCurrentWearModel.Clear();
        }
        // Default parts are generated first, so that the worn parts that follow can hide them
        // through their cover lists.
        for (int index = 0; index < mDefaultList.Count; ++index)
        {
            GeneratePart(mDefaultList[index]);
        }
        // mDelList is cleared only after the defaults are built. An id that an earlier worn part
        // covered is then skipped. mAvatarList.Count is re-read on every pass, because
        // GeneratePart can append to the list while it is being walked.
        mDelList.Clear();
        for (int i = 0; i < mAvatarList.Count; ++i)
        {
            if (mDelList.Contains(mAvatarList[i]))
            {
                continue;
            }
            int id = mAvatarList[i];
            GeneratePart(id);
            // The dynamic bone controller tracks worn ids only outside a match.
            if (!bInMatch && mDynamicCtrl != null)
            {
                mDynamicCtrl.mCurrentWearModel.Add(id);
            }
            mAvatarList[i] = id;
        }
        // Ids hidden during the rebuild are pruned only after the loop, so the indices stay valid
        // while iterating.
        for (int i = 0; i < mDelList.Count; i++)
        {
            mAvatarList.Remove(mDelList[i]);
        }
    }
    GameObject UpdateParts(AvatarBase avatar, bool isPutOn = true)
    {
        // Parts with bPartType 1 are never built here.
        if ((avatar == null) || (avatar.bPartType == 1))
        {
            return null;
        }
        int id = avatar.dwID;
        string path = CAvatarPreEdit.GetResoursePath(avatar);
        // 异或部件为空表示剃除该部位的公共部件
        if (string.IsNullOrEmpty(path))
        {
            return null;
        }

        GameObject partPrefab = null;

        // The slot is indexed directly by bPartType here, while other methods go through
        // CAvatarPreEdit.GetPartIndex. bPartType must therefore be below the array length of 9.
        AvatarPart type1 = mAvatarParts[avatar.bPartType];

        // Default parts are loaded once and then only shown or hidden. Worn parts replace the
        // slot's previous worn part. mAvatarList records what is shown, and mDelList collects ids
        // that the caller prunes from mAvatarList afterwards.
        if (IsDefaultPart(id))
        {
            if (isPutOn)
            {
                if (type1.defaultPart == null)
                {
                    partPrefab = ResourceManager.Instance.RGet(path, string.Empty);
                    if (partPrefab == null)
                    {
                        return null;
                    }
                    type1.defaultPart = partPrefab;
                    type1.defaultId = id;
                    type1.partType = (CAvatarPartType)avatar.bPartType;
                }
                else
                {
                    partPrefab = type1.defaultPart;
                    type1.defaultPart.SetActive(true);
                }
                if (!mAvatarList.Contains(id))
                {
                    mAvatarList.Add(id);
                }
                if (mDelList.Contains(id))
                {
                    mDelList.Remove(id);
                }
            }
            else if (type1.defaultPart != null)
            {
                type1.defaultPart.SetActive(false);

                if (!mDelList.Contains(id))
                {
                    mDelList.Add(id);
                }
            }
        }
        else if (isPutOn)
        {
            // Putting on the part already in the slot returns the existing object without
            // reloading.
            if (id == type1.avatarId)
                return partPrefab = type1.avatarPart;

            // The new part loads before the old one is unloaded, so a failed load leaves the
            // current part on.
            partPrefab = ResourceManager.Instance.RGet(path, string.Empty);
            if (partPrefab == null)
            {
                return null;
            }
            if (type1.avatarPart != null)
            {
                ResourceManager.Instance.UnLoad(type1.avatarPart);
                mAvatarList.Remove(type1.avatarId);
            }

            type1.avatarPart = partPrefab;
            type1.avatarId = id;
            type1.partType = (CAvatarPartType)avatar.bPartType;
            if (!mAvatarList.Contains(id))
            {
                mAvatarList.Add(id);
            }
            if (mDelList.Contains(id))
            {
                mDelList.Remove(id);
            }
            // A worn part hides the default parts of every slot in its cover list. It hides its
            // own slot's default unless bFitNude is non-zero. Hidden defaults go to mDelList
            // without a duplicate check, so one id can appear there twice.
            if (CAvatarPreEdit.IsNeedCheckMutex((CAvatarPartType)avatar.bPartType))
            {
                for (int i1 = 0; i1 < avatar.coverTypeList.Count; i1++)
                {
                    AvatarPart part = mAvatarParts[CAvatarPreEdit.GetPartIndex(avatar.coverTypeList[i1])];
                    if (part.defaultPart != null)
                    {
                        part.defaultPart.SetActive(false);
                        mDelList.Add(part.defaultId);
                    }
                }
                if (type1.defaultPart != null)
                {
                    if (avatar.bFitNude != 0)
                    {
                        type1.defaultPart.SetActive(true);
                        if (!mAvatarList.Contains(type1.defaultId))
                        {
                            mAvatarList.Add(type1.defaultId);
                        }
                        if (mDelList.Contains(type1.defaultId))
                        {
                            mDelList.Remove(type1.defaultId);
                        }
                    }
                    else
                    {
                        type1.defaultPart.SetActive(false);
                        mDelList.Add(type1.defaultId);
                    }
                }
            }
            else if (type1.defaultPart != null)
            {
                type1.defaultPart.SetActive(false);
                mDelList.Add(type1.defaultId);
            }
        }
        else
        {
            // Taking off only acts when this exact id is the slot's worn part. Any other id is
            // ignored.
            if (type1.avatarPart == null || type1.avatarId != id)
            {
                return null;
            }
            if (type1.avatarPart != null)
            {
                mDelList.Add(type1.avatarId);
                type1.DestroyAvatarPart();
            }
            // Taking off reverses the cover rules: covered defaults and this slot's default are
            // shown again and put back in mAvatarList.
            if (CAvatarPreEdit.IsNeedCheckMutex((CAvatarPartType)avatar.bPartType))
            {
                for (int i1 = 0; i1 < avatar.coverTypeList.Count; i1++)
                {
                    AvatarPart part = mAvatarParts[CAvatarPreEdit.GetPartIndex(avatar.coverTypeList[i1])];
                    if (part.defaultPart != null)
                    {
                        part.defaultPart.SetActive(true);
                        if (!mAvatarList.Contains(part.defaultId))
                        {
                            mAvatarList.Add(part.defaultId);
                        }
                        if (mDelList.Contains(part.defaultId))
                        {
                            mDelList.Remove(part.defaultId);
                        }
                    }
                }
            }
            if (type1.defaultPart != null)
            {
                type1.defaultPart.SetActive(true);
                if (!mAvatarList.Contains(type1.defaultId))
                {
                    mAvatarList.Add(type1.defaultId);
                }
                if (mDelList.Contains(type1.defaultId))
                {
                    mDelList.Remove(type1.defaultId);
                }
            }
            return null;
        }
        return partPrefab ;
    }
    bool GeneratePart(int partID)
    {
        if (mAvatarModel == null)
        {
            return false;
        }
        AvatarBase avatar = GetAvatarBaseByPartID(partID);
        if (avatar == null)
            return false;

        CAvatarPartType partType = (CAvatarPartType)avatar.bPartType;
        GameObject partPrefab = UpdateParts(avatar);
        if (partPrefab != null)
        {
            partPrefab.layer = GetAvatarLayer();
            if (CAvatarPreEdit.IsLinkPartType(partType))
            {
                if (partType == CAvatarPartType.HairLink)
                {
                    // In a match, hair gets HairAnimation. Outside a match it gets
                    // UIHairAnimation, which also needs a back reference to this avatar.
                    if (bInMatch)
                    {
                        HairAnimation header = partPrefab.GetComponent<HairAnimation>();
                        if (header == null)
                        {
                            header = partPrefab.AddComponent<HairAnimation>();
                        }
                    }
                    else
                    {
                        UIHairAnimation uiHair = partPrefab.GetComponent<UIHairAnimation>();
                        if (uiHair == null)
                        {
                            uiHair = partPrefab.AddComponent<UIHairAnimation>();
                        }
                        uiHair.avatar = this;
                    }
                }
                // Link parts hang off a named skeleton node with a zeroed local transform rather
                // than being skinned. A part type that GetLinkParent does not map fails here.
                Transform parent = GetLinkParent(mSkeletonCtrl, partType);
                if (parent == null)
                {
                    return false;
                }
                partPrefab.transform.parent = parent;
                partPrefab.transform.localPosition = Vector3.zero;
                partPrefab.transform.localScale = Vector3.one;
                partPrefab.transform.localRotation = Quaternion.identity;
                Renderer tempRenderer = partPrefab.GetComponentInChildren<Renderer>();
                Material[] tempMats = tempRenderer.sharedMaterials;
                for (int i = 0; i < tempMats.Length; i++)
                {
                    // The material getter gives this renderer its own material instance. Each
                    // shared material gets the shader that Shader.Find returns for that instance's
                    // shader name.
                    tempMats[i].shader = Shader.Find(tempRenderer.material.shader.name);
                }

            }
            else
            {
                SkinnedMeshRenderer skin = partPrefab.GetComponentInChildren<SkinnedMeshRenderer>();
                // A non-link part must carry a SkinnedMeshRenderer to be bound to the body's
                // bones. Without one the part is unloaded and reported as failed.
                if (skin == null)
                {
                    Debug.Log(partPrefab.name + "：缺少蒙皮信息");
                    ResourceManager.Instance.UnLoad(partPrefab);
                    return false;
                }
                   
                partPrefab.transform.parent = mAvatarModel.transform;
                partPrefab.transform.localPosition = Vector3.zero;
                partPrefab.transform.localScale = Vector3.one;
                partPrefab.transform.localRotation = Quaternion.identity;
                
        
                SkinnedMeshRenderer tempSkinnedMeshRender = partPrefab.GetComponentInChildren<SkinnedMeshRenderer>();

                //阴影
                tempSkinnedMeshRender.receiveShadows = false;
                int index;
                for (index = 0; index < tempSkinnedMeshRender.sharedMaterials.Length; index++)
                {
                    // Each shared material gets the shader that Shader.Find returns for the name
                    // of the renderer's material shader.
                    tempSkinnedMeshRender.sharedMaterials[index].shader = Shader.Find(tempSkinnedMeshRender.material.shader.name);
                }

                Transform[] tempAllPartTrans = tempSkinnedMeshRender.bones;

                int tempLength = tempSkinnedMeshRender.bones.Length;

                Transform[] tempBindTransform = new Transform[tempLength];

                // The part is already a child of the body, so this list also holds the part's own
                // bones. The base skeleton's transforms come earlier in this depth-first list than
                // the newly appended part, so a name match binds to the body's bone first.
                Transform[] tempAllBipInAvatarTrans = mAvatarModel.GetComponentsInChildren<Transform> ();

                int i, j;
                // Each bone of the part is rebound by name to the first body transform with the
                // same name. A bone with no match stays null in the new bones array.
                for (i = 0; i < tempLength; i++)
                {
                    for (j = 0; j < tempAllBipInAvatarTrans.Length; j++)
                    {
                        if (tempAllBipInAvatarTrans[j].name.Equals(tempAllPartTrans[i].name))
                        {
                            tempBindTransform[i] = tempAllBipInAvatarTrans[j];
                            break;
                        }
                    }
                }
                bool isRoot = false;
                //设置根骨骼
                for (int k = 0; k < tempLength; k++)
                {
                    for (int l = 0; l < tempAllBipInAvatarTrans.Length; l++)
                    {
                        if (tempAllBipInAvatarTrans[l].name.Equals(tempSkinnedMeshRender.rootBone.name))
                        {
                            isRoot = true;
                            tempSkinnedMeshRender.rootBone = tempAllBipInAvatarTrans[l];
                            break;
                        }
                    }
                    if (isRoot)
                    {
                        break;
                    }
                }

                // The bones array is assigned as a whole. Writing single entries of the bones
                // getter would only change a copy.
                tempSkinnedMeshRender.bones = tempBindTransform;
            }
        }
        else
        {
            return false;
        }


        return true;
    }

    void DestroyParts()
    {
        if (mAvatarParts == null)
        {
            return;
        }

        for (int i1 = 0; i1 < mAvatarParts.Length; i1++)
        {
            DestroyPart(mAvatarParts[i1], true);
        }
        mAvatarParts = null;
    }
    void DestroyPart(int partType, bool forceAll = false)
    {
        DestroyPart(mAvatarParts[CAvatarPreEdit.GetPartIndex(partType)], forceAll);
    }

    /// <summary>
    /// With forceAll the default part is destroyed too. Otherwise the default is shown again. The
    /// worn part is always destroyed.
    /// </summary>
    void DestroyPart(AvatarPart part,bool forceAll = false)
    {
        if (part.defaultPart != null)
        {
            if (forceAll)
            {
                part.DestroyDefaultAvatarPart();
            }
            else
            {
                part.defaultPart.SetActive(true);
            }

        }
        part.DestroyAvatarPart();
    }

    void DestroyLinkRender(AvatarPart part)
    {
        if (part.defaultPart != null)
        {
            SkinnedMeshRenderer[] tempMeshReders = part.defaultPart.GetComponentsInChildren<SkinnedMeshRenderer>();
            if (tempMeshReders != null)
            {
                for (int i1 = 0; i1 < tempMeshReders.Length; i1++)
                {
                    GameObject.DestroyImmediate(tempMeshReders[i1].gameObject);
                }
            }
        }
        if (part.avatarPart != null)
        {
            SkinnedMeshRenderer[] tempAvatarMeshReders = part.avatarPart.GetComponentsInChildren<SkinnedMeshRenderer>();
            if (tempAvatarMeshReders != null)
            {
                for (int i1 = 0; i1 < tempAvatarMeshReders.Length; i1++)
                {
                    GameObject.DestroyImmediate(tempAvatarMeshReders[i1].gameObject);
                }
            }
        }
    }

    /// <summary>
    /// show is inverted into forceAll: showing keeps and re-displays the default part, and hiding
    /// destroys it.
    /// </summary>
    public void ResetPartToInit(int partType, bool show = true)
    {
        DestroyPart(partType, !show);
    }

    /// <summary>
    /// Hair uses the LinkBegin node. Any non-link type returns null.
    /// </summary>
    private Transform GetLinkParent(SkeletonCtrl skeleton, CAvatarPartType partType)
    {
        switch (partType)
        {
            case CAvatarPartType.FaceLink:
                return skeleton.m_bGlass;
            case CAvatarPartType.BackLink:
                return skeleton.m_bBack;
            case CAvatarPartType.HairLink:
                return skeleton.m_bHair;
            case CAvatarPartType.HelmetLink:
                return skeleton.m_bHead;
            default:
                return null;
        }
    }
    public int GetAvatarPartID(int partType)
    {
        return mAvatarParts[CAvatarPreEdit.GetPartIndex(partType)].avatarId;
    }
    int GetDefaultPartID(int partType)
    {
        return mAvatarParts[CAvatarPreEdit.GetPartIndex(partType)].defaultId;
    }
    bool IsDefaultPart(int id)
    {
        if (mDefaultList.Contains(id))
        {
            return true;
        }
        return false;
    }
    public void PrintMaterialInfo()
    {
        if (mCombineMaterial != null)
            mCombineMaterial.PrintMaterialInfo();
    }
	public void ChangeAvatarEyeOutline()
	{
        mCombineMaterial.ChangeAvatarEyeOutline();
	}
    /// <summary>
    /// Once the combined mesh succeeds, link parts lose only their skinned-mesh objects and keep
    /// their nodes. All other parts are destroyed together with their defaults. The dynamic bone
    /// controller is removed on either path.
    /// </summary>
    public void CombineAvatar(bool bCombine = false)
    {
        if (bCombine)
        {
            mCombineMaterial.CombineAvatarEx();
            if (mCombineMaterial.mBCombine)
            {
                for (int i1 = 0; i1 < mAvatarParts.Length; i1++)
                {
                    if (CAvatarPreEdit.IsLinkPartType(mAvatarParts[i1].partType))
                        DestroyLinkRender(mAvatarParts[i1]);
                    else
                        DestroyPart(mAvatarParts[i1], true);
                }
            }
        }
        else
        {
            mCombineMaterial.InitAvatarLightDirection();
        }
        mDynamicCtrl = mAvatarModel.GetComponent<DynamicBoneController>();
        if(mDynamicCtrl != null)
        {
            GameObject.DestroyImmediate(mDynamicCtrl);
            mDynamicCtrl = null;
        }
    }


    void DestroyCombine ()
    {
        if (mCombineMaterial != null)
        { 
            // Recovery is stopped before the combined data is destroyed, because StopRecovery goes
            // through mCombineMaterial.
            StopRecovery();
            mCombineMaterial.DestroyCombine();
            mCombineMaterial = null;
        }
    }
    private void DestroyAvatarRenderer()
    {
        var tempAvatarRenderers = mAvatarModel.GetComponentsInChildren<SkinnedMeshRenderer>();
        for (int i = 0; i < tempAvatarRenderers.Length; i++)
        {
            GameObject.DestroyImmediate(tempAvatarRenderers[i].gameObject);
        }
    }

    // 添加物体到高亮物体列表
    public void AddObjectToGlow()
    {
        GlowObjectManager.Instance.AddGameObject(mAvatarModel);
    }

    // 从高亮物体列表移除物体
    public void RemoveObjectFromGlow()
    {
        GlowObjectManager.Instance.RemoveGameObject(mAvatarModel);
    }

    // 设置物体高亮颜色
    public void SetGlowColor( Color color )
    {
        GlowObjectManager.Instance.SetGlowColor(color);
    }

    // 设置物体高亮强度
    public void SetIntensity(float intensity)
    {
        GlowObjectManager.Instance.SetIntensity(intensity);
    }

	public void ShowCombineNormal()
	{
        mCombineMaterial.ShowCombineNormal();
    }

	public void BeginShaft()
	{
        mCombineMaterial.BeginShaft();
    }

	public void ShowCombineGray()
	{
        mCombineMaterial.ShowCombineGray();
    }

	public void BeginEnemyShaft()
	{
        mCombineMaterial.BeginEnemyShaft();
    }
    
	public void StopShaft()
	{
        mCombineMaterial.StopShaft();
    }
    
	public void StopEnemyShaft()
	{
        mCombineMaterial.StopEnemyShaft();
    }

    public void SetLODLevel(int newLodLevel, bool bForce = false)
    {
        if(mCombineMaterial != null)
        {
            mCombineMaterial.SetLODLevel(newLodLevel, bForce);
        }
    }

    public void SetAvatarLightNess(float fValue)
    {
        mCombineMaterial.SetAvatarLightNess(fValue);
    }

    public void SetAvatarOutLineColor(Color color)
    {
        mCombineMaterial.SetAvatarOutLineColor(color);
    }

    /// <summary>
    /// The default outline width is 0.002.
    /// </summary>
    public void SetAvatarOutLineWidth(float fWidth = 0.002f)
    {
        mCombineMaterial.SetAvatarOutLineWidth(fWidth);
    }

    public void SetAvatarLightColor(Color color)
    {
        mCombineMaterial.SetAvatarLightColor(color);
    }

    public void ChangeAmbientColor()
    {
        // Color32 converts implicitly to Color when it is passed on.
        Color32 color = MapManager.Instance.GetCurMapAmbientColor();
        SetAvatarLightColor(color);
    }

    public void AvatarSparkle(float delay, float lightness, bool bEnemy)
    {
        mCombineMaterial.RecoveryDelay(delay, lightness, bEnemy);
}

    /// <summary>
    /// The enemy and friendly shaft effects are stopped separately, so the flag must match the one
    /// passed to AvatarSparkle.
    /// </summary>
    public void ResetAvatarSparkle(bool bEnemy)
    {
        if (bEnemy)
        {
            StopEnemyShaft();
        }
        else
        {
            StopShaft();
        }
    }

    public void StopRecovery()
    {
        mCombineMaterial.StopRecovery();
    }

    /************************************************************************/
    /* OuterWorld Call
    /************************************************************************/

    public GameObject avatarModel { get { return mAvatarModel; } }

    public void SetActorDontDestroyOnLoad()
    {
        GameObject.DontDestroyOnLoad(mAvatarModel);
    }

    public void SetAvatarName(string name)
    {
        if(mAvatarModel != null)
        {
            mAvatarModel.name = name;
        }
    }

    /// <summary>
    /// A female avatar outside a match gets the dynamic bone controller before InitParts runs, so
    /// InitParts can clear and fill its worn list.
    /// </summary>
    public static CAvatar CreateAvatar(int modelId, bool bGoMatch = true, bool isNeedReplaceCheck = false)
    {
        TableMgrSys tablemgr = TableMgrSys.Instance;
        if (tablemgr == null)
            return null;
        ModelBase model = tablemgr.GetModelBase(modelId);
        if (model != null)
        {
            CAvatar avatar = new CAvatar((CSexType)model.mSex, model.mParts, bGoMatch, isNeedReplaceCheck);
            if(!bGoMatch && avatar.mSexType == CSexType.Female)
            {
                avatar.AddDynamicCtrl();
            }
            avatar.CreateAvatar();
            avatar.mModelId = modelId;
            return avatar;
        }
        else
        {
            Debug.LogError("目标模型未在Model表找到 : " + modelId);
            return null;
        }
    }

    void CreateAvatar()
    {
        InitParts();
    }

    /// <summary>
    /// The part lists are set to null here, so PutOn, PutOff and InitParts must not run on this
    /// instance afterwards. The model is unloaded last, after the parts, magic and combined mesh
    /// that refer to it.
    /// </summary>
    public void DestroyAvatar()
    {
        mSkeletonCtrl = null;
        if (mDefaultList != null)
        {
            mDefaultList.Clear();
            mDefaultList = null;
        }
        if (mAvatarList != null)
        {
            mAvatarList.Clear();
            mAvatarList = null;
        }
        
        if (mDelList != null)
        {
            mDelList.Clear();
            mDelList = null;
        }
        DestoryAnimation();
        DestroyParts();
        DestroyMagic();
        DestroyCombine();

        ResourceManager.Instance.UnLoad(mAvatarModel, false);
        mAvatarModel = null;
    }

    /// <summary>
    /// The replace check runs first, so the worn-list lookup uses the replaced id. mDelList is
    /// pruned from mAvatarList only when the part was generated.
    /// </summary>
    public void PutOn(int partID)
    {
        if (m_bNeedReplaceCheck)
        {
            CAvatarPreEdit.UiAvatarReplaceCheck(ref partID);
        }
        if (mAvatarList.Contains(partID))
        {
            return;
        }
        mDelList.Clear();
        if (GeneratePart(partID))
        {
            for (int i = 0; i < mDelList.Count; i++)
            {
                mAvatarList.Remove(mDelList[i]);
            }
        }
    }

    /// <summary>
    /// Unlike PutOn, pruning happens whenever the part is known, because taking off returns null
    /// even when it succeeds.
    /// </summary>
    public void PutOff(int partID)
    {
        if (m_bNeedReplaceCheck)
        {
            CAvatarPreEdit.UiAvatarReplaceCheck(ref partID);
        }
        if (!mAvatarList.Contains(partID))
        {
            return;
        }
        AvatarBase avatar = GetAvatarBaseByPartID(partID);
        if (avatar == null)
        {
            return;
        }
        mDelList.Clear();
        UpdateParts(avatar, false);
        for (int i = 0; i < mDelList.Count; i++)
        {
            mAvatarList.Remove(mDelList[i]);
        }
    }

    public void SetAvatarVisible(bool visible)
    {
        mAvatarModel.SetActive(visible);
    }

    /************************************************************************/
    /*
    parent != null 依附于parent
    */
    /************************************************************************/
    public void AttachToParent(Transform go)
    {
        if (mAvatarModel == null)
        {
            return;
        }
        mParentTrans = go;
        mAvatarModel.transform.parent = go;
        mAvatarModel.transform.localScale = Vector3.one;
        mAvatarModel.transform.localPosition = Vector3.zero;
        mAvatarModel.transform.localRotation = Quaternion.identity;

        FSLayerConfig.SetObjectLayer(mAvatarModel, GetAvatarLayer());
        mAvatarModel.SetActive(true);
    }

    public void SetAvatarLayer(int layer)
    {
        if (mAvatarModel == null)
        {
            return;
        }
        FSLayerConfig.SetObjectLayer(mAvatarModel, layer);
    }

    /// <summary>
    /// Without a model this falls back to FSLayerConfig.DynamicLayer.
    /// </summary>
    public int GetAvatarLayer()
    {
        if (mAvatarModel != null)
            return mAvatarModel.layer;
        else
            return FSLayerConfig.DynamicLayer;
    }

    public void SetPosition(Vector3 position)
    {
        if (mAvatarModel == null)
        {
            return;
        }
        mAvatarModel.transform.position = position;
    }

    public void SetPosition(float x, float y, float z)
    {
        if (mAvatarModel == null)
        {
            return;
        }
        mAvatarModel.transform.position = new Vector3(x, y, z);
    }

    public void SetLocalPosition(float x, float y, float z)
    {
        if (mAvatarModel == null)
        {
            return;
        }
        mAvatarModel.transform.localPosition = new Vector3(x, y, z);
    }

    public Vector3 GetPosition()
    {
        if(mAvatarModel != null)
            return mAvatarModel.transform.position;
        return Vector3.zero;
    }
    public void SetEulerAngles(Vector3 angle)
    {
        mAvatarModel.transform.eulerAngles = angle;
    }
    public Vector3 GetEulerAngles()
    {
        if (mAvatarModel == null)
        {
            return Vector3.zero;
        }
        return mAvatarModel.transform.eulerAngles;

    }

    /// <summary>
    /// Only yaw is kept. Pitch and roll are reset to zero.
    /// </summary>
    public void SetDirection(float angle)
    {
        mAvatarModel.transform.eulerAngles = new Vector3(0, angle, 0);
    }

    /// <summary>
    /// The rotation is applied before the current local rotation, so it turns about the parent's Y
    /// axis by half the angle in the opposite sense. An angle of 90 turns it by -45 degrees.
    /// </summary>
    public void SetDirectionRel(float angle)
    {
        mAvatarModel.transform.localRotation = Quaternion.Euler(0, -0.5f * angle, 0) * mAvatarModel.transform.localRotation;
    }


    public void SetDirection(Quaternion rotation)
    {
        mAvatarModel.transform.rotation = rotation;
    }

    public Quaternion GetDirection()
    {
        return mAvatarModel.transform.rotation;
    }

    public void SetScale(float scaleX, float scaleY, float scaleZ)
    {
        if (mAvatarModel == null)
        {
            return;
        }
        mAvatarModel.transform.localScale = new Vector3(scaleX, scaleY, scaleZ);
    }

    /************************************************************************/
    /* 魔法特效  
     *              开放的api都用于镜头动画系统
     *  回调函数格式：常规的C#代理
    /************************************************************************/
    #region Magic

#if false
    public delegate void OnPositionChange(UnityEngine.Vector3 p);
    public delegate void OnRotationChange(UnityEngine.Quaternion q);
#endif

    // 给身体添加特效资源
    public void AddSource(UnityEngine.GameObject source)
    {
        mMagicCaster.AddSource(source);
    }



    // 给角色创建一个名为:magicName的魔法特效
    public void CastMagic(string magicName, ulong charID, MagicCaster.AnimationFinish animFinish = null,
                          float fSpeedScale = 1.0f, bool forceCast = false)
    {
        ProfilerSample.BeginSample("CAvatar.CastMagic");

        // The user id and finish callback are set before casting so that this cast uses them.
        mMagicCaster.SetUserID(charID);
        mMagicCaster.SetAnimFinished( animFinish);
        mMagicCaster.CastMagic(magicName, fSpeedScale, forceCast);

        ProfilerSample.EndSample();
    }

    // [Remark] : 以下系列函数都用于程序动态定义镜头动画使用的弹道

    // 设置magicName魔法:曲线开始位置
    public void SetCurveStartPos(string magicName, Vector3 position)
    {
        mMagicCaster.SetCurveStartPos(magicName, position);
    }

    // 设置magicName魔法:曲线结束位置
    public void SetCurveEndPos(string magicName, Vector3 position)
    {
        mMagicCaster.SetCurveEndPos(magicName, position);
    }

    // 获取magicName魔法:上一次攻击(搜索失败)位置
    public Vector3 getLastTargetPos(string magicName)
    {
        return mMagicCaster.GetLastTargetPos(magicName);
    }

    public Vector3 getEventSkeletonNodePosition(string magicName, ActionKeyType keyType)
    {
        return mMagicCaster.getEventSkeletonNodePosition(magicName, keyType);
    }
    [DoNotToLua]
    public void SetPositionChange(OnPositionChange function)
    {
        mMagicCaster.SetPositionChange(function);
    }
    [DoNotToLua]
    public void SetRotationChange(OnRotationChange function)
    {
        mMagicCaster.SetRotationChange(function);
    }

    /// <summary>
    /// A null or empty name returns 0 without querying the caster.
    /// </summary>
    public float GetMagicEventTime(string magicName, ActionKeyType eventType)
    {
        if (string.IsNullOrEmpty(magicName))
        {
            return 0.0f;
        }
        return mMagicCaster.GetMagicEventTime(magicName, eventType);
    }

    /// <summary>
    /// A null or empty name returns the zero vector without querying the caster.
    /// </summary>
    public Vector3 GetMagicEventBallPos(string magicName, ActionKeyType eventType)
    {
        if (string.IsNullOrEmpty(magicName))
        {
            return Vector3.zero;
        }
        return mMagicCaster.GetMaigcEventBallPos(magicName, eventType);
    }

    public string GetMagicCurName()
    {
        return mMagicCaster.GetCurPlayName();
    }


    /// <summary>
    /// The caster is set to null after clearing, so the magic methods cannot be used after this
    /// call.
    /// </summary>
    public void DestroyMagic()
    {
        if (mMagicCaster != null)
        {
            mMagicCaster.Clear();
            mMagicCaster = null;
        }
    }
    #endregion


    #region Uma
    void InitUmaData(bool bMale)
    {
        mAavatarUma.InitUmaData(bMale);
    }

    void DestroyUmaData()
    {
        mAavatarUma.DestroyUmaData();
    }
    #endregion
}
