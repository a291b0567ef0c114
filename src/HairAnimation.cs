/*
 * Drives a female hair node's own Animation component from the owning character's state. Awake
 * finds the first matching hair node, adds every clip from the resource manager's female hair list
 * and stops playback. Update then cross-fades every frame to a clip chosen by mChar's state and
 * skill type, and OnDestroy unloads the listed clips. Nothing here assigns mChar, so until
 * something outside sets it, Update does nothing.
 */
using UnityEngine;
using Fs;
using Cmd;
using System.Collections.Generic;
using Ghost.Extensions;

public class HairAnimation : MonoBehaviour {
    public Character mChar;
    private Animation mAnimation;
    private Transform hairNode;
    /// <summary>
    /// Searched in this order; only the first name found in the hierarchy is animated, and the loop
    /// stops there.
    /// </summary>
    private string[] hairAnimNames = new string[3] { "f_qingyue_hair_0001", "f_kelan_hair_0001", "f_kelan_hair_0004"};
    private List<string> strFemaleHairAnimList;
    private bool bCanPlay = false;

    void Awake() {
        for (int i = 0; i < hairAnimNames.Length; i++) {
            hairNode = gameObject.FindNode(hairAnimNames[i]);
            if (hairNode != null) {
                // A missing Animation component is added, so the non-null check below passes for
                // the first node found.
                mAnimation = hairNode.gameObject.GetComponent<Animation>();
                if (mAnimation == null) {
                    mAnimation = hairNode.gameObject.AddComponent<Animation>();
                }
                if (mAnimation != null) {
                    strFemaleHairAnimList = SingletonO<ResChangeManager>.Instance.getFemaleHairAnimList();
                    for (int j = 0; j < strFemaleHairAnimList.Count; j++) {
                        AnimationClip clip = ResourceManager.Instance.GetAnimationClip(strFemaleHairAnimList[j], string.Empty);
                        if (clip != null) {
                            // Each clip is keyed by its own name, which is the name the CrossFade
                            // calls in Update look up.
                            mAnimation.AddClip(clip,clip.name);
                        }
                    }
                    mAnimation.cullingType = AnimationCullingType.AlwaysAnimate;

                    mAnimation.playAutomatically = true;
                    // Stopped right after setup so that nothing plays until Update picks a clip;
                    // if no node was found, bCanPlay stays false and Update stays idle.
                    mAnimation.Stop();
                    bCanPlay = true;
                    break;
                }
            }
        }
    }

    void OnDestroy() {
        // Each listed clip name is unloaded once, then the list is emptied and its reference
        // dropped.
        if (strFemaleHairAnimList != null) {
            for(int i = 0; i < strFemaleHairAnimList.Count; i++) {
                ResourceManager.Instance.UnLoad(strFemaleHairAnimList[i], false);
            }
            strFemaleHairAnimList.Clear();
            strFemaleHairAnimList = null;
        }
        mChar = null;
        mAnimation = null;
        hairNode = null;
        hairAnimNames = null;
    }

    void Update() {
        // The early return comes before BeginSample, so each BeginSample below is matched by the
        // EndSample at the end.
        if (mChar == null || mAnimation == null || !bCanPlay) {
            return;
        }
        ProfilerSample.BeginSample("mAnimation");

        // Set on every frame, so a disable from elsewhere lasts only until the next Update.
        mAnimation.enabled = true;

        // Every branch cross-fades over 0.2 seconds. For example, a moving character holding the
        // ball goes to f_move2 and one without it goes to f_move. Any state or skill type not
        // matched falls back to f_stand.
        if (mChar.mCurState == Cmd.CHARACTER_STATE.STATE_STAND) {
            mAnimation.CrossFade("f_stand", 0.2f);
        } else if (mChar.mCurState == Cmd.CHARACTER_STATE.STATE_MOVE) {
            if (mChar.hasBall == true) {
                mAnimation.CrossFade("f_move2", 0.2f);
            } else {
                mAnimation.CrossFade("f_move", 0.2f);
            }
        } else if(mChar.mCurState == Cmd.CHARACTER_STATE.STATE_DUNK) {
            mAnimation.CrossFade("f_shoot_dunk_normal", 0.2f);
        } else if (mChar.mCurState == Cmd.CHARACTER_STATE.STATE_SHOOT) {
            if (mChar.mCurStateType == Cmd.CharSkillTypeEnum.ShootNearFake) {
                mAnimation.CrossFade("f_shoot_near_fake", 0.2f);
            } else if (mChar.mCurStateType == Cmd.CharSkillTypeEnum.ShootNear) {
                mAnimation.CrossFade("f_shoot_near", 0.2f);
            } else if (mChar.mCurStateType == Cmd.CharSkillTypeEnum.ShootNormalFake || mChar.mCurStateType == Cmd.CharSkillTypeEnum.ShootNormal3PointFake) {
                mAnimation.CrossFade("f_shoot_normal_fake", 0.2f);
            } else if (mChar.mCurStateType == Cmd.CharSkillTypeEnum.ShootNormal || mChar.mCurStateType == Cmd.CharSkillTypeEnum.ShootNormal3Point) {
                mAnimation.CrossFade("f_shoot_normal", 0.2f);
            } else if (mChar.mCurStateType == Cmd.CharSkillTypeEnum.ShootCloseUp) {
                mAnimation.CrossFade("f_shoot_closeup", 0.2f);
            }else {
                mAnimation.CrossFade("f_stand", 0.2f);
            }
        }
        else if (mChar.mCurState == Cmd.CHARACTER_STATE.STATE_LAYUP)
        {
            if (mChar.mCurStateType == Cmd.CharSkillTypeEnum.LayUpNormal)
            {
                mAnimation.CrossFade("f_shoot_layup_normal", 0.2f);
            }
			else if (mChar.mCurStateType == Cmd.CharSkillTypeEnum.LayUpNormalMiddleG ||
			         mChar.mCurStateType == Cmd.CharSkillTypeEnum.LayUpNormalMiddleCF || 
			         mChar.mCurStateType == Cmd.CharSkillTypeEnum.LayUpFreeSFMiddle ||
			         mChar.mCurStateType == Cmd.CharSkillTypeEnum.LayUpAfterDirveIn)
            {
                mAnimation.CrossFade("f_shoot_layup_far", 0.2f);
            }
            else
            {
                mAnimation.CrossFade("f_stand", 0.2f);
            }
        }
        else if (mChar.mCurState == Cmd.CHARACTER_STATE.STATE_BACKDOWN)
        {
            // Backdown has its own stand and move clips; any other backdown skill type falls back
            // to f_stand.
            if (mChar.mCurStateType == Cmd.CharSkillTypeEnum.BackDownStand)
            {
                mAnimation.CrossFade("f_backdown_stand", 0.2f);
            }
            else if (mChar.mCurStateType == Cmd.CharSkillTypeEnum.BackDownMove)
            {
                mAnimation.CrossFade("f_backdown_move", 0.2f);
            }else {
                mAnimation.CrossFade("f_stand", 0.2f);
            }
        }
        else
        {
            mAnimation.CrossFade("f_stand", 0.2f);
        }
        ProfilerSample.EndSample();
    }
}
