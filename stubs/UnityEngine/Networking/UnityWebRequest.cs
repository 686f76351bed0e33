// Stand-in for UnityEngine.Networking's UnityWebRequest (engine stand-in, see README.md): the
// request is performed for real, over HTTP with HttpClient (which honours the proxy setting) or
// from a file:// path, while coroutines wait on its operation.
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    /// <summary>
    /// SendWebRequest runs Perform on a thread-pool task, and the operation it returns reports done
    /// once that task completes. responseCode and error are filled from the HTTP response or from
    /// the caught exception, and a file read sets responseCode to 200.
    /// </summary>
    public class UnityWebRequest : IDisposable
    {
        Task m_Task;

        public UnityWebRequest(string url, string method)
        {
            this.url = url;
            this.method = method;
            downloadHandler = new DownloadHandler();
        }

        public static UnityWebRequest Get(string uri) { return new UnityWebRequest(uri, "GET"); }

        public string url { get; set; }
        public string method { get; set; }
        public Uri uri { get { return new Uri(url); } }
        public DownloadHandler downloadHandler { get; set; }
        public string error { get; private set; }
        public long responseCode { get; private set; }
        public bool isDone { get { return m_Task != null && m_Task.IsCompleted; } }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            m_Task = Task.Run(Perform);
            var op = new UnityWebRequestAsyncOperation();
            op.webRequest = this;
            op.m_IsDone = () => isDone;
            return op;
        }

        async Task Perform()
        {
            try
            {
                Uri target = uri;
                if (target.IsFile)
                {
                    downloadHandler.data = File.ReadAllBytes(target.LocalPath);
                    responseCode = 200;
                    return;
                }
                using (var client = new HttpClient())
                using (HttpResponseMessage response = await client.SendAsync(new HttpRequestMessage(new HttpMethod(method), target)))
                {
                    responseCode = (long)response.StatusCode;
                    downloadHandler.data = await response.Content.ReadAsByteArrayAsync();
                    if (!response.IsSuccessStatusCode)
                        error = "HTTP/1.1 " + responseCode + " " + response.ReasonPhrase;
                }
            }
            catch (Exception e)
            {
                error = e.Message;
            }
        }

        /// <summary>
        /// Does nothing here, whereas Unity's Dispose releases the request's native resources.
        /// </summary>
        public void Dispose() { }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        public UnityWebRequest webRequest { get; internal set; }
    }

    public class DownloadHandler
    {
        public byte[] data { get; internal set; }
        public string text { get { return data == null ? null : Encoding.UTF8.GetString(data); } }
    }

    public class DownloadHandlerTexture : DownloadHandler
    {
        // A blank texture of the image's size (read from a PNG header); nothing is decoded.
        public static Texture2D GetContent(UnityWebRequest www)
        {
            byte[] d = www.downloadHandler.data;
            if (d == null || d.Length < 24)
                return new Texture2D(0, 0);
            return new Texture2D(d[16] << 24 | d[17] << 16 | d[18] << 8 | d[19], d[20] << 24 | d[21] << 16 | d[22] << 8 | d[23]);
        }
    }

    public static class UnityWebRequestTexture
    {
        public static UnityWebRequest GetTexture(string uri)
        {
            var request = UnityWebRequest.Get(uri);
            request.downloadHandler = new DownloadHandlerTexture();
            return request;
        }
    }
}
