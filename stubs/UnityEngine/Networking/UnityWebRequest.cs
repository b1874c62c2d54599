// Stand-in for Unity's UnityEngine.Networking web requests: real HTTP over HttpClient; when the environment variable
// UNITY_WEB_SERVER is set (e.g. http://127.0.0.1:7773) every request goes there, keeping the path and query of its URL.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        public const string kHttpVerbGET = "GET";
        public const string kHttpVerbPOST = "POST";

        private static readonly HttpClient s_Client = new HttpClient(new HttpClientHandler { UseCookies = false }) { Timeout = Timeout.InfiniteTimeSpan };

        private readonly Dictionary<string, string> m_RequestHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private Dictionary<string, string> m_ResponseHeaders;
        private Task<HttpResponseMessage> m_Task;
        private CancellationTokenSource m_Cancel;

        public UnityWebRequest() { method = kHttpVerbGET; }
        public UnityWebRequest(string url) { this.url = url; method = kHttpVerbGET; }
        public UnityWebRequest(string url, string method) { this.url = url; this.method = method; }
        public UnityWebRequest(string url, string method, DownloadHandler downloadHandler, UploadHandler uploadHandler)
        {
            this.url = url; this.method = method; this.downloadHandler = downloadHandler; this.uploadHandler = uploadHandler;
        }

        public string url { get; set; }
        public string method { get; set; }
        /// <summary>Seconds; 0 waits up to 100 seconds.</summary>
        public int timeout { get; set; }
        public UploadHandler uploadHandler { get; set; }
        public DownloadHandler downloadHandler { get; set; }
        public bool isDone { get; private set; }
        public string error { get; private set; }
        public long responseCode { get; private set; }

        public static UnityWebRequest Get(string uri) { return new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerBuffer(), null); }

        public static UnityWebRequest Post(string uri, WWWForm formData)
        {
            UnityWebRequest request = new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), new UploadHandlerRaw(formData.data));
            request.uploadHandler.contentType = "application/x-www-form-urlencoded";
            return request;
        }

        public static UnityWebRequest Post(string uri, string postData)
        {
            UnityWebRequest request = new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), new UploadHandlerRaw(Encoding.UTF8.GetBytes(postData)));
            request.uploadHandler.contentType = "application/x-www-form-urlencoded";
            return request;
        }

        public void SetRequestHeader(string name, string value) { m_RequestHeaders[name] = value; }
        public string GetRequestHeader(string name) { return m_RequestHeaders.TryGetValue(name, out string v) ? v : null; }

        public string GetResponseHeader(string name)
        {
            return m_ResponseHeaders != null && m_ResponseHeaders.TryGetValue(name, out string v) ? v : null;
        }

        /// <summary>Starts the request; the operation is done on the next frame (that frame waits for the reply).</summary>
        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            HttpRequestMessage message = new HttpRequestMessage(new HttpMethod(method ?? kHttpVerbGET), TargetUrl(url));
            if (uploadHandler != null && uploadHandler.data != null)
            {
                message.Content = new ByteArrayContent(uploadHandler.data);
                string contentType = GetRequestHeader("Content-Type") ?? uploadHandler.contentType ?? "application/octet-stream";
                message.Content.Headers.TryAddWithoutValidation("Content-Type", contentType);
            }
            foreach (KeyValuePair<string, string> h in m_RequestHeaders)
            {
                if (!message.Headers.TryAddWithoutValidation(h.Key, h.Value) && message.Content != null && !h.Key.Equals("Content-Type", StringComparison.OrdinalIgnoreCase))
                    message.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
            }
            // Unity treats a timeout of 0 as no limit; here the token cancels after 100 seconds,
            // and Complete then reports "Request timeout".
            m_Cancel = new CancellationTokenSource(TimeSpan.FromSeconds(timeout > 0 ? timeout : 100));
            m_Task = s_Client.SendAsync(message, m_Cancel.Token);
            return new UnityWebRequestAsyncOperation(this);
        }

        /// <summary>The URL sent: UNITY_WEB_SERVER (when set) with this URL's path and query.</summary>
        private static string TargetUrl(string url)
        {
            string server = Environment.GetEnvironmentVariable("UNITY_WEB_SERVER");
            if (string.IsNullOrEmpty(server)) return url;
            // A trailing slash on the server is dropped, so the path and query join it without a
            // double slash; a url that is not absolute, such as "a/b", becomes "/a/b".
            string pathAndQuery = Uri.TryCreate(url, UriKind.Absolute, out Uri uri) ? uri.PathAndQuery : "/" + (url ?? "").TrimStart('/');
            return server.TrimEnd('/') + pathAndQuery;
        }

        /// <summary>Waits for the reply and fills responseCode, error, headers and the download handler.</summary>
        internal void Complete()
        {
            if (isDone) return;
            try
            {
                HttpResponseMessage response = m_Task.GetAwaiter().GetResult();
                responseCode = (long)response.StatusCode;
                m_ResponseHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (KeyValuePair<string, IEnumerable<string>> h in response.Headers) m_ResponseHeaders[h.Key] = string.Join(", ", h.Value);
                foreach (KeyValuePair<string, IEnumerable<string>> h in response.Content.Headers) m_ResponseHeaders[h.Key] = string.Join(", ", h.Value);
                byte[] body = response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
                if (downloadHandler != null) downloadHandler.m_Data = body;
                if (responseCode >= 400) error = "HTTP/1.1 " + responseCode + " " + response.ReasonPhrase;
            }
            catch (OperationCanceledException)
            {
                error = "Request timeout";
            }
            catch (Exception e)
            {
                error = e.InnerException is System.Net.Sockets.SocketException ? "Cannot connect to destination host" : e.Message;
            }
            isDone = true;
        }

        public void Abort()
        {
            // An abort ends in the OperationCanceledException branch, so the error reads "Request
            // timeout"; Unity reports "Request aborted".
            if (m_Cancel != null && !isDone) m_Cancel.Cancel();
        }

        public void Dispose()
        {
            // The upload and download handlers are left alone here; Unity's Dispose also disposes
            // them by default.
            if (m_Cancel != null) m_Cancel.Dispose();
            m_Cancel = null;
        }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        internal UnityWebRequestAsyncOperation(UnityWebRequest request) { webRequest = request; }

        public UnityWebRequest webRequest { get; private set; }

        internal override bool Poll()
        {
            // Unity finishes a request in the background over later frames; here the first poll on
            // a later frame blocks until the reply arrives.
            if (Time.frameCount <= m_StartFrame) return false;
            webRequest.Complete();
            return true;
        }
    }

    public abstract class UploadHandler : IDisposable
    {
        internal byte[] m_Data;
        public byte[] data { get { return m_Data; } }
        public string contentType { get; set; }
        public void Dispose() { }
    }

    public sealed class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] data) { m_Data = data; }
    }

    public abstract class DownloadHandler : IDisposable
    {
        internal byte[] m_Data;
        public byte[] data { get { return m_Data; } }
        /// <summary>
        /// Always decoded as UTF-8 here; Unity honours a charset given in the response's
        /// Content-Type.
        /// </summary>
        public string text { get { return m_Data == null ? null : Encoding.UTF8.GetString(m_Data); } }
        public bool isDone { get { return m_Data != null; } }
        public void Dispose() { }
    }

    public sealed class DownloadHandlerBuffer : DownloadHandler { }
}
