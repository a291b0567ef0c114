/*
 * Shared helpers for the NGUI interface: a palette of text colors picked by rank and item rarity,
 * lazily loaded prefabs for item icons and digit sprites, label and button style presets that also
 * attach a click animation and sound, a counter that unloads unused assets after repeated window
 * closes, a byte-array hash, and small timer classes. Prefab, animation and audio caches are
 * static and are filled on first request through ResourceManager, so later calls reuse the same
 * objects. The label presets read their colors from UITextColor, and SetCommonButton and
 * SetCommonSubButton pair a preset with SetWidgetAnimation and SetWidgetSound. The stTime family
 * adds up elapsed time against lSpeed and reports when a period has passed.
 */
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// Colors are given as 0–255 channel values divided by 255, because Unity's Color takes floats in
/// 0..1; alpha is left at its default of 1.
/// </summary>
public class UITextColor
{
    public static Color clrUITitle = new Color(118f / 255f, 74f / 255f, 44f / 255f);           //窗口标题
    public static Color clrUIName = new Color(87f / 255f, 59f / 255f, 36f / 255f);             //姓名、道具名
    public static Color clrUIText = new Color(148f / 255f, 102f / 255f, 56f / 255f);           //文字内容
    public static Color clrUIGreen = new Color(18f / 255f, 177f / 255f, 13f / 255f);           //绿色文字
    public static Color clrUIRed = new Color(160f / 255f, 43f / 255f, 38f / 255f);             //红色文字
    public static Color clrUITextUp = new Color(247f / 255f, 247f / 255f, 237f / 255f);        //文字上
    public static Color clrUITextDown = new Color(225f / 255f, 202f / 255f, 111f / 255f);      //文字下
    public static Color clrUITextBoder = new Color(119f / 255f, 64f / 255f, 34f / 255f);       //文字描边
    public static Color clrUITextRank1 = new Color(215f / 255f, 30f / 255f, 25f / 255f);       //第1名红色
    public static Color clrUITextRank2 = new Color(44f / 255f, 50f / 255f, 137f / 255f);       //第2名蓝色
    public static Color clrUITextRank3 = new Color(200f / 255f, 89f / 255f, 22f / 255f);       //第3名橙色
    public static Color clrUITextItemOutline = new Color(132f / 255f, 70f / 255f, 14f / 255f); //道具字描边
    public static Color clrUIGrayText = new Color(181f / 255f, 181f / 255f, 181f / 255f);      //灰色文字

    /// <summary>
    /// Each rarity array is created with length ItemRare.RareMax and five initializers, and C#
    /// requires the two to match, so a rarity value indexes directly from the white entry (0) to
    /// the gold entry (4). The outline, up and down arrays supply the outline and the gradient top
    /// and bottom in SetRareLabel.
    /// </summary>
    public static Color[] clrUITextRareOutline = new Color[(int)ItemRare.RareMax]{
        new Color(141f / 255f, 92f / 255f, 43f / 255f),   //白
        new Color( 14f / 255f, 105f/ 255f, 14f / 255f),   //绿
        new Color( 11f / 255f,  85f/ 255f, 159f/ 255f),   //蓝
        new Color( 88f / 255f,  31f/ 255f, 105f/ 255f),   //紫
        new Color(166f / 255f,  92f/ 255f,  18f/ 255f),   //金
    };

    public static Color[] clrUITextRareUp = new Color[(int)ItemRare.RareMax]{
        new Color(254f/ 255f, 254f/ 255f, 254f/ 255f),    //白
        new Color(203f/ 255f, 244f/ 255f, 195f/ 255f),    //绿
        new Color(149f/ 255f, 232f/ 255f, 254f/ 255f),    //蓝
        new Color(228f/ 255f, 145f/ 255f, 244f/ 255f),    //紫
        new Color(251f/ 255f, 235f/ 255f, 127f/ 255f),    //金
    };

    public static Color[] clrUITextRareDown = new Color[(int)ItemRare.RareMax]{
        new Color(215f/ 255f, 215f/ 255f, 215f/ 255f),    //白
        new Color( 55f/ 255f, 211f/ 255f,  72f/ 255f),    //绿
        new Color( 79f/ 255f, 152f/ 255f, 235f/ 255f),    //蓝
        new Color(195f/ 255f,  47f/ 255f, 219f/ 255f),    //紫
        new Color(252f/ 255f, 170f/ 255f,  80f/ 255f),    //金
    };

    //由名次获取颜色
    public static Color GetRankColor(int rank)
    {
        // rank is zero-based: 0, 1 and 2 map to the first three place colors, and any other value,
        // negative ones included, falls back to the name color.
        switch (rank)
        {
        case 0:
            return clrUITextRank1;
        case 1:
            return clrUITextRank2;
        case 2:
            return clrUITextRank3;
        default:
            return clrUIName;
        }
    }
}

internal class CUIUtility
{
    // 限制prefab的大小，统一为50*50, 80*80, 100*100
    static private string cUICommonItemPerfabPath50 = "UI/CommonCtrl/CommonItem50";
    static private string cUICommonItemPerfabPath80 = "UI/CommonCtrl/CommonItem80";
    static private string cUICommonItemPerfabPath100 = "UI/CommonCtrl/CommonItem100";

    /// <summary>
    /// Cached prefabs stay null until their getter first runs; since Unity's null check also treats
    /// a destroyed object as null, a destroyed cache entry is loaded again on the next request.
    /// </summary>
    static private GameObject cCommonItemPrefab50 = null;
    static private GameObject cCommonItemPrefab80 = null;
    static private GameObject cCommonItemPrefab100 = null;
    static private string cUICommonNumPerfabPath = "UI/CommonCtrl/CommonNum";
    static private GameObject cCommonNumPrefab = null; 
    /// <summary>
    /// Number of window closes since the last unload or reset, read and written only by
    /// HandleUiClose and ResetUiUnloadFlag.
    /// </summary>
    private static int mCloseTime = 0;

    public static GameObject GetCommonItemPrefab50()
    {
        // Loads the prefab once and marks it DontDestroyOnLoad so the cached object survives scene
        // changes; the 80 and 100 getters and GetCommonNumPrefab follow the same pattern.
        if (cCommonItemPrefab50 == null)
        {
            cCommonItemPrefab50 = ResourceManager.Instance.RGet(cUICommonItemPerfabPath50);
            GameObject.DontDestroyOnLoad(cCommonItemPrefab50);
        }

        return cCommonItemPrefab50;
    }

    public static GameObject GetCommonItemPrefab80()
    {
        if (cCommonItemPrefab80 == null)
        {
            cCommonItemPrefab80 = ResourceManager.Instance.RGet(cUICommonItemPerfabPath80);
            GameObject.DontDestroyOnLoad(cCommonItemPrefab80);
        }

        return cCommonItemPrefab80;
    }

    public static GameObject GetCommonItemPrefab100()
    {
        if (cCommonItemPrefab100 == null)
        {
            cCommonItemPrefab100 = ResourceManager.Instance.RGet(cUICommonItemPerfabPath100);
            GameObject.DontDestroyOnLoad(cCommonItemPrefab100);
        }

        return cCommonItemPrefab100;
    }

    // Instantiate new clone
    public static GameObject InstCommonItemPrefab50()
    {
        // Every call creates a new clone of the cached prefab, so the caller owns the returned
        // object and must destroy it.
        return UnityEngine.Object.Instantiate(GetCommonItemPrefab50()) as GameObject;
    }

    public static GameObject InstCommonItemPrefab80()
    {
        return UnityEngine.Object.Instantiate(GetCommonItemPrefab80()) as GameObject;
    }

    public static GameObject InstCommonItemPrefab100()
    {
        return UnityEngine.Object.Instantiate(GetCommonItemPrefab100()) as GameObject;
    }

    public static GameObject GetCommonNumPrefab()
    {
        if (cCommonNumPrefab == null)
        {
            cCommonNumPrefab = ResourceManager.Instance.RGet(cUICommonNumPerfabPath);
            GameObject.DontDestroyOnLoad(cCommonNumPrefab);
        }
        return cCommonNumPrefab;
    }

    public static GameObject InstCommonNumPrefab()
    {
        return UnityEngine.Object.Instantiate(GetCommonNumPrefab()) as GameObject;
    }

    /// <summary>
    /// Resizes the caller's sprites list in place so it holds exactly one sprite per decimal digit
    /// of num, then parents, names and lays the sprites out left to right under parent. Passing the
    /// same list again updates the shown number and reuses existing slots instead of recreating
    /// them.
    /// </summary>
    public static void BuildCommonNumSprites(GameObject parent, List<UISprite> sprites, uint num, bool center = true)
    {
        List<byte> digitList = new List<byte>();
        // The do-while makes num = 0 still yield one digit. Digits are collected least significant
        // first, so 305 gives [5, 0, 3].
        do
        {
            digitList.Add((byte)(num % 10));
            num /= 10;
        } while (num > 0);

        // Null slots are refilled with fresh instances before the list is grown or shrunk, so
        // every remaining entry is a live sprite.
        for (int i = 0; i < sprites.Count; i++)
        {
            if (sprites[i] == null)
            {
                GameObject go = InstCommonNumPrefab();
                sprites[i] = go.GetComponent<UISprite>();
            }
        }
        while (sprites.Count < digitList.Count)
        {
            GameObject go = InstCommonNumPrefab();
            sprites.Add(go.GetComponent<UISprite>());
        }
        // Surplus sprites are removed from the end, and their GameObjects are destroyed rather
        // than only dropped from the list.
        while (sprites.Count > digitList.Count)
        {
            if (sprites[sprites.Count - 1] != null) { UnityEngine.Object.Destroy(sprites[sprites.Count - 1].gameObject); }
            sprites.RemoveAt(sprites.Count - 1);
        }

        float totalWidth = 0;

        for (int i = 0; i < sprites.Count; i++)
        {
            // Reverses the digit order so sprite 0 shows the most significant digit: for 305,
            // sprite 0 gets "num3", sprite 1 "num0" and sprite 2 "num5".
            int bi = digitList.Count - 1 - i; //big endian
            if (bi < digitList.Count)
            {
                sprites[i].transform.parent = parent.transform;
                sprites[i].spriteName = "num" + digitList[bi];
                sprites[i].MakePixelPerfect();
                // Scale is reset to one after MakePixelPerfect, so the widths summed here are the
                // sprite sizes at unit scale.
                sprites[i].gameObject.transform.localScale = Vector3.one;
                totalWidth += sprites[i].width;
            }
            else
            {
                break;
            }
        }

        // With widths 20, 20 and 20 the total is 60, and centering starts x at -30, which puts the
        // sprite centers at -20, 0 and 20. Without centering the left edge sits at the parent's
        // origin. Each sprite's z is one unit beyond the parent's local z.
        float x = center ? -totalWidth / 2 : 0;
        for (int i = 0; i < sprites.Count; i++)
        {
            totalWidth += sprites[i].width;
            sprites[i].gameObject.transform.localPosition = new Vector3(x + sprites[i].width / 2, 0.0f, parent.transform.localPosition.z + 1.0f);
            x += sprites[i].width;
        }
    }

    public static void SetGray(UIWidget target, bool bGray)
    {
        // A null target is ignored. With bGray true the RGB channels become 0; false restores 1,
        // 1, 1. Alpha is kept either way, so fades in progress are not disturbed.
        if (target != null)
        {
            if (bGray == false)
            {
                target.color = new Color(1,1,1,target.color.a);
            }
            else
            {
                target.color = new Color(0,0,0,target.color.a);
            }
        }
    }

    // 设置UI是否可用
    public static void SetUIEnable(GameObject target, bool bEnable)
    {
        // Only components on target itself are changed, not those on its children; a null target
        // is ignored.
        if (target != null)
        {
            // 包含按钮的控件设为unenable
            UIButton Button = target.GetComponent<UIButton>();
            if (Button)
            {
                Button.enabled = bEnable;
                // The second argument true applies the button state at once instead of tweening
                // toward it.
                Button.SetState(bEnable ? UIButtonColor.State.Normal : UIButtonColor.State.Disabled, true);
            }

            // 图片
            UISprite Sprite = target.GetComponent<UISprite>();
            if (Sprite)
            {
                if (bEnable == false)
                {
                    Sprite.color = new Color(0, 0, 0, Sprite.color.a);
                }
                else
                {
                    Sprite.color = new Color(1, 1, 1, Sprite.color.a);
                }
            }

            // 设置钥匙（用于判断引导提示是否可用）
            BoxCollider Key = target.GetComponent<BoxCollider>();
            // Turning off the collider also stops NGUI from sending input to this object.
            if (Key)
            {
                Key.enabled = bEnable;
            }
        }
    }

    public static void DoTaskCloseWindow()
    {
         
    }

    public static void MutexInstanceWindow()
    {

    }

    public static void MutexHeroListWindow()
    {

    }

    public static void HandleUiClose()
    {
        // Unloads on every eighth call: calls one to seven only count, the eighth passes the
        // check, calls Resources.UnloadUnusedAssets and restarts at 0. ResetUiUnloadFlag restarts
        // the count without unloading.
        mCloseTime++;
        if (mCloseTime > 7)
        {
            Resources.UnloadUnusedAssets();
            mCloseTime = 0;
        }
    }

    public static void HandleUiOpen()
    {      
    }

    public static void ResetUiUnloadFlag()
    {
        mCloseTime = 0;
    }

    public static Vector3 UIToScreenPos(Camera sceneCam, UIRoot root, Vector3 pos)
    {
        // Projects a world position through sceneCam, moves the origin to the screen center and
        // scales by pixelSizeAdjustment into UIRoot units. On a 1920x1080 screen a projected point
        // (1460, 540) with factor 0.5 becomes (250, 0). z is always 0, and a null camera or root
        // yields Vector3.zero.
        if (sceneCam != null && root != null)
        {
            pos.z = 0;
            Vector3 screenPos = sceneCam.WorldToScreenPoint(pos);
            screenPos.x -= UnityEngine.Screen.width * 0.5f;
            screenPos.y -= UnityEngine.Screen.height * 0.5f;
            float factor = root.pixelSizeAdjustment;
            screenPos.x *= factor;
            screenPos.y *= factor;
            screenPos.z = 0;
            return screenPos;
        }

        return Vector3.zero;
    }

    public static void SetCommonButton(GameObject btn)
    {
        if (btn != null)
        {
            // Only the first UILabel found is styled, and GetComponentInChildren also checks btn
            // itself. The primary style uses a white base with a top/bottom gradient and an
            // outline, while SetCommonSubButton uses a flat color with no gradient.
            UILabel label = btn.GetComponentInChildren<UILabel>();
            if (label != null)
            {
                //普通按钮
                label.color = Color.white;
                label.effectColor = UITextColor.clrUITextBoder;
                label.effectStyle = UILabel.Effect.Outline;
                label.gradientTop = UITextColor.clrUITextUp;
                label.gradientBottom = UITextColor.clrUITextDown;
                label.applyGradient = true;
            }

            SetWidgetAnimation(btn);
            SetWidgetSound(btn);
        }
    }

    public static void SetCommonSubButton(GameObject btn)
    {
        if (btn != null)
        {
            UILabel label = btn.GetComponentInChildren<UILabel>();
            if (label != null)
            {
                //次级按钮
                label.effectColor = UITextColor.clrUITextBoder;
                label.effectStyle = UILabel.Effect.Outline;
                label.color = UITextColor.clrUITextUp;
                label.applyGradient = false;
            }

            SetWidgetAnimation(btn);
            SetWidgetSound(btn);
        }
    }

    public static void SetCommonLabel(UILabel labeltext)
    {
        if (labeltext != null)
        {
            //普通字体
            labeltext.color = Color.white;
            labeltext.effectColor = UITextColor.clrUITextBoder;
            labeltext.effectStyle = UILabel.Effect.Outline;
            labeltext.gradientTop = UITextColor.clrUITextUp;
            labeltext.gradientBottom = UITextColor.clrUITextDown;
            labeltext.applyGradient = true;
        }
    }

    public static void SetCommonSubLabel(UILabel labeltext)
    {
        if (labeltext != null)
        {
            //次级文字
            labeltext.effectColor = UITextColor.clrUITextBoder;
            labeltext.effectStyle = UILabel.Effect.Outline;
            labeltext.color = UITextColor.clrUITextUp;
            labeltext.applyGradient = false;
        }
    }

    public static void SetDisableLabel(UILabel labeltext)
    {
        // The disabled style keeps the light text color but switches the outline to gray and turns
        // the gradient off.
        if (labeltext != null)
        {
            //按钮禁用后文字
            labeltext.color = UITextColor.clrUITextUp;
            labeltext.effectColor = Color.gray;
            labeltext.effectStyle = UILabel.Effect.Outline;
            labeltext.applyGradient = false;
        }
    }

    public static void SetRareLabel(UILabel labeltext, byte rare)
    {
        // An out-of-range rarity is clamped to the last entry: with five entries, rare 9 becomes
        // 4. The clamp uses the up array's length, which also holds for the other two arrays
        // because all three are sized by RareMax.
        if (rare >= UITextColor.clrUITextRareUp.Length)
        {
            rare = (byte)(UITextColor.clrUITextRareUp.Length - 1);
        }

        if (labeltext != null)
        {
            //稀有字体
            labeltext.color = Color.white;
            labeltext.effectColor = UITextColor.clrUITextRareOutline[rare];
            labeltext.effectStyle = UILabel.Effect.Outline;
            labeltext.gradientTop = UITextColor.clrUITextRareUp[rare];
            labeltext.gradientBottom = UITextColor.clrUITextRareDown[rare];
            labeltext.applyGradient = true;
        }
    }

    //为组件增加动画
    static private AnimationClip msWidgetAnimClip = null;
    /// <summary>
    /// The shared clip is loaded once; if no clip is found, the method returns with no change and
    /// tries again on the next call. An object that already has an Animation is left as it is and
    /// gets no UIPlayAnimation, so repeated calls do not stack components.
    /// </summary>
    public static void SetWidgetAnimation(GameObject gameobject)
    {
        if (gameobject == null)
        {
            return;
        }

        if (msWidgetAnimClip == null)
        {
            msWidgetAnimClip = ResourceManager.Instance.RGet("UI/Button").GetComponent<AnimationClip>();
            if (msWidgetAnimClip == null)
            {
                return;
            }
        }

        Animation animationCom = gameobject.GetComponent<Animation>();
        if (animationCom != null)
        {
            return;
        }
        animationCom = gameobject.AddComponent<Animation>();
        // The clip is registered as "default" and set as the default clip, so UIPlayAnimation can
        // play it without naming it.
        animationCom.AddClip(msWidgetAnimClip, "default");
        animationCom.clip = animationCom.GetClip("default");

        UIPlayAnimation tweemAni = gameobject.AddComponent<UIPlayAnimation>();
        tweemAni.target = animationCom;
    }

    //为组件增加声音
    static AudioClip msWidgetClickAudio = null;
    /// <summary>
    /// Follows the same load-once pattern as SetWidgetAnimation; an existing UIPlaySound is left
    /// untouched, so a sound set elsewhere is kept.
    /// </summary>
    public static void SetWidgetSound(GameObject gameobject)
    {
        if (gameobject == null)
        {
            return;
        }

        if (msWidgetClickAudio == null)
        {
            msWidgetClickAudio = ResourceManager.Instance.RGet("sound/ui/btn_click").GetComponent<AudioClip>();
            if (msWidgetClickAudio == null)
            {
                return;
            }
        }

        UIPlaySound clickSound = gameobject.GetComponent<UIPlaySound>();
        if (clickSound != null)
        {
            return;
        }

        clickSound = gameobject.AddComponent<UIPlaySound>();
        clickSound.audioClip = msWidgetClickAudio;
    }

    /// <summary>
    /// Adds the click animation and sound without any label styling.
    /// </summary>
    public static void SetCommonAniButton(GameObject btn)
    {
        if (btn != null)
        {
            SetWidgetAnimation(btn);
            SetWidgetSound(btn);
        }
    }

    // 缩放曲线
    static public AnimationCurve mShinkOpen = new AnimationCurve(
        new Keyframe(0, 0.0023f, 0, 0f),
        new Keyframe(0.4909f, 0.9609f, 1.8093f, 1.8093f),
        new Keyframe(0.7305f , 0.9971f, -0.2561f , - 0.2561f),
        new Keyframe(1, 1, 0.1527f, 0.1527f));
    /// <summary>
    /// Keyframes are (time, value, inTangent, outTangent). mShinkOpen above rises to about 0.96 by
    /// time 0.49 and then settles at 1. This close curve stays near 0, dipping to -0.0273 around
    /// time 0.51, then climbs to 1 and ends with slope 2.
    /// </summary>
    static public AnimationCurve mShinkClose = new AnimationCurve(
        new Keyframe(0, 0, 0, 0f),
        new Keyframe(0.2229f, 0.0275f, -0.2134f , - 0.2134f),
        new Keyframe(0.5071f, -0.0273f , 0.1876f , 0.1876f),
        new Keyframe(1, 1, 2, 2));

    /// <summary>
    /// Starts with slope 1 and ends with slope 0, so it slows as it reaches 1.
    /// </summary>
    static public AnimationCurve mScaleInCurve = new AnimationCurve(
      new Keyframe(0, 0, 1, 1),
      new Keyframe(1, 1, 0, 0));

    /// <summary>
    /// Starts flat and ends with slope 2, so it speeds up toward 1.
    /// </summary>
    static public AnimationCurve mScaleOutCurve = new AnimationCurve(
      new Keyframe(0, 0, 0, 0),
      new Keyframe(1, 1, 2, 2));

}

namespace Ghost.Utils
{
    public static class ByteUtils
    {
        /// <summary>
        /// Uses the mixing steps of MurmurHash2 with multiplier 0x5bd1e995, seeded with the byte
        /// length. The multiplications wrap on overflow in unchecked int arithmetic. Null returns
        /// -1 and an empty array returns 0, with no hashing.
        /// </summary>
        public static int HashToInt(byte[] data)
        {
            if (data == null)
            {
                return -1;
            }

            if (0 >= data.Length)
            {
                return 0;
            }

            int length = data.Length;
            int H = length;
            int offset = 0;
            while (length >= 4)
            {
                // BitConverter reads four bytes in the machine's byte order, so the hash of the
                // same bytes depends on endianness.
                int block = System.BitConverter.ToInt32(data, offset);
                block *= 0x5bd1e995;
                // The shifts are on int, so they carry the sign bit into the top bits.
                block ^= block >> 24;
                block *= 0x5bd1e995;
                H *= 0x5bd1e995;
                H ^= block;

                offset += 4;
                length -= 4;
            }

            // Folds in the leftover one to three bytes. For a 6-byte array, one block is hashed
            // and 2 bytes remain, so bytes 5 and 4 are XORed in before the final multiply.
            if (length > 2)
            {
                H ^= data[offset + 2] << 16;
            }

            if (length > 1)
            {
                H ^= data[offset + 1] << 8;
            }

            if (length > 0)
            {
                H ^= data[offset + 0];
                H *= 0x5bd1e995;
            }
            // The final shifts and multiply spread the last bits across the whole result.
            H ^= H >> 13;
            H *= 0x5bd1e995;
            H ^= H >> 15;

            return H;
        }
    }
}

/// <summary>
/// Loop adds the elapsed time and returns true once the total is strictly greater than lSpeed, then
/// resets to 0 and drops any excess. With lSpeed 100 and steps of 40, the totals are 40, 80, then
/// 120, which returns true and restarts from 0; a total of exactly 100 is not enough.
/// </summary>
public class stTime
{
    public long lTime;
    public long lSpeed;
    /// <summary>
    /// Set by the constructor, cleared by Clear and read by IsRun; Loop does not check it.
    /// </summary>
    private bool bRun = false;
    public stTime()
    {
        lTime = 0;
        lSpeed = 100;
        bRun = true;
    }

    public bool Loop(long time)
    {
        lTime += time;
        if (lTime > lSpeed)
        {
            lTime = 0;
            return true;
        }
        return false;
    }

    public void Clear()
    {
        bRun = false;
    }

    public bool IsRun()
    {
        return bRun;
    }
}

/// <summary>
/// Uses a 25-unit period; step starts at zero and dst at (1, 1).
/// </summary>
public class stScale : stTime
{
    public Vector2 step = Vector2.zero;
    public Vector2 dst = Vector2.zero;

    public stScale()
    {
        step.x = 0;
        step.y = 0;
        dst.x = 1;
        dst.y = 1;
        lSpeed = 25;
    }
}

public class stKeepImageControl : stTime
{
    public enum enumKeepImageType
    {
        eKeepImageState = 0,
        eKeepImageSkill = 1,
        eKeepImageMax = 2,
    }

    /// <summary>
    /// The constructor overrides these defaults with 400, 200 and a 100-unit period, and leaves
    /// Type at eKeepImageMax.
    /// </summary>
    public int nAlphaDec = 0;
    public int nStartAlpha = 0;
    public enumKeepImageType Type = enumKeepImageType.eKeepImageMax;
    public uint color = 0xffffffff;
    public Color mColor = Color.white;

    public stKeepImageControl()
    {
        Type = enumKeepImageType.eKeepImageMax;
        nAlphaDec = 400;
        nStartAlpha = 200;
        lSpeed = 100;
        color = 0xffffffff;
    }
}

public class stFade : stTime
{
    public int nAlpha;
    public int nStart;
    public int nEnd;

    /// <summary>
    /// A fade-out runs from 255 to 0 in steps of -5, and a fade-in from 0 to 255 in steps of +5; 51
    /// steps of 5 cover the range. Both use a 25-unit period.
    /// </summary>
    public stFade(bool bOut=true)
    {
        if (bOut)
        {
            nAlpha = -5;
            nStart = 255;
            nEnd = 0;
        }
        else
        {
            nAlpha = 5;
            nStart = 0;
            nEnd = 255;
        }
        lSpeed = 25;
    }
}
