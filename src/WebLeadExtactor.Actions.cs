/*
 * Handles the form's menu and button actions around the grid dgvLeads: clearing and filtering rows,
 * activation, importing, and keeping auto-save files in a per-application temp folder. Crawl code
 * calls AddContact, which drops duplicates through htTele under a lock, inserts rows on the UI
 * thread and records each page host in set_domains. SaveFetchedLink and AutoSaveGrid write
 * LinksProcessed.dat, GridData.csv and stats.dat only once initResult equals gridPrinting. LoadAutoSaveData reads
 * these files and UnprocesssedLinks.dat back on a background thread into the grid, sharedItems and the
 * queue pageQueue. ResetAutoSaveFiles closes any open writers before it truncates the files.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using LMDEProcessorLib;
using Abot.Poco;

namespace BrideTor
{
	public partial class WebLeadExtactor: System.Windows.Forms.Form
	{
		private void ClearContacts_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Are you sure to clear the Contacts list?","LinkedIn Missing Data Extractor ",MessageBoxButtons.YesNo)
				== DialogResult.Yes)
			{
				dgvLeads.Rows.Clear();
				// New sets for htTele and set_domains mean contacts seen before can be added again, and the
				// host count starts from zero.
				htTele = new ConcurrentDictionary<string,object>();
				set_domains = new  ConcurrentDictionary<string,object>();
				iComplete = 0;
			}
			// Runs whatever the answer was, so the user is also asked about crawl history and
			// browser history.
			ClearHistory_Click(null,null);
		}
		private void Exit_Click(object sender, EventArgs e)
		{
			Close();
		}
		private void Help_Click(object sender, EventArgs e)
		{
			try
			{
				Help.ShowHelp(this, "Help.chm");
				return;
			}
			catch (Exception)
			{
				// The message shows only the help file name, whatever exception was thrown.
				MessageBox.Show("Help.chm","Error",MessageBoxButtons.OK,MessageBoxIcon.Hand);
				return;
			}
		}
		private void ApplyFilters_Click(object sender, EventArgs e)
		{
			// A count below 2 means only the grid's last row is present, and the file never treats
			// that row as holding a contact.
			if (dgvLeads.Rows.Count<2)
			{
				MessageBox.Show("Filters cannot be applied to empty data grid","LinkedIn Missing Data Extractor",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				return;
			}
			if (importFilters.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			// Tabs, line feeds and carriage returns all become one separator. For example
			// "abc\r\nx\td" becomes "abc\r\rx\rd", splits into "abc", "", "x" and "d", and the
			// length filter keeps only "abc".
			string normalized = Regex.Replace(importFilters.filtersText,@"\t|\n|\r","\r");
			string[] parts = normalized.Split(new char[]{'\r'});
			List<string> filters = (from item in parts
			let line = item
			where line.Length>= 2
			select line).ToList();
			// The last row is left out, and the count is lowered whenever a row is removed so the
			// loop ends on the real data.
			int rowCount = dgvLeads.Rows.Count-1;
			int i = 0;
			while (i<rowCount)
			{
				int operationType = importFilters.operationType;
				// Type 0 replaces cell text, 1 prefixes it, 2 suffixes it and 3 removes matching
				// rows. An opCol of 0 applies the action to every column. Any other value picks
				// the column whose header equals lstKeyword[opCol-1].
				if (operationType == 0)
				{
					for (int j = 0; j<dgvLeads.ColumnCount; j++)
					{
						if (importFilters.opCol == 0)
						{
							foreach (string filterEntry in (from filter in filters
							where filter.Length>0
							select filter).Where((string entry) => entry.Length>0).ToList())
							{
								// Each entry overwrites the cell in turn, so the cell ends up
								// holding the last entry.
								dgvLeads.Rows[i].Cells[j].Value = filterEntry;
							}
						}
						else if (lstKeyword[importFilters.opCol-1] == dgvLeads.Columns[j].HeaderText)
						{
							// In the chosen column, replacement only happens when the cell already
							// has a value.
							if (dgvLeads.Rows[i].Cells[j].Value == null|| (dgvLeads.Rows[i].Cells[j].Value.Equals("")&&dgvLeads.Rows[i].Cells[j].Value.Equals("")))
							{
								break;
							}
							foreach (string filterEntry in (from filter in filters
							where filter.Length>0
							select filter).Where((string entry) => entry.Length>0).ToList())
							{
								dgvLeads.Rows[i].Cells[j].Value = filterEntry;
							}
							break;
						}
					}
				}
				else if (operationType == 1)
				{
					for (int j = 0; j<dgvLeads.ColumnCount; j++)
					{
						if (importFilters.opCol == 0)
						{
							foreach (string filterEntry in filters)
							{
								if (dgvLeads.Rows[i].Cells[j].Value != null)
								{
									// Entries are applied in order, with a space between each one
									// and the current text. With entries "A" and "B", the cell "x"
									// becomes "A x" and then "B A x". An empty cell takes the bare
									// entry first.
									string value = string.Concat(new object[]
									{
										filterEntry,
										" ",
										dgvLeads.Rows[i].Cells[j].Value
									});
									dgvLeads.Rows[i].Cells[j].Value = value;
								}
								else
								{
									string value = filterEntry;
									dgvLeads.Rows[i].Cells[j].Value = value;
								}
							}
						}
						else if (lstKeyword[importFilters.opCol-1] == dgvLeads.Columns[j].HeaderText)
						{
							foreach (string filterEntry in filters)
							{
								if (dgvLeads.Rows[i].Cells[j].Value != null)
								{
									string value = string.Concat(new object[]
									{
										filterEntry,
										" ",
										dgvLeads.Rows[i].Cells[j].Value
									});
									dgvLeads.Rows[i].Cells[j].Value = value;
								}
								else
								{
									string value = filterEntry;
									dgvLeads.Rows[i].Cells[j].Value = value;
								}
							}
							break;
						}
					}
				}
				else if (operationType == 2)
				{
					for (int j = 0; j<dgvLeads.ColumnCount; j++)
					{
						if (importFilters.opCol == 0)
						{
							foreach (string filterEntry in filters)
							{
								if (dgvLeads.Rows[i].Cells[j].Value != null)
								{
									// Works like the prefix case but appends each entry. With
									// entries "A" and "B", the cell "x" becomes "x A B".
									string value = string.Concat(new object[]
									{
										dgvLeads.Rows[i].Cells[j].Value,
										" ",
										filterEntry
									});
									dgvLeads.Rows[i].Cells[j].Value = value;
								}
								else
								{
									string value = filterEntry;
									dgvLeads.Rows[i].Cells[j].Value = value;
								}
							}
						}
						else if (lstKeyword[importFilters.opCol-1] == dgvLeads.Columns[j].HeaderText)
						{
							foreach (string filterEntry in filters)
							{
								if (dgvLeads.Rows[i].Cells[j].Value != null)
								{
									string value = string.Concat(new object[]
									{
										dgvLeads.Rows[i].Cells[j].Value,
										" ",
										filterEntry
									});
									dgvLeads.Rows[i].Cells[j].Value = value;
								}
								else
								{
									string value = filterEntry;
									dgvLeads.Rows[i].Cells[j].Value = value;
								}
							}
							break;
						}
					}
				}
				else if (operationType == 3)
				{
					bool removeRow = false;
					for (int j = 0; j<dgvLeads.ColumnCount; j++)
					{
						if (importFilters.opCol == 0)
						{
							// Case-insensitive substring match: the row is marked if any entry
							// occurs in any cell's text.
							if ((from filter in filters
							where filter.Length> 0
							select filter).Where((string entry) => entry.Length>0).Select((string entry) => entry.ToLower()).Any((string entry) => Convert.ToString(dgvLeads.Rows[i].Cells[j].Value).ToLower().Contains(entry)))
							{
								removeRow = true;
								break;
							}
						}
						else if (lstKeyword[importFilters.opCol-1] == dgvLeads.Columns[j].HeaderText&&dgvLeads.Rows[i].Cells[j].Value != null&&!(dgvLeads.Rows[i].Cells[j].Value.Equals("")&&dgvLeads.Rows[i].Cells[j].Value.Equals("")))
						{
							if ((from filter in filters
							where filter.Length> 0
							select filter).Where((string entry) => entry.Length>0).Select((string entry) => entry.ToLower()).Any((string entry) => dgvLeads.Rows[i].Cells[j].Value.ToString().ToLower().Contains(entry)))
							{
								removeRow = true;
								break;
							}
						}
					}
					if (removeRow&&dgvLeads.RowCount>1)
					{
						// After a removal, both i and rowCount go down by one, so the row that
						// moves up into index i is checked on the next pass. The row is deleted from
						// the bound table: Mono's grid does not pass Rows.RemoveAt on to its source.
						((System.Data.DataRowView)dgvLeads.Rows[i].DataBoundItem).Delete();
						rowCount--;
						i--;
					}
				}
				i++;
			}
		}
		private void Activate_Click(object sender, EventArgs e)
		{
			// Nothing changes unless processor.Activate() returns the same value as gridPrinting.
			if (processor.Activate() != gridPrinting)
			{
				return;
			}
			btnHelp.Visible = false;
			toolStripSeparator19.Visible = false;
			// Setting initResult to gridPrinting opens the checks in SaveFetchedLink, AutoSaveGrid and the two
			// link-view handlers.
			initResult = gridPrinting;
			dgvLeads.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			// The check keeps backgroundWorker1 from being started a second time while it is still running.
			if (!backgroundWorker1.IsBusy)
			{
				backgroundWorker1.RunWorkerAsync();
			}
		}
		private void About_Click(object sender, EventArgs e)
		{
			About about = new About();
			about.ShowDialog();
		}
		private static void ClearInternetExplorerHistory()
		{
			try
			{
				// Runs rundll32 with InetCpl.cpl and no window, without waiting for it to finish.
				// Only a failure to start is reported.
				ProcessStartInfo processStartInfo = new ProcessStartInfo("rundll32.exe","InetCpl.cpl,ClearMyTracksByProcess 255");
				processStartInfo.CreateNoWindow = true;
				processStartInfo.UseShellExecute = false;
				processStartInfo.RedirectStandardOutput = true;
				processStartInfo.RedirectStandardInput = true;
				processStartInfo.RedirectStandardError = true;
				Process.Start(processStartInfo);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}
		private void ClearHistory_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Would you like to clear the history of crawled pages?"+Environment.NewLine+Environment.NewLine+"Note:- If you clear crawled pages history then already crawled pages will again be crawled on your new search.","LinkedIn Missing Data Extractor ",MessageBoxButtons.YesNo)
				== DialogResult.Yes)
			{
				// A new sharedItems and a null pageQueue mean later crawls treat every page as unseen and start
				// with no saved queue.
				sharedItems = new ConcurrentDictionary<string,object>();
				pageQueue = null;
			}
			if (MessageBox.Show("Would you like to clear Internet Explorer History?","LinkedIn Missing Data Extractor ",MessageBoxButtons.YesNo)
				== DialogResult.Yes)
			{
				ClearInternetExplorerHistory();
			}
		}
		private void ListViewCols_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			e.Item.BackColor = (e.Item.Checked ? Color.PowderBlue : Color.Azure);
		}
		private void ListViewCols_MouseClick(object sender, MouseEventArgs e)
		{
			if (lvFilters.SelectedItems.Count > 0)
			{
				// A click on an item flips its checked state, and ListViewCols_ItemChecked then
				// recolours it.
				lvFilters.SelectedItems[0].Checked= !lvFilters.SelectedItems[0].Checked;
			}
		}
		private void Results_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			try
			{
				// Draws the 1-based row number near the row's top-left corner. Drawing errors are
				// ignored so a bad paint never takes down the grid.
				e.Graphics.DrawString((e.RowIndex+1).ToString(CultureInfo.InvariantCulture),e.InheritedRowStyle.Font,rowHeaderBrush,(float)(e.RowBounds.Location.X+10),(float)(e.RowBounds.Location.Y+4));
			}
			catch (Exception)
			{
			}
		}
		private void ViewLog_Click(object sender, EventArgs e)
		{
			// The relative path resolves against the process's working directory.
			if (File.Exists("log.txt"))
			{
				Process.Start("notepad.exe","log.txt");
				return;
			}
			MessageBox.Show("log file not found.");
		}
		private void LoadAutoSave_Click(object sender, EventArgs e)
		{
			// Runs on a separate thread, which is why LoadAutoSaveData changes controls only
			// through Invoke.
			new Thread(new ThreadStart(LoadAutoSaveData)).Start();
		}
		private void SaveFetchedLink(string link)
		{
			try
			{
				if (initResult != gridPrinting)
				{
					return;
				}
				if (settings.AutoSave&&settings.bSaveFetchedLinks)
				{
					if (linksWriter == null)
					{
						// Opening in Append mode keeps earlier links when the writer is reopened
						// after being closed below.
						linksWriter = new StreamWriter(File.Open(GetTempFile("LinksProcessed.dat"),FileMode.Append),Encoding.UTF8);
					}
					if (linksWriter != null)
					{
						StringBuilder stringBuilder = new StringBuilder();
						stringBuilder.Append(link);
						stringBuilder.AppendLine("");
						linksWriter.Write(stringBuilder);
						// Flushing after every link keeps the file current even when the writer is
						// not closed.
						linksWriter.Flush();
						stringBuilder.Clear();
						// The post-increment means the check first succeeds when linksWritten is 21, so the
						// file is closed and reopened after every 22 links.
						if (linksWritten++>20)
						{
							linksWriter.Close();
							linksWriter = null;
							linksWritten = 0;
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}
		private void AutoSaveGrid()
		{
			try
			{
				if (initResult != gridPrinting)
				{
					return;
				}
				if (settings.AutoSave&&settings.bAutoSaveGrid)
				{
					// blnSaving blocks a second save from starting while one is running. Both the success
					// path and the catch clear it.
					if (blnSaving)
					{
						return;
					}
					blnSaving = true;
					if (gridWriter == null)
					{
						// FileMode.Create truncates the file, so each save rewrites the whole
						// grid.
						gridWriter = new StreamWriter(File.Open(GetTempFile("GridData.csv"),FileMode.Create),Encoding.UTF8);
					}
					if (gridWriter != null)
					{
						StringBuilder stringBuilder = new StringBuilder();
						for (int i = 0; i<dgvLeads.Columns.Count; i++)
						{
							// The header line holds the column header texts separated by commas,
							// with no quoting.
							stringBuilder.Append((i != dgvLeads.Columns.Count-1) ? dgvLeads.Columns[i].HeaderText+"," : dgvLeads.Columns[i].HeaderText);
						}
						stringBuilder.AppendLine("");
						int rowsBuffered = 0;
						for (int i = 0; i<dgvLeads.RowCount-1; i++)
						{
							for (int j = 0; j<dgvLeads.Columns.Count; j++)
							{
								// Commas become semicolons and line breaks are removed, so every
								// row stays on one CSV line with the same number of fields.
								stringBuilder.Append((dgvLeads.Rows[i].Cells[j].Value != null) ? Regex.Replace(dgvLeads.Rows[i].Cells[j].Value.ToString().Replace(',',';') , "\\r\\n|\\n|\\r|"+Environment.NewLine,"" ) : "");
								if (j<dgvLeads.Columns.Count-1)
								{
									stringBuilder.Append(",");
								}
							}
							stringBuilder.AppendLine("");
							rowsBuffered++;
							// The buffer is written out every 101 rows to limit memory use. The
							// remainder is written after the loop.
							if (rowsBuffered>100)
							{
								gridWriter.Write(stringBuilder);
								stringBuilder.Clear();
								rowsBuffered = 0;
							}
						}
						gridWriter.Write(stringBuilder);
						stringBuilder.Clear();
						gridWriter.Close();
						gridWriter = null;
						using (StreamWriter streamWriter = new StreamWriter(File.Open(GetTempFile("stats.dat"),FileMode.Create),Encoding.UTF8))
						{
							stringBuilder = new StringBuilder();
							// Five fields are joined with semicolons in the order lblUrlInQueue, lblPagesToParse, lblPagesProcessed, lblComplete,
							// lblDomains. LoadAutoSaveData restores fields 0, 2, 3 and 4 by these
							// positions.
							stringBuilder.Append(string.Concat(new string[]
							{
								lblUrlInQueue.Text,
								";",
								lblPagesToParse.Text,
								";",
								lblPagesProcessed.Text,
								";",
								lblComplete.Text,
								";",
								lblDomains.Text
							}));
							streamWriter.Write(stringBuilder);
							stringBuilder.Clear();
							streamWriter.Close();
						}
						blnSaving = false;
					}
				}
			}
			catch (Exception)
			{
				blnSaving = false;
			}
		}
		private void AddContact(int image, string contact, string pageTitle, string pageUrl)
		{
			try
			{
				// Locking lockObject lets only one caller at a time run the duplicate check and queue its
				// insert.
				lock (lockObject)
				{
					// Duplicate keys are the lowercased contact, except for images 1 and 3, which
					// keep only digits. For example "+1 (555) 010-0199" gives the key
					// "15550100199". An image value outside 0–8 skips the check.
					switch (image)
					{
					case 0:
						if (!htTele.TryAdd(contact.ToLower(),null))
						{
							return;
						}
						break;
					case 1:
						if (!htTele.TryAdd(Regex.Replace(contact,"[^0-9]",""),null))
						{
							return;
						}
						break;
					case 2:
						if (!htTele.TryAdd(contact.ToLower(),null))
						{
							return;
						}
						break;
					case 3:
						if (!htTele.TryAdd(Regex.Replace(contact,"[^0-9]",""),null))
						{
							return;
						}
						break;
					case 4:
						if (!htTele.TryAdd(contact.ToLower(),null))
						{
							return;
						}
						break;
					case 5:
						if (!htTele.TryAdd(contact.ToLower(),null))
						{
							return;
						}
						break;
					case 6:
						if (!htTele.TryAdd(contact.ToLower(),null))
						{
							return;
						}
						break;
					case 7:
						if (!htTele.TryAdd(contact.ToLower(),null))
						{
							return;
						}
						break;
					case 8:
						if (!htTele.TryAdd(contact.ToLower(),null))
						{
							return;
						}
						break;
					}
					// Invoke runs the insert on the grid's UI thread and waits for it to finish.
					dgvLeads.Invoke(new MethodInvoker(delegate
					{
						// New rows go in just before the last row. Columns 0–4 hold the icon from
						// imageList2, the contact, the page title, the URL and the image index.
						iComplete = dgvLeads.RowCount-1;
						dgvLeads.Rows.Insert(iComplete);
						dgvLeads[0,iComplete].Value = imageList2.Images[image];
						dgvLeads[1,iComplete].Value = contact;
						dgvLeads[2,iComplete].Value = pageTitle;
						dgvLeads[3,iComplete].Value = pageUrl;
						dgvLeads[4,iComplete].Value = image;
						if (pageUrl != "")
						{
							set_domains.TryAdd(new Uri(pageUrl.Contains("://")?pageUrl:"http://"+pageUrl).Host,null);
						}
					}));
				}
			}
			catch (Exception)
			{
			}
		}
		private void LoadAutoSaveData()
		{
			try
			{
				lblProcessingText.Invoke(new MethodInvoker(delegate
				{
					// Centres the message label in its parent while loading runs.
					lblProcessingText.Left = (lblProcessingText.Parent.Width-lblProcessingText.Width)/2;
					lblProcessingText.Top = (lblProcessingText.Parent.Height-lblProcessingText.Height)/2;
					lblProcessingText.Text = "Loading auto save data. Please Wait...";
					lblProcessingText.Visible = true;
				}));
				string path = GetTempFile("GridData.csv");
				if (File.Exists(path))
				{
					new FileLoader { form = this, fileName = path, header = true, loadLastSearch = true }.Load();
					path = GetTempFile("stats.dat");
					if (File.Exists(path))
					{
						// Only the first line that does not throw is used. The field at index 1,
						// from lblPagesToParse, is skipped.
						foreach (string line in File.ReadLines(path).Where((string entry) => entry != null&&entry.Length> 0))
						{
							try
							{
								string[] values = line.Split(new char[]{';'});
								lblUrlInQueue.Invoke(new MethodInvoker(delegate
								{
									lblUrlInQueue.Text = values[0];
								}));
								lblPagesProcessed.Invoke(new MethodInvoker(delegate
								{
									lblPagesProcessed.Text = values[2];
								}));
								lblComplete.Invoke(new MethodInvoker(delegate
								{
									lblComplete.Text = values[3];
								}));
								lblDomains.Invoke(new MethodInvoker(delegate
								{
									lblDomains.Text = values[4];
								}));
								break;
							}
							catch (Exception)
							{
							}
						}
					}
					lblComplete.Invoke(new MethodInvoker(delegate
					{
						// Overwrites the restored value with the number of grid rows, not counting
						// the last row.
						lblComplete.Text = (dgvLeads.Rows.Count-1).ToString();
					}));
				}
				lblDomains.Invoke(new MethodInvoker(delegate
				{
					lblDomains.Text = set_domains.Count.ToString();
				}));
				path = GetTempFile("LinksProcessed.dat");
				if (File.Exists(path))
				{
					foreach (string link in File.ReadLines(path).Where((string entry) => entry != null&&entry.Length> 0))
					{
						// Saved links are trimmed before they go into sharedItems.
						sharedItems.TryAdd(link.Trim(),null);
					}
					lblPagesProcessed.Invoke(new MethodInvoker(delegate
					{
						lblPagesProcessed.Text = sharedItems.Count.ToString();
					}));
				}
				path = GetTempFile("UnprocesssedLinks.dat");
				if (File.Exists(path))
				{
					if (pageQueue == null)
					{
						pageQueue = new ConcurrentQueue<PageToCrawl>();
					}
					ConcurrentDictionary<string,object> unCrawled = new ConcurrentDictionary<string,object>();
					// URLs already in pageQueue are collected first, so reloading the file does not queue
					// them twice.
					foreach (PageToCrawl page in pageQueue)
					{
						unCrawled.TryAdd(page.Uri.AbsoluteUri,null);
					}
					foreach (string link in File.ReadLines(path))
					{
						try
						{
							// Links already in sharedItems are skipped. A line that is not a valid absolute
							// URI throws in the Uri constructor, and only that line is skipped.
							if (!sharedItems.ContainsKey(link))
							{
								if (unCrawled.TryAdd(link,null))
								{
									// Abot's CrawledPage derives from PageToCrawl, so it can go
									// into the PageToCrawl queue.
									CrawledPage crawledPage = new CrawledPage(new Uri(link));
									pageQueue.Enqueue(crawledPage);
								}
							}
						}
						catch (Exception)
						{
						}
					}
					lblUrlInQueue.Invoke(new MethodInvoker(delegate
					{
						lblUrlInQueue.Text = pageQueue.Count.ToString();
					}));
				}
				lblProcessingText.Invoke(new MethodInvoker(delegate
				{
					lblProcessingText.Visible = false;
					// Puts back the label's other text, which is shown while the crawler stops.
					lblProcessingText.Text = "The crawler is stopping connections. This process will take some time to complete. Please Wait...";
				}));
			}
			catch (Exception)
			{
				lblProcessingText.Invoke(new MethodInvoker(delegate
				{
					lblProcessingText.Visible = false;
					lblProcessingText.Text = "The crawler is stopping connections. This process will take some time to complete. Please Wait...";
				}));
			}
		}
		private static String GetTempFile(string path)
		{
			try
			{
				var defaultDomain = AppDomain.CurrentDomain;
				var appName = defaultDomain.FriendlyName;
				// Takes the AppDomain friendly name up to its first dot, for example "Tool.exe"
				// gives "Tool", as the folder name under the temp path. A name with no dot makes
				// Substring throw, and then an empty string is returned.
				appName = appName.Substring(0, appName.IndexOf('.'));
				var folderPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(),appName);
				// CreateDirectory returns without error when the folder already exists, so this is
				// safe to call on every use.
				System.IO.Directory.CreateDirectory(folderPath);
				return folderPath + @"\" + path; 
			}
			catch (Exception){}
			return "";
		}
		private void ResetAutoSaveFiles()
		{
			try
			{
				if (!settings.AutoSave)
				{
					return;
				}
				// Both open writers are closed first so their files can be reopened and truncated
				// below.
				if (gridWriter != null)
				{
					gridWriter.Close();
					gridWriter = null;
				}
				if (linksWriter != null)
				{
					linksWriter.Close();
					linksWriter = null;
				}
				// FileMode.Create empties each file. The writers are closed straight away, leaving
				// files of zero length.
				StreamWriter streamWriter = new StreamWriter(File.Open(GetTempFile("LinksProcessed.dat"),FileMode.Create),Encoding.UTF8);
				streamWriter.Close();
				streamWriter = new StreamWriter(File.Open(GetTempFile("GridData.csv"),FileMode.Create),Encoding.UTF8);
				streamWriter.Close();
				streamWriter = new StreamWriter(File.Open(GetTempFile("UnprocesssedLinks.dat"),FileMode.Create),Encoding.UTF8);
				streamWriter.Close();
				dg = 0;
			}
			catch (Exception)
			{
			}
		}
		private void ViewFetchedLinks_Click(object sender, EventArgs e)
		{
			try
			{
				if (initResult != gridPrinting)
				{
					MessageBox.Show("We cannot show this in free version. Please register full version","Alert Message",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					return;
				}
				if (!settings.AutoSave||!settings.bSaveFetchedLinks)
				{
					MessageBox.Show("You have not enabled this feature. Please go to advance settings and enable this fearture.","Alert Message",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					return;
				}
				if (File.Exists(GetTempFile("LinksProcessed.dat")))
				{
					// The path is rebuilt on every call, so the file shown is the one
					// SaveFetchedLink appends to.
					Process.Start("notepad.exe",GetTempFile("LinksProcessed.dat"));
				}
				else
				{
					MessageBox.Show("File not found at path:"+GetTempFile("LinksProcessed.dat"));
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		private void ViewUnprocessedLinks_Click(object sender, EventArgs e)
		{
			try
			{
				if (initResult != gridPrinting)
				{
					MessageBox.Show("We cannot show the links in free version. Please register full version","Alert Message",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					return;
				}
				if (!settings.AutoSave||!settings.bSaveUnprocesssedLinks)
				{
					MessageBox.Show("You have not enabled this feature. Please go to advance settings and enable this fearture.","Alert Message",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					return;
				}
				if (File.Exists(GetTempFile("UnprocesssedLinks.dat")))
				{
					Process.Start("notepad.exe",GetTempFile("UnprocesssedLinks.dat"));
				}
				else
				{
					MessageBox.Show("File not found at path:"+GetTempFile("UnprocesssedLinks.dat"));
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		private void SearchHelp_Click(object sender, EventArgs e)
		{
			SearchHelp searchHelp = new SearchHelp();
			searchHelp.ShowDialog();
		}
		private void ContactUs_Click(object sender, EventArgs e)
		{
			try
			{
				Process.Start("http://www.vendor-site.example/contactus.html");
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error:"+ex.Message);
			}
		}
		private void Import_Click(object sender, EventArgs e)
		{
			Import importDialog = new Import();
			if (importDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			// The wait cursor is set and then cleared straight away, so the import thread runs
			// with the normal cursor.
			Application.UseWaitCursor = true;
			Application.UseWaitCursor = false;
			workerThread = new Thread(delegate()
			{
				// loadLastSearch is false here, while LoadAutoSaveData runs FileLoader.Load with true
				// for the same field.
				new FileLoader { form = this, fileName = importDialog.fileName, header = importDialog.hasHeaderCol, loadLastSearch = false }.Load();
			});
			workerThread.Start();
		}
	}
}
