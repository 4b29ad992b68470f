/*
 * Drains pages that the crawler hands over: crawl-completed callbacks push each page's row id, raw
 * content and URI onto tupleQueue, and TakeData pulls them off one by one into ProcessPage. The
 * crawling flag blnCrawling and the registration flag BA0AA are each read and written only under
 * their own lock, through GetProcess and isRegister. Around this sit form load, resize and closing
 * handlers, a watch that suspends and resumes workerThread while the connection is down, a machine
 * identifier hashed from WMI hardware values, and a registration poll against a remote address.
 */
namespace BrideTor
{
  using Abot.Crawler;
  using Abot.Poco;
  using BrideTor.Properties;
  using LMDEProcessorLib;
  using System;
  using System.Collections.Concurrent;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Data;
  using System.Diagnostics;
  using System.Drawing;
  using System.IO;
  using System.Linq;
  using System.Management;
  using System.Net;
  using System.Net.Configuration;
  using System.Reflection;
  using System.Security.Cryptography;
  using System.Text;
  using System.Threading;
  using System.Web;
  using System.Windows.Forms;

  public partial class WebLeadExtactor : Form
  {
    /// <summary>
    /// Keeps looping while crawling is on, the last poll got an item, or the queue is non-empty, so
    /// after crawling stops the remaining pages are still processed, and the loop ends only after a
    /// poll finds nothing.
    /// </summary>
    private void TakeData()
    {
      // A placeholder that GetQue overwrites through ref when it dequeues.
      Tuple<int, string, string> tuple = new Tuple<int, string, string>(-1, "", "");
      // Starting at true makes the first pass run even when crawling is already off.
      bool dequeued = true;
      try
      {
        while (GetProcess(false) || dequeued || tupleQueue.Any())
        {
          dequeued = GetQue(-1, "", "", ref tuple, false);
          if (dequeued)
          {
            // A page that fails is passed over, and the loop goes on with the next.
            try
            {
              ProcessPage(tuple.Item2, tuple.Item3, tuple.Item1);
              // Runs only when ProcessPage returned without throwing.
              SaveFetchedLink(tuple.Item3);
            }
            catch (Exception)
            {
            }
            // 10 ms between pages, but 1000 ms (0x3e8) after an empty poll.
            Thread.Sleep(10);
          }
          else
          {
            Thread.Sleep(0x3e8);
          }
        }
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// With insert true, it enqueues and returns false. With insert false, it dequeues into uniQue
    /// and returns true whenever the queue had items.
    /// </summary>
    private bool GetQue(int row, string rawContent, string uri, ref Tuple<int, string, string> uniQue, bool insert = true)
    {
      bool dequeued;
      dequeued = false;
      try
      {
        if (insert)
        {
          tupleQueue.Enqueue(Tuple.Create(row, rawContent, uri));
        }
        else if (tupleQueue.Any())
        {
          tupleQueue.TryDequeue(out uniQue);
          dequeued = true;
        }
        // Invoke runs the count update on the label's UI thread and waits for it, so each call
        // shows the count after its own enqueue or dequeue.
        this.lblPagesToParse.Invoke((MethodInvoker) (() => this.lblPagesToParse.Text = tupleQueue.Count + ""));
      }
      catch (Exception)
      {
        dx = false;
      }
      // dx ends false on every path.
      dx = false;
      return dequeued;
    }

    private void IndicateFormLoad()
    {
      // Runs the load handler directly, with null sender and arguments.
      LeadExtactor_Load(null, null);
    }

    /// <summary>
    /// Static, so it reaches the form through instance. The call with insert true only enqueues.
    /// </summary>
    private static void abot_crawler_PageCrawlCompleted(object sender, PageCrawlCompletedArgs e)
    {
      Tuple<int, string, string> tuple = new Tuple<int, string, string>(-1, "", "");
      instance.GetQue(e.CrawledPage.rowId, e.CrawledPage.RawContent, e.CrawledPage.Uri.ToString(), ref tuple, true);
      // Records the page as crawled. crawler_PagesLeftInMemory checks this key, and a URI already
      // present is left unchanged.
      sharedItems.TryAdd(e.CrawledPage.Uri.AbsoluteUri, null);
    }

    private static void abot_crawler_PageLinksCrawlDisallowed(object sender, PageLinksCrawlDisallowedArgs e)
    {
    }

    private static void crawler_PagesCrawlHistory(object sender, PagesCrawlHistoryArgs e)
    {
      // Keeps a reference to the crawler's own pending-page collection, which
      // crawler_PagesLeftInMemory then adds to.
      pageQueue = e._pagesToCrawl;
    }

    private static void crawler_PagesLeftInMemory(object sender, MyBackupLinksOnStopArg e)
    {
      try
      {
        // Only pages not yet recorded in sharedItems are put back onto pageQueue, so a page
        // already crawled is not queued twice.
        if (sharedItems.ContainsKey(e.page.Uri.AbsoluteUri) == false)
        {
          pageQueue.Enqueue(e.page);
        }
      }
      catch (Exception)
      {
      }
    }

    private static void crawler_PageCrawlDisallowed(object sender, PageCrawlDisallowedArgs e)
    {
    }

    private void LeadExtactor_Load(object sender, EventArgs e)
    {
      base.WindowState = FormWindowState.Maximized;
      DisableTopTwoinfoPanel(false);
      // Autosaved data is loaded only when initResult equals gridPrinting and both AutoSave and
      // bLoadLastSearchAndData are set.
      if (this.initResult != this.gridPrinting)
      {
        return;
      }
      if (this.settings.AutoSave && this.settings.bLoadLastSearchAndData)
      {
        // A separate thread, so the load handler returns without waiting for the data.
        new Thread(new ThreadStart(this.LoadAutoSaveData)).Start();
      }
    }

    private void LeadExtactor_Resize(object sender, EventArgs e)
    {
      AdjustControl();
    }

    private void LeadExtactor_PaintBackground(object sender, PaintEventArgs e)
    {
      base.OnPaintBackground(e);
    }

    private void AdjustControl()
    {
      // Splits lvFilters between its two columns. A width of 400 gives 192 and 185.
      this.lvFilters.Columns[0].Width = (this.lvFilters.Width / 2) - 8;
      this.lvFilters.Columns[1].Width = (this.lvFilters.Width / 2) - 15;
      // The instructions label is shown only when the panel is at least 850 wide.
      this.lblInstructions.Visible = this.pnlInstructions.Width >= 850;
    }

    /// <summary>
    /// Each call moves pnlCrawlOptions 10 pixels, down when showing and up when hiding, so repeated
    /// calls with the same value keep moving it; calls have to alternate to return it to its start.
    /// </summary>
    private void AdjustCheckBoxMore(bool bvisible = true)
    {
      this.chkMore1.Visible = bvisible;
      this.chkMore2.Visible = bvisible;
      this.chkMore3.Visible = bvisible;
      Point location;
      if (bvisible)
      {
        location = this.pnlCrawlOptions.Location;
        location.Y += 10;
        this.pnlCrawlOptions.Location = location;
      }
      else
      {
        location = this.pnlCrawlOptions.Location;
        location.Y -= 10;
        this.pnlCrawlOptions.Location = location;
      }
    }

    private void CheckInternet()
    {
      // Does nothing unless crawling is on.
      if (!GetProcess(false))
      {
        return;
      }
      TimeSpan elapsed = this.checkWatch.Elapsed;
      string elapsedTime = string.Format("Time Elapse: {0:00}:{1:00}:{2:00}", elapsed.Hours, elapsed.Minutes, elapsed.Seconds);
      // The text is set only when called off the UI thread. On the UI thread this label is left as
      // it is.
      if (this.lblTimeElapsed.InvokeRequired)
      {
        this.lblTimeElapsed.Invoke((MethodInvoker) (() => this.lblTimeElapsed.Text = elapsedTime));
      }
      // After a user stop, the elapsed time still updates but the connection is not checked.
      if (this.bUserStop)
      {
        return;
      }
      // A result of 0 suspends the crawl thread and swaps the status labels. It resumes only when
      // not paused and the thread is in fact suspended.
      if (this.processor.IsInternetAvailable() == 0)
      {
        this.workerThread.Suspend();
        this.lblDisconnected.Invoke((MethodInvoker) (() => this.lblDisconnected.Visible = true));
        this.lblConnected.Invoke((MethodInvoker) (() => this.lblConnected.Visible = false));
      }
      else if (!this.bPause && (this.workerThread.ThreadState == System.Threading.ThreadState.Suspended))
      {
        this.workerThread.Resume();
        this.lblDisconnected.Invoke((MethodInvoker) (() => this.lblDisconnected.Visible = false));
        this.lblConnected.Invoke((MethodInvoker) (() => this.lblConnected.Visible = true));
      }
    }

    private void StopFromThread()
    {
      instance.StopThread();
    }

    /// <summary>
    /// Returns blnCrawling read under crawlingLock. With stop true it clears the flag first and so
    /// returns false.
    /// </summary>
    private bool GetProcess(bool stop = false)
    {
      bool lockTaken = false;
      object lockThis = null;
      try
      {
        // The ref lockTaken form lets the finally release the lock only if it was taken.
        Monitor.Enter(lockThis = this.crawlingLock, ref lockTaken);
        if (stop)
        {
          this.blnCrawling = false;
        }
        return this.blnCrawling;
      }
      finally
      {
        if (lockTaken)
        {
          Monitor.Exit(lockThis);
        }
      }
    }

    /// <summary>
    /// MD5 of the text's ASCII bytes, returned as 32 upper-case hex characters.
    /// </summary>
    private string HashingText(string text)
    {
      MD5 md = new MD5CryptoServiceProvider();
      return CreateStringFromArr(md.ComputeHash(new ASCIIEncoding().GetBytes(text)));
    }

    /// <summary>
    /// Writes each byte as two hex digits, high nibble first. 0xAF gives 10 then 15, that is "A"
    /// then "F", and 7 gives "07".
    /// </summary>
    private string CreateStringFromArr(byte[] arr)
    {
      string str = string.Empty;
      for (int i = 0; i < arr.Length; i++)
      {
        byte num2 = arr[i];
        int num3 = num2;
        int num4 = num3 & 15;
        int num5 = (num3 >> 4) & 15;
        if (num5 > 9)
        {
          str = str + ((char) (((num5 - 10) + 0x41))).ToString();
        }
        else
        {
          str = str + num5.ToString();
        }
        if (num4 > 9)
        {
          str = str + ((char) (((num4 - 10) + 0x41))).ToString();
        }
        else
        {
          str = str + num4.ToString();
        }
      }
      return str;
    }

    /// <summary>
    /// Returns the property of the first instance whose wmiMustBeTrue property equals true and
    /// whose property is non-null. It returns "" when there is none, and a ToString that throws
    /// makes it try the next instance.
    /// </summary>
    private static string GetWmiValue(string wmiClass, string property, string wmiMustBeTrue)
    {
      string[] result = new string[] { "" };
      ManagementClass class2 = new ManagementClass(wmiClass);
      ManagementObjectCollection instances = class2.GetInstances();
      foreach (ManagementObject obj2 in from q in instances.Cast<ManagementObject>()
                                        where q[wmiMustBeTrue].Equals(true)
                                        where q.Properties[property].Value != null
                                        select q)
      {
        try
        {
          result[0] = obj2[property].ToString();
          break;
        }
        catch
        {
        }
      }
      return result[0];
    }

    /// <summary>
    /// The same as the overload above, without the boolean condition.
    /// </summary>
    private static string GetWmiValue(string wmiClass, string property)
    {
      string[] result = new string[] { "" };
      ManagementClass class2 = new ManagementClass(wmiClass);
      ManagementObjectCollection instances = class2.GetInstances();
      foreach (ManagementBaseObject obj2 in from q in instances.Cast<ManagementBaseObject>()
                                            where q.Properties[property].Value != null
                                            select q)
      {
        try
        {
          result[0] = obj2[property].ToString();
          break;
        }
        catch
        {
        }
      }
      return result[0];
    }

    /// <summary>
    /// Tries UniqueId, then ProcessorId. If both are empty, it uses Name, or Manufacturer when Name
    /// is also empty, and appends MaxClockSpeed. Manufacturer "X" with speed "2400" gives "X2400".
    /// </summary>
    private static string GetCpuId()
    {
      string str = GetWmiValue("Win32_Processor", "UniqueId");
      if (str == "")
      {
        str = GetWmiValue("Win32_Processor", "ProcessorId");
        if (str == "")
        {
          str = GetWmiValue("Win32_Processor", "Name");
          if (str == "")
          {
            str = GetWmiValue("Win32_Processor", "Manufacturer");
          }
          str = str + GetWmiValue("Win32_Processor", "MaxClockSpeed");
        }
      }
      return str;
    }

    private static string GetBiosId()
    {
      // Six values joined with no separator, so an empty value simply drops out.
      string[] textArray = new string[6];
      textArray[0] = GetWmiValue("Win32_BIOS", "Manufacturer");
      textArray[1] = GetWmiValue("Win32_BIOS", "SMBIOSBIOSVersion");
      textArray[2] = GetWmiValue("Win32_BIOS", "IdentificationCode");
      textArray[3] = GetWmiValue("Win32_BIOS", "SerialNumber");
      textArray[4] = GetWmiValue("Win32_BIOS", "ReleaseDate");
      textArray[5] = GetWmiValue("Win32_BIOS", "Version");
      return string.Concat(textArray);
    }

    private static string GetDiskId()
    {
      return (GetWmiValue("Win32_DiskDrive", "Model") + GetWmiValue("Win32_DiskDrive", "Manufacturer") + GetWmiValue("Win32_DiskDrive", "Signature") + GetWmiValue("Win32_DiskDrive", "TotalHeads"));
    }

    private static string GetBaseBoardId()
    {
      return (GetWmiValue("Win32_BaseBoard", "Model") + GetWmiValue("Win32_BaseBoard", "Manufacturer") + GetWmiValue("Win32_BaseBoard", "Name") + GetWmiValue("Win32_BaseBoard", "SerialNumber"));
    }

    private static string GetVideoId()
    {
      return (GetWmiValue("Win32_VideoController", "DriverVersion") + GetWmiValue("Win32_VideoController", "Name"));
    }

    private static string GetMacId()
    {
      return GetWmiValue("Win32_NetworkAdapterConfiguration", "MACAddress", "IPEnabled");
    }

    private string GetMachineId()
    {
      // Only the CPU, BIOS and baseboard strings go into the hash. Disk, video and MAC values are
      // not part of it.
      return this.HashingText(GetCpuId() + GetBiosId() + GetBaseBoardId());
    }

    private void LeadExtactor_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Closing is refused while crawling. Otherwise the user must confirm.
      if (GetProcess(false))
      {
        MessageBox.Show("LinkedIn Missing Data Extractor is fetching contacts. Please first stop it and try again to close the application.", "LinkedIn Missing Data Extractor ");
        e.Cancel = true;
      }
      else if (MessageBox.Show("Are you sure to close the LinkedIn Missing Data Extractor?", "LinkedIn Missing Data Extractor ", MessageBoxButtons.YesNo) != DialogResult.Yes)
      {
        e.Cancel = true;
      }
      else
      {
        // Clears blnCrawling, so TakeData stops once its queue is drained.
        GetProcess(true);
      }
    }

    private void dgvLeads_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
    }

    private void linkLabel1_LinkClicked(object sender, EventArgs e)
    {
      Process.Start("http://www.vendor.example");
    }

    private void StopAndLoad()
    {
      // Acts only while the status panel is shown. It centres and shows the label on its UI
      // thread, stops the crawler, and waits for completion on a new thread.
      if (this.pnlStatus.Visible)
      {
        this.lblProcessingText.Invoke((MethodInvoker) (() => {
                this.lblProcessingText.Left = (lblProcessingText.Parent.Width - lblProcessingText.Width) / 2;
                this.lblProcessingText.Top = (lblProcessingText.Parent.Height - lblProcessingText.Height) / 2;
                this.lblProcessingText.Visible = true;
            }));
        this.crawler.StopCrawler();
        new Thread(new ThreadStart(this.WaitForSearchComplete)).Start();
      }
    }

    /// <summary>
    /// Uses reflection on the framework's internal System.Net settings to set the private
    /// useUnsafeHeaderParsing field, a process-wide setting. It returns false if the assembly,
    /// type, Section value or field is not found.
    /// </summary>
    public static bool ToggleAllowUnsafeHeaderParsing(bool enable)
    {
      Type type;
      FieldInfo field;
      Assembly assembly = Assembly.GetAssembly(typeof(SettingsSection));
      if (assembly != null)
      {
        type = assembly.GetType("System.Net.Configuration.SettingsSectionInternal");
        if (type != null)
        {
          BindingFlags bindingAttr = BindingFlags.GetProperty | BindingFlags.Static | BindingFlags.NonPublic;
          object section = type.InvokeMember("Section", bindingAttr, null, null, new object[0]);
          if (section != null)
          {
            bindingAttr = BindingFlags.NonPublic | BindingFlags.Instance;
            field = type.GetField("useUnsafeHeaderParsing", bindingAttr);
            if (field != null)
            {
              field.SetValue(section, enable);
              return true;
            }
          }
        }
      }
      return false;
    }

    private void unsafeHeaderParsingMenuItem_Click(object sender, EventArgs e)
    {
      // Flips the menu check and the setting together.
      if (this.unsafeHeaderParsingMenuItem.CheckState == CheckState.Checked)
      {
        this.unsafeHeaderParsingMenuItem.Checked = false;
        ToggleAllowUnsafeHeaderParsing(false);
      }
      else
      {
        this.unsafeHeaderParsingMenuItem.Checked = true;
        ToggleAllowUnsafeHeaderParsing(true);
      }
    }

    /// <summary>
    /// With b 0, it returns BA0AA read under lockObject1. A b of 1 sets it true, any other non-zero
    /// value sets it false, and a set returns false.
    /// </summary>
    private bool isRegister(int b = 0)
    {
      object lockThis = null;
      bool lockTaken = false;
      try
      {
        Monitor.Enter(lockThis = this.lockObject1, ref lockTaken);
        if (b != 0)
        {
          this.BA0AA = b == 1;
        }
        else
        {
          return this.BA0AA;
        }
      }
      finally
      {
        if (lockTaken)
        {
          Monitor.Exit(lockThis);
        }
      }
      return false;
    }

    /// <summary>
    /// Returns 1 and stores connValue when the response contains "true", which is checked first. It
    /// returns 2 and stores nConnValue for "false". With neither, or on an exception, the stored
    /// connection decides, and 0 comes back only for a null stream.
    /// </summary>
    private int IsExist()
    {
      try
      {
        WebClient client = new WebClient();
        client.UseDefaultCredentials = true;
        WebClient client2 = client;
        client2.Headers.Add("user-agent", "ASP.NET WebClient");
        Stream stream = client2.OpenRead(this.workerProc + this.importInfo);
        if (stream == null)
        {
          return 0;
        }
        StreamReader reader = new StreamReader(stream);
        string str = reader.ReadToEnd();
        stream.Close();
        if (str.Contains("true"))
        {
          this.processor.setConnection(this.connValue);
          return 1;
        }
        if (str.Contains("false"))
        {
          this.processor.setConnection(this.nConnValue);
          return 2;
        }
      }
      catch (Exception)
      {
        return ((this.processor.GetConnection() == this.nConnValue) ? 2 : 1);
      }
      if (this.processor.GetConnection() != this.connValue)
      {
        return 2;
      }
      return 1;
    }

    /// <summary>
    /// Polls each second until BA0AA is true. num2 counts milliseconds up to startValue, and every
    /// third such period IsExist runs again. With startValue 60000, that is every 180 s. A result
    /// of 1 sets BA0AA and ends the loop, and 2 keeps it going.
    /// </summary>
    private void RegisterInterent(object sender, DoWorkEventArgs e)
    {
      int num = this.IsExist();
      if (num != 0)
      {
        this.isRegister(num);
      }
      int num2 = 0;
      int num3 = 0;
      while (!this.isRegister(0))
      {
        Thread.Sleep(0x3e8);
        num2 += 0x3e8;
        if (num2 >= this.startValue)
        {
          num2 = 0;
          num3++;
          if (num3 >= 3)
          {
            num3 = 0;
            num = this.IsExist();
            if (num != 0)
            {
              this.isRegister(num);
            }
          }
        }
      }
    }

    /// <summary>
    /// The loop above ends only once BA0AA is true, so a normal completion shows this message.
    /// BA0AA is read here without lockObject1.
    /// </summary>
    private void RegisterInterent(object sender, RunWorkerCompletedEventArgs e)
    {
      if (this.BA0AA)
      {
        MessageBox.Show(this.Parent, "Your registration has been canceled due to refunding amount, changing computer or any reason. Your software copy will not work properly." + Environment.NewLine + "Please contact support@vendor.example with your purchase information.", "Registeraton Cancelled");
      }
    }

    /// <summary>
    /// These hover handlers turn the menu text white on enter and black on leave.
    /// </summary>
    private void saveasMenuItem_MouseEnter(object sender, EventArgs e)
    {
      this.saveasMenuItem.ForeColor = Color.White;
    }

    private void saveasMenuItem_MouseLeave(object sender, EventArgs e)
    {
      this.saveasMenuItem.ForeColor = Color.Black;
    }

    private void proxyMenuItem_MouseEnter(object sender, EventArgs e)
    {
      this.proxyMenuItem.ForeColor = Color.White;
    }

    private void proxyMenuItem_MouseLeave(object sender, EventArgs e)
    {
      this.proxyMenuItem.ForeColor = Color.Black;
    }

    private void registerMenuItem_MouseEnter(object sender, EventArgs e)
    {
      this.registerMenuItem.ForeColor = Color.White;
    }

    private void registerMenuItem_MouseLeave(object sender, EventArgs e)
    {
      this.registerMenuItem.ForeColor = Color.Black;
    }

    /// <summary>
    /// These handlers open fixed pages in the default browser through Process.Start.
    /// </summary>
    private void SMSGadget_Click(object sender, EventArgs e)
    {
      Process.Start("http://www.vendor.example/10/call-recording-software-aslogger.html");
    }

    private void phoneToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Process.Start("http://www.vendor.example/87/bulk-sms-sender-smsgadget.html");
    }

    private void webPhoneNumberExtractorToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Process.Start("http://www.vendor.example/72/cute-web-phone-number-extractor.html");
    }

    private void webEmailExtractorToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Process.Start("http://www.vendor.example/69/cute-web-email-address-extractor.html");
    }

    private void linkedInLeadExtractorToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Process.Start("http://www.vendor.example/94/linkedin-lead-extractor.html");
    }

    private void linkedInSaleNavigatorExtractorToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Process.Start("http://www.vendor.example/97/linkedin-sale-navigator-extractor.html");
    }

    private void linkedInRecruiterExtractorToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Process.Start("http://www.vendor.example/99/linkedin-recruiter-extractor.html");
    }

    private void linkedInCompanyExtractorToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Process.Start("http://www.vendor.example/98/linkedin-company-extractor.html");
    }

    private void lbSettings_Click(object sender, EventArgs e)
    {
      // Modal, so the UI thread waits until the settings dialog closes.
      this.settings.ShowDialog();
    }
  }
}
