// Stand-in for the game engine's WWW and WWWForm over the framework's HttpClient; the game's *.example hosts go to UNITY_SERVER.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : IDisposable
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        readonly Task<byte[]> request;
        string failure;
        public string url { get; private set; }

        public WWW(string url) : this(url, null, new Dictionary<string, string>()) { }
        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            request = Send(url, postData, headers);
        }

        async Task<byte[]> Send(string address, byte[] body, Dictionary<string, string> headers)
        {
            Uri uri = new Uri(address);
            string server = Environment.GetEnvironmentVariable("UNITY_SERVER");
            // Only *.example hosts, sent on to UNITY_SERVER, and loopback addresses are reached;
            // any other host fails with an error, where Unity's WWW would connect.
            if (uri.Host.EndsWith(".example"))
            {
                if (string.IsNullOrEmpty(server)) throw new HttpRequestException("Cannot resolve destination host");
                uri = new Uri(server.TrimEnd('/') + uri.PathAndQuery);
            }
            else if (!uri.IsLoopback) throw new HttpRequestException("Cannot connect to destination host");
            HttpRequestMessage m = new HttpRequestMessage(body != null && body.Length > 0 ? HttpMethod.Post : HttpMethod.Get, uri);
            if (m.Method == HttpMethod.Post) m.Content = new ByteArrayContent(body);
            foreach (KeyValuePair<string, string> h in headers)
                if (!m.Headers.TryAddWithoutValidation(h.Key, h.Value) && m.Content != null) m.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
            HttpResponseMessage r = await client.SendAsync(m).ConfigureAwait(false);
            byte[] data = await r.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
            if ((int)r.StatusCode >= 400) failure = (int)r.StatusCode + " " + r.ReasonPhrase;
            return data;
        }

        /// <summary>The simulated clock waits for the network: a request is done in the frame that asks.</summary>
        internal void Wait() { try { request.Wait(); } catch (AggregateException) { } }
        public string error { get { Wait(); return request.IsFaulted ? request.Exception.InnerException.Message : failure; } }
        byte[] bytes { get { Wait(); return request.IsFaulted ? new byte[0] : request.Result; } }
        public string text { get { return Encoding.UTF8.GetString(bytes); } }
        public Texture2D texture
        {
            get
            {
                Texture2D t = new Texture2D(2, 2);
                t.LoadImage(bytes);
                return t;
            }
        }
        /// <summary>
        /// Does nothing; Unity's Dispose aborts a request that is still running and frees its
        /// resources.
        /// </summary>
        public void Dispose() { }
    }

    public class WWWForm
    {
        readonly StringBuilder body = new StringBuilder();
        public Hashtable headers = new Hashtable { { "Content-Type", "application/x-www-form-urlencoded" } };
        public void AddField(string name, string value)
        {
            if (body.Length > 0) body.Append('&');
            body.Append(Uri.EscapeDataString(name)).Append('=').Append(Uri.EscapeDataString(value));
        }
        public byte[] data { get { return Encoding.UTF8.GetBytes(body.ToString()); } }
    }
}
