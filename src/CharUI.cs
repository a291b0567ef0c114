/*
 * Builds and drives the world-space UI over one Character in a match: a name panel with a
 * profession tag, a top tag, disconnect and botting icons, a floor defence sector, floating text
 * and emote tweens, ball-possession effects and head-tip effects. The name panel, defence area,
 * tweens and head tips are parented under one root made in the constructor, so moving that root
 * moves them together. The ball effects are instead placed directly by updateTopEffect.
 * UpdateCharUI, called per frame, keeps the root on the character, turns the name panel to the
 * camera, tracks the ball effects and refreshes the defence sector. ClearCharUI releases the
 * pieces and drops every reference.
 */
using System;
using UnityEngine;
using Fs.Config;
using Cmd;

public class CharUI 
{
    /// <summary>
    /// Indexed by the truncated base-2 log of the profession value, so 1 maps to "C" and 4 to "SF";
    /// only values from 1 to 31 land inside these five entries.
    /// </summary>
    private static string[] ProfessionENStr = new string[] { "C", "PF", "SF", "SG", "PG" };
    Character mChar;

    GameObject mCharUIRoot;
    /// <summary>
    /// Far-off spot that ShowOrHideNamePanel moves the whole root to when hiding, instead of
    /// deactivating it.
    /// </summary>
    UnityEngine.Vector3 mHidePosition = new UnityEngine.Vector3(-10000f, 0f, -10000f);
    GameObject mNamePanel;
    GameObject mTipsPanel;
    Transform face;
    Transform leftFoot;
    Transform rightFoot;

    GameObject cNetState;
    UISprite cNetStateSprite;
    GameObject cBottingState;
    UISprite cBottingStateSprite;
    UISprite _topTagSprite;
    UILabel _topTagLabel;
    UILabel _nameLabel;
    UILabel profession;
    UISprite _sprite;

    public CharUI(Character Char)
    {
        mChar = Char;
        // Skeleton transforms are cached here; face anchors the ball-reminder effect in
        // updateTopEffect.
        face = mChar.mSkeletonCtrl.m_face;
        leftFoot = mChar.mSkeletonCtrl.m_leftFoot;
        rightFoot = mChar.mSkeletonCtrl.m_rightFoot;
        mCharUIRoot = NGUITools.AddChild(CGameRoot.DynamicRoot);
        mCharUIRoot.name = "CharUIRoot" + Char.mName;
        // Matches mRoleScale, which UpdateCharUI reapplies every frame.
        mCharUIRoot.transform.localScale = new Vector3(5.0f, 5.0f, 5.0f);
        // Round-trips the root's position through screen space, scaling the screen point by the UI
        // root's pixelSizeAdjustment before converting back.
        Vector3 tempSrceenPoint = Camera.main.WorldToScreenPoint(mCharUIRoot.transform.position);
        Vector3 virtualScreenPoint = tempSrceenPoint * CGameRoot.UIRoot.pixelSizeAdjustment;
        mCharUIRoot.transform.position = Camera.main.ScreenToWorldPoint(virtualScreenPoint);

        CreateNamePanel();

        // The defence sector is built only if the match conditions hold now; UpdateCharUI checks
        // the same property, and UpdateDefenceArea returns early if nothing was built.
        if(IsConditionSucess)
        {
            CreateDefenceArea();
        }
    }

    private void CreateNamePanel()
    {
        // With active UI off no panel is created, so members guarded on mNamePanel or
        // isShowActiveUI later do nothing.
        if (!GameSysManager.isShowActiveUI)
        {
            return;
        }

        // A failed load leaves mNamePanel null and every panel child field unset.
        mNamePanel = ResourceManager.Instance.RGet("UI/CharUIPrefab", "namePanel", null);
        if (mNamePanel == null)
            return;
        mNamePanel.SetActive(true);
        mNamePanel.transform.parent = mCharUIRoot.transform;
        mNamePanel.transform.localRotation = Quaternion.identity;
        mNamePanel.transform.localScale = UnityEngine.Vector3.one;

        _nameLabel = mNamePanel.transform.FindChild("NameLabel").GetComponent<UILabel>();
        _nameLabel.text = mChar.mName;
        _nameLabel.effectStyle = UILabel.Effect.Outline;

        profession = mNamePanel.transform.FindChild("Profession").GetComponent<UILabel>();
        // Same lookup as ResetRoleName; see ProfessionENStr for the mapping.
        profession.text = ProfessionENStr[(int)Math.Log((int)mChar.mProfession , 2)];

        _sprite = mNamePanel.transform.FindChild("Sprite").GetComponent<UISprite>();
        // Teammates get match_name_1 tinted white with a blue-grey outline; everyone else gets
        // match_name_2 tinted black with a grey outline.
        if (mChar.isTeammate)
        {
            _sprite.spriteName = "match_name_1";
            _sprite.color = new Color(255f/255, 255f/255, 255f/255);
            _nameLabel.effectColor = new Color(32f/255, 68f/255, 104f/255);
        }
        else
        {
            _sprite.spriteName = "match_name_2";
            _sprite.color = new Color(0f/255, 0f/255, 0f/255);
            _nameLabel.effectColor = new Color(58f/255, 58f/255, 58f/255);
        }

        // Layout uses integer widths: for a 100-wide label the label sits at x = 25 + 50 = 75 and
        // the panel shifts by -(135 / 2) = -67, roughly centring the strip on the root.
        _nameLabel.transform.localPosition = new Vector3(25+_nameLabel.width/2, _nameLabel.transform.localPosition.y, _nameLabel.transform.localPosition.z);

        int off = (_nameLabel.width + 35)/2;
        mNamePanel.transform.localPosition = new Vector3(-off, 10f, -50f);

        _topTagSprite = mNamePanel.transform.FindChild("TopTag").GetComponent<UISprite>();
        _topTagLabel = mNamePanel.transform.FindChild("TopLabel").GetComponent<UILabel>();
        // The top tag starts invisible until SetRoleTopTag gives it text.
        _topTagLabel.alpha = 0;
        _topTagSprite.alpha = 0;

        cNetState = mNamePanel.transform.FindChild("DisConnect").gameObject;
        // ShowOrHideNetState toggles only this child sprite's alpha; the DisConnect object itself
        // stays active.
        cNetStateSprite = mNamePanel.transform.FindChild("DisConnect/Sprite1").GetComponent<UISprite>();
        cNetStateSprite.alpha = 0;

        Vector3 netState_pos = cNetState.transform.localPosition;
        // Icons sit above the head in proportion to model size, e.g. a scale of 1.2 puts them at y
        // = 180; the botting icon reuses the same spot.
        netState_pos.y = 150f * mChar.mModelScale;
        cNetState.transform.localPosition = netState_pos;

        cBottingState = mNamePanel.transform.FindChild("Botting").gameObject;
        cBottingStateSprite = mNamePanel.transform.FindChild("Botting/Sprite").GetComponent<UISprite>();
        cBottingStateSprite.alpha = 0;
        cBottingState.transform.localPosition = netState_pos;

    }

    /// <summary>
    /// Alternates 1, 0, 1, 0 on successive UpdateCharUI calls.
    /// </summary>
    int uptFrameTimes;

    public void UpdateCharUI()
    {
        uptFrameTimes++;
        if (uptFrameTimes > 1)
        {
            uptFrameTimes = 0;
        }

        // ShowOrHideNamePanel(false) clears mControlShow; skipping this block keeps the root
        // parked at mHidePosition.
        if (mControlShow)
        {
            ProfilerSample.BeginSample("calculate position");
            Vector3 nRolePos = mChar.mVecPos;
            // Heights at or below 0 are clamped to 0 through the reusable mRolePos vector, so the
            // root never goes under y = 0 here.
            if (nRolePos.y > 0)
            {
                mCharUIRoot.transform.position = mChar.mVecPos;
            }
            else
            {
                mRolePos.x = mChar.mVecPos.x;
                mRolePos.y = 0;
                mRolePos.z = mChar.mVecPos.z;
                mCharUIRoot.transform.position = mRolePos;
            }
            // Reapplied every frame so the root keeps its scale of 5.
            mCharUIRoot.transform.localScale = mRoleScale;
            ProfilerSample.EndSample();

            ProfilerSample.BeginSample("updateNamePanel007");
            this.updateNamePanel();
            ProfilerSample.EndSample();
        }

        // Runs even while hidden, because the ball effects are positioned directly rather than
        // through the root.
        ProfilerSample.BeginSample("updateTopEffect");
        this.updateTopEffect();
        ProfilerSample.EndSample();

        if (IsConditionSucess)
        {
            UpdateDefenceArea();
        }
    }
    
    /// <summary>
    /// 配置团名时调用
    /// </summary>
    public void ResetRoleName()
    {
        // Reapplies name, profession and colouring from mChar and redoes the layout, since a new
        // name changes the label width; does nothing if the panel was never created.
        if (mNamePanel != null)
        {
            _nameLabel.text = mChar.mName;
            _nameLabel.effectStyle = UILabel.Effect.Outline;
            profession.text = ProfessionENStr[(int)Math.Log((int)mChar.mProfession , 2)];

            if (mChar.isTeammate)
            {
                _sprite.spriteName = "match_name_1";
                _sprite.color = new Color(255f / 255, 255f / 255, 255f / 255);
                _nameLabel.effectColor = new Color(32f / 255, 68f / 255, 104f / 255);
            }
            else
            {
                _sprite.spriteName = "match_name_2";
                _sprite.color = new Color(0f / 255, 0f / 255, 0f / 255);
                _nameLabel.effectColor = new Color(58f / 255, 58f / 255, 58f / 255);
            }

            _nameLabel.transform.localPosition = new Vector3(25+_nameLabel.width/2, _nameLabel.transform.localPosition.y, _nameLabel.transform.localPosition.z);

            int off = (_nameLabel.width + 35) / 2;
            mNamePanel.transform.localPosition = new Vector3(-off, 10f, -50f);
        }
    }

    public void SetRoleTopTag(string tag_sign)
    {
        if (!GameSysManager.isShowActiveUI)
        {
            return;
        }

        // A null or empty tag hides both sprite and label; any other text shows them.
        if (string.IsNullOrEmpty(tag_sign))
        {
            _topTagSprite.alpha = 0;
            _topTagLabel.alpha = 0;
        }
        else
        {
            _topTagSprite.alpha = 1f;
            _topTagLabel.alpha = 1f;
            _topTagLabel.text = tag_sign;
            // Only the exact strings "A" and "Q" use match_head_tip; every other tag uses
            // match_head_tip_2.
            if (tag_sign == "A" || tag_sign == "Q")
            {
                _topTagSprite.spriteName = "match_head_tip";
            }
            else
            {
                _topTagSprite.spriteName = "match_head_tip_2";
            }
        }
    }

    void updateNamePanel()
    {
        if (mNamePanel != null)
        {
            // Copies the camera's rotation so the panel faces the view.
            mNamePanel.transform.rotation = Camera.main.transform.localRotation;
        }
    }

    public void ShowOrHideNamePanel(bool bShow)
    {
        // In guide state the request is ignored: mControlShow stays unchanged and the root just
        // snaps to the character.
        if (ApplicationHelper.GuideState)
        {
            mCharUIRoot.transform.position = mChar.mVecPos;
        }
        else
        {
            mControlShow = bShow;
            if (bShow)
            {
                if (mChar != null)
                {
                    mCharUIRoot.transform.position = mChar.mVecPos;
                }
            }
            else
            {
                // Moves rather than deactivates, so every child of the root goes along;
                // UpdateCharUI stops repositioning while mControlShow is false.
                mCharUIRoot.transform.position = mHidePosition;
            }
        }
        
    }

    public void ShowOrHideNetState(bool bShow)
    {
        if (cNetState != null && cNetStateSprite != null)
        {
            if (bShow)
            {
                cNetStateSprite.alpha = 1;
            }
            else
            {
                cNetStateSprite.alpha = 0;
            }
        }

    }

    /// <summary>
    /// Returns the botting icon object, or null when the name panel was never built.
    /// </summary>
    public GameObject ShowOrHidecBottingState(bool bShow)
    {
        if (cBottingState != null && cBottingStateSprite!=null)
        {
            if (bShow)
            {
                cBottingStateSprite.alpha = 1;
            }
            else
            {
                cBottingStateSprite.alpha = 0;
            }

            return cBottingState;

        }

        return null;
        
    }


    /// <summary>
    /// Read by UpdateDefenceArea on each call to choose between showing and hiding the sector.
    /// </summary>
    public bool OpenCharDefencArea = false;
    /// <summary>
    /// Scratch vector reused by UpdateCharUI for the clamped position.
    /// </summary>
    Vector3 mRolePos = Vector3.zero;
    Vector3 mRoleScale = new Vector3(5.0f, 5.0f, 5.0f);


    #region UI_Defence
    GameObject mDefenceObj;
    GameObject mDefenceSprite_120;
    UITexture mDefenceSprite_120_texture;
    public Color CurrentDefenceColor = Color.red;
    Vector3 mDefenceAngle = Vector3.zero;
    Vector3 mDefenceScale = Vector3.one;
    private bool mControlShow = true;
    Character mDefenceChar;

    /// <summary>
    /// True only in the Match state with the defence-area option on, while isInOB and GuideState
    /// are both false.
    /// </summary>
    private bool IsConditionSucess
    {
        get { return ApplicationHelper.IsOpenDefenceArea && CGameRoot.CurState == EStateType.Match && !SingletonO<CharManager>.Instance.isInOB && !ApplicationHelper.GuideState; }
    }

    //创建防守区域
	private void CreateDefenceArea()
    {
        if (!GameSysManager.isShowActiveUI)
        {
            return;
        }

        // A failed load leaves mDefenceObj null, which makes UpdateDefenceArea and DestroyDefence
        // do nothing.
        mDefenceObj = ResourceManager.Instance.RGet("UI/CharUIPrefab", "defenceArea", null);
        if (mDefenceObj == null)
        {
            return;
        }
        mDefenceObj.transform.parent = mCharUIRoot.transform;
        mDefenceObj.transform.localScale = Vector3.one;
        // Lifted 0.1 above the root so it sits just over the floor.
        mDefenceObj.transform.localPosition = new Vector3(0,0.1f,0);
        mDefenceSprite_120 = mDefenceObj.transform.FindChild("120Control").gameObject;
        if (mDefenceSprite_120 == null)
        {
            Debug.LogError("120°的扇形区域没有找到");
        }
        mDefenceSprite_120_texture = mDefenceObj.transform.FindChild("120Control/120Texture").GetComponent<UITexture>();

    }

    public void UpdateDefenceArea()
    {
        if (mDefenceObj == null)
        {
            return;
        }
        //设置显示
        if (OpenCharDefencArea)
        {
            // Points the sector from the character toward the rim; see GetRotateAngle for the sign
            // rule.
            float rotateAngle = GetRotateAngle(mChar.mTransformPos, mChar.mRimPos);
            mDefenceAngle.z = rotateAngle;
            
            float lastDistance = mChar.mRimDistance;
            mDefenceSprite_120.transform.localEulerAngles = mDefenceAngle;
            mDefenceSprite_120_texture.color = CurrentDefenceColor;
            mDefenceSprite_120_texture.alpha = 0.4f;
            float offs = 1;
            // Within DefenceDistance the sector grows with rim distance, e.g. 1.5 gives 1.5 * 1.22
            // + 1 = 2.83; beyond it the scale is fixed at 3.2.
            if (lastDistance <= ApplicationHelper.DefenceDistance)
            {
                offs = lastDistance * 1.22f + 1;
            }
            else
            {
                offs = 3.2f;
            }
            mDefenceScale.x = offs;
            mDefenceScale.y = offs;
            mDefenceScale.z = 1.0f;
            mDefenceSprite_120.transform.localScale = mDefenceScale;

            // Visibility is switched by layer, not SetActive: DefaultLayer here, UI3DLayer when
            // OpenCharDefencArea is off.
            FSLayerConfig.SetObjectLayer(mDefenceObj, FSLayerConfig.DefaultLayer);

        }
        else
        {
            FSLayerConfig.SetObjectLayer(mDefenceObj, FSLayerConfig.UI3DLayer);
        }
        
    }

    /// <summary>
    /// Vector3.Angle is unsigned (0 to 180), so the sign comes from the x comparison. For example,
    /// a rim straight ahead (+z) gives 0, and a rim level on the +x side gives -90. The height
    /// difference is left out of the angle.
    /// </summary>
    float GetRotateAngle(Vector3 char_pos, Vector3 basket_pos)
    {
        float angle = 0f;
        Vector3 longpos = basket_pos - char_pos;
        longpos.y = 0f;
        angle = Vector3.Angle(longpos, Vector3.forward);
        if (basket_pos.x > char_pos.x)
        {
            angle = -angle;
        }
        return angle;
    }
#endregion
    
    #region 清空
    /// <summary>
    /// 清空
    /// </summary>
    public void ClearCharUI()
    {
        // Ball effects are destroyed first, so updateTopEffect has nothing left to place once face
        // is nulled below.
        DelCharTopEffect();
        face = null;
        leftFoot = null;
        rightFoot = null;

        DestroyNamePanel();
        DestroyTipsPanel();

        DestroyTweenLabel();
        DestroyTweenMessage();

        DestroyDefence();

        // After this, members that read mChar or mCharUIRoot must not be called.
        mChar = null;
        mCharUIRoot = null;
        mNamePanel = null;
        mTipsPanel = null;

        cNetState = null;
        cNetStateSprite = null;

        cBottingState = null;
        cBottingStateSprite = null;

        _topTagSprite = null;
        _topTagLabel = null;

        _nameLabel = null;
        profession = null;
        _sprite = null;

        mHasBallEff = null;
        mHasBallStarEff = null;
        mHeadTipEff = null;

        mTweeenLabel = null;
        mTweenMessage = null;
        mTweenSpriteBg = null;
        mTweenSprite = null;
    }

    public void DestroyNamePanel()
    {
        // Skips objects that are null or no longer have a parent.
        if (mNamePanel != null && mNamePanel.transform.parent != null)
        {

            ResourceManager.Instance.UnLoad(mNamePanel);
        }
    }

    public void DestroyDefence()
    {
        if (mDefenceObj != null && mDefenceObj.transform.parent != null)
        {
            ResourceManager.Instance.UnLoad(mDefenceObj);
        }
    }

    public void DestroyTipsPanel()
    {
        if (mTipsPanel != null && mTipsPanel.transform.parent != null)
        {
            ResourceManager.Instance.UnLoad(mTipsPanel);
        }
    }

    UILabel mTweeenLabel;

    UISprite mTweenMessage;
    UISprite mTweenSpriteBg;
    UISprite mTweenSprite;
    /// <summary>
    /// Unloads but leaves the field set; ClearCharUI nulls it afterwards, as with
    /// DestroyTweenMessage.
    /// </summary>
    public void DestroyTweenLabel()
    {
        if (mTweeenLabel != null)
        {
            ResourceManager.Instance.UnLoad(mTweeenLabel.gameObject);
        }
    }

    public void DestroyTweenMessage()
    {
        if (mTweenMessage != null)
        {
            ResourceManager.Instance.UnLoad(mTweenMessage.gameObject);
        }
    }
    #endregion

    #region 半场播报动画

    /// <summary>
    /// Target scale the floating label grows to during its rise.
    /// </summary>
    Vector3 tweenTgtVec = new Vector3(1.5f, 1.5f, 1.5f);
    Vector3 tweenPos1 = new Vector3(0f, 90f, -50f);
    Vector3 tweenPos2 = new Vector3(-40f, 190f, -50f);
    Vector3 tweenScale1 = new Vector3(0.8f, 0.8f, 0.8f);
    Vector3 tweenSprite1Pos = new Vector3(0, 90f, -50f);
    Vector3 tweenSprite1Scale = new Vector3(0.5f, 0.5f, 0.5f);
    Vector3 tweenSprite2Scale = new Vector3(0.9f, 0.9f, 0.9f);
    /// <summary>
    /// Shows floating text over the character: it starts at y 90, fades in and rises 100 units to y
    /// 190 while growing to 1.5 over one second, then fades out over 0.3 seconds. It is turned to
    /// the camera only at the start.
    /// </summary>
    public void StartTweenLabel(string text)
    {
        if (!GameSysManager.isShowMatchUI)
        {
            return;
        }
        if (!GameSysManager.isShowActiveUI)
        {
            return;
        }
        // Loaded on the first call only; later calls restart the tweens on the same label.
        if (mTweeenLabel == null)
        {

            GameObject obj = ResourceManager.Instance.RGet("UI/MatchText", "MatchTweenLabel", null);
            if (obj != null)
            {
                mTweeenLabel = obj.GetComponent<UILabel>();
                mTweeenLabel.transform.parent = mCharUIRoot.transform;
            }
        }

        if (mTweeenLabel == null)
            return;

        mTweeenLabel.text = text;

        mTweeenLabel.transform.localPosition = tweenPos1;
        mTweeenLabel.transform.localScale = UnityEngine.Vector3.one;
        mTweeenLabel.transform.rotation = Camera.main.transform.localRotation;
        LeanTween.value(mTweeenLabel.gameObject, (f) => { mTweeenLabel.alpha = f; }, 0f, 1f, 1f);
        LeanTween.moveLocalY(mTweeenLabel.gameObject, mTweeenLabel.transform.localPosition.y + 100, 1.0f).setEase(LeanTweenType.easeInOutQuint);
        LeanTween.scale(mTweeenLabel.gameObject, tweenTgtVec, 1.0f).setEase(LeanTweenType.easeInOutQuint).setOnComplete(() =>
        {
            LeanTween.value(mTweeenLabel.gameObject, (f) => { mTweeenLabel.alpha = f; }, 1f, 0f, 0.3f);
        });
    }

    /// <summary>
    /// Plays an emote sprite chosen by msgid; skipped during replays as well as when match or
    /// active UI is off.
    /// </summary>
    public void StartTweenMessage(uint msgid)
    {
        if (!GameSysManager.isShowMatchUI)
        {
            return;
        }
        if (!GameSysManager.isShowActiveUI)
        {
            return;
        }

        if (ReplaySys.Instance.isReplaying)
        {
            return;
        }
        if (mTweenMessage == null)
        {

            GameObject obj = ResourceManager.Instance.RGet("UI/MatchText", "MatchTweenMessage", null);
            if (obj != null)
            {
                mTweenMessage = obj.GetComponent<UISprite>();
                mTweenMessage.transform.parent = mCharUIRoot.transform;
            }
        }

        if (mTweenMessage == null)
            return;

        // Drops the last three digits: msgid 3005 becomes 3.005, truncated to 3, giving
        // match_phiz_3.
        uint idx = (uint)(msgid * 0.001f);
        mTweenMessage.spriteName = "match_phiz_" + idx;


        Vector3 pos = mChar.mAvatar.avatarModel.transform.position;
        pos.x += -3f;
        pos.y += 190f;

        // Starts at (-40, 190) at 0.8 scale, fades in over 0.5 s, grows to full size over 1 s,
        // then fades out over 0.3 s.
        mTweenMessage.transform.localPosition = tweenPos2;
        mTweenMessage.transform.localScale = tweenScale1;
        mTweenMessage.transform.rotation = Camera.main.transform.localRotation;
        LeanTween.value(mTweenMessage.gameObject, (f) => { mTweenMessage.alpha = f; }, 0f, 1f, 0.5f);

        LeanTween.scale(mTweenMessage.gameObject, UnityEngine.Vector3.one, 1.0f).setEase(LeanTweenType.easeInOutQuint).setOnComplete(()=>{
            LeanTween.value(mTweenMessage.gameObject, (f) => { mTweenMessage.alpha = f; }, 1f, 0f, 0.3f);
        });
    }
    #endregion

    #region 球权特效预设
    /// <summary>
    /// Base offset for the ball reminder, multiplied by model scale when the effect is created.
    /// </summary>
    UnityEngine.Vector3 mBallEffectPos = new UnityEngine.Vector3(5,220,0);
    UnityEngine.GameObject mHasBallEff;
    UnityEngine.GameObject mHasBallStarEff;
    UnityEngine.GameObject mHeadTipEff;
    Vector3 vecHasBallEffPos = Vector3.zero;

    /// <summary>
    /// Creates only the effects still missing, so an existing effect keeps its colour even if
    /// another type is passed; DelCharTopEffect must run first to change colours.
    /// </summary>
    private void CreateCharTopEffect(BallEffect type)
    {
        switch (type)
        {
            case BallEffect.BallEffectMe:

                // For the own-player type the floor star is yellow with active UI on and green
                // with it off.
                if (GameSysManager.isShowActiveUI)
                {
                    if (mHasBallStarEff == null)
                    {
                        mHasBallStarEff = EffectSys.Instance.PlayEffectLoop("Effect/MatchEffect/BottomStar_Yellow");
                    }
                }
                else
                {
                    if (mHasBallStarEff == null)
                    {
                        mHasBallStarEff = EffectSys.Instance.PlayEffectLoop("Effect/MatchEffect/BottomStar_Green");
                    }
                }

                if (mHasBallEff == null)
                {
                    mHasBallEff = EffectSys.Instance.PlayEffectLoop("Effect/MatchEffect/Remind_HasBall_Yellow", null, mBallEffectPos * mChar.mModelScale);
                }
                
                break;
            case BallEffect.BallEffectTeammate:

                if (mHasBallStarEff == null)
                {
                    mHasBallStarEff = EffectSys.Instance.PlayEffectLoop("Effect/MatchEffect/BottomStar_Green");
                }
                
                if (mHasBallEff == null)
                {
                 
                    mHasBallEff = EffectSys.Instance.PlayEffectLoop("Effect/MatchEffect/Remind_HasBall_Green", null, mBallEffectPos * mChar.mModelScale);
                }
                break;
            case BallEffect.BallEffectEnemy:
                if (mHasBallStarEff == null)
                {
                    mHasBallStarEff = EffectSys.Instance.PlayEffectLoop("Effect/MatchEffect/BottomStar_Red");
                }
                if (mHasBallEff == null)
                {
                    mHasBallEff = EffectSys.Instance.PlayEffectLoop("Effect/MatchEffect/Remind_HasBall_Red", null, mBallEffectPos * mChar.mModelScale);
                }
                break;
        }
    }

    /// <summary>
    /// Extra height above the face for the ball reminder: 0.5 for PRO_C and any unlisted value, up
    /// to 0.7 for PRO_SG and PRO_PG.
    /// </summary>
    float GetDTHight()
    {
        float dtHight = 0.5f;
        if (mChar.mProfession == UserProfession.PRO_C)
        {
            dtHight = 0.5f;
        }
        else if (mChar.mProfession == UserProfession.PRO_PF)
        {
            dtHight = 0.6f;
        }
        else if (mChar.mProfession == UserProfession.PRO_SF)
        {
            dtHight = 0.65f;
        }
        else if (mChar.mProfession == UserProfession.PRO_SG)
        {
            dtHight = 0.7f;
        }
        else if (mChar.mProfession == UserProfession.PRO_PG)
        {
            dtHight = 0.7f; 
        }
        return dtHight;
    }

    private void updateTopEffect()
    {
        if (mHasBallEff != null)
        {
            vecHasBallEffPos.x = face.position.x;
            // Follows the face: face y 1.8, a PRO_SG offset of 0.7 and model scale 1.1 give (1.8 +
            // 0.7) * 1.1 = 2.75, with z pulled back 0.2.
            vecHasBallEffPos.y = (face.position.y + GetDTHight()) * mChar.mModelScale;
            vecHasBallEffPos.z = face.position.z - 0.2f;
            mHasBallEff.transform.position = vecHasBallEffPos;
        }
        if (mHasBallStarEff != null)
        {
            vecHasBallEffPos.x = mChar.mVecPos.x;
            // The star stays flat under the character, just above y 0.
            vecHasBallEffPos.y = 0.01f;
            vecHasBallEffPos.z = mChar.mVecPos.z;
            mHasBallStarEff.transform.position = vecHasBallEffPos;
        }
    }

    /// <summary>
    /// Hides by moving both effects to ClipLayer, keeping them alive for ShowCharTopEffect.
    /// </summary>
    public void HideCharTopEffect()
    {
        if (mHasBallEff != null)
        {
            FSLayerConfig.SetObjectLayer(mHasBallEff, FSLayerConfig.ClipLayer);
        }
        if (mHasBallStarEff != null)
        {
            FSLayerConfig.SetObjectLayer(mHasBallStarEff, FSLayerConfig.ClipLayer);
        }
    }

    public void ShowCharTopEffect(BallEffect type)
    {
        // Builds whatever is missing, then puts both back on DefaultLayer.
        if (mHasBallEff == null || mHasBallStarEff == null)
        {
            CreateCharTopEffect(type);
        }
        if (mHasBallEff != null)
        {
            FSLayerConfig.SetObjectLayer(mHasBallEff, FSLayerConfig.DefaultLayer);
        }
        if (mHasBallStarEff != null)
        {
            FSLayerConfig.SetObjectLayer(mHasBallStarEff, FSLayerConfig.DefaultLayer);
        }
    }

    public void DelCharTopEffect()
    {
        if (mHasBallEff != null)
        {
            EffectSys.Instance.DestroyEffect(mHasBallEff);
            // Cleared so the next ShowCharTopEffect recreates the effects for the type it is
            // given.
            mHasBallEff = null;
        }
        if (mHasBallStarEff != null)
        {
            EffectSys.Instance.DestroyEffect(mHasBallStarEff);
            mHasBallStarEff = null;
        }
    }
    #endregion

    #region 头顶特效
    /// <summary>
    /// 放置头顶特效
    /// </summary>
    /// <param name="type"></param>
    public void PlayCharHeadTipEffect(HeadTip type)
    {

        // One-shot effect 2 units above the avatar model, parented to the root so it follows it. A
        // HeadTip value not listed leaves mHeadTipEff holding the previous effect, which is
        // parented again.
        if (!GameSysManager.isShowActiveUI)
        {
            return;
        }

        if (ReplaySys.Instance.isReplaying)
        {
            return;
        }
        Vector3 pos = mChar.mAvatar.avatarModel.transform.position;
        pos.y += 2f;
        switch (type)
        {
            case HeadTip.FreeSpace:
                mHeadTipEff = EffectSys.Instance.PlayEffect("Effect/MatchEffect/Scene_kongweichushou", null, pos);
                break;
            case HeadTip.GetBall:
                mHeadTipEff = EffectSys.Instance.PlayEffect("Effect/MatchEffect/Scene_qiuquanhuode", null, pos);
                break;
            case HeadTip.NicePass:
                mHeadTipEff = EffectSys.Instance.PlayEffect("Effect/MatchEffect/Scene_miaochuan", null, pos);
                break;
            case HeadTip.RequestBall:
                mHeadTipEff = EffectSys.Instance.PlayEffect("Effect/MatchEffect/Scene_chaunqiu", null, pos);
                break;
            case HeadTip.ActiveDefence:
                mHeadTipEff = EffectSys.Instance.PlayEffect("Effect/MatchEffect/Scene_harddefence", null, pos);
                break;
        }
        if (mHeadTipEff != null)
        {
            mHeadTipEff.transform.parent = mCharUIRoot.transform;
        }
    }
    #endregion
}
