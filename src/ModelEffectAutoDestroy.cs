/*
 * Drives a spawned model effect's lifetime: each frame Update advances a timer, fades the tint
 * alpha of one child mesh's materials in and out, and asks EffectSys to destroy the effect once
 * the timer passes the duration. Duration and both fade times start at zero, so an effect whose
 * duration is never set is destroyed on the first frame that time advances, while a negative
 * duration keeps it alive with no fade-out.
 */
using UnityEngine;

public class ModelEffectAutoDestroy : MonoBehaviour {

    float curTime;      //当前播放时间
    float duration;     //特效持续时间
    float fadeInTime;
    float fadeOutTime;
    MeshRenderer meshRender;
    float initAlpha;
    float factor;
    float curAlpha;

	// Use this for initialization
	void Start () {
        // Only the first MeshRenderer found on this object or its children is faded.
        meshRender = gameObject.GetComponentInChildren<MeshRenderer>();
        initAlpha = 1.0f;
        factor = 0;
        curAlpha = 0.0f;
	}
	
	// Update is called once per frame
	void Update () {
        curTime += Time.deltaTime;

        if (!IsPlaying())
        {
            Destroy();
        }
        else
        {
            if (curTime <= fadeInTime)
            {
                factor = Mathf.Clamp01(curTime / fadeInTime);
                curAlpha = Mathf.Lerp(0.0f, initAlpha, factor);
            }
            else if (duration < 0 || curTime <= duration - fadeOutTime)
            {
                curAlpha = initAlpha;
            }
            else if (fadeOutTime>0)
            {
                // The fade-out factor counts from the fade start: with duration 3, fadeOutTime 1
                // and curTime 2.5 it is (2.5 + 1 - 3) / 1 = 0.5, so alpha is 0.5.
                factor = (curTime + fadeOutTime - duration) / fadeOutTime;
                curAlpha = Mathf.Lerp(initAlpha, 0.0f, factor);
            }
            // Alpha is written only when a fade is configured, so effects without fades keep their
            // material colour.
            if (fadeInTime>0||fadeOutTime>0)
            {
                SetAlpha(curAlpha);
            }
            
        }
	}

    public bool IsPlaying()
    {
        return duration < 0 || curTime <= duration;
    }

    public void SetDuration( float fDuration)
    {
        duration = fDuration;
    }

    public void SetFadeInTime( float fValue)
    {
        fadeInTime = fValue;
    }

    public void SetFadeOutTime( float fValue)
    {
        fadeOutTime = fValue;
    }

    public void Destroy()
    {
        EffectSys effectSys = CGameRoot.GetGameSystem<EffectSys>();
        effectSys.DestroyEffect(gameObject, false);
    }

    void SetAlpha( float fAlpha)
    {
        if(meshRender != null)
        {
            foreach (var item in meshRender.materials)
            {
                Color color = item.GetColor("_TintColor");
                item.SetColor("_TintColor", new Color(color.r, color.g, color.b, fAlpha));
            }
        }
    }
}
