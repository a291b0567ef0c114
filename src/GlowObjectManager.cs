/*
 * Tracks the objects that should glow. Adding an object moves it onto the glow layer, sets up the
 * scene's directional light and a GlowEffect on the main camera, and enables the effect. Removing
 * the last object disables the effect. Destroy releases the list, removes the component and clears
 * the singleton instance field.
 */
using UnityEngine;
using System.Collections.Generic;
using Fs.Config;

public class GlowObjectManager : SingletonO<GlowObjectManager>
{
    /// <summary>
    /// Looked up by exact object name through GameObject.Find; if no object has this name, the
    /// light is left unchanged.
    /// </summary>
    const string cStrLightName = "Directional Light";

    GlowEffect m_GlowEffect = null;
    Light m_DirectionalLight = null;
    BetterList<GameObject> m_PartObjects = new BetterList<GameObject>();

    void InitLight()
    {
        if (m_DirectionalLight == null)
        {
            GameObject directLightGo = GameObject.Find(cStrLightName);
            if (directLightGo != null)
            {
                m_DirectionalLight = directLightGo.GetComponent<Light>();
            }
        }

        if (m_DirectionalLight != null)
        {
            // A bit mask with one bit per layer index, so the light affects only the glow and
            // dynamic layers.
            m_DirectionalLight.cullingMask = (1 << FSLayerConfig.GlowLayer) | (1 << FSLayerConfig.DynamicLayer);
        }
    }

    void InitGlowEffect()
    {
        // An existing GlowEffect on the main camera is reused, and one is added only if the camera
        // has none; the result is cached after the first lookup.
        if (m_GlowEffect == null)
        {
            //There should be a camera is scene.
            m_GlowEffect = Camera.main.gameObject.GetComponent<GlowEffect>();
            if (m_GlowEffect == null)
            {
                m_GlowEffect = Camera.main.gameObject.AddComponent<GlowEffect>();
            }
        }

        if (m_GlowEffect != null)
        {
            m_GlowEffect.cullingMask = 1 << FSLayerConfig.GlowLayer; 
        }
    }

    public void AddGameObject(GameObject gameObj)
    {
        if (gameObj == null)
            return;

        // The IndexOf guard keeps each object in the list only once, so a repeated add neither
        // duplicates the entry nor sets its layer again.
        if (m_PartObjects.IndexOf(gameObj) < 0)
        {
            FSLayerConfig.SetObjectLayer(gameObj, FSLayerConfig.GlowLayer);

            m_PartObjects.Add(gameObj);
        }

        if (m_PartObjects.size > 0)
        {
            InitLight();
            InitGlowEffect();

            m_GlowEffect.enabled = true;
        }
    }

    public void RemoveGameObject(GameObject gameObj)
    {
        if (gameObj == null)
            return;

        // The layer is set back to the avatar layer even for an object that was never added.
        FSLayerConfig.SetObjectLayer(gameObj, FSLayerConfig.AvatarLayer);
        m_PartObjects.Remove(gameObj);

        if (m_PartObjects.size == 0)
        {
            InitGlowEffect();

            m_GlowEffect.enabled = false;
        }
    }

    /// <summary>
    /// Does nothing until AddGameObject or RemoveGameObject has found or created the GlowEffect.
    /// </summary>
    public void SetGlowColor(Color color)
    {
        if (m_GlowEffect != null)
        {
            m_GlowEffect.glowColor = color;
        }
    }

    public void SetIntensity(float intensity)
    {
        if (m_GlowEffect != null)
        {
            m_GlowEffect.intensity = intensity;
        }
    }

    public BetterList<GameObject> GetGameObjects()
    {
        return m_PartObjects;
    }


    public void Destroy()
    {
        if (m_PartObjects != null)
        {
            m_PartObjects.Release();
            m_PartObjects = null;
        }

        if (m_GlowEffect != null)
        {
            Object.Destroy(m_GlowEffect);
            m_GlowEffect = null;
        }

        m_DirectionalLight = null;

        _instance = null;
    }
};
