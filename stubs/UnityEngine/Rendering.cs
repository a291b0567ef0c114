// Stand-in for the Unity engine: renderers, materials, shaders and meshes. Nothing is drawn; each keeps the
// values it is given.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Rendering;

namespace UnityEngine.Rendering
{
    /// <summary>
    /// Renderer hands out cloned arrays, so changing a returned array leaves its material lists
    /// alone, and its per-renderer copies come from Object.Instantiate. This enum has only Off and
    /// On, while Unity also has TwoSided and ShadowsOnly.
    /// </summary>
    public enum ShadowCastingMode
    {
        Off,
        On
    }
}

namespace UnityEngine
{
    public enum PrimitiveType
    {
        Cube
    }

    public class Renderer : Component
    {
        private Material[] mSharedMaterials = new Material[0];
        private Material[] mMaterials;

        public bool enabled { get; set; } = true;
        public bool receiveShadows { get; set; } = true;
        public bool useLightProbes { get; set; } = true;
        public ShadowCastingMode shadowCastingMode { get; set; } = ShadowCastingMode.On;

        public Material[] sharedMaterials
        {
            get { return (Material[])mSharedMaterials.Clone(); }
            set
            {
                mSharedMaterials = (Material[])value.Clone();
                mMaterials = null;
            }
        }

        public Material sharedMaterial
        {
            get { return mSharedMaterials.FirstOrDefault(); }
        }

        /// <summary>This renderer's own copies of its shared materials, made on first use, as in Unity.</summary>
        public Material[] materials
        {
            get
            {
                if (mMaterials == null)
                {
                    mMaterials = mSharedMaterials.Select(m => m == null ? null : Object.Instantiate(m)).ToArray();
                    mSharedMaterials = (Material[])mMaterials.Clone();
                }
                return (Material[])mMaterials.Clone();
            }
        }

        public Material material
        {
            get { return materials.FirstOrDefault(); }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SkinnedMeshRenderer : Renderer
    {
        public Transform[] bones { get; set; } = new Transform[0];
        public Transform rootBone { get; set; }
        public Mesh sharedMesh { get; set; }
        public bool updateWhenOffscreen { get; set; }
    }

    public class SpriteRenderer : Renderer
    {
    }

    public class Shader : Object
    {
        private static readonly Dictionary<string, Shader> sShaders = new Dictionary<string, Shader>();

        /// <summary>Every shader name is known: the same Shader comes back for the same name.</summary>
        public static Shader Find(string name)
        {
            // Unity gives null for a shader it does not have, but here any name makes and caches a
            // Shader.
            if (!sShaders.TryGetValue(name, out Shader shader))
            {
                shader = new Shader { name = name };
                sShaders[name] = shader;
            }
            return shader;
        }
    }

    public class Material : Object
    {
        private Dictionary<string, object> mProperties = new Dictionary<string, object>();

        public Material(Shader shader)
        {
            this.shader = shader;
            name = shader != null ? shader.name : "";
        }

        public Shader shader { get; set; }
        public int renderQueue { get; set; } = 2000;

        public Texture mainTexture
        {
            get { return Get<Texture>("_MainTex"); }
            set { mProperties["_MainTex"] = value; }
        }

        private T Get<T>(string name)
        {
            return mProperties.TryGetValue(name, out object v) && v is T t ? t : default(T);
        }

        public Color GetColor(string name)
        {
            return Get<Color>(name);
        }

        public void SetColor(string name, Color value)
        {
            mProperties[name] = value;
        }

        public void SetFloat(string name, float value)
        {
            mProperties[name] = value;
        }

        public void SetTexture(string name, Texture value)
        {
            mProperties[name] = value;
        }

        public void SetVector(string name, Vector4 value)
        {
            mProperties[name] = value;
        }

        internal override Object CloneObject()
        {
            Material copy = (Material)base.CloneObject();
            copy.mProperties = new Dictionary<string, object>(mProperties);
            return copy;
        }
    }

    /// <summary>A mesh without geometry.</summary>
    public class Mesh : Object
    {
        public void Clear()
        {
        }

        /// <summary>
        /// The inputs are ignored and the mesh stays empty, whereas Unity would merge their
        /// geometry into it.
        /// </summary>
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices)
        {
        }
    }

    public struct CombineInstance
    {
        public Mesh mesh { get; set; }
    }
}
