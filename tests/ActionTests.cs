using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BrideTor.Tests
{
    [Collection("window")]
    public class ActionTests
    {
        private static readonly string[] AutoSaveFiles = { "GridData.csv", "stats.dat", "LinksProcessed.dat", "UnprocesssedLinks.dat" };

        private static string TempFile(FormHost host, string name)
        {
            return (string)host.Call("GetTempFile", name);
        }

        private static void DeleteAutoSave(FormHost host)
        {
            foreach (var name in AutoSaveFiles) File.Delete(TempFile(host, name));
        }

        /// <summary>Registered, a stopped run saves the grid, counters, fetched and unprocessed links; a new start reloads them.</summary>
        [Fact]
        public void AutoSaveThenLoadAutoSaveRestoresGridCountersHistoryAndQueue()
        {
            LMDEProcessorLib.Crawler.SetRegistered(true);
            try
            {
                using (var dir = new TempDir())
                using (var site = new LocalSite())
                {
                    var companies = Enumerable.Range(0, 12).Select(i => "C" + i).ToArray();
                    string[] left, fetched;
                    using (var host = new FormHost())
                    {
                        DeleteAutoSave(host);
                        // The run is stopped with pages left waiting.
                        site.Delay = 300;
                        CrawlTests.Prepare(host, site, dir, "Company,City\n" + string.Concat(companies.Select(c => c + ",X\n")));
                        host.Do(() => host.Get<ComboBox>("comboThread").SelectedItem = "1");
                        host.Click("tsStartCrawling_Click");
                        Assert.True(FormHost.WaitFor(() => site.Total >= 3, 30));
                        host.Click("btnStop_Click");
                        CrawlTests.WaitForEnd(host);
                        // The run's last pages reopen LinksProcessed.dat after its end closed it (TakeData), so close it again.
                        host.Call("StopThread");
                        left = host.Get<ConcurrentQueue<Abot.Poco.PageToCrawl>>("pageQueue").Select(p => p.Uri.AbsoluteUri).OrderBy(u => u).ToArray();
                        Assert.NotEmpty(left);
                        Assert.Contains("Page fetched http://127.0.0.1:" + site.Port + "/search?q=%22C0%22: 200", File.ReadAllText("log.txt")); // View log's file
                        fetched = File.ReadAllLines(TempFile(host, "LinksProcessed.dat"));
                        Assert.NotEmpty(fetched);
                        Assert.Contains("C11,X", File.ReadAllText(TempFile(host, "GridData.csv")));
                        Assert.Matches("^[0-9]+;", File.ReadAllText(TempFile(host, "stats.dat")));
                    }
                    using (var host = new FormHost())
                    {
                        try
                        {
                            // Static, so the first window's are still here; a new process starts without them.
                            host.Set("pageQueue", null);
                            host.Set("sharedItems", new ConcurrentDictionary<string, object>());
                            var grid = host.Get<DataGridView>("dgvLeads");
                            host.Click("LoadAutoSave_Click");
                            // The queue is the last thing LoadAutoSaveData restores.
                            Assert.True(FormHost.WaitFor(() =>
                            {
                                var q = host.Get<ConcurrentQueue<Abot.Poco.PageToCrawl>>("pageQueue");
                                return q != null && q.Select(p => p.Uri.AbsoluteUri).OrderBy(u => u).SequenceEqual(left);
                            }, 20));
                            string[] names = null;
                            host.Do(() => names = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells["Company"].Value).ToArray());
                            Assert.Equal(companies, names);
                            Assert.True(fetched.All(host.Get<ConcurrentDictionary<string, object>>("sharedItems").ContainsKey));
                            Assert.True(FormHost.WaitFor(() => host.Get<Label>("lblUrlInQueue").Text == left.Length.ToString(), 5));
                        }
                        finally
                        {
                            DeleteAutoSave(host);
                        }
                    }
                }
            }
            finally
            {
                LMDEProcessorLib.Crawler.SetRegistered(false);
            }
        }

        /// <summary>Free version: nothing is auto-saved and the two views refuse with their message.</summary>
        [Fact]
        public void FreeVersionSavesNothingAndRefusesTheLinkViews()
        {
            using (var host = new FormHost())
            {
                DeleteAutoSave(host);
                host.Call("AutoSaveGrid");
                host.Call("SaveFetchedLink", "http://127.0.0.1/done.html");
                Assert.False(File.Exists(TempFile(host, "GridData.csv")));
                Assert.False(File.Exists(TempFile(host, "LinksProcessed.dat")));
                host.Click("ViewFetchedLinks_Click");
                host.Click("ViewUnprocessedLinks_Click");
                Assert.Equal(new[]
                {
                    "We cannot show this in free version. Please register full version",
                    "We cannot show the links in free version. Please register full version"
                }, host.TakeMessages());
            }
        }

        /// <summary>Closing is refused while a run goes, asked otherwise; Exit closes on Yes.</summary>
        [Fact]
        public void ClosingIsRefusedDuringARunAndAskedOtherwise()
        {
            using (var host = new FormHost())
            {
                host.Set("blnCrawling", true);
                host.Do(() => host.Form.Close());
                Assert.Contains("Please first stop it", host.TakeMessages().Single());
                Assert.True(host.Form.Visible);
                host.Set("blnCrawling", false);
                host.Answer = DialogResult.No;
                host.Click("Exit_Click");
                Assert.StartsWith("Are you sure to close", host.TakeMessages().Single());
                Assert.True(host.Form.Visible);
                host.Answer = DialogResult.Yes;
                host.Click("Exit_Click");
                Assert.True(FormHost.WaitFor(() => host.Form.IsDisposed || !host.Form.Visible, 10));
            }
        }
    }
}
