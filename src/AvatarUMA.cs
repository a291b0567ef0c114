/*
 * Applies humanoid DNA proportions to a UMA skeleton each LateUpdate, once skeleton, converter and
 * DNA data are all set. DestroyUmaData clears the skeleton's bone hashes, destroys the converter
 * component and drops all three references, which halts that per-frame step. InitDnaData gives the
 * DNA random body proportions.
 */
using UnityEngine;
using UMA;

public class AvatarUma : MonoBehaviour
{
    #region 变量定义

    // dna数据
    public UMADnaHumanoid m_DnaData;
    UMASkeleton m_UmaSkeleton = null;
    HumanoidDNAConverterBehaviour m_DnaConverter = null;
    bool m_bMale = true;

    #endregion

    #region 初始化管理

    void Start()
    {
    }

    void Update()
    {
    }

    // 动画结束 刷新数据
    void LateUpdate()
    {
        // Any null reference skips the step, so nothing fails before setup or after
        // DestroyUmaData.
        if (IsValid())
        {
            m_DnaConverter.ApplyDnaAction(m_DnaData, m_UmaSkeleton);
        }
    }

    // 释放UMA数据
    public void DestroyUmaData()
    {
        if (m_UmaSkeleton != null)
        {
            m_UmaSkeleton.ClearBoneHashes();
            m_UmaSkeleton = null;
        }

        if (m_DnaConverter != null)
        {
            // The component is removed at once rather than at the end of the frame.
            MonoBehaviour.DestroyImmediate(m_DnaConverter);
            m_DnaConverter = null;
        }

        m_DnaData = null;
    }

    public void SetChange(byte value)
    {
        if (m_DnaData != null)
        {
        }
    }
    #endregion

    #region 

    public void InitUmaData(bool bMale)
    {
    }


    // Dna数据初始化
    private void InitDnaData()
    {
        // Each value is drawn from 0.8 to 1.2, up to 20% either side of 1.0.
        m_DnaData.height = Random.Range(0.8f, 1.2f);
        m_DnaData.width = Random.Range(0.8f, 1.2f);
        m_DnaData.breastSize = Random.Range(0.8f, 1.2f);
        m_DnaData.neckThickness = Random.Range(0.8f, 1.2f);
        m_DnaData.headSize = Random.Range(0.8f, 1.2f);

        if (m_bMale)
        {
            // Male waists stay fixed at 1.0; only female waists are randomized.
            m_DnaData.waist = 1.0f;
        }
        else
        {
            m_DnaData.waist = Random.Range(0.8f, 1.2f);
        }

        m_DnaData.shoulderSize = Random.Range(0.8f, 1.2f);
        m_DnaData.armLength = Random.Range(0.8f, 1.2f);
        m_DnaData.armWidth = Random.Range(0.8f, 1.2f);
        m_DnaData.forearmLength = Random.Range(0.8f, 1.2f);
        m_DnaData.forearmWidth = Random.Range(0.8f, 1.2f);
        m_DnaData.handsSize = Random.Range(0.8f, 1.2f);
        m_DnaData.legsSize = Random.Range(0.8f, 1.2f);
        m_DnaData.foreLegSize = Random.Range(0.8f, 1.2f);
        m_DnaData.feetSize = Random.Range(0.8f, 1.2f);
    }


    // 检查UMA数据是否合法
    bool IsValid()
    {
        return (m_UmaSkeleton != null) && (m_DnaConverter != null) && (m_DnaData != null);
    }

    #endregion
}
