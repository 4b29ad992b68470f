/*
 * Loads a keyword spreadsheet into the grid and lets the user move column headers from lvDgvColumns to
 * lvsearchColumns to pick which columns make up each query, previewing the first few queries as the
 * choices change. LoadKeywordList then turns each grid row into either the URLs typed in its cells
 * or one search URL per checked engine template, each tagged with the row index. Pages are visited
 * one at a time in the embedded browser. NavigateBrowser waits for pageCrawlCompleted, pauses
 * for a random delay and navigates. DocumentCompleted extracts contact data and hands the page to
 * the crawler, or on a captcha page shows the browser and leaves the flag false until Navigated
 * sees the user get past it.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Linq;

using System.Management;
using System.Threading;
using System.Web;

using Abot.Crawler;
using Abot.Core;

using Microsoft.CSharp.RuntimeBinder;
using Excel = Microsoft.Office.Interop.Excel;

using log4net;


namespace BrideTor
{
    public partial class WebLeadExtactor : Form
    {
        /// <summary>
        /// Appends (grid row index, URL) pairs to uriList and concatenates every query that is not
        /// a URL onto currentKeywords with no delimiter; neither reference is reassigned. The
        /// values of the chosen columns are joined with spaces, with sepTxt between them when it is
        /// set. For example, with columns Company and City chosen, sepTxt "AND" and phrase mode on,
        /// the row Acme / Paris gives "\"Acme\" AND \"Paris\"".
        /// </summary>
        private void LoadKeywordList(ref List<Tuple<int, string>> uriList, ref string currentKeywords)
        {
            // One slot per chosen header; a name with no matching grid header leaves its slot at
            // 0, which points at the first grid column.
            int[] arCol = new int[lvsearchColumns.Items.Count];

            int cnt = 0;
            // Maps each chosen header, in lvsearchColumns order, to the first grid column whose
            // HeaderText matches it exactly.
            foreach (ListViewItem chosenColumn in lvsearchColumns.Items)
            {
                for (int j = 0; j < (this.dgvLeads.ColumnCount); j++)
                {
                    if (this.dgvLeads.Columns[j].HeaderText == chosenColumn.Text)
                    {
                        arCol[cnt++] = j;
                        break;
                    }
                }
            }

            // Stops one short of Rows.Count, so the last grid row is never read; in a grid that
            // allows adding rows, that row is the empty new-row entry.
            for (int i = 0; i < this.dgvLeads.Rows.Count - 1; i++)
            {
                string _key = "";

                for (int j1 = 0; j1 < arCol.Count(); j1++)
                {
                    if (this.dgvLeads.Rows[i].Cells[arCol[j1]].Value != null
                       && (
                           !this.dgvLeads.Rows[i].Cells[arCol[j1]].Value.Equals("")
                           || !this.dgvLeads.Rows[i].Cells[arCol[j1]].Value.Equals(""
                          )
                      )
                     )
                    {
                        // Cells that hold only whitespace add nothing, so a row whose chosen cells
                        // are all blank produces no query at all.
                        if (this.dgvLeads.Rows[i].Cells[arCol[j1]].Value.ToString().Trim() != "")
                        {
                            // Phrase mode quotes each value on its own, so the search engine
                            // matches each column's text as an exact phrase.
                            if (rbPhrase.Checked)
                            {
                                if (_key == "")
                                    _key = "\"" + this.dgvLeads.Rows[i].Cells[arCol[j1]].Value + "\"";
                                else
                                {
                                    if (sepTxt != "")
                                        _key = _key + " " + sepTxt + " " + "\"" + this.dgvLeads.Rows[i].Cells[arCol[j1]].Value + "\"";
                                    else
                                        _key = _key + " " + "\"" + this.dgvLeads.Rows[i].Cells[arCol[j1]].Value + "\"";
                                }
                            }
                            else
                            {
                                if (_key == "")
                                    _key = "" + this.dgvLeads.Rows[i].Cells[arCol[j1]].Value;
                                else
                                {
                                    if (sepTxt != "")
                                        _key = _key + " " + sepTxt + " " + this.dgvLeads.Rows[i].Cells[arCol[j1]].Value;
                                    else
                                        _key = _key + " " + this.dgvLeads.Rows[i].Cells[arCol[j1]].Value;
                                }
                            }
                        }
                    }
                }

                // The txtSearchTerm text is put in front of the key unless it is empty or still the
                // placeholder text, and it follows the same quoting and separator rules as the
                // column values.
                if (!String.IsNullOrEmpty(_key.Trim()))
                {
                    if (txtSearchTerm.Text.Trim().Length > 0 && txtSearchTerm.Text.Trim() != "e.g email or contact")
                    {
                        if (rbPhrase.Checked)
                        {
                            if (sepTxt != "")
                                _key = "\"" + txtSearchTerm.Text + "\" " + sepTxt + " " + _key;
                            else
                                _key = "\"" + txtSearchTerm.Text + "\" " + _key;
                        }
                        else
                        {
                            if (sepTxt != "")
                                _key = txtSearchTerm.Text + " " + sepTxt + " " + _key;
                            else
                                _key = txtSearchTerm.Text + " " + _key;
                        }
                    }

                    // All-words mode wraps the whole key in one more pair of quotes, outside any
                    // quotes that phrase mode already added.
                    if (rbAllwords.Checked)
                        _key = "\"" + _key + "\"";

                    if (_key != "")
                    {
                        // Matches anything that looks like an http, https or ftp URL inside the
                        // key; if at least one of them is accepted, the row's URLs are queued
                        // directly and no search query is built for it.
                        MatchCollection urlList = Regex.Matches(_key.Trim(), @"(http|ftp|https):\/\/[\w\-_]+(\.[\w\-_]+)+([\w\-\.,@?^=%&amp;:/~\+#]*[\w\-\@?^=%&amp;/~\+#])?");

                        bool isList = false;
                        for (int j = 0; j < urlList.Count; j++)
                        {
                            try
                            {
                                if (string.IsNullOrEmpty(urlList[j].Groups[0].Value))
                                    continue;

                                Uri myUri;
                                if (!Uri.TryCreate(
                                     (urlList[j].Groups[0].Value.Contains("http://") && urlList[j].Groups[0].Value.Contains("http://")) ?
                                        urlList[j].Groups[0].Value :
                                        "http://" + urlList[j].Groups[0].Value, UriKind.RelativeOrAbsolute, out myUri))
                                {
                                    continue;
                                }

                                uriList.Add(Tuple.Create(i, urlList[j].Groups[0].Value));
                                isList = true;
                            }
                            catch
                            {
                                continue;
                            }
                        }

                        // When no URL was found, one URL is built for each checked engine row from
                        // its template in SubItems[2]. %search% becomes the URL-encoded key and
                        // %page% becomes 0, and for Google and Yahoo %linksnum% becomes 10. Spaces
                        // become '+', except that Yandex and Baidu (with the key trimmed) use %20.
                        // The engine is picked by a case-insensitive substring of SubItems[0], and
                        // the first match wins. A checked row that matches none of the names adds
                        // nothing. For example, the template "q=%search%&p=%page%" with the key
                        // "acme paris" gives "q=acme+paris&p=0".
                        if (!isList)
                        {
                            currentKeywords = currentKeywords + _key;

                            foreach (ListViewItem item in this.lvFilters.CheckedItems)
                            {
                                if (item.SubItems[0].Text.IndexOf("Bing", StringComparison.OrdinalIgnoreCase) >= 0)
                                    uriList.Add(Tuple.Create(i, item.SubItems[2].Text.Replace("%search%", Uri.EscapeDataString(_key).Replace("%20", "+")).Replace("%page%", "0").Replace("\0", String.Empty)));
                                else if (item.SubItems[0].Text.IndexOf("Google", StringComparison.OrdinalIgnoreCase) >= 0)
                                    uriList.Add(Tuple.Create(i, item.SubItems[2].Text.Replace("%search%", Uri.EscapeDataString(_key).Replace("%20", "+")).Replace("%page%", "0").Replace("%linksnum%", "10").Replace("\0", String.Empty)));
                                else if (item.SubItems[0].Text.IndexOf("Yahoo", StringComparison.OrdinalIgnoreCase) >= 0)
                                    uriList.Add(Tuple.Create(i, item.SubItems[2].Text.Replace("%search%", Uri.EscapeDataString(_key).Replace("%20", "+")).Replace("%page%", "0").Replace("%linksnum%", "10").Replace("\0", String.Empty)));
                                else if (item.SubItems[0].Text.IndexOf("ASk", StringComparison.OrdinalIgnoreCase) >= 0)
                                    uriList.Add(Tuple.Create(i, item.SubItems[2].Text.Replace("%search%", Uri.EscapeDataString(_key).Replace("%20", "+")).Replace("%page%", "0").Replace("\0", String.Empty)));
                                else if (item.SubItems[0].Text.IndexOf("Baidu", StringComparison.OrdinalIgnoreCase) >= 0)
                                    uriList.Add(Tuple.Create(i, item.SubItems[2].Text.Replace("%search%", Uri.EscapeDataString(_key.Trim())).Replace("%page%", "0").Replace("\0", String.Empty)));
                                else if (item.SubItems[0].Text.IndexOf("Mail", StringComparison.OrdinalIgnoreCase) >= 0)
                                    uriList.Add(Tuple.Create(i, item.SubItems[2].Text.Replace("%search%", Uri.EscapeDataString(_key).Replace("%20", "+")).Replace("%page%", "0").Replace("\0", String.Empty)));
                                else if (item.SubItems[0].Text.IndexOf("Yandex", StringComparison.OrdinalIgnoreCase) >= 0)
                                    uriList.Add(Tuple.Create(i, item.SubItems[2].Text.Replace("%search%", Uri.EscapeDataString(_key)).Replace("%page%", "0").Replace("\0", String.Empty)));
                                else if (item.SubItems[0].Text.IndexOf("Rambler", StringComparison.OrdinalIgnoreCase) >= 0)
                                    uriList.Add(Tuple.Create(i, item.SubItems[2].Text.Replace("%search%", Uri.EscapeDataString(_key).Replace("%20", "+")).Replace("%page%", "0").Replace("\0", String.Empty)));
                            }
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Opens, in the shell, a folder under the temp path named after the part of the AppDomain
        /// friendly name before its first dot, creating the folder first if it is missing. A name
        /// with no dot makes Substring throw, and the empty catch then does nothing.
        /// </summary>
        void OpenTempFolder_Click(object sender, EventArgs e)
        {

            try
            {
                string friendlyName = AppDomain.CurrentDomain.FriendlyName;
                string shortName = friendlyName.Substring(0, friendlyName.IndexOf('.'));
                string strTemp = Path.Combine(Path.GetTempPath(), shortName);



                if (!Directory.Exists(strTemp))
                    Directory.CreateDirectory(strTemp);

                Process.Start(strTemp);
            }
            catch (Exception exe)
            {

            }
        }

        /// <summary>
        /// Only shows a warning when there are more than 700 rows and the depth is above 1; the
        /// chosen depth level is kept either way.
        /// </summary>
        void comboDepth_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dgvLeads.RowCount > 700 && Convert.ToInt32(comboDepth.SelectedItem) > 1)
            {
                MessageBox.Show("You have added " + dgvLeads.RowCount + " keywords and changed crawl depth level to " + comboDepth.SelectedItem +
                                    " and software can go out of memory during data extraction process. It is better to keep crawl depth level to 1." + Environment.NewLine +
                                    Environment.NewLine + "Windows allows only 2GB memory to each software."
                                    , "Warning Message",
                                     MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Runs GetQue with an empty placeholder tuple (-1, "", "") and the
        /// flag true, then records the URI in dictNoContact through TryAdd, which leaves an
        /// existing entry as it is.
        /// </summary>
        private void ExtractDataonContent(int currow, string sourcehtml, string uri)
        {
            Tuple<int, string, string> placeholder = new Tuple<int, string, string>(-1, "", "");

            GetQue(currow, sourcehtml, uri, ref placeholder, true);
            dictNoContact.TryAdd(uri, null);
        }

        /// <summary>
        /// Runs on the UI thread while NavigateBrowser pumps messages. Setting
        /// pageCrawlCompleted to true is what lets the next navigation go ahead. An exception is
        /// swallowed and sets the flag too; a captcha page or a missing document leaves it false.
        /// </summary>
        private void wbResult_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            WebBrowser browser = sender as WebBrowser;
            string webPageURL;

            try
            {
                webPageURL = wbResult.Url.ToString();

                if (browser == null || browser.Document == null) return;

                //check for captcha
                if (browser.DocumentText.Contains("action=\"CaptchaRedirect\""))
                {
                    // A captcha page is handed to the user: the browser is shown in place of the
                    // grid. pageCrawlCompleted stays false to hold further navigation, and
                    // captchaEncountered lets wbResult_Navigated resume the crawl once the page
                    // changes.
                    this.wbResult.Invoke(new System.Windows.Forms.MethodInvoker(() => { wbResult.Visible = true; }));
                    this.dgvLeads.Invoke(new MethodInvoker(() => { this.dgvLeads.Visible = false; }));

                    pageCrawlCompleted = false;
                    captchaEncountered = true;
                    return;
                }
                else
                {
                    // Clipboard mode copies the rendered page text through SelectAll/Copy and
                    // extracts from it and from the raw HTML as well, so text that appears only
                    // after rendering is also scanned. The clipboard is cleared afterwards.
                    if (settings.bUseClipboardforIEContents)
                    {
                        System.Threading.Thread.Sleep(10);
                        browser.Document.ExecCommand("SelectAll", false, null);
                        browser.Document.ExecCommand("Copy", false, null);

                        System.Threading.Thread.Sleep(10);
                        ExtractDataonContent(currentPageId, Clipboard.GetText(), webPageURL); //Takes text from it using Clipboard
                        System.Threading.Thread.Sleep(10);
                        ExtractDataonContent(currentPageId, browser.DocumentText, webPageURL); //Takes text from it using DocumentText
                        Clipboard.Clear(); //Clears Clipboard
                    }
                    else
                        ExtractDataonContent(currentPageId, browser.DocumentText, webPageURL); //Takes text from it using DocumentText

                    // Unless extraction is limited to search engine pages, the HTML of the element
                    // with id "res" is passed on. If the page has no such element, the whole
                    // page's HTML is passed instead. Either way it goes to the crawler
                    // under the same row id, so the links on the page can be followed.
                    if (!settings.bExtractDatafromSearchEngineOnly)
                    {
                        HtmlElement ele = browser.Document.GetElementById("res");
                        crawler.PassSearchEnginePage((ele != null ? ele.InnerHtml : browser.DocumentText), webPageURL, currentPageId);
                    }

                    pageCrawlCompleted = true;
                }
            }
            catch (Exception ex)
            {
                pageCrawlCompleted = true;
            }
        }


        /// <summary>
        /// Waits until the previous page has finished. Application.DoEvents lets DocumentCompleted
        /// and Navigated run on this same thread while it sleeps in 100 ms steps. If either stop
        /// flag is set, it returns without navigating. The first call can only go ahead once
        /// pageCrawlCompleted is already true.
        /// </summary>
        void NavigateBrowser(int rowId, string uri)
        {
            while (pageCrawlCompleted == false)
            {
                System.Threading.Thread.Sleep(100);
                Application.DoEvents(); //stops webbroser from getting hung
                if (stopCrawling || bUserStop) return;
            }

            // All three flags are reset before the delay and the navigation, so the
            // DocumentCompleted for this page is the one that releases the next call.
            pageCrawlCompleted = false;
            captchaEncountered = false;
            readyForNav = false;

            WaitRandomDelay();

            UpdateCurrentLink("Link Crawl with Browser: " + uri);

            // currentPageId has to be set before Navigate, because DocumentCompleted tags
            // everything it extracts with this value to link it back to its keyword row.
            currentPageId = rowId;
            wbResult.Navigate(uri);
        }

        /// <summary>
        /// Sleeps for GetRandomDelay milliseconds in 10 ms steps and pumps messages between steps.
        /// A delay of 2500 therefore takes 250 steps. Only stopCrawling ends the wait early;
        /// bUserStop does not.
        /// </summary>
        private void WaitRandomDelay()
        {
            try
            {
                long randDelay = GetRandomDelay();
                int slept = 0;

                while (slept < randDelay && !stopCrawling)
                {
                    System.Threading.Thread.Sleep(10);
                    slept = slept + 10;
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// The delay is 0 when both settings are zero or negative, and the minimum when the two are
        /// equal. Otherwise Random.Next picks a value from the minimum up to one less than the
        /// maximum, so 1000 and 3000 give 1000 to 2999. A minimum above the maximum makes Next
        /// throw; the message is shown and 0 is returned.
        /// </summary>
        private long GetRandomDelay()
        {
            try
            {
                if (settings.SearchEngineMinDelay <= 0 && settings.SearchEngineMaxDelay <= 0)
                    return 0;
                else if (settings.SearchEngineMinDelay == settings.SearchEngineMaxDelay)
                    return settings.SearchEngineMinDelay;

                // A new Random is created on every call, seeded from the system clock.
                Random oRandom = new Random();
                return oRandom.Next(Convert.ToInt32(settings.SearchEngineMinDelay), Convert.ToInt32(settings.SearchEngineMaxDelay));
            }
            catch (Exception ex)
            {
                MessageBox.Show("RandDelay:" + ex.Message);
            }
            return 0;
        }

        /// <summary>
        /// Static bridge from the crawler's search-engine-link event to the form instance held in
        /// instance. It passes the page's row id and absolute URI, and any failure is
        /// swallowed.
        /// </summary>
        private static void TakeFromBrowser(object sender, SearchEngineLinkArgs e)
        {
            try
            {
                instance.NavigateBrowser(e.PageToCrawl.rowId, e.PageToCrawl.Uri.AbsoluteUri);
            }
            catch (Exception ex)
            {

            }
        }



        /// <summary>
        /// Does nothing unless a captcha is pending. While the browser still shows the captcha form
        /// it keeps waiting. The first page after it clears the flag, releases the navigation loop,
        /// and passes the resolved URL to crawler.AddURLInSearch. It then swaps the grid back into
        /// view.
        /// </summary>
        private void wbResult_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            string resolvedUrl;

            try
            {
                if (captchaEncountered == false)
                    return;

                //check for captcha
                if (wbResult.DocumentText.Contains("action=\"CaptchaRedirect\""))
                    return;

                resolvedUrl = wbResult.Url.AbsoluteUri;
                captchaEncountered = false;
                pageCrawlCompleted = true;

                crawler.AddURLInSearch(resolvedUrl);

                if (!dgvLeads.Visible)
                    this.dgvLeads.Invoke(new System.Windows.Forms.MethodInvoker(() => { dgvLeads.Visible = true; }));

                if (wbResult.Visible)
                    this.wbResult.Invoke(new System.Windows.Forms.MethodInvoker(() => { wbResult.Visible = false; }));

            }
            catch (Exception exc)
            {
            }
        }


        #region helpers

        /// <summary>
        /// Toggles between the browser and the grid and swaps the button icon to match. Going back
        /// to the grid also calls CopyAllText2 with null arguments.
        /// </summary>
        private void pToggle_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (wbResult.Visible)
                {
                    wbResult.Visible = false;
                    dgvLeads.Visible = true;
                    CopyAllText2(null, null);
                    pToggle.BackgroundImage = BrideTor.Properties.Resources.internet_explorer;
                }
                else
                {
                    wbResult.Visible = true;
                    dgvLeads.Visible = false;
                    pToggle.BackgroundImage = BrideTor.Properties.Resources.grid_16;
                }
            }
            catch (Exception exp)
            {

            }
        }

        /// <summary>
        /// Hands the text of the page shown in the browser to extraction under currentPageId, as
        /// wbResult_DocumentCompleted does. Nothing happens while no page is loaded.
        /// </summary>
        private void CopyAllText2(object sender, EventArgs e)
        {
            if (wbResult.Document == null || wbResult.Url == null)
                return;
            ExtractDataonContent(currentPageId, wbResult.DocumentText, wbResult.Url.ToString());
        }

        void dgvLeads_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A double-click on a header has row index -1, and it is ignored.
                if (e.RowIndex < 0) return;
                this.dgvLeads.Rows[e.RowIndex].Selected = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("CellDoubleClick:" + ex.Message);
            }
        }

        #endregion helpers

        #region Load/Save file

        /// <summary>
        /// Reads the first worksheet through Excel interop and builds the grid table from it.
        /// Unless the load is for search history, two leading columns named in the settings are
        /// added for e-mail and phone. With a header row, the non-empty cells of A1:Z1 become
        /// column names and are listed in lvDgvColumns and lstKeyword, and data starts at row 2.
        /// Without one, the columns are named "Column 1", "Column 2" and so on, and data starts at
        /// row 1.
        /// </summary>
        private void ReadData(string filename, bool header, bool forSearchHistory)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                Excel.Application oXL = new Excel.Application();
                Excel.Workbook oWB = oXL.Workbooks.Open(filename);
                Excel.Worksheet oSheet = (Excel.Worksheet)oWB.Sheets[1];
                oXL.Visible = false;

                // The last used cell gives the final row to read, so formatted but empty rows
                // below the data are also visited.
                int lastRow = oSheet.Cells.SpecialCells(Excel.XlCellType.xlCellTypeLastCell).Row;
                System.Data.DataTable tblNew = new System.Data.DataTable();
                int totCols = 0, firstDataRow = 2, j;
                if (header)
                {
                    if (!forSearchHistory)
                    {
                        tblNew.Columns.Add(settings.strNewEmailCol, typeof(string));
                        tblNew.Columns.Add(settings.strNewPhoneCol, typeof(string));
                    }

                    currentButtonX = 0;
                    currentButtonY = 1;

                    //add headers according to the first row of the excel file
                    for (int l = 1; l <= 1; l++)
                    {
                        // The header and data ranges are fixed to columns A through Z, so at most
                        // 26 spreadsheet columns are read. This outer loop runs only once, for row
                        // 1.
                        Array myvalues = (Array)oSheet.get_Range("A" + l, "Z" + l).Cells.Value;
                        if (myvalues.Length > 0)
                        {
                            int k = 0;
                            foreach (var value in myvalues.Cast<object>().Where(x => x != null))
                            {
                                totCols++;

                                tblNew.Columns.Add(value.ToString().Trim(), typeof(string));
                                lvDgvColumns.Items.Add(new ListViewItem(value.ToString().Trim()));
                                lstKeyword.Add(value.ToString().Trim());

                                if (k++ >= oSheet.Columns.Count) break;
                            }
                            break;
                        }
                    }
                }
                else
                {
                    firstDataRow = 1;
                    if (!forSearchHistory)
                    {
                        tblNew.Columns.Add(settings.strNewEmailCol, typeof(string));
                        tblNew.Columns.Add(settings.strNewPhoneCol, typeof(string));
                    }

                    currentButtonX = 0;
                    currentButtonY = 1;

                    for (int k = 1; k <= oSheet.UsedRange.Columns.Count; k++)
                    {
                        totCols++;
                        tblNew.Columns.Add("Column " + k, typeof(string));
                        lvDgvColumns.Items.Add(new ListViewItem("Column " + k));
                    }
                }

                for (int k = firstDataRow; k <= lastRow; k++)
                {
                    Array myvalues = (Array)oSheet.get_Range("A" + k, "Z" + k).Cells.Value;
                    int count = 0;
                    if (myvalues.Length > 0)
                    {
                        // Two extra leading slots stay blank for the e-mail and phone columns,
                        // unless the load is for search history. An empty cell stays in its own
                        // column, values past totCols are dropped, and missing trailing values are
                        // padded with empty strings up to totCols.
                        int offset = forSearchHistory ? 0 : 2;
                        string[] row = new string[totCols + offset];

                        if (!forSearchHistory)
                        {
                            row[0] = "";
                            row[1] = "";
                        }

                        foreach (var value in myvalues.Cast<object>())
                        {
                            if (count >= totCols) break;
                            row[count + offset] = value == null ? "" : value.ToString().Trim();
                            count++;
                        }

                        while (count < totCols)
                        {
                            row[count + offset] = "";
                            count++;
                        }
                        tblNew.Rows.Add(row);
                    }
                }

                // Closes the workbook with SaveChanges set to 0, so nothing is written back to the
                // file. It then quits Excel and releases each COM object through ReleaseObject.
                oWB.Close(0, Type.Missing, Type.Missing);
                oXL.Quit();
                ReleaseObject(oXL);
                ReleaseObject(oWB);
                ReleaseObject(oSheet);

                // The table is bound through the grid's Invoke, which puts the binding on the
                // control's thread.
                this.dgvLeads.Invoke(new MethodInvoker(new GridReloader { tblNew = tblNew, totCols = totCols, form = this }.Reload));
            }
            catch (Exception ex)
            {
                MessageBox.Show("Your file is not in correct format. Please open in excel and try to save it with another file name and try again. Error Message:" + ex.Message, "File reading error",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Cursor.Current = Cursors.Default;
            }
            Cursor.Current = Cursors.Default;
        }

        private void ClearResults()
        {
            // Each control is emptied through its own Invoke so the call can come from a worker
            // thread. Removing all grid columns as well means the next ReadData starts from an
            // empty layout.
            lvDgvColumns.Invoke(new MethodInvoker(() =>
            {
                // Iterate the collection backwards because we will be removing items
                // as we go:
                for (int i = lvDgvColumns.Items.Count - 1; i >= 0; i--)
                {
                    ListViewItem item = lvDgvColumns.Items[i];
                    lvDgvColumns.Items.Remove(item);
                }
            }));

            lvsearchColumns.Invoke(new MethodInvoker(() =>
            {
                // Iterate the collection backwards because we will be removing items
                // as we go:
                for (int i = lvsearchColumns.Items.Count - 1; i >= 0; i--)
                {
                    ListViewItem item = lvsearchColumns.Items[i];
                    lvsearchColumns.Items.Remove(item);
                }
            }));

            this.dgvLeads.Invoke(new MethodInvoker(() =>
            {
                for (int i = dgvLeads.Columns.Count - 1; i >= 0; i--)
                {
                    dgvLeads.Columns.Remove(dgvLeads.Columns[i]);
                }
            }));
        }

        #region startLoad

        /// <summary>
        /// Shows a centred loading label unless the load is for search history. It then clears the
        /// lists and grid and reads the file on the grid's thread. Afterwards the label is hidden
        /// and its text is set to the stopping message for later use. lblComplete is reset to 0
        /// whether or not the load succeeded.
        /// </summary>
        private void StartLoad(string filename, bool header, bool forSearchHistory = false)
        {
            try
            {
                if (forSearchHistory == false)
                {
                    this.lblProcessingText.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                    {
                        // Centres the label in its parent; for example, a parent 800 wide and a
                        // label 300 wide give Left = 250.
                        this.lblProcessingText.Left = (this.lblProcessingText.Parent.Width - this.lblProcessingText.Width) / 2;
                        this.lblProcessingText.Top = (this.lblProcessingText.Parent.Height - this.lblProcessingText.Height) / 2;
                        this.lblProcessingText.Text = "Loading selected file data. Please Wait...";
                        this.lblProcessingText.Visible = true;
                    }));

                    // IsBackground set to true keeps workerThread from holding the process open
                    // after the form closes.
                    workerThread.IsBackground = true;
                } //don't show if going through search keyword selection

                this.ClearResults();
                this.dgvLeads.Invoke(new MethodInvoker(() => this.ReadData(filename, header, forSearchHistory)));

                if (forSearchHistory == false)
                {
                    this.lblProcessingText.Invoke(new System.Windows.Forms.MethodInvoker(() => { this.lblProcessingText.Visible = false; this.lblProcessingText.Text = "The crawler is stopping connections. This process will take some time to complete. Please Wait..."; }));
                }
            }
            catch (Exception ex)
            {
                if (forSearchHistory == false)
                {
                    this.lblProcessingText.Invoke(new System.Windows.Forms.MethodInvoker(() => { this.lblProcessingText.Visible = false; this.lblProcessingText.Text = "The crawler is stopping connections. This process will take some time to complete. Please Wait..."; }));
                }
                MessageBox.Show("Data Loading Error from File: " + ex.Message);
            }

            this.lblComplete.Invoke(new MethodInvoker(() => this.lblComplete.Text = "0"));
        }

        #endregion //startLoad

        #endregion //load/save

        #region Separate keyword

        /// <summary>
        /// Moves the selected headers from the available list to the chosen list; the order in
        /// lvsearchColumns sets the order of values in each query. The preview is then rebuilt.
        /// </summary>
        void btnIncludeColumn_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lvDgvColumns.SelectedItems)
            {
                lvsearchColumns.Items.Add(new ListViewItem(item.Text));
                lvDgvColumns.Items.Remove(item);
            }

            PrepareSearchKeyword();
        }

        /// <summary>
        /// Moves the selected headers back to the available list and rebuilds the preview.
        /// </summary>
        void btnRemoveColumn_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lvsearchColumns.SelectedItems)
            {
                lvDgvColumns.Items.Add(new ListViewItem(item.Text));
                lvsearchColumns.Items.Remove(item);
            }

            PrepareSearchKeyword();
        }

        /// <summary>
        /// sepTxt can come from a list choice or from typed text. Both handlers store it and
        /// refresh the preview, and LoadKeywordList reads the same field later.
        /// </summary>
        void cbconLink_SelectedIndexChanged(object sender, EventArgs e)
        {
            sepTxt = cbconLink.SelectedItem.ToString();
            PrepareSearchKeyword();
        }

        void cbconLink_TextChanged(object sender, EventArgs e)
        {
            sepTxt = cbconLink.Text;
            PrepareSearchKeyword();
        }

        /// <summary>
        /// Builds a text preview of the queries using the same column mapping and quoting as
        /// LoadKeywordList. It always puts sepTxt with spaces around it between values, and it
        /// neither checks for whitespace-only cells nor looks for URLs. Each query goes on its own
        /// line in txtKeywordSearch.
        /// </summary>
        void PrepareSearchKeyword()
        {
            txtKeywordSearch.Text = "";
            int[] arCol = new int[lvsearchColumns.Items.Count];

            int cnt = 0;
            foreach (ListViewItem chosenColumn in lvsearchColumns.Items)
            {
                for (int j = 0; j < (this.dgvLeads.ColumnCount); j++)
                {
                    if (this.dgvLeads.Columns[j].HeaderText == chosenColumn.Text)
                    {
                        arCol[cnt++] = j;
                        break;
                    }
                }
            }

            int kwFound = 0;
            for (int i = 0; i < this.dgvLeads.Rows.Count - 1; i++)
            {
                // kwFound is checked before each row, so the preview stops after four queries have
                // been written.
                if (kwFound > 3) //only the first few keywords are previewed
                    return;

                string _key = "";

                for (int j = 0; j < arCol.Count(); j++)
                {
                    if (
                        this.dgvLeads.Rows[i].Cells[arCol[j]].Value != null
                        && (
                               !this.dgvLeads.Rows[i].Cells[arCol[j]].Value.Equals("")
                               || !this.dgvLeads.Rows[i].Cells[arCol[j]].Value.Equals(""
                              )
                          )
                        )
                    {
                        if (rbPhrase.Checked)
                        {
                            if (_key == "")
                                _key = "\"" + this.dgvLeads.Rows[i].Cells[arCol[j]].Value + "\"";
                            else
                            {
                                _key = _key + " " + sepTxt + " " + "\"" + this.dgvLeads.Rows[i].Cells[arCol[j]].Value + "\"";
                            }
                        }
                        else
                        {
                            if (_key == "")
                                _key = "" + this.dgvLeads.Rows[i].Cells[arCol[j]].Value;
                            else
                            {
                                _key = _key + " " + sepTxt + " " + this.dgvLeads.Rows[i].Cells[arCol[j]].Value;
                            }
                        }
                    }
                }

                if (!String.IsNullOrEmpty(_key.Trim()))
                {
                    kwFound++;
                    // The prefix is added only when txtSearchTerm holds real text and not the
                    // placeholder.
                    if (txtSearchTerm.Text != "e.g email or contact" && txtSearchTerm.Text.Trim().Length > 0)
                    {
                        if (rbPhrase.Checked)
                            _key = "\"" + txtSearchTerm.Text + "\" " + sepTxt + " " + _key;
                        else
                            _key = txtSearchTerm.Text + " " + sepTxt + " " + _key;
                    }

                    if (rbAllwords.Checked)
                        _key = "\"" + _key + "\"";

                    if (txtKeywordSearch.Text == "")
                        txtKeywordSearch.Text = _key;
                    else
                        txtKeywordSearch.Text = txtKeywordSearch.Text + Environment.NewLine + _key;
                }
            }
        }

        /// <summary>
        /// Every change to the prefix text or the quoting mode rebuilds the preview from scratch,
        /// since PrepareSearchKeyword first clears txtKeywordSearch.
        /// </summary>
        void txtSearchTerm_TextChanged(object sender, EventArgs e)
        {
            PrepareSearchKeyword();
        }

        void rbPhrase_CheckedChanged(object sender, EventArgs e)
        {
            PrepareSearchKeyword();
        }

        #endregion

        #region Designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
