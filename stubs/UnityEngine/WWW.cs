// Stand-in for the Unity engine: WWW, a download running in the background. It reads file:// URLs from disk (a
// ?query is ignored) and fetches http:// URLs from this machine only (loopback); any other host fails with an error.
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : IDisposable
    {
        private static readonly HttpClient sClient = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        private readonly Task mFetch;
        private volatile bool mDone;
        private byte[] mBytes;
        private string mError;

        public WWW(string url)
        {
            this.url = url;
            mFetch = Task.Run(Fetch);
        }

        public string url { get; }

        /// <summary>A frame of the player loop takes no real time, so the first look waits for the download to end.</summary>
        public bool isDone
        {
            get
            {
                mFetch.Wait();
                return mDone;
            }
        }

        public float progress
        {
            get { return mDone ? 1f : 0f; }
        }

        /// <summary>Null on success; else what went wrong ("404 Not Found" for an HTTP status).</summary>
        public string error
        {
            get { return mDone ? mError : null; }
        }

        public byte[] bytes
        {
            get { return mDone && mBytes != null ? mBytes : new byte[0]; }
        }

        /// <summary>The sound downloaded, named after the file; nothing is decoded (nothing is heard).</summary>
        public AudioClip GetAudioClip(bool threeD)
        {
            return new AudioClip { name = Path.GetFileNameWithoutExtension(new Uri(url).AbsolutePath) };
        }

        private async Task Fetch()
        {
            try
            {
                if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
                {
                    string path = url.Substring("file://".Length);
                    int query = path.IndexOf('?');
                    path = Uri.UnescapeDataString(query < 0 ? path : path.Substring(0, query));
                    if (File.Exists(path))
                    {
                        mBytes = File.ReadAllBytes(path);
                    }
                    else
                    {
                        mError = "Couldn't open file " + path;
                    }
                }
                else if (Uri.TryCreate(url, UriKind.Absolute, out Uri uri) && (uri.Scheme == "http" || uri.Scheme == "https"))
                {
                    if (!uri.IsLoopback)
                    {
                        mError = "Cannot connect to destination host " + uri.Host + " (only this machine is reachable)";
                    }
                    else
                    {
                        using (HttpResponseMessage response = await sClient.GetAsync(uri))
                        {
                            mBytes = await response.Content.ReadAsByteArrayAsync();
                            if (!response.IsSuccessStatusCode)
                            {
                                mError = (int)response.StatusCode + " " + response.ReasonPhrase;
                            }
                        }
                    }
                }
                else
                {
                    mError = "Malformed URL: " + url;
                }
            }
            catch (Exception e) when (e is IOException || e is HttpRequestException || e is TaskCanceledException || e is UnauthorizedAccessException || e is WebException)
            {
                mError = e.Message;
            }
            mDone = true;
        }

        public void Dispose()
        {
        }
    }
}
