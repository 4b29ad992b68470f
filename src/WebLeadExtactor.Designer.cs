using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BrideTor
{
    public partial class WebLeadExtactor
    {
        /// <summary>
        /// The designer code of the main window: creates every control, lays them out from top to
        /// bottom (menu, toolbar, entry panel, hint bar, status panel, then the grid and the browser
        /// in the same place over the button bar) and wires the handlers of the other files.
        /// </summary>
        private void PrepareControls()
        {
            components = new Container();
            menuStrip1 = new MenuStrip();
            toolStripMenuItem8 = new ToolStripMenuItem("&File");
            saveasMenuItem = new ToolStripMenuItem("&Export...", null, tsExport_Click);
            toolStripMenuItem9 = new ToolStripMenuItem("&Tools");
            tsClearContLists = new ToolStripMenuItem("Clear contacts list", null, ClearContacts_Click);
            tsOptions = new ToolStripMenuItem("&Settings...", null, lbSettings_Click);
            proxyMenuItem = new ToolStripMenuItem("&Proxy");
            unsafeHeaderParsingMenuItem = new ToolStripMenuItem("Allow unsafe header parsing", null, unsafeHeaderParsingMenuItem_Click);
            registerMenuItem = new ToolStripMenuItem("&Register");
            toolStripMenuItem10 = new ToolStripMenuItem("Activate...", null, Activate_Click);
            toolStripMenuItem11 = new ToolStripMenuItem("&Help");
            toolStripMenuItem12 = new ToolStripMenuItem("Help", null, Help_Click);
            tsSearchHelp = new ToolStripMenuItem("Search help", null, SearchHelp_Click);
            toolStripMenuItem13 = new ToolStripMenuItem("Contact us", null, ContactUs_Click);
            toolStripMenuItem14 = new ToolStripMenuItem("Products");
            toolStripSeparator1 = new ToolStripSeparator();
            toolStripSeparator2 = new ToolStripSeparator();
            toolStripSeparator3 = new ToolStripSeparator();
            toolStrip1 = new ToolStrip();
            tsStartCrawling = new ToolStripButton("Start", null, tsStartCrawling_Click);
            toolStripSeparator4 = new ToolStripSeparator();
            tsImport = new ToolStripButton("Import", null, Import_Click);
            tsExport = new ToolStripButton("Export", null, tsExport_Click);
            toolStripSeparator5 = new ToolStripSeparator();
            tsApplyFilters = new ToolStripButton("Apply filters", null, ApplyFilters_Click);
            tsClearContactsList = new ToolStripButton("Clear contacts", null, ClearContacts_Click);
            tsClearHistory = new ToolStripButton("Clear history", null, ClearHistory_Click);
            toolStripSeparator6 = new ToolStripSeparator();
            tsConfigCrawl = new ToolStripButton("Settings", null, btnOption_Click);
            toolStripSeparator7 = new ToolStripSeparator();
            tsAbout = new ToolStripButton("About", null, btnAbout_Click);
            tsHelp = new ToolStripButton("Help", null, btnHelp_Click);
            toolStripSeparator19 = new ToolStripSeparator();
            btnHelp = new ToolStripButton("Register", null, Activate_Click);
            backgroundWorker1 = new BackgroundWorker();
            imageList1 = new ImageList(components);
            imageList2 = new ImageList(components);
            pnlEntry = new Panel();
            tableLayoutPanel = new TableLayoutPanel();
            panel8 = new Panel();
            label10 = new Label();
            lvFilters = new ListView();
            panel9 = new Panel();
            label11 = new Label();
            lvDgvColumns = new ListView();
            button4 = new Button();
            button5 = new Button();
            label12 = new Label();
            lvsearchColumns = new ListView();
            panel10 = new Panel();
            label13 = new Label();
            cbconLink = new ComboBox();
            rbPhrase = new RadioButton();
            rbAllwords = new RadioButton();
            radioButton3 = new RadioButton();
            label14 = new Label();
            txtSearchTerm = new TextBox();
            label15 = new Label();
            txtKeywordSearch = new TextBox();
            var grpCrawl = new GroupBox();
            rtLink = new RadioButton();
            rtSearchEngine = new RadioButton();
            radioButton6 = new RadioButton();
            chkMore1 = new CheckBox();
            chkMore2 = new CheckBox();
            chkMore3 = new CheckBox();
            pnlCrawlOptions = new Panel();
            label16 = new Label();
            comboDepth = new ComboBox();
            label17 = new Label();
            comboThread = new ComboBox();
            chkSkipProcessedUrls = new CheckBox();
            infoPanel = new Panel();
            pnlInstructions = new Panel();
            lblInstructions = new Label();
            pnlStatus = new Panel();
            label18 = new Label();
            txtCurrentLink = new TextBox();
            btnPause = new Button();
            btnStopCrawling = new Button();
            label19 = new Label();
            lblUrlInQueue = new Label();
            label20 = new Label();
            lblPagesToParse = new Label();
            label21 = new Label();
            lblPagesProcessed = new Label();
            label22 = new Label();
            lblComplete = new Label();
            label23 = new Label();
            lblDomains = new Label();
            lblTimeElapsed = new Label();
            lblConnected = new Label();
            lblDisconnected = new Label();
            pnlWeb = new Panel();
            pnlGrid = new Panel();
            dgvLeads = new DataGridView();
            wbResult = new WebBrowser();
            lblProcessingText = new Label();
            pnlBtn = new Panel();
            pbImportLinkFile = new Button();
            pToggle = new Button();
            ((ISupportInitialize)dgvLeads).BeginInit();
            SuspendLayout();

            // menuStrip1
            saveasMenuItem.MouseEnter += saveasMenuItem_MouseEnter;
            saveasMenuItem.MouseLeave += saveasMenuItem_MouseLeave;
            toolStripMenuItem8.DropDownItems.Add(saveasMenuItem);
            toolStripMenuItem8.DropDownItems.Add("Load auto-save", null, LoadAutoSave_Click);
            toolStripMenuItem8.DropDownItems.Add(toolStripSeparator1);
            toolStripMenuItem8.DropDownItems.Add("View fetched links", null, ViewFetchedLinks_Click);
            toolStripMenuItem8.DropDownItems.Add("View unprocessed links", null, ViewUnprocessedLinks_Click);
            toolStripMenuItem8.DropDownItems.Add("View log", null, ViewLog_Click);
            toolStripMenuItem8.DropDownItems.Add("Open temp folder", null, OpenTempFolder_Click);
            toolStripMenuItem8.DropDownItems.Add(toolStripSeparator2);
            toolStripMenuItem8.DropDownItems.Add("E&xit", null, Exit_Click);
            toolStripMenuItem9.DropDownItems.Add("Apply filters...", null, ApplyFilters_Click);
            toolStripMenuItem9.DropDownItems.Add(tsClearContLists);
            toolStripMenuItem9.DropDownItems.Add("Clear history", null, ClearHistory_Click);
            toolStripMenuItem9.DropDownItems.Add(tsOptions);
            proxyMenuItem.MouseEnter += proxyMenuItem_MouseEnter;
            proxyMenuItem.MouseLeave += proxyMenuItem_MouseLeave;
            unsafeHeaderParsingMenuItem.Checked = true;
            proxyMenuItem.DropDownItems.Add(unsafeHeaderParsingMenuItem);
            registerMenuItem.MouseEnter += registerMenuItem_MouseEnter;
            registerMenuItem.MouseLeave += registerMenuItem_MouseLeave;
            registerMenuItem.DropDownItems.Add(toolStripMenuItem10);
            toolStripMenuItem12.ShortcutKeys = Keys.F1;
            toolStripMenuItem14.DropDownItems.Add("Call recording", null, SMSGadget_Click);
            toolStripMenuItem14.DropDownItems.Add("Bulk SMS sender", null, phoneToolStripMenuItem_Click);
            toolStripMenuItem14.DropDownItems.Add("Web phone number extractor", null, webPhoneNumberExtractorToolStripMenuItem_Click);
            toolStripMenuItem14.DropDownItems.Add("Web e-mail extractor", null, webEmailExtractorToolStripMenuItem_Click);
            toolStripMenuItem14.DropDownItems.Add("Lead extractor", null, linkedInLeadExtractorToolStripMenuItem_Click);
            toolStripMenuItem14.DropDownItems.Add("Sales navigator extractor", null, linkedInSaleNavigatorExtractorToolStripMenuItem_Click);
            toolStripMenuItem14.DropDownItems.Add("Recruiter extractor", null, linkedInRecruiterExtractorToolStripMenuItem_Click);
            toolStripMenuItem14.DropDownItems.Add("Company extractor", null, linkedInCompanyExtractorToolStripMenuItem_Click);
            toolStripMenuItem14.DropDownItems.Add("Vendor site", null, linkLabel1_LinkClicked);
            toolStripMenuItem11.DropDownItems.Add(toolStripMenuItem12);
            toolStripMenuItem11.DropDownItems.Add(tsSearchHelp);
            toolStripMenuItem11.DropDownItems.Add(toolStripMenuItem13);
            toolStripMenuItem11.DropDownItems.Add(toolStripMenuItem14);
            toolStripMenuItem11.DropDownItems.Add(toolStripSeparator3);
            toolStripMenuItem11.DropDownItems.Add("&About", null, About_Click);
            menuStrip1.Items.AddRange(new ToolStripItem[] { toolStripMenuItem8, toolStripMenuItem9, proxyMenuItem, registerMenuItem, toolStripMenuItem11 });

            // toolStrip1
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip1.Items.AddRange(new ToolStripItem[]
            {
                tsStartCrawling, toolStripSeparator4, tsImport, tsExport, toolStripSeparator5, tsApplyFilters,
                tsClearContactsList, tsClearHistory, toolStripSeparator6, tsConfigCrawl, toolStripSeparator7, tsAbout, tsHelp,
                toolStripSeparator19, btnHelp
            });

            backgroundWorker1.DoWork += RegisterInterent;
            backgroundWorker1.RunWorkerCompleted += RegisterInterent;
            imageList1.ImageSize = new Size(16, 16);
            imageList2.ImageSize = new Size(16, 16);

            // Search engines
            label10.Text = "Search engines";
            label10.Dock = DockStyle.Top;
            lvFilters.Dock = DockStyle.Fill;
            lvFilters.Size = new Size(270, 190);
            lvFilters.ItemChecked += ListViewCols_ItemChecked;
            lvFilters.MouseClick += ListViewCols_MouseClick;
            panel8.Dock = DockStyle.Fill;
            panel8.Controls.Add(lvFilters);
            panel8.Controls.Add(label10);
            panel8.Controls.Add(pbImportLinkFile);

            // Columns of the table and of the query
            label11.Text = "Available columns";
            label11.SetBounds(0, 0, 180, 16);
            lvDgvColumns.SetBounds(0, 18, 180, 200);
            button4.Text = ">";
            button4.SetBounds(186, 80, 36, 26);
            button4.Click += btnIncludeColumn_Click;
            button5.Text = "<";
            button5.SetBounds(186, 114, 36, 26);
            button5.Click += btnRemoveColumn_Click;
            label12.Text = "Columns in the query, in order";
            label12.SetBounds(228, 0, 190, 16);
            lvsearchColumns.SetBounds(228, 18, 180, 200);
            panel9.Dock = DockStyle.Fill;
            panel9.Controls.AddRange(new Control[] { label11, lvDgvColumns, button4, button5, label12, lvsearchColumns });

            // Query options
            label13.Text = "Connector:";
            label13.SetBounds(0, 4, 70, 16);
            cbconLink.SetBounds(74, 0, 80, 21);
            cbconLink.SelectedIndexChanged += cbconLink_SelectedIndexChanged;
            cbconLink.TextChanged += cbconLink_TextChanged;
            rbPhrase.Text = "Phrase";
            rbPhrase.Checked = true;
            rbPhrase.SetBounds(0, 28, 80, 20);
            rbPhrase.CheckedChanged += rbPhrase_CheckedChanged;
            rbAllwords.Text = "All words";
            rbAllwords.SetBounds(84, 28, 90, 20);
            rbAllwords.CheckedChanged += rbPhrase_CheckedChanged;
            radioButton3.Text = "None";
            radioButton3.SetBounds(178, 28, 80, 20);
            label14.Text = "Prefix:";
            label14.SetBounds(0, 58, 70, 16);
            txtSearchTerm.SetBounds(74, 55, 220, 20);
            txtSearchTerm.TextChanged += txtSearchTerm_TextChanged;
            label15.Text = "Preview of the first queries:";
            label15.SetBounds(0, 82, 250, 16);
            txtKeywordSearch.Multiline = true;
            txtKeywordSearch.ReadOnly = true;
            txtKeywordSearch.ScrollBars = ScrollBars.Both;
            txtKeywordSearch.WordWrap = false;
            txtKeywordSearch.SetBounds(0, 100, 294, 118);
            panel10.Dock = DockStyle.Fill;
            panel10.Controls.AddRange(new Control[] { label13, cbconLink, rbPhrase, rbAllwords, radioButton3, label14, txtSearchTerm, label15, txtKeywordSearch });

            // Crawl options
            rtLink.Text = "Crawl the rows' links";
            rtLink.SetBounds(10, 18, 230, 20);
            rtSearchEngine.Text = "Search engine pages only";
            rtSearchEngine.SetBounds(10, 38, 230, 20);
            radioButton6.Text = "Search engines and their results";
            radioButton6.Checked = true;
            radioButton6.SetBounds(10, 58, 230, 20);
            chkMore1.SetBounds(10, 80, 230, 18);
            chkMore2.SetBounds(10, 98, 230, 18);
            chkMore3.SetBounds(10, 116, 230, 18);
            label16.Text = "Crawl depth:";
            label16.SetBounds(0, 4, 90, 16);
            comboDepth.DropDownStyle = ComboBoxStyle.DropDownList;
            comboDepth.SetBounds(96, 0, 60, 21);
            comboDepth.SelectedIndexChanged += comboDepth_SelectedIndexChanged;
            label17.Text = "Threads:";
            label17.SetBounds(0, 32, 90, 16);
            comboThread.DropDownStyle = ComboBoxStyle.DropDownList;
            comboThread.SetBounds(96, 28, 60, 21);
            chkSkipProcessedUrls.Text = "Skip pages already crawled";
            chkSkipProcessedUrls.SetBounds(0, 56, 230, 20);
            pnlCrawlOptions.SetBounds(10, 146, 240, 80);
            pnlCrawlOptions.Controls.AddRange(new Control[] { label16, comboDepth, label17, comboThread, chkSkipProcessedUrls });
            grpCrawl.Text = "Crawl";
            grpCrawl.Dock = DockStyle.Fill;
            grpCrawl.Controls.AddRange(new Control[] { rtLink, rtSearchEngine, radioButton6, chkMore1, chkMore2, chkMore3, pnlCrawlOptions });

            // tableLayoutPanel, inside the entry panel
            tableLayoutPanel.ColumnCount = 4;
            tableLayoutPanel.RowCount = 1;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 400F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 300F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel.Controls.Add(panel8, 0, 0);
            tableLayoutPanel.Controls.Add(panel9, 1, 0);
            tableLayoutPanel.Controls.Add(panel10, 2, 0);
            tableLayoutPanel.Controls.Add(grpCrawl, 3, 0);
            tableLayoutPanel.Dock = DockStyle.Fill;
            tableLayoutPanel.Height = 240;
            pnlEntry.Dock = DockStyle.Top;
            pnlEntry.Height = 240;
            pnlEntry.Controls.Add(tableLayoutPanel);

            // Hint bar
            lblInstructions.Text = "Import a table, move the columns that make each query to the right-hand list, check the search engines, then press Start.";
            lblInstructions.Dock = DockStyle.Fill;
            lblInstructions.TextAlign = ContentAlignment.MiddleLeft;
            pnlInstructions.Dock = DockStyle.Fill;
            pnlInstructions.Controls.Add(lblInstructions);
            infoPanel.Dock = DockStyle.Top;
            infoPanel.Height = 24;
            infoPanel.Controls.Add(pnlInstructions);

            // Status panel, shown while a crawl runs
            label18.Text = "Current link:";
            label18.SetBounds(4, 5, 80, 16);
            txtCurrentLink.ReadOnly = true;
            txtCurrentLink.SetBounds(88, 2, 600, 20);
            btnPause.Text = "    Pause";
            btnPause.Image = Properties.Resources.pause;
            btnPause.ImageAlign = ContentAlignment.MiddleLeft;
            btnPause.SetBounds(700, 1, 90, 22);
            btnPause.Click += btnPause_Click;
            btnStopCrawling.Text = "Stop";
            btnStopCrawling.SetBounds(796, 1, 70, 22);
            btnStopCrawling.Click += btnStop_Click;
            SetStatus(label19, "Links in queue:", lblUrlInQueue, "0", 4);
            SetStatus(label20, "Pages to parse:", lblPagesToParse, "0", 164);
            SetStatus(label21, "Pages processed:", lblPagesProcessed, "0", 324);
            SetStatus(label22, "Contacts:", lblComplete, "0", 484);
            SetStatus(label23, "Domains:", lblDomains, "0", 644);
            lblTimeElapsed.Text = "Time Elapse: 00:00:00";
            lblTimeElapsed.SetBounds(804, 27, 150, 16);
            lblConnected.Text = "Internet connected";
            lblConnected.ForeColor = Color.DarkGreen;
            lblConnected.SetBounds(960, 27, 160, 16);
            lblDisconnected.Text = "Internet connection lost";
            lblDisconnected.ForeColor = Color.Red;
            lblDisconnected.Visible = false;
            lblDisconnected.SetBounds(960, 27, 160, 16);
            pnlStatus.Dock = DockStyle.Top;
            pnlStatus.Height = 46;
            pnlStatus.Controls.AddRange(new Control[]
            {
                label18, txtCurrentLink, btnPause, btnStopCrawling, label19, lblUrlInQueue, label20, lblPagesToParse, label21, lblPagesProcessed, label22,
                lblComplete, label23, lblDomains, lblTimeElapsed, lblConnected, lblDisconnected
            });

            // The grid and the browser share one place; pToggle swaps them.
            dgvLeads.Dock = DockStyle.Fill;
            dgvLeads.RowHeadersWidth = 60;
            dgvLeads.RowPostPaint += Results_RowPostPaint;
            dgvLeads.CellDoubleClick += dgvLeads_CellDoubleClick;
            dgvLeads.CellContentClick += dgvLeads_CellContentClick;
            wbResult.Dock = DockStyle.Fill;
            wbResult.DocumentCompleted += wbResult_DocumentCompleted;
            wbResult.Navigated += wbResult_Navigated;
            lblProcessingText.AutoSize = true;
            lblProcessingText.Font = new Font(Font.FontFamily, 11F, FontStyle.Bold);
            lblProcessingText.BackColor = Color.LightYellow;
            lblProcessingText.BorderStyle = BorderStyle.FixedSingle;
            lblProcessingText.Padding = new Padding(8);
            lblProcessingText.Text = "Please Wait...";
            pnlGrid.Dock = DockStyle.Fill;
            pnlGrid.Controls.Add(lblProcessingText);
            // Mono runs Invoke on a control that has no handle yet on the calling thread, so the
            // hidden label would get its handle (and message queue) on the import thread: it is
            // given one on the window's thread.
            pnlGrid.HandleCreated += delegate { IntPtr unused = lblProcessingText.Handle; };
            pnlGrid.Controls.Add(dgvLeads);
            pnlGrid.Controls.Add(wbResult);
            pnlWeb.Dock = DockStyle.Fill;
            pnlWeb.Controls.Add(pnlGrid);

            // Import button (under the search engines, so Start's lock reaches it) and button bar
            pbImportLinkFile.Text = "Import file...";
            pbImportLinkFile.Dock = DockStyle.Bottom;
            pbImportLinkFile.Click += Import_Click;
            pToggle.BackgroundImage = Properties.Resources.internet_explorer;
            pToggle.BackgroundImageLayout = ImageLayout.Center;
            pToggle.SetBounds(4, 4, 30, 26);
            pToggle.Click += pToggle_Click;
            pnlBtn.Dock = DockStyle.Bottom;
            pnlBtn.Height = 34;
            pnlBtn.Controls.Add(pToggle);

            // WebLeadExtactor
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1260, 760);
            MinimumSize = new Size(1000, 600);
            Text = "Lead Extractor";
            MainMenuStrip = menuStrip1;
            Controls.Add(pnlWeb);
            Controls.Add(pnlBtn);
            Controls.Add(pnlStatus);
            Controls.Add(infoPanel);
            Controls.Add(pnlEntry);
            Controls.Add(toolStrip1);
            Controls.Add(menuStrip1);
            Load += LeadExtactor_Load;
            FormClosing += LeadExtactor_FormClosing;
            Resize += LeadExtactor_Resize;
            ((ISupportInitialize)dgvLeads).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Places one caption and its counter on the second line of the status panel.
        /// </summary>
        private static void SetStatus(Label caption, string text, Label counter, string value, int left)
        {
            caption.Text = text;
            caption.SetBounds(left, 27, 105, 16);
            counter.Text = value;
            counter.SetBounds(left + 106, 27, 50, 16);
        }
    }
}
