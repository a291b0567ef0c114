using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Voice messages: records from the microphone, keeps each record under the id BeginRecord
/// returns (or DownLoadRecord, for a record the voice service serves at a URL), and plays it back.
/// Speech to text needs the voice service, which the stand-in player has not, so it gives no text.
/// </summary>
public class YunvaSys : CGameSystem
{
    private const int cMaxRecordSeconds = 60;
    private const int cRecordFrequency = 8000;

    private readonly Dictionary<long, AudioClip> mRecords = new Dictionary<long, AudioClip>();
    private long mLastRecordId;
    private long mRecordingId;
    private AudioSource mPlayer;

    public long BeginRecord()
    {
        return BeginRecord(0, 0, 0);
    }

    /// <summary>
    /// A record still running is ended first. Returns 0 when the microphone gives no clip.
    /// </summary>
    public long BeginRecord(uint type, uint channel, ulong charid)
    {
        EndRecord();
        AudioClip clip = Microphone.Start(null, false, cMaxRecordSeconds, cRecordFrequency);
        if (clip == null)
        {
            return 0;
        }
        mRecordingId = ++mLastRecordId;
        mRecords[mRecordingId] = clip;
        return mRecordingId;
    }

    public void EndRecord()
    {
        if (mRecordingId == 0)
        {
            return;
        }
        Microphone.End(null);
        mRecordingId = 0;
    }

    public void PlayRecord(long fileKey)
    {
        AudioClip clip;
        if (!mRecords.TryGetValue(fileKey, out clip))
        {
            return;
        }
        if (mPlayer == null)
        {
            mPlayer = gameObject.AddComponent<AudioSource>();
        }
        mPlayer.clip = clip;
        mPlayer.Play();
    }

    public void StopPlayRecord()
    {
        if (mPlayer != null)
        {
            mPlayer.Stop();
        }
    }

    /// <summary>
    /// The record arrives under the id returned; PlayRecord finds nothing there before it does, or
    /// when the download fails.
    /// </summary>
    public long DownLoadRecord(string downLoadRecordPath)
    {
        StartCoroutine(DownLoadRecordCo(++mLastRecordId, downLoadRecordPath));
        return mLastRecordId;
    }

    private IEnumerator DownLoadRecordCo(long id, string url)
    {
        using (WWW www = new WWW(url))
        {
            while (!www.isDone)
            {
                yield return null;
            }
            if (string.IsNullOrEmpty(www.error))
            {
                mRecords[id] = www.GetAudioClip(false);
            }
        }
    }

    public void SpeechToWord(long fileKey)
    {
    }
}
