// Stand-in for the customised Abot crawler library, written from the program's callers.
using System;
using System.Collections.Generic;
using HtmlAgilityPack;

namespace Abot.Core
{
    /// <summary>
    /// Spaces out requests that share a key (a host, or one key for all search-engine pages):
    /// each Reserve books the next start time for that key and returns how long to wait for it.
    /// </summary>
    public class HostRateLimiter
    {
        private readonly Dictionary<string, DateTime> nextStart = new Dictionary<string, DateTime>();

        public TimeSpan Reserve(string key, long gapMilliseconds)
        {
            lock (nextStart)
            {
                DateTime now = DateTime.UtcNow;
                DateTime at;
                if (!nextStart.TryGetValue(key, out at) || at < now)
                    at = now;
                nextStart[key] = at.AddMilliseconds(Math.Max(0L, gapMilliseconds));
                return at - now;
            }
        }
    }
}

namespace Abot.Util
{
    /// <summary>Pulls the &lt;a href&gt; links out of HTML: resolved against the page, http/https only, no fragment, no repeats.</summary>
    public static class HrefExtractor
    {
        public static List<Uri> Extract(string html, Uri baseUri)
        {
            List<Uri> links = new List<Uri>();
            if (string.IsNullOrEmpty(html) || baseUri == null)
                return links;
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.LoadHtml(html);
            HtmlNodeCollection anchors = doc.DocumentNode.SelectNodes("//a[@href]");
            if (anchors == null)
                return links;
            HashSet<string> seen = new HashSet<string>();
            foreach (HtmlNode a in anchors)
            {
                string href = HtmlEntity.DeEntitize(a.GetAttributeValue("href", "")).Trim();
                Uri uri;
                if (href.Length == 0 || !Uri.TryCreate(baseUri, href, out uri))
                    continue;
                if (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps)
                    continue;
                if (uri.Fragment.Length > 0)
                    uri = new Uri(uri.GetComponents(UriComponents.AbsoluteUri & ~UriComponents.Fragment, UriFormat.UriEscaped));
                if (seen.Add(uri.AbsoluteUri))
                    links.Add(uri);
            }
            return links;
        }
    }
}
