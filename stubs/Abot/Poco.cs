// Stand-in for the customised Abot crawler library, written from the program's callers.
using System;

namespace Abot.Poco
{
    /// <summary>A page waiting to be crawled; rowId ties it to the grid row it was seeded from (-1 = none).</summary>
    public class PageToCrawl
    {
        public PageToCrawl() { rowId = -1; }

        public PageToCrawl(Uri uri) : this() { Uri = uri; }

        public Uri Uri { get; set; }

        public int rowId { get; set; }

        // Crawler bookkeeping: link depth from the page's root, the root's host, and the kind
        // (0 ordinary page, 1 seed, 2 page added through AddURLInSearch).
        internal int Depth;
        internal string RootHost;
        internal int Kind;
    }

    /// <summary>A fetched page; RawContent is "" when the fetch failed.</summary>
    public class CrawledPage : PageToCrawl
    {
        private string rawContent = "";

        public CrawledPage(Uri uri) : base(uri) { }

        public string RawContent
        {
            get { return rawContent; }
            set { rawContent = value ?? ""; }
        }
    }
}
