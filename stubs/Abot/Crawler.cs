// Stand-in for the customised Abot crawler library, written from the program's callers.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Abot.Core;
using Abot.Poco;
using Abot.Util;
using log4net;

namespace Abot.Crawler
{
    public interface IWebCrawler
    {
        /// <summary>Queues uri (may be null) as the last seed with rowId and crawls on the calling thread until the run ends.</summary>
        void Crawl(Uri uri, int rowId);
        /// <summary>Asks the run to end; returns at once; may be called any number of times.</summary>
        void StopCrawler();
        /// <summary>Number of pages waiting in the queue; callable from any thread.</summary>
        int UrlInQueque();
        /// <summary>Seeds as (rowId, url); invalid or non-http(s) urls are skipped quietly.</summary>
        void AddLinksToCrawl(IEnumerable<Tuple<int, string>> links);
        /// <summary>0: seeds are search-engine result pages; any other value: only the hosts of SameSiteDomainList are crawled.</summary>
        void IsSameDomain(int mode);
        void SameSiteDomainList(List<string> hosts);
        /// <summary>true: each result link starts a new root at depth 0; false: it counts as depth 1 below the engine page.</summary>
        void SetsearchEngineURLRoot(bool value);
        /// <summary>false: pages reached from a result root are followed on that root's host only.</summary>
        void SetseachEngineExternalDomain(bool value);
        /// <summary>Result links queued per search-engine page (0 or less: no cap).</summary>
        void SetSearchEngineMaxExternalUrl(long max);
        /// <summary>A URL containing any part (case-insensitive) is neither fetched nor parsed.</summary>
        void FilterURLList(List<string> parts);
        /// <summary>A page whose URL contains none of the parts is crawled for links but not raised through PageCrawlCompletedAsync.</summary>
        void FilterPageURLMustHaveList(List<string> parts);
        void SetSearchEngineEmailCrawling(bool value);
        /// <summary>A browser-loaded search-engine page: its result links are queued with rowId. Does not block.</summary>
        void PassSearchEnginePage(string html, string url, int rowId);
        /// <summary>Queues url as a search-engine page with the rowId of the last search-engine page handed out.</summary>
        void AddURLInSearch(string url);
        /// <summary>Either may be null. Pending pages are queued again (own rowId, depth 0); keys of crawled are never fetched.</summary>
        void PreviousCrawledPagesHistory(ConcurrentQueue<PageToCrawl> pending, ConcurrentDictionary<string, object> crawled);

        // Per page, on worker threads: PageCrawlStartingAsync, then PageCrawlCompletedAsync (RawContent "" on failure),
        // then PageLinksCrawlDisallowedAsync if its links are not followed; PageCrawlDisallowedAsync for a refused page.
        // SearchEnginePageLink (browser mode) runs synchronously on the SynchronizationContext current at construction.
        // At the end, on the Crawl thread: ELinksHisotry (snapshot of the waiting pages), MyBackupLinksOnStop once per
        // page taken but not completed, ESearchComplete; then Crawl returns. EErrorMsg only for run-level errors.
        event EventHandler<PageCrawlStartingArgs> PageCrawlStartingAsync;
        event EventHandler<PageCrawlCompletedArgs> PageCrawlCompletedAsync;
        event EventHandler<PageCrawlDisallowedArgs> PageCrawlDisallowedAsync;
        event EventHandler<PageLinksCrawlDisallowedArgs> PageLinksCrawlDisallowedAsync;
        event EventHandler<PagesCrawlHistoryArgs> ELinksHisotry;
        event EventHandler<MyBackupLinksOnStopArg> MyBackupLinksOnStop;
        event EventHandler<SearchComplete> ESearchComplete;
        event EventHandler<ErrorMsg> EErrorMsg;
        event EventHandler<SearchEngineLinkArgs> SearchEnginePageLink;
    }

    /// <summary>
    /// The crawler. Crawl runs the scheduling loop on the calling thread and fetches pages on up to
    /// MaxConcurrentThreads worker threads; see the interface members for the rules.
    /// </summary>
    public class PoliteWebCrawler : IWebCrawler
    {
        private const string SearchEngineKey = "\u0001search-engine";
        private static readonly TimeSpan BrowserWait = TimeSpan.FromSeconds(120);
        private static readonly TimeSpan StopGrace = TimeSpan.FromSeconds(5);
        private static readonly ILog log = LogManager.GetLogger(typeof(PoliteWebCrawler));

        private readonly CrawlConfiguration config;
        private readonly SynchronizationContext uiContext;
        private readonly object sync = new object();
        private readonly object browserLock = new object();
        private readonly AutoResetEvent wake = new AutoResetEvent(false);
        private readonly HostRateLimiter limiter = new HostRateLimiter();
        private readonly Random random = new Random();

        // All of the following are guarded by sync.
        private readonly LinkedList<PageToCrawl> queue = new LinkedList<PageToCrawl>();
        private readonly HashSet<PageToCrawl> inFlight = new HashSet<PageToCrawl>();
        private readonly Dictionary<PageToCrawl, HttpWebRequest> requests = new Dictionary<PageToCrawl, HttpWebRequest>();
        private readonly HashSet<string> seen = new HashSet<string>();
        private readonly HashSet<string> crawledBefore = new HashSet<string>();
        private readonly Dictionary<string, long> perHost = new Dictionary<string, long>();
        private readonly Dictionary<string, long> perEngine = new Dictionary<string, long>();
        private long pagesStarted;
        private int busy;
        private bool running, ended;
        private volatile bool stopping;   // also written without the lock by StopCrawler
        private volatile int queued;      // queue.Count, readable without the lock (see UrlInQueque)
        private DateTime browserPendingSince = DateTime.MinValue;
        private int lastSearchRowId = -1;

        private int sameDomainMode;
        private HashSet<string> sameHosts = new HashSet<string>();
        private bool seUrlRoot = true, seExternalDomain = true, emailCrawling;
        private long seMaxExternal;
        private List<string> skipParts = new List<string>();
        private List<string> mustHaveParts = new List<string>();

        public PoliteWebCrawler() : this(null, null, null, null, null, null, null, null, null) { }

        /// <summary>Only the configuration is used; the eight components are accepted and ignored (the form passes null).</summary>
        public PoliteWebCrawler(CrawlConfiguration crawlConfiguration, object crawlDecisionMaker, object threadManager,
            object scheduler, object pageRequester, object hyperLinkParser, object memoryManager,
            object domainRateLimiter, object robotsDotTextFinder)
        {
            config = crawlConfiguration ?? new CrawlConfiguration();
            uiContext = SynchronizationContext.Current;
        }

        public event EventHandler<PageCrawlStartingArgs> PageCrawlStartingAsync;
        public event EventHandler<PageCrawlCompletedArgs> PageCrawlCompletedAsync;
        public event EventHandler<PageCrawlDisallowedArgs> PageCrawlDisallowedAsync;
        public event EventHandler<PageLinksCrawlDisallowedArgs> PageLinksCrawlDisallowedAsync;
        public event EventHandler<PagesCrawlHistoryArgs> ELinksHisotry;
        public event EventHandler<MyBackupLinksOnStopArg> MyBackupLinksOnStop;
        public event EventHandler<SearchComplete> ESearchComplete;
        public event EventHandler<ErrorMsg> EErrorMsg;
        public event EventHandler<SearchEngineLinkArgs> SearchEnginePageLink;

        // ---- settings ----------------------------------------------------------------------

        public void IsSameDomain(int mode) { lock (sync) sameDomainMode = mode; }

        public void SameSiteDomainList(List<string> hosts)
        {
            lock (sync)
                sameHosts = new HashSet<string>((hosts ?? new List<string>()).Where(h => !string.IsNullOrEmpty(h)).Select(h => h.Trim().ToLowerInvariant()));
        }

        public void SetsearchEngineURLRoot(bool value) { lock (sync) seUrlRoot = value; }
        public void SetseachEngineExternalDomain(bool value) { lock (sync) seExternalDomain = value; }
        public void SetSearchEngineMaxExternalUrl(long max) { lock (sync) seMaxExternal = max; }
        public void SetSearchEngineEmailCrawling(bool value) { lock (sync) emailCrawling = value; } // stored only: nothing in the crawl depends on it
        public void FilterURLList(List<string> parts) { lock (sync) skipParts = CleanParts(parts); }
        public void FilterPageURLMustHaveList(List<string> parts) { lock (sync) mustHaveParts = CleanParts(parts); }

        private static List<string> CleanParts(List<string> parts)
        {
            return (parts ?? new List<string>()).Where(p => !string.IsNullOrEmpty(p)).Select(p => p.ToLowerInvariant()).ToList();
        }

        // ---- queueing ----------------------------------------------------------------------

        public void AddLinksToCrawl(IEnumerable<Tuple<int, string>> links)
        {
            if (links == null) return;
            foreach (Tuple<int, string> link in links)
            {
                Uri uri;
                if (link != null && Uri.TryCreate(link.Item2, UriKind.Absolute, out uri))
                    Enqueue(uri, link.Item1, 0, null, 1, false);
            }
        }

        public void PreviousCrawledPagesHistory(ConcurrentQueue<PageToCrawl> pending, ConcurrentDictionary<string, object> crawled)
        {
            if (crawled != null)
                lock (sync)
                    foreach (string key in crawled.Keys)
                        crawledBefore.Add(key);
            if (pending != null)
                foreach (PageToCrawl p in pending.ToArray())
                    if (p != null && p.Uri != null)
                        Enqueue(p.Uri, p.rowId, p.Depth, p.RootHost, p.Kind, false);
        }

        public void AddURLInSearch(string url)
        {
            Uri uri;
            lock (sync) browserPendingSince = DateTime.MinValue;
            if (Uri.TryCreate(url, UriKind.Absolute, out uri))
                Enqueue(uri, lastSearchRowId, 0, null, 2, true);
            wake.Set();
        }

        public void PassSearchEnginePage(string html, string url, int rowId)
        {
            try
            {
                Uri pageUri;
                if (Uri.TryCreate(url, UriKind.Absolute, out pageUri))
                {
                    PageToCrawl page = new PageToCrawl(pageUri);
                    page.rowId = rowId;
                    page.Kind = 2;
                    QueueResultLinks(page, pageUri, html);
                }
            }
            catch (Exception) { }
            lock (sync) browserPendingSince = DateTime.MinValue;
            wake.Set();
        }

        /// <summary>
        /// Lock-free on purpose: the form pauses the crawl with Thread.Suspend on the Crawl thread, which could
        /// otherwise leave the lock held while the UI thread asks for the count.
        /// </summary>
        public int UrlInQueque() { return queued; }

        private static bool IsHttp(Uri uri)
        {
            return uri != null && uri.IsAbsoluteUri && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        /// <summary>Queues a page unless it is a repeat, was crawled before, or a rule refuses it. Returns true if queued.</summary>
        private bool Enqueue(Uri uri, int rowId, int depth, string rootHost, int kind, bool allowRepeat)
        {
            if (!IsHttp(uri)) return false;
            PageToCrawl page = new PageToCrawl(uri);
            page.rowId = rowId;
            page.Depth = depth;
            page.RootHost = rootHost ?? uri.Host.ToLowerInvariant();
            page.Kind = kind;
            string refusal;
            lock (sync)
            {
                if (ended) return false;
                if (crawledBefore.Contains(uri.AbsoluteUri)) return false;
                if (!allowRepeat && !config.IsUriRecrawlingEnabled && seen.Contains(uri.AbsoluteUri)) return false;
                refusal = Refusal(page);
                if (refusal == null)
                {
                    seen.Add(uri.AbsoluteUri);
                    queue.AddLast(page);
                    queued = queue.Count;
                }
            }
            if (refusal != null)
            {
                Refuse(page, refusal);
                return false;
            }
            wake.Set();
            return true;
        }

        private bool IsSearchEnginePage(PageToCrawl page)
        {
            return page.Kind == 2 || (page.Kind == 1 && sameDomainMode == 0);
        }

        /// <summary>Rules that do not depend on counts (caller holds sync). Null means allowed.</summary>
        private string Refusal(PageToCrawl page)
        {
            string url = page.Uri.AbsoluteUri.ToLowerInvariant();
            foreach (string part in skipParts)
                if (url.Contains(part)) return "URL contains skipped text \"" + part + "\"";
            string host = page.Uri.Host.ToLowerInvariant();
            if (sameDomainMode != 0 && !sameHosts.Contains(host))
                return "Host is not in the same-domain list";
            if (host != page.RootHost && !config.IsExternalPageCrawlingEnabled)
                return "External page crawling is disabled";
            if (host != page.RootHost && sameDomainMode == 0 && !seExternalDomain && !IsSearchEnginePage(page))
                return "Page is outside its root domain";
            return null;
        }

        /// <summary>Count-based limits, checked and booked when a page is taken for fetching (caller holds sync).</summary>
        private string TakeLimit(PageToCrawl page, bool searchEngine)
        {
            string host = page.Uri.Host.ToLowerInvariant();
            Dictionary<string, long> counts = searchEngine ? perEngine : perHost;
            long max = searchEngine ? config.MaxPagesToCrawlPerSearchEngine : config.MaxPagesToCrawlPerDomain;
            long count;
            counts.TryGetValue(host, out count);
            if (max > 0 && count >= max)
                return searchEngine ? "Search engine page limit reached" : "Per-domain page limit reached";
            counts[host] = count + 1;
            pagesStarted++;
            return null;
        }

        // ---- the run -----------------------------------------------------------------------

        public void StopCrawler()
        {
            stopping = true;
            wake.Set();
        }

        public void Crawl(Uri uri, int rowId)
        {
            lock (sync)
            {
                if (running || ended) return;
                running = true;
            }
            DateTime startedAt = DateTime.UtcNow;
            log.Info("Crawl started " + uri);
            try
            {
                if (uri != null)
                    Enqueue(uri, rowId, 0, null, 1, false);
                int threads = Math.Max(1, config.MaxConcurrentThreads);
                while (true)
                {
                    PageToCrawl page = null;
                    string refusal = null;
                    bool searchEngine = false;
                    lock (sync)
                    {
                        if (config.CrawlTimeoutSeconds > 0 && DateTime.UtcNow - startedAt > TimeSpan.FromSeconds(config.CrawlTimeoutSeconds))
                            stopping = true;
                        if (stopping) break;
                        bool browserPending = browserPendingSince != DateTime.MinValue && DateTime.UtcNow - browserPendingSince < BrowserWait;
                        if (queue.Count == 0 && busy == 0 && !browserPending) break;
                        // The overall limit ends the run once the pages in flight are done; the rest is handed back as history.
                        bool limitReached = config.MaxPagesToCrawl > 0 && pagesStarted >= config.MaxPagesToCrawl;
                        if (limitReached && busy == 0) break;
                        if (!limitReached && queue.Count > 0 && busy < threads)
                        {
                            page = queue.First.Value;
                            queue.RemoveFirst();
                            queued = queue.Count;
                            searchEngine = IsSearchEnginePage(page);
                            refusal = crawledBefore.Contains(page.Uri.AbsoluteUri) ? "" : (Refusal(page) ?? TakeLimit(page, searchEngine));
                            if (refusal == null)
                            {
                                busy++;
                                inFlight.Add(page);
                            }
                        }
                    }
                    if (page == null)
                        wake.WaitOne(50);
                    else if (refusal != null)
                    {
                        if (refusal.Length > 0)
                            Refuse(page, refusal);
                    }
                    else
                    {
                        PageToCrawl p = page;
                        bool se = searchEngine;
                        Thread worker = new Thread(delegate() { Work(p, se); });
                        worker.IsBackground = true;
                        worker.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                Raise(EErrorMsg, new ErrorMsg("Crawler error: " + ex.Message));
            }
            Finish();
        }

        /// <summary>Logs a refused page with its reason and raises PageCrawlDisallowedAsync.</summary>
        private void Refuse(PageToCrawl page, string reason)
        {
            log.Debug("Page refused " + page.Uri.AbsoluteUri + ": " + reason);
            Raise(PageCrawlDisallowedAsync, new PageCrawlDisallowedArgs(page, reason));
        }

        /// <summary>Ends the run: abort what is in flight, wait briefly for the workers, then report history, leftovers and completion.</summary>
        private void Finish()
        {
            List<HttpWebRequest> open;
            lock (sync)
            {
                stopping = true;
                open = requests.Values.ToList();
            }
            foreach (HttpWebRequest r in open)
            {
                try { r.Abort(); } catch (Exception) { }
            }
            DateTime until = DateTime.UtcNow + StopGrace;
            while (DateTime.UtcNow < until)
            {
                lock (sync) if (busy == 0) break;
                wake.WaitOne(50);
            }
            ConcurrentQueue<PageToCrawl> waiting;
            List<PageToCrawl> leftInMemory;
            lock (sync)
            {
                ended = true;
                waiting = new ConcurrentQueue<PageToCrawl>(queue);
                leftInMemory = inFlight.ToList();
            }
            log.Info("Crawl ended, " + waiting.Count + " pages waiting, " + leftInMemory.Count + " in flight");
            if (config.IsSaveLinksEnabled)
                SaveLinks(waiting.Concat(leftInMemory));
            Raise(ELinksHisotry, new PagesCrawlHistoryArgs(waiting));
            foreach (PageToCrawl p in leftInMemory)
                Raise(MyBackupLinksOnStop, new MyBackupLinksOnStopArg(p));
            Raise(ESearchComplete, new SearchComplete());
        }

        /// <summary>Writes the pages left, one address a line, to UnprocesssedLinks.dat in the form's temp folder (its GetTempFile).</summary>
        private static void SaveLinks(IEnumerable<PageToCrawl> pages)
        {
            try
            {
                string name = AppDomain.CurrentDomain.FriendlyName;
                string folder = Path.Combine(Path.GetTempPath(), name.Substring(0, name.IndexOf('.')));
                Directory.CreateDirectory(folder);
                File.WriteAllLines(folder + @"\" + "UnprocesssedLinks.dat", pages.Select(p => p.Uri.AbsoluteUri));
            }
            catch (Exception ex)
            {
                log.Warn("Unprocessed links not saved: " + ex.Message);
            }
        }

        /// <summary>One page on a worker thread. A page stopped before its completion is left in inFlight for MyBackupLinksOnStop.</summary>
        private void Work(PageToCrawl page, bool searchEngine)
        {
            bool done = false;
            try
            {
                bool viaBrowser = searchEngine && config.bUseBrowserforSearchEngine;
                if (!viaBrowser && !WaitTurn(page, searchEngine)) return;
                if (IsStopping()) return;
                Raise(PageCrawlStartingAsync, new PageCrawlStartingArgs(page));
                if (viaBrowser)
                {
                    done = true;
                    ToBrowser(page);
                    return;
                }
                Uri finalUri;
                string content = Fetch(page, out finalUri);
                lock (sync)
                {
                    if (stopping) return;
                    done = true;
                    inFlight.Remove(page);
                    if (searchEngine) lastSearchRowId = page.rowId;
                }
                CrawledPage crawled = new CrawledPage(page.Uri);
                crawled.rowId = page.rowId;
                crawled.RawContent = content;
                if (MustHaveMatches(page.Uri))
                    Raise(PageCrawlCompletedAsync, new PageCrawlCompletedArgs(crawled));
                if (content.Length > 0)
                {
                    if (searchEngine)
                        QueueResultLinks(crawled, finalUri, content);
                    else
                        QueueLinks(page, crawled, finalUri, content);
                }
            }
            catch (Exception) { }
            finally
            {
                lock (sync)
                {
                    if (done || !stopping) inFlight.Remove(page);
                    requests.Remove(page);
                    busy--;
                }
                wake.Set();
            }
        }

        private bool IsStopping() { return stopping; }

        /// <summary>Waits for the host's (or the search engines') next free slot; false if a stop came first.</summary>
        private bool WaitTurn(PageToCrawl page, bool searchEngine)
        {
            TimeSpan wait;
            if (searchEngine)
            {
                long min = config.MinSearchEningeMinCrawlDelayPerDomainMilliSeconds;
                long max = config.MinSearchEningeMaxCrawlDelayPerDomainMilliSeconds;
                long gap = Math.Max(0L, min);
                if (max > min)
                    lock (random) gap = min + (long)(random.NextDouble() * (max - min));
                wait = limiter.Reserve(SearchEngineKey, gap);
            }
            else
                wait = limiter.Reserve(page.Uri.Host.ToLowerInvariant(), config.MinCrawlDelayPerDomainMilliSeconds);
            DateTime until = DateTime.UtcNow + wait;
            while (DateTime.UtcNow < until)
            {
                if (IsStopping()) return false;
                Thread.Sleep(Math.Max(1, Math.Min(50, (int)(until - DateTime.UtcNow).TotalMilliseconds)));
            }
            return true;
        }

        /// <summary>Hands a search-engine page to the form's browser, synchronously on the UI thread, one at a time.</summary>
        private void ToBrowser(PageToCrawl page)
        {
            lock (browserLock)
            {
                if (IsStopping()) return;
                SearchEngineLinkArgs args = new SearchEngineLinkArgs(page);
                if (uiContext != null)
                    uiContext.Send(delegate { Raise(SearchEnginePageLink, args); }, null);
                else
                    Raise(SearchEnginePageLink, args);
                lock (sync)
                {
                    lastSearchRowId = page.rowId;
                    if (!config.bExtractDatafromSearchEngineOnly)
                        browserPendingSince = DateTime.UtcNow; // the links come back through PassSearchEnginePage
                }
            }
        }

        private bool MustHaveMatches(Uri uri)
        {
            List<string> parts;
            lock (sync) parts = mustHaveParts;
            if (parts.Count == 0) return true;
            string url = uri.AbsoluteUri.ToLowerInvariant();
            return parts.Any(p => url.Contains(p));
        }

        /// <summary>Follows an ordinary page's links within the depth and external-link rules.</summary>
        private void QueueLinks(PageToCrawl page, CrawledPage crawled, Uri baseUri, string html)
        {
            string reason = null;
            if (page.Depth + 1 > config.MaxCrawlDepth)
                reason = "Maximum crawl depth reached";
            else if (!config.IsExternalPageLinksCrawlingEnabled && page.Uri.Host.ToLowerInvariant() != page.RootHost)
                reason = "Links on external pages are not followed";
            if (reason != null)
            {
                Raise(PageLinksCrawlDisallowedAsync, new PageLinksCrawlDisallowedArgs(crawled, reason));
                return;
            }
            foreach (Uri link in HrefExtractor.Extract(html, baseUri))
            {
                if (IsStopping()) return;
                Enqueue(link, page.rowId, page.Depth + 1, page.RootHost, 0, false);
            }
        }

        /// <summary>Takes up to the configured number of links to other hosts from a search-engine page, each as a new root.</summary>
        private void QueueResultLinks(PageToCrawl page, Uri baseUri, string html)
        {
            if (config.bExtractDatafromSearchEngineOnly)
            {
                CrawledPage crawled = page as CrawledPage ?? new CrawledPage(page.Uri);
                crawled.rowId = page.rowId;
                Raise(PageLinksCrawlDisallowedAsync, new PageLinksCrawlDisallowedArgs(crawled, "Data is extracted from search engine pages only"));
                return;
            }
            long cap;
            bool asRoot;
            lock (sync) { cap = seMaxExternal; asRoot = seUrlRoot; }
            string engine = baseUri.Host.ToLowerInvariant();
            string engineBase = engine.StartsWith("www.") ? engine.Substring(4) : engine;
            long taken = 0;
            foreach (Uri link in HrefExtractor.Extract(html, baseUri))
            {
                if (cap > 0 && taken >= cap) break;
                string host = link.Host.ToLowerInvariant();
                if (host == engineBase || host.EndsWith("." + engineBase)) continue; // the engine's own pages
                // A result starts a new root at depth 0, or, when results are not roots, counts one level below the engine page.
                if (Enqueue(link, page.rowId, asRoot ? 0 : 1, null, 0, false))
                    taken++;
            }
        }

        /// <summary>Downloads a page; "" on any failure or for a content type not configured for download.</summary>
        private string Fetch(PageToCrawl page, out Uri finalUri)
        {
            finalUri = page.Uri;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(page.Uri);
                request.UserAgent = config.UserAgentString;
                request.Proxy = config.ProxyServer;
                request.AllowAutoRedirect = true;
                request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                request.Timeout = 30000;
                request.ReadWriteTimeout = 30000;
                request.ServicePoint.ConnectionLimit = Math.Max(request.ServicePoint.ConnectionLimit, config.MaxConcurrentThreads);
                lock (sync)
                {
                    if (stopping) return "";
                    requests[page] = request;
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    log.Info("Page fetched " + page.Uri.AbsoluteUri + ": " + (int)response.StatusCode + " " + response.StatusDescription);
                    finalUri = response.ResponseUri ?? page.Uri;
                    string type = (response.ContentType ?? "").Split(';')[0].Trim().ToLowerInvariant();
                    bool allowed = (config.DownloadableContentTypes ?? "").Split(',')
                        .Select(t => t.Trim().ToLowerInvariant()).Any(t => t.Length > 0 && type == t);
                    if (!allowed) return "";
                    Encoding encoding = Encoding.UTF8;
                    string contentType = response.ContentType ?? "";
                    int at = contentType.IndexOf("charset=", StringComparison.OrdinalIgnoreCase);
                    try
                    {
                        if (at >= 0)
                            encoding = Encoding.GetEncoding(contentType.Substring(at + 8).Split(';')[0].Trim().Trim('"'));
                    }
                    catch (ArgumentException) { }
                    using (Stream stream = response.GetResponseStream())
                    using (StreamReader reader = new StreamReader(stream, encoding))
                        return reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                log.Warn("Page failed " + page.Uri.AbsoluteUri + ": " + ex.Message);
                return "";
            }
        }

        private void Raise<T>(EventHandler<T> handler, T args) where T : EventArgs
        {
            if (handler == null) return;
            try { handler(this, args); }
            catch (Exception) { }
        }
    }
}
