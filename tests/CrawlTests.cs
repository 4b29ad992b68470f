using System;
using System.Collections.Concurrent;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BrideTor.Tests
{
    [Collection("window")]
    public class CrawlTests
    {
        /// <summary>
        /// Imports a table, puts Company in the query, checks one engine served here (its section
        /// name contains "Bing"), and presses Start: the engine page leads to each company's site.
        /// </summary>
        private static void Prepare(FormHost host, LocalSite site, TempDir dir, string csv)
        {
            var file = dir.File("leads.csv", csv);
            var loaderType = typeof(WebLeadExtactor).GetNestedType("FileLoader", System.Reflection.BindingFlags.NonPublic);
            var loader = Activator.CreateInstance(loaderType);
            loaderType.GetField("form").SetValue(loader, host.Form);
            loaderType.GetField("fileName").SetValue(loader, file);
            loaderType.GetField("header").SetValue(loader, true);
            loaderType.GetMethod("Load").Invoke(loader, null);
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
            });
            host.Click("btnIncludeColumn_Click");
        }

        [Fact]
        public void StartPutsEachSitesContactsIntoItsRow()
        {
            using (var dir = new TempDir())
            using (var site = new LocalSite())
            using (var host = new FormHost())
            {
                site.Search = q => "<a href='" + site.Site("/" + q.Trim('"').ToLower()) + "'>" + q + "</a> <a href='/search?q=next'>more</a>";
                site.Pages["/acme"] = "Call +44 20 7946 0958 or write to info@acme.test. <a href='/acme/team'>team</a>";
                site.Pages["/acme/team"] = "Sales: sales@acme.test";
                site.Pages["/globex"] = "Phone: 0049 30 1234567, mail hello@globex.test";
                site.Pages["/initech"] = "Nothing here but 12-05-2019.";
                Prepare(host, site, dir, "Company,City\nAcme,Paris\nGlobex,Berlin\nInitech,Rome\n");
                host.Click("FormWebLeadExtactor_Shown");
                Assert.True(FormHost.WaitFor(() => !(bool)host.Call("GetProcess", false), 120));
                Assert.True(FormHost.WaitFor(() => host.Get<ConcurrentQueue<Tuple<int, string, string>>>("tupleQueue").IsEmpty, 30));
                System.Threading.Thread.Sleep(1500);
                var table = host.Get<DataTable>("dataTable");
                Assert.Equal("info@acme.test, sales@acme.test", table.Rows[0]["NewEmail"]);
                Assert.Equal("+442079460958", table.Rows[0]["NewPhone"]);
                Assert.Equal("hello@globex.test", table.Rows[1]["NewEmail"]);
                Assert.Equal("0049301234567", table.Rows[1]["NewPhone"]);
                Assert.Equal("", table.Rows[2]["NewEmail"]);
                Assert.Equal("", table.Rows[2]["NewPhone"]);
                Assert.Equal(1, site.Count("/search?q=%22Acme%22"));
                Assert.Empty(host.TakeMessages());
            }
        }
    }
}
