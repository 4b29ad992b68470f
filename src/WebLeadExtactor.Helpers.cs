/*
 * Helpers and small state holders for the WebLeadExtactor form, which collects contacts from
 * crawled pages into the grid dgvLeads. Tiny static predicates and trimmers each test or clean one
 * string, so lists of URIs, emails, links and patterns can be filtered item by item. The matcher
 * and filter classes keep a MatchCollection, an index and a phone string together, so one per-word
 * or per-pattern test can be run against a single match. CellFilter and CellRegexFilter read cells
 * of dgvLeads through a shared RowIndex. FileLoader turns a CSV, tab-separated or .xlsx file into a
 * table and rebinds dgvLeads and dataTable through GridBinder on dgvLeads's thread.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Management;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;
using Abot.Crawler;
using Abot.Poco;
using log4net;
using log4net.Config;

namespace BrideTor
{
    public partial class WebLeadExtactor : Form
    {
        /// <summary>
        /// Static, so every form instance shares this one lock object.
        /// </summary>
        private static object lockObject = new object();

        /// <summary>
        /// Static and concurrent, so all instances and threads share one map and can read and write
        /// it without taking lockObject.
        /// </summary>
        private static ConcurrentDictionary<string, object> sharedItems = new ConcurrentDictionary<string, object>();

        /// <summary>
        /// Returns the part of str between the first and the last letter or digit. For example,
        /// "--ab!c.." gives start 2 and end 6, so the result is "ab!c". A string with no letter or
        /// digit keeps start 0 and end at its length and comes back whole, and "" gives "". For
        /// null, reading Length throws inside the try, and the catch falls through to return null.
        /// </summary>
        private string TrimNonAlphanumeric(string str)
        {
            try
            {
                var start = 0;
                var end = str.Length;
                var array = str.ToCharArray();
                for (var i = 0; i < str.Length; i++)
                {
                    if (char.IsLetterOrDigit(array[i]))
                    {
                        start = i;
                        break;
                    }
                }

                for (var i = str.Length - 1; i >= 0; i--)
                {
                    if (char.IsLetterOrDigit(array[i]))
                    {
                        end = i + 1;
                        break;
                    }
                }

                return str.Substring(start, end - start);
            }
            catch (Exception)
            {
            }

            return str;
        }

        /// <summary>
        /// The finally block runs GC.Collect whether or not the release succeeds.
        /// </summary>
        private void ReleaseObject(object obj)
        {
            try
            {
                try
                {
                    // The Excel stand-in's objects are not COM objects and have nothing to release
                    // (ReleaseComObject would throw on them). An error is reported in a message box
                    // instead of being passed on.
                    if (Marshal.IsComObject(obj))
                        Marshal.ReleaseComObject(obj);
                    obj = null;
                }
                catch (Exception ex)
                {
                    obj = null;
                    MessageBox.Show("Unable to release the Object " + ex.ToString());
                }
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// False for "" or whitespace only. Null throws.
        /// </summary>
        private static bool IsNotBlank(string text)
        {
            return text.Trim() != string.Empty;
        }

        /// <summary>
        /// True only when the last '[' is at index 0, so the string starts with '[' and holds no
        /// other. "[abc]" passes and "[a[b]" fails.
        /// </summary>
        private static bool StartsWithOpeningBracket(string line)
        {
            return line.LastIndexOf('[') == 0;
        }

        /// <summary>
        /// True when the last ']' is past index 2. "[ab]" passes (index 3) and "[a]" fails (index
        /// 2).
        /// </summary>
        private static bool HasClosingBracket(string line)
        {
            return line.LastIndexOf(']') > 2;
        }

        /// <summary>
        /// The Trim and Length &gt; 0 helpers from here down act as select-and-filter pairs.
        /// Whitespace counts as content for the length checks, and every one of them throws on
        /// null.
        /// </summary>
        private static string TrimUri(string uri)
        {
            return uri.Trim();
        }

        private static bool IsNotEmpty(string str)
        {
            return str.Length > 0;
        }

        private static string TrimUri2(string uri)
        {
            return uri.Trim();
        }

        private static bool IsNotEmpty2(string str)
        {
            return str.Length > 0;
        }

        private static string TrimEmail(string em)
        {
            return em.Trim();
        }

        private static bool IsNotEmpty3(string str)
        {
            return str.Length > 0;
        }

        /// <summary>
        /// Null is not equal to "", so null counts as set here and in the IsConditionSet helpers.
        /// </summary>
        private static bool IsRegexSet(string reg)
        {
            return reg != "";
        }

        private static bool IsConditionSet(string cond)
        {
            return cond != "";
        }

        private static bool IsConditionSet2(string cond)
        {
            return cond != "";
        }

        private static bool IsConditionSet3(string cond)
        {
            return cond != "";
        }

        private static string TrimEmail2(string em)
        {
            return em.Trim();
        }

        private static bool IsNotEmpty4(string str)
        {
            return str.Length > 0;
        }

        private static string TrimUri3(string uri)
        {
            return uri.Trim();
        }

        private static bool IsNotEmpty5(string str)
        {
            return str.Length > 0;
        }

        private static string TrimUri4(string uri)
        {
            return uri.Trim();
        }

        private static bool IsNotEmpty6(string str)
        {
            return str.Length > 0;
        }

        /// <summary>
        /// Returns uri unchanged, as an identity projection.
        /// </summary>
        private static string PassUri(string uri)
        {
            return uri;
        }

        private static bool IsNotEmpty7(string str)
        {
            return str.Length > 0;
        }

        private static string PassUri2(string uri)
        {
            return uri;
        }

        private static bool IsNotEmpty8(string str)
        {
            return str.Length > 0;
        }

        /// <summary>
        /// Centres lblProcessingText in its parent. With a parent width of 800 and a lblProcessingText width of 300, Left
        /// becomes 250.
        /// </summary>
        private void ShowSavingMessage()
        {
            lblProcessingText.Left = (lblProcessingText.Parent.Width - lblProcessingText.Width) / 2;
            lblProcessingText.Top = (lblProcessingText.Parent.Height - lblProcessingText.Height) / 2;
            lblProcessingText.Text = "Saving data in file. Please Wait...";
            lblProcessingText.Visible = true;
        }

        /// <summary>
        /// Hides lblProcessingText and puts the stopping-connections text back, so the next display of lblProcessingText shows
        /// that text unless the caller sets its own.
        /// </summary>
        private void HideStatusMessage()
        {
            lblProcessingText.Visible = false;
            lblProcessingText.Text = "The crawler is stopping connections. This process will take some time to complete. Please Wait...";
        }

        private void HideStatusMessage2()
        {
            lblProcessingText.Visible = false;
            lblProcessingText.Text = "The crawler is stopping connections. This process will take some time to complete. Please Wait...";
        }

        private void HideStatusMessage3()
        {
            lblProcessingText.Visible = false;
            lblProcessingText.Text = "The crawler is stopping connections. This process will take some time to complete. Please Wait...";
        }

        private static string TrimEmail3(string em)
        {
            return em.Trim();
        }

        private static bool IsNotEmpty9(string str)
        {
            return str.Length > 0;
        }

        /// <summary>
        /// String.ToLower uses the current culture's casing rules.
        /// </summary>
        private static string ToLowerCase(string str)
        {
            return str.ToLower();
        }

        private static bool IsLinkNotBlank(string link)
        {
            return link.Trim().Length > 0;
        }

        private static bool IsLinkNotBlank2(string link)
        {
            return link.Trim().Length > 0;
        }

        /// <summary>
        /// The cast throws InvalidCastException for a non-null value that is not a string.
        /// </summary>
        private static bool IsFieldSet(object field)
        {
            return field != null && (string)field != "";
        }

        /// <summary>
        /// Holds the list that the predicate checks against. The predicate takes object, so it can
        /// run over the untyped items of a MatchCollection.
        /// </summary>
        private sealed class NewLinksFilter
        {
            public bool IsNotInNewLinks(object match)
            {
                // For a Match, ToString gives the matched text, so a match is kept only when its
                // text is not already in newLinks.
                return !this.newLinks.Contains(match.ToString());
            }

            public List<string> newLinks;
        }

        private sealed class MatchHolder
        {
            public MatchCollection mc;
        }

        /// <summary>
        /// Pairs a shared MatchHolder with the index i. Changing i on the same instance moves the
        /// test to another match without making a new filter.
        /// </summary>
        private sealed class MatchWordFilter
        {
            public MatchHolder matches;

            public int i;

            public bool ContainsWord(string w)
            {
                // Groups[0] is the whole match. Both sides are lower-cased, so a match "Fax: 555"
                // contains the word "FAX". An i outside mc throws.
                return this.matches.mc[this.i].Groups[0].Value.ToLower().Contains(w.ToLower());
            }
        }

        /// <summary>
        /// Carries one candidate phone string together with the holders that produced it.
        /// </summary>
        private sealed class PhoneMatcher
        {
            public MatchWordFilter wordFilter;

            public MatchHolder matches;

            public string phone;

            /// <summary>
            /// Regex.Match succeeds if the pattern is found anywhere in phone, unless rgx itself
            /// anchors with ^ or $. MatchesOtherPattern does the same test.
            /// </summary>
            public bool MatchesPattern(string rgx)
            {
                return Regex.Match(this.phone, rgx).Success;
            }

            public bool MatchesOtherPattern(string rgx)
            {
                return Regex.Match(this.phone, rgx).Success;
            }
        }

        private sealed class MoreMatchHolder
        {
            public MatchCollection more;
        }

        /// <summary>
        /// The second-level filter: j indexes into the "more" collection, while the inherited
        /// holders keep the outer match reachable.
        /// </summary>
        private sealed class MoreMatchWordFilter
        {
            public MoreMatchHolder moreMatches;

            public PhoneMatcher phoneMatcher;

            public MatchWordFilter wordFilter;

            public MatchHolder matches;

            public int j;

            public bool ContainsWord(string w)
            {
                return this.moreMatches.more[this.j].Groups[0].Value.ToLower().Contains(w.ToLower());
            }
        }

        /// <summary>
        /// Tests a piece of a phone string, splitPhone, against a pattern that is found anywhere,
        /// as in PhoneMatcher.
        /// </summary>
        private sealed class SplitPhoneMatcher
        {
            public MoreMatchWordFilter moreWordFilter;

            public MoreMatchHolder moreMatches;

            public PhoneMatcher phoneMatcher;

            public MatchWordFilter wordFilter;

            public MatchHolder matches;

            public string splitPhone;

            public bool MatchesPattern(string rgx)
            {
                return Regex.Match(this.splitPhone, rgx).Success;
            }
        }

        private sealed class SecondMatchHolder
        {
            public MatchCollection mc;
        }

        /// <summary>
        /// ContainsWord and ContainsWord2 give the same case-insensitive test on mc[i].
        /// </summary>
        private sealed class SecondMatchWordFilter
        {
            public SecondMatchHolder matches;

            public int i;

            public bool ContainsWord(string w)
            {
                return this.matches.mc[this.i].Groups[0].Value.ToLower().Contains(w.ToLower());
            }

            public bool ContainsWord2(string w)
            {
                return this.matches.mc[this.i].Groups[0].Value.ToLower().Contains(w.ToLower());
            }
        }

        /// <summary>
        /// param0 is the text to search, and the pattern comes in per call. The same holds for
        /// FaxMatcher, AimMatcher and IcqMatcher.
        /// </summary>
        private sealed class SkypeMatcher
        {
            public MatchCollection FindMatches(string skypereg)
            {
                return Regex.Matches(this.param0, skypereg);
            }

            public string param0;
        }

        private sealed class FaxMatcher
        {
            public MatchCollection FindMatches(string faxReg)
            {
                return Regex.Matches(this.param0, faxReg);
            }

            public string param0;
        }

        private sealed class FaxMatchHolder
        {
            public MatchCollection mc;
        }

        /// <summary>
        /// The fax counterpart of MatchWordFilter. It also keeps the FaxMatcher whose text produced
        /// the matches.
        /// </summary>
        private sealed class FaxMatchWordFilter
        {
            public FaxMatchHolder matches;

            public FaxMatcher faxMatcher;

            public int i;

            public bool ContainsWord(string w)
            {
                return this.matches.mc[this.i].Groups[0].Value.ToLower().Contains(w.ToLower());
            }
        }

        private sealed class FaxPhoneMatcher
        {
            public FaxMatchWordFilter wordFilter;

            public FaxMatchHolder matches;

            public FaxMatcher faxMatcher;

            public string phone;

            public bool MatchesPattern(string rgx)
            {
                return Regex.Match(this.phone, rgx).Success;
            }

            public bool MatchesOtherPattern(string rgx)
            {
                return Regex.Match(this.phone, rgx).Success;
            }
        }

        private sealed class FaxMoreMatchHolder
        {
            public MatchCollection more;
        }

        /// <summary>
        /// Indexes the second fax collection with j. It keeps every outer holder, so the nested
        /// predicates can reach the outer match and its text.
        /// </summary>
        private sealed class FaxMoreMatchWordFilter
        {
            public FaxMoreMatchHolder moreMatches;

            public FaxPhoneMatcher phoneMatcher;

            public FaxMatchWordFilter wordFilter;

            public FaxMatchHolder matches;

            public FaxMatcher faxMatcher;

            public int j;

            public bool ContainsWord(string w)
            {
                return this.moreMatches.more[this.j].Groups[0].Value.ToLower().Contains(w.ToLower());
            }
        }

        private sealed class FaxSplitPhoneMatcher
        {
            public FaxMoreMatchWordFilter moreWordFilter;

            public FaxMoreMatchHolder moreMatches;

            public FaxPhoneMatcher phoneMatcher;

            public FaxMatchWordFilter wordFilter;

            public FaxMatchHolder matches;

            public FaxMatcher faxMatcher;

            public string splitPhone;

            public bool MatchesPattern(string rgx)
            {
                return Regex.Match(this.splitPhone, rgx).Success;
            }
        }

        private sealed class AimMatcher
        {
            public MatchCollection FindMatches(string aimReg)
            {
                return Regex.Matches(this.param0, aimReg);
            }

            public string param0;
        }

        private sealed class IcqMatcher
        {
            public MatchCollection FindMatches(string icq)
            {
                return Regex.Matches(this.param0, icq);
            }

            public string param0;
        }

        /// <summary>
        /// Bundles a found contact with the page it came from, the grid row it belongs to and the
        /// form, so one object can carry all of them to later work.
        /// </summary>
        private sealed class ContactContext
        {
            public WebLeadExtactor form;

            public string contact;

            public string pageUrl;

            public int rowID;
        }

        private sealed class WmiFilter
        {
            /// <summary>
            /// The named property must be present, because ToString on a null value throws. A
            /// boolean property gives "True" or "False".
            /// </summary>
            public bool IsPropertyTrue(ManagementObject mo)
            {
                return mo[this.wmiMustBeTrue].ToString() == "True";
            }

            public bool IsResultEmpty(ManagementObject mo)
            {
                // The result depends only on result[0]; mo is not read.
                return this.result[0] == "";
            }

            public string[] result;

            public string wmiMustBeTrue;
        }

        private sealed class WmiResultFilter
        {
            public bool IsResultEmpty(ManagementBaseObject mo)
            {
                // True only when result[0] is non-null and empty.
                return this.result[0] != null && this.result[0] == "";
            }

            public string[] result;
        }

        /// <summary>
        /// A list of index and URI pairs, kept together with the form that will process it.
        /// </summary>
        private sealed class CrawlState
        {
            public List<Tuple<int, string>> uriList;

            public WebLeadExtactor form;
        }

        private sealed class CrawlTabWorker
        {
            public void Run()
            {
                // Passes the shared uriList, true, the form's crawler and this worker's tab number to
                // DoWork, so a worker built per tab differs from the others only in tab.
                this.state.form.DoWork(this.state.uriList, true, this.state.form.crawler, this.tab);
            }

            public WebLeadExtactor.CrawlState state;

            public int tab;
        }

        /// <summary>
        /// Wraps the row number in an object. Every filter holding the same RowIndex sees a change
        /// to n and moves to the new row together.
        /// </summary>
        private sealed class RowIndex
        {
            public int n;
        }

        private sealed class CellFilter
        {
            public bool HasValue(string flt)
            {
                // Guards the other members, which call Value.ToString() and would throw on a null
                // cell.
                return this.form.dgvLeads.Rows[this.row.n].Cells[this.j].Value != null && (!this.form.dgvLeads.Rows[this.row.n].Cells[this.j].Value.Equals("") || !this.form.dgvLeads.Rows[this.row.n].Cells[this.j].Value.Equals(""));
            }

            public bool ContainsFilter(string flt)
            {
                // Only the cell is lower-cased, so flt has to be lower-case already to match.
                return this.form.dgvLeads.Rows[this.row.n].Cells[this.j].Value.ToString().ToLower().Contains(flt);
            }

            public string RemoveFilter(string flt)
            {
                return Regex.Replace(this.form.dgvLeads.Rows[this.row.n].Cells[this.j].Value.ToString(), Regex.Escape(flt), "", RegexOptions.IgnoreCase);
            }

            public bool ContainsFilter2(string flt)
            {
                return this.form.dgvLeads.Rows[this.row.n].Cells[this.j].Value.ToString().ToLower().Contains(flt);
            }

            public string RemoveFilter2(string flt)
            {
                return Regex.Replace(this.form.dgvLeads.Rows[this.row.n].Cells[this.j].Value.ToString(), Regex.Escape(flt), "", RegexOptions.IgnoreCase);
            }

            public WebLeadExtactor.RowIndex row;

            public int j;

            public WebLeadExtactor form;
        }

        /// <summary>
        /// Like CellFilter, except that RemoveFilter treats flt as a regular expression rather than
        /// literal text.
        /// </summary>
        private sealed class CellRegexFilter
        {
            public bool HasValue(string flt)
            {
                return this.form.dgvLeads.Rows[this.row.n].Cells[this.j].Value != null && (!this.form.dgvLeads.Rows[this.row.n].Cells[this.j].Value.Equals("") || !this.form.dgvLeads.Rows[this.row.n].Cells[this.j].Value.Equals(""));
            }

            public bool ContainsFilter(string flt)
            {
                return this.form.dgvLeads.Rows[this.row.n].Cells[this.j].Value.ToString().ToLower().Contains(flt);
            }

            public string RemoveFilter(string flt)
            {
                // flt is a pattern here, so "\d+" turns "Room 12" into "Room ". A malformed
                // pattern throws ArgumentException.
                return Regex.Replace(this.form.dgvLeads.Rows[this.row.n].Cells[this.j].Value.ToString(), flt, "", RegexOptions.IgnoreCase);
            }

            public bool ContainsFilter2(string flt)
            {
                return this.form.dgvLeads.Rows[this.row.n].Cells[this.j].Value.ToString().ToLower().Contains(flt);
            }

            public string RemoveFilter2(string flt)
            {
                return Regex.Replace(this.form.dgvLeads.Rows[this.row.n].Cells[this.j].Value.ToString(), flt, "", RegexOptions.IgnoreCase);
            }

            public WebLeadExtactor.RowIndex row;

            public int j;

            public WebLeadExtactor form;
        }

        /// <summary>
        /// Copies entries of param into the form's controls. Entries 0, 2, 3 and 4 are read, so
        /// param must hold at least five items, and entry 1 is never shown.
        /// </summary>
        private sealed class LabelUpdater
        {
            public void UpdateFirstLabel()
            {
                this.form.lblUrlInQueue.Text = this.param[0];
            }

            public void UpdateSecondLabel()
            {
                this.form.lblPagesProcessed.Text = this.param[2];
            }

            public void UpdateThirdLabel()
            {
                this.form.lblComplete.Text = this.param[3];
            }

            public void UpdateFourthLabel()
            {
                this.form.lblDomains.Text = this.param[4];
            }

            public string[] param;

            public WebLeadExtactor form;
        }

        private sealed class GridReloader
        {
            /// <summary>
            /// Detaches dgvLeads before clearing the old dataTable, so the grid is not bound to a table while it
            /// is emptied, then points dataTable at tblNew and rebinds. If tblNew were the same object as
            /// dataTable, Clear would empty it first.
            /// </summary>
            public void Reload()
            {
                this.form.dgvLeads.DataSource = null;
                this.form.dataTable.Clear();
                this.form.dataTable = this.tblNew;
                this.form.dgvLeads.DataSource = this.form.dataTable;
            }

            public DataTable tblNew;

            public int totCols;

            public WebLeadExtactor form;
        }

        private sealed class ColumnCounter
        {
            /// <summary>
            /// True while count is below reloader.totCols. The field argument is not read, and
            /// count is not changed here.
            /// </summary>
            public bool IsWithinColumns(object field)
            {
                return this.count < this.reloader.totCols;
            }

            public WebLeadExtactor.GridReloader reloader;

            public int count;
        }

        /// <summary>
        /// The file's path, whether its first line is a header, and whether it is a saved search
        /// being reloaded. The last decides if the two contact columns are prepended.
        /// </summary>
        private sealed class FileLoader
        {
            public WebLeadExtactor form;

            public string fileName;

            public bool header;

            public bool loadLastSearch;

            public void Load()
            {
                var binder = new GridBinder();
                binder.loader = this;
                // The extension test is case-sensitive in these two spellings only. Any other
                // casing, such as ".Xlsx", takes the text path below.
                if (fileName.EndsWith(".xlsx") || fileName.EndsWith(".XLSX"))
                {
                    // StartLoad fills dgvLeads itself. This branch then only rebuilds lstKeyword from dgvLeads's header texts
                    // and hands them to importFilters, and it returns before the wait cursor is set.
                    form.StartLoad(fileName, header, loadLastSearch);
                    form.importFilters.RemoveColumns();
                    form.lstKeyword.Clear();
                    for (var i = 0; i < form.dgvLeads.ColumnCount; i++)
                    {
                        form.lstKeyword.Add(form.dgvLeads.Columns[i].HeaderText);
                    }

                    form.importFilters.AddColumns(form.lstKeyword);
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;
                var separator = ',';
                // .txt or .TXT files are split on tabs, and everything else on commas.
                if (fileName.EndsWith(".txt") || fileName.EndsWith(".TXT"))
                {
                    separator = '\t';
                }

                form.ClearResults();
                var lines = File.ReadLines(fileName);
                binder.tblNew = new DataTable();
                var columnCount = 0;
                var columnsCreated = false;
                // offset moves the file's fields right by two when email and phone columns are
                // added at the front, and by none when a saved search already holds those columns.
                var offset = loadLastSearch ? 0 : 2;
                foreach (var line in lines)
                {
                    var fields = line.Split(separator);
                    // A blank line is skipped, so it becomes neither the header nor a row.
                    if (string.IsNullOrWhiteSpace(line))
                    {
                        continue;
                    }

                    // Only the first line defines the columns. Its field count sets columnCount
                    // for the whole file.
                    if (!columnsCreated)
                    {
                        columnsCreated = true;
                        if (!loadLastSearch)
                        {
                            binder.tblNew.Columns.Add(form.settings.strNewEmailCol, typeof(string));
                            binder.tblNew.Columns.Add(form.settings.strNewPhoneCol, typeof(string));
                        }

                        form.currentButtonX = 0;
                        form.currentButtonY = 1;
                        if (header)
                        {
                            // Header names become column names and items in lvDgvColumns. A repeated
                            // name, or one equal to a prepended contact column, makes Columns.Add
                            // throw DuplicateNameException.
                            foreach (var name in fields)
                            {
                                columnCount++;
                                binder.tblNew.Columns.Add(name, typeof(string));
                                form.lvDgvColumns.Items.Add(new ListViewItem(name));
                            }

                            // Skips adding the header line as a data row.
                            continue;
                        }

                        // Without a header, the columns are named "Column 1" to "Column N", and
                        // this first line falls through to be stored as data too.
                        for (var n = 1; n <= fields.Length; n++)
                        {
                            columnCount++;
                            binder.tblNew.Columns.Add("Column " + n, typeof(string));
                            form.lvDgvColumns.Items.Add(new ListViewItem("Column " + n));
                        }
                    }

                    // Extra fields past columnCount are dropped, and missing ones are padded with
                    // "". With columnCount 3, offset 2 and the line "a, b", the row is "", "",
                    // "a", "b", "".
                    var row = new string[columnCount + offset];
                    if (!loadLastSearch)
                    {
                        row[0] = "";
                        row[1] = "";
                    }

                    var index = 0;
                    foreach (var field in fields)
                    {
                        row[index + offset] = field.Trim();
                        index++;
                        if (index >= columnCount)
                        {
                            break;
                        }
                    }

                    while (index < columnCount)
                    {
                        row[index + offset] = "";
                        index++;
                    }

                    binder.tblNew.Rows.Add(row);
                }

                // Invoke runs Bind on the thread that owns dgvLeads and waits for it, so the table swap
                // is safe while Load runs on another thread.
                form.dgvLeads.Invoke(new MethodInvoker(binder.Bind));
                form.importFilters.RemoveColumns();
                form.lstKeyword.Clear();
                // Lists dgvLeads's header texts in lstKeyword after the swap, so importFilters is rebuilt from the columns
                // dgvLeads now shows.
                for (var i = 0; i < form.dgvLeads.ColumnCount; i++)
                {
                    form.lstKeyword.Add(form.dgvLeads.Columns[i].HeaderText);
                }

                form.importFilters.AddColumns(form.lstKeyword);
                Cursor.Current = Cursors.Default;
            }

            private sealed class GridBinder
            {
                public DataTable tblNew;

                public WebLeadExtactor.FileLoader loader;

                /// <summary>
                /// The same detach, clear, swap and rebind order as GridReloader.Reload.
                /// </summary>
                public void Bind()
                {
                    this.loader.form.dgvLeads.DataSource = null;
                    this.loader.form.dataTable.Clear();
                    this.loader.form.dataTable = this.tblNew;
                    this.loader.form.dgvLeads.DataSource = this.loader.form.dataTable;
                }
            }
        }

        /// <summary>
        /// Adds a flag for whether the contact is a phone to a ContactContext. RowContext adds a
        /// row id to both.
        /// </summary>
        private sealed class ContactTypeContext
        {
            public WebLeadExtactor.ContactContext contactContext;

            public bool contactTypePhone;

            internal sealed class RowContext
            {
                public WebLeadExtactor.ContactTypeContext typeContext;

                public WebLeadExtactor.ContactContext contactContext;

                public int rowId;
            }
        }
    }
}
