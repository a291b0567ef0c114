using UnityEngine;

/// <summary>
/// One drawn part of a combined avatar: its renderer, its LOD switcher, and the material set that
/// AvatarCombineMaterialEx picks from by mMatType.
/// </summary>
public class AvatarSubRender
{
    public SkinnedMeshRenderer mSubMeshRender;
    public LODSwitcher mLodSwitcher;
    public Material[] mMaterials;
    public int mMatType;
    private int mLodLevel = -1;

    /// <summary>
    /// Switches only when the level changes, unless bForce.
    /// </summary>
    public void SetLODLevel(int lodLevel, bool bForce)
    {
        if (mLodSwitcher == null || (!bForce && lodLevel == mLodLevel))
        {
            return;
        }
        mLodLevel = lodLevel;
        mLodSwitcher.SetLODLevel(lodLevel);
    }

    /// <summary>
    /// Destroys the materials made for this part and its switcher; the renderer stays.
    /// </summary>
    public void Destroy()
    {
        if (mMaterials != null)
        {
            for (int i = 0; i < mMaterials.Length; i++)
            {
                if (mMaterials[i] != null)
                {
                    Object.Destroy(mMaterials[i]);
                }
            }
            mMaterials = null;
        }
        if (mLodSwitcher != null)
        {
            Object.Destroy(mLodSwitcher);
            mLodSwitcher = null;
        }
        mSubMeshRender = null;
    }
}
