/*
 * Holds the crawler's URL, phone, email, contact-type, search-engine, proxy and auto-save
 * settings, both in the form's controls and in public fields that other code reads. The
 * constructor fills the drop-downs with fixed ranges and defaults and lists the bracketed section
 * names found in Code.ini. LoadUrlFitlers and LoadPhoneFitlers then fill the controls from .dat
 * files in the working directory and from profile keys in code.ini in the application base
 * directory, copying many values straight into the fields. Apply and LoadSettings run
 * NumbersEntered and then copy the controls into the fields; the save button also writes them back
 * to the .dat and .ini files. LoadDates turns the four date check boxes into the pattern list
 * _dateRegEx and runs again at the end of each of these paths.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
namespace BrideTor{
	/// <summary>
	/// Each value lives in two places, a control and a public field, and the fields change only
	/// when a copy path runs. Closing with Cancel therefore leaves every field as the last apply,
	/// load or save set it.
	/// </summary>
	public class Settings:Form{
		/// <summary>
		/// Read only once, in the constructor, to pick the starting entry of cmbBoxFilterMatchSide.
		/// Nothing in this class assigns it.
		/// </summary>
		public int PageOrUrlMatch;
		/// <summary>
		/// These string properties wrap the private backing fields declared near the end of the
		/// class. Apply writes through the properties and LoadSettings writes the backing fields
		/// directly, which has the same effect.
		/// </summary>
		public string SkipUrlParsing{get{return skipUrlParsing;}set{skipUrlParsing = value;}}
		public string OnlyParseUrlHaving{get{return onlyParseUrlHaving;}set{onlyParseUrlHaving = value;}}
		/// <summary>
		/// These starting values stand until LoadUrlFitlers or a copy path reads the combo boxes.
		/// Until then PhoneMaxLen is 12, while the combo box preselects 14.
		/// </summary>
		public int PhoneMinLen = 8;
		public int PhoneMaxLen = 12;
		public int Dashes = 3;
		public int Spaces = 3;
		public int Dots = 3;
		public int Commas = 1;
		/// <summary>
		/// Apply stores the selected index of cmbBoxFilterMatchSide here. By the item order, 0 is
		/// left side, 1 is right side and 2 is any side. The constructor also uses it to pick the
		/// hidden PageOrURL entry.
		/// </summary>
		public int PhoneFilterMatchSide;
		public string OmitPhoneContainging{get{return omitPhoneContainging;}set{omitPhoneContainging = value;}}
		public string CountryCodes{get{return countryCodes;}set{countryCodes = value;}}
		public string MobileCodes{get{return mobileCodes;}set{mobileCodes = value;}}
		public string LandlineCodes{get{return landlineCodes;}set{landlineCodes = value;}}
		public string OmitEamilsContainging{get{return omitEamilsContainging;}set{omitEamilsContainging = value;}}
		public string EmailMustHave{get{return emailMustHave;}set{emailMustHave = value;}}
		/// <summary>
		/// Runs InitializeComponent first, because every later line sets items or selections on
		/// controls it creates.
		/// </summary>
		public Settings(){
			InitializeComponent();

			// Every contact type starts enabled. LoadUrlFitlers may clear some of them from the
			// profile file.
			chkEmail.Checked=true;
			chkPhone.Checked=true;
			chkFax.Checked=true;
			chkSkpye.Checked=true;
			chkGoogle.Checked=true;
			chkMSN.Checked=true;
			chkICQ.Checked=true;
			chkAIM.Checked=true;
			chkYahoo.Checked=true;

			txtSepAIM.Text=":";
			txtSepFax.Text=",*;*:* *.*-*";
			txtSepGoogle.Text=":";
			txtSepICQ.Text=":";
			txtSepMSN.Text=":";
			txtSepSkype.Text=":";
			txtSepYahoo.Text=":";

			// Removing the pages only detaches them from the tab strip. Their controls still exist
			// and are still read and written, so contact types, separators and TxtBoxRegex keep
			// working. The indexes of the remaining tabs shift down (see SelectTab).
			tabSettings.TabPages.Remove(tabContactTypes);
			tabSettings.TabPages.Remove(tabRegex);

			cmbBoxFilterMatchSide.Items.Add("Left Side of Fetched Number");
			cmbBoxFilterMatchSide.Items.Add("Right Side of Fetched Number");
			cmbBoxFilterMatchSide.Items.Add("Any Side Fetched Number");
			// Both match fields are still 0 here, so this combo box and PageOrURL both start on
			// their first item.
			cmbBoxFilterMatchSide.SelectedIndex=PageOrUrlMatch;

			comboBoxProxyServer.Items.Add("Default Internet Connection");
			comboBoxProxyServer.Items.Add("Custom Proxy Settings");
			// Setting the index raises comboBoxProxyServer_SelectedIndexChanged, which
			// InitializeComponent wired up, so the proxy boxes start read-only.
			comboBoxProxyServer.SelectedIndex=0;

			// Adds the boxed ints 5 through 19, which is 15 items. IndexOf matches by value, so
			// IndexOf(8) is 3 and IndexOf(14) is 9. A value outside the range gives -1, and that
			// clears the selection.
			for(int i=5;i<20;i++)
			{
				cmbBoxPhoneMinLen.Items.Add(i);
				cmbBoxPhoneMaxLen.Items.Add(i);
			}
			cmbBoxPhoneMinLen.SelectedIndex=cmbBoxPhoneMinLen.Items.IndexOf(8);
			cmbBoxPhoneMaxLen.SelectedIndex=cmbBoxPhoneMaxLen.Items.IndexOf(14);

			// Adds 0 through 6 to each special-character box. The defaults select the items 3, 3,
			// 3 and 1, which are also at those indexes.
			for(int j=0;j<7;j++)
			{
				cmboxDashes.Items.Add(j);
				cmBoxSpaces.Items.Add(j);
				cmBoxDots.Items.Add(j);
				cmBoxComma.Items.Add(j);
			}
			cmboxDashes.SelectedIndex=cmboxDashes.Items.IndexOf(3);
			cmBoxSpaces.SelectedIndex=cmBoxSpaces.Items.IndexOf(3);
			cmBoxDots.SelectedIndex=cmBoxDots.Items.IndexOf(3);
			cmBoxComma.SelectedIndex=cmBoxComma.Items.IndexOf(1);

			PageOrURL.Items.Add("Match Page");
			PageOrURL.Items.Add("Match URL");
			// PageOrURL and its label are hidden in the designer, so this selection only keeps the
			// combo box from being empty.
			PageOrURL.SelectedIndex=PhoneFilterMatchSide;

			// Sorting is switched on before any item is added, so each Add inserts in sorted
			// position.
			comboBoxCountry.Sorted=true;

			// Both country handlers treat index 0 as no country chosen. On this entry they neither
			// load nor save codes.
			comboBoxCountry.Items.Add(" All (Please Select Any Country)");

			// This relative path is resolved against the current working directory. The profile
			// calls elsewhere use the application base directory.
			if(File.Exists("Code.ini"))
			{
				// Keeps every non-blank line that has both brackets, apart from the three settings
				// sections, so "[Kenya]" becomes the item "Kenya". Key lines such as "MC=..." have
				// no brackets and are dropped, but any other line that has both brackets is listed
				// too.
				var country = File.ReadAllLines("Code.ini").Where(s=>s.Trim().Length>0).Where(s=>s.Contains("[") && s.Contains("]")).Where(s=>!s.Contains("PhoneNumberLen") && !s.Contains("SpacialChars") && !s.Contains("AdvanceSettings"));
				foreach(string item in country)
				{
					comboBoxCountry.Items.Add(item.Replace("[","").Replace("]",""));
				}
			}

			// Raises comboBoxCountry_SelectedIndexChanged, which clears the three code boxes
			// because index 0 is selected.
			comboBoxCountry.SelectedIndex=0;
		}
		/// <summary>
		/// Copies the controls into the public fields and closes the form. The only early exits are
		/// failed numeric validation and a missing proxy address or port.
		/// </summary>
		void btnApplySettings_Click(object sender,EventArgs e){
			// NumbersEntered has already shown its message. Returning here leaves every field
			// unchanged and keeps the form open.
			if(!NumbersEntered(false))
				return;
			SkipUrlParsing=richSkipURLParsing.Text;
			PhoneFilterMatchSide=cmbBoxFilterMatchSide.SelectedIndex;
			OnlyParseUrlHaving=richOnlyParseURLHaving.Text;
			// Trimmed, unlike the other rich-box copies, so leading and trailing blank lines do
			// not reach the field.
			TextBoxParsePageonlyHaving=richTextBoxParsePageonlyHaving.Text.Trim();
			// Convert.ToInt32 unboxes the selected int. If nothing is selected it gets null and
			// gives 0.
			PhoneMinLen=Convert.ToInt32(cmbBoxPhoneMinLen.SelectedItem);
			PhoneMaxLen=Convert.ToInt32(cmbBoxPhoneMaxLen.SelectedItem);
			Dashes=Convert.ToInt32(cmboxDashes.SelectedItem);
			Spaces=Convert.ToInt32(cmBoxSpaces.SelectedItem);
			Dots=Convert.ToInt32(cmBoxDots.SelectedItem);
			Commas=Convert.ToInt32(cmBoxComma.SelectedItem);
			OmitPhoneContainging=richOmitPhoneContainging.Text;
			CountryCodes=richCountryCode.Text;
			MobileCodes=richMobileCode.Text;
			LandlineCodes=richLandLineCode.Text;
			bFetchMobile=checkBoxExtractMobile.Checked;
			bFetchLandline=checkBoxExtractLandLine.Checked;
			OmitEamilsContainging=richOmitEamilsContainging.Text;
			EmailMustHave=richEmailMustHave.Text;
			RegExTxt=TxtBoxRegex.Text;

			// Only names longer than two characters after trimming replace the current column
			// name. "ID" or a blank box leaves the previous name in place.
			if(txtEmailAdditionalCol.Text.Trim().Length>2)
			{
				strNewEmailCol=txtEmailAdditionalCol.Text;
			}

			if(txtAdditionalPhoneCol.Text.Trim().Length>2)
			{
				strNewPhoneCol=txtAdditionalPhoneCol.Text;
			}

			bEmail=chkEmail.Checked;
			bPhone=chkPhone.Checked;
			bFax=chkFax.Checked;
			bSkype=chkSkpye.Checked;
			bGoogle=chkGoogle.Checked;
			bMSN=chkMSN.Checked;
			bICQ=chkICQ.Checked;
			bAIM=chkAIM.Checked;
			bYahoo=chkYahoo.Checked;

			strSepAIM=txtSepAIM.Text;
			strSepFax=txtSepFax.Text;
			strSepGoogle=txtSepGoogle.Text;
			strSepICQ=txtSepICQ.Text;
			strSepMSN=txtSepMSN.Text;
			strSepSkype=txtSepSkype.Text;
			strSepYahoo=txtSepYahoo.Text;

			// Converted to int, then widened into the long field.
			MaxSearchEngineResultUrl=Convert.ToInt32(txtMaxSearchEngineResultURL.Text);
			bSearchEnginePickExternalDomain=chkSearchEnginePickExternalDomain.Checked;
			bUseBrowserforSearchEngine=chkUseBrowserToLoadSearchEnginePage.Checked;
			bExtractDatafromSearchEngineOnly=chkExtracDatafromSearchEngine.Checked;

			// NumbersEntered skips an empty per-page box when not saving. This test matches that
			// rule, so an empty box keeps the previous count.
			if(txtMaxEmailPerGooglePage.Text!="")
			{
				googleTopEmails=Convert.ToInt32(txtMaxEmailPerGooglePage.Text);
			}

			if(txtMaxPhonePerGooglePage.Text!="")
			{
				googleTopPhones=Convert.ToInt32(txtMaxPhonePerGooglePage.Text);
			}

			bUseClipboardforIEContents=chkUseClipboadtoCopyData.Checked;
			bSearchEngineRootDomain=chkSearchEngineRootDomain.Checked;

			// Random.Next excludes its upper bound, so with 5 user agents the index is 0 to 4. The
			// random agent is picked once per apply and is not picked again later.
			UserAgent=checkBoxUserRandom.Checked==true?comboBoxUserAgent.Items[_random.Next(0,comboBoxUserAgent.Items.Count)].ToString():comboBoxUserAgent.SelectedItem.ToString();
			ChkClearLogs=checkBoxClearLogs.Checked;

			// Rebuilds the date patterns from the date check boxes, which have no field of their
			// own.
			LoadDates();
			TextDotSymbol=richTextDotSymbol.Text;
			TextAtRateOfSymbol=richTextAtRateOfSymbol.Text;

			AutoSave=checkBoxAutoSave.Checked;
			// With auto-save off, the four sub-options and the record count keep their earlier
			// field values, whatever the boxes now show.
			if(AutoSave)
			{
				bLoadLastSearchAndData=checkBoxLoadLastSearchAndData.Checked;
				bSaveUnprocesssedLinks=checkBoxSaveUnprocesssedLinks.Checked;
				bSaveFetchedLinks=checkBoxSaveFetchedLinks.Checked;
				bAutoSaveGrid=checkBoxAutoSaveGrid.Checked;
				if(bAutoSaveGrid)
				{
					// NumbersEntered checks this box in exactly this case: auto-save on and the
					// grid checked.
					iAutoSaveNumRecords=Convert.ToInt32(textBoxAutoSaveNumRecords.Text);
				}
			}

			MaxPagesPerSearch=Convert.ToInt64(textBoxMaxPagesPerSearch.Text);
			MaxPagesPerSearchEngine=Convert.ToInt64(textBoxMaxSearchEnginePages.Text);
			MaxPerDomain=Convert.ToInt64(textBoxMaxPerDomain.Text);
			Delay=Convert.ToInt64(textBoxDelay.Text);
			SearchEngineMinDelay=Convert.ToInt64(txtSearchEngineMinDelay.Text);
			SearchEngineMaxDelay=Convert.ToInt64(txtSearchEngineMaxDelay.Text);

			// Index 1 is "Custom Proxy Settings". Index 0 leaves the four proxy fields unchanged.
			ProxyServer=comboBoxProxyServer.SelectedIndex;
			if(ProxyServer==1)
			{
				if(textBoxProxyAddress.Text.Trim().Length==0)
				{
					MessageBox.Show("Please enter proxy server address");
					// This return keeps the form open, but every field above has already been
					// updated. Only the proxy fields keep their old values.
					return;
				}

				if(textBoxProxyPortNumber.Text.Trim().Length==0)
				{
					MessageBox.Show("Please enter proxy server port number");
					return;
				}

				ProxyAddress=textBoxProxyAddress.Text;
				// Only emptiness is checked here. The port box accepts digits from the keyboard,
				// and pasted text reaches this conversion unchecked.
				ProxyPortNumber=Convert.ToInt32(textBoxProxyPortNumber.Text);
				ProxyUsername=textBoxProxyUsername.Text;
				ProxyPassword=textBoxProxyPassword.Text;
			}
			Close();
		}
		/// <summary>
		/// Closes without copying anything, so the public fields keep their previous values.
		/// </summary>
		void btnCancelSettings_Click(object sender,EventArgs e){
			Close();
		}
		/// <summary>
		/// Fills the controls from the .dat lists and the code.ini profile, and sets many fields
		/// along the way. It runs after construction, because it relies on the country and
		/// user-agent combo boxes and on the numeric drop-down ranges built there.
		/// </summary>
		public void LoadUrlFitlers(){
			string fileName = "URLFilters.dat";
			string[] lines;

			if(File.Exists(fileName))
			{
				lines = File.ReadAllLines(fileName);

				// Whitespace-only lines are skipped, and each kept line is appended with a
				// newline. Calling this method a second time appends the same lines again.
				foreach(string line in lines.Where(s=>s.Trim().Length > 0))
					richSkipURLParsing.AppendText(line + Environment.NewLine);
			}

			fileName = "omit.dat";

			if(File.Exists(fileName))
			{
				lines = File.ReadAllLines(fileName);

				foreach(string line in lines.Where(s=>s.Trim().Length > 0))
					richOmitPhoneContainging.AppendText(line + Environment.NewLine);
			}

			fileName = "omitemail.dat";

			if(File.Exists(fileName))
			{
				lines = File.ReadAllLines(fileName);

				foreach(string line in lines.Where(s=>s.Trim().Length > 0))
					richOmitEamilsContainging.AppendText(line + Environment.NewLine);
			}

			fileName = "have.dat";

			if(File.Exists(fileName))
			{
				lines = File.ReadAllLines(fileName);

				// Uses the first line whose trimmed text exactly matches a country entry, ignoring
				// case. Selecting it raises the country handler, which loads that country's codes
				// from code.ini. The break stops at the first match.
				foreach(int index in lines.Where(s=>s.Trim()!=String.Empty).Where(s=>s.Trim().Length > 0).Select(s=>comboBoxCountry.FindStringExact(s.Trim(),0)).Where(resultIndex => resultIndex != -1))
				{
					comboBoxCountry.SelectedIndex=index;
					break;
				}
			}

			// User agents are appended before the profile's UserAgent index is applied further
			// down. That index refers to positions in this list.
			fileName = "usragt.dat";

			if(File.Exists(fileName))
			{
				lines = File.ReadAllLines(fileName);

				foreach(string line in lines.Where(s=>s.Trim().Length > 0))
				{
					comboBoxUserAgent.Items.Add(line);
				}
			}

			fileName = "ratesymb.dat";

			if(File.Exists(fileName))
			{
				lines = File.ReadAllLines(fileName);

				foreach(string line in lines.Where(s=>s.Trim().Length > 0))
				{
					richTextAtRateOfSymbol.AppendText(line + Environment.NewLine);
				}	
			}

			// Copied into the field at once, so the field matches the file even if the form is
			// never applied.
			TextAtRateOfSymbol=richTextAtRateOfSymbol.Text;

			fileName = "dotsymb.dat";

			if(File.Exists(fileName))
			{
				lines = File.ReadAllLines(fileName);

				foreach(string line in lines.Where(s=>s.Trim().Length > 0))
				{
					richTextDotSymbol.AppendText(line + Environment.NewLine);
				}	
			}

			TextDotSymbol=richTextDotSymbol.Text;

			fileName = "pgh.dat";

			if(File.Exists(fileName))
			{
				lines = File.ReadAllLines(fileName);

				foreach(string line in lines.Where(s => s.Trim().Length > 0))
				{
					richTextBoxParsePageonlyHaving.AppendText(line + Environment.NewLine);
					
				}
			}
			TextBoxParsePageonlyHaving=richTextBoxParsePageonlyHaving.Text.Trim();
			
			// The Win32 call copies the key's ANSI text, or the default "8", into the byte buffer
			// and ends it with a null. The rest of the 10000-byte buffer stays zero.
			byte[] buffer=new byte[10000];
			GetPrivateProfileString("PhoneNumberLen","MinPhone","8",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			string iniValue=Encoding.Default.GetString(buffer);
			// MinPhone=10 selects item 10, at index 5. A value outside 5 to 19, such as 25, gives
			// -1, so no item is selected and PhoneMinLen becomes 0. Non-numeric text makes the
			// conversion throw out of this method.
			cmbBoxPhoneMinLen.SelectedIndex=cmbBoxPhoneMinLen.Items.IndexOf(Convert.ToInt32(iniValue));
			PhoneMinLen=Convert.ToInt32(cmbBoxPhoneMinLen.SelectedItem);

			buffer=new byte[10000];
			GetPrivateProfileString("PhoneNumberLen","MaxPhone","14",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer);
			cmbBoxPhoneMaxLen.SelectedIndex=cmbBoxPhoneMaxLen.Items.IndexOf(Convert.ToInt32(iniValue));
			PhoneMaxLen=Convert.ToInt32(cmbBoxPhoneMaxLen.SelectedItem);

			buffer=new byte[10000];
			// The special-character counts follow the same pattern against the 0 to 6 items. A
			// saved 7 or more leaves the box unselected and its field at 0.
			GetPrivateProfileString("SpacialChars","Dots","3",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer);
			cmBoxDots.SelectedIndex=cmBoxDots.Items.IndexOf(Convert.ToInt32(iniValue));
			Dots=Convert.ToInt32(cmBoxDots.SelectedItem);

			buffer=new byte[10000];
			GetPrivateProfileString("SpacialChars","Commas","1",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer);
			cmBoxComma.SelectedIndex=cmBoxComma.Items.IndexOf(Convert.ToInt32(iniValue));
			Commas=Convert.ToInt32(cmBoxComma.SelectedItem);

			buffer=new byte[10000];
			GetPrivateProfileString("SpacialChars","Dashes","3",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer);
			cmboxDashes.SelectedIndex=cmboxDashes.Items.IndexOf(Convert.ToInt32(iniValue));
			Dashes=Convert.ToInt32(cmboxDashes.SelectedItem);

			buffer=new byte[10000];
			GetPrivateProfileString("SpacialChars","Spaces","3",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer);
			cmBoxSpaces.SelectedIndex=cmBoxSpaces.Items.IndexOf(Convert.ToInt32(iniValue));
			Spaces=Convert.ToInt32(cmBoxSpaces.SelectedItem);

			buffer=new byte[10];
			// The contact-type flags are read from code.ini in the base directory, and each one
			// sets both its check box and its field.
			GetPrivateProfileString("ContactType","chkEmail","True",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer);
			// The test is a case-sensitive Contains, so "True" checks the box and "true", "False"
			// or an empty value clears it.
			if(iniValue.Contains("True")==true)
			{
				chkEmail.Checked=bEmail=true;		
			}
			else 
			{
				chkEmail.Checked=bEmail=false;
			}

			buffer=new byte[10];
			GetPrivateProfileString("ContactType","chkPhone","True",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer);
			if(iniValue.Contains("True")==true)
			{
				chkPhone.Checked=bPhone=true;		
			}
			else 
			{
				chkPhone.Checked=bPhone=false;
			}		

			buffer=new byte[10];
			GetPrivateProfileString("ContactType","chkFax","True",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer);
			if(iniValue.Contains("True")==true)
			{
				chkFax.Checked=bFax=true;		
			}
			else 
			{
				chkFax.Checked=bFax=false;
			}

			buffer=new byte[10];
			GetPrivateProfileString("ContactType","chkSkpye","True",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer);
			if(iniValue.Contains("True")==true)
			{
				chkSkpye.Checked=bSkype=true;		
			}
			else 
			{
				chkSkpye.Checked=bSkype=false;
			}		

			buffer=new byte[10];
			GetPrivateProfileString("ContactType","chkGoogle","True",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer);
			if(iniValue.Contains("True")==true)
			{
				chkGoogle.Checked=bGoogle=true;		
			}
			else 
			{
				chkGoogle.Checked=bGoogle=false;
			}

			buffer=new byte[10];
			GetPrivateProfileString("ContactType","chkMSN","True",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer);
			if(iniValue.Contains("True")==true)
			{
				chkMSN.Checked=bMSN=true;		
			}
			else 
			{
				chkMSN.Checked=bMSN=false;
			}

			buffer=new byte[10];
			GetPrivateProfileString("ContactType","chkICQ","True",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer);
			if(iniValue.Contains("True")==true)
			{
				chkICQ.Checked=bICQ=true;		
			}
			else 
			{
				chkICQ.Checked=bICQ=false;
			}

			buffer=new byte[10];
			GetPrivateProfileString("ContactType","chkAIM","True",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer);
			if(iniValue.Contains("True")==true)
			{
				chkAIM.Checked=bAIM=true;		
			}
			else 
			{
				chkAIM.Checked=bAIM=false;
			}

			buffer=new byte[10];
			GetPrivateProfileString("ContactType","chkYahoo","True",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer);
			if(iniValue.Contains("True")==true)
			{
				chkYahoo.Checked=bYahoo=true;		
			}
			else 
			{
				chkYahoo.Checked=bYahoo=false;
			}

			buffer=new byte[10000];
			// Separators are trimmed of the buffer's trailing nulls, because they are shown as
			// text and stored as-is. The default here is ":*", not the ":" the constructor set.
			GetPrivateProfileString("Separator","strSepAIM",":*",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer).TrimEnd('\0');
			strSepAIM=txtSepAIM.Text=iniValue;

			buffer=new byte[10000];
			GetPrivateProfileString("Separator","strSepFax",",*;*:* *.*-*",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer).TrimEnd('\0');
			strSepFax=txtSepFax.Text=iniValue;

			buffer=new byte[10000];
			GetPrivateProfileString("Separator","strSepGoogle",":*",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer).TrimEnd('\0');
			strSepGoogle=txtSepGoogle.Text=iniValue;

			buffer=new byte[10000];
			GetPrivateProfileString("Separator","strSepICQ",":*",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer).TrimEnd('\0');
			strSepICQ=txtSepICQ.Text=iniValue;

			buffer=new byte[10000];
			GetPrivateProfileString("Separator","strSepMSN",":*",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer).TrimEnd('\0');
			strSepMSN=txtSepMSN.Text=iniValue;

			buffer=new byte[10000];
			GetPrivateProfileString("Separator","strSepSkype",":*",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer).TrimEnd('\0');
			strSepSkype=txtSepSkype.Text=iniValue;

			buffer=new byte[10000];
			GetPrivateProfileString("Separator","strSepYahoo",":*",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer).TrimEnd('\0');
			strSepYahoo=txtSepYahoo.Text=iniValue;

			buffer=new byte[10000];
			// The default 273 is an index into the list filled from usragt.dat above. An index
			// that is not within that list makes the SelectedIndex assignment throw.
			GetPrivateProfileString("AdvanceSettings","UserAgent","273",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer);
			comboBoxUserAgent.SelectedIndex=Convert.ToInt32(iniValue);
			// UserAgent starts as the stored entry even when RandUserAgent is on. A random agent
			// is chosen only by apply or LoadSettings.
			UserAgent=comboBoxUserAgent.SelectedItem.ToString();

			buffer=new byte[10000];
			// Each crawl limit fills its text box and its long field from one value. Missing keys
			// fall back to the defaults named in these calls.
			GetPrivateProfileString("AdvanceSettings","MaxPagesPerSearch","10000000",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer);
			textBoxMaxPagesPerSearch.Text=iniValue;
			MaxPagesPerSearch=Convert.ToInt64(iniValue);

			buffer=new byte[10000];
			GetPrivateProfileString("AdvanceSettings","MaxPagesPerSearchEngine","10000",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer);
			textBoxMaxSearchEnginePages.Text=iniValue;
			MaxPagesPerSearchEngine=Convert.ToInt64(iniValue);

			buffer=new byte[10000];
			GetPrivateProfileString("AdvanceSettings","MaxPerDomain","10000000",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer);
			textBoxMaxPerDomain.Text=iniValue;
			MaxPerDomain=Convert.ToInt64(iniValue);

			buffer=new byte[10000];
			GetPrivateProfileString("AdvanceSettings","Delay","1000",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer);
			textBoxDelay.Text=iniValue;
			Delay=Convert.ToInt64(iniValue);

			buffer=new byte[10000];
			GetPrivateProfileString("AdvanceSettings","SearchEngineMinDelay","3000",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer);
			txtSearchEngineMinDelay.Text=iniValue;
			SearchEngineMinDelay=Convert.ToInt64(iniValue);

			buffer=new byte[10000];
			GetPrivateProfileString("AdvanceSettings","SearchEngineMaxDelay","15000",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer);
			txtSearchEngineMaxDelay.Text=iniValue;
			SearchEngineMaxDelay=Convert.ToInt64(iniValue);

			buffer=new byte[10000];
			// Sets only the check box. It takes effect when a copy path next picks the user agent.
			GetPrivateProfileString("AdvanceSettings","RandUserAgent","False",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer);
			checkBoxUserRandom.Checked=iniValue.Contains("True");

			buffer=new byte[1000];
			// The search-engine and per-page values use 1000-byte buffers with a matching nSize.
			GetPrivateProfileString("AdvanceSettings","MaxSearchEngineResultUrl","2",buffer, 1000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			txtMaxSearchEngineResultURL.Text=iniValue=Encoding.Default.GetString(buffer);
			MaxSearchEngineResultUrl=Convert.ToInt32(iniValue);

			buffer=new byte[1000];
			GetPrivateProfileString("AdvanceSettings","MaxEmailPerGooglePage","0",buffer, 1000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			string value=Encoding.Default.GetString(buffer);
			txtMaxEmailPerGooglePage.Text=value;
			// The labels on these boxes describe 0 as taking every item on the page.
			googleTopEmails=Convert.ToInt32(value);

			buffer=new byte[1000];
			GetPrivateProfileString("AdvanceSettings","MaxPhonePerGooglePage","0",buffer, 1000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			value=Encoding.Default.GetString(buffer);
			txtMaxPhonePerGooglePage.Text=value;
			googleTopPhones=Convert.ToInt32(value);

			buffer=new byte[10000];
			GetPrivateProfileString("AdvanceSettings","SearchEnginePickExternalDomain","False",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer);
			bSearchEnginePickExternalDomain=chkSearchEnginePickExternalDomain.Checked=iniValue.Contains("True");

			buffer=new byte[10000];
			GetPrivateProfileString("AdvanceSettings","bUseBrowserforSearchEngine","True",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer);
			bUseBrowserforSearchEngine=chkUseBrowserToLoadSearchEnginePage.Checked=iniValue.Contains("True");

			buffer=new byte[10000];
			GetPrivateProfileString("AdvanceSettings","bExtractDatafromSearchEngineOnly","False",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer);
			bExtractDatafromSearchEngineOnly=chkExtracDatafromSearchEngine.Checked=iniValue.Contains("True");

			buffer=new byte[10000];
			GetPrivateProfileString("AdvanceSettings","bUseClipboardforIEContents","True",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer);
			bUseClipboardforIEContents=chkUseClipboadtoCopyData.Checked=iniValue.Contains("True");

			buffer=new byte[10000];
			GetPrivateProfileString("AdvanceSettings","SearchEngineRootDomain","True",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer);
			bSearchEngineRootDomain=chkSearchEngineRootDomain.Checked=iniValue.Contains("True");

			// ClearLogs sets only the check box. ChkClearLogs is copied from it on apply or
			// LoadSettings.
			buffer=new byte[10000];
			GetPrivateProfileString("AdvanceSettings","ClearLogs","True",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer);
			checkBoxClearLogs.Checked=iniValue.Contains("True");

			buffer=new byte[10000];
			GetPrivateProfileString("AdvanceSettings","bLoadLastSearchAndData","False",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer);
			bLoadLastSearchAndData=checkBoxLoadLastSearchAndData.Checked=iniValue.Contains("True");

			buffer=new byte[10000];
			GetPrivateProfileString("AdvanceSettings","bSaveUnprocesssedLinks","True",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer);
			bSaveUnprocesssedLinks=checkBoxSaveUnprocesssedLinks.Checked=iniValue.Contains("True");

			buffer=new byte[10000];
			GetPrivateProfileString("AdvanceSettings","bSaveFetchedLinks","True",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer);
			bSaveFetchedLinks=checkBoxSaveFetchedLinks.Checked=iniValue.Contains("True");

			buffer=new byte[10000];
			// The record count is read before the auto-save flags and is stored even when
			// auto-save is off.
			GetPrivateProfileString("AdvanceSettings","iAutoSaveNumRecords","100",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer);
			textBoxAutoSaveNumRecords.Text=iniValue;
			if(iniValue.Length>0)
				iAutoSaveNumRecords=Convert.ToInt32(iniValue);

			buffer=new byte[10000];
			GetPrivateProfileString("AdvanceSettings","bAutoSaveGrid","True",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer);
			bAutoSaveGrid=checkBoxAutoSaveGrid.Checked=iniValue.Contains("True");

			buffer=new byte[10000];
			GetPrivateProfileString("AdvanceSettings","AutoSave","True",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer);
			AutoSave=checkBoxAutoSave.Checked=iniValue.Contains("True");

			buffer=new byte[10000];
			GetPrivateProfileString("AdvanceSettings","FetchMobiles","True",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer);
			bFetchMobile=checkBoxExtractMobile.Checked=iniValue.Contains("True");

			buffer=new byte[10000];
			GetPrivateProfileString("AdvanceSettings","FetchLandlines","True",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer);
			bFetchLandline=checkBoxExtractLandLine.Checked=iniValue.Contains("True");


			
			// The date options set only check boxes. The LoadDates call at the end turns them into
			// patterns.
			buffer=new byte[10000];
			GetPrivateProfileString("AdvanceSettings","DashDateYearFirst","True",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer);
			chkboxDashDateYearFirst.Checked=iniValue.Contains("True");

			buffer=new byte[10000];
			GetPrivateProfileString("AdvanceSettings","DashDateYearLast","True",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer);
			chkboxDashDateYearLast.Checked=iniValue.Contains("True");

			buffer=new byte[10000];
			GetPrivateProfileString("AdvanceSettings","DotDateYearFirst","False",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer);
			chkboxDotDateYearFirst.Checked=iniValue.Contains("True");

			buffer=new byte[10000];
			GetPrivateProfileString("AdvanceSettings","DotDateYearLast","False",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer);
			chkboxDotDateYearLast.Checked=iniValue.Contains("True");

			buffer=new byte[10000];
			// Column names are trimmed of nulls, and only a non-blank stored value replaces the
			// "NewEmail" and "NewPhone" defaults.
			GetPrivateProfileString("AdvanceSettings","EmailAdditionalCol","NewEmail",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer).TrimEnd('\0');
			if(iniValue.Trim().Length>0)
				strNewEmailCol=txtEmailAdditionalCol.Text=iniValue;

			buffer=new byte[10000];
			GetPrivateProfileString("AdvanceSettings","AdditionalPhoneCol","NewPhone",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			iniValue=Encoding.Default.GetString(buffer).TrimEnd('\0');
			if(iniValue.Trim().Length>0)
				strNewPhoneCol=txtAdditionalPhoneCol.Text=iniValue;
			// Must run after the four date check boxes are set above, or the pattern list would
			// reflect the designer defaults.
			LoadDates();
		}
		/// <summary>
		/// The public fields below are what other code reads. They change only on load, apply,
		/// LoadSettings or save.
		/// </summary>
		public long MaxPagesPerSearch;
		public long MaxPagesPerSearchEngine;
		public long MaxPerDomain;
		public long Delay;
		public string UserAgent;
		public bool ChkClearLogs;
		public string TextDotSymbol;
		public string TextAtRateOfSymbol;
		public string TextBoxParsePageonlyHaving;
		public bool bEmail=true;
		public bool bPhone=true;
		public bool bFax=true;
		public bool bSkype=true;
		public bool bGoogle=true;
		public bool bMSN=true;
		public bool bICQ=true;
		public bool bAIM=true;
		public bool bYahoo=true;
		public string strSepAIM;
		public string strSepFax;
		public string strSepGoogle;
		public string strSepICQ;
		public string strSepMSN;
		public string strSepSkype;
		public string strSepYahoo;
		public long MaxSearchEngineResultUrl;
		public bool bSearchEnginePickExternalDomain;
		public long SearchEngineMinDelay;
		public long SearchEngineMaxDelay;
		public bool bUseBrowserforSearchEngine;
		public bool bExtractDatafromSearchEngineOnly;
		public bool bUseClipboardforIEContents;
		public bool bSearchEngineRootDomain;
		/// <summary>
		/// One generator per form, so successive random user-agent picks come from a single
		/// sequence.
		/// </summary>
		Random _random = new Random();

		/// <summary>
		/// Starts equal to the designer's text box default. Apply and LoadSettings replace it only
		/// with names longer than two characters, load replaces it with any non-blank stored name,
		/// and save replaces it with any text.
		/// </summary>
		public string strNewEmailCol="NewEmail";
		public string strNewPhoneCol="NewPhone";
		/// <summary>
		/// 0 means the default connection and 1 means a custom proxy. The address, port and
		/// credentials are set only on the custom path.
		/// </summary>
		public int ProxyServer;
		public string ProxyAddress;
		public int ProxyPortNumber;
		public string ProxyUsername;
		public string ProxyPassword;
		public int googleTopEmails;
		public int googleTopPhones;
		/// <summary>
		/// LoadDates clears and refills this same list object, so any holder of the reference sees
		/// the new patterns.
		/// </summary>
		public List<String> _dateRegEx=new List<String>();
		/// <summary>
		/// Unlike LoadUrlFitlers, this keeps blank lines. The target box is read-only and sits on a
		/// tab removed from view, so it can be filled only from PhoneFilters.dat.
		/// </summary>
		public void LoadPhoneFitlers()
		{
			string fileName = "PhoneFilters.dat";

			if(!File.Exists(fileName))
				return;

			string[] phoneFilters = File.ReadAllLines(fileName);

			foreach(string line in phoneFilters)
				TxtBoxRegex.AppendText(line + Environment.NewLine);
		}
		/// <summary>
		/// Set from TxtBoxRegex by apply and LoadSettings.
		/// </summary>
		public String RegExTxt {get{return regExTxt;}set{regExTxt = value;}}
		/// <summary>
		/// Does the same copy as apply but leaves the form open. It does not copy the match side,
		/// the contact-type flags or the separators, which keep the values LoadUrlFitlers or apply
		/// gave them.
		/// </summary>
		public void LoadSettings(){
			// On failure NumbersEntered shows its message, and no field is touched.
			if(!NumbersEntered(false))
				return;
			skipUrlParsing=richSkipURLParsing.Text;
			onlyParseUrlHaving=richOnlyParseURLHaving.Text;
			omitPhoneContainging=richOmitPhoneContainging.Text;
			// Trimmed as in apply, so both paths store the same text.
			TextBoxParsePageonlyHaving=richTextBoxParsePageonlyHaving.Text.Trim();

			countryCodes=richCountryCode.Text;
			mobileCodes=richMobileCode.Text;
			landlineCodes=richLandLineCode.Text;
			bFetchMobile=checkBoxExtractMobile.Checked;
			bFetchLandline=checkBoxExtractLandLine.Checked;

			omitEamilsContainging =richOmitEamilsContainging.Text;
			emailMustHave=richEmailMustHave.Text;
			regExTxt=TxtBoxRegex.Text;
			PhoneMinLen=Convert.ToInt32(cmbBoxPhoneMinLen.SelectedItem);
			PhoneMaxLen=Convert.ToInt32(cmbBoxPhoneMaxLen.SelectedItem);
			Dashes=Convert.ToInt32(cmboxDashes.SelectedItem);
			Spaces=Convert.ToInt32(cmBoxSpaces.SelectedItem);
			Dots=Convert.ToInt32(cmBoxDots.SelectedItem);
			Commas=Convert.ToInt32(cmBoxComma.SelectedItem);
			// Picks a fresh random agent on each call when random mode is on.
			UserAgent=checkBoxUserRandom.Checked==true?comboBoxUserAgent.Items[_random.Next(0,comboBoxUserAgent.Items.Count)].ToString():comboBoxUserAgent.SelectedItem.ToString();
			ChkClearLogs=checkBoxClearLogs.Checked;
			MaxPagesPerSearch=Convert.ToInt64(textBoxMaxPagesPerSearch.Text);
			MaxPagesPerSearchEngine=Convert.ToInt64(textBoxMaxSearchEnginePages.Text);
			MaxPerDomain=Convert.ToInt64(textBoxMaxPerDomain.Text);
			Delay=Convert.ToInt64(textBoxDelay.Text);
			SearchEngineMinDelay=Convert.ToInt64(txtSearchEngineMinDelay.Text);
			SearchEngineMaxDelay=Convert.ToInt64(txtSearchEngineMaxDelay.Text);

			LoadDates();
			TextDotSymbol=richTextDotSymbol.Text;
			TextAtRateOfSymbol=richTextAtRateOfSymbol.Text;

			MaxSearchEngineResultUrl=Convert.ToInt32(txtMaxSearchEngineResultURL.Text);
			bSearchEnginePickExternalDomain=chkSearchEnginePickExternalDomain.Checked;
			bUseBrowserforSearchEngine=chkUseBrowserToLoadSearchEnginePage.Checked;
			bExtractDatafromSearchEngineOnly=chkExtracDatafromSearchEngine.Checked;
			bUseClipboardforIEContents=chkUseClipboadtoCopyData.Checked;

			bSearchEngineRootDomain=chkSearchEngineRootDomain.Checked;

			if(txtEmailAdditionalCol.Text.Trim().Length>2)
			{
				strNewEmailCol=txtEmailAdditionalCol.Text;
			}

			if(txtAdditionalPhoneCol.Text.Trim().Length>2)
			{
				strNewPhoneCol=txtAdditionalPhoneCol.Text;
			}
			// This uses a trimmed-length test where apply compares with "". A blank-only box
			// therefore keeps the previous value here, but NumbersEntered has already rejected it.
			if(txtMaxEmailPerGooglePage.Text.Trim().Length>0)
			{
				googleTopEmails=Convert.ToInt32(txtMaxEmailPerGooglePage.Text);
			}
			  
			if(txtMaxPhonePerGooglePage.Text.Trim().Length>0)
			{
				googleTopPhones=Convert.ToInt32(txtMaxPhonePerGooglePage.Text);
			}

			AutoSave=checkBoxAutoSave.Checked;
			// As in apply, the auto-save sub-options change only while auto-save is on.
			if(AutoSave)
			{
				bLoadLastSearchAndData=checkBoxLoadLastSearchAndData.Checked;
				bSaveUnprocesssedLinks=checkBoxSaveUnprocesssedLinks.Checked;
				bSaveFetchedLinks=checkBoxSaveFetchedLinks.Checked;
				bAutoSaveGrid=checkBoxAutoSaveGrid.Checked;
				if(bAutoSaveGrid)
				{
					iAutoSaveNumRecords=Convert.ToInt32(textBoxAutoSaveNumRecords.Text);
				}
			}
			// The proxy checks come last. A message here returns after every other field has
			// already been copied.
			ProxyServer=comboBoxProxyServer.SelectedIndex;
			if(ProxyServer==1)
			{	
				if(textBoxProxyAddress.Text.Trim().Length==0)
				{
					MessageBox.Show("Please enter proxy server address");
					return;
				}

				if(textBoxProxyPortNumber.Text.Trim().Length==0)
				{
					MessageBox.Show("Please enter proxy server port number");
					return;
				}

				ProxyAddress=textBoxProxyAddress.Text;
				ProxyPortNumber=Convert.ToInt32(textBoxProxyPortNumber.Text);
				ProxyUsername=textBoxProxyUsername.Text;
				ProxyPassword=textBoxProxyPassword.Text;
			}
		}
		/// <summary>
		/// Saves every section to disk and updates the fields it touches. NumbersEntered(true)
		/// requires all numeric boxes, including the empty-able ones, before anything is written.
		/// </summary>
		void button1_Click(object sender,EventArgs e){
			if(!NumbersEntered(true))
				return;
			try
			{
				// Every tab, CR and LF becomes one CR before splitting. So "a\tb\r\nc" becomes
				// "a\rb\r\rc" and is written as the lines a, b, an empty line, and c.
				// LoadUrlFitlers drops the empty line on reading.
				string[] lines = Regex.Replace(richSkipURLParsing.Text,@"\t|\n|\r", "\r").Split('\r');
				File.WriteAllLines("URLFilters.dat", lines);
				lines = Regex.Replace(TxtBoxRegex.Text,@"\t|\n|\r", "\r").Split('\r');
				File.WriteAllLines("PhoneFilters.dat",lines);
				lines = Regex.Replace(richTextBoxParsePageonlyHaving.Text,@"\t|\n|\r", "\r").Split('\r');
				File.WriteAllLines("pgh.dat",lines);
				lines = Regex.Replace(richOmitPhoneContainging.Text,@"\t|\n|\r", "\r").Split('\r');
				File.WriteAllLines("omit.dat",lines);
				// Saves the selected country name, or the " All" placeholder, as the only line of
				// have.dat.
				lines = Regex.Replace(comboBoxCountry.SelectedItem.ToString(),@"\t|\n|\r", "\r").Split('\r');
				File.WriteAllLines("have.dat",lines);

				lines = Regex.Replace(richOmitEamilsContainging.Text,@"\t|\n|\r", "\r").Split('\r');
				File.WriteAllLines("omitemail.dat",lines);

				lines = Regex.Replace(richTextAtRateOfSymbol.Text,@"\t|\n|\r", "\r").Split('\r');
				File.WriteAllLines("ratesymb.dat",lines);

				lines = Regex.Replace(richTextDotSymbol.Text,@"\t|\n|\r", "\r").Split('\r');
				File.WriteAllLines("dotsymb.dat",lines);		

				// WritePrivateProfileString creates the file, section or key if it is missing. The
				// length, character-count and advanced keys go to code.ini in the base directory.
				WritePrivateProfileString("PhoneNumberLen","MinPhone",cmbBoxPhoneMinLen.SelectedItem.ToString(),AppDomain.CurrentDomain.BaseDirectory +"code.ini");
				WritePrivateProfileString("PhoneNumberLen","MaxPhone",cmbBoxPhoneMaxLen.SelectedItem.ToString(),AppDomain.CurrentDomain.BaseDirectory +"code.ini");
				WritePrivateProfileString("SpacialChars","Spaces",cmBoxSpaces.SelectedItem.ToString(),AppDomain.CurrentDomain.BaseDirectory +"code.ini");
				WritePrivateProfileString("SpacialChars","Dashes",cmboxDashes.SelectedItem.ToString(),AppDomain.CurrentDomain.BaseDirectory +"code.ini");
				WritePrivateProfileString("SpacialChars","Dots",cmBoxDots.SelectedItem.ToString(),AppDomain.CurrentDomain.BaseDirectory +"code.ini");
				WritePrivateProfileString("SpacialChars","Commas",cmBoxComma.SelectedItem.ToString(),AppDomain.CurrentDomain.BaseDirectory +"code.ini");

				// Contact-type flags, and the separators below, are written to contactypes.ini in
				// the base directory.
				bEmail=chkEmail.Checked;
				WritePrivateProfileString("ContactType","chkEmail",chkEmail.Checked==true?"True":"False",AppDomain.CurrentDomain.BaseDirectory +"contactypes.ini");
				bPhone=chkPhone.Checked;
				WritePrivateProfileString("ContactType","chkPhone",chkPhone.Checked==true?"True":"False",AppDomain.CurrentDomain.BaseDirectory +"contactypes.ini");
				bFax=chkFax.Checked;
				WritePrivateProfileString("ContactType","chkFax",chkFax.Checked==true?"True":"False",AppDomain.CurrentDomain.BaseDirectory +"contactypes.ini");
				bSkype=chkSkpye.Checked;
				WritePrivateProfileString("ContactType","chkSkpye",chkSkpye.Checked==true?"True":"False",AppDomain.CurrentDomain.BaseDirectory +"contactypes.ini");
				bGoogle=chkGoogle.Checked;
				WritePrivateProfileString("ContactType","chkGoogle",chkGoogle.Checked==true?"True":"False",AppDomain.CurrentDomain.BaseDirectory +"contactypes.ini");
				bMSN=chkMSN.Checked;
				WritePrivateProfileString("ContactType","chkMSN",chkMSN.Checked==true?"True":"False",AppDomain.CurrentDomain.BaseDirectory +"contactypes.ini");
				bICQ=chkICQ.Checked;
				WritePrivateProfileString("ContactType","chkICQ",chkICQ.Checked==true?"True":"False",AppDomain.CurrentDomain.BaseDirectory +"contactypes.ini");
				bAIM=chkAIM.Checked;
				WritePrivateProfileString("ContactType","chkAIM",chkAIM.Checked==true?"True":"False",AppDomain.CurrentDomain.BaseDirectory +"contactypes.ini");
				bYahoo=chkYahoo.Checked;
				WritePrivateProfileString("ContactType","chkYahoo",chkYahoo.Checked==true?"True":"False",AppDomain.CurrentDomain.BaseDirectory +"contactypes.ini");

				strSepAIM=txtSepAIM.Text;
				strSepFax=txtSepFax.Text;
				strSepGoogle = txtSepGoogle.Text;

				WritePrivateProfileString("Separator","strSepAIM",strSepAIM,AppDomain.CurrentDomain.BaseDirectory +"contactypes.ini");
				WritePrivateProfileString("Separator","strSepFax",strSepFax,AppDomain.CurrentDomain.BaseDirectory +"contactypes.ini");
				WritePrivateProfileString("Separator","strSepGoogle",strSepGoogle,AppDomain.CurrentDomain.BaseDirectory +"contactypes.ini");

				strSepICQ=txtSepICQ.Text;
				strSepMSN=txtSepMSN.Text;
				strSepSkype=txtSepSkype.Text;
				strSepYahoo=txtSepYahoo.Text;

				WritePrivateProfileString("Separator","strSepICQ",strSepICQ,AppDomain.CurrentDomain.BaseDirectory +"contactypes.ini");
				WritePrivateProfileString("Separator","strSepMSN",strSepMSN,AppDomain.CurrentDomain.BaseDirectory +"contactypes.ini");
				WritePrivateProfileString("Separator","strSepSkype",strSepSkype,AppDomain.CurrentDomain.BaseDirectory +"contactypes.ini");
				WritePrivateProfileString("Separator","strSepYahoo",strSepYahoo,AppDomain.CurrentDomain.BaseDirectory +"contactypes.ini");

				// The user agent is stored as its list index, so the saved value is meaningful
				// only against the same usragt.dat order.
				WritePrivateProfileString("AdvanceSettings","UserAgent",comboBoxUserAgent.SelectedIndex.ToString(),AppDomain.CurrentDomain.BaseDirectory +"code.ini");
				WritePrivateProfileString("AdvanceSettings","RandUserAgent",checkBoxUserRandom.Checked==true?"True":"False",AppDomain.CurrentDomain.BaseDirectory +"code.ini");
				WritePrivateProfileString("AdvanceSettings","MaxSearchEngineResultUrl",txtMaxSearchEngineResultURL.Text,AppDomain.CurrentDomain.BaseDirectory +"code.ini");
				WritePrivateProfileString("AdvanceSettings","bUseBrowserforSearchEngine",chkUseBrowserToLoadSearchEnginePage.Checked==true?"True":"False",AppDomain.CurrentDomain.BaseDirectory +"code.ini");
				WritePrivateProfileString("AdvanceSettings","bExtractDatafromSearchEngineOnly",chkExtracDatafromSearchEngine.Checked==true?"True":"False",AppDomain.CurrentDomain.BaseDirectory +"code.ini");
				WritePrivateProfileString("AdvanceSettings","bUseClipboardforIEContents",chkUseClipboadtoCopyData.Checked==true?"True":"False",AppDomain.CurrentDomain.BaseDirectory +"code.ini");
				WritePrivateProfileString("AdvanceSettings","SearchEnginePickExternalDomain",chkSearchEnginePickExternalDomain.Checked==true?"True":"False",AppDomain.CurrentDomain.BaseDirectory +"code.ini");
				WritePrivateProfileString("AdvanceSettings","SearchEngineRootDomain",chkSearchEngineRootDomain.Checked==true?"True":"False",AppDomain.CurrentDomain.BaseDirectory +"code.ini");
				WritePrivateProfileString("AdvanceSettings","MaxEmailPerGooglePage",txtMaxEmailPerGooglePage.Text,AppDomain.CurrentDomain.BaseDirectory +"code.ini");
				WritePrivateProfileString("AdvanceSettings","MaxPhonePerGooglePage",txtMaxPhonePerGooglePage.Text,AppDomain.CurrentDomain.BaseDirectory +"code.ini");
				WritePrivateProfileString("AdvanceSettings","MaxPagesPerSearch",textBoxMaxPagesPerSearch.Text,AppDomain.CurrentDomain.BaseDirectory +"code.ini");
				WritePrivateProfileString("AdvanceSettings","MaxPagesPerSearchEngine",textBoxMaxSearchEnginePages.Text,AppDomain.CurrentDomain.BaseDirectory +"code.ini");
				WritePrivateProfileString("AdvanceSettings","MaxPerDomain",textBoxMaxPerDomain.Text,AppDomain.CurrentDomain.BaseDirectory +"code.ini");
				WritePrivateProfileString("AdvanceSettings","Delay",textBoxDelay.Text,AppDomain.CurrentDomain.BaseDirectory +"code.ini");
				WritePrivateProfileString("AdvanceSettings","SearchEngineMinDelay",txtSearchEngineMinDelay.Text,AppDomain.CurrentDomain.BaseDirectory +"code.ini");
				WritePrivateProfileString("AdvanceSettings","SearchEngineMaxDelay",txtSearchEngineMaxDelay.Text,AppDomain.CurrentDomain.BaseDirectory +"code.ini");
				WritePrivateProfileString("AdvanceSettings","ClearLogs",checkBoxClearLogs.Checked==true?"True":"False",AppDomain.CurrentDomain.BaseDirectory +"code.ini");

				bLoadLastSearchAndData=checkBoxLoadLastSearchAndData.Checked;
				WritePrivateProfileString("AdvanceSettings","bLoadLastSearchAndData",checkBoxLoadLastSearchAndData.Checked==true?"True":"False",AppDomain.CurrentDomain.BaseDirectory +"code.ini");

				bSaveUnprocesssedLinks=checkBoxSaveUnprocesssedLinks.Checked;
				WritePrivateProfileString("AdvanceSettings","bSaveUnprocesssedLinks",checkBoxSaveUnprocesssedLinks.Checked==true?"True":"False",AppDomain.CurrentDomain.BaseDirectory +"code.ini");

				bSaveFetchedLinks=checkBoxSaveFetchedLinks.Checked;
				WritePrivateProfileString("AdvanceSettings","bSaveFetchedLinks",checkBoxSaveFetchedLinks.Checked==true?"True":"False",AppDomain.CurrentDomain.BaseDirectory +"code.ini");
				// NumbersEntered(true) has already checked this box, so the conversion is reached
				// with parsable text.
				iAutoSaveNumRecords=Convert.ToInt32(textBoxAutoSaveNumRecords.Text);
				WritePrivateProfileString("AdvanceSettings","iAutoSaveNumRecords",textBoxAutoSaveNumRecords.Text,AppDomain.CurrentDomain.BaseDirectory +"code.ini");

				bAutoSaveGrid=checkBoxAutoSaveGrid.Checked;
				WritePrivateProfileString("AdvanceSettings","bAutoSaveGrid",checkBoxAutoSaveGrid.Checked==true?"True":"False",AppDomain.CurrentDomain.BaseDirectory +"code.ini");

				AutoSave=checkBoxAutoSave.Checked;
				WritePrivateProfileString("AdvanceSettings","AutoSave",checkBoxAutoSave.Checked==true?"True":"False",AppDomain.CurrentDomain.BaseDirectory +"code.ini");

				bFetchMobile=checkBoxExtractMobile.Checked;
				WritePrivateProfileString("AdvanceSettings","FetchMobiles",checkBoxExtractMobile.Checked==true?"True":"False",AppDomain.CurrentDomain.BaseDirectory +"code.ini");

				bFetchLandline=checkBoxExtractLandLine.Checked;
				WritePrivateProfileString("AdvanceSettings","FetchLandlines",checkBoxExtractLandLine.Checked==true?"True":"False",AppDomain.CurrentDomain.BaseDirectory +"code.ini");

				WritePrivateProfileString("AdvanceSettings","DashDateYearFirst",chkboxDashDateYearFirst.Checked==true?"True":"False",AppDomain.CurrentDomain.BaseDirectory +"code.ini");
				WritePrivateProfileString("AdvanceSettings","DashDateYearLast",chkboxDashDateYearLast.Checked==true?"True":"False",AppDomain.CurrentDomain.BaseDirectory +"code.ini");
				WritePrivateProfileString("AdvanceSettings","DotDateYearFirst",chkboxDotDateYearFirst.Checked==true?"True":"False",AppDomain.CurrentDomain.BaseDirectory +"code.ini");
				WritePrivateProfileString("AdvanceSettings","DotDateYearLast",chkboxDotDateYearLast.Checked==true?"True":"False",AppDomain.CurrentDomain.BaseDirectory +"code.ini");

				// Saving stores the column names as typed, even when they are two characters or
				// fewer.
				strNewEmailCol=txtEmailAdditionalCol.Text;
				WritePrivateProfileString("AdvanceSettings","EmailAdditionalCol",txtEmailAdditionalCol.Text,AppDomain.CurrentDomain.BaseDirectory +"code.ini");

				strNewPhoneCol=txtAdditionalPhoneCol.Text;
				WritePrivateProfileString("AdvanceSettings","AdditionalPhoneCol",txtAdditionalPhoneCol.Text,AppDomain.CurrentDomain.BaseDirectory +"code.ini");
				
				// Runs inside the try, so a failure earlier in the block skips this refresh.
				LoadDates();
			}
			catch	
			{
				// Any exception in the block ends here, whatever its cause. Files and keys written
				// before it stay written, and fields set before it keep their new values.
				MessageBox.Show("Unable to save the settings permanently."+Environment.NewLine+Environment.NewLine+"Reason: UAC is enabled and Cute Lead Extractor don't have permission to save the settings permanently. Application need to run with administrator rights.","Cute Lead Extractor",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}
		}

		public bool bLoadLastSearchAndData;
		public bool bSaveUnprocesssedLinks;
		public bool bSaveFetchedLinks;

		public int iAutoSaveNumRecords;
		public bool bAutoSaveGrid;
		public bool AutoSave;

		public bool bFetchMobile;
		public bool bFetchLandline;
		/// <summary>
		/// ANSI import of the Win32 profile reader. It copies the key's value, or lpDefault when
		/// the key is absent, into the byte buffer with a terminating null, and returns the
		/// character count, which this class ignores.
		/// </summary>
		[DllImport("kernel32.dll")]
		[return : MarshalAs(UnmanagedType.I4)]
		private static extern int GetPrivateProfileString
		(
			[MarshalAs(UnmanagedType.LPStr)]
			string	lpApplicationName,
			[MarshalAs(UnmanagedType.LPStr)]
			string	lpKeyName,
			[MarshalAs(UnmanagedType.LPStr)]
			string	lpDefault,
			[MarshalAs(UnmanagedType.LPArray)]
			byte[] 	lpReturnedString,	// buffer for the returned string 
			int		nSize,		// size of the buffer
			[MarshalAs(UnmanagedType.LPStr)]
			string	lpFileName	// ini file to read 
			);

		/// <summary>
		/// ANSI import of the Win32 profile writer. It sets lpString under the given section and
		/// key in the named file.
		/// </summary>
		[DllImport("kernel32.dll")]
		[return : MarshalAs(UnmanagedType.I4)]
		private static extern int WritePrivateProfileString
		(
			[MarshalAs(UnmanagedType.LPStr)]
			string	lpApplicationName,
			[MarshalAs(UnmanagedType.LPStr)]
			string	lpKeyName,
			[MarshalAs(UnmanagedType.LPStr)]
			string	lpString,
			[MarshalAs(UnmanagedType.LPStr)]
			string	lpFileName	// ini file to write 
			);
		/// <summary>
		/// Rebuilds _dateRegEx from the four date check boxes. All four checked gives four
		/// patterns, and none checked gives an empty list.
		/// </summary>
		private void LoadDates(){
			if(_dateRegEx.Count>0)
			{
				_dateRegEx.Clear();
			}
			// The patterns carry no anchors, so they match such a date inside a longer string, and
			// they need exactly the shown digit counts.
			if(chkboxDashDateYearFirst.Checked)
			{
				_dateRegEx.Add( "\\d{4}-\\d{2}-\\d{2}" );//2014-06-01
			}
			if(chkboxDashDateYearLast.Checked)
			{
				_dateRegEx.Add( "\\d{2}-\\d{2}-\\d{4}");//01-06-2014
			}
			if(chkboxDotDateYearFirst.Checked)
			{
				_dateRegEx.Add( "\\d{4}\\.\\d{2}\\.\\d{2}" );//2014.06.01
			}
			if(chkboxDotDateYearLast.Checked)
			{
				_dateRegEx.Add( "\\d{2}\\.\\d{2}\\.\\d{4}");//01.06.2014
			}
		}
		/// <summary>
		/// Writes the three code boxes into the selected country's section of code.ini. The
		/// placeholder at index 0 saves nothing.
		/// </summary>
		void BtnSaveINI_Click(object sender,EventArgs e){
			try
			{
				if(comboBoxCountry.SelectedIndex==0)
					return;
				
				// Each tab, newline, CR or space becomes one space, so "91\n92" is saved as "91
				// 92" and "a\r\nb" as "a  b". Runs are not collapsed.
				string codes=Regex.Replace(richMobileCode.Text,@"\t|\n|\r| ", " ");
				// The section name is the country item text, the same name the constructor read
				// from the bracketed lines.
				WritePrivateProfileString(comboBoxCountry.SelectedItem.ToString(),"MC",codes,AppDomain.CurrentDomain.BaseDirectory +"code.ini");

				codes=Regex.Replace(richLandLineCode.Text,@"\t|\n|\r| ", " ");
				WritePrivateProfileString(comboBoxCountry.SelectedItem.ToString(),"LC",codes,AppDomain.CurrentDomain.BaseDirectory +"code.ini");
				
				codes=Regex.Replace(richCountryCode.Text,@"\t|\n|\r| ", " ");
				WritePrivateProfileString(comboBoxCountry.SelectedItem.ToString(),"CC",codes,AppDomain.CurrentDomain.BaseDirectory +"code.ini");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		/// <summary>
		/// Loads the MC, LC and CC keys of the chosen country into the mobile, landline and
		/// country-code boxes. Index 0 clears them instead.
		/// </summary>
		void comboBoxCountry_SelectedIndexChanged(object sender,EventArgs e){
			try
			{
				if(comboBoxCountry.SelectedIndex==0)
				{
					richCountryCode.Text="";
					richMobileCode.Text="";
					richLandLineCode.Text="";
					return;
				}
				byte [] buffer = new byte[10000];
				GetPrivateProfileString(comboBoxCountry.SelectedItem.ToString(),"MC","",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
				string raw= System.Text.Encoding.Default.GetString(buffer);
				// The reverse of the save: each whitespace character becomes a tab, so the stored
				// "91 92" shows as "91\t92". A missing key yields empty text.
				string codes=Regex.Replace(raw,@"\t|\n|\r| ", "\t");
				richMobileCode.Text=codes;

				buffer = new byte[10000];
				GetPrivateProfileString(comboBoxCountry.SelectedItem.ToString(),"LC","",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
				raw  = System.Text.Encoding.Default.GetString(buffer);
				codes = Regex.Replace(raw,@"\t|\n|\r| ", "\t");
				richLandLineCode.Text=codes;

				buffer = new byte[10000];
				GetPrivateProfileString(comboBoxCountry.SelectedItem.ToString(),"CC","",buffer, 10000, AppDomain.CurrentDomain.BaseDirectory +"code.ini");
				raw  = System.Text.Encoding.Default.GetString(buffer);
				codes = Regex.Replace(raw,@"\t|\n|\r| ", "\t");
				richCountryCode.Text=codes;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}	
		/// <summary>
		/// The index counts only the tabs left after the constructor removed two: 0 URL limits, 1
		/// phone filtering, 2 email filtering, 3 advanced settings.
		/// </summary>
		public void SelectTab(int tab){
			tabSettings.SelectedIndex=tab;
		}
		/// <summary>
		/// Index 0 locks the four proxy boxes and index 1 unlocks them. Their contents are kept
		/// either way.
		/// </summary>
		void comboBoxProxyServer_SelectedIndexChanged(object sender,EventArgs e){
			switch(comboBoxProxyServer.SelectedIndex)
			{
				case 0:
					textBoxProxyAddress.ReadOnly=true;
					textBoxProxyPortNumber.ReadOnly=true;
					textBoxProxyUsername.ReadOnly=true;
					textBoxProxyPassword.ReadOnly=true;
					break;
				case 1:
					textBoxProxyAddress.ReadOnly=false;
					textBoxProxyPortNumber.ReadOnly=false;
					textBoxProxyUsername.ReadOnly=false;
					textBoxProxyPassword.ReadOnly=false;
					break;
			}
		}
		/// <summary>
		/// Blocks any key that is neither a digit nor a control character. Ctrl+V is a control
		/// character, so pasted text still gets through, and NumbersEntered still validates on
		/// apply and save.
		/// </summary>
		void NumericOnly_KeyPress(object sender,KeyPressEventArgs e){
			if(!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
			{
				e.Handled=true;
			}
		}
		bool NumbersEntered(bool saving){
			// The boxes that the caller converts: Apply and LoadSettings take the per-page boxes
			// only when filled and the auto-save count only when the grid is auto-saved.
			TextBox[] perPage={txtMaxEmailPerGooglePage,txtMaxPhonePerGooglePage};
			// When saving, the count is always required. Otherwise it is required only with
			// auto-save and grid saving both checked. For example, auto-save on and grid off skips
			// it on apply.
			bool autoSaveCount=saving || checkBoxAutoSave.Checked && checkBoxAutoSaveGrid.Checked;
			// The seven crawl boxes must always parse as long. On apply an empty per-page box is
			// skipped, while on save "" fails TryParse and blocks the save.
			if(new[]{txtMaxSearchEngineResultURL,textBoxMaxPagesPerSearch,textBoxMaxSearchEnginePages,textBoxMaxPerDomain,textBoxDelay,txtSearchEngineMinDelay,txtSearchEngineMaxDelay}.Concat(perPage.Where(t=>saving || t.Text!="")).All(t=>long.TryParse(t.Text,out _))
				&& (!autoSaveCount || long.TryParse(textBoxAutoSaveNumRecords.Text,out _)))
				return true;
			MessageBox.Show("Please enter a number in each numeric box");
			return false;
		}
		/// <summary>
		/// Checking the box disables the result-URL count and both domain options, and unchecking
		/// enables them again. Their values are still copied and saved while disabled.
		/// </summary>
		void chkExtracDatafromSearchEngine_CheckedChanged(object sender,EventArgs e){
			if(chkExtracDatafromSearchEngine.Checked)
			{
				txtMaxSearchEngineResultURL.Enabled=chkSearchEngineRootDomain.Enabled=chkSearchEnginePickExternalDomain.Enabled=false;
				return;
			}
			txtMaxSearchEngineResultURL.Enabled=chkSearchEngineRootDomain.Enabled=chkSearchEnginePickExternalDomain.Enabled=true;
		}
		/// <summary>
		/// Stays null in this class, so Dispose disposes it only when something else has assigned
		/// it.
		/// </summary>
		private IContainer components = null;
		/// <summary>
		/// Backing fields for the string properties at the top. LoadSettings writes them directly.
		/// </summary>
		string skipUrlParsing;
		string onlyParseUrlHaving;
		string omitPhoneContainging;
		string countryCodes;
		string mobileCodes;
		string omitEamilsContainging;
		string landlineCodes;
		string emailMustHave;
		string regExTxt;
		private TabControl tabSettings;
		private TabPage tabURLPasing;
		private TabPage tabPhoneFilters;
		private GroupBox groupBox2;
		private Button btnCancelSettings;
		private Button btnApplySettings;
		private GroupBox groupBox1;
		private RichTextBox richOnlyParseURLHaving;
		private RichTextBox richSkipURLParsing;
		private RichTextBox richOmitPhoneContainging;
		private RichTextBox richMobileCode;
		private TabPage tabRegex;
		private Label label1;
		private RichTextBox TxtBoxRegex;
		private Button button1;
		private ComboBox comboBoxCountry;
		private ComboBox cmbBoxFilterMatchSide;
		private GroupBox groupBox3;
		private GroupBox groupBox4;
		private ComboBox PageOrURL;
		private Label label4;
		private Button BtnSaveINI;
		private GroupBox groupBox9;
		private ComboBox cmBoxDots;
		private Label label9;
		private ComboBox cmBoxSpaces;
		private Label label10;
		private ComboBox cmboxDashes;
		private Label label11;
		private GroupBox groupBox8;
		private ComboBox cmbBoxPhoneMaxLen;
		private Label label6;
		private ComboBox cmbBoxPhoneMinLen;
		private Label label12;
		private TabPage tabEmailFilters;
		private GroupBox groupBox5;
		private RichTextBox richEmailMustHave;
		private GroupBox groupBox6;
		private RichTextBox richOmitEamilsContainging;
		private TabPage tabContactTypes;
		private CheckBox chkGoogle;
		private CheckBox chkICQ;
		private CheckBox chkYahoo;
		private CheckBox chkMSN;
		private CheckBox chkSkpye;
		private CheckBox chkFax;
		private CheckBox chkPhone;
		private CheckBox chkEmail;
		private GroupBox groupBox7;
		private CheckBox chkAIM;
		private GroupBox groupBox10;
		private TextBox txtSepMSN;
		private TextBox txtSepSkype;
		private Label label17;
		private TextBox txtSepGoogle;
		private Label label8;
		private Label label16;
		private Label label14;
		private TextBox txtSepFax;
		private Label label13;
		private Label label7;
		private TextBox txtSepAIM;
		private TextBox txtSepYahoo;
		private Label label15;
		private TextBox txtSepICQ;
		private ComboBox cmBoxComma;
		private Label label18;
		private TabPage tabPage1;
		private GroupBox groupBox11;
		private Label label19;
		private TextBox textBoxProxyPortNumber;
		private Label label20;
		private ComboBox comboBoxProxyServer;
		private TextBox textBoxProxyPassword;
		private Label label21;
		private Label label22;
		private TextBox textBoxProxyAddress;
		private TextBox textBoxProxyUsername;
		private Label label23;
		private Label label24;
		private GroupBox groupboxCrawlSettings;
		private TextBox textBoxMaxSearchEnginePages;
		private Label label25;
		private CheckBox checkBoxClearLogs;
		private CheckBox checkBoxUserRandom;
		private Label label26;
		private ComboBox comboBoxUserAgent;
		private TextBox textBoxDelay;
		private Label label27;
		private Label label28;
		private TextBox textBoxMaxPagesPerSearch;
		private TextBox textBoxMaxPerDomain;
		private Label label29;
		private Label label30;
		private GroupBox groupBox13;
		private Label label33;
		private RichTextBox richTextBoxParsePageonlyHaving;
		private Label label34;
		private GroupBox groupBox12;
		private Label label31;
		private CheckBox checkBoxLoadLastSearchAndData;
		private CheckBox checkBoxSaveUnprocesssedLinks;
		private CheckBox checkBoxSaveFetchedLinks;
		private Label label32;
		private TextBox textBoxAutoSaveNumRecords;
		private CheckBox checkBoxAutoSaveGrid;
		private CheckBox checkBoxAutoSave;
		private GroupBox groupBox14;
		private Label label35;
		private Label label36;
		private RichTextBox richTextAtRateOfSymbol;
		private RichTextBox richTextDotSymbol;
		private GroupBox groupBox15;
		private RichTextBox richCountryCode;
		private GroupBox groupBox16;
		private GroupBox groupBox17;
		private RichTextBox richLandLineCode;
		private CheckBox checkBoxExtractLandLine;
		private CheckBox checkBoxExtractMobile;
		private Label label2;
		private Label label3;
		private Label label5;
		private GroupBox groupBox18;
		private CheckBox chkboxDotDateYearFirst;
		private CheckBox chkboxDotDateYearLast;
		private CheckBox chkboxDashDateYearLast;
		private CheckBox chkboxDashDateYearFirst;
		private TextBox txtMaxSearchEngineResultURL;
		private Label label37;
		private GroupBox groupBox19;
		private CheckBox chkSearchEnginePickExternalDomain;
		private CheckBox chkSearchEngineRootDomain;
		private TextBox txtSearchEngineMinDelay;
		private Label label39;
		private Label label41;
		private TextBox txtSearchEngineMaxDelay;
		private Label label40;
		private Label label38;
		private CheckBox chkExtracDatafromSearchEngine;
		private CheckBox chkUseBrowserToLoadSearchEnginePage;
		private CheckBox chkUseClipboadtoCopyData;
		private GroupBox groupBox20;
		private TextBox txtAdditionalPhoneCol;
		private Label label43;
		private TextBox txtEmailAdditionalCol;
		private Label label42;
		private TextBox txtMaxPhonePerGooglePage;
		private Label label45;
		private TextBox txtMaxEmailPerGooglePage;
		private Label label44;
		/// <summary>
		/// Creates and lays out every control, sets designer defaults such as the proxy boxes and
		/// TxtBoxRegex being read-only, and wires the event handlers. That wiring is why the
		/// constructor's SelectedIndex assignments already raise handlers. Only some numeric boxes
		/// get the digit-only key filter. LoadUrlFitlers overwrites many of these default texts.
		/// </summary>
		private void InitializeComponent(){
			System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(Settings));
			this.tabSettings=new System.Windows.Forms.TabControl();
			this.tabURLPasing=new System.Windows.Forms.TabPage();
			this.groupBox13=new System.Windows.Forms.GroupBox();
			this.label33=new System.Windows.Forms.Label();
			this.richTextBoxParsePageonlyHaving=new System.Windows.Forms.RichTextBox();
			this.groupBox3=new System.Windows.Forms.GroupBox();
			this.label34=new System.Windows.Forms.Label();
			this.PageOrURL=new System.Windows.Forms.ComboBox();
			this.label4=new System.Windows.Forms.Label();
			this.richOnlyParseURLHaving=new System.Windows.Forms.RichTextBox();
			this.groupBox4=new System.Windows.Forms.GroupBox();
			this.richSkipURLParsing=new System.Windows.Forms.RichTextBox();
			this.tabPhoneFilters=new System.Windows.Forms.TabPage();
			this.groupBox18=new System.Windows.Forms.GroupBox();
			this.chkboxDotDateYearFirst=new System.Windows.Forms.CheckBox();
			this.chkboxDotDateYearLast=new System.Windows.Forms.CheckBox();
			this.chkboxDashDateYearLast=new System.Windows.Forms.CheckBox();
			this.chkboxDashDateYearFirst=new System.Windows.Forms.CheckBox();
			this.groupBox9=new System.Windows.Forms.GroupBox();
			this.cmBoxComma=new System.Windows.Forms.ComboBox();
			this.label18=new System.Windows.Forms.Label();
			this.cmBoxDots=new System.Windows.Forms.ComboBox();
			this.label9=new System.Windows.Forms.Label();
			this.cmBoxSpaces=new System.Windows.Forms.ComboBox();
			this.label10=new System.Windows.Forms.Label();
			this.cmboxDashes=new System.Windows.Forms.ComboBox();
			this.label11=new System.Windows.Forms.Label();
			this.groupBox8=new System.Windows.Forms.GroupBox();
			this.cmbBoxPhoneMaxLen=new System.Windows.Forms.ComboBox();
			this.label6=new System.Windows.Forms.Label();
			this.cmbBoxPhoneMinLen=new System.Windows.Forms.ComboBox();
			this.label12=new System.Windows.Forms.Label();
			this.groupBox2=new System.Windows.Forms.GroupBox();
			this.groupBox15=new System.Windows.Forms.GroupBox();
			this.richCountryCode=new System.Windows.Forms.RichTextBox();
			this.groupBox16=new System.Windows.Forms.GroupBox();
			this.richMobileCode=new System.Windows.Forms.RichTextBox();
			this.groupBox17=new System.Windows.Forms.GroupBox();
			this.richLandLineCode=new System.Windows.Forms.RichTextBox();
			this.checkBoxExtractLandLine=new System.Windows.Forms.CheckBox();
			this.checkBoxExtractMobile=new System.Windows.Forms.CheckBox();
			this.label2=new System.Windows.Forms.Label();
			this.label3=new System.Windows.Forms.Label();
			this.label5=new System.Windows.Forms.Label();
			this.BtnSaveINI=new System.Windows.Forms.Button();
			this.comboBoxCountry=new System.Windows.Forms.ComboBox();
			this.cmbBoxFilterMatchSide=new System.Windows.Forms.ComboBox();
			this.groupBox1=new System.Windows.Forms.GroupBox();
			this.richOmitPhoneContainging=new System.Windows.Forms.RichTextBox();
			this.tabRegex=new System.Windows.Forms.TabPage();
			this.label1=new System.Windows.Forms.Label();
			this.TxtBoxRegex=new System.Windows.Forms.RichTextBox();
			this.tabEmailFilters=new System.Windows.Forms.TabPage();
			this.groupBox14=new System.Windows.Forms.GroupBox();
			this.label35=new System.Windows.Forms.Label();
			this.label36=new System.Windows.Forms.Label();
			this.richTextAtRateOfSymbol=new System.Windows.Forms.RichTextBox();
			this.richTextDotSymbol=new System.Windows.Forms.RichTextBox();
			this.groupBox5=new System.Windows.Forms.GroupBox();
			this.richEmailMustHave=new System.Windows.Forms.RichTextBox();
			this.groupBox6=new System.Windows.Forms.GroupBox();
			this.richOmitEamilsContainging=new System.Windows.Forms.RichTextBox();
			this.tabContactTypes=new System.Windows.Forms.TabPage();
			this.groupBox10=new System.Windows.Forms.GroupBox();
			this.txtSepMSN=new System.Windows.Forms.TextBox();
			this.txtSepSkype=new System.Windows.Forms.TextBox();
			this.label17=new System.Windows.Forms.Label();
			this.txtSepGoogle=new System.Windows.Forms.TextBox();
			this.label8=new System.Windows.Forms.Label();
			this.label16=new System.Windows.Forms.Label();
			this.label14=new System.Windows.Forms.Label();
			this.txtSepFax=new System.Windows.Forms.TextBox();
			this.label13=new System.Windows.Forms.Label();
			this.label7=new System.Windows.Forms.Label();
			this.txtSepAIM=new System.Windows.Forms.TextBox();
			this.txtSepYahoo=new System.Windows.Forms.TextBox();
			this.label15=new System.Windows.Forms.Label();
			this.txtSepICQ=new System.Windows.Forms.TextBox();
			this.groupBox7=new System.Windows.Forms.GroupBox();
			this.chkAIM=new System.Windows.Forms.CheckBox();
			this.chkICQ=new System.Windows.Forms.CheckBox();
			this.chkGoogle=new System.Windows.Forms.CheckBox();
			this.chkEmail=new System.Windows.Forms.CheckBox();
			this.chkPhone=new System.Windows.Forms.CheckBox();
			this.chkYahoo=new System.Windows.Forms.CheckBox();
			this.chkFax=new System.Windows.Forms.CheckBox();
			this.chkMSN=new System.Windows.Forms.CheckBox();
			this.chkSkpye=new System.Windows.Forms.CheckBox();
			this.tabPage1=new System.Windows.Forms.TabPage();
			this.groupBox20=new System.Windows.Forms.GroupBox();
			this.txtAdditionalPhoneCol=new System.Windows.Forms.TextBox();
			this.label43=new System.Windows.Forms.Label();
			this.txtEmailAdditionalCol=new System.Windows.Forms.TextBox();
			this.label42=new System.Windows.Forms.Label();
			this.groupBox12=new System.Windows.Forms.GroupBox();
			this.label31=new System.Windows.Forms.Label();
			this.checkBoxLoadLastSearchAndData=new System.Windows.Forms.CheckBox();
			this.checkBoxSaveUnprocesssedLinks=new System.Windows.Forms.CheckBox();
			this.checkBoxSaveFetchedLinks=new System.Windows.Forms.CheckBox();
			this.label32=new System.Windows.Forms.Label();
			this.textBoxAutoSaveNumRecords=new System.Windows.Forms.TextBox();
			this.checkBoxAutoSaveGrid=new System.Windows.Forms.CheckBox();
			this.checkBoxAutoSave=new System.Windows.Forms.CheckBox();
			this.groupBox11=new System.Windows.Forms.GroupBox();
			this.label19=new System.Windows.Forms.Label();
			this.textBoxProxyPortNumber=new System.Windows.Forms.TextBox();
			this.label20=new System.Windows.Forms.Label();
			this.comboBoxProxyServer=new System.Windows.Forms.ComboBox();
			this.textBoxProxyPassword=new System.Windows.Forms.TextBox();
			this.label21=new System.Windows.Forms.Label();
			this.label22=new System.Windows.Forms.Label();
			this.textBoxProxyAddress=new System.Windows.Forms.TextBox();
			this.textBoxProxyUsername=new System.Windows.Forms.TextBox();
			this.label23=new System.Windows.Forms.Label();
			this.label24=new System.Windows.Forms.Label();
			this.groupboxCrawlSettings=new System.Windows.Forms.GroupBox();
			this.label38=new System.Windows.Forms.Label();
			this.label41=new System.Windows.Forms.Label();
			this.txtSearchEngineMaxDelay=new System.Windows.Forms.TextBox();
			this.label40=new System.Windows.Forms.Label();
			this.groupBox19=new System.Windows.Forms.GroupBox();
			this.txtMaxPhonePerGooglePage=new System.Windows.Forms.TextBox();
			this.label45=new System.Windows.Forms.Label();
			this.txtMaxEmailPerGooglePage=new System.Windows.Forms.TextBox();
			this.label44=new System.Windows.Forms.Label();
			this.chkUseClipboadtoCopyData=new System.Windows.Forms.CheckBox();
			this.chkExtracDatafromSearchEngine=new System.Windows.Forms.CheckBox();
			this.chkUseBrowserToLoadSearchEnginePage=new System.Windows.Forms.CheckBox();
			this.chkSearchEnginePickExternalDomain=new System.Windows.Forms.CheckBox();
			this.chkSearchEngineRootDomain=new System.Windows.Forms.CheckBox();
			this.txtMaxSearchEngineResultURL=new System.Windows.Forms.TextBox();
			this.label37=new System.Windows.Forms.Label();
			this.txtSearchEngineMinDelay=new System.Windows.Forms.TextBox();
			this.label39=new System.Windows.Forms.Label();
			this.textBoxMaxSearchEnginePages=new System.Windows.Forms.TextBox();
			this.label25=new System.Windows.Forms.Label();
			this.checkBoxClearLogs=new System.Windows.Forms.CheckBox();
			this.checkBoxUserRandom=new System.Windows.Forms.CheckBox();
			this.label26=new System.Windows.Forms.Label();
			this.comboBoxUserAgent=new System.Windows.Forms.ComboBox();
			this.textBoxDelay=new System.Windows.Forms.TextBox();
			this.label27=new System.Windows.Forms.Label();
			this.label28=new System.Windows.Forms.Label();
			this.textBoxMaxPagesPerSearch=new System.Windows.Forms.TextBox();
			this.textBoxMaxPerDomain=new System.Windows.Forms.TextBox();
			this.label29=new System.Windows.Forms.Label();
			this.label30=new System.Windows.Forms.Label();
			this.btnCancelSettings=new System.Windows.Forms.Button();
			this.btnApplySettings=new System.Windows.Forms.Button();
			this.button1=new System.Windows.Forms.Button();
			this.tabSettings.SuspendLayout();
			this.tabURLPasing.SuspendLayout();
			this.groupBox13.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.tabPhoneFilters.SuspendLayout();
			this.groupBox18.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox15.SuspendLayout();
			this.groupBox16.SuspendLayout();
			this.groupBox17.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tabRegex.SuspendLayout();
			this.tabEmailFilters.SuspendLayout();
			this.groupBox14.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.tabContactTypes.SuspendLayout();
			this.groupBox10.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBox20.SuspendLayout();
			this.groupBox12.SuspendLayout();
			this.groupBox11.SuspendLayout();
			this.groupboxCrawlSettings.SuspendLayout();
			this.groupBox19.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabSettings
			// 
			this.tabSettings.Anchor=((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom)|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right))));
			this.tabSettings.Controls.Add(this.tabURLPasing);
			this.tabSettings.Controls.Add(this.tabPhoneFilters);
			this.tabSettings.Controls.Add(this.tabRegex);
			this.tabSettings.Controls.Add(this.tabEmailFilters);
			this.tabSettings.Controls.Add(this.tabContactTypes);
			this.tabSettings.Controls.Add(this.tabPage1);
			this.tabSettings.Location=new System.Drawing.Point(6, 4);
			this.tabSettings.Name="tabSettings";
			this.tabSettings.SelectedIndex=0;
			this.tabSettings.Size=new System.Drawing.Size(841, 538);
			this.tabSettings.TabIndex=0;
			// 
			// tabURLPasing
			// 
			this.tabURLPasing.BackColor=System.Drawing.Color.Azure;
			this.tabURLPasing.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			this.tabURLPasing.Controls.Add(this.groupBox13);
			this.tabURLPasing.Controls.Add(this.groupBox3);
			this.tabURLPasing.Controls.Add(this.groupBox4);
			this.tabURLPasing.Location=new System.Drawing.Point(4, 22);
			this.tabURLPasing.Name="tabURLPasing";
			this.tabURLPasing.Padding=new System.Windows.Forms.Padding(3);
			this.tabURLPasing.Size=new System.Drawing.Size(833, 512);
			this.tabURLPasing.TabIndex=1;
			this.tabURLPasing.Text="Limits to Parse URL";
			// 
			// groupBox13
			// 
			this.groupBox13.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox13.Controls.Add(this.label33);
			this.groupBox13.Controls.Add(this.richTextBoxParsePageonlyHaving);
			this.groupBox13.ForeColor=System.Drawing.Color.Blue;
			this.groupBox13.Location=new System.Drawing.Point(432, 256);
			this.groupBox13.Name="groupBox13";
			this.groupBox13.Size=new System.Drawing.Size(390, 224);
			this.groupBox13.TabIndex=8;
			this.groupBox13.TabStop=false;
			this.groupBox13.Text="Parse if page have any of these words (Each Filter should be on one line):";
			// 
			// label33
			// 
			this.label33.ForeColor=System.Drawing.Color.Green;
			this.label33.Location=new System.Drawing.Point(6, 16);
			this.label33.Name="label33";
			this.label33.Size=new System.Drawing.Size(145, 33);
			this.label33.TabIndex=2;
			this.label33.Text="Example: Call Center                             Software Company";
			// 
			// richTextBoxParsePageonlyHaving
			// 
			this.richTextBoxParsePageonlyHaving.Anchor=((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom)|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right)));
			this.richTextBoxParsePageonlyHaving.BackColor=System.Drawing.Color.White;
			this.richTextBoxParsePageonlyHaving.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			this.richTextBoxParsePageonlyHaving.ForeColor=System.Drawing.Color.Black;
			this.richTextBoxParsePageonlyHaving.Location=new System.Drawing.Point(6, 50);
			this.richTextBoxParsePageonlyHaving.Name="richTextBoxParsePageonlyHaving";
			this.richTextBoxParsePageonlyHaving.Size=new System.Drawing.Size(378, 168);
			this.richTextBoxParsePageonlyHaving.TabIndex=0;
			this.richTextBoxParsePageonlyHaving.Text="";
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor=((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox3.Controls.Add(this.label34);
			this.groupBox3.Controls.Add(this.PageOrURL);
			this.groupBox3.Controls.Add(this.label4);
			this.groupBox3.Controls.Add(this.richOnlyParseURLHaving);
			this.groupBox3.ForeColor=System.Drawing.Color.Blue;
			this.groupBox3.Location=new System.Drawing.Point(8, 256);
			this.groupBox3.Name="groupBox3";
			this.groupBox3.Size=new System.Drawing.Size(417, 224);
			this.groupBox3.TabIndex=4;
			this.groupBox3.TabStop=false;
			this.groupBox3.Text="Parse only if Page URL have any of below lines (Each Filter should be on one line):";
			// 
			// label34
			// 
			this.label34.ForeColor=System.Drawing.Color.Green;
			this.label34.Location=new System.Drawing.Point(6, 16);
			this.label34.Name="label34";
			this.label34.Size=new System.Drawing.Size(256, 27);
			this.label34.TabIndex=7;
			this.label34.Text="Example: items-for-sale in link http://oman.dubizzle.com/en/items-for-sale/sporting-goods/search/";
			// 
			// PageOrURL
			// 
			this.PageOrURL.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PageOrURL.FlatStyle=System.Windows.Forms.FlatStyle.System;
			this.PageOrURL.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PageOrURL.ForeColor=System.Drawing.Color.Black;
			this.PageOrURL.FormattingEnabled=true;
			this.PageOrURL.Location=new System.Drawing.Point(594, -8);
			this.PageOrURL.Name="PageOrURL";
			this.PageOrURL.Size=new System.Drawing.Size(214, 21);
			this.PageOrURL.TabIndex=6;
			this.PageOrURL.Visible=false;
			// 
			// label4
			// 
			this.label4.AutoSize=true;
			this.label4.ForeColor=System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.label4.Location=new System.Drawing.Point(516, -4);
			this.label4.Name="label4";
			this.label4.Size=new System.Drawing.Size(81, 13);
			this.label4.TabIndex=5;
			this.label4.Text="Choose option: ";
			this.label4.Visible=false;
			// 
			// richOnlyParseURLHaving
			// 
			this.richOnlyParseURLHaving.Anchor=((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom)|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right)));
			this.richOnlyParseURLHaving.BackColor=System.Drawing.Color.White;
			this.richOnlyParseURLHaving.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			this.richOnlyParseURLHaving.Location=new System.Drawing.Point(6, 50);
			this.richOnlyParseURLHaving.Name="richOnlyParseURLHaving";
			this.richOnlyParseURLHaving.Size=new System.Drawing.Size(405, 168);
			this.richOnlyParseURLHaving.TabIndex=0;
			this.richOnlyParseURLHaving.Text="";
			// 
			// groupBox4
			// 
			this.groupBox4.Anchor=((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom)|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox4.Controls.Add(this.richSkipURLParsing);
			this.groupBox4.ForeColor=System.Drawing.Color.Blue;
			this.groupBox4.Location=new System.Drawing.Point(8, 14);
			this.groupBox4.Name="groupBox4";
			this.groupBox4.Size=new System.Drawing.Size(814, 223);
			this.groupBox4.TabIndex=3;
			this.groupBox4.TabStop=false;
			this.groupBox4.Text="Don\'t parse and crawl URL having:";
			// 
			// richSkipURLParsing
			// 
			this.richSkipURLParsing.Anchor=((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom)|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right)));
			this.richSkipURLParsing.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			this.richSkipURLParsing.Location=new System.Drawing.Point(6, 19);
			this.richSkipURLParsing.Name="richSkipURLParsing";
			this.richSkipURLParsing.Size=new System.Drawing.Size(802, 198);
			this.richSkipURLParsing.TabIndex=0;
			this.richSkipURLParsing.Text="";
			// 
			// tabPhoneFilters
			// 
			this.tabPhoneFilters.BackColor=System.Drawing.Color.Azure;
			this.tabPhoneFilters.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			this.tabPhoneFilters.Controls.Add(this.groupBox18);
			this.tabPhoneFilters.Controls.Add(this.groupBox9);
			this.tabPhoneFilters.Controls.Add(this.groupBox8);
			this.tabPhoneFilters.Controls.Add(this.groupBox2);
			this.tabPhoneFilters.Controls.Add(this.groupBox1);
			this.tabPhoneFilters.Location=new System.Drawing.Point(4, 22);
			this.tabPhoneFilters.Name="tabPhoneFilters";
			this.tabPhoneFilters.Padding=new System.Windows.Forms.Padding(3);
			this.tabPhoneFilters.Size=new System.Drawing.Size(833, 512);
			this.tabPhoneFilters.TabIndex=2;
			this.tabPhoneFilters.Text="Phone Filtering";
			// 
			// groupBox18
			// 
			this.groupBox18.Anchor=((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox18.Controls.Add(this.chkboxDotDateYearFirst);
			this.groupBox18.Controls.Add(this.chkboxDotDateYearLast);
			this.groupBox18.Controls.Add(this.chkboxDashDateYearLast);
			this.groupBox18.Controls.Add(this.chkboxDashDateYearFirst);
			this.groupBox18.ForeColor=System.Drawing.Color.Blue;
			this.groupBox18.Location=new System.Drawing.Point(8, 462);
			this.groupBox18.Name="groupBox18";
			this.groupBox18.Size=new System.Drawing.Size(817, 45);
			this.groupBox18.TabIndex=29;
			this.groupBox18.TabStop=false;
			this.groupBox18.Text="Discard numbers like date";
			// 
			// chkboxDotDateYearFirst
			// 
			this.chkboxDotDateYearFirst.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left)));
			this.chkboxDotDateYearFirst.AutoSize=true;
			this.chkboxDotDateYearFirst.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkboxDotDateYearFirst.ForeColor=System.Drawing.Color.Black;
			this.chkboxDotDateYearFirst.Location=new System.Drawing.Point(620, 20);
			this.chkboxDotDateYearFirst.Name="chkboxDotDateYearFirst";
			this.chkboxDotDateYearFirst.Size=new System.Drawing.Size(176, 17);
			this.chkboxDotDateYearFirst.TabIndex=30;
			this.chkboxDotDateYearFirst.Text="Discard number like 2011.09.05";
			this.chkboxDotDateYearFirst.UseVisualStyleBackColor=true;
			// 
			// chkboxDotDateYearLast
			// 
			this.chkboxDotDateYearLast.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left)));
			this.chkboxDotDateYearLast.AutoSize=true;
			this.chkboxDotDateYearLast.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkboxDotDateYearLast.ForeColor=System.Drawing.Color.Black;
			this.chkboxDotDateYearLast.Location=new System.Drawing.Point(416, 20);
			this.chkboxDotDateYearLast.Name="chkboxDotDateYearLast";
			this.chkboxDotDateYearLast.Size=new System.Drawing.Size(176, 17);
			this.chkboxDotDateYearLast.TabIndex=29;
			this.chkboxDotDateYearLast.Text="Discard number like 09.05.2014";
			this.chkboxDotDateYearLast.UseVisualStyleBackColor=true;
			// 
			// chkboxDashDateYearLast
			// 
			this.chkboxDashDateYearLast.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left)));
			this.chkboxDashDateYearLast.AutoSize=true;
			this.chkboxDashDateYearLast.Checked=true;
			this.chkboxDashDateYearLast.CheckState=System.Windows.Forms.CheckState.Checked;
			this.chkboxDashDateYearLast.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkboxDashDateYearLast.ForeColor=System.Drawing.Color.Black;
			this.chkboxDashDateYearLast.Location=new System.Drawing.Point(212, 20);
			this.chkboxDashDateYearLast.Name="chkboxDashDateYearLast";
			this.chkboxDashDateYearLast.Size=new System.Drawing.Size(176, 17);
			this.chkboxDashDateYearLast.TabIndex=28;
			this.chkboxDashDateYearLast.Text="Discard number like 09-05-2014";
			this.chkboxDashDateYearLast.UseVisualStyleBackColor=true;
			// 
			// chkboxDashDateYearFirst
			// 
			this.chkboxDashDateYearFirst.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left)));
			this.chkboxDashDateYearFirst.AutoSize=true;
			this.chkboxDashDateYearFirst.Checked=true;
			this.chkboxDashDateYearFirst.CheckState=System.Windows.Forms.CheckState.Checked;
			this.chkboxDashDateYearFirst.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkboxDashDateYearFirst.ForeColor=System.Drawing.Color.Black;
			this.chkboxDashDateYearFirst.Location=new System.Drawing.Point(8, 20);
			this.chkboxDashDateYearFirst.Name="chkboxDashDateYearFirst";
			this.chkboxDashDateYearFirst.Size=new System.Drawing.Size(176, 17);
			this.chkboxDashDateYearFirst.TabIndex=27;
			this.chkboxDashDateYearFirst.Text="Discard number like 2014-09-05";
			this.chkboxDashDateYearFirst.UseVisualStyleBackColor=true;
			// 
			// groupBox9
			// 
			this.groupBox9.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left)));
			this.groupBox9.Controls.Add(this.cmBoxComma);
			this.groupBox9.Controls.Add(this.label18);
			this.groupBox9.Controls.Add(this.cmBoxDots);
			this.groupBox9.Controls.Add(this.label9);
			this.groupBox9.Controls.Add(this.cmBoxSpaces);
			this.groupBox9.Controls.Add(this.label10);
			this.groupBox9.Controls.Add(this.cmboxDashes);
			this.groupBox9.Controls.Add(this.label11);
			this.groupBox9.ForeColor=System.Drawing.Color.Blue;
			this.groupBox9.Location=new System.Drawing.Point(8, 379);
			this.groupBox9.Name="groupBox9";
			this.groupBox9.Size=new System.Drawing.Size(582, 74);
			this.groupBox9.TabIndex=27;
			this.groupBox9.TabStop=false;
			this.groupBox9.Text="Allowed special charaters in Phone Numbers";
			// 
			// cmBoxComma
			// 
			this.cmBoxComma.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmBoxComma.Font=new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmBoxComma.FormattingEnabled=true;
			this.cmBoxComma.IntegralHeight=false;
			this.cmBoxComma.Location=new System.Drawing.Point(535, 45);
			this.cmBoxComma.Name="cmBoxComma";
			this.cmBoxComma.Size=new System.Drawing.Size(42, 23);
			this.cmBoxComma.TabIndex=30;
			// 
			// label18
			// 
			this.label18.AutoSize=true;
			this.label18.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label18.ForeColor=System.Drawing.Color.Black;
			this.label18.Location=new System.Drawing.Point(293, 51);
			this.label18.Name="label18";
			this.label18.Size=new System.Drawing.Size(242, 13);
			this.label18.TabIndex=29;
			this.label18.Text="Number of allowed  comma \",\" in Phone Number :";
			// 
			// cmBoxDots
			// 
			this.cmBoxDots.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmBoxDots.Font=new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmBoxDots.FormattingEnabled=true;
			this.cmBoxDots.IntegralHeight=false;
			this.cmBoxDots.Location=new System.Drawing.Point(535, 16);
			this.cmBoxDots.Name="cmBoxDots";
			this.cmBoxDots.Size=new System.Drawing.Size(42, 23);
			this.cmBoxDots.TabIndex=24;
			// 
			// label9
			// 
			this.label9.AutoSize=true;
			this.label9.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label9.ForeColor=System.Drawing.Color.Black;
			this.label9.Location=new System.Drawing.Point(309, 22);
			this.label9.Name="label9";
			this.label9.Size=new System.Drawing.Size(225, 13);
			this.label9.TabIndex=23;
			this.label9.Text="Number of allowed dots \".\" in Phone Number :";
			// 
			// cmBoxSpaces
			// 
			this.cmBoxSpaces.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmBoxSpaces.Font=new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmBoxSpaces.FormattingEnabled=true;
			this.cmBoxSpaces.IntegralHeight=false;
			this.cmBoxSpaces.Location=new System.Drawing.Point(246, 45);
			this.cmBoxSpaces.Name="cmBoxSpaces";
			this.cmBoxSpaces.Size=new System.Drawing.Size(42, 23);
			this.cmBoxSpaces.TabIndex=22;
			// 
			// label10
			// 
			this.label10.AutoSize=true;
			this.label10.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label10.ForeColor=System.Drawing.Color.Black;
			this.label10.Location=new System.Drawing.Point(6, 51);
			this.label10.Name="label10";
			this.label10.Size=new System.Drawing.Size(239, 13);
			this.label10.TabIndex=21;
			this.label10.Text="Number of allowed spaces \" \" in Phone Number :";
			// 
			// cmboxDashes
			// 
			this.cmboxDashes.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmboxDashes.Font=new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmboxDashes.FormattingEnabled=true;
			this.cmboxDashes.IntegralHeight=false;
			this.cmboxDashes.Location=new System.Drawing.Point(246, 16);
			this.cmboxDashes.Name="cmboxDashes";
			this.cmboxDashes.Size=new System.Drawing.Size(42, 23);
			this.cmboxDashes.TabIndex=20;
			// 
			// label11
			// 
			this.label11.AutoSize=true;
			this.label11.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label11.ForeColor=System.Drawing.Color.Black;
			this.label11.Location=new System.Drawing.Point(6, 22);
			this.label11.Name="label11";
			this.label11.Size=new System.Drawing.Size(239, 13);
			this.label11.TabIndex=19;
			this.label11.Text="Number of allowed dashes \"-\" in Phone Number :";
			// 
			// groupBox8
			// 
			this.groupBox8.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left)));
			this.groupBox8.Controls.Add(this.cmbBoxPhoneMaxLen);
			this.groupBox8.Controls.Add(this.label6);
			this.groupBox8.Controls.Add(this.cmbBoxPhoneMinLen);
			this.groupBox8.Controls.Add(this.label12);
			this.groupBox8.ForeColor=System.Drawing.Color.Blue;
			this.groupBox8.Location=new System.Drawing.Point(8, 311);
			this.groupBox8.Name="groupBox8";
			this.groupBox8.Size=new System.Drawing.Size(582, 57);
			this.groupBox8.TabIndex=26;
			this.groupBox8.TabStop=false;
			this.groupBox8.Text="Phone Numbers Length adjustment";
			// 
			// cmbBoxPhoneMaxLen
			// 
			this.cmbBoxPhoneMaxLen.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbBoxPhoneMaxLen.Font=new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbBoxPhoneMaxLen.FormattingEnabled=true;
			this.cmbBoxPhoneMaxLen.IntegralHeight=false;
			this.cmbBoxPhoneMaxLen.Location=new System.Drawing.Point(535, 22);
			this.cmbBoxPhoneMaxLen.Name="cmbBoxPhoneMaxLen";
			this.cmbBoxPhoneMaxLen.Size=new System.Drawing.Size(42, 23);
			this.cmbBoxPhoneMaxLen.TabIndex=18;
			// 
			// label6
			// 
			this.label6.AutoSize=true;
			this.label6.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label6.ForeColor=System.Drawing.Color.Black;
			this.label6.Location=new System.Drawing.Point(367, 28);
			this.label6.Name="label6";
			this.label6.Size=new System.Drawing.Size(167, 13);
			this.label6.TabIndex=17;
			this.label6.Text="Phone Number Maximum Length :";
			// 
			// cmbBoxPhoneMinLen
			// 
			this.cmbBoxPhoneMinLen.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbBoxPhoneMinLen.Font=new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbBoxPhoneMinLen.FormattingEnabled=true;
			this.cmbBoxPhoneMinLen.IntegralHeight=false;
			this.cmbBoxPhoneMinLen.Location=new System.Drawing.Point(246, 22);
			this.cmbBoxPhoneMinLen.Name="cmbBoxPhoneMinLen";
			this.cmbBoxPhoneMinLen.Size=new System.Drawing.Size(42, 23);
			this.cmbBoxPhoneMinLen.TabIndex=16;
			// 
			// label12
			// 
			this.label12.AutoSize=true;
			this.label12.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label12.ForeColor=System.Drawing.Color.Black;
			this.label12.Location=new System.Drawing.Point(83, 28);
			this.label12.Name="label12";
			this.label12.Size=new System.Drawing.Size(164, 13);
			this.label12.TabIndex=15;
			this.label12.Text="Phone Number Minimum Length :";
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor=((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom)|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.groupBox15);
			this.groupBox2.Controls.Add(this.groupBox16);
			this.groupBox2.Controls.Add(this.groupBox17);
			this.groupBox2.Controls.Add(this.checkBoxExtractLandLine);
			this.groupBox2.Controls.Add(this.checkBoxExtractMobile);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.BtnSaveINI);
			this.groupBox2.Controls.Add(this.comboBoxCountry);
			this.groupBox2.Controls.Add(this.cmbBoxFilterMatchSide);
			this.groupBox2.ForeColor=System.Drawing.Color.Blue;
			this.groupBox2.Location=new System.Drawing.Point(8, 3);
			this.groupBox2.Name="groupBox2";
			this.groupBox2.Size=new System.Drawing.Size(814, 299);
			this.groupBox2.TabIndex=2;
			this.groupBox2.TabStop=false;
			this.groupBox2.Text="Country/Mobile/Landline Codes";
			// 
			// groupBox15
			// 
			this.groupBox15.Anchor=((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom)|System.Windows.Forms.AnchorStyles.Left)));
			this.groupBox15.Controls.Add(this.richCountryCode);
			this.groupBox15.ForeColor=System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this.groupBox15.Location=new System.Drawing.Point(7, 85);
			this.groupBox15.Name="groupBox15";
			this.groupBox15.Size=new System.Drawing.Size(105, 184);
			this.groupBox15.TabIndex=28;
			this.groupBox15.TabStop=false;
			this.groupBox15.Text="Country Code";
			// 
			// richCountryCode
			// 
			this.richCountryCode.Anchor=((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom)|System.Windows.Forms.AnchorStyles.Left)));
			this.richCountryCode.BackColor=System.Drawing.SystemColors.Window;
			this.richCountryCode.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			this.richCountryCode.Location=new System.Drawing.Point(6, 16);
			this.richCountryCode.Name="richCountryCode";
			this.richCountryCode.Size=new System.Drawing.Size(93, 162);
			this.richCountryCode.TabIndex=12;
			this.richCountryCode.Text="";
			// 
			// groupBox16
			// 
			this.groupBox16.Anchor=((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom)|System.Windows.Forms.AnchorStyles.Left)));
			this.groupBox16.Controls.Add(this.richMobileCode);
			this.groupBox16.ForeColor=System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this.groupBox16.Location=new System.Drawing.Point(118, 85);
			this.groupBox16.Name="groupBox16";
			this.groupBox16.Size=new System.Drawing.Size(347, 184);
			this.groupBox16.TabIndex=27;
			this.groupBox16.TabStop=false;
			this.groupBox16.Text="Mobile(Cell) phone codes  [Click in box to edit]";
			// 
			// richMobileCode
			// 
			this.richMobileCode.Anchor=((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom)|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right)));
			this.richMobileCode.BackColor=System.Drawing.SystemColors.Window;
			this.richMobileCode.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			this.richMobileCode.Location=new System.Drawing.Point(6, 16);
			this.richMobileCode.Name="richMobileCode";
			this.richMobileCode.Size=new System.Drawing.Size(335, 163);
			this.richMobileCode.TabIndex=0;
			this.richMobileCode.Text="";
			// 
			// groupBox17
			// 
			this.groupBox17.Anchor=((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom)|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox17.Controls.Add(this.richLandLineCode);
			this.groupBox17.ForeColor=System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this.groupBox17.Location=new System.Drawing.Point(471, 85);
			this.groupBox17.Name="groupBox17";
			this.groupBox17.Size=new System.Drawing.Size(337, 184);
			this.groupBox17.TabIndex=26;
			this.groupBox17.TabStop=false;
			this.groupBox17.Text="Area/Landline Codes [Click in box to edit]";
			// 
			// richLandLineCode
			// 
			this.richLandLineCode.Anchor=((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom)|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right)));
			this.richLandLineCode.BackColor=System.Drawing.SystemColors.Window;
			this.richLandLineCode.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			this.richLandLineCode.Location=new System.Drawing.Point(6, 16);
			this.richLandLineCode.Name="richLandLineCode";
			this.richLandLineCode.Size=new System.Drawing.Size(325, 163);
			this.richLandLineCode.TabIndex=11;
			this.richLandLineCode.Text="";
			// 
			// checkBoxExtractLandLine
			// 
			this.checkBoxExtractLandLine.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left)));
			this.checkBoxExtractLandLine.AutoSize=true;
			this.checkBoxExtractLandLine.Checked=true;
			this.checkBoxExtractLandLine.CheckState=System.Windows.Forms.CheckState.Checked;
			this.checkBoxExtractLandLine.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkBoxExtractLandLine.ForeColor=System.Drawing.Color.Green;
			this.checkBoxExtractLandLine.Location=new System.Drawing.Point(201, 276);
			this.checkBoxExtractLandLine.Name="checkBoxExtractLandLine";
			this.checkBoxExtractLandLine.Size=new System.Drawing.Size(171, 17);
			this.checkBoxExtractLandLine.TabIndex=25;
			this.checkBoxExtractLandLine.Text="Extract Landline Numbers";
			this.checkBoxExtractLandLine.UseVisualStyleBackColor=true;
			// 
			// checkBoxExtractMobile
			// 
			this.checkBoxExtractMobile.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left)));
			this.checkBoxExtractMobile.AutoSize=true;
			this.checkBoxExtractMobile.Checked=true;
			this.checkBoxExtractMobile.CheckState=System.Windows.Forms.CheckState.Checked;
			this.checkBoxExtractMobile.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkBoxExtractMobile.ForeColor=System.Drawing.Color.Green;
			this.checkBoxExtractMobile.Location=new System.Drawing.Point(4, 276);
			this.checkBoxExtractMobile.Name="checkBoxExtractMobile";
			this.checkBoxExtractMobile.Size=new System.Drawing.Size(160, 17);
			this.checkBoxExtractMobile.TabIndex=24;
			this.checkBoxExtractMobile.Text="Extract Mobile Numbers";
			this.checkBoxExtractMobile.UseVisualStyleBackColor=true;
			// 
			// label2
			// 
			this.label2.AutoSize=true;
			this.label2.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.label2.ForeColor=System.Drawing.Color.Green;
			this.label2.Location=new System.Drawing.Point(4, 58);
			this.label2.Name="label2";
			this.label2.Size=new System.Drawing.Size(225, 13);
			this.label2.TabIndex=23;
			this.label2.Text="Select the country to load area codes:";
			// 
			// label3
			// 
			this.label3.AutoSize=true;
			this.label3.ForeColor=System.Drawing.Color.Red;
			this.label3.Location=new System.Drawing.Point(461, 59);
			this.label3.Name="label3";
			this.label3.Size=new System.Drawing.Size(156, 13);
			this.label3.TabIndex=22;
			this.label3.Text="Phone codes must match from: ";
			// 
			// label5
			// 
			this.label5.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label5.ForeColor=System.Drawing.Color.Black;
			this.label5.Location=new System.Drawing.Point(6, 20);
			this.label5.Name="label5";
			this.label5.Size=new System.Drawing.Size(801, 27);
			this.label5.TabIndex=11;
			this.label5.Text=resources.GetString("label5.Text");
			// 
			// BtnSaveINI
			// 
			this.BtnSaveINI.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Right)));
			this.BtnSaveINI.Location=new System.Drawing.Point(533, 270);
			this.BtnSaveINI.Name="BtnSaveINI";
			this.BtnSaveINI.Size=new System.Drawing.Size(278, 24);
			this.BtnSaveINI.TabIndex=10;
			this.BtnSaveINI.Text="Save the Changes for the selected country Codes";
			this.BtnSaveINI.UseVisualStyleBackColor=true;
			this.BtnSaveINI.Click+=new System.EventHandler(this.BtnSaveINI_Click);
			// 
			// comboBoxCountry
			// 
			this.comboBoxCountry.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxCountry.FlatStyle=System.Windows.Forms.FlatStyle.System;
			this.comboBoxCountry.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBoxCountry.ForeColor=System.Drawing.Color.Black;
			this.comboBoxCountry.FormattingEnabled=true;
			this.comboBoxCountry.Location=new System.Drawing.Point(231, 55);
			this.comboBoxCountry.Name="comboBoxCountry";
			this.comboBoxCountry.Size=new System.Drawing.Size(228, 21);
			this.comboBoxCountry.TabIndex=8;
			this.comboBoxCountry.SelectedIndexChanged+=new System.EventHandler(this.comboBoxCountry_SelectedIndexChanged);
			// 
			// cmbBoxFilterMatchSide
			// 
			this.cmbBoxFilterMatchSide.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbBoxFilterMatchSide.FlatStyle=System.Windows.Forms.FlatStyle.System;
			this.cmbBoxFilterMatchSide.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbBoxFilterMatchSide.ForeColor=System.Drawing.Color.Black;
			this.cmbBoxFilterMatchSide.FormattingEnabled=true;
			this.cmbBoxFilterMatchSide.Location=new System.Drawing.Point(620, 55);
			this.cmbBoxFilterMatchSide.Name="cmbBoxFilterMatchSide";
			this.cmbBoxFilterMatchSide.Size=new System.Drawing.Size(187, 21);
			this.cmbBoxFilterMatchSide.TabIndex=6;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor=((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.richOmitPhoneContainging);
			this.groupBox1.ForeColor=System.Drawing.Color.Red;
			this.groupBox1.Location=new System.Drawing.Point(596, 311);
			this.groupBox1.Name="groupBox1";
			this.groupBox1.Size=new System.Drawing.Size(227, 142);
			this.groupBox1.TabIndex=1;
			this.groupBox1.TabStop=false;
			this.groupBox1.Text="Don\'t Include Phone Numbers containing";
			// 
			// richOmitPhoneContainging
			// 
			this.richOmitPhoneContainging.Anchor=((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom)|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right)));
			this.richOmitPhoneContainging.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			this.richOmitPhoneContainging.Location=new System.Drawing.Point(6, 19);
			this.richOmitPhoneContainging.Name="richOmitPhoneContainging";
			this.richOmitPhoneContainging.Size=new System.Drawing.Size(215, 117);
			this.richOmitPhoneContainging.TabIndex=0;
			this.richOmitPhoneContainging.Text="";
			// 
			// tabRegex
			// 
			this.tabRegex.BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(239)))), ((int)(((byte)(251)))));
			this.tabRegex.Controls.Add(this.label1);
			this.tabRegex.Controls.Add(this.TxtBoxRegex);
			this.tabRegex.Location=new System.Drawing.Point(4, 22);
			this.tabRegex.Name="tabRegex";
			this.tabRegex.Padding=new System.Windows.Forms.Padding(3);
			this.tabRegex.Size=new System.Drawing.Size(833, 512);
			this.tabRegex.TabIndex=3;
			this.tabRegex.Text="Phone Number Validator";
			// 
			// label1
			// 
			this.label1.AutoSize=true;
			this.label1.ForeColor=System.Drawing.Color.Blue;
			this.label1.Location=new System.Drawing.Point(3, 7);
			this.label1.Name="label1";
			this.label1.Size=new System.Drawing.Size(133, 13);
			this.label1.TabIndex=2;
			this.label1.Text="Enter each Regex per line:";
			// 
			// TxtBoxRegex
			// 
			this.TxtBoxRegex.Anchor=((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom)|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right)));
			this.TxtBoxRegex.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			this.TxtBoxRegex.Location=new System.Drawing.Point(-2, 25);
			this.TxtBoxRegex.Name="TxtBoxRegex";
			this.TxtBoxRegex.ReadOnly=true;
			this.TxtBoxRegex.Size=new System.Drawing.Size(835, 459);
			this.TxtBoxRegex.TabIndex=1;
			this.TxtBoxRegex.Text="";
			// 
			// tabEmailFilters
			// 
			this.tabEmailFilters.BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(239)))), ((int)(((byte)(251)))));
			this.tabEmailFilters.Controls.Add(this.groupBox14);
			this.tabEmailFilters.Controls.Add(this.groupBox5);
			this.tabEmailFilters.Controls.Add(this.groupBox6);
			this.tabEmailFilters.Location=new System.Drawing.Point(4, 22);
			this.tabEmailFilters.Name="tabEmailFilters";
			this.tabEmailFilters.Padding=new System.Windows.Forms.Padding(3);
			this.tabEmailFilters.Size=new System.Drawing.Size(833, 512);
			this.tabEmailFilters.TabIndex=4;
			this.tabEmailFilters.Text="Email Filtering";
			// 
			// groupBox14
			// 
			this.groupBox14.Anchor=((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom)|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox14.BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(239)))), ((int)(((byte)(251)))));
			this.groupBox14.Controls.Add(this.label35);
			this.groupBox14.Controls.Add(this.label36);
			this.groupBox14.Controls.Add(this.richTextAtRateOfSymbol);
			this.groupBox14.Controls.Add(this.richTextDotSymbol);
			this.groupBox14.ForeColor=System.Drawing.Color.Blue;
			this.groupBox14.Location=new System.Drawing.Point(6, 198);
			this.groupBox14.Name="groupBox14";
			this.groupBox14.Size=new System.Drawing.Size(822, 279);
			this.groupBox14.TabIndex=5;
			this.groupBox14.TabStop=false;
			this.groupBox14.Text="Replace Email Symbols";
			// 
			// label35
			// 
			this.label35.AutoSize=true;
			this.label35.Location=new System.Drawing.Point(6, 25);
			this.label35.Name="label35";
			this.label35.Size=new System.Drawing.Size(139, 13);
			this.label35.TabIndex=3;
			this.label35.Text="Replace with dot (.) symbols";
			// 
			// label36
			// 
			this.label36.AutoSize=true;
			this.label36.Location=new System.Drawing.Point(418, 25);
			this.label36.Name="label36";
			this.label36.Size=new System.Drawing.Size(192, 13);
			this.label36.TabIndex=2;
			this.label36.Text="Replace with at the rate of (@) symbols";
			// 
			// richTextAtRateOfSymbol
			// 
			this.richTextAtRateOfSymbol.Anchor=((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom)|System.Windows.Forms.AnchorStyles.Left)));
			this.richTextAtRateOfSymbol.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			this.richTextAtRateOfSymbol.ForeColor=System.Drawing.Color.Black;
			this.richTextAtRateOfSymbol.Location=new System.Drawing.Point(421, 42);
			this.richTextAtRateOfSymbol.Name="richTextAtRateOfSymbol";
			this.richTextAtRateOfSymbol.Size=new System.Drawing.Size(395, 231);
			this.richTextAtRateOfSymbol.TabIndex=1;
			this.richTextAtRateOfSymbol.Text="";
			// 
			// richTextDotSymbol
			// 
			this.richTextDotSymbol.Anchor=((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom)|System.Windows.Forms.AnchorStyles.Left)));
			this.richTextDotSymbol.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			this.richTextDotSymbol.ForeColor=System.Drawing.Color.Black;
			this.richTextDotSymbol.Location=new System.Drawing.Point(6, 42);
			this.richTextDotSymbol.Name="richTextDotSymbol";
			this.richTextDotSymbol.Size=new System.Drawing.Size(388, 231);
			this.richTextDotSymbol.TabIndex=0;
			this.richTextDotSymbol.Text="";
			// 
			// groupBox5
			// 
			this.groupBox5.Anchor=((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom)|System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox5.BackColor=System.Drawing.Color.Transparent;
			this.groupBox5.Controls.Add(this.richEmailMustHave);
			this.groupBox5.ForeColor=System.Drawing.Color.Blue;
			this.groupBox5.Location=new System.Drawing.Point(412, 8);
			this.groupBox5.Name="groupBox5";
			this.groupBox5.Size=new System.Drawing.Size(416, 184);
			this.groupBox5.TabIndex=4;
			this.groupBox5.TabStop=false;
			this.groupBox5.Text="Email must have any of these words:";
			// 
			// richEmailMustHave
			// 
			this.richEmailMustHave.Anchor=((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom)|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right)));
			this.richEmailMustHave.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			this.richEmailMustHave.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.richEmailMustHave.ForeColor=System.Drawing.SystemColors.HotTrack;
			this.richEmailMustHave.Location=new System.Drawing.Point(6, 19);
			this.richEmailMustHave.Name="richEmailMustHave";
			this.richEmailMustHave.Size=new System.Drawing.Size(404, 159);
			this.richEmailMustHave.TabIndex=0;
			this.richEmailMustHave.Text="";
			// 
			// groupBox6
			// 
			this.groupBox6.Anchor=((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom)|System.Windows.Forms.AnchorStyles.Left)));
			this.groupBox6.BackColor=System.Drawing.Color.Transparent;
			this.groupBox6.Controls.Add(this.richOmitEamilsContainging);
			this.groupBox6.ForeColor=System.Drawing.Color.Blue;
			this.groupBox6.Location=new System.Drawing.Point(6, 6);
			this.groupBox6.Name="groupBox6";
			this.groupBox6.Size=new System.Drawing.Size(400, 186);
			this.groupBox6.TabIndex=3;
			this.groupBox6.TabStop=false;
			this.groupBox6.Text="Don\'t Include Emails containing words";
			// 
			// richOmitEamilsContainging
			// 
			this.richOmitEamilsContainging.Anchor=((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom)|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right)));
			this.richOmitEamilsContainging.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			this.richOmitEamilsContainging.Location=new System.Drawing.Point(6, 19);
			this.richOmitEamilsContainging.Name="richOmitEamilsContainging";
			this.richOmitEamilsContainging.Size=new System.Drawing.Size(388, 161);
			this.richOmitEamilsContainging.TabIndex=0;
			this.richOmitEamilsContainging.Text="";
			// 
			// tabContactTypes
			// 
			this.tabContactTypes.BackColor=System.Drawing.Color.Azure;
			this.tabContactTypes.Controls.Add(this.groupBox10);
			this.tabContactTypes.Controls.Add(this.groupBox7);
			this.tabContactTypes.Location=new System.Drawing.Point(4, 22);
			this.tabContactTypes.Name="tabContactTypes";
			this.tabContactTypes.Padding=new System.Windows.Forms.Padding(3);
			this.tabContactTypes.Size=new System.Drawing.Size(833, 512);
			this.tabContactTypes.TabIndex=5;
			this.tabContactTypes.Text="Contacts Types";
			// 
			// groupBox10
			// 
			this.groupBox10.Anchor=((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox10.BackColor=System.Drawing.Color.Transparent;
			this.groupBox10.Controls.Add(this.txtSepMSN);
			this.groupBox10.Controls.Add(this.txtSepSkype);
			this.groupBox10.Controls.Add(this.label17);
			this.groupBox10.Controls.Add(this.txtSepGoogle);
			this.groupBox10.Controls.Add(this.label8);
			this.groupBox10.Controls.Add(this.label16);
			this.groupBox10.Controls.Add(this.label14);
			this.groupBox10.Controls.Add(this.txtSepFax);
			this.groupBox10.Controls.Add(this.label13);
			this.groupBox10.Controls.Add(this.label7);
			this.groupBox10.Controls.Add(this.txtSepAIM);
			this.groupBox10.Controls.Add(this.txtSepYahoo);
			this.groupBox10.Controls.Add(this.label15);
			this.groupBox10.Controls.Add(this.txtSepICQ);
			this.groupBox10.ForeColor=System.Drawing.Color.Blue;
			this.groupBox10.Location=new System.Drawing.Point(6, 173);
			this.groupBox10.Name="groupBox10";
			this.groupBox10.Size=new System.Drawing.Size(821, 192);
			this.groupBox10.TabIndex=2;
			this.groupBox10.TabStop=false;
			this.groupBox10.Text="Each messenger separator like colon \":*\", dot \".*\", comma \",*\" semicolon \";*\", dash \"-*\". Separators may be more than one";
			// 
			// txtSepMSN
			// 
			this.txtSepMSN.Font=new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtSepMSN.ForeColor=System.Drawing.Color.Black;
			this.txtSepMSN.Location=new System.Drawing.Point(98, 144);
			this.txtSepMSN.Name="txtSepMSN";
			this.txtSepMSN.Size=new System.Drawing.Size(117, 21);
			this.txtSepMSN.TabIndex=22;
			this.txtSepMSN.Text=":";
			// 
			// txtSepSkype
			// 
			this.txtSepSkype.Font=new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtSepSkype.ForeColor=System.Drawing.Color.Black;
			this.txtSepSkype.Location=new System.Drawing.Point(98, 28);
			this.txtSepSkype.Name="txtSepSkype";
			this.txtSepSkype.Size=new System.Drawing.Size(117, 21);
			this.txtSepSkype.TabIndex=12;
			this.txtSepSkype.Text=":";
			// 
			// label17
			// 
			this.label17.AutoSize=true;
			this.label17.ForeColor=System.Drawing.Color.Black;
			this.label17.Location=new System.Drawing.Point(14, 147);
			this.label17.Name="label17";
			this.label17.Size=new System.Drawing.Size(83, 13);
			this.label17.TabIndex=21;
			this.label17.Text="MSN Separator:";
			// 
			// txtSepGoogle
			// 
			this.txtSepGoogle.Font=new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtSepGoogle.ForeColor=System.Drawing.Color.Black;
			this.txtSepGoogle.Location=new System.Drawing.Point(330, 102);
			this.txtSepGoogle.Name="txtSepGoogle";
			this.txtSepGoogle.Size=new System.Drawing.Size(117, 21);
			this.txtSepGoogle.TabIndex=20;
			this.txtSepGoogle.Text=":";
			// 
			// label8
			// 
			this.label8.AutoSize=true;
			this.label8.ForeColor=System.Drawing.Color.Black;
			this.label8.Location=new System.Drawing.Point(8, 31);
			this.label8.Name="label8";
			this.label8.Size=new System.Drawing.Size(89, 13);
			this.label8.TabIndex=11;
			this.label8.Text="Skype Separator:";
			// 
			// label16
			// 
			this.label16.AutoSize=true;
			this.label16.ForeColor=System.Drawing.Color.Black;
			this.label16.Location=new System.Drawing.Point(235, 105);
			this.label16.Name="label16";
			this.label16.Size=new System.Drawing.Size(93, 13);
			this.label16.TabIndex=19;
			this.label16.Text="Google Separator:";
			// 
			// label14
			// 
			this.label14.AutoSize=true;
			this.label14.ForeColor=System.Drawing.Color.Black;
			this.label14.Location=new System.Drawing.Point(251, 67);
			this.label14.Name="label14";
			this.label14.Size=new System.Drawing.Size(77, 13);
			this.label14.TabIndex=15;
			this.label14.Text="ICQ Separator:";
			// 
			// txtSepFax
			// 
			this.txtSepFax.Font=new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtSepFax.ForeColor=System.Drawing.Color.Black;
			this.txtSepFax.Location=new System.Drawing.Point(98, 102);
			this.txtSepFax.Name="txtSepFax";
			this.txtSepFax.Size=new System.Drawing.Size(117, 21);
			this.txtSepFax.TabIndex=10;
			this.txtSepFax.Text=":";
			// 
			// label13
			// 
			this.label13.AutoSize=true;
			this.label13.ForeColor=System.Drawing.Color.Black;
			this.label13.Location=new System.Drawing.Point(238, 31);
			this.label13.Name="label13";
			this.label13.Size=new System.Drawing.Size(90, 13);
			this.label13.TabIndex=13;
			this.label13.Text="Yahoo Separator:";
			// 
			// label7
			// 
			this.label7.AutoSize=true;
			this.label7.ForeColor=System.Drawing.Color.Black;
			this.label7.Location=new System.Drawing.Point(21, 104);
			this.label7.Name="label7";
			this.label7.Size=new System.Drawing.Size(76, 13);
			this.label7.TabIndex=9;
			this.label7.Text="Fax Separator:";
			// 
			// txtSepAIM
			// 
			this.txtSepAIM.Font=new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtSepAIM.ForeColor=System.Drawing.Color.Black;
			this.txtSepAIM.Location=new System.Drawing.Point(98, 68);
			this.txtSepAIM.Name="txtSepAIM";
			this.txtSepAIM.Size=new System.Drawing.Size(117, 21);
			this.txtSepAIM.TabIndex=18;
			this.txtSepAIM.Text=":";
			// 
			// txtSepYahoo
			// 
			this.txtSepYahoo.Font=new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtSepYahoo.ForeColor=System.Drawing.Color.Black;
			this.txtSepYahoo.Location=new System.Drawing.Point(330, 28);
			this.txtSepYahoo.Name="txtSepYahoo";
			this.txtSepYahoo.Size=new System.Drawing.Size(117, 21);
			this.txtSepYahoo.TabIndex=14;
			this.txtSepYahoo.Text=":";
			// 
			// label15
			// 
			this.label15.AutoSize=true;
			this.label15.ForeColor=System.Drawing.Color.Black;
			this.label15.Location=new System.Drawing.Point(19, 71);
			this.label15.Name="label15";
			this.label15.Size=new System.Drawing.Size(78, 13);
			this.label15.TabIndex=17;
			this.label15.Text="AIM Separator:";
			// 
			// txtSepICQ
			// 
			this.txtSepICQ.Font=new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtSepICQ.ForeColor=System.Drawing.Color.Black;
			this.txtSepICQ.Location=new System.Drawing.Point(330, 64);
			this.txtSepICQ.Name="txtSepICQ";
			this.txtSepICQ.Size=new System.Drawing.Size(117, 21);
			this.txtSepICQ.TabIndex=16;
			this.txtSepICQ.Text=":";
			// 
			// groupBox7
			// 
			this.groupBox7.Anchor=((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox7.BackColor=System.Drawing.Color.Transparent;
			this.groupBox7.Controls.Add(this.chkAIM);
			this.groupBox7.Controls.Add(this.chkICQ);
			this.groupBox7.Controls.Add(this.chkGoogle);
			this.groupBox7.Controls.Add(this.chkEmail);
			this.groupBox7.Controls.Add(this.chkPhone);
			this.groupBox7.Controls.Add(this.chkYahoo);
			this.groupBox7.Controls.Add(this.chkFax);
			this.groupBox7.Controls.Add(this.chkMSN);
			this.groupBox7.Controls.Add(this.chkSkpye);
			this.groupBox7.ForeColor=System.Drawing.Color.Blue;
			this.groupBox7.Location=new System.Drawing.Point(6, 6);
			this.groupBox7.Name="groupBox7";
			this.groupBox7.Size=new System.Drawing.Size(821, 142);
			this.groupBox7.TabIndex=1;
			this.groupBox7.TabStop=false;
			this.groupBox7.Text="Select contact types you want to extract";
			// 
			// chkAIM
			// 
			this.chkAIM.AutoSize=true;
			this.chkAIM.ForeColor=System.Drawing.Color.Black;
			this.chkAIM.Location=new System.Drawing.Point(240, 59);
			this.chkAIM.Name="chkAIM";
			this.chkAIM.Size=new System.Drawing.Size(45, 17);
			this.chkAIM.TabIndex=8;
			this.chkAIM.Text="AIM";
			this.chkAIM.UseVisualStyleBackColor=true;
			// 
			// chkICQ
			// 
			this.chkICQ.AutoSize=true;
			this.chkICQ.ForeColor=System.Drawing.Color.Black;
			this.chkICQ.Location=new System.Drawing.Point(446, 59);
			this.chkICQ.Name="chkICQ";
			this.chkICQ.Size=new System.Drawing.Size(44, 17);
			this.chkICQ.TabIndex=6;
			this.chkICQ.Text="ICQ";
			this.chkICQ.UseVisualStyleBackColor=true;
			// 
			// chkGoogle
			// 
			this.chkGoogle.AutoSize=true;
			this.chkGoogle.ForeColor=System.Drawing.Color.Black;
			this.chkGoogle.Location=new System.Drawing.Point(445, 86);
			this.chkGoogle.Name="chkGoogle";
			this.chkGoogle.Size=new System.Drawing.Size(60, 17);
			this.chkGoogle.TabIndex=7;
			this.chkGoogle.Text="Google";
			this.chkGoogle.UseVisualStyleBackColor=true;
			// 
			// chkEmail
			// 
			this.chkEmail.AutoSize=true;
			this.chkEmail.ForeColor=System.Drawing.Color.Black;
			this.chkEmail.ImageAlign=System.Drawing.ContentAlignment.MiddleLeft;
			this.chkEmail.Location=new System.Drawing.Point(22, 32);
			this.chkEmail.Name="chkEmail";
			this.chkEmail.Size=new System.Drawing.Size(92, 17);
			this.chkEmail.TabIndex=0;
			this.chkEmail.Text="Email Address";
			this.chkEmail.UseVisualStyleBackColor=true;
			// 
			// chkPhone
			// 
			this.chkPhone.AutoSize=true;
			this.chkPhone.ForeColor=System.Drawing.Color.Black;
			this.chkPhone.Location=new System.Drawing.Point(22, 59);
			this.chkPhone.Name="chkPhone";
			this.chkPhone.Size=new System.Drawing.Size(97, 17);
			this.chkPhone.TabIndex=1;
			this.chkPhone.Text="Phone Number";
			this.chkPhone.UseVisualStyleBackColor=true;
			// 
			// chkYahoo
			// 
			this.chkYahoo.AutoSize=true;
			this.chkYahoo.ForeColor=System.Drawing.Color.Black;
			this.chkYahoo.Location=new System.Drawing.Point(446, 32);
			this.chkYahoo.Name="chkYahoo";
			this.chkYahoo.Size=new System.Drawing.Size(57, 17);
			this.chkYahoo.TabIndex=5;
			this.chkYahoo.Text="Yahoo";
			this.chkYahoo.UseVisualStyleBackColor=true;
			// 
			// chkFax
			// 
			this.chkFax.AutoSize=true;
			this.chkFax.ForeColor=System.Drawing.Color.Black;
			this.chkFax.Location=new System.Drawing.Point(22, 86);
			this.chkFax.Name="chkFax";
			this.chkFax.Size=new System.Drawing.Size(83, 17);
			this.chkFax.TabIndex=2;
			this.chkFax.Text="Fax Number";
			this.chkFax.UseVisualStyleBackColor=true;
			// 
			// chkMSN
			// 
			this.chkMSN.AutoSize=true;
			this.chkMSN.ForeColor=System.Drawing.Color.Black;
			this.chkMSN.Location=new System.Drawing.Point(240, 86);
			this.chkMSN.Name="chkMSN";
			this.chkMSN.Size=new System.Drawing.Size(50, 17);
			this.chkMSN.TabIndex=4;
			this.chkMSN.Text="MSN";
			this.chkMSN.UseVisualStyleBackColor=true;
			// 
			// chkSkpye
			// 
			this.chkSkpye.AutoSize=true;
			this.chkSkpye.ForeColor=System.Drawing.Color.Black;
			this.chkSkpye.Location=new System.Drawing.Point(240, 32);
			this.chkSkpye.Name="chkSkpye";
			this.chkSkpye.Size=new System.Drawing.Size(56, 17);
			this.chkSkpye.TabIndex=3;
			this.chkSkpye.Text="Skype";
			this.chkSkpye.UseVisualStyleBackColor=true;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.groupBox20);
			this.tabPage1.Controls.Add(this.groupBox12);
			this.tabPage1.Controls.Add(this.groupBox11);
			this.tabPage1.Controls.Add(this.groupboxCrawlSettings);
			this.tabPage1.Location=new System.Drawing.Point(4, 22);
			this.tabPage1.Name="tabPage1";
			this.tabPage1.Padding=new System.Windows.Forms.Padding(3);
			this.tabPage1.Size=new System.Drawing.Size(833, 512);
			this.tabPage1.TabIndex=6;
			this.tabPage1.Text="Advance Settings";
			this.tabPage1.UseVisualStyleBackColor=true;
			// 
			// groupBox20
			// 
			this.groupBox20.Controls.Add(this.txtAdditionalPhoneCol);
			this.groupBox20.Controls.Add(this.label43);
			this.groupBox20.Controls.Add(this.txtEmailAdditionalCol);
			this.groupBox20.Controls.Add(this.label42);
			this.groupBox20.ForeColor=System.Drawing.Color.Blue;
			this.groupBox20.Location=new System.Drawing.Point(3, 461);
			this.groupBox20.Name="groupBox20";
			this.groupBox20.Size=new System.Drawing.Size(824, 45);
			this.groupBox20.TabIndex=27;
			this.groupBox20.TabStop=false;
			this.groupBox20.Text="Email and Phone Custom Column Names";
			// 
			// txtAdditionalPhoneCol
			// 
			this.txtAdditionalPhoneCol.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAdditionalPhoneCol.ForeColor=System.Drawing.Color.Black;
			this.txtAdditionalPhoneCol.Location=new System.Drawing.Point(585, 17);
			this.txtAdditionalPhoneCol.Name="txtAdditionalPhoneCol";
			this.txtAdditionalPhoneCol.Size=new System.Drawing.Size(138, 20);
			this.txtAdditionalPhoneCol.TabIndex=26;
			this.txtAdditionalPhoneCol.Tag="";
			this.txtAdditionalPhoneCol.Text="NewPhone";
			// 
			// label43
			// 
			this.label43.AutoSize=true;
			this.label43.ForeColor=System.Drawing.Color.Black;
			this.label43.Location=new System.Drawing.Point(435, 21);
			this.label43.Name="label43";
			this.label43.Size=new System.Drawing.Size(150, 13);
			this.label43.TabIndex=25;
			this.label43.Text="Phone Number Column Name:";
			// 
			// txtEmailAdditionalCol
			// 
			this.txtEmailAdditionalCol.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmailAdditionalCol.ForeColor=System.Drawing.Color.Black;
			this.txtEmailAdditionalCol.Location=new System.Drawing.Point(189, 18);
			this.txtEmailAdditionalCol.Name="txtEmailAdditionalCol";
			this.txtEmailAdditionalCol.Size=new System.Drawing.Size(160, 20);
			this.txtEmailAdditionalCol.TabIndex=24;
			this.txtEmailAdditionalCol.Tag="";
			this.txtEmailAdditionalCol.Text="NewEmail";
			// 
			// label42
			// 
			this.label42.AutoSize=true;
			this.label42.ForeColor=System.Drawing.Color.Black;
			this.label42.Location=new System.Drawing.Point(75, 22);
			this.label42.Name="label42";
			this.label42.Size=new System.Drawing.Size(103, 13);
			this.label42.TabIndex=23;
			this.label42.Text="Email column Name:";
			// 
			// groupBox12
			// 
			this.groupBox12.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox12.Controls.Add(this.label31);
			this.groupBox12.Controls.Add(this.checkBoxLoadLastSearchAndData);
			this.groupBox12.Controls.Add(this.checkBoxSaveUnprocesssedLinks);
			this.groupBox12.Controls.Add(this.checkBoxSaveFetchedLinks);
			this.groupBox12.Controls.Add(this.label32);
			this.groupBox12.Controls.Add(this.textBoxAutoSaveNumRecords);
			this.groupBox12.Controls.Add(this.checkBoxAutoSaveGrid);
			this.groupBox12.Controls.Add(this.checkBoxAutoSave);
			this.groupBox12.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox12.ForeColor=System.Drawing.Color.Blue;
			this.groupBox12.Location=new System.Drawing.Point(375, 259);
			this.groupBox12.Name="groupBox12";
			this.groupBox12.Size=new System.Drawing.Size(452, 193);
			this.groupBox12.TabIndex=26;
			this.groupBox12.TabStop=false;
			this.groupBox12.Text="Auto-Save Last Search";
			// 
			// label31
			// 
			this.label31.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label31.ForeColor=System.Drawing.Color.Green;
			this.label31.Location=new System.Drawing.Point(5, 22);
			this.label31.Name="label31";
			this.label31.Size=new System.Drawing.Size(468, 30);
			this.label31.TabIndex=26;
			this.label31.Text="If you enable this feature then unexpected shut-down of computer or software will save your extracted data, links and on restarting software, searched results will be recovered.";
			// 
			// checkBoxLoadLastSearchAndData
			// 
			this.checkBoxLoadLastSearchAndData.AutoSize=true;
			this.checkBoxLoadLastSearchAndData.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.checkBoxLoadLastSearchAndData.ForeColor=System.Drawing.Color.Black;
			this.checkBoxLoadLastSearchAndData.Location=new System.Drawing.Point(34, 169);
			this.checkBoxLoadLastSearchAndData.Name="checkBoxLoadLastSearchAndData";
			this.checkBoxLoadLastSearchAndData.Size=new System.Drawing.Size(293, 17);
			this.checkBoxLoadLastSearchAndData.TabIndex=25;
			this.checkBoxLoadLastSearchAndData.Text="Auto-load last saved searching data on starting software.";
			this.checkBoxLoadLastSearchAndData.UseVisualStyleBackColor=true;
			// 
			// checkBoxSaveUnprocesssedLinks
			// 
			this.checkBoxSaveUnprocesssedLinks.AutoSize=true;
			this.checkBoxSaveUnprocesssedLinks.Checked=true;
			this.checkBoxSaveUnprocesssedLinks.CheckState=System.Windows.Forms.CheckState.Checked;
			this.checkBoxSaveUnprocesssedLinks.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.checkBoxSaveUnprocesssedLinks.ForeColor=System.Drawing.Color.Black;
			this.checkBoxSaveUnprocesssedLinks.Location=new System.Drawing.Point(34, 143);
			this.checkBoxSaveUnprocesssedLinks.Name="checkBoxSaveUnprocesssedLinks";
			this.checkBoxSaveUnprocesssedLinks.Size=new System.Drawing.Size(263, 17);
			this.checkBoxSaveUnprocesssedLinks.TabIndex=24;
			this.checkBoxSaveUnprocesssedLinks.Text="Save unprocessed pages links to avoid recrawling";
			this.checkBoxSaveUnprocesssedLinks.UseVisualStyleBackColor=true;
			// 
			// checkBoxSaveFetchedLinks
			// 
			this.checkBoxSaveFetchedLinks.AutoSize=true;
			this.checkBoxSaveFetchedLinks.Checked=true;
			this.checkBoxSaveFetchedLinks.CheckState=System.Windows.Forms.CheckState.Checked;
			this.checkBoxSaveFetchedLinks.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.checkBoxSaveFetchedLinks.ForeColor=System.Drawing.Color.Black;
			this.checkBoxSaveFetchedLinks.Location=new System.Drawing.Point(34, 117);
			this.checkBoxSaveFetchedLinks.Name="checkBoxSaveFetchedLinks";
			this.checkBoxSaveFetchedLinks.Size=new System.Drawing.Size(251, 17);
			this.checkBoxSaveFetchedLinks.TabIndex=23;
			this.checkBoxSaveFetchedLinks.Text="Save processed pages links to avoid recrawling";
			this.checkBoxSaveFetchedLinks.UseVisualStyleBackColor=true;
			// 
			// label32
			// 
			this.label32.AutoSize=true;
			this.label32.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label32.Location=new System.Drawing.Point(303, 87);
			this.label32.Name="label32";
			this.label32.Size=new System.Drawing.Size(45, 13);
			this.label32.TabIndex=22;
			this.label32.Text="records.";
			// 
			// textBoxAutoSaveNumRecords
			// 
			this.textBoxAutoSaveNumRecords.BackColor=System.Drawing.SystemColors.Info;
			this.textBoxAutoSaveNumRecords.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxAutoSaveNumRecords.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.textBoxAutoSaveNumRecords.ForeColor=System.Drawing.Color.Black;
			this.textBoxAutoSaveNumRecords.Location=new System.Drawing.Point(200, 84);
			this.textBoxAutoSaveNumRecords.Name="textBoxAutoSaveNumRecords";
			this.textBoxAutoSaveNumRecords.Size=new System.Drawing.Size(100, 20);
			this.textBoxAutoSaveNumRecords.TabIndex=21;
			this.textBoxAutoSaveNumRecords.Text="100";
			this.textBoxAutoSaveNumRecords.KeyPress+=new System.Windows.Forms.KeyPressEventHandler(this.NumericOnly_KeyPress);
			// 
			// checkBoxAutoSaveGrid
			// 
			this.checkBoxAutoSaveGrid.AutoSize=true;
			this.checkBoxAutoSaveGrid.Checked=true;
			this.checkBoxAutoSaveGrid.CheckState=System.Windows.Forms.CheckState.Checked;
			this.checkBoxAutoSaveGrid.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.checkBoxAutoSaveGrid.ForeColor=System.Drawing.Color.Black;
			this.checkBoxAutoSaveGrid.Location=new System.Drawing.Point(34, 91);
			this.checkBoxAutoSaveGrid.Name="checkBoxAutoSaveGrid";
			this.checkBoxAutoSaveGrid.Size=new System.Drawing.Size(167, 17);
			this.checkBoxAutoSaveGrid.TabIndex=20;
			this.checkBoxAutoSaveGrid.Text="Save fetched data after every";
			this.checkBoxAutoSaveGrid.UseVisualStyleBackColor=true;
			// 
			// checkBoxAutoSave
			// 
			this.checkBoxAutoSave.AutoSize=true;
			this.checkBoxAutoSave.Checked=true;
			this.checkBoxAutoSave.CheckState=System.Windows.Forms.CheckState.Checked;
			this.checkBoxAutoSave.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.checkBoxAutoSave.Location=new System.Drawing.Point(17, 65);
			this.checkBoxAutoSave.Name="checkBoxAutoSave";
			this.checkBoxAutoSave.Size=new System.Drawing.Size(112, 17);
			this.checkBoxAutoSave.TabIndex=19;
			this.checkBoxAutoSave.Text="Enable Auto-Save";
			this.checkBoxAutoSave.UseVisualStyleBackColor=true;
			// 
			// groupBox11
			// 
			this.groupBox11.Anchor=((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox11.Controls.Add(this.label19);
			this.groupBox11.Controls.Add(this.textBoxProxyPortNumber);
			this.groupBox11.Controls.Add(this.label20);
			this.groupBox11.Controls.Add(this.comboBoxProxyServer);
			this.groupBox11.Controls.Add(this.textBoxProxyPassword);
			this.groupBox11.Controls.Add(this.label21);
			this.groupBox11.Controls.Add(this.label22);
			this.groupBox11.Controls.Add(this.textBoxProxyAddress);
			this.groupBox11.Controls.Add(this.textBoxProxyUsername);
			this.groupBox11.Controls.Add(this.label23);
			this.groupBox11.Controls.Add(this.label24);
			this.groupBox11.ForeColor=System.Drawing.Color.Blue;
			this.groupBox11.Location=new System.Drawing.Point(6, 259);
			this.groupBox11.Name="groupBox11";
			this.groupBox11.Size=new System.Drawing.Size(363, 193);
			this.groupBox11.TabIndex=23;
			this.groupBox11.TabStop=false;
			this.groupBox11.Text="Proxy Settings";
			// 
			// label19
			// 
			this.label19.AutoSize=true;
			this.label19.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label19.ForeColor=System.Drawing.Color.Blue;
			this.label19.Location=new System.Drawing.Point(38, 108);
			this.label19.Name="label19";
			this.label19.Size=new System.Drawing.Size(124, 13);
			this.label19.TabIndex=21;
			this.label19.Text="Proxy Authentication";
			// 
			// textBoxProxyPortNumber
			// 
			this.textBoxProxyPortNumber.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxProxyPortNumber.ForeColor=System.Drawing.Color.Black;
			this.textBoxProxyPortNumber.Location=new System.Drawing.Point(107, 78);
			this.textBoxProxyPortNumber.Name="textBoxProxyPortNumber";
			this.textBoxProxyPortNumber.ReadOnly=true;
			this.textBoxProxyPortNumber.Size=new System.Drawing.Size(239, 20);
			this.textBoxProxyPortNumber.TabIndex=20;
			this.textBoxProxyPortNumber.KeyPress+=new System.Windows.Forms.KeyPressEventHandler(this.NumericOnly_KeyPress);
			// 
			// label20
			// 
			this.label20.AutoSize=true;
			this.label20.ForeColor=System.Drawing.Color.Black;
			this.label20.Location=new System.Drawing.Point(32, 81);
			this.label20.Name="label20";
			this.label20.Size=new System.Drawing.Size(69, 13);
			this.label20.TabIndex=19;
			this.label20.Text="Port Number:";
			// 
			// comboBoxProxyServer
			// 
			this.comboBoxProxyServer.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxProxyServer.FlatStyle=System.Windows.Forms.FlatStyle.System;
			this.comboBoxProxyServer.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.comboBoxProxyServer.ForeColor=System.Drawing.Color.Black;
			this.comboBoxProxyServer.FormattingEnabled=true;
			this.comboBoxProxyServer.Location=new System.Drawing.Point(107, 17);
			this.comboBoxProxyServer.Name="comboBoxProxyServer";
			this.comboBoxProxyServer.Size=new System.Drawing.Size(239, 21);
			this.comboBoxProxyServer.TabIndex=9;
			this.comboBoxProxyServer.SelectedIndexChanged+=new System.EventHandler(this.comboBoxProxyServer_SelectedIndexChanged);
			// 
			// textBoxProxyPassword
			// 
			this.textBoxProxyPassword.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxProxyPassword.ForeColor=System.Drawing.Color.Black;
			this.textBoxProxyPassword.Location=new System.Drawing.Point(107, 161);
			this.textBoxProxyPassword.Name="textBoxProxyPassword";
			this.textBoxProxyPassword.ReadOnly=true;
			this.textBoxProxyPassword.Size=new System.Drawing.Size(239, 20);
			this.textBoxProxyPassword.TabIndex=15;
			this.textBoxProxyPassword.UseSystemPasswordChar=true;
			// 
			// label21
			// 
			this.label21.AutoSize=true;
			this.label21.ForeColor=System.Drawing.Color.Black;
			this.label21.Location=new System.Drawing.Point(45, 164);
			this.label21.Name="label21";
			this.label21.Size=new System.Drawing.Size(56, 13);
			this.label21.TabIndex=14;
			this.label21.Text="Password:";
			// 
			// label22
			// 
			this.label22.AutoSize=true;
			this.label22.ForeColor=System.Drawing.Color.Black;
			this.label22.Location=new System.Drawing.Point(6, 21);
			this.label22.Name="label22";
			this.label22.Size=new System.Drawing.Size(95, 13);
			this.label22.TabIndex=0;
			this.label22.Text="User Proxy Server:";
			// 
			// textBoxProxyAddress
			// 
			this.textBoxProxyAddress.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxProxyAddress.ForeColor=System.Drawing.Color.Black;
			this.textBoxProxyAddress.Location=new System.Drawing.Point(107, 48);
			this.textBoxProxyAddress.Name="textBoxProxyAddress";
			this.textBoxProxyAddress.ReadOnly=true;
			this.textBoxProxyAddress.Size=new System.Drawing.Size(239, 20);
			this.textBoxProxyAddress.TabIndex=11;
			// 
			// textBoxProxyUsername
			// 
			this.textBoxProxyUsername.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxProxyUsername.ForeColor=System.Drawing.Color.Black;
			this.textBoxProxyUsername.Location=new System.Drawing.Point(107, 131);
			this.textBoxProxyUsername.Name="textBoxProxyUsername";
			this.textBoxProxyUsername.ReadOnly=true;
			this.textBoxProxyUsername.Size=new System.Drawing.Size(239, 20);
			this.textBoxProxyUsername.TabIndex=13;
			// 
			// label23
			// 
			this.label23.AutoSize=true;
			this.label23.ForeColor=System.Drawing.Color.Black;
			this.label23.Location=new System.Drawing.Point(43, 135);
			this.label23.Name="label23";
			this.label23.Size=new System.Drawing.Size(58, 13);
			this.label23.TabIndex=12;
			this.label23.Text="Username:";
			// 
			// label24
			// 
			this.label24.AutoSize=true;
			this.label24.ForeColor=System.Drawing.Color.Black;
			this.label24.Location=new System.Drawing.Point(24, 51);
			this.label24.Name="label24";
			this.label24.Size=new System.Drawing.Size(77, 13);
			this.label24.TabIndex=10;
			this.label24.Text="Proxy Address:";
			// 
			// groupboxCrawlSettings
			// 
			this.groupboxCrawlSettings.Anchor=((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right)));
			this.groupboxCrawlSettings.Controls.Add(this.label38);
			this.groupboxCrawlSettings.Controls.Add(this.label41);
			this.groupboxCrawlSettings.Controls.Add(this.txtSearchEngineMaxDelay);
			this.groupboxCrawlSettings.Controls.Add(this.label40);
			this.groupboxCrawlSettings.Controls.Add(this.groupBox19);
			this.groupboxCrawlSettings.Controls.Add(this.txtSearchEngineMinDelay);
			this.groupboxCrawlSettings.Controls.Add(this.label39);
			this.groupboxCrawlSettings.Controls.Add(this.textBoxMaxSearchEnginePages);
			this.groupboxCrawlSettings.Controls.Add(this.label25);
			this.groupboxCrawlSettings.Controls.Add(this.checkBoxClearLogs);
			this.groupboxCrawlSettings.Controls.Add(this.checkBoxUserRandom);
			this.groupboxCrawlSettings.Controls.Add(this.label26);
			this.groupboxCrawlSettings.Controls.Add(this.comboBoxUserAgent);
			this.groupboxCrawlSettings.Controls.Add(this.textBoxDelay);
			this.groupboxCrawlSettings.Controls.Add(this.label27);
			this.groupboxCrawlSettings.Controls.Add(this.label28);
			this.groupboxCrawlSettings.Controls.Add(this.textBoxMaxPagesPerSearch);
			this.groupboxCrawlSettings.Controls.Add(this.textBoxMaxPerDomain);
			this.groupboxCrawlSettings.Controls.Add(this.label29);
			this.groupboxCrawlSettings.Controls.Add(this.label30);
			this.groupboxCrawlSettings.ForeColor=System.Drawing.Color.Blue;
			this.groupboxCrawlSettings.Location=new System.Drawing.Point(6, 3);
			this.groupboxCrawlSettings.Name="groupboxCrawlSettings";
			this.groupboxCrawlSettings.Size=new System.Drawing.Size(821, 250);
			this.groupboxCrawlSettings.TabIndex=22;
			this.groupboxCrawlSettings.TabStop=false;
			this.groupboxCrawlSettings.Text="Crawl Settings";
			// 
			// label38
			// 
			this.label38.AutoSize=true;
			this.label38.Location=new System.Drawing.Point(357, 176);
			this.label38.Name="label38";
			this.label38.Size=new System.Drawing.Size(69, 13);
			this.label38.TabIndex=31;
			this.label38.Text="(milliseconds)";
			// 
			// label41
			// 
			this.label41.AutoSize=true;
			this.label41.ForeColor=System.Drawing.Color.Black;
			this.label41.Location=new System.Drawing.Point(265, 175);
			this.label41.Name="label41";
			this.label41.Size=new System.Drawing.Size(33, 13);
			this.label41.TabIndex=30;
			this.label41.Text="Max.:";
			// 
			// txtSearchEngineMaxDelay
			// 
			this.txtSearchEngineMaxDelay.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSearchEngineMaxDelay.ForeColor=System.Drawing.Color.Black;
			this.txtSearchEngineMaxDelay.Location=new System.Drawing.Point(299, 172);
			this.txtSearchEngineMaxDelay.Name="txtSearchEngineMaxDelay";
			this.txtSearchEngineMaxDelay.Size=new System.Drawing.Size(58, 20);
			this.txtSearchEngineMaxDelay.TabIndex=29;
			this.txtSearchEngineMaxDelay.Text="10000";
			// 
			// label40
			// 
			this.label40.AutoSize=true;
			this.label40.ForeColor=System.Drawing.Color.Black;
			this.label40.Location=new System.Drawing.Point(119, 176);
			this.label40.Name="label40";
			this.label40.Size=new System.Drawing.Size(81, 13);
			this.label40.TabIndex=28;
			this.label40.Text="Minimum Delay:";
			// 
			// groupBox19
			// 
			this.groupBox19.Controls.Add(this.txtMaxPhonePerGooglePage);
			this.groupBox19.Controls.Add(this.label45);
			this.groupBox19.Controls.Add(this.txtMaxEmailPerGooglePage);
			this.groupBox19.Controls.Add(this.label44);
			this.groupBox19.Controls.Add(this.chkUseClipboadtoCopyData);
			this.groupBox19.Controls.Add(this.chkExtracDatafromSearchEngine);
			this.groupBox19.Controls.Add(this.chkUseBrowserToLoadSearchEnginePage);
			this.groupBox19.Controls.Add(this.chkSearchEnginePickExternalDomain);
			this.groupBox19.Controls.Add(this.chkSearchEngineRootDomain);
			this.groupBox19.Controls.Add(this.txtMaxSearchEngineResultURL);
			this.groupBox19.Controls.Add(this.label37);
			this.groupBox19.ForeColor=System.Drawing.Color.Blue;
			this.groupBox19.Location=new System.Drawing.Point(429, 42);
			this.groupBox19.Name="groupBox19";
			this.groupBox19.Size=new System.Drawing.Size(387, 203);
			this.groupBox19.TabIndex=23;
			this.groupBox19.TabStop=false;
			this.groupBox19.Text="Search Engine Crawl Settings";
			// 
			// txtMaxPhonePerGooglePage
			// 
			this.txtMaxPhonePerGooglePage.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtMaxPhonePerGooglePage.ForeColor=System.Drawing.Color.Black;
			this.txtMaxPhonePerGooglePage.Location=new System.Drawing.Point(309, 177);
			this.txtMaxPhonePerGooglePage.Name="txtMaxPhonePerGooglePage";
			this.txtMaxPhonePerGooglePage.Size=new System.Drawing.Size(62, 20);
			this.txtMaxPhonePerGooglePage.TabIndex=43;
			this.txtMaxPhonePerGooglePage.Text="0";
			// 
			// label45
			// 
			this.label45.AutoSize=true;
			this.label45.ForeColor=System.Drawing.Color.Black;
			this.label45.Location=new System.Drawing.Point(60, 180);
			this.label45.Name="label45";
			this.label45.Size=new System.Drawing.Size(246, 13);
			this.label45.TabIndex=42;
			this.label45.Text="Extract top phone from each google page(0 for all):";
			// 
			// txtMaxEmailPerGooglePage
			// 
			this.txtMaxEmailPerGooglePage.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtMaxEmailPerGooglePage.ForeColor=System.Drawing.Color.Black;
			this.txtMaxEmailPerGooglePage.Location=new System.Drawing.Point(309, 155);
			this.txtMaxEmailPerGooglePage.Name="txtMaxEmailPerGooglePage";
			this.txtMaxEmailPerGooglePage.Size=new System.Drawing.Size(62, 20);
			this.txtMaxEmailPerGooglePage.TabIndex=41;
			this.txtMaxEmailPerGooglePage.Text="0";
			// 
			// label44
			// 
			this.label44.AutoSize=true;
			this.label44.ForeColor=System.Drawing.Color.Black;
			this.label44.Location=new System.Drawing.Point(66, 160);
			this.label44.Name="label44";
			this.label44.Size=new System.Drawing.Size(240, 13);
			this.label44.TabIndex=40;
			this.label44.Text="Extract top email from each google page(0 for all):";
			// 
			// chkUseClipboadtoCopyData
			// 
			this.chkUseClipboadtoCopyData.AutoSize=true;
			this.chkUseClipboadtoCopyData.Checked=true;
			this.chkUseClipboadtoCopyData.CheckState=System.Windows.Forms.CheckState.Checked;
			this.chkUseClipboadtoCopyData.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.75F);
			this.chkUseClipboadtoCopyData.ForeColor=System.Drawing.Color.Black;
			this.chkUseClipboadtoCopyData.Location=new System.Drawing.Point(57, 134);
			this.chkUseClipboadtoCopyData.Name="chkUseClipboadtoCopyData";
			this.chkUseClipboadtoCopyData.RightToLeft=System.Windows.Forms.RightToLeft.Yes;
			this.chkUseClipboadtoCopyData.Size=new System.Drawing.Size(268, 19);
			this.chkUseClipboadtoCopyData.TabIndex=39;
			this.chkUseClipboadtoCopyData.Text="Use Clipboad to copy data from google page";
			this.chkUseClipboadtoCopyData.TextAlign=System.Drawing.ContentAlignment.TopLeft;
			this.chkUseClipboadtoCopyData.UseVisualStyleBackColor=true;
			// 
			// chkExtracDatafromSearchEngine
			// 
			this.chkExtracDatafromSearchEngine.AutoSize=true;
			this.chkExtracDatafromSearchEngine.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkExtracDatafromSearchEngine.ForeColor=System.Drawing.Color.Black;
			this.chkExtracDatafromSearchEngine.Location=new System.Drawing.Point(95, 110);
			this.chkExtracDatafromSearchEngine.Name="chkExtracDatafromSearchEngine";
			this.chkExtracDatafromSearchEngine.RightToLeft=System.Windows.Forms.RightToLeft.Yes;
			this.chkExtracDatafromSearchEngine.Size=new System.Drawing.Size(230, 17);
			this.chkExtracDatafromSearchEngine.TabIndex=26;
			this.chkExtracDatafromSearchEngine.Text="Extract data only from search engine pages";
			this.chkExtracDatafromSearchEngine.UseVisualStyleBackColor=true;
			this.chkExtracDatafromSearchEngine.CheckedChanged+=new System.EventHandler(this.chkExtracDatafromSearchEngine_CheckedChanged);
			// 
			// chkUseBrowserToLoadSearchEnginePage
			// 
			this.chkUseBrowserToLoadSearchEnginePage.AutoSize=true;
			this.chkUseBrowserToLoadSearchEnginePage.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkUseBrowserToLoadSearchEnginePage.ForeColor=System.Drawing.Color.Black;
			this.chkUseBrowserToLoadSearchEnginePage.Location=new System.Drawing.Point(66, 86);
			this.chkUseBrowserToLoadSearchEnginePage.Name="chkUseBrowserToLoadSearchEnginePage";
			this.chkUseBrowserToLoadSearchEnginePage.RightToLeft=System.Windows.Forms.RightToLeft.Yes;
			this.chkUseBrowserToLoadSearchEnginePage.Size=new System.Drawing.Size(259, 17);
			this.chkUseBrowserToLoadSearchEnginePage.TabIndex=25;
			this.chkUseBrowserToLoadSearchEnginePage.Text="Use browser to load Google search engine pages";
			this.chkUseBrowserToLoadSearchEnginePage.UseVisualStyleBackColor=true;
			// 
			// chkSearchEnginePickExternalDomain
			// 
			this.chkSearchEnginePickExternalDomain.AutoSize=true;
			this.chkSearchEnginePickExternalDomain.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkSearchEnginePickExternalDomain.ForeColor=System.Drawing.Color.Black;
			this.chkSearchEnginePickExternalDomain.Location=new System.Drawing.Point(41, 62);
			this.chkSearchEnginePickExternalDomain.Name="chkSearchEnginePickExternalDomain";
			this.chkSearchEnginePickExternalDomain.RightToLeft=System.Windows.Forms.RightToLeft.Yes;
			this.chkSearchEnginePickExternalDomain.Size=new System.Drawing.Size(284, 17);
			this.chkSearchEnginePickExternalDomain.TabIndex=24;
			this.chkSearchEnginePickExternalDomain.Text="Extract data from domains external to the root domains ";
			this.chkSearchEnginePickExternalDomain.UseVisualStyleBackColor=true;
			// 
			// chkSearchEngineRootDomain
			// 
			this.chkSearchEngineRootDomain.AutoSize=true;
			this.chkSearchEngineRootDomain.Checked=true;
			this.chkSearchEngineRootDomain.CheckState=System.Windows.Forms.CheckState.Checked;
			this.chkSearchEngineRootDomain.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkSearchEngineRootDomain.ForeColor=System.Drawing.Color.Black;
			this.chkSearchEngineRootDomain.Location=new System.Drawing.Point(19, 38);
			this.chkSearchEngineRootDomain.Name="chkSearchEngineRootDomain";
			this.chkSearchEngineRootDomain.RightToLeft=System.Windows.Forms.RightToLeft.Yes;
			this.chkSearchEngineRootDomain.Size=new System.Drawing.Size(306, 17);
			this.chkSearchEngineRootDomain.TabIndex=23;
			this.chkSearchEngineRootDomain.Text="Each searched domain in search egnine will be root domain";
			this.chkSearchEngineRootDomain.UseVisualStyleBackColor=true;
			// 
			// txtMaxSearchEngineResultURL
			// 
			this.txtMaxSearchEngineResultURL.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtMaxSearchEngineResultURL.ForeColor=System.Drawing.Color.Black;
			this.txtMaxSearchEngineResultURL.Location=new System.Drawing.Point(309, 14);
			this.txtMaxSearchEngineResultURL.Name="txtMaxSearchEngineResultURL";
			this.txtMaxSearchEngineResultURL.Size=new System.Drawing.Size(62, 20);
			this.txtMaxSearchEngineResultURL.TabIndex=22;
			this.txtMaxSearchEngineResultURL.Text="2";
			this.txtMaxSearchEngineResultURL.KeyPress+=new System.Windows.Forms.KeyPressEventHandler(this.NumericOnly_KeyPress);
			// 
			// label37
			// 
			this.label37.AutoSize=true;
			this.label37.ForeColor=System.Drawing.Color.Black;
			this.label37.Location=new System.Drawing.Point(19, 18);
			this.label37.Name="label37";
			this.label37.Size=new System.Drawing.Size(291, 13);
			this.label37.TabIndex=21;
			this.label37.Text="Pick maximum searched URL against each search keyword:";
			// 
			// txtSearchEngineMinDelay
			// 
			this.txtSearchEngineMinDelay.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSearchEngineMinDelay.ForeColor=System.Drawing.Color.Black;
			this.txtSearchEngineMinDelay.Location=new System.Drawing.Point(202, 173);
			this.txtSearchEngineMinDelay.Name="txtSearchEngineMinDelay";
			this.txtSearchEngineMinDelay.Size=new System.Drawing.Size(58, 20);
			this.txtSearchEngineMinDelay.TabIndex=26;
			this.txtSearchEngineMinDelay.Text="3000";
			// 
			// label39
			// 
			this.label39.AutoSize=true;
			this.label39.ForeColor=System.Drawing.Color.Blue;
			this.label39.Location=new System.Drawing.Point(27, 154);
			this.label39.Name="label39";
			this.label39.Size=new System.Drawing.Size(296, 13);
			this.label39.TabIndex=25;
			this.label39.Text="Search engine random crawl delay per request in milliseconds";
			// 
			// textBoxMaxSearchEnginePages
			// 
			this.textBoxMaxSearchEnginePages.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxMaxSearchEnginePages.ForeColor=System.Drawing.Color.Black;
			this.textBoxMaxSearchEnginePages.Location=new System.Drawing.Point(202, 72);
			this.textBoxMaxSearchEnginePages.Name="textBoxMaxSearchEnginePages";
			this.textBoxMaxSearchEnginePages.Size=new System.Drawing.Size(100, 20);
			this.textBoxMaxSearchEnginePages.TabIndex=20;
			this.textBoxMaxSearchEnginePages.Text="10000";
			this.textBoxMaxSearchEnginePages.KeyPress+=new System.Windows.Forms.KeyPressEventHandler(this.NumericOnly_KeyPress);
			// 
			// label25
			// 
			this.label25.AutoSize=true;
			this.label25.ForeColor=System.Drawing.Color.Black;
			this.label25.Location=new System.Drawing.Point(0, 75);
			this.label25.Name="label25";
			this.label25.Size=new System.Drawing.Size(200, 13);
			this.label25.TabIndex=19;
			this.label25.Text="Maximum Search engine Pages to Crawl:";
			// 
			// checkBoxClearLogs
			// 
			this.checkBoxClearLogs.AutoSize=true;
			this.checkBoxClearLogs.Checked=true;
			this.checkBoxClearLogs.CheckState=System.Windows.Forms.CheckState.Checked;
			this.checkBoxClearLogs.Location=new System.Drawing.Point(202, 200);
			this.checkBoxClearLogs.Name="checkBoxClearLogs";
			this.checkBoxClearLogs.Size=new System.Drawing.Size(224, 17);
			this.checkBoxClearLogs.TabIndex=18;
			this.checkBoxClearLogs.Text="Delete previous logs on every new search";
			this.checkBoxClearLogs.UseVisualStyleBackColor=true;
			// 
			// checkBoxUserRandom
			// 
			this.checkBoxUserRandom.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Right)));
			this.checkBoxUserRandom.AutoSize=true;
			this.checkBoxUserRandom.Location=new System.Drawing.Point(724, 20);
			this.checkBoxUserRandom.Name="checkBoxUserRandom";
			this.checkBoxUserRandom.Size=new System.Drawing.Size(91, 17);
			this.checkBoxUserRandom.TabIndex=17;
			this.checkBoxUserRandom.Text="Random User";
			this.checkBoxUserRandom.UseVisualStyleBackColor=true;
			// 
			// label26
			// 
			this.label26.AutoSize=true;
			this.label26.Location=new System.Drawing.Point(308, 131);
			this.label26.Name="label26";
			this.label26.Size=new System.Drawing.Size(69, 13);
			this.label26.TabIndex=16;
			this.label26.Text="(milliseconds)";
			// 
			// comboBoxUserAgent
			// 
			this.comboBoxUserAgent.Anchor=((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxUserAgent.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxUserAgent.FlatStyle=System.Windows.Forms.FlatStyle.System;
			this.comboBoxUserAgent.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.comboBoxUserAgent.ForeColor=System.Drawing.Color.Black;
			this.comboBoxUserAgent.FormattingEnabled=true;
			this.comboBoxUserAgent.Location=new System.Drawing.Point(202, 17);
			this.comboBoxUserAgent.Name="comboBoxUserAgent";
			this.comboBoxUserAgent.Size=new System.Drawing.Size(518, 21);
			this.comboBoxUserAgent.TabIndex=9;
			// 
			// textBoxDelay
			// 
			this.textBoxDelay.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxDelay.ForeColor=System.Drawing.Color.Black;
			this.textBoxDelay.Location=new System.Drawing.Point(202, 126);
			this.textBoxDelay.Name="textBoxDelay";
			this.textBoxDelay.Size=new System.Drawing.Size(100, 20);
			this.textBoxDelay.TabIndex=15;
			this.textBoxDelay.Text="1000";
			this.textBoxDelay.KeyPress+=new System.Windows.Forms.KeyPressEventHandler(this.NumericOnly_KeyPress);
			// 
			// label27
			// 
			this.label27.AutoSize=true;
			this.label27.ForeColor=System.Drawing.Color.Black;
			this.label27.Location=new System.Drawing.Point(43, 129);
			this.label27.Name="label27";
			this.label27.Size=new System.Drawing.Size(157, 13);
			this.label27.TabIndex=14;
			this.label27.Text="Pages Crawl Delay Per Domain:";
			// 
			// label28
			// 
			this.label28.AutoSize=true;
			this.label28.ForeColor=System.Drawing.Color.Black;
			this.label28.Location=new System.Drawing.Point(137, 21);
			this.label28.Name="label28";
			this.label28.Size=new System.Drawing.Size(63, 13);
			this.label28.TabIndex=0;
			this.label28.Text="User Agent:";
			// 
			// textBoxMaxPagesPerSearch
			// 
			this.textBoxMaxPagesPerSearch.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxMaxPagesPerSearch.ForeColor=System.Drawing.Color.Black;
			this.textBoxMaxPagesPerSearch.Location=new System.Drawing.Point(202, 45);
			this.textBoxMaxPagesPerSearch.Name="textBoxMaxPagesPerSearch";
			this.textBoxMaxPagesPerSearch.Size=new System.Drawing.Size(100, 20);
			this.textBoxMaxPagesPerSearch.TabIndex=11;
			this.textBoxMaxPagesPerSearch.Text="1000000";
			this.textBoxMaxPagesPerSearch.KeyPress+=new System.Windows.Forms.KeyPressEventHandler(this.NumericOnly_KeyPress);
			// 
			// textBoxMaxPerDomain
			// 
			this.textBoxMaxPerDomain.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxMaxPerDomain.ForeColor=System.Drawing.Color.Black;
			this.textBoxMaxPerDomain.Location=new System.Drawing.Point(202, 99);
			this.textBoxMaxPerDomain.Name="textBoxMaxPerDomain";
			this.textBoxMaxPerDomain.Size=new System.Drawing.Size(100, 20);
			this.textBoxMaxPerDomain.TabIndex=13;
			this.textBoxMaxPerDomain.Text="1000";
			this.textBoxMaxPerDomain.KeyPress+=new System.Windows.Forms.KeyPressEventHandler(this.NumericOnly_KeyPress);
			// 
			// label29
			// 
			this.label29.AutoSize=true;
			this.label29.ForeColor=System.Drawing.Color.Black;
			this.label29.Location=new System.Drawing.Point(24, 102);
			this.label29.Name="label29";
			this.label29.Size=new System.Drawing.Size(176, 13);
			this.label29.TabIndex=12;
			this.label29.Text="Maximum pages search per domain:";
			// 
			// label30
			// 
			this.label30.AutoSize=true;
			this.label30.ForeColor=System.Drawing.Color.Black;
			this.label30.Location=new System.Drawing.Point(72, 48);
			this.label30.Name="label30";
			this.label30.Size=new System.Drawing.Size(128, 13);
			this.label30.TabIndex=10;
			this.label30.Text="Maximum Pages to Crawl:";
			// 
			// btnCancelSettings
			// 
			this.btnCancelSettings.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancelSettings.BackColor=System.Drawing.Color.Gainsboro;
			this.btnCancelSettings.FlatAppearance.BorderColor=System.Drawing.Color.Black;
			this.btnCancelSettings.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnCancelSettings.ForeColor=System.Drawing.Color.Blue;
			this.btnCancelSettings.Location=new System.Drawing.Point(771, 544);
			this.btnCancelSettings.Name="btnCancelSettings";
			this.btnCancelSettings.Size=new System.Drawing.Size(75, 27);
			this.btnCancelSettings.TabIndex=1;
			this.btnCancelSettings.Text="Cancel";
			this.btnCancelSettings.UseVisualStyleBackColor=false;
			this.btnCancelSettings.Click+=new System.EventHandler(this.btnCancelSettings_Click);
			// 
			// btnApplySettings
			// 
			this.btnApplySettings.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Right)));
			this.btnApplySettings.BackColor=System.Drawing.Color.Gainsboro;
			this.btnApplySettings.FlatAppearance.BorderColor=System.Drawing.Color.Black;
			this.btnApplySettings.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnApplySettings.ForeColor=System.Drawing.Color.Blue;
			this.btnApplySettings.Location=new System.Drawing.Point(662, 544);
			this.btnApplySettings.Name="btnApplySettings";
			this.btnApplySettings.Size=new System.Drawing.Size(103, 27);
			this.btnApplySettings.TabIndex=2;
			this.btnApplySettings.Text="Apply Changes";
			this.btnApplySettings.UseVisualStyleBackColor=false;
			this.btnApplySettings.Click+=new System.EventHandler(this.btnApplySettings_Click);
			// 
			// button1
			// 
			this.button1.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left)));
			this.button1.BackColor=System.Drawing.Color.Gainsboro;
			this.button1.FlatAppearance.BorderColor=System.Drawing.Color.Black;
			this.button1.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.button1.ForeColor=System.Drawing.Color.Blue;
			this.button1.Location=new System.Drawing.Point(5, 544);
			this.button1.Name="button1";
			this.button1.Size=new System.Drawing.Size(164, 27);
			this.button1.TabIndex=3;
			this.button1.Text="Permanently Save All Settings";
			this.button1.UseVisualStyleBackColor=false;
			this.button1.Click+=new System.EventHandler(this.button1_Click);
			// 
			// Settings
			// 
			this.AutoScaleDimensions=new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(239)))), ((int)(((byte)(251)))));
			this.ClientSize=new System.Drawing.Size(853, 573);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.btnApplySettings);
			this.Controls.Add(this.btnCancelSettings);
			this.Controls.Add(this.tabSettings);
			this.Icon=((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox=false;
			this.Name="Settings";
			this.StartPosition=System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text="Settings";
			this.tabSettings.ResumeLayout(false);
			this.tabURLPasing.ResumeLayout(false);
			this.groupBox13.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.tabPhoneFilters.ResumeLayout(false);
			this.groupBox18.ResumeLayout(false);
			this.groupBox18.PerformLayout();
			this.groupBox9.ResumeLayout(false);
			this.groupBox9.PerformLayout();
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox15.ResumeLayout(false);
			this.groupBox16.ResumeLayout(false);
			this.groupBox17.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.tabRegex.ResumeLayout(false);
			this.tabRegex.PerformLayout();
			this.tabEmailFilters.ResumeLayout(false);
			this.groupBox14.ResumeLayout(false);
			this.groupBox14.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.tabContactTypes.ResumeLayout(false);
			this.groupBox10.ResumeLayout(false);
			this.groupBox10.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			this.tabPage1.ResumeLayout(false);
			this.groupBox20.ResumeLayout(false);
			this.groupBox20.PerformLayout();
			this.groupBox12.ResumeLayout(false);
			this.groupBox12.PerformLayout();
			this.groupBox11.ResumeLayout(false);
			this.groupBox11.PerformLayout();
			this.groupboxCrawlSettings.ResumeLayout(false);
			this.groupboxCrawlSettings.PerformLayout();
			this.groupBox19.ResumeLayout(false);
			this.groupBox19.PerformLayout();
			this.ResumeLayout(false);
		}
		/// <summary>
		/// Standard form disposal: the component container is released only on explicit disposal,
		/// and the base class then disposes the controls.
		/// </summary>
		protected override void Dispose( bool disposing ){
			// Skipped when finalizing, or while no container was ever assigned.
			if( disposing && (components != null) )
				components.Dispose();
			// Always called, so the base form releases its window and child controls.
			base.Dispose( disposing );
		}
	}
}
