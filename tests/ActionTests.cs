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
            return (string)host.Call("get_TempFile", name);
        }

        private static void DeleteAutoSave(FormHost host)
        {
            foreach (var name in AutoSaveFiles) File.Delete(TempFile(host, name));
        }

        /// <summary>Job 12: registered, the grid, counters and fetched links are saved; a new start reloads them.</summary>
        [Fact]
        public void AutoSaveThenLoadAutoSaveRestoresGridCountersHistoryAndQueue()
        {
            LMDEProcessorLib.Crawler.SetRegistered(true);
            try
            {
                using (var dir = new TempDir())
                {
                    var csv = dir.File("people.csv", "Name,City\nAnn Lee,Leeds\nBob Roe,York\n");
                    using (var host = new FormHost())
                    {
                        DeleteAutoSave(host);
                        host.OnDialog = d =>
                        {
                            var imp = d as Import;
                            if (imp == null) return false;
                            imp.fileName = csv;
                            imp.hasHeaderCol = true;
                            imp.DialogResult = DialogResult.OK;
                            return true;
                        };
                        host.Click("Import_Click");
                        var grid = host.Get<DataGridView>("dgvLeads");
                        Assert.True(FormHost.WaitFor(() => grid.ColumnCount == 4, 20));
                        host.Do(() => host.Get<Label>("lblUrlInQueue").Text = "7");
                        host.Call("SaveFetchedLink", "http://127.0.0.1/done.html");
                        host.Call("StopThread"); // the end of a run: saves the grid, closes the files
                        Assert.Contains("Bob Roe,York", File.ReadAllText(TempFile(host, "GridData.csv")));
                        Assert.StartsWith("7;", File.ReadAllText(TempFile(host, "stats.dat")));
                        File.WriteAllText(TempFile(host, "UnprocesssedLinks.dat"), "http://127.0.0.1/next.html\n");
                    }
                    using (var host = new FormHost())
                    {
                        try
                        {
                            var grid = host.Get<DataGridView>("dgvLeads");
                            host.Click("LoadAutoSave_Click");
                            // The queue is the last thing LoadAutoSaveData restores.
                            Assert.True(FormHost.WaitFor(() =>
                            {
                                var q = host.Get<ConcurrentQueue<Abot.Poco.PageToCrawl>>("pageQueue");
                                return q != null && q.Any(p => p.Uri.AbsoluteUri == "http://127.0.0.1/next.html");
                            }, 20));
                            string[] names = null;
                            host.Do(() => names = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells["Name"].Value).ToArray());
                            Assert.Equal(new[] { "Ann Lee", "Bob Roe" }, names);
                            Assert.True(host.Get<ConcurrentDictionary<string, object>>("sharedItems").ContainsKey("http://127.0.0.1/done.html"));
                            var count = host.Get<ConcurrentQueue<Abot.Poco.PageToCrawl>>("pageQueue").Count.ToString();
                            Assert.True(FormHost.WaitFor(() => host.Get<Label>("lblUrlInQueue").Text == count, 5));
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

        /// <summary>Job 12, free version: nothing is auto-saved and the two views refuse with their message.</summary>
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

        /// <summary>Job 14: closing is refused while a run goes, asked otherwise; Exit closes on Yes.</summary>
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
