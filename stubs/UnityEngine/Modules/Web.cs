// Stand-in for WWW and UnityWebRequest: real HTTP over one HttpClient, every URL re-pointed at WEB_BASE_URL.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using UnityEngine.Networking;

namespace UnityEngine
{
    internal sealed class WebResult
    {
        internal long code;
        internal byte[] body = Array.Empty<byte>();
        internal string error;
        internal bool network;
    }

    internal static class Web
    {
        /// <summary>
        /// Requests give up after three seconds here, unlike Unity, whose UnityWebRequest has no
        /// timeout unless one is set.
        /// </summary>
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(3) };
        static readonly List<UnityWebRequestAsyncOperation> pending = new List<UnityWebRequestAsyncOperation>();

        // The same path and query on WEB_BASE_URL (default this machine).
        internal static string Repoint(string url)
        {
            string root = Environment.GetEnvironmentVariable("WEB_BASE_URL");
            if (string.IsNullOrEmpty(root)) root = "http://127.0.0.1:8085";
            string rest = Uri.TryCreate(url, UriKind.Absolute, out Uri uri) ? uri.PathAndQuery : "/" + url.TrimStart('/');
            return root.TrimEnd('/') + rest;
        }

        // Never faults: offline or timed out gives a network error.
        internal static async Task<WebResult> Send(HttpMethod method, string url, HttpContent content)
        {
            WebResult result = new WebResult();
            try
            {
                using (HttpResponseMessage response = await client.SendAsync(new HttpRequestMessage(method, Repoint(url)) { Content = content }))
                {
                    result.code = (long)response.StatusCode;
                    result.body = await response.Content.ReadAsByteArrayAsync();
                    if (!response.IsSuccessStatusCode) result.error = "HTTP/1.1 " + result.code + " " + response.ReasonPhrase;
                }
            }
            catch (Exception e)
            {
                result.network = true;
                result.error = e is TaskCanceledException ? "Request timeout" : "Cannot connect to destination host";
            }
            return result;
        }

        internal static void Watch(UnityWebRequestAsyncOperation operation) => pending.Add(operation);

        // Each frame: operations whose request has finished become done.
        internal static void Poll()
        {
            foreach (UnityWebRequestAsyncOperation op in pending.ToArray())
            {
                if (!op.webRequest.isDone) continue;
                op.isDone = true;
                op.progress = 1f;
                pending.Remove(op);
            }
        }

        internal static void Clear() => pending.Clear();
    }

    public class WWW : CustomYieldInstruction
    {
        readonly Task<WebResult> task;

        public WWW(string url)
        {
            this.url = url;
            task = Web.Send(HttpMethod.Get, url, null);
        }

        public string url { get; }
        public bool isDone => task.IsCompleted;
        public override bool keepWaiting => !isDone;
        public string error => isDone ? task.Result.error : null;
        public byte[] bytes => isDone ? task.Result.body : Array.Empty<byte>();
        public string text => Encoding.UTF8.GetString(bytes);

        public void LoadImageIntoTexture(Texture2D texture) => texture.LoadImage(bytes);

        public static string EscapeURL(string s) => WebUtility.UrlEncode(s);
    }

    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value));
    }
}

namespace UnityEngine.Networking
{
    /// <summary>
    /// Sections here carry only a name and data; Unity's sections also have a file name and content
    /// type, which are sent with each part.
    /// </summary>
    public interface IMultipartFormSection
    {
        string sectionName { get; }
        byte[] sectionData { get; }
    }

    public class DownloadHandler
    {
        readonly UnityWebRequest request;

        internal DownloadHandler(UnityWebRequest request) { this.request = request; }

        public byte[] data => request.Result?.body;
        public string text => data != null ? Encoding.UTF8.GetString(data) : null;
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        public UnityWebRequest webRequest { get; internal set; }
    }

    public class UnityWebRequest
    {
        readonly HttpMethod method;
        readonly HttpContent content;
        Task<WebResult> task;

        UnityWebRequest(string url, HttpMethod method, HttpContent content)
        {
            this.url = url;
            this.method = method;
            this.content = content;
            downloadHandler = new DownloadHandler(this);
        }

        public string url { get; set; }
        public DownloadHandler downloadHandler { get; }
        public bool isDone => task != null && task.IsCompleted;
        public string error => Result?.error;
        public bool isNetworkError => Result != null && Result.network;
        public bool isHttpError => Result != null && !Result.network && Result.code >= 400;

        internal WebResult Result => isDone ? task.Result : null;

        public static UnityWebRequest Get(string uri) => new UnityWebRequest(uri, HttpMethod.Get, null);

        public static UnityWebRequest Post(string uri, WWWForm formData)
            => new UnityWebRequest(uri, HttpMethod.Post, new FormUrlEncodedContent(formData.fields));

        public static UnityWebRequest Post(string uri, List<IMultipartFormSection> multipartFormSections)
        {
            MultipartFormDataContent form = new MultipartFormDataContent();
            foreach (IMultipartFormSection s in multipartFormSections) form.Add(new ByteArrayContent(s.sectionData ?? Array.Empty<byte>()), s.sectionName);
            return new UnityWebRequest(uri, HttpMethod.Post, form);
        }

        /// <summary>
        /// Calling this again starts a new request in this stub, unlike Unity, which throws
        /// InvalidOperationException once a request has been sent.
        /// </summary>
        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            task = Web.Send(method, url, content);
            UnityWebRequestAsyncOperation operation = new UnityWebRequestAsyncOperation { webRequest = this };
            Web.Watch(operation);
            return operation;
        }
    }
}
