// Stand-in for the customised Abot crawler library, written from the program's callers.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using Abot.Poco;

namespace Abot.Crawler
{
    /// <summary>Crawl settings; numeric members fed from long settings are long.</summary>
    public class CrawlConfiguration
    {
        /// <summary>
        /// The defaults here differ from Abot's own constructor. This stub starts
        /// MaxConcurrentThreads at 1 and leaves MaxCrawlDepth and MaxPagesToCrawl at 0, where Abot
        /// uses 10, 100 and 1000. It also turns on both external-crawling flags, which Abot leaves
        /// off, and it accepts text/plain along with text/html.
        /// </summary>
        public CrawlConfiguration()
        {
            DownloadableContentTypes = "text/html, text/plain";
            IsExternalPageCrawlingEnabled = true;
            IsExternalPageLinksCrawlingEnabled = true;
            MaxConcurrentThreads = 1;
            UserAgentString = "Mozilla/5.0 (compatible; Abot)";
            ConfigurationExtensions = new Dictionary<string, string>();
        }

        public int CrawlTimeoutSeconds { get; set; }
        public string DownloadableContentTypes { get; set; }
        public bool IsExternalPageCrawlingEnabled { get; set; }
        public bool IsExternalPageLinksCrawlingEnabled { get; set; }
        public int MaxCrawlDepth { get; set; }
        public int MaxConcurrentThreads { get; set; }
        public bool IsRespectRobotsDotTextEnabled { get; set; }
        public bool IsUriRecrawlingEnabled { get; set; }
        public long MaxPagesToCrawl { get; set; }
        public long MaxPagesToCrawlPerSearchEngine { get; set; }
        public long MaxPagesToCrawlPerDomain { get; set; }
        public long MinCrawlDelayPerDomainMilliSeconds { get; set; }
        public long MinSearchEningeMinCrawlDelayPerDomainMilliSeconds { get; set; }
        public long MinSearchEningeMaxCrawlDelayPerDomainMilliSeconds { get; set; }
        public string UserAgentString { get; set; }
        public bool bUseBrowserforSearchEngine { get; set; }
        public bool bExtractDatafromSearchEngineOnly { get; set; }
        public bool IsSaveLinksEnabled { get; set; }
        public IWebProxy ProxyServer { get; set; }
        public Dictionary<string, string> ConfigurationExtensions { get; set; }
    }

    public class PageCrawlStartingArgs : EventArgs
    {
        public PageCrawlStartingArgs(PageToCrawl page) { PageToCrawl = page; }
        public PageToCrawl PageToCrawl { get; private set; }
    }

    public class PageCrawlCompletedArgs : EventArgs
    {
        public PageCrawlCompletedArgs(CrawledPage page) { CrawledPage = page; }
        public CrawledPage CrawledPage { get; private set; }
    }

    public class PageCrawlDisallowedArgs : EventArgs
    {
        public PageCrawlDisallowedArgs(PageToCrawl page, string reason) { PageToCrawl = page; DisallowedReason = reason; }
        public PageToCrawl PageToCrawl { get; private set; }
        public string DisallowedReason { get; private set; }
    }

    public class PageLinksCrawlDisallowedArgs : EventArgs
    {
        public PageLinksCrawlDisallowedArgs(CrawledPage page, string reason) { CrawledPage = page; DisallowedReason = reason; }
        public CrawledPage CrawledPage { get; private set; }
        public string DisallowedReason { get; private set; }
    }

    public class PagesCrawlHistoryArgs : EventArgs
    {
        public PagesCrawlHistoryArgs(ConcurrentQueue<PageToCrawl> pages) { _pagesToCrawl = pages; }
        public ConcurrentQueue<PageToCrawl> _pagesToCrawl;
    }

    public class MyBackupLinksOnStopArg : EventArgs
    {
        public MyBackupLinksOnStopArg(PageToCrawl p) { page = p; }
        public PageToCrawl page;
    }

    public class SearchEngineLinkArgs : EventArgs
    {
        public SearchEngineLinkArgs(PageToCrawl page) { PageToCrawl = page; }
        public PageToCrawl PageToCrawl { get; private set; }
    }

    public class ErrorMsg : EventArgs
    {
        public ErrorMsg(string msg) { errorMsg = msg; }
        public string errorMsg;
    }

    public class SearchComplete : EventArgs
    {
    }
}
