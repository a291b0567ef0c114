// Stand-in for the glow image effect on a camera: it keeps the layers, colour and intensity it is given and draws
// nothing.
using UnityEngine;

public class GlowEffect : MonoBehaviour
{
    public int cullingMask;
    public Color glowColor = Color.white;
    public float intensity = 1f;
}
