// Stand-in for the Unity engine's WWW (obsolete downloader): file:// addresses only, read at once.
using System;
using System.IO;

namespace UnityEngine
{
    [Obsolete]
    public class WWW : IDisposable
    {
        readonly byte[] data;
        public string url { get; }
        public string error { get; }
        /// <summary>
        /// isDone is always true here, unlike Unity, where it waits for the download.
        /// </summary>
        public bool isDone => true;
        public float progress => 1f;
        public WWW(string url)
        {
            this.url = url;
            try
            {
                if (!url.StartsWith("file://")) throw new NotSupportedException("only file:// is served here");
                data = File.ReadAllBytes(new Uri(url).LocalPath);
            }
            catch (Exception e) { error = e.Message; data = new byte[0]; }
        }
        public byte[] bytes => data;
        public string text => System.Text.Encoding.UTF8.GetString(data);
        public AudioClip GetAudioClip() => GetAudioClip(true, false);
        public AudioClip GetAudioClip(bool threeD) => GetAudioClip(threeD, false);
        public AudioClip GetAudioClip(bool threeD, bool stream) => GetAudioClip(threeD, stream, AudioType.UNKNOWN);
        public AudioClip GetAudioClip(bool threeD, bool stream, AudioType audioType) =>
            error == null ? AudioClip.FromData(Path.GetFileNameWithoutExtension(new Uri(url).LocalPath), data) : null;
        public void Dispose() { }
    }
}
