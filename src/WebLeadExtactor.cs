/*
 * Sets up and runs the main lead-extraction window. The constructor first creates a COM crawler
 * object (processor), which the form queries throughout setup. It then builds the list views,
 * reads the search-engine list from se.ini, initializes the processor with the window handle, and
 * starts the background worker when the processor reports the expected state. Helper methods
 * handle the search-box placeholder, the embedded browser's registry setting, an elevated restart,
 * and pulling anchor links out of page HTML. RunCheckThread polls once a second until
 * GetProcess reports that the crawl is no longer running.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Abot.Crawler;
using Abot.Poco;
using LMDEProcessorLib;
using Microsoft.Win32;

namespace BrideTor
{
    public partial class WebLeadExtactor : Form
    {
        /// <summary>
        /// Win32 call that reads one key of one INI section into a byte buffer and returns the
        /// number of characters copied. LoadFilters passes a full path because a bare file name
        /// would make the API look in the Windows directory instead of the program folder.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern int GetPrivateProfileString([MarshalAs(UnmanagedType.LPStr)] string lpApplicationName,
            [MarshalAs(UnmanagedType.LPStr)] string lpKeyName, [MarshalAs(UnmanagedType.LPStr)] string lpDefault,
            byte[] lpReturnedString, int nSize, [MarshalAs(UnmanagedType.LPStr)] string lpFileName);

        private const string EmptyText = "";
        /// <summary>
        /// Set to the form at the end of construction, so static code can reach the single open
        /// window.
        /// </summary>
        private static WebLeadExtactor instance;
        private IWebCrawler crawler;
        private static int dg;
        private Thread workerThread;
        private Thread checkThread;
        private int g_numb_result;
        private int windowHandle;
        private List<string> badcontact;
        private List<string> badmailservs;
        /// <summary>
        /// Created and started by RunCheckThread and stopped when its loop ends, so it times one
        /// whole polling run.
        /// </summary>
        private Stopwatch checkWatch;
        private bool blnCrawling;
        private bool blnCondSearchStop;
        private bool bUserStop;
        private bool bPause;
        private int iComplete;
        private ConcurrentQueue<Tuple<int, string, string>> tupleQueue;
        /// <summary>
        /// The COM object created in RegisterDll; every later processor call depends on it, which
        /// is why the constructor calls RegisterDll before anything else.
        /// </summary>
        private Crawler processor;
        private int intMinLenPhone;
        private bool BA0AA;
        private string workerProc;
        private List<string> emailMustHave;
        private List<string> objList_Types_PageOnlyHaving;
        private bool pageCrawlCompleted = true;
        private static ConcurrentQueue<PageToCrawl> pageQueue;
        private string previousPageUrl;

        //Brushes
        private readonly SolidBrush rowHeaderBrush;

        private StreamWriter linksWriter;
        private StreamWriter gridWriter;
        private bool isfirstDataLoad;
        private int intMaxLenPhone;
        private int intPhoneFilterMatchSide;
        private static bool bSearchComplete;
        private static bool bCrawlStop;
        private List<string> objList_Types_dotSymbol;
        private List<string> objList_Types_atratemarkSymbol;
        private bool blnSaving;
        /// <summary>
        /// Read from the processor as GridPropertyA in RegisterDll and handed back to it as
        /// GridProptery in the constructor.
        /// </summary>
        private int gridProperty;
        private string importInfo;
        private int connValue;
        private int nConnValue;
        private int startValue;
        private bool captchaEncountered;
        private bool dx;
        private bool stopCrawling;
        private bool readyForNav;
        private bool bExistingStop;
        private int currentButtonX;
        private int currentButtonY;

        private IContainer components;
        private DataGridView dgvLeads;
        /// <summary>
        /// Return value of processor.Initialize; the constructor compares it with gridPrinting to
        /// decide whether to hide Help and start backgroundWorker1.
        /// </summary>
        private int initResult;
        private Panel pnlEntry;
        private PictureBox pictureBox1;
        private Label lblPagesProcessed;
        private Button btnPause;
        private Button btnStopCrawling;
        private Panel pnlStatus;
        private Label lblDomains;
        private Label lblUrlInQueue;
        private Label lblComplete;
        private Label lblDisconnected;
        private TextBox txtCurrentLink;
        private Label lblConnected;
        private int gridPrinting;
        private Label lblPagesToParse;
        private Label lblTimeElapsed;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem unsafeHeaderParsingMenuItem;
        private ToolStripMenuItem saveasMenuItem;
        private ToolStripMenuItem proxyMenuItem;
        private ToolStripMenuItem registerMenuItem;
        private ToolStripMenuItem tsClearContLists;
        private ToolStripMenuItem tsOptions;
        private ToolStripMenuItem tsSearchHelp;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private BackgroundWorker backgroundWorker1;
        private ImageList imageList2;
        private Label lblInstructions;
        private Panel pnlBtn;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private Panel pnlWeb;
        private Label label15;
        private Panel pnlGrid;
        private Label label16;
        private Panel pnlCrawlOptions;
        private RadioButton rbPhrase;
        private RadioButton rbAllwords;
        private RadioButton radioButton3;
        private ComboBox comboDepth;
        private Label label17;
        private ComboBox comboThread;
        private ListView lvFilters;
        private Panel infoPanel;
        private Label label18;
        private Label label19;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label label23;
        private Label label24;
        private ToolStrip toolStrip1;
        private ToolStripButton tsStartCrawling;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton tsImport;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton tsExport;
        private ToolStripButton tsApplyFilters;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton tsClearContactsList;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton tsClearHistory;
        private ToolStripButton tsConfigCrawl;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton btnHelp;
        private ToolStripButton tsAbout;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripSeparator toolStripSeparator19;
        private Panel pnlInstructions;
        private ToolStripSeparator toolStripSeparator10;
        private CheckBox chkSkipProcessedUrls;
        private Panel panel8;
        private Panel panel9;
        private ToolStripButton tsHelp;
        private ToolStripSeparator toolStripSeparator11;
        private Label label25;
        private Label label26;
        private Label label27;
        private ImageList imageList1;
        private ToolStripMenuItem toolStripMenuItem10;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem toolStripMenuItem11;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem toolStripMenuItem12;
        private ToolStripMenuItem toolStripMenuItem13;
        private ToolStripSeparator toolStripSeparator14;
        private Panel panel10;
        private Label lblProcessingText;
        private Button button3;
        private Button pbImportLinkFile;
        private ToolStripMenuItem toolStripMenuItem14;
        private ToolStripSeparator toolStripSeparator15;
        private Label label29;
        private WebBrowser wbResult;
        private Button pToggle;
        private Panel panel11;
        private Label label30;
        private Label label31;
        private Label label32;
        private Label label33;
        private ListView lvDgvColumns;
        private Button button4;
        private Button button5;
        private ListView lvsearchColumns;
        private TextBox txtSearchTerm;
        private Label label34;
        private RadioButton rtLink;
        private ComboBox cbconLink;
        private Label label35;
        private RadioButton rtSearchEngine;
        private RadioButton radioButton6;
        private Label label36;
        private Panel panel12;
        private Label label37;
        private TextBox txtKeywordSearch;
        private TableLayoutPanel tableLayoutPanel;
        private CheckBox chkMore1;
        private CheckBox chkMore2;
        private CheckBox chkMore3;

        /// <summary>
        /// Loads its URL and phone filter lists at the end of the constructor, after all controls
        /// are set up.
        /// </summary>
        private Settings settings = new Settings();
        private PhoneFilters phoneFilters = new PhoneFilters();
        private ConcurrentDictionary<string, object> htTele = new ConcurrentDictionary<string, object>();
        private ConcurrentDictionary<string, object> set_domains = new ConcurrentDictionary<string, object>();
        private int currentPageId = -1;
        private int iEngine;
        private int linksWritten;
        private int iRunning;
        private int icurrentrowindex;
        private int previousTab;
        private bool blnReCrawl;
        private bool blnSetBrowser;
        private bool blnContactSave;
        private bool blnParseClient;
        private bool blnProxyWarn;
        private bool blnAvailableProx;
        private bool blnAlertReturnContor;
        private bool blnYahooMarkPrevCrawled;
        private ConcurrentDictionary<string, object> dictNoContact = new ConcurrentDictionary<string, object>();
        private int conAtmpt = 8;
        private int conAtmpt2 = 12;
        private List<string> RegEx = new List<string>();
        private List<string> CountryCode = new List<string>();
        private List<string> MobileCodes = new List<string>();
        /// <summary>
        /// Starts with one pattern: a lookbehind for "skype:" plus optional spaces, then the
        /// non-space run in the named group account, so "skype: jdoe" yields account "jdoe".
        /// </summary>
        private List<string> webRegexList = new List<string>();
        private List<string> LandlineCodes = new List<string>();
        private List<string> lstICQnumbers = new List<string>();
        private List<string> lstGTalkEmailsTmp = new List<string>();
        private List<string> skipUrlList = new List<string>();
        private List<string> lstPhoneNumbers = new List<string>();
        private List<string> stringList15 = new List<string>();
        private List<string> stringList16 = new List<string>();
        private Object lockObject1 = new Object();
        private RegexUtilities regexUtilities = new RegexUtilities();
        private Object lockObject2 = new Object();
        private int iDataColumnEmail = -1;
        private bool flag15 = true;
        private DataTable dataTable = new DataTable();
        public string sepTxt = "";
        private int iDataColumnPhone = -1;
        private ImportFilters importFilters = new ImportFilters();
        private List<string> lstKeyword = new List<string>();
        private readonly Object crawlingLock = new Object();
        /// <summary>
        /// Matches a whole string that holds at least ten digits with any non-digits between them:
        /// "(555) 123-4567" has ten digits and matches, while "123-4567" has seven and fails.
        /// </summary>
        private string phoneRegex = @"^\D*(?:\d\D*){10,}$";
        /// <summary>
        /// Starts with a digit or plus and continues with digits, parentheses, spaces and the range
        /// from comma to period, which covers comma, hyphen and period.
        /// </summary>
        private string tel = @"[0-9+][0-9() ,-.]*";
        private string emailRegex = @"([a-zA-Z0-9_\-\.]+)@([a-zA-Z0-9_\-\.]+)\.([a-zA-Z]{2,5})";
        private string entryLic = @"Web Phone Extractor can extract 500 Phone Numbers per search. Please get registered to activate all the the features.";
        private int intValue10 = 1000;

        public WebLeadExtactor()
        {
            // Must run first because the processor it creates is used from here on; if it cannot
            // be created even after registration, RegisterDll ends the process.
            RegisterDll("LMDEProcessor.dll");
            var procName = Process.GetCurrentProcess().ProcessName + ".exe";
            // The registry value name is this executable's file name, the key that the browser
            // emulation feature is looked up by.
            SetWebBrowserFeatures(procName);

            PrepareControls();
            // Grey placeholder text; Tb_Enter and Tb_Leave swap it with the user's text as focus
            // moves.
            txtSearchTerm.ForeColor = SystemColors.GrayText;
            txtSearchTerm.Text = "e.g email or contact";
            txtSearchTerm.Leave += Tb_Leave;
            txtSearchTerm.Enter += Tb_Enter;
            chkSkipProcessedUrls.Checked = true;
            ResizeRedraw = true;

            instance = this;
            // Reading Handle forces the window handle to be created now; the int value is later
            // passed to processor.Initialize.
            windowHandle = (int) Handle;
            // Fills both combo boxes with "1" to "100" as text, so the selections further down
            // find "10" and "1" with IndexOf on the item text.
            for (int i = 1; i < 101; i++)
            {
                comboThread.Items.Add(i.ToString());
                comboDepth.Items.Add(i.ToString());
            }
            gridPrinting = processor.GridPrinting;

            webRegexList.Add(@"(?<=skype:\s*)(?<account>[^\s]+)");
            AdjustCheckBoxMore(false);
            comboThread.SelectedIndex = comboThread.Items.IndexOf("10");
            comboDepth.SelectedIndex = comboDepth.Items.IndexOf("1");

            processor.GridProptery = gridProperty;
            importInfo = processor.GetImportInfo;
            startValue = processor.nxyz232;
            // lvFilters gets three columns in the same order that LoadFilters adds subitems:
            // engine name, country, and a zero-width Site column that holds the URL out of view.
            ColumnHeader xcol;
            ColumnHeader srt;
            xcol = new ColumnHeader();
            xcol.Text = "Search Engine";
            xcol.Width = 50;
            lvFilters.Columns.AddRange(new[] {xcol});
            xcol = new ColumnHeader();
            xcol.Text = "Country";
            xcol.Width = lvFilters.Width - 20;
            lvFilters.Columns.AddRange(new[] {xcol});
            connValue = processor.GetConnVal;
            nConnValue = processor.GetnConnVal;
            srt = new ColumnHeader();
            srt.Text = "Site";
            srt.Width = 0;
            lvFilters.Columns.AddRange(new[] {srt});
            lvFilters.View = View.Details;
            // Check boxes let the user pick engines; LoadFilters pre-checks Google entries whose
            // country mentions International.
            lvFilters.CheckBoxes = true;
            lvFilters.FullRowSelect = true;
            lvFilters.GridLines = true;

            // Set before LoadFilters so that the image indexes chosen there resolve against
            // imageList1.
            lvFilters.SmallImageList = imageList1;
            LoadFilters();
            // Runs after LoadFilters so the engine list is already filled when GetInitData builds
            // the data passed here.
            initResult = processor.Initialize(windowHandle, GetInitData());
            workerProc = processor.GetWorkerProc();
            dgvLeads.ReadOnly = true;

            // Query connector choices; index 3 selects the empty entry, so by default no connector
            // word is chosen.
            cbconLink.Items.Add("AND");
            cbconLink.Items.Add("OR");
            cbconLink.Items.Add("+");
            cbconLink.Items.Add("");
            cbconLink.SelectedIndex = 3;
            xcol = new ColumnHeader();
            xcol.Text = "Data Grid Columns";
            xcol.Width = lvDgvColumns.Width - 30;
            lvDgvColumns.Columns.AddRange(new[] {xcol});
            lvDgvColumns.View = View.Details;
            lvDgvColumns.GridLines = true;
            lvDgvColumns.FullRowSelect = true;
            xcol = new ColumnHeader();
            xcol.Text = "Column added in Search in sequence";
            xcol.Width = lvsearchColumns.Width - 30;
            lvsearchColumns.Columns.AddRange(new[] {xcol});
            lvsearchColumns.View = View.Details;
            lvsearchColumns.GridLines = true;
            lvsearchColumns.FullRowSelect = true;

            // Only when Initialize returns the processor's GridPrinting value are Help hidden,
            // header-free clipboard copy set and the worker started.
            if (initResult == gridPrinting)
            {
                btnHelp.Visible = false;
                toolStripSeparator19.Visible = false;
                dgvLeads.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
                // The IsBusy check avoids the InvalidOperationException that RunWorkerAsync throws
                // if the worker is already running.
                if (!backgroundWorker1.IsBusy)
                    backgroundWorker1.RunWorkerAsync();
            }

            // The browser starts hidden and loads its start page while the grid fills the client
            // area; pToggle switches between the two.
            wbResult.ScriptErrorsSuppressed = true;
            wbResult.Dock = DockStyle.Fill;
            wbResult.Visible = false;

            wbResult.Navigate("http://www.vendor.example");

            dgvLeads.Dock = DockStyle.Fill;
            dgvLeads.Visible = true;
            pnlEntry.Hide();

            // Balloon help that stays 15 seconds after a 1 second hover delay, shown even when the
            // form is inactive.
            var toolTip1 = new ToolTip
            {
                ToolTipTitle = "Help",
                UseFading = true,
                UseAnimation = true,
                IsBalloon = true,
                ShowAlways = true,
                AutoPopDelay = 15000,
                InitialDelay = 1000,
                ReshowDelay = 500
            };
            toolTip1.SetToolTip(pToggle, "Click to toggle data grid and browser.");

            toolTip1.SetToolTip(pbImportLinkFile, "Click to import LinkedIn Extractor exported data file (.CSV or Excel).");
            settings.LoadUrlFitlers();
            settings.LoadPhoneFitlers();

            ToggleAllowUnsafeHeaderParsing(true);
            // F1 opens Help.chm through the Help class.
            HelpRequested += LMDEx_HelpRequested;

            rowHeaderBrush = new SolidBrush(dgvLeads.RowHeadersDefaultCellStyle.ForeColor) {Color = Color.SteelBlue};
            // The entry panel ends visible, although pnlEntry.Hide() was called earlier in this
            // constructor.
            lblProcessingText.Visible = false;
            pnlEntry.Visible = true;
        }

        private void Tb_Leave(object sender, EventArgs e)
        {
            // Restores the placeholder only when the box was left empty, so text the user typed
            // stays as it is.
            if (txtSearchTerm.Text.Length == 0)
            {
                txtSearchTerm.Text = "e.g email or contact";
                txtSearchTerm.ForeColor = SystemColors.GrayText;
            }
        }

        private void Tb_Enter(object sender, EventArgs e)
        {
            // Clears the box only while it holds the exact placeholder, so any other text survives
            // focus changes.
            if (txtSearchTerm.Text == "e.g email or contact")
            {
                txtSearchTerm.Text = "";
                txtSearchTerm.ForeColor = SystemColors.WindowText;
            }
        }

        /// <summary>
        /// Writes the per-executable browser emulation value under HKLM, using the Wow6432Node path
        /// on 64-bit Windows.
        /// </summary>
        private void SetWebBrowserFeatures(string procName)
        {
            RegistryKey BrowserKey = null;
            try
            {
                BrowserKey =
                    Registry.LocalMachine.OpenSubKey(Environment.Is64BitOperatingSystem
                            ? @"SOFTWARE\\Wow6432Node\\Microsoft\\Internet Explorer\\MAIN\\FeatureControl\\FEATURE_BROWSER_EMULATION"
                            : @"SOFTWARE\\Microsoft\\Internet Explorer\\Main\\FeatureControl\\FEATURE_BROWSER_EMULATION",
                        true);
                // A missing key leaves the setting untouched.
                if (BrowserKey == null) return;
                var currValue = Convert.ToString(BrowserKey.GetValue(procName));
                // Already set to 10001: close the key and stop.
                if (currValue == "10001")
                {
                    BrowserKey.Close();
                    return;
                }
                // Any other existing value is left as it is; 10001 is written only when the value
                // is absent or empty.
                if (!string.IsNullOrEmpty(currValue))
                {
                    BrowserKey.Close();
                    return;
                }
                // Writing under HKLM needs write access; a failure such as denied access is
                // swallowed by the catch, so the form still opens.
                BrowserKey.SetValue(procName, 10001, RegistryValueKind.DWord);
                BrowserKey.Close();
            }
            catch (Exception)
            {
            }
        }

        private void LMDEx_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowHelp(this, "Help.chm");
        }

        /// <summary>
        /// Builds one lvFilters row per engine section of se.ini, reading Country and URL for each
        /// section through the INI API.
        /// </summary>
        private void LoadFilters()
        {
            if (!File.Exists(AppDomain.CurrentDomain.BaseDirectory + "se.ini"))
                return;
            var lines = File.ReadAllLines(AppDomain.CurrentDomain.BaseDirectory + "se.ini");
            // Keeps only non-empty lines that contain "[" and pass IsFilterLine, so key=value
            // lines are skipped.
            foreach (var Line in lines.Where(x => !string.IsNullOrEmpty(x)).Where(line => line.Contains("[")).Where(StartsWithOpeningBracket).Where(HasClosingBracket))
            {
                // Brackets become spaces and are trimmed, so "[Google International]" becomes the
                // section name "Google International".
                var section = Line.Replace(']', ' ').Replace('[', ' ').Trim();
                var buffer = new byte[10000];
                var imageIndex = 5;
                // Picks the row's image index from the first engine name found in the section, in
                // this order, with 5 as the default; "Yahoo Mail" gets 9 because yahoo is tested
                // before mail.
                if (section.IndexOf("google", StringComparison.OrdinalIgnoreCase) >= 0)
                    imageIndex = 5;
                else if (section.IndexOf("yahoo", StringComparison.OrdinalIgnoreCase) >= 0)
                    imageIndex = 9;
                else if (section.IndexOf("bing", StringComparison.OrdinalIgnoreCase) >= 0)
                    imageIndex = 3;
                else if (section.IndexOf("yandex", StringComparison.OrdinalIgnoreCase) >= 0)
                    imageIndex = 10;
                else if (section.IndexOf("ask", StringComparison.OrdinalIgnoreCase) >= 0)
                    imageIndex = 0;
                else if (section.IndexOf("baidu", StringComparison.OrdinalIgnoreCase) >= 0)
                    imageIndex = 2;
                else if (section.IndexOf("mail", StringComparison.OrdinalIgnoreCase) >= 0)
                    imageIndex = 6;
                else if (section.IndexOf("rambler", StringComparison.OrdinalIgnoreCase) >= 0)
                    imageIndex = 7;
                var li = lvFilters.Items.Add(section, imageIndex);

                // The 10000-byte buffer is reused for both keys; only the returned length is
                // decoded, and Math.Max keeps the count from going negative.
                var length = GetPrivateProfileString(section, "Country", "", buffer, 10000,
                    AppDomain.CurrentDomain.BaseDirectory + "se.ini");
                li.SubItems.Add(Encoding.Default.GetString(buffer, 0, Math.Max(length, 0)));

                length = GetPrivateProfileString(section, "URL", "", buffer, 10000,
                    AppDomain.CurrentDomain.BaseDirectory + "se.ini");
                li.SubItems.Add(Encoding.Default.GetString(buffer, 0, Math.Max(length, 0)));
                // Pre-checks a row only when the country text contains International and the
                // engine name contains Google, both ignoring case.
                if ((li.SubItems[1].Text.IndexOf("International", StringComparison.OrdinalIgnoreCase) >= 0)
                    && (li.SubItems[0].Text.IndexOf("Google", StringComparison.OrdinalIgnoreCase) >= 0))
                {
                    li.Checked = true;
                }
            }
        }

        /// <summary>
        /// The data handed to processor.Initialize: the names of the search engines that
        /// LoadFilters listed, separated by semicolons.
        /// </summary>
        private string GetInitData()
        {
            return string.Join(";", lvFilters.Items.Cast<ListViewItem>().Select(item => item.Text));
        }

        /// <summary>
        /// Returns false when no current identity is available; otherwise checks the Administrators
        /// role.
        /// </summary>
        private bool IsCurrentUserAdmin()
        {
            var idty = WindowsIdentity.GetCurrent();
            if (idty != null)
                return new WindowsPrincipal(idty).IsInRole(WindowsBuiltInRole.Administrator);
            return false;
        }

        /// <summary>
        /// Returns true only when an elevated copy was started; it returns false when the user is
        /// already an administrator, answers No, or Process.Start throws, for example when the
        /// elevation prompt is cancelled. uName is used only in the dialog caption.
        /// </summary>
        private bool InitializeUacWarningByRestart(string uName)
        {
            if (IsCurrentUserAdmin()) return false;
            var answer =
                MessageBox.Show(
                    "UAC is enabled and you will not be able to save changes in configurations and settings permanently with normal access rights. " +
                    Environment.NewLine + Environment.NewLine +
                    "Would you like to run the software with admininstrator rights?", "Runas Administrator [" + uName + "]",
                    MessageBoxButtons.YesNo);
            if (answer == DialogResult.No) return false;
            // ShellExecute with the runas verb asks Windows to start this same executable
            // elevated, in the current working directory.
            var psi = new ProcessStartInfo
            {
                UseShellExecute = true,
                WorkingDirectory = Environment.CurrentDirectory,
                FileName = Application.ExecutablePath,
                Verb = "runas"
            };
            try
            {
                Process.Start(psi);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Creates the processor from a fixed CLSID; dllName is used only to build the regsvr32
        /// command and the error text.
        /// </summary>
        private void RegisterDll(string dllName)
        {
            try
            {
                processor = (Crawler) Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("39130DF3-9B54-443B-9875-12F3F753E992")));
                gridProperty = processor.GridPropertyA;
            }
            catch (Exception)
            {
                //Try to register the dll
                var bf = new StreamWriter(File.Open(AppDomain.CurrentDomain.BaseDirectory + "reg.bat", FileMode.Create));
                var sb = new StringBuilder();
                var cmd = "regsvr32 \"" + AppDomain.CurrentDomain.BaseDirectory + dllName + "\" /s";
                sb.Append(cmd);
                sb.AppendLine("");
                bf.Write(sb);
                sb.Clear();
                bf.Close();
                var process = Process.Start(AppDomain.CurrentDomain.BaseDirectory + "reg.bat");
                // Waits for registration to finish before deleting the batch file and creating the
                // object again.
                if (process != null) process.WaitForExit();
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "reg.bat"))
                    File.Delete(AppDomain.CurrentDomain.BaseDirectory + "reg.bat");
                try
                {
                    processor = (Crawler) Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("39130DF3-9B54-443B-9875-12F3F753E992")));
                }
                catch (Exception)
                {
                    // Both attempts failed: the user is shown the exact command to run and the
                    // process is killed, so the constructor never goes on with a null processor.
                    MessageBox.Show(dllName + " is not registered. Please register the dll." + Environment.NewLine +
                                    "To Register the dll; open command prompt with administrator rights and execute the command:" +
                                    Environment.NewLine + cmd);
                    var pro3 = Process.GetCurrentProcess();
                    pro3.Kill();
                }
            }
        }

        /// <summary>
        ///     Retrieves all links longer than five characters from the url content.
        /// </summary>
        private List<string> GetNewLinks(string content)
        {
            // The lookbehind requires "<a", optional whitespace and then href= with a quote, so an
            // anchor with another attribute before href is not matched; the match runs up to the
            // closing quote of either kind.
            var hrefRegex = new Regex(@"(?<=<a\s*?href=(?:'|""))[^'""]*?(?=(?:'|""))");
            var newLinks = new List<string>();
            // Drops links of five characters or fewer: href="/a" is skipped, "/about" (six) is
            // kept; duplicates are not removed.
            foreach (var m in hrefRegex.Matches(content).Cast<object>().Where(m => (m.ToString().Length > 5)))
            {
                newLinks.Add(m.ToString());
            }
            return newLinks;
        }

        /// <summary>
        ///     Timer thread. Every second while the crawl runs, it updates the elapsed time and checks the internet connection.
        /// </summary>
        private void RunCheckThread()
        {
            checkWatch = new Stopwatch();
            checkWatch.Start();
            // Keeps going while GetProcess(false) returns true, calling CheckInternet
            // on each pass, one second apart; the loop and the timing stop once it returns false.
            while (GetProcess(false))
            {
                CheckInternet();
                Thread.Sleep(1000);
            }
            checkWatch.Stop();
        }
    }
}
