using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the background music and the one-shot sounds. A sound is a prefab with an AudioSource,
/// spawned from the Sound pool; a one-shot goes back to the pool once it has stopped playing.
/// The music of a SoundType is the prefab ConstFolder/Sound/(type)Music, beside PreloadMusic.
/// </summary>
public class SoundSys : CGameSystem
{
    private const string cMusicFolder = "ConstFolder/Sound/";
    private const string cRegretSoundName = "ConstFolder/Sound/RegretSound";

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

    public void PlayBackGroundMusic(SoundType type, bool loop)
    {
        PlayBackGroundMusic(cMusicFolder + type + "Music", loop);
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
    /// A sound key of an animation, played at the character that runs it.
    /// </summary>
    public void PlayAnimSound(string fileName, Transform parent, ulong userID)
    {
        PlaySound(fileName, parent);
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
