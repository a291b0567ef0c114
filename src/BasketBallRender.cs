/*
 * Gathers the ball's active child mesh renderers at Awake, re-resolves each one's shader by name,
 * and lets ChangeAmbientColor write the current map's ambient colour into their shared materials.
 */
using UnityEngine;
using System.Collections.Generic;

public class BasketBallRender : MonoBehaviour {
    private List<Renderer> mSubMeshRender = new List<Renderer>();   
    private void ClearRender()
    {
        if (mSubMeshRender != null)
        {
            mSubMeshRender.Clear();
        }
    }
	public void Awake()
	{
        InitMaterial();
	}
    public void OnDestroy()
    {
        ClearRender();
        mSubMeshRender = null;
    }
	public void InitMaterial()
    {
        ClearRender();
        // Only renderers active in the hierarchy at call time are kept; calling InitMaterial again
        // rebuilds the list.
        MeshRenderer[] meshRenders = GetComponentsInChildren<MeshRenderer>();
        foreach (MeshRenderer renderer in meshRenders)
        {
            if (renderer.gameObject.activeInHierarchy)
            {
                mSubMeshRender.Add(renderer);
            }            
        }

        for (int i = 0; i < mSubMeshRender.Count; i++)
        {
            mSubMeshRender[i].sharedMaterial.shader = Shader.Find(mSubMeshRender[i].material.shader.name);
        }

    }
	
	public void ChangeAmbientColor()
	{
		Color32 c32 = SingletonO<MapManager>.Instance.GetCurMapAmbientColor();
		
		for (int i = 0; i < mSubMeshRender.Count; i++)
        {
            if (null != mSubMeshRender[i] && null != mSubMeshRender[i].sharedMaterial)
            {
                // Set on the shared material, so every renderer using that material gets the
                // colour.
                mSubMeshRender[i].sharedMaterial.SetColor("_LightColor", c32);
            }
        }
	}
    // Update is called once per frame
	void Update () 
	{

	}
}
