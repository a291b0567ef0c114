using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Voice messages: records from the microphone, keeps each record under the id BeginRecord
/// returns, and plays it back. The voice service (upload, download, speech to text) is not part
/// of the stand-in player, so a download finds no record and speech gives no text.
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

    public long DownLoadRecord(string downLoadRecordPath)
    {
        return 0;
    }

    public void SpeechToWord(long fileKey)
    {
    }
}
