using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the background music and the one-shot sounds. A sound is a prefab with an AudioSource,
/// spawned from the Sound pool; a one-shot goes back to the pool once it has stopped playing.
/// The music of a SoundType is its Table_BGMlist row; a sound event plays the Table_MatchSound
/// row under the event's id, and a role's voices are in its Table_CharacterVoice row.
/// </summary>
public class SoundSys : CGameSystem
{
    private const string cRegretSoundName = "resources/sound/match/regret";

    private static SoundSys _Instance;

    private GameObject mBackgroundMusic;
    private readonly List<GameObject> mPlayingSounds = new List<GameObject>();

    public static SoundSys Instance
    {
        get
        {
            if (_Instance == null)
                _Instance = CGameRoot.GetGameSystem<SoundSys>();
            return _Instance;
        }
    }

    public override SEventData[] GetEventMap()
    {
        return new SEventData[]
        {
            new SEventData(CGameEventId.EVT_SHOULDPLAYBGM, evtPlayBackGroundMusic),
            new SEventData(CGameEventId.Event_PlayChacarterVoice1, evtPlayCharacterVoice),
            new SEventData(CGameEventId.Event_PlayChacarterVoice2, evtPlayCharacterVoice),
            new SEventData(CGameEventId.Event_PlayChacarterVoice3, evtPlayCharacterVoice),
            new SEventData(CGameEventId.Event_PlayChacarterVoice4, evtPlayCharacterVoice),
            new SEventData(CGameEventId.Event_PlayLike, evtPlayLike),
            new SEventData(CGameEventId.Event_PlayUISound, evtPlayMatchSound),
            new SEventData(CGameEventId.Event_PlayGuideSound, evtPlayMatchSound),
            new SEventData(CGameEventId.Event_PlayBuzzerBeater, evtPlayMatchSound),
            new SEventData(CGameEventId.Event_PlayHurryUp, evtPlayMatchSound),
            new SEventData(CGameEventId.PlayCountDownSFX, evtPlayMatchSound),
            new SEventData(CGameEventId.PlayGoSFX, evtPlayMatchSound),
            new SEventData(CGameEventId.ME_PlayCV_Easy, evtPlayCommentary),
            new SEventData(CGameEventId.ME_PlayCV_Careful, evtPlayCommentary),
        };
    }

    public void PlayBackGroundMusic(SoundType type, bool loop)
    {
        MusicBase music = TableMgrSys.Instance.GetMusicBase((int)type);
        if (music != null)
        {
            PlayBackGroundMusic(music.Music, loop);
        }
    }

    /// <summary>
    /// Replaces the current music. Nothing starts while the music switch in the settings is off.
    /// </summary>
    public void PlayBackGroundMusic(string soundName, bool loop)
    {
        StopBackgroundMusic();
        if (!GameSysManager.backgroundMusicIsOn)
        {
            return;
        }
        mBackgroundMusic = PoolManager.Instance.Spawn(soundName, ELoadType.Sound, true, transform, 1);
        AudioSource source = GetSource(mBackgroundMusic);
        if (source != null)
        {
            source.loop = loop;
            source.volume = GameSysManager.BgmVolume;
            source.Play();
        }
    }

    public void StopBackgroundMusic()
    {
        AudioSource source = GetSource(mBackgroundMusic);
        if (source != null)
        {
            source.Stop();
            PoolManager.Instance.DeSpawn(ELoadType.Sound, mBackgroundMusic, false);
        }
        mBackgroundMusic = null;
    }

    public void ChangeCurBgmVolume()
    {
        AudioSource source = GetSource(mBackgroundMusic);
        if (source != null)
        {
            source.volume = GameSysManager.BgmVolume;
        }
    }

    public void PlayRegretSound()
    {
        PlaySound(cRegretSoundName, null);
    }

    /// <summary>
    /// A sound key of an animation, a match sound, played at the character that runs it.
    /// </summary>
    public void PlayAnimSound(string fileName, Transform parent, ulong userID)
    {
        PlaySound(ABPathHelper.ResourceMatchSound + "/" + fileName, parent);
    }

    /// <summary>
    /// The music of the SoundType in the second parameter; the first says whether it loops.
    /// </summary>
    private bool evtPlayBackGroundMusic(IEvent evt)
    {
        PlayBackGroundMusic((SoundType)(int)evt.GetParam2(), (bool)evt.GetParam1());
        return true;
    }

    /// <summary>
    /// Voices 1 to 3 are the role's touch sounds in that order, voice 4 one of its point sounds.
    /// The role is the id in the first parameter, or the character type after the sex.
    /// </summary>
    private bool evtPlayCharacterVoice(IEvent evt)
    {
        object role = evt.GetParam1() is bool ? evt.GetParam2() : evt.GetParam1();
        CharacterVoice voice = TableMgrSys.Instance.GetCharacterVoice((int)role);
        if (voice == null)
        {
            return false;
        }
        int index = evt.GetEventID() - (int)CGameEventId.Event_PlayChacarterVoice1;
        if (evt.GetEventID() == (int)CGameEventId.Event_PlayChacarterVoice4)
        {
            string[] points = voice.GetPointSoundList();
            index = Random.Range(0, points.Length);
            PlaySound(ABPathHelper.ResourceMatchRV, points, index);
        }
        else
        {
            PlaySound(ABPathHelper.ResourceRoleTouchSound, voice.GetTouchSoundList(), index);
        }
        return true;
    }

    /// <summary>
    /// The role's thanks for a like count (1 the first, wrapping round its list).
    /// </summary>
    private bool evtPlayLike(IEvent evt)
    {
        CharacterVoice voice = TableMgrSys.Instance.GetCharacterVoice((int)evt.GetParam1());
        if (voice == null)
        {
            return false;
        }
        string[] thanks = voice.GetGratitudeSoundList();
        PlaySound(ABPathHelper.ResourceMatchRV, thanks, thanks.Length > 0 ? ((int)evt.GetParam2() - 1) % thanks.Length : 0);
        return true;
    }

    /// <summary>
    /// The event's type parameter (1 the first) picks the sound of its row; without one the first
    /// plays.
    /// </summary>
    private bool evtPlayMatchSound(IEvent evt)
    {
        object type = evt.GetParam1();
        return PlayMatchSound(evt.GetEventID(), type is int ? (int)type : 1);
    }

    /// <summary>
    /// The commentary's row lists one sound per voice pack, picked by the voice mode.
    /// </summary>
    private bool evtPlayCommentary(IEvent evt)
    {
        return PlayMatchSound(evt.GetEventID(), GameSysManager.voiceModeInt);
    }

    private bool PlayMatchSound(int id, int type)
    {
        MatchSound sound = TableMgrSys.Instance.GetMatchSound(id);
        if (sound == null)
        {
            return false;
        }
        PlaySound(null, sound.GetSoundList(), type - 1);
        return true;
    }

    public override void SysUpdate()
    {
        base.SysUpdate();
        for (int i = mPlayingSounds.Count - 1; i >= 0; i--)
        {
            AudioSource source = GetSource(mPlayingSounds[i]);
            if (source == null || !source.isPlaying)
            {
                if (source != null)
                {
                    PoolManager.Instance.DeSpawn(ELoadType.Sound, mPlayingSounds[i], false);
                }
                mPlayingSounds.RemoveAt(i);
            }
        }
    }

    private void PlaySound(string folder, string[] names, int index)
    {
        if (index >= 0 && index < names.Length)
        {
            PlaySound(folder == null ? names[index] : folder + "/" + names[index], null);
        }
    }

    private void PlaySound(string soundName, Transform parent)
    {
        GameObject sound = PoolManager.Instance.Spawn(soundName, ELoadType.Sound, true, parent, 1);
        AudioSource source = GetSource(sound);
        if (source == null)
        {
            return;
        }
        if (parent != null)
        {
            sound.transform.localPosition = Vector3.zero;
        }
        source.loop = false;
        source.volume = GameSysManager.SoundVolume;
        source.Play();
        mPlayingSounds.Add(sound);
    }

    private static AudioSource GetSource(GameObject sound)
    {
        if (sound == null)
        {
            return null;
        }
        AudioSource source = sound.GetComponent<AudioSource>();
        if (source == null)
        {
            source = sound.AddComponent<AudioSource>();
        }
        return source;
    }
}
