/*
 * Runs the form's phone and e-mail extraction on sample text, with the lengths, code lists and
 * omit lists set as a crawl would set them. Found clears the found-contacts dictionary, calls the
 * named method, and returns the keys sorted. Each assertion therefore sees only what that one call
 * found, in a fixed order. Between calls, the tests change one list or switch at a time, so each
 * assertion shows the effect of that single rule.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace BrideTor.Tests
{
    /// <summary>
    /// The extraction rules a run applies to each page (ExtractPhones for phones, ExtractEmails for e-mails), with the
    /// lists and lengths set the way Start sets them from the settings.
    /// </summary>
    [Collection("window")]
    public class RuleTests
    {
        /// <summary>
        /// Sorting the keys lets the expected arrays be written in alphabetical order, whatever
        /// order the extraction found them in.
        /// </summary>
        private static List<string> Found(FormHost host, string method, string text)
        {
            host.Set("htTele", new ConcurrentDictionary<string, object>());
            host.Call(method, text, "", "", false, -1);
            return host.Get<ConcurrentDictionary<string, object>>("htTele").Keys.OrderBy(k => k).ToList();
        }

        private static void PhoneDefaults(FormHost host)
        {
            // Lengths count digits only: "+44 20 7946 0958" gives 442079460958, which is 12 digits
            // and inside 8 to 14.
            host.Set("intMinLenPhone", 8);
            host.Set("intMaxLenPhone", 14);
            // The pattern needs at least eight digits, with any non-digits between them; "ext 555
            // 0100" has only seven digits and fails.
            host.Set("phoneRegex", @"^\D*(?:\d\D*){8,}$");
        }

        [Fact]
        public void PhonesPassSeparatorLengthDateAndOmitRules()
        {
            using (var host = new FormHost())
            {
                PhoneDefaults(host);
                Assert.Equal(new[] { "442079460958" }, Found(host, "ExtractPhones", "Call +44 20 7946 0958 now"));
                Assert.Empty(Found(host, "ExtractPhones", "serial 1.2.3.4.5.6.7.8.9"));
                Assert.Empty(Found(host, "ExtractPhones", "ext 555 0100"));
                // "12-05-2019" falls under the default date patterns. The dotted form below passes
                // until a matching pattern is added to the settings' list.
                Assert.Empty(Found(host, "ExtractPhones", "since 12-05-2019"));
                host.Get<Settings>("settings")._dateRegEx.Add(@"\d{2}\.\d{2}\.\d{4}");
                Assert.Empty(Found(host, "ExtractPhones", "since 12.05.2019"));
                // Two numbers with a space between them are found as two separate keys.
                Assert.Equal(new[] { "0201234567", "0209876543" }, Found(host, "ExtractPhones", "lines 0201234567 0209876543"));
                // With "0958" listed in badcontact, the same number as above is no longer kept.
                host.Set("badcontact", new List<string> { "0958" });
                Assert.Empty(Found(host, "ExtractPhones", "Call +44 20 7946 0958 now"));
            }
        }

        [Fact]
        public void PhoneCodesMatchOnTheChosenSide()
        {
            using (var host = new FormHost())
            {
                PhoneDefaults(host);
                var settings = host.Get<Settings>("settings");
                // Only landline codes are used for now; mobile codes come into play at the switch
                // below.
                settings.bFetchLandline = true;
                settings.bFetchMobile = false;
                host.Set("CountryCode", new List<string> { "+44" });
                host.Set("LandlineCodes", new List<string> { "20" });
                // Side 0 matches the code right after the country code: 44 then 20 keeps
                // 442079460958, and 447700900123 (44 then 77) is dropped.
                host.Set("intPhoneFilterMatchSide", 0);
                Assert.Equal(new[] { "442079460958" }, Found(host, "ExtractPhones", "+442079460958 and +447700900123"));
                // Each piece of an over-long run is checked on its own.
                Assert.Equal(new[] { "442079460958" }, Found(host, "ExtractPhones", "+442079460958 0012025550123"));
                host.Set("CountryCode", new List<string>());
                // Side 1 matches at the end of the number, so the code "0958" keeps 442079460958.
                host.Set("intPhoneFilterMatchSide", 1);
                host.Set("LandlineCodes", new List<string> { "0958" });
                Assert.Equal(new[] { "442079460958" }, Found(host, "ExtractPhones", "+442079460958 and +447700900123"));
                // Side 2 matches anywhere in the number: 4477[0090]0123 contains "0090", and
                // 2079460958 does not.
                host.Set("intPhoneFilterMatchSide", 2);
                host.Set("LandlineCodes", new List<string> { "0090" });
                Assert.Equal(new[] { "447700900123" }, Found(host, "ExtractPhones", "+442079460958 and +447700900123"));
                settings.bFetchMobile = true;
                host.Set("MobileCodes", new List<string> { "77" });
                host.Set("CountryCode", new List<string> { "+1" });
                host.Set("LandlineCodes", new List<string> { "20" });
                host.Set("intPhoneFilterMatchSide", 0);
                // A number without one of the country codes is dropped whatever the other lists say.
                Assert.Empty(Found(host, "ExtractPhones", "7700900123 and +442079460958"));
                host.Set("CountryCode", new List<string>());
                // With no country codes, 7700900123 passes on the mobile code 77; 442079460958
                // starts with neither 20 nor 77, so it is dropped.
                Assert.Equal(new[] { "7700900123" }, Found(host, "ExtractPhones", "7700900123 and +442079460958"));
            }
        }

        [Fact]
        public void EmailsNeedValidityMustHaveAndNoOmittedWord()
        {
            using (var host = new FormHost())
            {
                const string page = "jane@acme.com, logo@2x.png, spam@junk.com and bob@other.org";
                Assert.Equal(new[] { "bob@other.org", "jane@acme.com", "spam@junk.com" }, Found(host, "ExtractEmails", page));
                host.Set("emailMustHave", new List<string> { "acme", "junk" });
                host.Set("badmailservs", new List<string> { "spam" });
                Assert.Equal(new[] { "jane@acme.com" }, Found(host, "ExtractEmails", page));
            }
        }
    }
}
