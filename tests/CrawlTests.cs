using System;
using System.Collections.Concurrent;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace BrideTor.Tests
{
    [Collection("window")]
    public class CrawlTests
    {
        /// <summary>
        /// Imports a table, puts Company in the query, checks one engine served here (its section
        /// name contains "Bing") and sets the Settings boxes that Start reads: no delays, then the
        /// given extra values.
        /// </summary>
        internal static void Prepare(FormHost host, LocalSite site, TempDir dir, string csv, params string[] boxes)
        {
            host.Reply = text => text.Contains("Internet Explorer") ? DialogResult.No : DialogResult.Yes;
            host.Click("ClearHistory_Click");
            var file = dir.File("leads.csv", csv);
            var loaderType = typeof(WebLeadExtactor).GetNestedType("FileLoader", System.Reflection.BindingFlags.NonPublic);
            var loader = Activator.CreateInstance(loaderType);
            loaderType.GetField("form").SetValue(loader, host.Form);
            loaderType.GetField("fileName").SetValue(loader, file);
            loaderType.GetField("header").SetValue(loader, true);
            loaderType.GetMethod("Load").Invoke(loader, null);
            if (site.Search == null)
                site.Search = q => "<a href='" + site.Site("/" + q.Trim('"').ToLower()) + "'>" + q + "</a> <a href='/search?q=next'>more</a>";
            host.Do(() =>
            {
                var columns = host.Get<ListView>("lvDgvColumns");
                columns.Items.Cast<ListViewItem>().First(i => i.Text == "Company").Selected = true;
                var engines = host.Get<ListView>("lvFilters");
                foreach (ListViewItem item in engines.Items) item.Checked = false;
                var local = engines.Items.Add("Bing Local");
                local.SubItems.Add("International");
                local.SubItems.Add(site.EngineUrl);
                local.Checked = true;
                var settings = host.Get<Settings>("settings");
                var values = new[] { "textBoxDelay", "0", "txtSearchEngineMinDelay", "0", "txtSearchEngineMaxDelay", "0" }.Concat(boxes).ToArray();
                for (int i = 0; i < values.Length; i += 2)
                    ((Control)FormHost.Read(settings, values[i])).Text = values[i + 1];
            });
            host.Click("btnIncludeColumn_Click");
            host.TakeMessages();
        }

        private static void Start(FormHost host)
        {
            host.Click("tsStartCrawling_Click");
            WaitForEnd(host);
        }

        /// <summary>Waits until the run has ended (the stop notice gone too) and its fetched pages are processed.</summary>
        internal static void WaitForEnd(FormHost host)
        {
            Assert.True(FormHost.WaitFor(() => { bool over = false; host.Do(() => over = !(bool)host.Call("GetProcess", false) && !host.Get<Label>("lblProcessingText").Visible); return over; }, 120), "run not over");
            Assert.True(FormHost.WaitFor(() => host.Get<ConcurrentQueue<Tuple<int, string, string>>>("tupleQueue").IsEmpty, 30));
            Thread.Sleep(1500);
        }

        private static void Company(LocalSite site)
        {
            site.Pages["/acme"] = "Call +44 20 7946 0958 or write to info@acme.test. <a href='/acme/team'>team</a>";
            site.Pages["/acme/team"] = "Sales: sales@acme.test <a href='/acme/deep'>deep</a> <a href='/acme/skipme'>x</a>"
                + " <a href='http://127.0.0.1:" + site.Port + "/outside'>out</a>";
            site.Pages["/globex"] = "Phone: 0049 30 1234567, mail hello@globex.test";
            site.Pages["/initech"] = "Nothing here but 12-05-2019.";
        }

        /// <summary>Each row's query leads to its site, whose contacts land in that row only.</summary>
        [Fact]
        public void StartPutsEachSitesContactsIntoItsRow()
        {
            using (var dir = new TempDir())
            using (var site = new LocalSite())
            using (var host = new FormHost())
            {
                Company(site);
                Prepare(host, site, dir, "Company,City\nAcme,Paris\nGlobex,Berlin\nInitech,Rome\n");
                Start(host);
                var table = host.Get<DataTable>("dataTable");
                // Two threads take the pages, so the two pages' addresses come in either order.
                Assert.Equal(new[] { "info@acme.test", "sales@acme.test" }, ((string)table.Rows[0]["NewEmail"]).Split(new[] { ", " }, StringSplitOptions.None).OrderBy(m => m));
                Assert.Equal("+442079460958", table.Rows[0]["NewPhone"]);
                Assert.Equal("hello@globex.test", table.Rows[1]["NewEmail"]);
                Assert.Equal("0049301234567", table.Rows[1]["NewPhone"]);
                Assert.Equal("", table.Rows[2]["NewEmail"]);
                Assert.Equal("", table.Rows[2]["NewPhone"]);
                Assert.Equal(1, site.Count("/search?q=%22Acme%22"));
                Assert.Equal("5", host.Get<Label>("lblComplete").Text);
                host.Do(() =>
                {
                    Assert.True(host.Get<ToolStripButton>("tsStartCrawling").Enabled);
                    Assert.True(host.Get<TableLayoutPanel>("tableLayoutPanel").Controls.Cast<Control>().All(c => c.Enabled));
                    Assert.False(host.Get<Panel>("pnlStatus").Visible);
                });
                Assert.Empty(host.TakeMessages());
            }
        }

        /// <summary>Start refuses with its message: no table (and opens Import), no query column, no engine.</summary>
        [Fact]
        public void StartRefusesWithoutTableColumnOrEngine()
        {
            using (var dir = new TempDir())
            using (var site = new LocalSite())
            using (var host = new FormHost())
            {
                host.Click("tsStartCrawling_Click");
                var messages = host.TakeMessages();
                Assert.StartsWith("Please import", messages[0]);
                Assert.Equal("Import", messages[1]);
                Prepare(host, site, dir, "Company,City\nAcme,Paris\n");
                host.Click("btnRemoveColumn_Click");
                host.Do(() => host.Get<ListView>("lvsearchColumns").Items[0].Selected = true);
                host.Click("btnRemoveColumn_Click");
                host.Click("tsStartCrawling_Click");
                Assert.Equal(new[] { "Please select atleast one colum on the base search will be performed." }, host.TakeMessages());
                host.Do(() => host.Get<ListView>("lvDgvColumns").Items.Cast<ListViewItem>().First(i => i.Text == "Company").Selected = true);
                host.Click("btnIncludeColumn_Click");
                host.Do(() => host.Get<ListView>("lvFilters").Items.Cast<ListViewItem>().Last().Checked = false);
                host.Click("tsStartCrawling_Click");
                Assert.Equal(new[] { "Please select one or more search engines from search engine list." }, host.TakeMessages());
                Assert.Equal(0, site.Total);
            }
        }

        /// <summary>Depth, the skip list and the same-domain rule of the settings, then the engine page limit.</summary>
        [Fact]
        public void CrawlFollowsDepthSkipListDomainAndPageLimits()
        {
            using (var dir = new TempDir())
            using (var site = new LocalSite())
            {
                Company(site);
                using (var host = new FormHost())
                {
                    Prepare(host, site, dir, "Company,City\nAcme,Paris\n", "richSkipURLParsing", "SKIPME");
                    Start(host);
                }
                Assert.Equal(1, site.Count("localhost/acme/team"));
                Assert.Equal(0, site.Count("/acme/deep"));
                Assert.Equal(0, site.Count("/acme/skipme"));
                Assert.Equal(0, site.Count("/outside"));
                PageLimit(site, dir);
            }
        }

        private static void PageLimit(LocalSite site, TempDir dir)
        {
            using (var host = new FormHost())
            {
                Prepare(host, site, dir, "Company,City\nGlobex,Berlin\nInitech,Rome\nUmbrella,Oslo\n", "textBoxMaxSearchEnginePages", "1");
                Start(host);
                Assert.Equal(1, site.Requests.Count(r => r.StartsWith("127.0.0.1/search?q=%22") && !r.Contains("Acme")));
            }
        }

        /// <summary>
        /// With "skip processed" (phrase queries) a rerun starts from the page the page limit
        /// left, for that page's row; then it fetches nothing until the history is cleared.
        /// </summary>
        [Fact]
        public void RerunSkipsCrawledPagesUntilHistoryIsCleared()
        {
            using (var dir = new TempDir())
            using (var site = new LocalSite())
            using (var host = new FormHost())
            {
                Company(site);
                site.Search = q => q.Contains("Globex") ? "<a href='" + site.Site("/globex") + "'>Globex</a>" : "none";
                Prepare(host, site, dir, "Company,City\nInitech,Rome\nGlobex,Berlin\n", "textBoxMaxPagesPerSearch", "2");
                Start(host);
                Assert.Equal(0, site.Count("localhost/globex"));
                Start(host);
                var table = host.Get<DataTable>("dataTable");
                Assert.Equal("", table.Rows[0]["NewEmail"]);
                Assert.Equal("hello@globex.test", table.Rows[1]["NewEmail"]);
                var first = site.Total;
                host.TakeMessages();
                host.Click("tsStartCrawling_Click");
                Assert.Contains(host.TakeMessages(), m => m.StartsWith("Already crawled and processed"));
                Assert.Equal(first, site.Total);
                host.Click("ClearHistory_Click");
                Start(host);
                Assert.Equal(2, site.Count("/search?q=%22Globex%22"));
            }
        }

        /// <summary>Pause holds the crawl, resume lets it go on; stop asks and ends even a paused run, and the button reads Pause again.</summary>
        [Fact]
        public void PauseResumeAndStop()
        {
            using (var dir = new TempDir())
            using (var site = new LocalSite())
            using (var host = new FormHost())
            {
                site.Delay = 300;
                var rows = new StringBuilder("Company,City\n");
                for (int i = 0; i < 12; i++) rows.Append("C" + i + ",X\n");
                Prepare(host, site, dir, rows.ToString());
                host.Do(() => host.Get<ComboBox>("comboThread").SelectedItem = "1");
                host.Click("tsStartCrawling_Click");
                Assert.True(FormHost.WaitFor(() => site.Total >= 2, 30));
                host.Click("btnPause_Click");
                Thread.Sleep(1000);
                var paused = site.Total;
                Thread.Sleep(2000);
                Assert.Equal(paused, site.Total);
                Assert.Equal("      Resume", host.Get<Button>("btnPause").Text);
                host.Click("btnPause_Click");
                Assert.True(FormHost.WaitFor(() => site.Total > paused, 20));
                host.Click("btnPause_Click");
                host.Click("btnStop_Click");
                Assert.Contains(host.TakeMessages(), m => m.StartsWith("Are you sure to stop"));
                Assert.True(FormHost.WaitFor(() => !(bool)host.Call("GetProcess", false), 20), "still crawling");
                Assert.True(FormHost.WaitFor(() => { bool on = false; host.Do(() => on = host.Get<ToolStripButton>("tsStartCrawling").Enabled && !host.Get<Label>("lblProcessingText").Visible); return on; }, 20), "controls");
                Assert.True(site.Total < 24);
                Assert.Equal("    Pause", host.Get<Button>("btnPause").Text);
                Assert.Empty(host.TakeMessages());
            }
        }

        /// <summary>
        /// Past the free row limit the run stops with the program's message, also after a
        /// Stop answered No and again on the next Start; activation is refused.
        /// </summary>
        [Fact]
        public void FreeVersionStopsAtTheRowLimit()
        {
            using (var dir = new TempDir())
            using (var site = new LocalSite())
            using (var host = new FormHost())
            {
                var rows = new StringBuilder("Company,City\n");
                for (int i = 0; i < 1001; i++) rows.Append("C" + i + ",X\n");
                Prepare(host, site, dir, rows.ToString(), "txtSearchEngineMinDelay", "200", "txtSearchEngineMaxDelay", "300");
                site.Delay = 1000;
                host.Reply = text => text.StartsWith("Are you sure") ? DialogResult.No : DialogResult.Yes;
                host.Click("tsStartCrawling_Click");
                host.Click("btnStop_Click");
                for (int run = 0; run < 2; run++)
                {
                    if (run == 1) host.Click("tsStartCrawling_Click");
                    Assert.True(FormHost.WaitFor(() => host.Messages.Any(m => m.Contains("Please get registered")), 60), "no limit in run " + run);
                    WaitForEnd(host);
                    host.TakeMessages();
                }
                Assert.True(site.Total < 50);
                bool visible = false;
                host.Do(() => visible = host.Get<ToolStripButton>("btnHelp").Visible);
                Assert.True(visible);
                host.Click("Activate_Click");
                host.Do(() => visible = host.Get<ToolStripButton>("btnHelp").Visible);
                Assert.True(visible);
            }
        }
    }
}
