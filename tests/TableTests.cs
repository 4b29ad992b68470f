/*
 * Exercises the contact grid through the main form's toolbar handlers. Each dialog they open is
 * answered by an OnDialog callback that fills its controls and presses OK or Save. Import then
 * waits for the load thread. Headers, Rows and Items read the grid and list views inside h.Do
 * through On. The tests check imports from CSV, tab-separated text and workbooks, the query
 * preview and the URLs built from it, exports read back from disk, and the filters and clearing
 * that change the rows. Workbooks are written and read with the Excel interop library.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace BrideTor.Tests
{
    /// <summary>Import, queries, export, filters, clearing the contacts.</summary>
    [Collection("window")]
    public class TableTests
    {
        /// <summary>
        /// Has a header and three ragged rows: "Beta, Co,Rome,y,extra" splits into five fields and
        /// "Gamma" is one. The tests show rows cut or padded to the three header columns, with "
        /// Co" appearing as "Co".
        /// </summary>
        const string Csv = "Company,City,Site\nAcme,Paris,http://acme.example/a\nBeta, Co,Rome,y,extra\nGamma\n";

        static void Invoke(object o, string method, params object[] args)
        {
            // Walks up the base types, because DeclaredOnly lookups find a private handler only on
            // the type that declares it; MissingMethodException follows when no type has it.
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var m = t.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (m != null) { m.Invoke(o, args); return; }
            }
            throw new MissingMethodException(method);
        }

        /// <summary>Import through the toolbar handler and the Import dialog, then waits for the load thread.</summary>
        static void Import(FormHost h, string path, bool header)
        {
            h.OnDialog = d =>
            {
                ((TextBox)FormHost.Read(d, "txtFilePath")).Text = path;
                ((CheckBox)FormHost.Read(d, "chkHeaderRow")).Checked = header;
                Invoke(d, "btnOK_Click", null, EventArgs.Empty);
                return true;
            };
            h.Click("Import_Click");
            // Returns only once the load thread has ended, or fails once the 60 given to WaitFor
            // runs out.
            Assert.True(FormHost.WaitFor(() => !h.Get<Thread>("workerThread").IsAlive, 60));
            // An empty h.Do, so the form's thread has handled what the load left for it before the
            // grid is read.
            h.Do(() => { });
        }

        /// <summary>Export through the toolbar handler, typing the name into Mono's save dialog.</summary>
        static void Export(FormHost h, string path)
        {
            h.OnDialog = d =>
            {
                // The dialog handed to the callback is read through its "owner" field to reach the
                // save dialog's file-name box and Save handler.
                var dialog = FormHost.Read(d, "owner");
                ((ComboBox)FormHost.Read(dialog, "fileNameComboBox")).Text = path;
                Invoke(dialog, "OnClickOpenSaveButton", null, EventArgs.Empty);
                return true;
            };
            h.Click("tsExport_Click");
        }

        /// <summary>
        /// The value is captured inside h.Do and returned afterwards.
        /// </summary>
        static T On<T>(FormHost h, Func<T> f)
        {
            T r = default(T);
            h.Do(() => r = f());
            return r;
        }

        static string[] Headers(FormHost h)
        {
            return On(h, () => h.Get<DataGridView>("dgvLeads").Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray());
        }

        static string[][] Rows(FormHost h)
        {
            // The grid's empty new-row placeholder is skipped. Cell values are read with ToString,
            // so each cell must hold a value; empty cells hold "".
            return On(h, () => h.Get<DataGridView>("dgvLeads").Rows.Cast<DataGridViewRow>().Where(x => !x.IsNewRow)
                .Select(x => x.Cells.Cast<DataGridViewCell>().Select(c => c.Value.ToString()).ToArray()).ToArray());
        }

        static string[] Items(FormHost h, string list)
        {
            return On(h, () => h.Get<ListView>(list).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
        }

        /// <summary>Runs the filter dialog through ApplyFilters_Click: column (0 all, n the n-th grid column), action, entries.</summary>
        static void Filter(FormHost h, int column, int action, string entries)
        {
            h.OnDialog = d =>
            {
                ((ComboBox)FormHost.Read(d, "cmbColumn")).SelectedIndex = column;
                ((ComboBox)FormHost.Read(d, "cmbAction")).SelectedIndex = action;
                ((TextBox)FormHost.Read(d, "txtEntries")).Text = entries;
                Invoke(d, "btnOK_Click", null, EventArgs.Empty);
                return true;
            };
            h.Click("ApplyFilters_Click");
        }

        static void Select(FormHost h, string list, string item)
        {
            // Items are only ever selected, never deselected, so two calls before an include move
            // both items.
            h.Do(() => h.Get<ListView>(list).Items.Cast<ListViewItem>().First(i => i.Text == item).Selected = true);
        }

        [Fact]
        public void ImportCsvAndCancel()
        {
            using (var dir = new TempDir())
            using (var h = new FormHost())
            {
                Import(h, dir.File("a.csv", Csv), true);
                // The two contact columns come first, followed by the file's own columns.
                Assert.Equal(new[] { "NewEmail", "NewPhone", "Company", "City", "Site" }, Headers(h));
                // Extra fields are dropped, missing ones padded with "".
                Assert.Equal(new[] { "", "", "Beta", "Co", "Rome" }, Rows(h)[1]);
                Assert.Equal(new[] { "", "", "Gamma", "", "" }, Rows(h)[2]);
                // Only the file's columns are offered for queries, not the two contact columns.
                Assert.Equal(new[] { "Company", "City", "Site" }, Items(h, "lvDgvColumns"));
                var filters = h.Get<ImportFilters>("importFilters");
                // The import filters receive the same column names as the grid, contact columns
                // included.
                Assert.Equal(Headers(h), ((List<string>)FormHost.Read(filters, "columnNames")));
                h.TakeMessages();

                // With no callback the Import dialog closes without OK, so the grid keeps its five
                // columns and three rows.
                h.OnDialog = null;
                h.Click("Import_Click");
                Assert.Equal(5, Headers(h).Length);
                Assert.Equal(3, Rows(h).Length);
                Assert.Equal(new[] { "Import" }, h.TakeMessages());
            }
        }

        /// <summary>Tab-separated text without a header row, after a .csv: "Column n" names, the first line kept as data, the .csv's names gone from both lists.</summary>
        [Fact]
        public void ImportTxtWithoutHeader()
        {
            using (var dir = new TempDir())
            using (var h = new FormHost())
            {
                Import(h, dir.File("a.csv", Csv), true);
                // Company is moved to the search list before the second import, which then empties
                // that list.
                Select(h, "lvDgvColumns", "Company");
                h.Click("btnIncludeColumn_Click");
                Import(h, dir.File("b.txt", "Acme, Inc\tParis\nBeta\tRome\n"), false);
                Assert.Equal(new[] { "NewEmail", "NewPhone", "Column 1", "Column 2" }, Headers(h));
                // A comma is ordinary text in a tab-separated file, so "Acme, Inc" stays one
                // value.
                Assert.Equal(new[] { "", "", "Acme, Inc", "Paris" }, Rows(h)[0]);
                Assert.Equal(2, Rows(h).Length);
                Assert.Equal(new[] { "Column 1", "Column 2" }, Items(h, "lvDgvColumns"));
                Assert.Empty(Items(h, "lvsearchColumns"));
            }
        }

        /// <summary>Export to .csv, .txt and .xlsx, each read back; the .xlsx imported again through ReadData.</summary>
        [Fact]
        public void ExportEachFormatAndReadBack()
        {
            using (var dir = new TempDir())
            using (var h = new FormHost())
            {
                // On an empty grid, export stops with this message and no dialog.
                h.Click("tsExport_Click");
                Assert.Equal(new[] { "contact list is empty." }, h.TakeMessages());
                Import(h, dir.File("a.csv", Csv), true);
                // A comma placed in a cell shows how each format handles it.
                h.Do(() => h.Get<DataGridView>("dgvLeads").Rows[0].Cells[2].Value = "Acme, Inc");
                h.TakeMessages();

                Export(h, Path.Combine(dir.Path, "out.csv"));
                var csv = File.ReadAllLines(Path.Combine(dir.Path, "out.csv")).ToArray();
                Assert.Equal("NewEmail,NewPhone,Company,City,Site", csv[0]);
                // In CSV output the comma inside a value becomes a semicolon, and empty contact
                // cells leave the leading ",,".
                Assert.Equal(",,Acme; Inc,Paris,http://acme.example/a", csv[1]);

                Export(h, Path.Combine(dir.Path, "out.txt"));
                var txt = File.ReadAllLines(Path.Combine(dir.Path, "out.txt"));
                // txt[2] is the second data row: each value padded on the left to 16 characters,
                // joined by two tabs.
                Assert.Equal(string.Join("\t\t", new[] { "", "", "Beta", "Co", "Rome" }.Select(v => v.PadLeft(16))), txt[2]);

                var xlsx = Path.Combine(dir.Path, "out.xlsx");
                Export(h, xlsx);
                // One "DialogForm" entry for each of the three exports.
                Assert.Equal(new[] { "DialogForm", "DialogForm", "DialogForm" }, h.TakeMessages());
                var wb = new Excel.Application().Workbooks.Open(xlsx);
                var ws = (Excel.Worksheet)wb.Sheets[1];
                Assert.Equal("Contact List", ws.Name);
                // Reads columns A to E of row r; empty cells come back null.
                Func<int, string[]> row = r => ((Array)ws.get_Range("A" + r, "E" + r).Cells.Value).Cast<object>().Select(v => v == null ? null : v.ToString()).ToArray();
                Assert.Equal(new[] { "NewEmail", "NewPhone", "Company", "City", "Site" }, row(1));
                Assert.Equal(new[] { null, null, "Acme, Inc", "Paris", "http://acme.example/a" }, row(2));
                // The last used row is 4: the header plus three data rows.
                Assert.Equal(4, ws.Cells.SpecialCells(Excel.XlCellType.xlCellTypeLastCell).Row);
                // Passing 0 closes the workbook without saving it.
                wb.Close(0);

                // Imported again with a header row, its contact columns repeat the settings' names.
                Import(h, xlsx, true);
                // The format message is the second entry recorded.
                Assert.StartsWith("Your file is not in correct format.", h.TakeMessages()[1]);
            }
        }

        /// <summary>An .xlsx with a header row goes through StartLoad and ReadData; a file that is not a workbook gives ReadData's message; without the header box, the sheet's used columns.</summary>
        [Fact]
        public void ImportWorkbookAndBadWorkbook()
        {
            using (var dir = new TempDir())
            using (var h = new FormHost())
            {
                var xlsx = Path.Combine(dir.Path, "in.xlsx");
                var wb = new Excel.Application().Workbooks.Add();
                var ws = (Excel.Worksheet)wb.ActiveSheet;
                // The header row has a null in the fourth column, so only three columns are named;
                // 75001 is stored as a number.
                var cells = new object[,] { { "Company", "City", "Zip", null }, { "Acme", "Paris", 75001, null }, { "Beta", null, "x", "extra" } };
                for (int r = 0; r < 3; r++)
                    for (int c = 0; c < 4; c++)
                        ws.Cells[r + 1, c + 1] = cells[r, c];
                wb.SaveAs(xlsx, null, null, null, null, null);
                Import(h, xlsx, true);
                Assert.Equal(new[] { "NewEmail", "NewPhone", "Company", "City", "Zip" }, Headers(h));
                // The numeric cell comes back as the text "75001".
                Assert.Equal(new[] { "", "", "Acme", "Paris", "75001" }, Rows(h)[0]);
                // An empty cell keeps its column; a value past the named columns is dropped.
                Assert.Equal(new[] { "", "", "Beta", "", "x" }, Rows(h)[1]);
                Assert.Equal(new[] { "Company", "City", "Zip" }, Items(h, "lvDgvColumns"));
                Assert.Equal(Headers(h), ((List<string>)FormHost.Read(h.Get<ImportFilters>("importFilters"), "columnNames")));
                Assert.Equal(new[] { "Import" }, h.TakeMessages());

                Import(h, dir.File("bad.xlsx", "not a workbook"), true);
                // The text file named .xlsx gets the same format message, again as the second
                // entry recorded.
                Assert.StartsWith("Your file is not in correct format.", h.TakeMessages()[1]);

                // Without the header box, one "Column n" for each column the sheet uses.
                Import(h, xlsx, false);
                // The used range reaches column 4 because of "extra", so four "Column n" names
                // appear.
                Assert.Equal(new[] { "NewEmail", "NewPhone", "Column 1", "Column 2", "Column 3", "Column 4" }, Headers(h));
            }
        }

        /// <summary>Columns moved between the lists, the connector, the modes and the prefix rebuild the preview; LoadKeywordList builds the URLs.</summary>
        [Fact]
        public void QueriesPreviewAndUrls()
        {
            using (var dir = new TempDir())
            using (var h = new FormHost())
            {
                Import(h, dir.File("a.csv", Csv), true);
                Func<string> preview = () => On(h, () => h.Get<TextBox>("txtKeywordSearch").Text);
                Select(h, "lvDgvColumns", "Company");
                Select(h, "lvDgvColumns", "City");
                h.Click("btnIncludeColumn_Click");
                Assert.Equal(new[] { "Site" }, Items(h, "lvDgvColumns"));
                // Each value is quoted, the values of a row are joined by two spaces, and rows are
                // separated by newlines (\r removed before comparing). Gamma has no city, so only
                // "Gamma" is shown.
                Assert.Equal("\"Acme\"  \"Paris\"\n\"Beta\"  \"Co\"\n\"Gamma\"", preview().Replace("\r", ""));
                // Connector index 0 puts AND between the quoted values.
                h.Do(() => h.Get<ComboBox>("cbconLink").SelectedIndex = 0);
                Assert.StartsWith("\"Acme\" AND \"Paris\"", preview());
                // All-words mode wraps the whole row in a single pair of quotes.
                h.Do(() => h.Get<RadioButton>("rbAllwords").Checked = true);
                Assert.StartsWith("\"Acme AND Paris\"", preview());
                // The search term leads each query.
                h.Do(() => h.Get<TextBox>("txtSearchTerm").Text = "email");
                Assert.StartsWith("\"email AND Acme AND Paris\"", preview());

                // City goes back to the column list and Site joins the search list, leaving
                // Company and Site.
                Select(h, "lvsearchColumns", "City");
                h.Click("btnRemoveColumn_Click");
                Select(h, "lvDgvColumns", "Site");
                h.Click("btnIncludeColumn_Click");
                Assert.Equal(new[] { "City" }, Items(h, "lvDgvColumns"));
                h.Do(() => h.Get<ListView>("lvFilters").Items.Cast<ListViewItem>().First(i => i.Text == "Bing").Checked = true);
                // "R&D" shows the encoding in the URLs: & becomes %26, spaces become + and quotes
                // become %22.
                h.Do(() => h.Get<TextBox>("txtSearchTerm").Text = "R&D");
                // The list and string are passed through the args array, so the method's results
                // are read back from args[0] and args[1].
                var args = new object[] { new List<Tuple<int, string>>(), "" };
                h.Call("LoadKeywordList", args);
                // Row 0's Site value is a URL, so that URL is used alone with no engine query.
                // Each other row gives one URL for each checked engine, with its query placed in
                // the engine's URL.
                Assert.Equal(new[]
                {
                    Tuple.Create(0, "http://acme.example/a"),
                    Tuple.Create(1, "https://www.google.com/search?q=%22R%26D+AND+Beta+AND+Rome%22&num=10&start=0"),
                    Tuple.Create(1, "https://www.bing.com/search?q=%22R%26D+AND+Beta+AND+Rome%22&first=0"),
                    Tuple.Create(2, "https://www.google.com/search?q=%22R%26D+AND+Gamma%22&num=10&start=0"),
                    Tuple.Create(2, "https://www.bing.com/search?q=%22R%26D+AND+Gamma%22&first=0"),
                }, (List<Tuple<int, string>>)args[0]);
                // Holds only the engine queries, run together with no separator; row 0 is not
                // included.
                Assert.Equal("\"R&D AND Beta AND Rome\"\"R&D AND Gamma\"", args[1]);
            }
        }

        /// <summary>Replace, prefix, suffix and remove rows, in one column or all; the empty-grid message.</summary>
        [Fact]
        public void FiltersChangeTheGrid()
        {
            using (var dir = new TempDir())
            using (var h = new FormHost())
            {
                // Refused on an empty grid before any dialog opens.
                h.Click("ApplyFilters_Click");
                Assert.Equal(new[] { "Filters cannot be applied to empty data grid" }, h.TakeMessages());
                Import(h, dir.File("a.csv", Csv), true);
                // Entries under two characters are dropped; each entry replaces the last; empty cells stay.
                Filter(h, 4, 0, "Nice\r\nLyon\nX");
                Assert.Equal(new[] { "Lyon", "Lyon", "" }, Rows(h).Select(r => r[3]));
                // Action 1 adds a prefix to Company and action 2 a suffix to every column, each
                // with a space between, so empty contact cells become " Ltd".
                Filter(h, 3, 1, "Mr");
                Filter(h, 0, 2, "Ltd");
                Assert.Equal(new[] { " Ltd", " Ltd", "Mr Acme Ltd", "Lyon Ltd", "http://acme.example/a Ltd" }, Rows(h)[0]);
                Filter(h, 5, 3, "ACME");
                Assert.Equal(new[] { "Mr Beta Ltd", "Mr Gamma Ltd" }, Rows(h).Select(r => r[2]));
                // Column 0 searches all columns, and "gamma" removes the "Mr Gamma Ltd" row.
                Filter(h, 0, 3, "gamma");
                Assert.Equal(new[] { "Mr Beta Ltd" }, Rows(h).Select(r => r[2]));
            }
        }

        /// <summary>Clear contacts asks first; Yes empties the grid and forgets the contacts seen.</summary>
        [Fact]
        public void ClearContactsAsksThenClears()
        {
            using (var dir = new TempDir())
            using (var h = new FormHost())
            {
                Import(h, dir.File("a.csv", Csv), true);
                // A number is seeded into the found-contacts dictionary, to show that Yes clears
                // it too.
                h.Get<System.Collections.Concurrent.ConcurrentDictionary<string, object>>("htTele").TryAdd("5550100", null);
                h.TakeMessages();
                // The host answers the confirmation with No, which leaves all three rows in place.
                h.Answer = DialogResult.No;
                h.Click("ClearContacts_Click");
                Assert.Equal(3, Rows(h).Length);
                Assert.StartsWith("Are you sure to clear the Contacts list?", h.TakeMessages()[0]);
                h.Answer = DialogResult.Yes;
                h.Click("ClearContacts_Click");
                Assert.Empty(Rows(h));
                Assert.Empty(h.Get<System.Collections.Concurrent.ConcurrentDictionary<string, object>>("htTele"));
            }
        }
    }
}
