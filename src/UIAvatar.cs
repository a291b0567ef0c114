/*
 * Wraps a CAvatar for display in UI. The factory creates the avatar, can add a basketball held in
 * its right hand, and registers the wrapper with ShowSkillSys. Most methods pass straight through
 * to CAvatar after checking that both the avatar and its model exist, and return quietly when they
 * do not. SetViewPortSize creates a camera when needed that draws only the avatar layer into a
 * square RenderTexture, which GetTexture hands to the UI. Only DestroyAvatar releases the ball,
 * avatar, camera and texture.
 */
using System;
using Ghost.Extensions;
using Ghost.Utils;
using UnityEngine;
using Ghost.Profiles;
using Ghost.Logger;
using Ghost.AssetBundles;
using Fs.Config;

[CustomLuaClass]
public class UIAvatar
{
    /// <summary>
    /// Most wrapper methods treat a null value here, or a null avatarModel, as nothing to do.
    /// </summary>
    public CAvatar mAvatar;

    /// <summary>
    /// Ball instance from ResourceManager, parented to the right-hand bone; stays null until
    /// addBall finds a SkeletonCtrl.
    /// </summary>
    private GameObject mBasketBall;
    private RenderTexture mRTexture;//render camera option
    private Camera mRTCamera;

    public UIAvatar()
    {
        
    }
    /// <summary>
    /// bGoMatch skips the held ball. Each call replaces ShowSkillSys's current avatar and sex, so
    /// ShowSkillSys refers to the most recently created wrapper.
    /// </summary>
    public static UIAvatar CreateCAvatar(int modelID, bool bGoMatch = false, bool isNeedReplaceCheck = false)
    {
        UIAvatar newAvatarModel = new UIAvatar();

        newAvatarModel.mAvatar = CAvatar.CreateAvatar(modelID, bGoMatch, isNeedReplaceCheck);
        newAvatarModel.mAvatar.ChangeAmbientColor();
        newAvatarModel.mAvatar.ChangeAvatarEyeOutline();

        if (!bGoMatch)
        {
            newAvatarModel.addBall();
        }
        ShowSkillSys.Instance.mSex = newAvatarModel.mAvatar.SexType;
        ShowSkillSys.Instance.MUiAvatar = newAvatarModel;

        return newAvatarModel;
    }

    /// <summary>
    /// Returns early if a ball already exists, so repeated calls create at most one. Adds nothing
    /// when the model has no SkeletonCtrl. The ball starts hidden until showOrHideBall is called.
    /// </summary>
    public void addBall()
    {
        if (mBasketBall != null)
        {
            return;
        }

        SkeletonCtrl skelCtrl = mAvatar.avatarModel.GetComponent<SkeletonCtrl>();
        if (skelCtrl != null)
        {
            mBasketBall = ResourceManager.Instance.RGet("MatchRes/Basketball_01", null, null);
            MeshRenderer meshRend = mBasketBall.GetComponent<MeshRenderer>();
            for (int i = 0; i < meshRend.materials.Length; i++)
            {
                // Each pass looks up one material's shader by name with Shader.Find and assigns it
                // to the shared material.
                meshRend.sharedMaterial.shader = Shader.Find(meshRend.materials[i].shader.name);
            }
            // Setting zero local position and identity rotation places the ball exactly at the
            // hand bone's origin.
            mBasketBall.transform.SetParent(skelCtrl.m_bHand_r.gameObject.transform);
            mBasketBall.transform.localPosition = Vector3.zero;
            mBasketBall.transform.localRotation = Quaternion.identity;
            mBasketBall.SetActive(false);

            // The ball goes on the avatar layer so the render-texture camera, which culls every
            // other layer, can draw it.
            FSLayerConfig.SetObjectLayer(mBasketBall, FSLayerConfig.AvatarLayer);
        }
    }
    /// <summary>
    /// Reattaches a ball that SeperateBall detached. Unlike addBall, this requires the model to
    /// have a SkeletonCtrl.
    /// </summary>
    public void BindBall()
    {
        if (mBasketBall != null)
        {
            SkeletonCtrl skelCtrl = mAvatar.avatarModel.GetComponent<SkeletonCtrl>();
            mBasketBall.transform.SetParent(skelCtrl.m_bHand_r.gameObject.transform);
            mBasketBall.transform.localPosition = Vector3.zero;
            mBasketBall.transform.localRotation = Quaternion.identity;
            return;
        }
    }
    public void SeperateBall()
    {
        if (mBasketBall != null)
        {
            // With no parent the ball moves to the scene root and keeps its world position, since
            // SetParent keeps world position by default.
            mBasketBall.transform.SetParent(null);
            return;
        }
    }
    public void showOrHideBall(bool visible)
    {
        if (mBasketBall != null)
        {
            mBasketBall.SetActive(visible);
        }

    }
    public CSexType GetSexType()
    {
        // Returns Male when there is no avatar or no model.
        if (mAvatar == null || mAvatar.avatarModel == null)
        {
            return CSexType.Male;
        }
        return mAvatar.SexType;
    }
    /// <summary>
    /// Part 0 means no part. After the change the whole avatar is put back on the avatar layer, so
    /// new part meshes are drawn by the render camera, and the ambient color is applied again.
    /// </summary>
    public void PutOn(int partID)
    {
        if (partID == 0 || mAvatar == null)
        {
            return;
        }
        mAvatar.PutOn(partID);
        SetAvatarLayer(FSLayerConfig.AvatarLayer);

        mAvatar.ChangeAmbientColor();
    }
    public void PutOff(int partID, bool ChangeSkin = false)
    {
        if (partID == 0 || mAvatar == null)
        {
            return;
        }

        mAvatar.PutOff(partID);
        SetAvatarLayer(FSLayerConfig.AvatarLayer);
        mAvatar.ChangeAmbientColor();
    }
    public void ChangeAvatarSkin(float Saturation, float Lightness, float r, float g, float b, float Contrast)
    {
        SetAvatarSkinSaturation(Saturation);
        SetAvatarSkinLightNess(Lightness);
        // Scales the color from 0–255 to 0–1: 255 becomes 1 and 128 becomes about 0.502.
        SetAvatarSkinColor(r / 255, g / 255, b / 255);
        SetAvatarSkinContrast(Contrast);
    }
    /// <summary>
    /// Returns the ball to ResourceManager, destroys the avatar, then the camera object and the
    /// texture. Each field is nulled, so a second call does nothing.
    /// </summary>
    public void DestroyAvatar()
    {
        if (mBasketBall != null)
        {
            ResourceManager.Instance.UnLoad(mBasketBall, false);
            mBasketBall = null;
        }
        if (mAvatar != null)
        {
            mAvatar.DestroyAvatar();
            mAvatar = null;
        }

        if (mRTCamera != null)
        {
            MonoBehaviour.Destroy(mRTCamera.gameObject);
            mRTCamera = null;
        }
        if (mRTexture != null)
        {
            MonoBehaviour.DestroyImmediate(mRTexture);
            mRTexture = null;
        }
    }

    public Texture GetTexture()
    {
        return mRTexture;
    }
    /// <summary>
    /// Keeps the avatar model and the render camera across scene loads. Neither is null-checked, so
    /// both must already exist.
    /// </summary>
    public void DontDestroyOnLoad()
    {
        MonoBehaviour.DontDestroyOnLoad(mAvatar.avatarModel);
        MonoBehaviour.DontDestroyOnLoad(mRTCamera);
    }
    /// <summary>
    /// Does nothing without a model. The camera is created once, but the texture is rebuilt on
    /// every call as a square widthv pixels on a side, with a 32-bit depth buffer, 4x MSAA and a
    /// transparent clear color.
    /// </summary>
    public void SetViewPortSize(float ratio, float modelHeight, float modelScale, float orthographicSize, Vector3 pos, int widthv, int height, bool bPerspective = false, float fOfViewValue = 45)
    {
        if (mAvatar == null || mAvatar.avatarModel == null)
        {
            return;
        }

        FSLayerConfig.SetObjectLayer(mAvatar.avatarModel, FSLayerConfig.AvatarLayer);

        if (mRTCamera == null)
        {
            GameObject cameraObj = new GameObject("AvatarRenderToTextureCamera");
            if (cameraObj.GetComponent<DontDestroyAvatar>() == null)
            {
                cameraObj.AddComponent<DontDestroyAvatar>();
            }

            mRTCamera = cameraObj.AddComponent<Camera>();
        }

        if (mRTCamera != null)
        {
            // The old texture is destroyed immediately, so a texture obtained earlier from
            // GetTexture is invalid after another call.
            if (mRTexture != null)
            {
                GameObject.DestroyImmediate(mRTexture);
                mRTexture = null;
            }
            mRTexture = new RenderTexture(widthv, widthv, 32, RenderTextureFormat.ARGB32);
            mRTexture.antiAliasing = 4;
            mRTexture.wrapMode = TextureWrapMode.Clamp;
            mRTCamera.targetTexture = mRTexture;
            mRTCamera.backgroundColor = new Color(0, 0, 0, 0);
            mRTCamera.clearFlags = CameraClearFlags.SolidColor;
            Vector3 add = Vector3.zero;
            // Orthographic mode uses orthographicSize. Perspective mode uses fOfViewValue and
            // passes a 7-degree X rotation to ComputeCameraParam as the camera's rotation.
            if (!bPerspective)
            {

                mRTCamera.orthographic = true;
                mRTCamera.orthographicSize = orthographicSize;
            }
            else
            {

                mRTCamera.orthographic = false;
                mRTCamera.fieldOfView = fOfViewValue;
                add = new Vector3(7, 0, 0);
            }
            mRTCamera.useOcclusionCulling = false;
            // Mask with only the avatar layer's bit set; if that layer were 8, the mask would be
            // 256.
            mRTCamera.cullingMask = (1) << FSLayerConfig.AvatarLayer;

            ComputeCameraParam(ratio, modelHeight, modelScale, pos, add);
        }
    }

    public void SetAvatarLayer(int layer)
    {
        if (mAvatar == null || mAvatar.avatarModel == null)
        {
            return;
        }
        mAvatar.SetAvatarLayer(layer);
    }

    public void CastMagic(string magicName, UInt64 userID = 0, MagicCaster.AnimationFinish animFinish = null, float fSpeedScale = 1f, bool forceCast = false)
    {
        if (mAvatar == null || mAvatar.avatarModel == null)
        {
            return;
        }
        mAvatar.CastMagic(magicName, userID, animFinish, fSpeedScale, forceCast);
    }

    public void SetLocalPosition(float x, float y, float z)
    {
        if (mAvatar == null || mAvatar.avatarModel == null)
        {
            return;
        }
        mAvatar.SetLocalPosition(x, y, z);
    }
    public void SetAvatarAngleRel(float fAngle)
    {
        if (mAvatar == null || mAvatar.avatarModel == null)
        {
            return;
        }
        mAvatar.SetDirectionRel(fAngle);
    }
    public void SetEulerAngles(Vector3 angle)
    {
        if (mAvatar == null || mAvatar.avatarModel == null)
        {
            return;
        }

        mAvatar.SetEulerAngles(angle);
    }

    public void SetScale(float scaleX, float scaleY, float scaleZ)
    {
        if (mAvatar == null || mAvatar.avatarModel == null)
        {
            return;
        }
        mAvatar.SetScale(scaleX, scaleY, scaleZ);
    }
    public Transform FindNode(string szName)
    {
        if (mAvatar == null || mAvatar.avatarModel == null)
        {
            return null;
        }
        return mAvatar.mAvatarModel.FindNode(szName);
    }
    public void AttachToParent(Transform go)
    {
        if (mAvatar == null || mAvatar.avatarModel == null)
        {
            return;
        }
        mAvatar.AttachToParent(go);
    }
    public void SetPosition(float x, float y, float z)
    {
        if (mAvatar == null || mAvatar.avatarModel == null)
        {
            return;
        }
        mAvatar.SetPosition(x, y, z);
    }
    public void SetPosition(Vector3 position)
    {
        if (mAvatar == null || mAvatar.avatarModel == null)
        {
            return;
        }
        mAvatar.SetPosition(position);
    }

    public CAvatar GetmAvatar()
    {
        return mAvatar;
    }

    /// <summary>
    /// Places the camera at pos plus the model's world position, so pos (0, 1, 5) with the model at
    /// (2, 0, 0) gives (2, 1, 5). Rotation is set from euler in world space, and aspect is set to
    /// ratio rather than taken from the square texture.
    /// </summary>
    private void ComputeCameraParam(float ratio, float modelHeight, float modelScale, Vector3 pos, Vector3 euler)
    {
        Vector3 cameraPos = Vector3.zero;
        FSLayerConfig.SetObjectLayer(mAvatar.avatarModel, FSLayerConfig.AvatarLayer);

        cameraPos = pos + mAvatar.avatarModel.transform.position;
        mRTCamera.transform.position = cameraPos;

        mRTCamera.transform.rotation = Quaternion.Euler(euler);

        mRTCamera.aspect = ratio;
    }
    public void SetAvatarSkinSaturation(float fValue)
    {
    }
    public void SetAvatarSkinLightNess(float fValue)
    {
    }
    public void SetAvatarSkinColor(float r, float g, float b)
    {
    }
    public void SetAvatarSkinContrast(float fValue)
    {
    }
    /// <summary>
    /// For each material slot, looks up that slot's shader by name and assigns it to obj's shared
    /// material; obj must have a MeshRenderer.
    /// </summary>
    public static void InitUIBallMaterial(GameObject obj)
    {
        Color32 color = SingletonO<MapManager>.Instance.GetCurMapAmbientColor();
        MeshRenderer meshRend = obj.GetComponent<MeshRenderer>();
        for (int i = 0; i < meshRend.materials.Length; i++)
        {
            Material mat = null;
            meshRend.sharedMaterial.shader = Shader.Find(meshRend.materials[i].shader.name);
            mat = meshRend.sharedMaterial;
        }
    }

    public GameObject GetBall()
    {
        return mBasketBall;
    }
}
