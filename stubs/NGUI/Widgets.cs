// Stand-in for NGUI's widgets: UIRect, UIWidget, UILabel, UISprite, UITexture, UIPanel and UIRoot. They keep the
// text, sprite, colour, alpha, depth and size that the game sets, and draw nothing.
using UnityEngine;

public class UIRect : MonoBehaviour
{
    private float mAlpha = 1f;

    public virtual float alpha
    {
        get { return mAlpha; }
        set { mAlpha = value; }
    }
}

public class UIWidget : UIRect
{
    public enum Pivot
    {
        TopLeft,
        Top,
        TopRight,
        Left,
        Center,
        Right,
        BottomLeft,
        Bottom,
        BottomRight
    }

    public Color color = Color.white;
    public int depth;
    public int width = 100;
    public int height = 100;

    /// <summary>The alpha of the widget's colour.</summary>
    public override float alpha
    {
        get { return color.a; }
        set { color.a = value; }
    }

    /// <summary>No atlas stands behind a widget here, so its size stays as set.</summary>
    public virtual void MakePixelPerfect()
    {
    }
}

public class UILabel : UIWidget
{
    public enum Effect
    {
        None,
        Outline
    }

    public string text = "";
    public Effect effectStyle;
    public Color effectColor;
    public bool applyGradient;
    public Color gradientTop;
    public Color gradientBottom;
    public Font trueTypeFont;
}

public class UIBasicSprite : UIWidget
{
    public enum Flip
    {
        Nothing,
        Horizontally,
        Vertically,
        Both
    }
}

public class UISprite : UIBasicSprite
{
    public string spriteName;
}

public class UITexture : UIBasicSprite
{
    public Texture mainTexture;
}

public class UIPanel : UIRect
{
}

public class UIRoot : MonoBehaviour
{
    /// <summary>UI units per screen pixel; the stand-in's UI is laid out at the screen's own size.</summary>
    public float pixelSizeAdjustment = 1f;
}
