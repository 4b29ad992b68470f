using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace BrideTor.Tests
{
    /// <summary>
    /// Pages served from this machine inside a test: the engine answers on 127.0.0.1, the result
    /// sites on localhost (another host name for the same listener). Requests are recorded.
    /// </summary>
    public sealed class LocalSite : IDisposable
    {
        /// <summary>
        /// Found by binding a TcpListener to port 0, so the system assigns a free port; that port
        /// is released again just before the HttpListener claims it.
        /// </summary>
        public readonly int Port;
        /// <summary>
        /// Keyed by absolute path, without the query: an entry for "/a" answers both Site("/a") and
        /// "/a?x=1". The value is only the body, which goes inside the HTML wrapper.
        /// </summary>
        public readonly Dictionary<string, string> Pages = new Dictionary<string, string>();
        /// <summary>
        /// Each entry is the host, path and query joined, e.g. "localhost/a?x=1". The list itself
        /// is the lock for every read and write.
        /// </summary>
        public readonly List<string> Requests = new List<string>();
        /// <summary>
        /// Receives the decoded q parameter, or "" when the request has none. Its return value
        /// becomes the page body. It is used only for the path "/search" and only while non-null.
        /// </summary>
        public Func<string, string> Search;
        /// <summary>
        /// Milliseconds slept before each answer. The request is already recorded at that point, so
        /// Total counts it while its answer is still pending.
        /// </summary>
        public int Delay;
        private readonly HttpListener listener = new HttpListener();

        public LocalSite()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // With both prefixes, either host name reaches this listener; the recorded Host tells
            // the engine's calls apart from the result sites' calls.
            listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
            listener.Prefixes.Add("http://localhost:" + Port + "/");
            listener.Start();
            // A background thread does not keep the test process alive if Dispose is never
            // reached.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>
        /// The q parameter carries the %search% token, so the program's query lands in Search as q.
        /// </summary>
        public string EngineUrl { get { return "http://127.0.0.1:" + Port + "/search?q=%search%"; } }

        public string Site(string path) { return "http://localhost:" + Port + path; }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext c;
                // GetContext throws once Dispose has closed the listener, and returning here ends
                // the thread.
                try { c = listener.GetContext(); }
                catch (Exception) { return; }
                string body;
                var path = c.Request.Url.AbsolutePath;
                lock (Requests) Requests.Add(c.Request.Url.Host + path + c.Request.Url.Query);
                Thread.Sleep(Delay);
                // On a 404, body stays null and the page still goes out, with an empty body and
                // the path as title.
                if (path == "/search" && Search != null)
                    body = Search(c.Request.QueryString["q"] ?? "");
                else if (!Pages.TryGetValue(path, out body))
                    c.Response.StatusCode = 404;
                var bytes = Encoding.UTF8.GetBytes("<html><head><title>" + path + "</title></head><body>" + (body ?? "") + "</body></html>");
                c.Response.ContentType = "text/html; charset=utf-8";
                // The length is the UTF-8 byte count, so text with multi-byte characters is still
                // sent in full.
                c.Response.ContentLength64 = bytes.Length;
                // A failed write, such as a client that has already gone, is ignored so that later
                // requests are still served.
                try { c.Response.OutputStream.Write(bytes, 0, bytes.Length); c.Response.Close(); }
                catch (Exception) { }
            }
        }

        public int Total { get { lock (Requests) return Requests.Count; } }

        public int Count(string pathAndQuery)
        {
            // The match is on the end of each entry, so it counts both host names, but "/a" also
            // counts "/ba".
            lock (Requests) return Requests.FindAll(r => r.EndsWith(pathAndQuery)).Count;
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
