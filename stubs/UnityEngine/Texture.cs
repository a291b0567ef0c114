// Stand-in for the Unity engine: textures (Texture, Texture2D, RenderTexture) and fonts, which are never drawn;
// they keep their settings.
namespace UnityEngine
{
    public enum TextureWrapMode
    {
        Clamp
    }

    public enum RenderTextureFormat
    {
        ARGB32
    }

    public class Texture : Object
    {
        public TextureWrapMode wrapMode { get; set; }
    }

    public class Texture2D : Texture
    {
        internal Texture2D(string name)
        {
            this.name = name;
        }
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
        {
        }

        public int antiAliasing { get; set; } = 1;
    }

    public class Font : Object
    {
        public void RequestCharactersInTexture(string characters)
        {
        }
    }
}
