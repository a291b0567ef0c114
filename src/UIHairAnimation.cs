/*
 * Animates hair in the UI. Awake attaches the female hair UI clip list to the f_qingyue_hair_5001
 * node's Animation. Update plays f_show_noball_04 on the hair only while the avatar's current
 * magic name is exactly that string, and stops it otherwise.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Ghost.Extensions;

public class UIHairAnimation : MonoBehaviour {
    public CAvatar avatar;
    private Animation mAnimation;
    private Transform hairNode;
    /// <summary>
    /// Only one node name is searched, so a model without this node never gets clips and Update
    /// stays idle.
    /// </summary>
    private string[] hairAnimNames = new string[1] { "f_qingyue_hair_5001" };
    private List<string> strFemaleHairAnimList;
    private bool bCanPlay = false;

    void Awake() {
        for (int i = 0; i < hairAnimNames.Length; i++) {
            hairNode = gameObject.FindNode(hairAnimNames[i]);
            if (hairNode != null) {
                mAnimation = hairNode.gameObject.GetComponent<Animation>();
                if (mAnimation == null) {
                    mAnimation = hairNode.gameObject.AddComponent<Animation>();
                }
                if (mAnimation != null) {
                    strFemaleHairAnimList = SingletonO<ResChangeManager>.Instance.getFemaleHairUIAnimList();
                    for (int j = 0; j < strFemaleHairAnimList.Count; j++) {
                        AnimationClip clip = ResourceManager.Instance.GetAnimationClip(strFemaleHairAnimList[j], string.Empty);
                        if (clip != null) {
                            mAnimation.AddClip(clip, clip.name);
                        }
                    }
                    mAnimation.cullingType = AnimationCullingType.AlwaysAnimate;
                    mAnimation.playAutomatically = true;
                    mAnimation.Stop();
                    bCanPlay = true;
                    break;
                }
            }
        }
    }

    void OnDestroy() {
        if (strFemaleHairAnimList == null) {
            return;
        }
        // Each listed clip name is unloaded, but the list reference and other fields are kept.
        for (int i = 0; i < strFemaleHairAnimList.Count; i++) {
            ResourceManager.Instance.UnLoad(strFemaleHairAnimList[i], false);
        }
    }


    void Update() {
        if (avatar == null || mAnimation == null || !bCanPlay) {
            return;
        }

        mAnimation.enabled = true;

        // Equals is an exact, case-sensitive match. While it holds, the cross-fade is issued again
        // every frame; any other name stops all hair clips.
        if (avatar.GetMagicCurName().Equals("f_show_noball_04")) {
            mAnimation.CrossFade("f_show_noball_04", 0.2f);
        } else {
            mAnimation.Stop();
        }
    }
}
