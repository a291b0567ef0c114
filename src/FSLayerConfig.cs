using UnityEngine;

namespace Fs.Config
{
    /// <summary>
    /// The render layers the game puts its objects on (Unity's Default is 0; user layers start at 8).
    /// </summary>
    public static class FSLayerConfig
    {
        public const int DefaultLayer = 0;
        public const int DynamicLayer = 8;
        public const int AvatarLayer = 9;
        public const int GlowLayer = 10;
        public const int ClipLayer = 11;
        public const int UI3DLayer = 12;

        /// <summary>
        /// Puts the object and everything under it on the layer.
        /// </summary>
        public static void SetObjectLayer(GameObject obj, int layer)
        {
            if (obj == null)
            {
                return;
            }
            obj.layer = layer;
            foreach (Transform child in obj.transform)
            {
                SetObjectLayer(child.gameObject, layer);
            }
        }
    }
}
