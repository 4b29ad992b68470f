/*
 * Pulls phone numbers and e-mail addresses out of crawled page content and passes each accepted
 * one to updateDatagrid, together with the page title, URL and grid row. ProcessPage handles each page. It drops
 * pages by URL and by required words, recovers the real target behind a Google result link and
 * reads the title. It then runs ExtractPhones for phones and ExtractEmails for e-mails according to the settings flags,
 * updates the counters and applies the row limit. ExtractPhones filters candidates by separator counts, the
 * digit range intMinLenPhone..intMaxLenPhone, excluded words in badcontact, pattern phoneRegex, IsDate's date test, the country codes in CountryCode
 * and filterContactMethod, and splits over-long runs on a single separator. ExtractRegexPhones, MatchWebPatterns, MatchIcqNumbers and MatchGTalkEmails run other
 * pattern lists over the tag-stripped text, while blnCondSearchStop, flag15 and the lockObject2 lock are shared by calls made
 * off the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;


namespace BrideTor
{
	public partial class WebLeadExtactor:Form
	{
		/// <summary>
		/// Decides whether a candidate looks like a date rather than a phone number. It takes the
		/// first match of the first pattern in settings._dateRegEx that yields three parts separated
		/// by '-' or '.'. It returns true only when the first or last part is a two-digit value from 1 to
		/// 31 and the first or last part is a four-digit year from 1971 to 2027. For example,
		/// "2015-03-12" gets hasYear from "2015" and dayState 2 from "12", so it counts as a date.
		/// </summary>
		private bool IsDate(string numDate)
		{
			try
			{
				// The Any pre-check skips the loop entirely when no date pattern matches at all.
				if (settings._dateRegEx.Any((string dateRegx) => Regex.Match(numDate, dateRegx).Success))
				{
					foreach (string dateRegex in settings._dateRegEx)
					{
						MatchCollection matches = Regex.Matches(numDate, dateRegex);

						if (matches.Count > 0)
						{
							// Only the first match of each pattern is examined; if it does not
							// split into three parts, the next pattern is tried.
							string date = matches[0].Groups[0].Value.ToLower().Trim();
							string[] parts = date.Split('-', '.');
							bool hasYear = false;
							int dayState = 0;

							if (parts.Length == 3)
							{
								// Non-digits are removed from each part, so the length tests below
								// count digits only.
								parts[0] = Regex.Replace(parts[0], "[^0-9]", "");
								parts[1] = Regex.Replace(parts[1], "[^0-9]", "");
								parts[2] = Regex.Replace(parts[2], "[^0-9]", "");
								
								// A two-digit middle part outside 1 to 31 rules out a date at
								// once; a middle part of any other length is not checked.
								if (parts[1].Length == 2)
								{
									if (Convert.ToInt32(parts[1]) > 0 && Convert.ToInt32(parts[1]) < 32)
									{
										// dayState 1 never makes a date on its own; only a
										// day-sized first or last part, which sets 2, counts.
										dayState = 1;
									}
									else
                                    {
										return false;
                                    }
								}
								switch (parts[0].Length)
								{
									case 4:
										if (Convert.ToInt32(parts[0]) > 1970 && Convert.ToInt32(parts[0]) < 2028)
										{
											hasYear = true;
										}
										break;
									case 2:
										if (Convert.ToInt32(parts[0]) > 0 && Convert.ToInt32(parts[0]) < 32)
										{
											dayState = 2;
										}
										break;
								}
								switch (parts[2].Length)
								{
									case 4:
										if (Convert.ToInt32(parts[2]) > 1970 && Convert.ToInt32(parts[2]) < 2028)
										{
											hasYear = true;
										}
										break;
									case 2:
										if (Convert.ToInt32(parts[2]) > 0 && Convert.ToInt32(parts[2]) < 32)
										{
											dayState = 2;
										}
										break;
								}
								
								// "12-05-2019" passes, while "05-13-99" fails because "99" is
								// neither a year nor a day.
								return dayState == 2 && hasYear;
							}
						}
					}
				}
			}
			catch (Exception)
			{
				// Any failure while parsing counts as not a date.
				return false;
			}
			// Reached when no pattern matched, or when no match produced three parts.
			return false;
		}

		/// <summary>
		/// Finds phone candidates in the tag-stripped text with pattern tel and sends each
		/// accepted one to updateDatagrid with type 1. found counts the numbers accepted so far, so Google
		/// result pages stop at settings.googleTopPhones; a value of zero there means no cap.
		/// </summary>
		private void ExtractPhones(string content, string title, string url, bool fromGoogle, int rowId)
		{
			try
			{
				string text = StripHTML(content);
				MatchCollection matches = Regex.Matches(text, tel);

				int found = 0;

				for (int i = 0; i < matches.Count; i++)
				{
					// The cap is checked once per outer match, so pieces split out of one long
					// match below are all processed before it applies again.
					if (fromGoogle && settings.googleTopPhones > 0 && found >= settings.googleTopPhones)
					{
						break;
					}

					// Cleaning keeps digits and the characters '+', '.', space, ',' and '-', so
					// the separator counts can be compared with the settings limits.
					string phone = Regex.Replace(matches[i].Groups[0].Value.ToLower().Trim(), "[^0-9+. ,-]", "");

					if (Regex.Matches(phone, "[-]").Count <= settings.Dashes && Regex.Matches(phone, "[.]").Count <= settings.Dots && Regex.Matches(phone, "[ ]").Count <= settings.Spaces && Regex.Matches(phone, ",").Count <= settings.Commas)
					{
						int digits = phone.Count((char o) => char.IsDigit(o));

						// A match with fewer than intMinLenPhone digits is dropped; one with more than intMaxLenPhone
						// digits may hold several numbers and is re-scanned for digit runs.
						if (digits >= intMinLenPhone)
						{
							if (digits > intMaxLenPhone)
							{
								// Each run is an optional '+' or '(' prefix followed by digit
								// groups joined by single '-', '/', '.' or whitespace characters.
								MatchCollection more = Regex.Matches(matches[i].Groups[0].Value.ToLower().Trim(), "([+(]?\\d+[)]?)([-/.\\s]?\\d+)+");

								for (int j = 0; j < more.Count; j++)
								{
									phone = Regex.Replace(more[j].Groups[0].Value.ToLower().Trim(), "[^0-9., +-]", "");
									digits = phone.Count((char o) => char.IsDigit(o));

									// A run still outside intMinLenPhone..intMaxLenPhone is split on whichever of '-',
									// ',', '.' or space occurs exactly once, tried in that order;
									// a run with no single separator is dropped. For example, if
									// intMaxLenPhone were 10, "555-1234 555-9876" has two dashes but one
									// space, so it splits into "555-1234" and "555-9876".
									if (digits < intMinLenPhone || digits > intMaxLenPhone)
									{
										char separator;

										if (Regex.Matches(phone, "-").Count == 1)
										{
											separator = '-';
										}
										else if (Regex.Matches(phone, ",").Count == 1)
										{
											separator = ',';
										}
										else if (Regex.Matches(phone, "[.]").Count == 1)
										{
											separator = '.';
										}
										else if (Regex.Matches(phone, "[ ]").Count == 1)
										{
											separator = ' ';
										}
										else
                                        {
											continue;
                                        }

										// Pieces that contain a badcontact word or fail pattern phoneRegex are
										// removed before the per-piece checks.
										IEnumerable<string> splitPhones = from candidate in phone.Split(new char[1]
										{
											separator
										})
																		  where badcontact == null || !badcontact.Any((string w) => candidate.ToLower().Contains(w.ToLower()))
																		  where Regex.Match(candidate, phoneRegex).Success
																		  select candidate;

										foreach (string splitPhone in splitPhones)
										{
											// Date-shaped pieces are skipped; when no date
											// patterns are configured, the date test is bypassed.
											if (!settings._dateRegEx.Any() || !IsDate(splitPhone))
											{
												// When CountryCode is non-empty, a piece must match the
												// prefix pattern or contain one of the CountryCode codes.
												if (CountryCode.Count > 0 && !Regex.Match(splitPhone, "([+(]?\\d{0,2}[)]?)").Success && !CountryCode.Any((string countryCode) => splitPhone.Contains(countryCode)))
												{
													continue;
												}

												if (splitPhone.Count(char.IsDigit) <= intMaxLenPhone)
												{
													// filterContactMethod is consulted only when CountryCode, MobileCodes or LandlineCodes has
													// entries, and it receives the piece; otherwise every
													// piece that gets this far is accepted.
													if (CountryCode.Count <= 0 && MobileCodes.Count <= 0 && LandlineCodes.Count <= 0 || filterContactMethod(splitPhone))
													{
														// The value passed to updateDatagrid keeps only digits, '+' and
														// '-'.
														updateDatagrid(1, Regex.Replace(splitPhone.Trim(), "[^0-9+-]", ""), title, url, rowId);
														found++;
													}
												}
											}
										}
									}
									else
									{
										// A run already within intMinLenPhone..intMaxLenPhone is checked as a whole
										// through the same chain: excluded words, pattern phoneRegex, the
										// date test, country codes, the digit maximum and filterContactMethod.
										if (badcontact != null && badcontact.Any((string w) => more[j].Groups[0].Value.ToLower().Contains(w.ToLower())))
										{
											continue;
										}

										if (Regex.Match(more[j].Groups[0].Value, phoneRegex).Success)
										{
											if (!settings._dateRegEx.Any() || !IsDate(more[j].Groups[0].Value))
											{
												if (CountryCode.Count <= 0 || Regex.Match(phone, "([+(]?\\d{0,2}[)]?)").Success || CountryCode.Any((string countryCode) => phone.Contains(countryCode)))
												{
													if (phone.Count(char.IsDigit) <= intMaxLenPhone)
													{
														if (CountryCode.Count <= 0 && MobileCodes.Count <= 0 && LandlineCodes.Count <= 0 || filterContactMethod(phone))
														{
															updateDatagrid(1, Regex.Replace(phone.Trim(), "[^0-9+-]", ""), title, url, rowId);
															found++;
														}
													}
												}
											}
										}
									}
								}
							}
							else
							{
								// A match with intMinLenPhone..intMaxLenPhone digits needs no splitting. Exclusions and
								// pattern phoneRegex are tested on the raw match text, and the remaining
								// checks on the cleaned string.
								if (badcontact != null && badcontact.Any((string w) => matches[i].Groups[0].Value.ToLower().Contains(w.ToLower())))
								{
									continue;
								}

								if (Regex.Match(matches[i].Groups[0].Value, phoneRegex).Success)
								{
									if (!settings._dateRegEx.Any() || !IsDate(matches[i].Groups[0].Value))
									{
										if (CountryCode.Count <= 0 || Regex.Match(phone, "([+(]?\\d{0,2}[)]?)").Success || CountryCode.Any((string countryCode) => phone.Contains(countryCode)))
										{
											if (phone.Count(char.IsDigit) <= intMaxLenPhone)
											{
												if (CountryCode.Count <= 0 && MobileCodes.Count <= 0 && LandlineCodes.Count <= 0 || filterContactMethod(phone))
												{
													updateDatagrid(1, Regex.Replace(phone.Trim(), "[^0-9+-]", ""), title, url, rowId);
													found++;
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Finds e-mail candidates with pattern emailRegex in the raw content rather than stripped text, so
		/// addresses inside tags can match. A candidate must be accepted by regexUtilities.IsValidEmail, must
		/// contain an emailMustHave entry when emailMustHave is non-empty, and must contain no badmailservs entry; updateDatagrid then receives
		/// it in lower case.
		/// </summary>
		private void ExtractEmails(string content, string title, string url, bool fromGoogle, int rowId)
		{
			try
			{
				int found = 0;
				MatchCollection mc = Regex.Matches(content, emailRegex);

				for (int i = 0; i < mc.Count; i++)
				{
					// Google result pages stop at settings.googleTopEmails accepted addresses; a
					// value of zero means no cap.
					if (fromGoogle && settings.googleTopEmails > 0 && found >= settings.googleTopEmails)
					{
						break;
					}

					if (regexUtilities.IsValidEmail(mc[i].Groups[0].Value))
					{
						if (emailMustHave != null && emailMustHave.Count > 0 && !emailMustHave.Any((string ext) => mc[i].Groups[0].Value.Contains(ext)))
						{
							continue;
						}

						if (badmailservs != null && badmailservs.Count > 0 && badmailservs.Any((string exclude) => mc[i].Groups[0].Value.ToLower().Contains(exclude.ToLower())))
						{
							continue;
						}

						// Type 0 is the default, and the checks run in order with the first match
						// winning. A hotmail address gets type 4 when settings.bMSN is set and type 0
						// when it is not, even if another flag is set.
						int type = 0;

						if (settings.bMSN && (mc[i].Groups[0].Value.Contains("hotmail.") || mc[i].Groups[0].Value.Contains("msn.")))
						{
							type = 4;
						}
						else if (settings.bYahoo && mc[i].Groups[0].Value.Contains("yahoo."))
						{
							type = 7;
						}
						else if (settings.bGoogle && mc[i].Groups[0].Value.Contains("gmail."))
						{
							type = 8;
						}

						// found is incremented before updateDatagrid runs, so it counts every address that
						// passed the filters.
						found++;
						updateDatagrid(type, mc[i].Groups[0].Value.ToLower(), title, url, rowId);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Runs each pattern in webRegexList over the tag-stripped text and passes matches whose trimmed
		/// length is 5 to 32 characters to TrimNonAlphanumeric.
		/// </summary>
		private void MatchWebPatterns(string content, string title, string url)
		{
			try
			{
				string text = StripHTML(content);

				foreach (MatchCollection matches in from pattern in webRegexList
												 select Regex.Matches(text, pattern))
				{
					for (int n = 0; n < matches.Count; n++)
					{
						if (matches[n].Groups[0].Value.ToLower().Trim().Length >= 5 && matches[n].Groups[0].Value.ToLower().Trim().Length <= 32)
						{
						    string trimmed = TrimNonAlphanumeric(matches[n].Groups[0].Value);

							int length = trimmed.Length;
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Runs ExtractPhones's phone filter chain over the matches of every pattern in RegEx. Candidates that
		/// pass are given to filterContactMethod when CountryCode, MobileCodes or LandlineCodes has entries, and updateDatagrid is not called here.
		/// </summary>
		private void ExtractRegexPhones(string content, string title, string url)
		{
			try
			{
				string text = StripHTML(content);

				foreach (MatchCollection mc in from pattern in RegEx
											   select Regex.Matches(text, pattern))
				{
					for (int i = 0; i < mc.Count; i++)
					{
						string phone = Regex.Replace(mc[i].Groups[0].Value.ToLower().Trim(), "[^0-9+. ,-]", "");

						if (Regex.Matches(phone, "[-]").Count <= settings.Dashes && Regex.Matches(phone, "[.]").Count <= settings.Dots && Regex.Matches(phone, "[ ]").Count <= settings.Spaces && Regex.Matches(phone, ",").Count <= settings.Commas)
						{
							int digits = phone.Count((char o) => char.IsDigit(o));

							if (digits >= intMinLenPhone)
							{
								if (digits > intMaxLenPhone)
								{
									// The run pattern here allows at most two digits in the prefix
									// group, unlike the one in ExtractPhones.
									MatchCollection more = Regex.Matches(mc[i].Groups[0].Value.ToLower().Trim(), "([+(]?\\d{0,2}[)]?)([-./\\s]?\\d+)+");

									for (int j = 0; j < more.Count; j++)
									{
										phone = Regex.Replace(more[j].Groups[0].Value.ToLower().Trim(), "[^0-9., +-]", "");
										digits = phone.Count((char o) => char.IsDigit(o));

										if (digits < intMinLenPhone || digits > intMaxLenPhone)
										{
											char separator;

											if (Regex.Matches(phone, "-").Count == 1)
											{
												separator = '-';
											}
											else if (Regex.Matches(phone, ",").Count == 1)
											{
												separator = ',';
											}
											else if (Regex.Matches(phone, "[.]").Count == 1)
											{
												separator = '.';
											}
											else if (Regex.Matches(phone, "[ ]").Count == 1)
											{
												separator = ' ';
											}
											else
                                            {
												continue;
                                            }

											IEnumerable<string> splitPhones = from candidate in phone.Split(new char[1]
											{
												separator
											})
																			  where badcontact == null || !badcontact.Any((string w) => candidate.ToLower().Contains(w.ToLower()))
																			  where Regex.Match(candidate, phoneRegex).Success
																			  select candidate;

											foreach (string splitPhone in splitPhones)
											{
												if (!settings._dateRegEx.Any() || !IsDate(splitPhone))
												{
													if (CountryCode.Count > 0 && !Regex.Match(splitPhone, "([+(]?\\d{0,2}[)]?)").Success && !CountryCode.Any((string countryCode) => splitPhone.Contains(countryCode)))
													{
														continue;
													}

													if (splitPhone.Count(char.IsDigit) > intMaxLenPhone)
													{
														continue;
													}

													if (CountryCode.Count > 0 || MobileCodes.Count > 0 || LandlineCodes.Count > 0)
													{
														filterContactMethod(splitPhone);
													}
												}
											}
										}
										else
										{
											if (badcontact != null && badcontact.Any((string w) => more[j].Groups[0].Value.ToLower().Contains(w.ToLower())))
											{
												continue;
                                            }

											if (Regex.Match(more[j].Groups[0].Value, phoneRegex).Success)
											{
												if (!settings._dateRegEx.Any() || !IsDate(more[j].Groups[0].Value))
												{
													if (CountryCode.Count <= 0 || Regex.Match(phone, "([+(]?\\d{0,2}[)]?)").Success || CountryCode.Any((string countryCode) => phone.Contains(countryCode)))
													{
														if (phone.Count(char.IsDigit) <= intMaxLenPhone)
														{
															if (CountryCode.Count > 0 || MobileCodes.Count > 0 || LandlineCodes.Count > 0)
															{
																filterContactMethod(phone);
															}
														}
													}
												}
											}
										}
									}
								}
								else
								{
									if (badcontact != null && badcontact.Any((string w) => mc[i].Groups[0].Value.ToLower().Contains(w.ToLower())))
									{
										continue;
									}

									if (Regex.Match(mc[i].Groups[0].Value, phoneRegex).Success)
									{
										if (!settings._dateRegEx.Any() || !IsDate(mc[i].Groups[0].Value))
										{
											if (CountryCode.Count <= 0 || Regex.Match(phone, "([+(]?\\d{0,2}[)]?)").Success || CountryCode.Any((string countryCode) => phone.Contains(countryCode)))
											{
												if (phone.Count(char.IsDigit) <= intMaxLenPhone)
												{
													if (CountryCode.Count > 0 || MobileCodes.Count > 0 || LandlineCodes.Count > 0)
													{
														filterContactMethod(phone);
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Same as MatchWebPatterns but with the patterns in lstICQnumbers, requiring a trimmed length of at least 5 and
		/// setting no upper bound.
		/// </summary>
		private void MatchIcqNumbers(string content, string title, string url)
		{
			try
			{
				string text = StripHTML(content);

				foreach (MatchCollection matches in from pattern in lstICQnumbers
												 select Regex.Matches(text, pattern))
				{
					for (int n = 0; n < matches.Count; n++)
					{
						if (matches[n].Groups[0].Value.ToLower().Trim().Length >= 5)
						{
						    string trimmed = TrimNonAlphanumeric(matches[n].Groups[0].Value);

							int length = trimmed.Length;
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Same as MatchIcqNumbers but with the patterns in lstGTalkEmailsTmp.
		/// </summary>
		private void MatchGTalkEmails(string content, string title, string url)
		{
			try
			{
				string text = StripHTML(content);

				foreach (MatchCollection matches in from pattern in lstGTalkEmailsTmp
												 select Regex.Matches(text, pattern))
				{
					for (int n = 0; n < matches.Count; n++)
					{
						if (matches[n].Groups[0].Value.ToLower().Trim().Length >= 5)
						{
						    string trimmed = TrimNonAlphanumeric(matches[n].Groups[0].Value);

							int length = trimmed.Length;
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Handles one fetched page, where content is the full HTML and rowId, the grid row, is passed through to
		/// updateDatagrid.
		/// </summary>
		private void ProcessPage(string content, string url, int rowId)
		{
            string rawContent = content;

            // The early exits, in order, are: isRegister(0) returns true, blnCondSearchStop has been set by the row
            // limit below, url contains a skipUrlList entry, or objList_Types_PageOnlyHaving is non-empty and the page contains none
            // of its words (compared case-insensitively).
            if (isRegister(0))
            {
				return;
			}

			if (blnCondSearchStop)
			{
				return;
			}

			if (url != "" && skipUrlList.Any(url.Contains))
			{
				return;
			}

			if (objList_Types_PageOnlyHaving != null && objList_Types_PageOnlyHaving.Count > 0 && !objList_Types_PageOnlyHaving.Any((string w) => rawContent.ToLower().Contains(w.ToLower())))
			{
				return;
			}

			string pageUrl = url;
			bool fromGoogle = false;

			// On Google pages the page address is replaced by the target taken from the query
			// string.
			if (url.Contains("google.com"))
			{
				fromGoogle = true;

				// Captures each value between '=' and the next '&'; a final value with no '&'
				// after it is not captured.
				Regex paramRegex = new Regex("(?<==).*?(?=&)", RegexOptions.IgnoreCase);

				MatchCollection values = paramRegex.Matches(url);

				for (int k = 0; k < values.Count; k++)
				{
					try
					{
						// Values with neither "http" nor a dot are skipped. Text that new Uri
						// rejects is skipped through the catch, and the first absolute URI found
						// becomes pageUrl in lower case.
						if (values[k].Groups[0].Value == string.Empty || !values[k].Groups[0].Value.Contains("http") && !values[k].Groups[0].Value.Contains("."))
						{
							continue;
						}

						Uri uri = new Uri(values[k].Groups[0].Value);

						if (!uri.IsAbsoluteUri)
						{
							continue;
						}

						pageUrl = values[k].Groups[0].Value.ToLower();
					}
					catch (Exception)
					{
						continue;
					}
					break;
				}
			}

			// The title is taken from the first title element of the raw HTML and is empty when
			// there is none.
			string title = Regex.Match(rawContent, "\\<title\\b[^>]*\\>\\s*(?<Title>[\\s\\S]*?)\\</title\\>", RegexOptions.IgnoreCase).Groups["Title"].Value;

			if (settings.bPhone)
			{
				ExtractPhones(rawContent, title, pageUrl, fromGoogle, rowId);
			}

			if (settings.bEmail)
			{
				ExtractEmails(rawContent, title, pageUrl, fromGoogle, rowId);
			}
			
			// g_numb_result counts every page that reaches this point, including pages where nothing was
			// found.
			Interlocked.Increment(ref g_numb_result);
			
			// Label updates are marshalled to the UI thread through dgvLeads.Invoke.
			if (lblPagesProcessed.InvokeRequired)
			{
				dgvLeads.Invoke((MethodInvoker)delegate
				{
					lblPagesProcessed.Text = g_numb_result+string.Empty;
				}
				);

			}

			if (lblPagesProcessed.InvokeRequired)
			{
				dgvLeads.Invoke((MethodInvoker)delegate
				{
					lblDomains.Text = set_domains.Count+string.Empty;
				}
				);

			}

			// The limit gate is skipped when bUserStop is set or when initResult equals gridPrinting; otherwise it applies
			// once the grid dgvLeads holds more than intValue10 rows.
			if (!bUserStop)
			{
				if (initResult != gridPrinting)
				{
					if (dgvLeads.RowCount > intValue10)
					{
						// Locking on lockObject2, with flag15 as a one-shot flag, means only the first thread
						// to cross the limit stops the crawl and shows message entryLic; later threads
						// find flag15 false. Setting blnCondSearchStop makes every later ProcessPage call return at the top.
						bool lockTaken = false;
						object syncRoot = lockObject2;

						try
						{
							Monitor.Enter(syncRoot, ref lockTaken);
							
							if (flag15)
							{
								blnCondSearchStop = true;
							
								StopAndLoad();
							
								flag15 = false;
							
								MessageBox.Show(entryLic);
							
								// When processor.Activate() returns 1, initResult is set to gridPrinting so that the gate
								// no longer applies, and backgroundWorker1 is started unless it is already busy.
								if (processor.Activate() == 1)
								{
									initResult = gridPrinting;
							
									btnHelp.Visible = false;
							
									toolStripSeparator19.Visible = false;
							
									if (!backgroundWorker1.IsBusy)
									{
										backgroundWorker1.RunWorkerAsync();
									}
							
									// The grid property is changed through Invoke so that it runs
									// on the grid's thread.
									dgvLeads.Invoke((MethodInvoker)delegate
									{
										dgvLeads.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
									}
									);
								}
							}
						}
						finally
						{
							// The lock is released only if Monitor.Enter actually took it.
							if (lockTaken)
							{
								Monitor.Exit(syncRoot);
							}
						}
					}
				}
			}
		}
	}
}
