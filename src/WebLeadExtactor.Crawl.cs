/*
 * Runs the crawl behind the extractor form and collects its results. BuildCrawler turns the form's
 * radio buttons, combo boxes and the settings object into a PoliteWebCrawler configuration. DoWork
 * seeds this.crawler with the URL list, URL filters and event handlers, then runs the crawl until
 * Crawl returns. The static crawler callbacks reach the form through instance:
 * UpdateCurrentLink shows progress, and updateDatagrid deduplicates each contact in htTele under
 * lockObject before writing it to the grid. Stopping goes through btnStop_Click, which starts WaitForSearchComplete
 * to wait for bSearchComplete, and StopbusyThread or StopThread then restore the controls and
 * close the linksWriter and gridWriter writers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Net;

using Abot.Core;
using Abot.Crawler;
using Abot.Poco;
using System.Linq;
using System.Collections.Concurrent;
using BrideTor.Properties;
using log4net;
using log4net.Config;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Web;

namespace BrideTor
{
    public partial class WebLeadExtactor : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds a new crawler from the current form state and settings. When seperateThread is
        /// false it also stores the engine code in iEngine, which DoWork later reads to choose
        /// between direct-link and search-engine setup.
        /// </summary>
        IWebCrawler BuildCrawler(bool seperateThread)
        {
            // Engine code is 1 when rtLink is checked, 3 when rtSearchEngine is checked and 2
            // otherwise; only code 3 changes the configuration below.
            int crawlEngine;
            if (rtLink.Checked)
            {
                crawlEngine = 1;
            }
            else if (rtSearchEngine.Checked)
            {
                crawlEngine = 3;
            }
            else
            {
                crawlEngine = 2;
            }

            // In Abot a CrawlTimeoutSeconds of 0 means no overall timeout, and only HTML and
            // plain-text responses are downloaded.
            CrawlConfiguration crawlConfig = new CrawlConfiguration
            {
                CrawlTimeoutSeconds = 0,
                DownloadableContentTypes = "text/html, text/plain"
            };
            crawlConfig.IsExternalPageCrawlingEnabled = true;
            crawlConfig.IsExternalPageLinksCrawlingEnabled = true;
            // Convert.ToInt32 returns 0 for a null SelectedItem, so with no depth chosen the depth
            // is 0 and only the seed page is crawled; a non-numeric item throws FormatException.
            crawlConfig.MaxCrawlDepth = Convert.ToInt32(comboDepth.SelectedItem);
            crawlConfig.MaxConcurrentThreads = Convert.ToInt32(comboThread.SelectedItem);

            if (!seperateThread)
            {
                crawlConfig.MaxConcurrentThreads = Convert.ToInt32(comboThread.SelectedItem);
                crawlConfig.MaxCrawlDepth = Convert.ToInt32(comboDepth.SelectedItem);

                // iEngine is only updated on this path, so a build with seperateThread true leaves
                // the previous engine code in place for DoWork.
                iEngine = crawlEngine;
                switch (crawlEngine)
                {
                    case 1:
                        crawlConfig.IsExternalPageCrawlingEnabled = true;
                        crawlConfig.IsExternalPageLinksCrawlingEnabled = true;
                        break;
                    case 2:
                        crawlConfig.IsExternalPageCrawlingEnabled = true;
                        crawlConfig.IsExternalPageLinksCrawlingEnabled = true;
                        break;
                    // Search-engine mode forces depth 0 whatever the combo says, and it crawls
                    // external pages without following the links found on them.
                    case 3:
                        crawlConfig.IsExternalPageCrawlingEnabled = true;
                        crawlConfig.IsExternalPageLinksCrawlingEnabled = false;
                        crawlConfig.MaxCrawlDepth = 0;
                        break;
                    default:
                        break;
                }
            }

            // robots.txt is not consulted, and with recrawling off each URI is fetched at most
            // once per crawl.
            crawlConfig.IsRespectRobotsDotTextEnabled = false;
            crawlConfig.IsUriRecrawlingEnabled = false;
            // Page limits are read from settings: overall, per search engine and per domain.
            crawlConfig.MaxPagesToCrawl = settings.MaxPagesPerSearch;
            crawlConfig.MaxPagesToCrawlPerSearchEngine = settings.MaxPagesPerSearchEngine;
            crawlConfig.MaxPagesToCrawlPerDomain = settings.MaxPerDomain;
            // The plain per-domain delay comes from settings.Delay, while search-engine requests
            // get their own minimum and maximum delay pair.
            crawlConfig.MinCrawlDelayPerDomainMilliSeconds = settings.Delay;
            crawlConfig.MinSearchEningeMinCrawlDelayPerDomainMilliSeconds = settings.SearchEngineMinDelay;
            crawlConfig.MinSearchEningeMaxCrawlDelayPerDomainMilliSeconds = settings.SearchEngineMaxDelay;
            crawlConfig.UserAgentString = settings.UserAgent;

            crawlConfig.bUseBrowserforSearchEngine = settings.bUseBrowserforSearchEngine;
            crawlConfig.bExtractDatafromSearchEngineOnly = settings.bExtractDatafromSearchEngineOnly;
           
            
            // Unprocessed links are saved only when both AutoSave and bSaveUnprocesssedLinks are
            // set.
            crawlConfig.IsSaveLinksEnabled = settings.AutoSave && settings.bSaveUnprocesssedLinks;

            // Only a ProxyServer value of 1 turns the proxy on, with the stored username and
            // password; any other value clears it.
            if (settings.ProxyServer == 1)
            {
                var proxy = new WebProxy(settings.ProxyAddress, settings.ProxyPortNumber);
                proxy.Credentials = new NetworkCredential(settings.ProxyUsername, settings.ProxyPassword);
                crawlConfig.ProxyServer = proxy;
            }
            else
            {
                crawlConfig.ProxyServer = null;
            }

            crawlConfig.ConfigurationExtensions.Add("Somekey1", "SomeValue1");
            crawlConfig.ConfigurationExtensions.Add("Somekey2", "SomeValue2");
            // Passing null for every component makes Abot fall back to its default implementation
            // for each one.
            return new PoliteWebCrawler(crawlConfig, null, null, null, null, null, null, null, null);
        }

        /// <summary>
        /// Requires a non-empty urlList whose last entry is the start page: its Item2 becomes the
        /// start URI and its Item1 the grid row, and the other entries are added as extra seed links.
        /// All setup is applied to this.crawler. Once Crawl returns, the crawler is stopped and
        /// StopThread restores the form.
        /// </summary>
        private void DoWork(List<Tuple<int, string>> urlList, bool isSearchEngineEmailCrawling, IWebCrawler crawler, int searchTab)
        {
            // Loads the log4net configuration from the application config file on every run.
            XmlConfigurator.Configure();

            // Direct-link setup applies only when the first tab is active and BuildCrawler
            // recorded engine 1; every other combination takes the search-engine branch.
            if (searchTab == 1 && iEngine == 1)  //direct link crawler, set or not set same domains
            {
                this.crawler.IsSameDomain(iEngine);
                List<string> sDomain = new List<string>();
                List<Tuple<int, string>> invalidUrls = new List<Tuple<int, string>>();
                string host;
                foreach (var url in urlList)
                {
                    try
                    {
                        // The lowercased host of each seed URL is added to the same-domain list; a
                        // string that Uri cannot parse lands in the catch instead.
                        host = new Uri(url.Item2).Host.ToLower();
                        sDomain.Add(host);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Invalid URL:" + url + " Exception " + ex.Message);
                        invalidUrls.Add(Tuple.Create(url.Item1, url.Item2));
                    }
                }
                if (sDomain.Count > 0)
                    this.crawler.SameSiteDomainList(sDomain);
                // Invalid entries are removed after the loop because removing them inside the
                // foreach would throw. Tuple equality is by value, so Remove finds the matching
                // entry. If every URL was invalid, the run ends here as it does after a crawl.
                if (invalidUrls.Count > 0)
                {
                    foreach (var item in invalidUrls)
                        urlList.Remove(item);
                }
                if (urlList.Count == 0)
                {
                    GetProcess(true);
                    instance.StopThread();
                    return;
                }
            }
            else  //search engine crawler
            {
                // Passes the root-domain and external-domain options to the crawler, and passes 0
                // to IsSameDomain rather than the engine code.
                this.crawler.SetsearchEngineURLRoot(settings.bSearchEngineRootDomain);
                this.crawler.SetseachEngineExternalDomain(settings.bSearchEnginePickExternalDomain);
                this.crawler.IsSameDomain(0);
            }

            var uriToCrawl = SetAbotUri(urlList[urlList.Count - 1].Item2);
            int startRowId = urlList[urlList.Count - 1].Item1;
            this.crawler.SetSearchEngineMaxExternalUrl(settings.MaxSearchEngineResultUrl);
            //Add seed urls to the crawler prior to starting
            urlList.RemoveAt(urlList.Count - 1);
            
            // Runs after RemoveAt, so the start page is not queued a second time.
            this.crawler.AddLinksToCrawl(urlList);
            
            //filter out
            if (settings.SkipUrlParsing != null)
            {
                // Tabs, LFs and CRs all become CR before the split, and blank pieces are dropped.
                // Example: "foo\r\nbar" becomes "foo\r\rbar", splits to ["foo","","bar"] and ends
                // as ["foo","bar"]. The list is kept in the skipUrlList field.
                var entries = Regex.Replace(settings.SkipUrlParsing.ToLower(), @"\t|\n|\r", "\r").Split('\r');
                skipUrlList = entries.Select(x => x).Where(x => !string.IsNullOrEmpty(x)).ToList();
                if (skipUrlList.Any())
                {
                    this.crawler.FilterURLList(skipUrlList);
                }
            }

            if (settings.OnlyParseUrlHaving != null)
            {
                // Same normalisation as the skip list; the list is passed to the crawler only when
                // at least one entry is left.
                var entries = Regex.Replace(settings.OnlyParseUrlHaving.ToLower(), @"\t|\n|\r", "\r").Split('\r');
                List<string> mustHaveList = entries.Select(x => x).Where(x => !string.IsNullOrEmpty(x)).ToList();
                if (mustHaveList.Any())
                    this.crawler.FilterPageURLMustHaveList(mustHaveList);
            }

            this.crawler.SetSearchEngineEmailCrawling(isSearchEngineEmailCrawling);

            // The handlers are static and reach the form instance through instance.
            this.crawler.PageCrawlStartingAsync += crawler_ProcessPageCrawlStarting;
            this.crawler.PageCrawlCompletedAsync += abot_crawler_PageCrawlCompleted;
            this.crawler.PageCrawlDisallowedAsync += crawler_PageCrawlDisallowed;
            this.crawler.PageLinksCrawlDisallowedAsync += abot_crawler_PageLinksCrawlDisallowed;
            this.crawler.ELinksHisotry += crawler_PagesCrawlHistory;
            this.crawler.MyBackupLinksOnStop += crawler_PagesLeftInMemory;

            this.crawler.ESearchComplete += crawler_SearchComplete;
            this.crawler.EErrorMsg += crawler_ErrorMsg;
            this.crawler.SearchEnginePageLink += TakeFromBrowser;

            //Start the crawl
            this.crawler.Crawl(uriToCrawl,startRowId);
            // Runs only after Crawl has returned, so StopThread and the GUI unlock happen at the
            // end of the crawl.
            this.crawler.StopCrawler();

            GetProcess(true);
           
            instance.StopThread();
        }

        /// <summary>
        /// Shows each crawler error as a modal message box on whichever thread raised the event.
        /// </summary>
        static void crawler_ErrorMsg(object sender, ErrorMsg e)
        {
            MessageBox.Show(e.errorMsg);
        }

        /// <summary>
        /// Sets the static flag that WaitForSearchComplete polls while it waits for the crawler to finish after a
        /// stop request.
        /// </summary>
        static void crawler_SearchComplete(object sender, SearchComplete e)
        {
            bSearchComplete = true;
        }

        /// <summary>
        /// Cleanup at the end of a crawl. It shows the grid instead of the browser, saves the grid
        /// once, resets iRunning, updates the queue count and re-enables the controls through
        /// Invoke, then closes the linksWriter and gridWriter writers.
        /// </summary>
        private void StopThread()
        {
            try
            {
                bExistingStop = true;
                wbResult.Invoke((MethodInvoker)(() =>
                    {
                        wbResult.Visible = false;
                    }));
                dgvLeads.Invoke((MethodInvoker)(() =>
                    {
                        dgvLeads.Visible = true;
                    }));


                // AutoSaveGrid runs only the first time; the flag set right after makes later
                // calls skip it.
                if (!isfirstDataLoad)
                {
                    AutoSaveGrid();
                }
                isfirstDataLoad = true;
                GetProcess(true);
                iRunning = 0;
                pnlStatus.Invoke((MethodInvoker)(() =>
                {
                    lblUrlInQueue.Invoke((MethodInvoker)(() =>
                        {
                            if (this.crawler != null)
                            {
                                lblUrlInQueue.Text = this.crawler.UrlInQueque().ToString();
                            }
                        }));
                    
                    DisableTopTwoinfoPanel(false);
                    
                    foreach (Control sControl in tableLayoutPanel.Controls)
                    {
                        sControl.Enabled = true;
                    }
                    EnableAllControls(true);
                }));
            }
            catch (Exception ex)
            {
            }
            finally
            {
                // The writers are set to null after closing, so a second cleanup call skips them.
                if (linksWriter != null)
                {
                    linksWriter.Close();
                    linksWriter = null;
                }

                if (gridWriter != null)
                {
                    gridWriter.Close();
                    gridWriter = null;
                }
            }
        }

        private void btnOption_Click(object sender, EventArgs e)
        {
           
            // Opens the settings dialog modally. BuildCrawler and DoWork read settings when a
            // crawl is set up, so changes apply to the next crawl.
            settings.ShowDialog();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens the help file through the shell's file association, using a path relative to
            // the working directory.
            System.Diagnostics.Process.Start("Help.chm");
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            About frmAbout = new About();
            frmAbout.ShowDialog();
        }

        /// <summary>
        /// With isEnable false it hides pnlStatus and gives its space to pnlWeb and pnlGrid; with
        /// true it shows pnlStatus and takes 45 px back. The Visible checks stop repeated calls
        /// from shrinking or growing the panels again.
        /// </summary>
        private void DisableTopTwoinfoPanel(bool isEnable)
        {
            int infoPnlHigh;
            // Example: client height 700, menu 24, table 200, info 100 and toolstrip 25 give 352.
            // With pnlBtn at 40, the panels become 313 when the status panel is hidden and 268
            // when it is shown.
            infoPnlHigh = ClientSize.Height + 1 - menuStrip1.Height - tableLayoutPanel.Height - infoPanel.Height - toolStrip1.Height;
            if (!isEnable)
            {
                if (pnlStatus.Visible)
                {
                    pnlStatus.Invoke((MethodInvoker)(() => { pnlStatus.Visible = false; }));
                    pnlWeb.Invoke((MethodInvoker)(() => { pnlWeb.Height = infoPnlHigh - pnlBtn.Height + 1; }));
                    pnlGrid.Invoke((MethodInvoker)(() => { pnlGrid.Height = infoPnlHigh - pnlBtn.Height + 1; }));
                }
            }
            else
            {
                if (!pnlStatus.Visible)
                {
                    pnlStatus.Invoke((MethodInvoker)(() => { pnlStatus.Visible = true; }));
                    pnlWeb.Invoke((MethodInvoker)(() => { pnlWeb.Height = infoPnlHigh - 45 - pnlBtn.Height + 1; }));
                    pnlGrid.Invoke((MethodInvoker)(() => { pnlGrid.Height = infoPnlHigh - 45 - pnlBtn.Height + 1; }));
                }

            }
        }
        
        /// <summary>
        /// Runs on the thread started by btnStop_Click. It polls every 100 ms until bSearchComplete
        /// is set, or gives up once countTime passes 90000, which happens after 901 sleeps (about
        /// 90 s). Then it hides the notice and calls StopbusyThread.
        /// </summary>
        private void WaitForSearchComplete()
        {
            int countTime = 0;

            DisableTopTwoinfoPanel(false);
            while (!bSearchComplete)
            {
                Thread.Sleep(100);
                countTime = countTime + 100;
                if (countTime > 90000)
                {
                    lblProcessingText.Invoke((MethodInvoker)(() => { lblProcessingText.Visible = false; }));
                    break;
                }
            }

            lblProcessingText.Invoke((MethodInvoker)(() => { lblProcessingText.Visible = false; }));
            instance.StopbusyThread();
        }

        /// <summary>
        /// Runs on WaitForSearchComplete's thread, so every control change goes through Invoke. The grid is saved
        /// before Abort is called on workerThread, and then the run flags are reset: iRunning to 0, bCrawlStop
        /// to false and bExistingStop to true.
        /// </summary>
        private void StopbusyThread()
        {
            if (!isfirstDataLoad)
            {
                AutoSaveGrid();
            }
            isfirstDataLoad = true;
            // A crawl that has finished ends its own thread with its end-of-run save, which the
            // abort would cut off; only a crawl still running after this wait is aborted. A crawl
            // suspended while the connection was down is resumed first, as Abort refuses it.
            if ((workerThread.ThreadState & System.Threading.ThreadState.Suspended) != 0)
                workerThread.Resume();
            workerThread.Join(10000);
            workerThread.Abort();
            // The aborted crawl thread may not have reached its own GetProcess(true).
            GetProcess(true);
            pnlStatus.Invoke((MethodInvoker)(() => { pnlStatus.Hide(); }));

            iRunning = 0;
            checkWatch.Stop();

            bCrawlStop = false;
            bExistingStop = true;

            // Each control is enabled through its own Invoke because this code runs off the UI
            // thread.
            foreach (Control ctl in tableLayoutPanel.Controls)
            {
                ctl.Invoke((MethodInvoker)(() => { ctl.Enabled = true; }));
            }

            EnableAllControls(true);

            try
            {
                if (linksWriter != null)
                {
                    linksWriter.Close();
                    linksWriter = null;

                    if (gridWriter != null)
                    {
                        gridWriter.Close();
                        gridWriter = null;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// The grid is shown and bUserStop is set before any check, so both happen even if the status
        /// panel is hidden; a No answer sets bUserStop back to false. A paused crawl is resumed before
        /// it is stopped.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            wbResult.Visible = false;
            dgvLeads.Visible = true;

            bUserStop = true;
            // A hidden status panel ends the method early, before the confirmation and before
            // StopCrawler.
            if (!pnlStatus.Visible)
            {
                return;
            }

            if (MessageBox.Show("Are you sure to stop the Lead Extractor?", "LinkedIn Missing Data Extractor", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                bUserStop = false;
                return;
            }
            if (bPause)
            {
                btnPause_Click(sender, e);
            }
            lblProcessingText.Invoke((MethodInvoker)(() =>
            {
                // Centres the notice in its parent: a 400 px label in an 800 px parent gets Left
                // 200.
                lblProcessingText.Left = (lblProcessingText.Parent.Width - lblProcessingText.Width) / 2;
                lblProcessingText.Top = (lblProcessingText.Parent.Height - lblProcessingText.Height) / 2;
                lblProcessingText.Text = "The crawler is stopping connections. This process will take some time to complete. Please Wait...";
                lblProcessingText.Visible = true;
            }));

            // Asks the crawler to stop. The wait for completion happens on a new thread so the UI
            // thread is not blocked while WaitForSearchComplete polls.
            crawler.StopCrawler();

            Thread waitThread = new Thread(WaitForSearchComplete);
            waitThread.Start();
        }

        /// <summary>
        /// Toggles pause by comparing the button text, including its leading spaces, so these
        /// literals must match the text set here and in the designer. Suspend or Resume is called
        /// on workerThread, and bPause and the icon follow.
        /// </summary>
        private void btnPause_Click(object sender, EventArgs e)
        {
            try
            {
                btnPause.Invoke((MethodInvoker)(() =>
                    {
                        switch (btnPause.Text)
                        {
                            case "    Pause":
                                workerThread.Suspend();
                                btnPause.Text = "      Resume";

                                bPause = true;
                                btnPause.Image = Resources.resume;
                                break;
                            case "      Resume":
                                workerThread.Resume();
                                btnPause.Text = "    Pause";

                                bPause = false;
                                btnPause.Image = Resources.pause;
                                break;
                            default:
                                break;
                        }
                    }));
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Builds a crawler with no arguments, so Abot's default configuration and components are
        /// used.
        /// </summary>
        private static IWebCrawler GetDefaultWebCrawler()
        {
            return new PoliteWebCrawler();
        }

        /// <summary>
        /// An empty string shows a prompt and returns null, and a non-empty whitespace string
        /// throws ApplicationException. A string without a scheme, such as "example.com", makes the
        /// Uri constructor throw UriFormatException.
        /// </summary>
        private static Uri SetAbotUri(string szUrl)
        {
            if (szUrl.Length >= 1)
            {
                string siteToCrawl = szUrl;
                if (String.IsNullOrWhiteSpace(siteToCrawl))
                    throw new ApplicationException(
                        "Site url to crawl is as a required parameter");

                return new Uri(siteToCrawl);
            }

            MessageBox.Show("Please enter URL", "Message");
            return null;
        }

        /// <summary>
        /// Does nothing when GetProcess(false) returns false. Each control is updated only when
        /// InvokeRequired is true, so a call made on the UI thread changes nothing.
        /// </summary>
        private void UpdateCurrentLink(string link)
        {
            if (!GetProcess(false))
                return;

            if (txtCurrentLink.InvokeRequired)
            {
                txtCurrentLink.Invoke((MethodInvoker)(() => { txtCurrentLink.Text = link; }));
            }

            if (lblUrlInQueue.InvokeRequired)
            {
                lblUrlInQueue.Invoke((MethodInvoker)(() => { lblUrlInQueue.Text = this.crawler.UrlInQueque().ToString(); }));
            }
        }

        /// <summary>
        /// Relays the absolute URI of each page about to be crawled to the current-link box on the
        /// form.
        /// </summary>
        static void crawler_ProcessPageCrawlStarting(object sender, PageCrawlStartingArgs e)
        {
            instance.UpdateCurrentLink(e.PageToCrawl.Uri.AbsoluteUri);
        }

        /// <summary>
        /// XORs each character with enc, from last to first; applying it twice with the same enc
        /// restores the input. Example: 'A' (65) with enc 1 becomes '@' (64), and back again. An
        /// empty string returns empty, and enc is cut to 16 bits by the char cast.
        /// </summary>
        public string Real(string str, int enc)
        {
            int index = str.Length;
            char[] newArr = str.ToCharArray();
            while ((index = index - 1) >= 0)
            {
                newArr[index] = (char)(newArr[index] ^ enc);
            }
            return new string(newArr);
        }

        public String RemoveScriptAndStyle(String HTML)
        {
            // Removes each script or style element together with its content. The backreference
            // makes the closing tag match the opening one, and Singleline lets a block span lines.
            // Example: "<script>x</script>ok" becomes "ok".
            return Regex.Replace(HTML, @"<(script|style)\b[^>]*?>.*?</\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
        }

        public string StripHTML(string htmlString)
        {
            string pattern = @"<(.|\n)*?>";
            // Every remaining tag becomes a newline so that text from adjacent elements stays
            // separate: "<p>a</p><p>b</p>" becomes "\na\n\nb\n".
            return Regex.Replace(RemoveScriptAndStyle(htmlString), pattern, "\n");
        }
        
        private int GetTabIndex(string link)
        {
            try
            {
                Uri myUri = new Uri(link);
                // A missing parameter makes Get return null, which Convert.ToInt32 turns into 0. A
                // URI that cannot be parsed or a non-integer value throws and yields -1.
                return Convert.ToInt32(HttpUtility.ParseQueryString(myUri.Query).Get("idTTTEEESSSEEEDDD"));
            }
            catch 
            { 
                
            }
            return -1;
        }

        /// <summary>
        /// Holding lockObject, rejects a contact whose normalised key is already in htTele, so
        /// nothing changes for duplicates. Types 1 and 3 are keyed by digits only, and all other
        /// listed types by lowercase. Types 0, 4, 7 and 8 clear contactTypePhone. A dataType
        /// outside 0–8 skips the duplicate check but is still written.
        /// </summary>
        private void updateDatagrid(int dataType, string Contact, string title, string pageUrl, int rowID)
        {
            try
            {
                lock (lockObject)
                {
                    bool contactTypePhone = true;
                    
                    switch (dataType)
                    {
                        case 0:
                            contactTypePhone = false;
                            if (!htTele.TryAdd(Contact.ToLower(), null)) 
                                return;
                            break;
                        case 1:
                            // Example: "+1 (555) 010-2000" and "1-555-010-2000" both give the key
                            // "15550102000", so the second one is dropped.
                            if (!htTele.TryAdd(Regex.Replace(Contact, "[^0-9]", ""), null))
                                    return;
                            break;
                        case 2:
                            if (!htTele.TryAdd(Contact.ToLower(), null))
                                return;
                            break;
                        case 3:
                            if (!htTele.TryAdd(Regex.Replace(Contact, "[^0-9]", ""), null))
                                    return;
                            break;
                        case 4:
                            contactTypePhone = false;
                            if (!htTele.TryAdd(Contact.ToLower(), null))
                                return;
                            break;
                        case 5:
                            if (!htTele.TryAdd(Contact.ToLower(), null))
                                return;
                            break;
                        case 6:
                            if (!htTele.TryAdd(Contact.ToLower(), null))
                                return;
                            break;
                        case 7:
                            contactTypePhone = false;
                            if (!htTele.TryAdd(Contact.ToLower(), null))
                                return;
                            break;
                        case 8:
                            contactTypePhone = false;
                            if (!htTele.TryAdd(Contact.ToLower(), null))
                                return;
                            break;
                    }

                    // The lock stays held while the UI thread runs this block, so other crawler
                    // threads calling in wait until the grid write is done.
                    dgvLeads.Invoke((MethodInvoker)(() =>
                    {
                        iComplete = dgvLeads.RowCount - 1;

                        // A rowID of -1 skips the cell write, but the auto-save check and the
                        // domain recording still run.
                        if (rowID != -1)
                        {
                            dgvLeads.Invoke((MethodInvoker)(() =>
                            {
                                string value = dgvLeads[contactTypePhone ? iDataColumnPhone : iDataColumnEmail, rowID].Value != null ?
                                    dgvLeads[contactTypePhone ? iDataColumnPhone : iDataColumnEmail, rowID].Value.ToString() : "";

                                // An empty cell receives the contact. Otherwise the contact is
                                // appended after ", " unless the cell text already contains it as
                                // a substring. Each write adds one to lblComplete.
                                if (value == "")
                                {
                                    dgvLeads[contactTypePhone ? iDataColumnPhone : iDataColumnEmail, rowID].Value = Contact;
                                    dgvLeads.Invoke((MethodInvoker)(() =>
                                    {
                                        lblComplete.Text = (Convert.ToInt32(lblComplete.Text) + 1).ToString();
                                    }));
                                }
                                else if (!value.Contains(Contact))
                                {
                                    value = value + ", " + Contact;
                                    dgvLeads[contactTypePhone ? iDataColumnPhone : iDataColumnEmail, rowID].Value = value;
                                    dgvLeads.Invoke((MethodInvoker)(() =>
                                    {
                                        lblComplete.Text = (Convert.ToInt32(lblComplete.Text) + 1).ToString();
                                    }));
                                }
                            }));
                        }

                        //large search result, need to save in background once number reached
                        if (Convert.ToInt32(lblComplete.Text) % settings.iAutoSaveNumRecords == 0)
                        {
                            // Runs whenever the lblComplete count is a multiple of
                            // iAutoSaveNumRecords, for example at 100 and 200 with a setting of
                            // 100, and also while the count is still 0.
                            AutoSaveGrid();
                        }

                        if (pageUrl != "")
                        {
                            set_domains.TryAdd(new Uri((pageUrl.Contains("http://") || pageUrl.Contains("https://")) ? pageUrl : "http://" + pageUrl).Host, null);
                        }
                    }));
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Trims the number to start at the first letter, digit, '+' or '(' and end at the last
        /// letter or digit. Example: "  (555) 010-2000." becomes "(555) 010-2000". An empty string
        /// returns "", and a string with no letter or digit comes back whole.
        /// </summary>
        private string PhoneValidate(string phoneNumber)
        {
            int fIdx = 0; //start index
            int lIdx = 0; //end index
            char[] chars = phoneNumber.ToCharArray();

            for (int i = 0; i < phoneNumber.Length - 1; i++)
            {
                if (char.IsLetterOrDigit(chars[i]) || chars[i] == '+' || chars[i] == '(') 
                {
                    fIdx = i;
                    break;
                }
            }

            lIdx = phoneNumber.Length - 1;

            for (int i = phoneNumber.Length - 1; i >= 0; i--)
            {
                if (char.IsLetterOrDigit(chars[i]))
                {
                    lIdx = i; 
                    break;
                }
            }
            return phoneNumber.Substring(fIdx, lIdx - fIdx + 1);
        }

        /// <summary>
        /// Returns true to keep a contact. intPhoneFilterMatchSide selects the match kind: 0 prefix, 1 suffix,
        /// 2 contains. A contact that matches no entry of CountryCode is rejected; a match is
        /// removed from fContact before the landline and mobile lists are checked. Example: with
        /// mode 0, CountryCode ["+44"], mobile only and MobileCodes ["7"], "+447700900123" becomes
        /// "7700900123", starts with "7", and is kept.
        /// </summary>
        private bool filterContactMethod(string Contact)
        {
            string fContact = Contact;
            bool bFilterOn;
            try
            {
                bFilterOn = true;
                if (CountryCode.Count > 0)
                {
                    switch (intPhoneFilterMatchSide)
                    {
                        case 0:
                            if (!CountryCode.Any(fContact.StartsWith))
                                bFilterOn = false;
                            break;
                        case 1:
                            if (!CountryCode.Any(fContact.EndsWith))
                                bFilterOn = false;
                            break;
                        case 2:
                            if (!CountryCode.Any(fContact.Contains))
                                bFilterOn = false;
                            break;
                        default:
                            break;
                    }

                    if (bFilterOn != false)
                    {
                        // When both landline and mobile are fetched, a prefix-list match is
                        // accepted at once.
                        if (settings.bFetchLandline && settings.bFetchMobile)
                            return true;

                        try
                        {
                            bool bFounditem = false;

                            foreach (string item in CountryCode)
                            {
                                switch (intPhoneFilterMatchSide)
                                {
                                    case 0:
                                        if (fContact.StartsWith(item))
                                        {
                                            fContact = fContact.Remove(0, item.Length);
                                            bFounditem = true;
                                        }
                                        break;
                                    case 1:
                                        if (fContact.EndsWith(item))
                                        {
                                            fContact = fContact.Remove(fContact.Length - item.Length, item.Length);
                                            bFounditem = true;
                                        }
                                        break;
                                    case 2:
                                        if (fContact.Contains(item))
                                        {
                                            fContact = fContact.Replace(item, "");
                                            bFounditem = true;
                                        }
                                        break;
                                    default:
                                        break;
                                }
                                // Stops at the first matching entry, so at most one entry is
                                // removed from fContact.
                                if (bFounditem == true)
                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                            return false;
                        }
                    }
                    else
                        return false;
                }
                //LandlineCodes and MobileCodes filter
                if (LandlineCodes.Count > 0 || MobileCodes.Count > 0)
                {
                    // With both kinds fetched, a match in MobileCodes returns true.
                    // Otherwise LandlineCodes decides, and an empty LandlineCodes list leaves the result
                    // true.
                    if (settings.bFetchLandline && settings.bFetchMobile)
                    {
                        bFilterOn = true;
                        if (MobileCodes.Count > 0)
                        {
                            switch (intPhoneFilterMatchSide)
                            {
                                case 0:
                                    if (!MobileCodes.Any(fContact.StartsWith))
                                        bFilterOn = false;
                                    break;
                                case 1:
                                    if (!MobileCodes.Any(fContact.EndsWith))
                                        bFilterOn = false;
                                    break;
                                case 2:
                                    if (!MobileCodes.Any(fContact.Contains))
                                        bFilterOn = false;
                                    break;
                                default:
                                    break;
                            }
                            if (bFilterOn != false)
                                return true;
                        }
                        bFilterOn = true;
                        if (LandlineCodes.Count > 0)
                        {
                            switch (intPhoneFilterMatchSide)
                            {
                                case 0:
                                    if (!LandlineCodes.Any(fContact.StartsWith))
                                        bFilterOn = false;
                                    break;
                                case 1:
                                    if (!LandlineCodes.Any(fContact.EndsWith))
                                        bFilterOn = false;
                                    break;
                                case 2:
                                    if (!LandlineCodes.Any(fContact.Contains))
                                        bFilterOn = false;
                                    break;
                                default:
                                    break;
                            }
                        }
                        return bFilterOn;
                    }
                }
                // Mobile only: when MobileCodes has entries, a contact matching none of them
                // is rejected.
                if (!settings.bFetchLandline && settings.bFetchMobile)
                {
                    if (MobileCodes.Count > 0)
                    {
                        switch (intPhoneFilterMatchSide)
                        {
                            case 0:
                                if (!MobileCodes.Any(fContact.StartsWith))
                                    return false;
                                break;
                            case 1:
                                if (!MobileCodes.Any(fContact.EndsWith))
                                    return false;
                                break;
                            case 2:
                                if (!MobileCodes.Any(fContact.Contains))
                                    return false;
                                break;
                            default:
                                break;
                        }
                        return true;
                    }
                }
                // Landline only: when LandlineCodes has entries, a contact matching none of them
                // is rejected.
                if (settings.bFetchLandline && !settings.bFetchMobile)
                {
                    if (LandlineCodes.Count > 0)
                    {
                        switch (intPhoneFilterMatchSide)
                        {
                            case 0:
                                if (!LandlineCodes.Any(fContact.StartsWith))
                                    return false;
                                break;
                            case 1:
                                if (!LandlineCodes.Any(fContact.EndsWith))
                                    return false;
                                break;
                            case 2:
                                if (!LandlineCodes.Any(fContact.Contains))
                                    return false;
                                break;
                            default:
                                break;
                        }
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                return false;
            }
            // Any case not decided above keeps the contact, including when neither landline nor
            // mobile is selected.
            return true;
        }
    }
}
