/*
 * Spawns, places and removes pooled particle effects in answer to match and menu game events.
 * GetEventMap routes each event id to a handler, and the handlers cast the event's two params to
 * the types they expect. One-shot effects go through PlayEffect, which attaches EffectAutoDestroy.
 * Looping effects go through PlayEffectLoop and are held in fields until a later event or a
 * DelayDestoryEff timer passes them to DestroyEffect, which hands them back to PoolManager. Update
 * moves the rebound ring after the ball and fires the ball spark animation once its interval has
 * elapsed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class EffectSys : CGameSystem
{
    /// <summary>
    /// Resource paths handed to PoolManager.Spawn; DelayDestoryEff switches on several of them, so
    /// those must stay const and distinct from each other.
    /// </summary>
    private const string ballShadowEffectName = "Effect/MatchEffect/BallState_Flash";
    private const string hasBallTagEffectName = "Effect/MatchEffect/Remind_HasBall";
    private const string selfTeamHasBallTag = "Effect/MatchEffect/Remind_HasBall_blue";
    private const string gameEndVictoryName = "Effect/MatchPVP/Match_Victory";
    private const string gameEndFailName = "Effect/MatchPVP/Match_Fail";
    private const string dunkEffectName = "Effect/MatchEffect/Dunk_Success";
    private const string fallEffectName = "Effect/MatchEffect/Fall_smoke";
    private const string throwballEffectName = "Effect/MatchEffect/Throwtheball_sigh";
    private const string buttonPressEffectName = "Effect/MatchEffect/Buttonfeedback";
    private const string buttonPressMediumName = "Effect/MatchEffect/Buttonfeedback_Medium";
    private const string buttonPressSmallName = "Effect/MatchEffect/Buttonfeedback_Small";
    private const string hallpanelBtnEffectName = "Effect/OtherEffect/PanelGlow";

    /// <summary>
    /// Trail prefabs picked by index 1 to 5 in evtPlayBallTrailEffect.
    /// </summary>
    private const string ballEffectType1 = "Effect/MatchEffect/Balltail_1";
    private const string ballEffectType2 = "Effect/MatchEffect/Balltail_2";
    private const string ballEffectType3 = "Effect/MatchEffect/Balltail_3";
    private const string ballEffectType4 = "Effect/MatchEffect/Balltail_4";
    private const string ballEffectType5 = "Effect/MatchEffect/Balltail_5";

    private const string reboundEffectName = "Effect/MatchEffect/ReboundArea";

    private const string cBallSparkName = "Effect/MatchEffect/BallState_Spark";

    private const string cToGroundName = "Effect/MatchEffect/Toground_smoke";

    private const string cCatchballName = "Effect/MatchEffect/Catchball";

    private const string cTohitName = "Effect/MatchEffect/Tohit";

    private const string cLayupName = "Effect/MatchEffect/Layup";

    private const string cDunk_Success_1Name = "Effect/MatchEffect/Dunk_Success_1";

    private const string cReboundSuccess_C = "Effect/MatchEffect/CenterRebounds";

    private static EffectSys _Instance;

    /// <summary>
    /// The result banners currently on screen; DelayDestoryEff returns them to the pool and nulls
    /// these after their wait.
    /// </summary>
    public GameObject gameEndVictory;
    public GameObject gameEndFail;

    private string blockSucEffectName = "Effect/MatchEffect/Block_a_Shot";
    private string skillFinishEffectName = "Effect/EffectBase/SkillMastery";

    private static int cEffectRenderQueueValue = 3100;

    /// <summary>
    /// Lazily fetches the registered EffectSys from CGameRoot on first access and caches it for
    /// later calls.
    /// </summary>
    public static EffectSys Instance
    {
        get
        {
            if (_Instance == null)
                _Instance = CGameRoot.GetGameSystem<EffectSys>();
            return _Instance;
        }
    }

    /// <summary>
    /// Builds the event table that binds each EGameEvent id to its handler; an event not listed
    /// here never reaches this class.
    /// </summary>
    public override SEventData[] GetEventMap()
    {
        return new SEventData[] 
        {
            new SEventData((int)EGameEvent.EAPPLY_BASKETBALL_SHADOW, evtBasketBallShadow),
            new SEventData((int)EGameEvent.EAPPLY_BLOCK_SUCCESS,evtBlockSucc),
            new SEventData((int)EGameEvent.EVT_GAME_END_VICTORY,evtGameEndVictory),
            new SEventData((int)EGameEvent.EVT_GAME_END_FAIL,evtGameEndFail),
            new SEventData((int)EGameEvent.EVT_HIT_RIM,EvtHitRim),
            new SEventData((int)EGameEvent.EVT_PLAY_PARTICAL,evtPlayPartical),
            new SEventData((int)EGameEvent.EVT_PLAY_PARTICAL_LOOP,evtPlayParticalLoop),
            new SEventData((int)EGameEvent.EVT_PLAY_THROWBALL_EFFECT,evtPlayThrowBallEffect),


            new SEventData((int)EGameEvent.EVT_PLAY_BUTTON_PRESS,evtPlayButtonPressEffect),
            new SEventData((int)EGameEvent.EVT_PLAY_BUTTON_MEDIUM,evtPlayButtonMediumEffect),
            new SEventData((int)EGameEvent.EVT_PLAY_BUTTON_SMALL,evtPlayButtonSmallEffect),            
            new SEventData((int)EGameEvent.EVT_PLAY_HALLPANEL_BUTTON_EFFECT,evtPlayHallPanelBtnEffect),

            new SEventData((int)EGameEvent.EVT_PLAY_BALLTRAIL_EFFECT,evtPlayBallTrailEffect),

            new SEventData((int)EGameEvent.EVT_PLAY_REBOUND_RANGE,evtPlayReboundEffectEffect),
            new SEventData((int)EGameEvent.EVT_PLAY_BALL_SPARK,evtPlayBallSparkEffect),
            new SEventData((int)EGameEvent.EVT_PLAY_DISCONNECT_EFFECT,evtPlayDisconnectEffect),

            new SEventData((int)EGameEvent.EVT_TOGROUND_EFFECT,evtToGroundEffect),
            new SEventData((int)EGameEvent.EVT_CATCHBALL_EFFECT,evtCatchballEffect),
            new SEventData((int)EGameEvent.EVT_TOHIT_EFFECT,evtTohitEffect),
            new SEventData((int)EGameEvent.EVT_LAYUP_EFFECT,evtLayupEffect),
            new SEventData((int)EGameEvent.EVT_DUNK_SUCCESS_1_EFFECT,evtDunk_Success_1Effect),
            new SEventData((int)EGameEvent.EVT_REBOUND_SUCCESS_C_EFFECT,evtReboundSuccessCEffect),

        };
    }
    public override bool SysEnter()
    {
        return base.SysEnter();
    }

    public override void SysLeave()
    {
        base.SysLeave();
    }

    public override void SysUpdate()
    {     
        base.SysUpdate();
    }

    public override void SysFinalize()
    {
        base.SysFinalize();
    }

    /// <summary>
    /// Null input is ignored. Otherwise EffectAutoDestroy, when present, is told to stop first, and
    /// then the object goes back to the effect pool; bImediate is passed through unchanged to
    /// PoolManager.DeSpawn.
    /// </summary>
    public void DestroyEffect(GameObject effect, bool bImediate = false)
    {
        if (effect != null)
        {
            EffectAutoDestroy effectauto = effect.GetComponent<EffectAutoDestroy>();
            if (effectauto != null) effectauto.SetDestroy();

            PoolManager.Instance.DeSpawn(ELoadType.Effect, effect, bImediate);
        }
    }

    /// <summary>
    /// Returns null for a null or empty name, or when the pool yields nothing. With a parent,
    /// position and rotation are applied as local values; without one, as world values. A null
    /// rotation means identity and a null scale means one.
    /// </summary>
    public GameObject PlayEffect(string fileName, Transform parent = null, Vector3 position = default(Vector3), Quaternion? rotation = null, Vector3? scale = null)
    {
        if (!string.IsNullOrEmpty(fileName))
        {
            GameObject goParticle = PoolManager.Instance.Spawn(fileName, ELoadType.Effect, true, parent, 6);
            if (null != goParticle)
            {
                // The object is switched off while it is being placed, so components that start
                // when it is activated see the final position and rotation rather than its old
                // pool location.
                goParticle.SetActive(false);
                if (parent != null)
                {
                    goParticle.transform.localPosition = position;
                    goParticle.transform.localRotation = rotation ?? Quaternion.identity;
                }
                else
                {
                    goParticle.transform.position = position;
                    goParticle.transform.rotation = rotation ?? Quaternion.identity;
                }
                goParticle.SetActive(true);
                // Scale is set after reactivation and always as localScale, even when there is no
                // parent.
                goParticle.transform.localScale = scale ?? Vector3.one;

                // A pooled object that already has EffectAutoDestroy is re-armed with SetActive
                // instead of getting a second component.
                EffectAutoDestroy effectauto = goParticle.GetComponent<EffectAutoDestroy>();
                if (effectauto == null)
                    effectauto = goParticle.AddComponent<EffectAutoDestroy>();
                else
                    effectauto.SetActive();
                return goParticle;
            }
        }
        return null;
    }
    /// <summary>
    /// Every Renderer under trans gets the given queue. Reading .material gives each renderer its
    /// own material instance, so shared material assets keep their value. A null trans does
    /// nothing.
    /// </summary>
    private void SetEffectRenderQueue(Transform trans,int nvalue)
    {
        if (trans == null)
            return;
        Renderer[] aRenderers = trans.GetComponentsInChildren<Renderer>();
        if (aRenderers != null)
        {
            for (int i = 0; i < aRenderers.Length; ++i)
            {
                aRenderers[i].material.renderQueue = nvalue;
            }
        }
    }
    /// <summary>
    /// Placement is the same as in PlayEffect, but the effect runs through
    /// ParticleAndAnimation.PlayLoop and gets no auto-destroy component. The caller therefore owns
    /// the returned object and must pass it to DestroyEffect.
    /// </summary>
    public GameObject PlayEffectLoop(string fileName, Transform parent = null, Vector3 position = default(Vector3), Quaternion? rotation = null, Vector3? scale = null)
    {
        if (!string.IsNullOrEmpty(fileName))
        {
            GameObject goParticle = PoolManager.Instance.Spawn(fileName, ELoadType.Effect, true, parent, 6);
            if (null != goParticle)
            {
                goParticle.SetActive(false);
                if (parent != null)
                {
                    goParticle.transform.localPosition = position;
                    goParticle.transform.localRotation = rotation ?? Quaternion.identity;
                }
                else
                {
                    goParticle.transform.position = position;
                    goParticle.transform.rotation = rotation ?? Quaternion.identity;
                }
                goParticle.SetActive(true);
                goParticle.transform.localScale = scale ?? Vector3.one;

                ParticleAndAnimation aa = goParticle.GetComponent<ParticleAndAnimation>();
                if (aa == null)
                    aa = goParticle.AddComponent<ParticleAndAnimation>();

                aa.PlayLoop();
            }
            return goParticle;
        }
        return null;
    }

    /// <summary>
    /// Shows the victory banner at world origin at 0.65 scale and schedules its removal 2.5 seconds
    /// later through the gameEndVictory case of DelayDestoryEff.
    /// </summary>
    public bool evtGameEndVictory(IEvent evt)
    {     
        Vector3 scale = new Vector3(0.65f, 0.65f, 0.65f);
        gameEndVictory = PlayEffect(gameEndVictoryName, null, Vector3.zero, Quaternion.identity, scale);
        StartCoroutine(DelayDestoryEff(gameEndVictoryName, 2.5f));

        return false;
    }

    /// <summary>
    /// Same flow as the victory handler, but with the fail banner and the gameEndFail field.
    /// </summary>
    public bool evtGameEndFail(IEvent evt)
    {        
        Vector3 scale = new Vector3(0.65f, 0.65f, 0.65f);
        gameEndFail = PlayEffect(gameEndFailName, null, Vector3.zero, Quaternion.identity, scale);
        StartCoroutine(DelayDestoryEff(gameEndFailName, 2.5f));
        return false;
    }

    /// <summary>
    /// Param1 is the effect path and param2 the GameObject to attach it to. Param2 is dereferenced
    /// without a check, so it must be non-null. The looped object is not stored here.
    /// </summary>
    public bool evtPlayParticalLoop(IEvent evt)
    {
        string sEffectName = (string)evt.GetParam1();
        GameObject parent = (GameObject)evt.GetParam2();

        PlayEffectLoop(sEffectName, parent.transform, Vector3.zero, Quaternion.identity, Vector3.one);
        return false;
    }

    /// <summary>
    /// Param1 is the path and param2 the parent GameObject, which must be non-null. The effect sits
    /// at the parent's local origin.
    /// </summary>
    public bool evtPlayPartical(IEvent evt)
    {
        string sEffectName = (string)evt.GetParam1();
        GameObject parent = (GameObject)evt.GetParam2();

        PlayEffect(sEffectName, parent.transform, Vector3.zero, Quaternion.identity, Vector3.one);
        return false;
    }

    /// <summary>
    /// Param1 must be the throwing character's GameObject. The effect is placed in world space.
    /// </summary>
    public bool evtPlayThrowBallEffect(IEvent evt)
    {
       
        GameObject character = (GameObject)evt.GetParam1();    
        Vector3 vPos = character.transform.position;
        // Raises the spawn point 2 units above the character's origin; for a character at (3, 0,
        // 5) the effect appears at (3, 2, 5).
        vPos = vPos + new Vector3(0.0f,2.0f,0.0f);
        PlayEffect(throwballEffectName, null, vPos, Quaternion.identity, Vector3.one);
        return true;
    }

    /// <summary>
    /// Plays the block effect in world space just above the ball's current position, 0.1 units
    /// higher on y.
    /// </summary>
    public bool evtBlockSucc(IEvent evt)
    {
       
        Vector3 vPos  = SingletonO<BasketBall>.Instance.GetPos();
        vPos = vPos + new Vector3(0.0f, 0.1f, 0.0f);
        PlayEffect(blockSucEffectName, null, vPos, Quaternion.identity, Vector3.one);
        return true;
    }

    /// <summary>
    /// Unlike PlayEffect, this does not toggle activation, and it takes rotation and scale as plain
    /// values. Returns the spawned object, or null when the name is empty or the pool yields
    /// nothing.
    /// </summary>
    public GameObject PlayModelEffect(string fileName, Transform parent, Vector3 position, Quaternion rotation, Vector3 scale, float fDuration = 0.5f, float fadeInTime = 0.0f, float fadeOutTime = 0.0f)
    {
        if (!string.IsNullOrEmpty(fileName))
        {
            GameObject goParticle = PoolManager.Instance.Spawn(fileName, ELoadType.Effect, true, parent, 6);
            if (null != goParticle)
            {
                if (parent != null)
                {
                    goParticle.transform.localPosition = position;
                    goParticle.transform.localRotation = rotation;
                }
                else
                {
                    goParticle.transform.position = position;
                    goParticle.transform.rotation = rotation;
                }

                goParticle.transform.localScale = scale;

                // Duration and fade times are set only when the component is first added. A pooled
                // object that already carries ModelEffectAutoDestroy keeps the values it got back
                // then, and the arguments of this call are not applied.
                ModelEffectAutoDestroy modelauto = goParticle.GetComponent<ModelEffectAutoDestroy>();
                if (modelauto == null)
                {
                    modelauto = goParticle.AddComponent<ModelEffectAutoDestroy>();
                    modelauto.SetDuration(fDuration);
                    modelauto.SetFadeInTime(fadeInTime);
                    modelauto.SetFadeOutTime(fadeOutTime);
                }
            }

            return goParticle;
        }
        return null;
    }

    /// <summary>
    /// Shows the landing marker under the ball. Param1 is a boxed Vector3 world position and param2
    /// a boxed float lifetime in seconds. Nothing happens when the match UI is hidden or either
    /// param is null.
    /// </summary>
    public bool evtBasketBallShadow(IEvent evt)
    {
        if (!GameSysManager.isShowMatchUI)
            return false;
        if (evt.GetParam1() == null || evt.GetParam2() == null) return false;
        float time = (float)evt.GetParam2();

        if (time > 0.0f)
        {
            Vector3 pos = (Vector3)evt.GetParam1();
            // During the guide, the raw landing point is also stored in ApplicationHelper before y
            // is flattened.
            if (ApplicationHelper.GuideState)
            {
                ApplicationHelper.ReboundBallPos = pos;
            }

            // Pins the marker just above the floor; a landing point of (1, 3.2, 4) becomes (1,
            // 0.005, 4).
            pos.y = 0.005f;

			// A new marker replaces the old one, and the old timer is stopped so that it cannot
			// later destroy the new marker.
			if (ballShadowEffect != null)
            {
                DestroyEffect(ballShadowEffect, false);
                ballShadowEffect = null;
            }
            if (ballDelayDestoryCo != null)
                StopCoroutine(ballDelayDestoryCo);
            // No new marker is spawned while a movie is playing, although the old one has already
            // been removed at this point.
            if (MatchSys.CurMovieType == Cmd.MovieType.MOVIE_TYPE_NONE)
            {
                ballShadowEffect = PlayEffectLoop(ballShadowEffectName, null, pos, Quaternion.identity, Vector3.one);
                ballDelayDestoryCo = (Coroutine)StartCoroutine(DelayDestoryEff(ballShadowEffectName, time));
            }
        }
        else
        {
            // A lifetime of zero or less only removes the current marker.
            if (ballShadowEffect != null)
            {
                DestroyEffect(ballShadowEffect, false);
                ballShadowEffect = null;
            }
        }

        return false;
    }

    /// <summary>
    /// Timer for the landing marker and the marker itself; mReboundPos is reused as scratch space
    /// for the rebound ring's local position.
    /// </summary>
    Coroutine ballDelayDestoryCo;
    GameObject ballShadowEffect;
    Vector3 mReboundPos = Vector3.zero;

    /// <summary>
    /// Waits delay seconds, then returns the effect that matches EffectName to the pool and nulls
    /// its field, together with its timer field where one exists. If the field is already null,
    /// nothing is done.
    /// </summary>
    IEnumerator DelayDestoryEff(string EffectName, float delay)
    {
        yield return new WaitForSeconds(delay);
        // Matching is by the path constant, so the name passed in when the timer starts must be
        // the same constant that appears in a case here.
        switch (EffectName)
        {
            case ballShadowEffectName:
                {
                    if (ballShadowEffect != null)
                    {
                        DestroyEffect(ballShadowEffect,true);
                        ballShadowEffect = null;
                        ballDelayDestoryCo = null;
                    }
                }
                break;
            case buttonPressEffectName:
                {
                    if (buttonEffect != null)
                    {
                        DestroyEffect(buttonEffect, true);
                        buttonEffect = null;
                        buttonEffectDestory = null;
                    }
                }
                break;
            case buttonPressMediumName:
                {
                    if (buttonMediumEffect != null)
                    {
                        DestroyEffect(buttonMediumEffect, true);
                        buttonMediumEffect = null;
                        buttonMediumEffectDestory = null;
                    }
                }
                break;
            case buttonPressSmallName:
                {
                    if (buttonSmallEffect != null)
                    {
                        DestroyEffect(buttonSmallEffect, true);
                        buttonSmallEffect = null;
                        buttonSmallEffectDestory = null;
                    }
                }
                break;
            case gameEndVictoryName:
                {
                    if (gameEndVictory != null)
                    {
                        DestroyEffect(gameEndVictory,true);
                        gameEndVictory = null;
                    }
                }
                break;
            case gameEndFailName:
                {
                    if (gameEndFail != null)
                    {
                        DestroyEffect(gameEndFail, true);
                        gameEndFail = null;
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Pending backboard animation; each rim event cancels the previous one before starting its
    /// own.
    /// </summary>
    Coroutine hitHimCo;

    /// <summary>
    /// Param1 is the PathShootParam of the shot and param2 a boxed int that is cast to HitHimType.
    /// </summary>
    bool EvtHitRim(IEvent evt)
    {
        PathShootParam shootParam = (PathShootParam)evt.GetParam1();
        // The int maps by enum order: 0 is None, 1 is HitOut and 2 is HitIn.
        HitHimType himType = (HitHimType)(int)evt.GetParam2();
        // A dunk that goes in also gets the two dunk bursts at the basket.
        if (shootParam.mShootType == ShootTypeMode.Dunk && himType == HitHimType.HitIn)
        {
            EvtDunkSucc();
        }

        if (hitHimCo != null)
            StopCoroutine(hitHimCo);

        // Only HitIn selects BasketryAct_02; both HitOut and None fall to BasketryAct_01.
        if (himType == HitHimType.HitIn)
        {
            hitHimCo = StartCoroutine(DelayPlayBasketEffect("BasketryAct_02", 0.0f));
        }
        else
        {
            hitHimCo = StartCoroutine(DelayPlayBasketEffect("BasketryAct_01", 0.0f));
        }
        return true;
    }

    /// <summary>
    /// Plays the named frame animation on the basket after the delay and then clears the handle, so
    /// a later rim event will not stop a coroutine that has already finished.
    /// </summary>
    IEnumerator DelayPlayBasketEffect(string effectName, float delay)
    {
        yield return new WaitForSeconds(delay);
        SingletonO<Basketery>.Instance.PlayFrameAnimation(effectName);
        hitHimCo = null;
    }


    public enum HitHimType
    {
        None,
        HitOut,
        HitIn
    }
    
    /// <summary>
    /// Both dunk bursts are placed in world space at the basket's position with no parent.
    /// </summary>
    bool EvtDunkSucc()
    {
        Vector3 pose = SingletonO<Basketery>.Instance.GetPosition();
        PlayEffect(dunkEffectName, null, pose, Quaternion.identity, Vector3.one);
        PlayEffect(cDunk_Success_1Name, null, pose, Quaternion.identity, Vector3.one);

        return true;
    }

    /// <summary>
    /// One looped effect and one removal timer per button size. The handlers and DelayDestoryEff
    /// keep each pair in step.
    /// </summary>
    Coroutine buttonEffectDestory;
    public GameObject buttonEffect;

    Coroutine buttonMediumEffectDestory;
    public GameObject buttonMediumEffect;

    Coroutine buttonSmallEffectDestory;
    public GameObject buttonSmallEffect;

    /// <summary>
    /// Param1 is the button GameObject and param2 a boxed float lifetime. A positive lifetime
    /// replaces any current glow and restarts its timer. Zero or less only removes the glow.
    /// </summary>
    public bool evtPlayButtonPressEffect(IEvent evt)
    {
        GameObject parent = (GameObject)evt.GetParam1();
        // Casting a null param to GameObject is legal, so the null check can follow the cast; an
        // empty param still returns false before the parent is used.
        if (evt.GetParam1() == null || evt.GetParam2() == null) return false;
        float time = (float)evt.GetParam2();

        if (time > 0.0f)
        {
            if (buttonEffect != null)
            {
                DestroyEffect(buttonEffect,true);
                buttonEffect = null;
            }
            // Stopping the old timer first keeps it from removing the freshly spawned glow when
            // its wait runs out.
            if (buttonEffectDestory != null)
                StopCoroutine(buttonEffectDestory);
            buttonEffect = PlayEffectLoop(buttonPressEffectName, parent.transform , Vector3.zero, Quaternion.identity, Vector3.one);
            buttonEffectDestory = (Coroutine)StartCoroutine(DelayDestoryEff(buttonPressEffectName, time));
        }
        else
        {
            if (buttonEffect != null)
            {
                DestroyEffect(buttonEffect, true);
                buttonEffect = null;
            }
        }
        
        return false;
    }

    /// <summary>
    /// Same flow as evtPlayButtonPressEffect, using the medium prefab and its own field and timer
    /// pair.
    /// </summary>
    public bool evtPlayButtonMediumEffect(IEvent evt)
    {
        GameObject parent = (GameObject)evt.GetParam1();
        if (evt.GetParam1() == null || evt.GetParam2() == null) return false;
        float time = (float)evt.GetParam2();

        if (time > 0.0f)
        {
            if (buttonMediumEffect != null)
            {
                DestroyEffect(buttonMediumEffect, true);
                buttonMediumEffect = null;
            }
            if (buttonMediumEffectDestory != null)
                StopCoroutine(buttonMediumEffectDestory);
            buttonMediumEffect = PlayEffectLoop(buttonPressMediumName, parent.transform, Vector3.zero, Quaternion.identity, Vector3.one);
            buttonMediumEffectDestory = (Coroutine)StartCoroutine(DelayDestoryEff(buttonPressMediumName, time));
        }
        else
        {
            if (buttonMediumEffect != null)
            {
                DestroyEffect(buttonMediumEffect, true);
                buttonMediumEffect = null;
            }
        }

        return false;
    }

    /// <summary>
    /// Same flow as evtPlayButtonPressEffect, using the small prefab and its own field and timer
    /// pair.
    /// </summary>
    public bool evtPlayButtonSmallEffect(IEvent evt)
    {
        GameObject parent = (GameObject)evt.GetParam1();
        if (evt.GetParam1() == null || evt.GetParam2() == null) return false;
        float time = (float)evt.GetParam2();

        if (time > 0.0f)
        {
            if (buttonSmallEffect != null)
            {
                DestroyEffect(buttonSmallEffect, true);
                buttonSmallEffect = null;
            }
            if (buttonSmallEffectDestory != null)
                StopCoroutine(buttonSmallEffectDestory);
            buttonSmallEffect = PlayEffectLoop(buttonPressSmallName, parent.transform, Vector3.zero, Quaternion.identity, Vector3.one);
            buttonSmallEffectDestory = (Coroutine)StartCoroutine(DelayDestoryEff(buttonPressSmallName, time));
        }
        else
        {
            if (buttonSmallEffect != null)
            {
                DestroyEffect(buttonSmallEffect, true);
                buttonSmallEffect = null;
            }
        }

        return false;
    }


    /// <summary>
    /// Handles to effects started by the ground, catch and rebound handlers, kept so a later event
    /// can remove them.
    /// </summary>
    GameObject mToGroundEffect;

    GameObject mCatchballEffect;

    GameObject mLayupEffect;

    GameObject mDunk_Success_1Effect;

    GameObject mReboundSuccess_C;

    /// <summary>
    /// Param1 is a boxed int state and param2 the parent GameObject. Any current smoke is always
    /// removed first. State 0 stops there, and any other value starts a looping smoke that stays
    /// until the next call.
    /// </summary>
    public bool evtToGroundEffect(IEvent evt)
    {
        int nState = (int)evt.GetParam1();
        GameObject parent = (GameObject)evt.GetParam2();

        if (mToGroundEffect != null)
        {
            DestroyEffect(mToGroundEffect, true);
            mToGroundEffect = null;
        }
        if (nState == 0)
        {

        }
        else
        {
            mToGroundEffect = PlayEffectLoop(cToGroundName, parent.transform, Vector3.zero, Quaternion.identity, Vector3.one);
        }
        return true;
    }


    /// <summary>
    /// Param1 is a Transform. The ball's world position is passed as the position, and PlayEffect
    /// applies it as a local offset whenever that parent is non-null.
    /// </summary>
    public bool evtCatchballEffect(IEvent evt)
    {
        Transform parent = (Transform)evt.GetParam1();
        Vector3 ballPos = SingletonO<BasketBall>.Instance.GetPos();
        PlayEffect(cCatchballName, parent, ballPos, Quaternion.identity, Vector3.one);
        return true;
    }

    /// <summary>
    /// Attaches the hit effect at the ball's own origin, so it follows the ball.
    /// </summary>
    public bool evtTohitEffect(IEvent evt)
    {
        Transform parent = SingletonO<BasketBall>.Instance.BasketBallTransform;
        PlayEffect(cTohitName, parent, Vector3.zero, Quaternion.identity, Vector3.one);
        return true;
    }

    /// <summary>
    /// Takes the event and returns true without spawning anything.
    /// </summary>
    public bool evtLayupEffect(IEvent evt)
    {
        
        return true;
    }
    public bool evtDunk_Success_1Effect(IEvent evt)
    {          
        return true;
    }

    /// <summary>
    /// Skipped when the match UI is hidden. Param1 is a boxed int: 0 removes the current effect,
    /// and any other value plays it on the ball and schedules its removal half a second later.
    /// </summary>
    public bool evtReboundSuccessCEffect(IEvent evt)
    {
        if (!GameSysManager.isShowMatchUI)
            return false;
        int state = (int)evt.GetParam1();
        if (state == 0)
        {
            if (mReboundSuccess_C != null)
            {
                DestroyEffect(mReboundSuccess_C, true);
                mReboundSuccess_C = null;
            }
        }
        else
        {
            mReboundSuccess_C = PlayEffect(cReboundSuccess_C, SingletonO<BasketBall>.Instance.BasketBallTransform, Vector3.zero, Quaternion.identity, Vector3.one);
            // Starts the parameterless DestroyEffect overload, which is a coroutine and not the
            // two-argument method.
            StartCoroutine(DestroyEffect());
        }
        return true;
    }

    /// <summary>
    /// After 0.5 seconds, removes whatever mReboundSuccess_C holds at that moment. A null there is
    /// ignored by DestroyEffect.
    /// </summary>
    IEnumerator DestroyEffect()
    {
        yield return new WaitForSeconds(0.5f);
        DestroyEffect(mReboundSuccess_C, true);
        mReboundSuccess_C = null;
    }


    Coroutine HallPanelBtnEffectDestory;
    GameObject HallPanelBtn;

    /// <summary>
    /// Param1 is a boxed int state and param2 the panel GameObject. State 0 removes the glow, state
    /// 1 replaces it and starts a 3-second timer, and any other state changes nothing.
    /// </summary>
    public bool evtPlayHallPanelBtnEffect(IEvent evt)
    {
        int nState = (int)evt.GetParam1();
        GameObject parent = (GameObject)evt.GetParam2();

        if (nState == 0)
        {
            if (HallPanelBtn != null)
            {
                DestroyEffect(HallPanelBtn, true);
                HallPanelBtn = null;
            }
        }
        else if (nState == 1)
        {
            if (HallPanelBtn != null)
            {
                DestroyEffect(HallPanelBtn, true);
                HallPanelBtn = null;
            }
            if (HallPanelBtnEffectDestory != null)
                StopCoroutine(HallPanelBtnEffectDestory);
            // The glow sits at a fixed local offset of (8, 234, 0) from the parent's origin.
            HallPanelBtn = PlayEffectLoop(hallpanelBtnEffectName, parent.transform, new Vector3(8f, 234f, 0f), Quaternion.identity, Vector3.one);
            HallPanelBtnEffectDestory = (Coroutine)StartCoroutine(DelayDestoryEff(hallpanelBtnEffectName, 3.0f));
        }
        
        return true;
    }


    /// <summary>
    /// The trail currently attached to the ball; ClearBallEffect and evtPlayBallTrailEffect remove
    /// it.
    /// </summary>
    GameObject mBallEffectObj;
    /// <summary>
    /// Param1 is a boxed int index. Any existing trail is removed first, even when the ball object
    /// is missing.
    /// </summary>
    public bool evtPlayBallTrailEffect(IEvent evt)
    {
        int nIndex = (int)evt.GetParam1();

        if (mBallEffectObj != null)
        {
            DestroyEffect(mBallEffectObj, true);
            mBallEffectObj = null;
        }

        GameObject parent = SingletonO<BasketBall>.Instance.GetBallObj;
        if (parent == null)
            return false;

        // Index 0, or any value outside 1 to 5, leaves the ball without a trail; for example, 3
        // attaches Balltail_3.
        if (nIndex == 0)
        {

        }
        else if (nIndex == 1)
        {
            mBallEffectObj = PlayEffectLoop(ballEffectType1, parent.transform, Vector3.zero, Quaternion.identity, Vector3.one);
        }
        else if (nIndex == 2)
        {
            mBallEffectObj = PlayEffectLoop(ballEffectType2, parent.transform, Vector3.zero, Quaternion.identity, Vector3.one);
        }
        else if (nIndex == 3)
        {
            mBallEffectObj = PlayEffectLoop(ballEffectType3, parent.transform, Vector3.zero, Quaternion.identity, Vector3.one);
        }
        else if (nIndex == 4)
        {
            mBallEffectObj = PlayEffectLoop(ballEffectType4, parent.transform, Vector3.zero, Quaternion.identity, Vector3.one);
        }
        else if (nIndex == 5)
        {
            mBallEffectObj = PlayEffectLoop(ballEffectType5, parent.transform, Vector3.zero, Quaternion.identity, Vector3.one);
        }
        return true;
    }


    /// <summary>
    /// Spark timer state read by Update. mLastTime is only ever set to 0, so the elapsed time is
    /// simply mCurrentTime.
    /// </summary>
    bool mPlaySparkState = false;
    float mCurrentTime = 0.0f;
    float mLastTime = 0.0f;
    float mIntervalTime = 0.0f;

    /// <summary>
    /// Param1 is a boxed int state and param2 a boxed float interval. Both are unboxed even for
    /// state 0, so the sender must supply a float every time.
    /// </summary>
    public bool evtPlayBallSparkEffect(IEvent evt)
    {
        int nState = (int)evt.GetParam1();
        float nIntervalTime = (float)evt.GetParam2();
        if (nState == 0)
        {
            mPlaySparkState = false;
            SingletonO<BasketBall>.Instance.StopAnimation();
        }
        else
        {
            // Arming happens only when the ball object exists; otherwise the request is dropped.
            if (SingletonO<BasketBall>.Instance.GetBallObj != null)
            {
                mIntervalTime = nIntervalTime;
                mCurrentTime = 0.0f;
                mLastTime = 0.0f;
                mPlaySparkState = true;
            }
        }
        return true;
    }

    /// <summary>
    /// Disarms a pending spark and zeroes its timers. Unlike a state-0 event, it does not stop the
    /// ball's animation.
    /// </summary>
    public void ResetBallSpark()
    {
        if (mPlaySparkState)
        {
            mPlaySparkState =false;
            mCurrentTime = 0.0f;
            mLastTime = 0.0f;
        }
    }

    /// <summary>
    /// Param2 must be a non-null Character. State 0 hides its network-state indicator and any other
    /// state shows it; no effect is spawned.
    /// </summary>
    public bool evtPlayDisconnectEffect(IEvent evt)
    {
        int nState = (int)evt.GetParam1();
        Character parent = (Character)evt.GetParam2();
        if (nState == 0)
        {
            parent.mCharUI.ShowOrHideNetState(false);
        }
        else
        {
            parent.mCharUI.ShowOrHideNetState(true);
        }
        
        return true;
    }

    /// <summary>
    /// Removes the ball trail, if any, without playing a new one.
    /// </summary>
    public void ClearBallEffect()
    {
        if (mBallEffectObj != null)
        {
            DestroyEffect(mBallEffectObj, true);
            mBallEffectObj = null;
        }
    }

    /// <summary>
    /// The rebound ring and the flag that lets Update move it after the ball.
    /// </summary>
    GameObject mReboundEffectObj;
    bool OpenReboundArea = false;

    float ReboundRadio = 0;
    /// <summary>
    /// Skipped when the match UI is hidden. Param1 is a boxed int: 0 only removes the current ring,
    /// and any other value rebuilds it. The ring is built only while both the ball object and the
    /// landing marker exist.
    /// </summary>
    public bool evtPlayReboundEffectEffect(IEvent evt)
    {
        if (!GameSysManager.isShowMatchUI)
            return false;
        int nValue = (int)evt.GetParam1();

        if (mReboundEffectObj != null)
        {
            DestroyEffect(mReboundEffectObj, true);
            mReboundEffectObj = null;
        }

        if (nValue == 0)
        {
            return true;
        }

        Character c = SingletonO<CharManager>.Instance.GetMyCharacter();
        // The ring's radius comes from the local player's jump and rebound stats.
        float ReBoundrungRadius = c.LENGTH_MOVE_REBOUND(c.StatJump, c.StatRebound);
        ReboundRadio = ReBoundrungRadius;
        if (SingletonO<BasketBall>.Instance.GetBallObj != null && ballShadowEffect != null)
        {
            OpenReboundArea = true;
            // The ball's local x and z are used as a local position under the landing marker's
            // parent, with y held just above the floor.
            mReboundPos.x = SingletonO<BasketBall>.Instance.BasketBallTransform.localPosition.x;
            mReboundPos.y = 0.003f;
            mReboundPos.z = SingletonO<BasketBall>.Instance.BasketBallTransform.localPosition.z;

            // Scale shrinks the radius by 100 on x and z and flattens y; a radius of 150 gives
            // (1.5, 0.005, 1.5).
            mReboundEffectObj = PlayEffectLoop(reboundEffectName, ballShadowEffect.transform.parent, mReboundPos, Quaternion.identity, new Vector3(ReBoundrungRadius * 0.01f, 0.005f, ReBoundrungRadius * 0.01f));

            if (mReboundEffectObj != null)
            {
                // The ring's colour is driven through the UITexture on its child named 180Control.
                // Without that child, Update neither moves nor removes the ring.
                Transform t = mReboundEffectObj.transform.FindChild("180Control");
                if (t != null)
                {
                    text = t.GetComponent<UITexture>();
                }
            }
        }

        return true;
    }
    UITexture text;
    /// <summary>
    /// Keeps the rebound ring under the ball and fires a pending ball spark. The spark part runs
    /// only while the ball object exists.
    /// </summary>
    public void Update()
    {

        if (OpenReboundArea && text != null && mReboundEffectObj != null)
        {
            if (SingletonO<CharManager>.Instance.GetMyCharacter() != null && SingletonO<BasketBall>.Instance.GetBallObj != null)
            {
                mReboundPos.x = SingletonO<BasketBall>.Instance.BasketBallTransform.localPosition.x;
                mReboundPos.y = 0.003f;
                mReboundPos.z = SingletonO<BasketBall>.Instance.BasketBallTransform.localPosition.z;
                mReboundEffectObj.transform.localPosition = mReboundPos;

                if (text != null)
                    text.color = Color.green;

                // Once the ball's world height drops below 1.5, the ring is removed and tracking
                // stops; for example, a ball at y 1.4 ends it.
                if (SingletonO<BasketBall>.Instance.GetPos().y < 1.5f)
                {
                    OpenReboundArea = false;
                    if (mReboundEffectObj != null)
                    {
                        DestroyEffect(mReboundEffectObj, true);
                        mReboundEffectObj = null;
                        text = null;
                    }
                }
            }

        }
        if (SingletonO<BasketBall>.Instance.GetBallObj != null)
        {
            if (mPlaySparkState)
            {
                mCurrentTime += Time.deltaTime;
                // Each call adds the frame time until the interval is reached, then plays the ball
                // animation once and disarms. With an interval of 0.5 and frames of about 0.0167
                // seconds, that is roughly the 30th call, and an interval of 0 fires on the first
                // call.
                if (Mathf.Abs(mCurrentTime - mLastTime) >= mIntervalTime)
                {
                    mPlaySparkState = false;
                    mCurrentTime = 0.0f;
                    mLastTime = 0.0f;
                    SingletonO<BasketBall>.Instance.PlayAnimation();
                }

            }
        }
    }
}
