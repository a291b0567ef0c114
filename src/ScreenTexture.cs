/*
 * Mirrors the main camera into an off-screen camera that renders into a screen-sized
 * RenderTexture, and briefly shows that texture on an NGUI UITexture under MatchUIPanel.
 * DelayPlayScreenShoot turns the mirror on and shows the texture, waits 0.2 seconds, then shrinks
 * it with a 0.6 second LeanTween scale. When the tween completes, the camera is turned off and the
 * texture hidden. EnableRTCamera and DisableRTCamera switch this component and the camera object
 * together, so Update copies camera settings only while a capture is running.
 */
using UnityEngine;
using System.Collections;

public class ScreenTexture : MonoBehaviour
{
    private Camera m_RTCamera;              // 델リ렘쏨샙경屬
    private RenderTexture m_RTexture;       // 펜쾀槨RenderTexture

    // 怜뻔璘UI
    private GameObject m_nNGUITexObj = null;
    private UITexture m_nNGUITexture = null;
    // MatchUI 跟깻
    private GameObject m_MatchUIPanelObj = null;
    /// <summary>
    /// Blocks a new capture from taking the UITexture while the shrink tween runs; the tween's
    /// completion callback clears it.
    /// </summary>
    private bool m_bTweenPlaying = false;

    void Awake()
    {
        // 눗왯렘쏨샙
        if (m_RTCamera == null)
        {
            GameObject nCam = new GameObject("ScreenCamera");
            m_RTCamera = nCam.AddComponent<Camera>();
        }
        if (m_MatchUIPanelObj == null)
        {
            m_MatchUIPanelObj = GameObject.Find("MatchUIPanel");
        }
        // 뻣쟈木붞숭뻣쾀
        if (m_RTCamera != null)
        {
            // Sized from the screen at Awake, with a 16-bit depth buffer.
            m_RTexture = new RenderTexture(Screen.width, Screen.height, 16, RenderTextureFormat.ARGB32);
            m_RTCamera.targetTexture = m_RTexture;
        }
        // The mirror starts inactive until a capture begins.
        DisableRTCamera();
    }

    void Update()
    {
        // 썹憩렘쏨헌뙤
        if(this.enabled && m_RTCamera != null && Camera.main != null && Camera.main.transform.rotation != m_RTCamera.transform.rotation)
        {
            UpdateCameraParameter();
        }
    }

    /// <summary>
    /// Looks up the CutSceneTargetTexture child of MatchUIPanel on first need, finding the panel
    /// again if Awake did not find it.
    /// </summary>
    void InitUITexture()
    {
        // 實澗NGUI샙쌂뵀shader
        if (m_nNGUITexture == null)
        {
            if (m_nNGUITexObj == null)
            {
                if (m_MatchUIPanelObj == null)
                {
                    m_MatchUIPanelObj = GameObject.Find("MatchUIPanel");
                }
                if (m_MatchUIPanelObj != null)
                {
                    m_nNGUITexObj = m_MatchUIPanelObj.transform.Find("CutSceneTargetTexture").gameObject;
                }
            }
            if(m_nNGUITexObj != null)
            {
                m_nNGUITexture = m_nNGUITexObj.GetComponent<UITexture>();
            }
        }
    }

    public void OnDestroy()
    {
        // 헙해뙤뻣쾀蘆넋埼
        if (m_RTCamera != null)
        {
            // The camera and texture were created by this component, so it destroys them itself.
            DestroyImmediate(m_RTCamera.gameObject);
            m_RTCamera = null;
        }
        if (m_RTexture != null)
        {
            DestroyImmediate(m_RTexture);
            m_RTexture = null;
        }
        // 혤句뵨斤口
        m_nNGUITexObj = null;
        m_nNGUITexture = null;
    }

    // 뺏옵鹿조뙈瘻
    public IEnumerator DelayPlayScreenShoot()
    {
        // The texture stays at full size for 0.2 seconds before shrinking.
        BeginScreenShoot();
        yield return new WaitForSeconds(0.2f);
        EndScreenShoot();
    }

    void EnableRTCamera()
    {
        this.enabled = true;
        // 댔역뻣쾀
        if (m_RTCamera != null)
        {
            m_RTCamera.gameObject.SetActive(true);
            // 곬駕렘쏨꽃湳츈겼
            UpdateCameraParameter();
        }
    }

    // 뫘劤렘쏨꽃湳츈겼
    void UpdateCameraParameter()
    {
        // 멕듐뵨렘쏨
        m_RTCamera.transform.position = Camera.main.transform.position;
        m_RTCamera.transform.rotation = Camera.main.transform.rotation;
        m_RTCamera.transform.localScale = Camera.main.transform.localScale;

        // 齡휑헙呵
        m_RTCamera.aspect = Camera.main.aspect;
        // 였쏭굽
        m_RTCamera.backgroundColor = Camera.main.backgroundColor;
        // 헙쓰떰콱
        m_RTCamera.clearFlags = Camera.main.clearFlags;
        // 헙쓰꾑쒼
        m_RTCamera.cullingMask = Camera.main.cullingMask;
        // 륩멕織쾨약잼
        m_RTCamera.farClipPlane = Camera.main.farClipPlane;
        m_RTCamera.nearClipPlane = Camera.main.nearClipPlane;
        m_RTCamera.fieldOfView = Camera.main.fieldOfView;
        // 랗譚却亢
        m_RTCamera.orthographic = Camera.main.orthographic;
        // 렘쏨쏵Viewport
        m_RTCamera.rect = Camera.main.rect;
    }

    void DisableRTCamera()
    {
        this.enabled = false;
        // 響痰뻣쾀
        if (m_RTCamera != null)
        {
            m_RTCamera.gameObject.SetActive(false);
        }
    }

    void BeginScreenShoot()
    {
        EnableRTCamera();
        // 뉩護碧백렘퍅裂굶뒈
        if (m_nNGUITexture == null)
        {
            InitUITexture();
        }
        if (m_nNGUITexture != null && m_RTCamera != null && m_RTexture != null && !m_bTweenPlaying)
        {
            // The scale is reset to one because the previous capture's tween left it shrunk.
            m_nNGUITexture.mainTexture = m_RTexture;
            m_nNGUITexture.gameObject.transform.localScale = Vector3.one;
            m_nNGUITexture.gameObject.SetActive(true);
            m_bTweenPlaying = true;
        }
    }

    // 써뺏苟땍屢헹
    void EndScreenShoot()
    {
        if (m_nNGUITexture != null)
        {
            // Cleanup waits for the tween to complete, so the mirror keeps rendering while the
            // image shrinks.
            LeanTween.scale(m_nNGUITexture.gameObject, Vector3.zero * 0.001f, 0.6f).setOnComplete(() =>
                {
                    DisableRTCamera();
                    m_nNGUITexture.gameObject.SetActive(false);
                    m_nNGUITexture.mainTexture = null;
                    m_bTweenPlaying = false;
                });
        }
    }
}
