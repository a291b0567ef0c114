// Stand-in for the NGUI classes that only the Lua binders name (SLua/BindCustom.cs): bare classes under their
// places in NGUI's hierarchy, so that their type tables can register.
using UnityEngine;

public class UIViewport : MonoBehaviour
{
}

public class UIFont : MonoBehaviour
{
}

public class UIInputOnGUI : MonoBehaviour
{
}

public class UILocalize : MonoBehaviour
{
}

public class UIAnchor : MonoBehaviour
{
}

/// <summary>
/// UICamera here reads no input and sends nothing; in NGUI it casts rays from its camera and sends
/// press, click and drag events to the objects hit.
/// </summary>
public class UICamera : MonoBehaviour
{
}

public class UITooltip : MonoBehaviour
{
}

public class UIInput : MonoBehaviour
{
}

public class UIAtlas : MonoBehaviour
{
}

public class UISpriteAnimation : MonoBehaviour
{
}

public class UIOrthoCamera : MonoBehaviour
{
}

public class UITextList : MonoBehaviour
{
}

public class UIStretch : MonoBehaviour
{
}

public class UI2DSpriteAnimation : MonoBehaviour
{
}

public class SpringPosition : MonoBehaviour
{
}

public class AnimatedWidget : MonoBehaviour
{
}

public class AnimatedColor : MonoBehaviour
{
}

public class AnimatedAlpha : MonoBehaviour
{
}

public class UIButtonMessage : MonoBehaviour
{
}

public class UIDragResize : MonoBehaviour
{
}

public class UIForwardEvents : MonoBehaviour
{
}

public class UIToggledComponents : MonoBehaviour
{
}

public class UIButtonScale : MonoBehaviour
{
}

public class UIDragObject : MonoBehaviour
{
}

public class UICenterOnClick : MonoBehaviour
{
}

public class UIPlayTween : MonoBehaviour
{
}

public class UIDraggableCamera : MonoBehaviour
{
}

public class UISoundVolume : MonoBehaviour
{
}

public class UISavedOption : MonoBehaviour
{
}

public class UIEventTrigger : MonoBehaviour
{
}

public class TypewriterEffect : MonoBehaviour
{
}

public class UIDragDropContainer : MonoBehaviour
{
}

public class UIDragScrollView : MonoBehaviour
{
}

public class UIDragDropRoot : MonoBehaviour
{
}

public class UIButtonRotation : MonoBehaviour
{
}

public class UIWrapContent : MonoBehaviour
{
}

public class UIButtonOffset : MonoBehaviour
{
}

public class UIButtonActivate : MonoBehaviour
{
}

public class UIKeyNavigation : MonoBehaviour
{
}

public class UIButtonKeys : MonoBehaviour
{
}

public class UIToggledObjects : MonoBehaviour
{
}

public class UIDragDropItem : MonoBehaviour
{
}

public class UIKeyBinding : MonoBehaviour
{
}

public class LanguageSelection : MonoBehaviour
{
}

public class UIDragCamera : MonoBehaviour
{
}

public class UIImageButton : MonoBehaviour
{
}

public class UISnapshotPoint : MonoBehaviour
{
}

public class PropertyBinding : MonoBehaviour
{
}

public class UIDrawCall : MonoBehaviour
{
}

public class SpringPanel : MonoBehaviour
{
}

public class ActiveAnimation : MonoBehaviour
{
}

public class SpinWithMouse : MonoBehaviour
{
}

public class PolygonSprite : MonoBehaviour
{
}

public class UI2DSprite : UIBasicSprite
{
}

public class UIRichLabel : UILabel
{
}

public class TweenOrthoSize : UITweener
{
}

public class TweenHeight : UITweener
{
}

public class TweenScale : UITweener
{
}

public class TweenColor : UITweener
{
}

public class TweenPosition : UITweener
{
}

public class TweenFOV : UITweener
{
}

public class TweenWidth : UITweener
{
}

public class TweenTransform : UITweener
{
}

public class TweenRotation : UITweener
{
}

public class TweenVolume : UITweener
{
}

public class UIToggle : UIWidgetContainer
{
}

public class UIPopupList : UIWidgetContainer
{
}

public class UIGrid : UIWidgetContainer
{
}

public class UITable : UIWidgetContainer
{
}

public class UIScrollBar : UISlider
{
}

public class UISpriteData
{
}

public class ByteReader
{
}

public class BMGlyph
{
}

public class BMFont
{
}

public class BMSymbol
{
}

public class PropertyReference
{
}

/// <summary>
/// EventDelegate here holds no target or method and cannot be run, where NGUI's calls the named
/// method on its target.
/// </summary>
public class EventDelegate
{
}

public class UIGeometry
{
}

public class RichSpriteTextData
{
}

public static class NGUIMath
{
}

public static class NGUIText
{
}

public static class Localization
{
}
