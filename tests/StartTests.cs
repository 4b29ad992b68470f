/*
 * Checks the main window at start: the engine list read from se.ini, the register button, an empty
 * contact grid and no messages. It then starts again from a folder holding only the .dat files, to
 * show the engines still load. The collection attribute on these test classes groups them in the
 * "window" collection, so xUnit runs them one after another and not in parallel.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BrideTor.Tests
{
    [Collection("window")]
    public class StartTests
    {
        /// <summary>The window opens unregistered with the engines of se.ini listed.</summary>
        [Fact]
        public void StartShowsEnginesAndRegisterButton()
        {
            using (var host = new FormHost())
            {
                // Each engine is one row: its name as text, with the URL pattern in SubItems[2].
                var engines = host.Get<ListView>("lvFilters");
                var names = engines.Items.Cast<ListViewItem>().Select(i => i.Text).ToList();
                Assert.Contains("Google International", names);
                Assert.Contains("Bing", names);
                var google = engines.Items.Cast<ListViewItem>().First(i => i.Text == "Google International");
                Assert.True(google.Checked);
                Assert.False(engines.Items.Cast<ListViewItem>().First(i => i.Text == "Bing").Checked);
                Assert.StartsWith("https://www.google.com/search?q=%search%", google.SubItems[2].Text);
                bool registerVisible = false;
                // Read inside host.Do, the same way the other tests reach the window's controls.
                host.Do(() => registerVisible = host.Get<ToolStripButton>("btnHelp").Visible);
                Assert.True(registerVisible);
                // No columns until something is imported.
                Assert.Equal(0, host.Get<DataGridView>("dgvLeads").ColumnCount);
                Assert.Empty(host.TakeMessages());
            }
            // Started from a folder that holds the .dat files but no se.ini, the engines still come
            // from the program's se.ini, as the INI calls read it.
            using (var dir = new TempDir())
            {
                // Only the .dat files are copied, so this folder has no se.ini of its own.
                foreach (var file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dat"))
                    File.Copy(file, Path.Combine(dir.Path, Path.GetFileName(file)));
                using (var host = new FormHost(dir.Path))
                    Assert.Contains("Bing", host.Get<ListView>("lvFilters").Items.Cast<ListViewItem>().Select(i => i.Text));
            }
        }
    }
}
