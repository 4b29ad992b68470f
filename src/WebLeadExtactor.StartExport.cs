/*
 * Holds the start and export handlers of the lead-extraction form, plus helpers that lock and
 * unlock its controls. Starting a run checks connectivity and inputs, reloads settings, and
 * rebuilds the filter and pattern lists that the crawl threads read. When asked, it drops URLs
 * that were already crawled, then starts the queue-filling threads, a monitor thread (RunCheckThread) and a
 * search-engine thread, and locks the UI. Export writes the contacts grid to .xlsx through Excel
 * interop, or to comma-separated or tab-padded text, chosen by the file extension. The shared
 * lists and flags are form fields, so they must be rebuilt before any worker thread starts.
 */
using Abot.Core;
using Abot.Crawler;
using Abot.Poco;
using Abot.Util;
using HtmlAgilityPack;
using Microsoft.Office.Interop.Excel;
using Microsoft.Win32;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Windows.Forms;

namespace BrideTor
{
    public partial class WebLeadExtactor : Form
    {
        /// <summary>
        /// Starts a crawl run. Every early return leaves blnCrawling and the controls as they were,
        /// so nothing starts until all input checks pass. After that, the method configures the
        /// shared state and hands the work to background threads. It does not wait for them.
        /// </summary>
        void tsStartCrawling_Click(Object sender, EventArgs e)
        {
            { if (isRegister()) { MessageBox.Show(this.Parent, "Your registration has been canceled due to refunding amount, changing computer or any reason. Your software copy will not work properly." + Environment.NewLine + "Please contact support@vendor.example with your purchase information.", "Registeraton Cancelled"); return; } }

            // Resets the run flags before the internet and input checks, so they start clean even
            // when the run is refused below.
            blnContactSave = true;
            blnParseClient = false;
            blnProxyWarn = false;
            blnAvailableProx = false;
            blnAlertReturnContor = false;

            if (processor.IsInternetAvailable() == 0)
            {
                MessageBox.Show("Internet connection is not available. Please check your internet connection.", "Internet Failure", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Settings are loaded here, before any settings value is read; every list built below comes
            // from these values.
            settings.LoadSettings();
            var uriList = new List<Tuple<int, string>>();
            bool blnAppendExport = false;
            intMinLenPhone = settings.PhoneMinLen;
            intMaxLenPhone = settings.PhoneMaxLen;

            string keywordTmp = "";

            blnReCrawl = false; blnYahooMarkPrevCrawled = false;
            // With no imported rows, the method opens the import dialog and returns, so the user
            // has to start again after importing.
            if (lvDgvColumns.Items.Count < 1)
            {
                MessageBox.Show("Please import LinkedIn Extractor exported data file then try again.");
                Import_Click(null, null);
                return;
            }

            if (lvsearchColumns.Items.Count < 1)
            {
                MessageBox.Show("Please select atleast one colum on the base search will be performed.");
                return;
            }

            if (lvFilters.CheckedItems.Count == 0)
            {
                MessageBox.Show("Please select one or more search engines from search engine list.");
                return;
            }
            // Fills uriList with pairs of an int and a URL string, and sets keywordTmp. Both are
            // passed by ref and used later by the skip-processed step and the queue prompt.
            LoadKeywordList(ref uriList, ref keywordTmp);
            // A fresh queue for each run, and the row index is reset to -1, so nothing from a
            // previous run is consumed.
            tupleQueue = new ConcurrentQueue<Tuple<int, string, string>>();
            icurrentrowindex = -1;

            // Re-reads the phone length limits and also takes the side setting used for phone
            // filter matching.
            intMinLenPhone = settings.PhoneMinLen;
            intMaxLenPhone = settings.PhoneMaxLen;
            intPhoneFilterMatchSide = settings.PhoneFilterMatchSide;

            if (uriList.Count == 0)
            {
                MessageBox.Show("URL List is empty.");
                return;
            }

            // Accepts any text with at least intMinLenPhone digits, whatever the separators. With
            // a minimum of 7, the pattern is ^\D*(?:\d\D*){7,}$, so "(555) 123-4567", which has
            // ten digits, matches, while "12-34" does not.
            phoneRegex = @"^\D*(?:\d\D*){" + intMinLenPhone + @",}$";

            if (!pnlStatus.Visible)
            {
                DisableTopTwoinfoPanel(true);
            }

            if (settings.OmitPhoneContainging != null)
            {
                // Tabs and line breaks become spaces, and splitting on the space makes each
                // whitespace-separated token one lower-cased entry of badcontact.
                string BoxText = Regex.Replace(settings.OmitPhoneContainging, @"\t|\n|\r", " ");
                string[] strList = BoxText.Split(' ');
                badcontact = new List<string>();

                foreach (var value in strList.Select(source => source.ToLower().Trim()).Where(value => !String.IsNullOrEmpty(value) && !String.IsNullOrWhiteSpace(value)))
                {
                    badcontact.Add(value.ToLower());
                }
            }

            // One pattern per line. Spaces are kept here because they can be part of a regex,
            // unlike the code lists below, where a space also separates entries.
            string text = Regex.Replace(settings.RegExTxt, @"\t|\n|\r", "\r");

            string[] strListTmp = text.Split('\r');

            // RegEx is only cleared when it is non-null, but the Add below assumes it already
            // exists.
            if (RegEx != null && RegEx.Any())
            {
                RegEx.Clear();
            }

            foreach (var value in strListTmp.Where(value => !String.IsNullOrEmpty(value) && !String.IsNullOrWhiteSpace(value)))
            {
                RegEx.Add(value);
            }

            if (CountryCode != null && CountryCode.Any())
            {
                CountryCode.Clear();
            }

            // Country codes may be separated by tabs, spaces or line breaks. Each non-blank token
            // is trimmed and added.
            text = Regex.Replace(settings.CountryCodes, @"\t| |\n|\r", "\r");
            string[] strListCountrycodes = text.Split('\r');

            foreach (var value in strListCountrycodes.Where(value => !String.IsNullOrEmpty(value) && !String.IsNullOrWhiteSpace(value)))
            {
                CountryCode.Add(value.Trim());
            }

            if (MobileCodes != null && MobileCodes.Any())
            {
                MobileCodes.Clear();
            }

            text = Regex.Replace(settings.MobileCodes, @"\t| |\n|\r", "\r");
            string[] strListMobilecodes = text.Split('\r');

            foreach (var value in strListMobilecodes.Where(value => !String.IsNullOrEmpty(value) && !String.IsNullOrWhiteSpace(value)))
            {
                MobileCodes.Add(value.Trim());
            }

            if (LandlineCodes != null && LandlineCodes.Any())
            {
                LandlineCodes.Clear();
            }

            text = Regex.Replace(settings.LandlineCodes, @"\t| |\n|\r", "\r");
            string[] strListLandlinecodes = text.Split('\r');

            foreach (var value in strListLandlinecodes.Where(value => !String.IsNullOrEmpty(value) && !String.IsNullOrWhiteSpace(value)))
            {
                LandlineCodes.Add(value.Trim());
            }

            if (settings.OmitEamilsContainging != null)
            {
                // The space is also a separator here, so each word of the omit-email setting
                // becomes its own lower-cased entry of badmailservs.
                string omitEmailsText = Regex.Replace(settings.OmitEamilsContainging, @"\t|\n|\r| ", "\r");
                string[] strListOmitEmailContaining = omitEmailsText.Split('\r');
                badmailservs = new List<string>();

                foreach (var value in strListOmitEmailContaining.Select(source => source.ToLower().Trim()).Where(value => !String.IsNullOrEmpty(value) && !String.IsNullOrWhiteSpace(value)))
                {
                    badmailservs.Add(value.ToLower());
                }
            }

            // The old list is cleared, but it is then replaced by a new list whenever
            // settings.EmailMustHave is set. Unlike the space-split lists, entries here are whole
            // lines, so one entry can hold a space.
            if (emailMustHave != null)
            {
                emailMustHave.Clear();                
            }
            if (settings.EmailMustHave != null)
            {
                string emailMustHaveText = Regex.Replace(settings.EmailMustHave.ToLower(), @"\t|\n|\r", "\r");
                string[] strListEmailMusthave = emailMustHaveText.Split('\r');
                emailMustHave = strListEmailMusthave.Select(source => source.ToLower().Trim()).Where(value => !String.IsNullOrEmpty(value) && !String.IsNullOrWhiteSpace(value)).ToList();
            }

            webRegexList.Clear();

            List<string> listtmp;
            // listtmp is only another reference to the same list object, so Add through it fills
            // webRegexList itself.
            listtmp = webRegexList;

            // The lookbehinds match "Skype", "Skype id" or "Skype name", case-insensitive,
            // followed by one or more characters from settings.strSepSkype, which are placed inside a
            // character class. The match then runs over word characters and certain punctuation.
            // With ":" as the separator, "Skype: john.smith" yields "john.smith".
            listtmp.Add(@"((?<=(?i)Skype\s*[" + settings.strSepSkype + @"]+[-]?\s*)|(?<=(?i)Skype id\s*[" + settings.strSepSkype + @"]+[-]?\s*)|(?<=(?i)Skype name\s*[" + settings.strSepSkype + @"]+[-*]?\s*))([_,-.:]?\w*)+");

            lstPhoneNumbers.Clear();

            listtmp = lstPhoneNumbers;

            // The fax pattern goes into lstPhoneNumbers. After "Fax No", "Fax Number" or "fax"
            // plus a separator from settings.strSepFax, it takes a digit or "+" and the following
            // digits, brackets, spaces and dashes. For example, "Fax: +1 (555) 123-4567".
            listtmp.Add(@"((?<=(?i)Fax No[" + settings.strSepFax + @"]+\s*)|(?<=(?i)Fax Number[" + settings.strSepFax + @"]+\s*)|(?<=(?i)fax[" + settings.strSepFax + @"]+\s*))([0-9+][0-9() \-.]*)");

            lstGTalkEmailsTmp.Clear();

            // Takes the word characters after a "screenname=" query parameter, such as the value
            // of ?screenname=jsmith.
            lstGTalkEmailsTmp.Add(@"(?<=(?i)[?]+screenname=)(\w*)+");

            lstICQnumbers.Clear();
            // Takes the digits after a "uin=" query parameter. The next pattern adds digits
            // written after a "QQ" or "ICQ" label and a separator from settings.strSepICQ.
            lstICQnumbers.Add(@"(?<=(?i)[?]+uin=)(\d*)+");

            listtmp = lstICQnumbers;

            listtmp.Add(@"((?<=(?i)QQ\s*[" + settings.strSepICQ + @"]+\s*)|(?<=(?i)ICQ\s*[" + settings.strSepICQ + @"]+\s*))(\d*)+");


            g_numb_result = 0;
            // Emptying log.txt is best effort. If the file is locked or missing, the error is
            // ignored and the run goes on.
            if (settings.ChkClearLogs)
            {
                try
                {
                    File.WriteAllText("log.txt", string.Empty);
                }
                catch (Exception)
                { }
            }

            if (objList_Types_PageOnlyHaving != null && objList_Types_PageOnlyHaving.Any())
            {
                objList_Types_PageOnlyHaving.Clear();
            }

            if (settings.TextBoxParsePageonlyHaving != null)
            {
                string pageOnlyHavingText = Regex.Replace(settings.TextBoxParsePageonlyHaving.ToLower(), @"\t|\n|\r", "\r");
                string[] strListParsePageonlyhaving = pageOnlyHavingText.Split('\r');

                var strList = from source in strListParsePageonlyhaving where !String.IsNullOrEmpty(source) && !String.IsNullOrWhiteSpace(source) select source.ToLower().Trim();

                // The list is set to null, not left empty, when the setting holds only blank
                // lines. The dot-symbol and at-symbol lists below follow the same rule.
                objList_Types_PageOnlyHaving = strList.Any() ? strList.ToList() : null;
            }

            if (objList_Types_dotSymbol != null)
            {
                objList_Types_dotSymbol.Clear();
            }
            if (settings.TextDotSymbol != null)
            {
                string dotSymbolText = Regex.Replace(settings.TextDotSymbol.ToLower(), @"\t|\n|\r", "\r");
                string[] strListdotSymbol = dotSymbolText.Split('\r');

                var strList = strListdotSymbol.Select(source => source.ToLower().Trim()).Where(value => !String.IsNullOrEmpty(value) && !String.IsNullOrWhiteSpace(value)).ToList();
                objList_Types_dotSymbol = strList.Any() ? strList : null;
            }

            if (objList_Types_atratemarkSymbol != null)
            {
                objList_Types_atratemarkSymbol.Clear();
            }
            if (settings.TextAtRateOfSymbol != null)
            {
                string atSymbolText = Regex.Replace(settings.TextAtRateOfSymbol.ToLower(), @"\t|\n|\r", "\r");
                string[] strListAtRatesymbol = atSymbolText.Split('\r');

                var strList = strListAtRatesymbol.Select(source => source.ToLower().Trim()).Where(value => !String.IsNullOrEmpty(value) && !String.IsNullOrWhiteSpace(value)).ToList();
                objList_Types_atratemarkSymbol = strList.Any() ? strList : null;
            }

            // The flags are set before the crawler is created. The crawler must exist before
            // the skip-processed block hands it the history and before the worker threads start.
            blnCrawling = true;
            blnSetBrowser = true;
            SetWebBrowserFeatures(System.Diagnostics.Process.GetCurrentProcess().ProcessName + ".exe");
            LoadKeywordforParsing();
            crawler = BuildCrawler(blnAppendExport);
            blnCondSearchStop = false;
            bUserStop = false;
            bSearchComplete = false;
            flag15 = true;
            int tab = 0;

            if (chkSkipProcessedUrls.Checked)
            {
                // The loop walks backwards so that RemoveAt does not shift the entries still to be
                // visited. A URL is dropped if the history holds it in its escaped form (as
                // Uri.AbsoluteUri, the form the history holds), or with http changed to https, or,
                // for Google URLs, in https form with "&gws_rd=ssl" added.
                for (int k = uriList.Count - 1; k >= 0; k--)
                {
                    string strPreviousCrawled = new Uri(uriList[k].Item2).AbsoluteUri;

                    if (sharedItems.ContainsKey(strPreviousCrawled))
                    {
                        uriList.RemoveAt(k);
                    }
                    else if (sharedItems.ContainsKey(strPreviousCrawled.Replace("http://", "https://")))
                    {
                        uriList.RemoveAt(k);
                    }
                    else
                    {
                        if (strPreviousCrawled.Contains("google.") && sharedItems.ContainsKey(strPreviousCrawled.Replace("http://", "https://") + "&gws_rd=ssl"))
                        {
                            uriList.RemoveAt(k);
                        }
                    }

                    // Once every URL is removed, one page is taken from the queue left by the last
                    // run and added with its own row, so the run still has a seed. With no such
                    // queue, the run is refused, the flags are reset and the panel is hidden.
                    if (uriList.Count < 1)
                    {
                        if (pageQueue != null && pageQueue.Count > 0)
                        {
                            PageToCrawl leftoverPage = null;

                            pageQueue.TryDequeue(out leftoverPage);

                            if (leftoverPage == null)
                            {
                                break;
                            }
                            else
                            {
                                uriList.Add(Tuple.Create(leftoverPage.rowId, leftoverPage.Uri.AbsoluteUri));
                                break;
                            }
                        }
                        else
                        {
                            MessageBox.Show("Already crawled and processed. If you want to recrawl these then clear history and try again.", "Alread processed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            blnReCrawl = true;
                            blnCrawling = false;
                            blnSetBrowser = false;
                            if (pnlStatus.Visible)
                            {
                                DisableTopTwoinfoPanel(false);
                            }
                            return;
                        }

                    }

                }

                // tab is always 0, so this branch runs when previousTab is 0. The user is asked at
                // most once per distinct keywordTmp, because previousPageUrl is set to keywordTmp
                // after asking. Answering No discards the leftover queue.
                if (previousTab == tab)
                {
                    if (previousPageUrl != keywordTmp && pageQueue != null && pageQueue.Count > 0)
                    {
                        if (MessageBox.Show("In the last search there were " + pageQueue.Count + " pages in the queque to crawl. Would you like to keep this list of pages instead of recrawling links again?", "Extractor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            pageQueue = null;
                        }
                        previousPageUrl = keywordTmp;
                    }
                }
                else if (pageQueue != null)
                {
                    if (MessageBox.Show("In the last search there were " + pageQueue.Count + " pages in the queque to crawl. Would you like to keep this list of pages instead of recrawling links again?", "Extractor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        pageQueue = null;
                    }
                }

                // The leftover queue, which may be null after a No answer, and the crawled-page
                // history go to the crawler only when at least one of them has entries.
                if ((pageQueue != null && pageQueue.Count > 0) || (sharedItems != null && sharedItems.Count > 0))
                {
                    crawler.PreviousCrawledPagesHistory(pageQueue, sharedItems);
                }
            }
            previousTab = 0;
            // Half the configured thread count fill the crawl queue, with integer division. A
            // setting of 10 starts 5 threads and 3 starts 1. A setting of 0 or 1, or no selection,
            // which Convert.ToInt32 turns into 0, still starts one thread.
            int numberofthreads = Convert.ToInt32(comboThread.SelectedItem);
            if (!blnAppendExport)
            {
                numberofthreads = Convert.ToInt32(comboThread.SelectedItem);
            }

            if (numberofthreads >= 2)
            {
                for (int i = 0; i < numberofthreads / 2; i++)
                {
                    Thread thread = new Thread(this.TakeData);
                    thread.Start();
                }
            }
            else
            {
                Thread thread = new Thread(this.TakeData);
                thread.Start();
            }
            {
                // Besides the queue fillers, one thread runs RunCheckThread and another runs the
                // crawl through CrawlTabWorker. All of them share the fields set above.
                checkThread = new Thread(RunCheckThread);
            }
            checkThread.Start();

            workerThread = new Thread(new CrawlTabWorker { state = new CrawlState { uriList = uriList, form = this }, tab = tab }.Run);
            workerThread.Start();


            // The configuration controls are locked while the crawl runs. EnableAllControls(false)
            // also disables the toolbar and grid sorting, but it leaves the stop-crawling button
            // enabled.
            foreach (Control item in tableLayoutPanel.Controls)
            {
                item.Enabled = false;
            }

            EnableAllControls(false);
        }
        /// <summary>
        /// Saves the contacts grid. The format follows the chosen extension: .xlsx goes through
        /// Excel, .txt gets padded columns, and any other name is written as comma-separated text.
        /// The "Please Wait" label is shown during the save and hidden again on every path after
        /// the save dialog.
        /// </summary>
        void tsExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd;
            var xl = default(Microsoft.Office.Interop.Excel.Application);
            var wb = default(Microsoft.Office.Interop.Excel.Workbook);
            var ws = default(Microsoft.Office.Interop.Excel.Worksheet);
            var Excelrange = default(Microsoft.Office.Interop.Excel.Range);

            int i = 0;
            int j = 0;
            int k = 0;
            int l = 0;
            int n = 0;


            try
            {
                // If the grid check does not return the expected total, the method returns without
                // any message.
                if (processor.CheckGridVals() != gridProperty) {
                    return;
                }

                if (isRegister())
                {
                    MessageBox.Show(this.Parent, "Your registration has been canceled due to refunding amount or any reason. Your software copy will not work properly."  + Environment.NewLine + "Please contact support@vendor.example with your purchase information.", "Registeraton Cancelled");
                    return;
                }

                // The grid counts as empty below two rows, which fits the Excel loop below: that
                // loop stops one row short of Rows.Count.
                if (dgvLeads.RowCount < 2)
                {
                    MessageBox.Show("contact list is empty.");
                    return;
                }
                // If btnHelp (the register button) is still showing, it is hidden along with toolStripSeparator19, and
                // clipboard copies of the grid no longer include header text.
                if (btnHelp.Visible)
                {
                    btnHelp.Visible = false;
                    toolStripSeparator19.Visible = false;
                    dgvLeads.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
                }

                sfd = new SaveFileDialog();
                sfd.Filter = "Save as Excel file(.xlsx)|*.xlsx | Save as csv file(.csv)|*.csv | Save as text file(.txt)|*.txt";
                // FilterIndex is 1-based, so the dialog opens with the csv filter selected.
                sfd.FilterIndex = 2;
                sfd.RestoreDirectory = true;

                if (sfd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                lblProcessingText.Invoke((MethodInvoker)delegate ()
                {
                    lblProcessingText.Left = (lblProcessingText.Parent.Width - lblProcessingText.Width) / 2;
                    lblProcessingText.Top = (lblProcessingText.Parent.Height - lblProcessingText.Height) / 2;
                    lblProcessingText.Text = "Saving data in file. Please Wait...";
                    lblProcessingText.Visible = true;
                });

                if (sfd.FileName.ToLower().Trim().EndsWith(".xlsx"))
                {
                    try
                    {
                        // A hidden Excel instance with alerts off, so SaveAs can overwrite an
                        // existing file without prompting.
                        xl = new Microsoft.Office.Interop.Excel.Application();
                        xl.DisplayAlerts = false;
                        xl.Visible = false;
                        xl.UserControl = false;
                        wb = xl.Workbooks.Add();

                        ws = (Microsoft.Office.Interop.Excel.Worksheet)wb.ActiveSheet;
                        Excelrange = ws.Cells;
                        // All cells are set to Text format, so values such as phone numbers with a
                        // leading zero or "+" stay exactly as written and are not turned into
                        // numbers.
                        Excelrange.NumberFormat = "@";
                        ws.Name = "Contact List";
                        i = 1;
                        for (j = 0; j < dgvLeads.ColumnCount; j++)
                        {
                            // Excel indexes from 1. Headers go into row 1 and grid row l goes into
                            // row l + 2, so grid row 0 lands in Excel row 2.
                            ws.Cells[1, i++] = dgvLeads.Columns[j].HeaderText;
                        }
                        k = 0;
                        for (l = 0; l < dgvLeads.Rows.Count - 1; l++)
                        {
                            i = 1;
                            for (n = 0; n < dgvLeads.Columns.Count; n++)
                            {

                                // Line breaks are removed so that each grid value stays on a
                                // single line in its cell. Null cells become empty strings.
                                ws.Cells[k + 2, i++] = dgvLeads.Rows[l].Cells[n].Value != null ? Regex.Replace(dgvLeads.Rows[l].Cells[n].Value.ToString(), @"\r\n|\n|\r|" + Environment.NewLine, "") : "";
                            }
                            k++;
                        }

                        Excelrange = (Microsoft.Office.Interop.Excel.Range)ws.Rows[1];
                        Excelrange.Font.Bold = true;
                        for (i = 0; i < dgvLeads.ColumnCount; i++)
                        {
                            // Turns column index i into a letter range by adding it to 'A'. i = 2
                            // gives "C:C". Each column is then set to width 20.
                            string columnString = Convert.ToChar(65 + i) + ":" + Convert.ToChar(65 + i);
                            Excelrange = ws.Range[columnString];
                            Excelrange.EntireColumn.ColumnWidth = 20;
                        }

                        // xlOpenXMLWorkbook writes the .xlsx format. The workbook is marked saved
                        // and closed without saving changes. Whether the save worked or not, Excel
                        // quits before the COM references are passed to ReleaseObject.
                        wb.SaveAs(sfd.FileName, XlFileFormat.xlOpenXMLWorkbook, Type.Missing, Type.Missing, false, false,
                            XlSaveAsAccessMode.xlNoChange, XlSaveConflictResolution.xlUserResolution, true, Type.Missing,
                            Type.Missing, Type.Missing);
                        wb.Saved = true;
                        wb.Close(0, Missing.Value, Missing.Value);
                    }
                    catch (Exception ex)
                    {
                        lblProcessingText.Invoke((MethodInvoker)delegate ()
                        {
                            lblProcessingText.Visible = false;
                            lblProcessingText.Text = "The crawler is stopping connections. This process will take some time to complete. Please Wait...";
                        });
                        MessageBox.Show(ex.Message);
                    }
                    finally
                    {
                        if (xl != null)
                        {
                            xl.Quit();
                            ReleaseObject(xl);
                            ReleaseObject(wb);
                            ReleaseObject(ws);
                            ReleaseObject(Excelrange);
                        }
                    }
                }
                else if (!sfd.FileName.ToLower().EndsWith(".txt"))
                {
                    // Any file name not ending in .xlsx or .txt is written here as comma-separated
                    // text in UTF-8, and an existing file is overwritten.
                    using (var sw = new StreamWriter(File.Open(sfd.FileName.Trim(), FileMode.Create), Encoding.UTF8))
                    {
                        var rowsTotal = dgvLeads.Rows.Count;

                        var sb = new StringBuilder();

                        for (j = 0; j < dgvLeads.Columns.Count; j++)
                        {
                            sb.Append(j != dgvLeads.Columns.Count - 1 ? dgvLeads.Columns[j].HeaderText + ',' : dgvLeads.Columns[j].HeaderText);

                        }
                        sb.AppendLine("");

                        i = 0;
                        for (j = 0; j < rowsTotal; j++)
                        {
                            for (k = 0; k < dgvLeads.Columns.Count; k++)
                            {
                                // Values are not quoted, so commas inside a value become
                                // semicolons to keep the columns aligned. "Acme, Inc" is written
                                // as "Acme; Inc". Line breaks are removed as well.
                                sb.Append(dgvLeads.Rows[j].Cells[k].Value != null ? Regex.Replace(dgvLeads.Rows[j].Cells[k].Value.ToString().Replace(',', ';'), @"\r\n|\n|\r|" + Environment.NewLine, "") : "");
                                if (k < dgvLeads.Columns.Count - 1)
                                { sb.Append(","); }
                            }

                            sb.AppendLine("");

                            i++;
                            // The buffer is written out after every 101 rows, because i goes above
                            // 100 on the 101st row. The last write after the loop sends the
                            // remaining rows.
                            if (i > 100)
                            {
                                sw.Write(sb);
                                sb.Clear();
                                i = 0;
                            }
                        }
                        sw.Write(sb);
                        sb.Clear();
                    }
                }
                else
                {
                    using (var sw = new StreamWriter(File.Open(sfd.FileName.Trim(), FileMode.Create), Encoding.UTF8))
                    {
                        var rowsTotal = dgvLeads.Rows.Count;

                        var sb = new StringBuilder();

                        sb.Clear();
                        for (j = 0; j < dgvLeads.Columns.Count; j++)
                        {
                            // PadLeft only pads values shorter than 16 characters: "Email" becomes
                            // eleven spaces plus "Email", and longer values stay whole. Columns
                            // are separated by two tabs.
                            sb.Append(dgvLeads.Columns[j].HeaderText.PadLeft(16, ' '));
                            if (j < dgvLeads.Columns.Count - 1)
                            {
                                sb.Append("\t\t");
                            }
                        }
                        sb.AppendLine("");

                        i = 0;
                        for (j = 0; j < rowsTotal; j++)
                        {
                            for (k = 0; k < dgvLeads.Columns.Count; k++)
                            {
                                // Padding happens before line breaks are removed, so a value with
                                // line breaks can end up shorter than 16 characters. A null cell
                                // becomes 16 spaces, which keeps the columns in line.
                                sb.Append(dgvLeads.Rows[j].Cells[k].Value != null ? Regex.Replace(dgvLeads.Rows[j].Cells[k].Value.ToString().PadLeft(16, ' '), @"\r\n|\n|\r|" + Environment.NewLine, "") : "".PadLeft(16,' '));
                                if (k < dgvLeads.Columns.Count - 1)
                                { sb.Append("\t\t"); }
                            }

                            sb.AppendLine("");

                            i++;
                            if (i > 100)
                            {
                                sw.Write(sb);
                                sb.Clear();
                                i = 0;
                            }
                        }
                        sw.Write(sb);
                        sb.Clear();
                        sw.Close();
                    }
                }

                // The label is hidden again, and its text is reset to the crawler-stopping message
                // it shows elsewhere.
                lblProcessingText.Invoke((MethodInvoker)delegate ()
                {
                    lblProcessingText.Visible = false;
                    lblProcessingText.Text = "The crawler is stopping connections. This process will take some time to complete. Please Wait...";
                });
            }
            catch (Exception ex)
            {
                lblProcessingText.Invoke((MethodInvoker)delegate ()
                {
                    lblProcessingText.Visible = false;
                    lblProcessingText.Text = "The crawler is stopping connections. This process will take some time to complete. Please Wait...";
                });
                // The outer catch also covers dialog and file errors outside the Excel branch, and
                // shows the full exception text.
                MessageBox.Show(ex.ToString(), "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Finds the grid columns that receive the contacts of a run: the columns headed with the
        /// settings' e-mail and phone column names, or -1 when the grid has no such column.
        /// </summary>
        private void LoadKeywordforParsing()
        {
            iDataColumnEmail = -1;
            iDataColumnPhone = -1;
            foreach (DataGridViewColumn column in dgvLeads.Columns)
            {
                if (column.HeaderText == settings.strNewEmailCol)
                    iDataColumnEmail = column.Index;
                else if (column.HeaderText == settings.strNewPhoneCol)
                    iDataColumnPhone = column.Index;
            }
        }

        /// <summary>
        /// Turns automatic sorting of the contacts grid columns on or off. The default argument
        /// turns it off.
        /// </summary>
        void SetGridSorting(bool enable = false)
        {
            foreach (DataGridViewColumn column in dgvLeads.Columns)
            {
                column.SortMode = enable ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
            }
        }
        /// <summary>
        /// Enables or disables the toolbar items and grid sorting together. Each change goes
        /// through Invoke, so it runs on the UI thread even when called from a worker. The
        /// stop-crawling button is always enabled, whatever the argument, and any exception from
        /// Invoke is ignored.
        /// </summary>
        void EnableAllControls(bool enable = true)
        {
            try
            {
                toolStrip1.Invoke((MethodInvoker)delegate ()
                {
                    tsStartCrawling.Enabled = enable;
                    tsExport.Enabled = enable;
                    tsApplyFilters.Enabled = enable;
                    tsConfigCrawl.Enabled = enable;
                    btnHelp.Enabled = enable;
                    tsClearContactsList.Enabled = enable;
                    tsClearContLists.Enabled = enable;
                    tsImport.Enabled = enable;
                    tsClearHistory.Enabled = enable; 
                    tsAbout.Enabled = enable;
                    tsHelp.Enabled = enable;
                    tsSearchHelp.Enabled = enable;
                    tsOptions.Enabled = enable;
                });
                dgvLeads.Invoke((MethodInvoker)delegate ()
                {
                    SetGridSorting(enable);
                });

             btnStopCrawling.Invoke((MethodInvoker)delegate()
            {
                btnStopCrawling.Enabled = true;
             });
            }
            catch (Exception)
            {

            }
        }
    }
}
