// Stand-in for MeshBaker: the texture baker packs the textures of the objects to combine into one atlas on one
// result material; the mesh baker and its combiners gather the given objects' renderers into one renderer under a
// result scene object, holding their meshes combined, their bones and their materials (or the baked result
// material). Meshes and textures are plain data, so nothing is drawn or measured.
using System.Collections.Generic;
using UnityEngine;
using DigitalOpus.MB.Core;

public enum MB_RenderType
{
    meshRenderer,
    skinnedMeshRenderer
}

public enum MB2_OutputOptions
{
    bakeIntoSceneObject
}

public enum MB2_LightmapOptions
{
}

public enum MB2_PackingAlgorithmEnum
{
    MeshBakerTexturePacker
}

public static class MB2_Log
{
    /// <summary>Logs the message when its level is within the current one.</summary>
    public static void Log(MB2_LogLevel level, string message, MB2_LogLevel currentLevel)
    {
        if (level > currentLevel)
        {
            return;
        }
        if (level == MB2_LogLevel.error)
        {
            Debug.LogError(message);
        }
        else
        {
            Debug.Log(message);
        }
    }
}

public class MB2_CombinedMaterialInfo
{
    public Texture2D[] atlases;
}

public class MB2_TextureBakeResults
{
    public MB2_CombinedMaterialInfo[] combinedMaterialInfo = new MB2_CombinedMaterialInfo[0];
    internal Material resultMaterial;
}

public class MB2_TextureBaker : MonoBehaviour
{
    private readonly List<GameObject> mObjectsToCombine = new List<GameObject>();

    public int atlasPadding;
    public bool resizePowerOfTwoTextures;
    public MB2_PackingAlgorithmEnum texturePackingAlgorithm;
    public Material resultMaterial;
    public MB2_TextureBakeResults textureBakeResults;

    public List<GameObject> GetObjectsToCombine()
    {
        return mObjectsToCombine;
    }

    /// <summary>Packs the objects' textures into one atlas, set as the result material's main texture.</summary>
    public void CreateAtlases()
    {
        Texture2D atlas = new Texture2D("atlas");
        if (resultMaterial != null)
        {
            resultMaterial.mainTexture = atlas;
        }
        if (textureBakeResults == null)
        {
            textureBakeResults = new MB2_TextureBakeResults();
        }
        textureBakeResults.combinedMaterialInfo = new[] { new MB2_CombinedMaterialInfo { atlases = new[] { atlas } } };
        textureBakeResults.resultMaterial = resultMaterial;
    }

    public void Clear()
    {
        mObjectsToCombine.Clear();
        textureBakeResults = null;
    }
}

public class MB2_MeshCombiner
{
    private readonly List<GameObject> mObjects = new List<GameObject>();
    internal Mesh mMesh;

    public MB_RenderType renderType;
    public MB2_OutputOptions outputOption;
    public MB2_LightmapOptions lightmapOption;
    public MB2_TextureBakeResults textureBakeResults;
    public bool doNorm = true;
    public bool doTan = true;
    public bool doCol;
    public bool doUV = true;
    public bool doUV1;
    public GameObject resultSceneObject;
    public Renderer targetRenderer;

    /// <summary>Adds and removes source objects (null entries are skipped); Apply rebuilds the result.</summary>
    public void AddDeleteGameObjects(GameObject[] gos, GameObject[] deleteGOs)
    {
        if (deleteGOs != null)
        {
            foreach (GameObject go in deleteGOs)
            {
                mObjects.Remove(go);
            }
        }
        if (gos != null)
        {
            foreach (GameObject go in gos)
            {
                if (go != null && !mObjects.Contains(go))
                {
                    mObjects.Add(go);
                }
            }
        }
        if (mMesh == null)
        {
            mMesh = new Mesh();
            mMesh.name = "CombinedMesh";
        }
    }

    /// <summary>Makes the result object and its renderer if missing, and gives the renderer the combined data.</summary>
    public void Apply()
    {
        if (resultSceneObject == null)
        {
            resultSceneObject = new GameObject("CombinedMesh");
            targetRenderer = null;
        }
        if (targetRenderer == null)
        {
            GameObject go = new GameObject("CombinedMesh-mesh");
            go.transform.parent = resultSceneObject.transform;
            targetRenderer = renderType == MB_RenderType.skinnedMeshRenderer ? go.AddComponent<SkinnedMeshRenderer>() : (Renderer)go.AddComponent<MeshRenderer>();
        }
        List<CombineInstance> meshes = new List<CombineInstance>();
        List<Transform> bones = new List<Transform>();
        List<Material> materials = new List<Material>();
        foreach (GameObject go in mObjects)
        {
            Renderer r = go != null ? go.GetComponent<Renderer>() : null;
            if (r == null)
            {
                continue;
            }
            SkinnedMeshRenderer smr = r as SkinnedMeshRenderer;
            if (smr != null)
            {
                meshes.Add(new CombineInstance { mesh = smr.sharedMesh });
                bones.AddRange(smr.bones);
            }
            foreach (Material m in r.sharedMaterials)
            {
                if (!materials.Contains(m))
                {
                    materials.Add(m);
                }
            }
        }
        if (mMesh == null)
        {
            mMesh = new Mesh();
            mMesh.name = "CombinedMesh";
        }
        mMesh.Clear();
        mMesh.CombineMeshes(meshes.ToArray(), false, false);
        if (textureBakeResults != null && textureBakeResults.resultMaterial != null)
        {
            materials = new List<Material> { textureBakeResults.resultMaterial };
        }
        targetRenderer.sharedMaterials = materials.ToArray();
        SkinnedMeshRenderer target = targetRenderer as SkinnedMeshRenderer;
        if (target != null)
        {
            target.sharedMesh = mMesh;
            target.bones = bones.ToArray();
        }
    }

    public List<GameObject> GetObjectsInCombined()
    {
        return new List<GameObject>(mObjects);
    }

    public int GetNumObjectsInCombined()
    {
        return mObjects.Count;
    }

    public bool CombinedMeshContains(GameObject go)
    {
        return go != null && mObjects.Contains(go);
    }

    /// <summary>Bounds come from vertices, and meshes carry none here.</summary>
    public void UpdateSkinnedMeshApproximateBounds()
    {
    }

    /// <summary>Forgets the sources and the combined mesh, which stays with any renderer that holds it.</summary>
    internal void ClearMesh()
    {
        mObjects.Clear();
        mMesh = null;
    }

    public void DestroyMesh()
    {
        if (mMesh != null)
        {
            Object.DestroyImmediate(mMesh);
        }
        ClearMesh();
    }
}

public class MB2_MeshBaker : MonoBehaviour
{
    private readonly MB2_MeshCombiner mCombiner = new MB2_MeshCombiner();

    public MB_RenderType renderType;
    public MB2_LightmapOptions lightmapOption;
    public MB2_TextureBakeResults textureBakeResults;
    public bool doNorm = true, doTan = true, doCol, doUV = true, doUV1;
    public GameObject resultSceneObject;

    /// <summary>Adds and removes source objects; the mesh that Apply will fill, or null when nothing is left to combine.</summary>
    public Mesh AddDeleteGameObjects(GameObject[] gos, GameObject[] deleteGOs, bool disableRendererInSource, bool fixOutOfBoundUVs)
    {
        mCombiner.AddDeleteGameObjects(gos, deleteGOs);
        return mCombiner.GetNumObjectsInCombined() > 0 ? mCombiner.mMesh : null;
    }

    /// <summary>Combines with this baker's render type and baked textures into its result object, made if missing.</summary>
    public void Apply()
    {
        mCombiner.renderType = renderType;
        mCombiner.textureBakeResults = textureBakeResults;
        mCombiner.resultSceneObject = resultSceneObject;
        mCombiner.Apply();
        resultSceneObject = mCombiner.resultSceneObject;
    }

    public void ClearMesh()
    {
        mCombiner.ClearMesh();
    }

    public void Clear()
    {
        mCombiner.ClearMesh();
        resultSceneObject = null;
        mCombiner.targetRenderer = null;
    }
}

/// <summary>Holds a renderer's meshes, one per level of detail, and the screen sizes between them.</summary>
public class LODSwitcher : MonoBehaviour
{
    public Mesh[] lodMeshes;
    public float[] lodScreenSizes;

    /// <summary>The object's size comes from its meshes' vertices, and meshes carry none here.</summary>
    public void ComputeDimensions()
    {
    }

    /// <summary>Puts the level's mesh (the last one past the end) on the renderer beside this switcher.</summary>
    public void SetLODLevel(int level)
    {
        SkinnedMeshRenderer smr = GetComponent<SkinnedMeshRenderer>();
        if (smr != null && lodMeshes != null && lodMeshes.Length > 0)
        {
            smr.sharedMesh = lodMeshes[System.Math.Max(0, System.Math.Min(level, lodMeshes.Length - 1))];
        }
    }
}

namespace DigitalOpus.MB.Core
{
    public enum MB2_LogLevel
    {
        error,
        info,
        debug,
        trace
    }

    /// <summary>Splits its objects over meshes of at most maxVertsInMesh vertices; meshes carry none here, so all
    /// of them go into one combined mesh, this combiner itself.</summary>
    public class MB2_MultiMeshCombiner : MB2_MeshCombiner
    {
        public int maxVertsInMesh = 65535;
        public readonly List<CombinedMesh> meshCombiners = new List<CombinedMesh>();

        public MB2_MultiMeshCombiner()
        {
            meshCombiners.Add(new CombinedMesh { combinedMesh = this });
        }

        public class CombinedMesh
        {
            public MB2_MeshCombiner combinedMesh;
        }
    }
}
