using System;
using System.Text.RegularExpressions;

namespace BrideTor
{
	// Judges the e-mail candidates found in page text. One instance is shared by several
	// extraction threads: it keeps no state, and IsValidEmail never throws.
	public class RegexUtilities
	{
		// local part: runs of letters, digits and _%+- joined by single dots;
		// domain: labels of letters, digits and hyphens, not starting or ending with a hyphen;
		// top-level domain: two or more letters.
		private static readonly Regex addressPattern = new Regex(
			@"^[A-Za-z0-9_%+\-]+(?:\.[A-Za-z0-9_%+\-]+)*@(?:[A-Za-z0-9](?:[A-Za-z0-9\-]{0,61}[A-Za-z0-9])?\.)+(?<tld>[A-Za-z]{2,63})\z",
			RegexOptions.Compiled | RegexOptions.CultureInvariant,
			TimeSpan.FromMilliseconds(250));

		// Endings of file names that look like addresses, such as logo@2x.png.
		private static readonly string[] fileEndings = new string[] {
			"png", "jpg", "jpeg", "gif", "svg", "webp", "bmp", "css", "js" };

		public bool IsValidEmail(string email)
		{
			if (string.IsNullOrEmpty(email) || email.Length > 254)
			{
				return false;
			}
			try
			{
				Match match = addressPattern.Match(email);
				if (!match.Success || email.IndexOf('@') > 64)
				{
					return false;
				}
				string tld = match.Groups["tld"].Value;
				foreach (string ending in fileEndings)
				{
					if (string.Equals(tld, ending, StringComparison.OrdinalIgnoreCase))
					{
						return false;
					}
				}
				return true;
			}
			catch (RegexMatchTimeoutException)
			{
				return false;
			}
			catch (ArgumentException)
			{
				return false;
			}
		}
	}
}
