/*
 * Drives the Settings dialog the way a user would, and checks what it writes to its files and what
 * it hands back as values. xUnit builds a new instance for each test, so the constructor snapshots
 * the files the dialog can write and Dispose puts them back. InDialog opens the dialog through a
 * main-form handler and queues the steps on the dialog itself. C reads named controls, and Press
 * invokes named handlers. Some tests start a second FormHost to see what a fresh start loads from
 * the files written by the first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BrideTor.Tests
{
    /// <summary>The Settings dialog, its files (through the INI stand-in) and its values.</summary>
    [Collection("window")]
    public class SettingsTests : IDisposable
    {
        // The files "save permanently" writes, kept aside so other tests see the shipped ones.
        private static readonly string[] Files = { "code.ini", "contactypes.ini", "URLFilters.dat", "PhoneFilters.dat", "pgh.dat", "omit.dat", "have.dat", "omitemail.dat", "ratesymb.dat", "dotsymb.dat" };
        /// <summary>
        /// A null value records that the file was absent, so Dispose deletes it instead of
        /// restoring it.
        /// </summary>
        private readonly Dictionary<string, byte[]> saved = new Dictionary<string, byte[]>();
        /// <summary>
        /// The test output folder, where the program reads these files and writes them back.
        /// </summary>
        private readonly string dir = AppDomain.CurrentDomain.BaseDirectory;

        public SettingsTests()
        {
            foreach (var f in Files)
                saved[f] = File.Exists(Path.Combine(dir, f)) ? File.ReadAllBytes(Path.Combine(dir, f)) : null;
        }

        public void Dispose()
        {
            foreach (var f in Files)
            {
                // Runs even when the test failed, so a later test never sees values written by an
                // earlier one.
                if (saved[f] != null) File.WriteAllBytes(Path.Combine(dir, f), saved[f]);
                else File.Delete(Path.Combine(dir, f));
            }
        }

        /// <summary>
        /// The cast throws when the named member is not of type T.
        /// </summary>
        private static T C<T>(Settings s, string name)
        {
            return (T)FormHost.Read(s, name);
        }

        private static void Press(Settings s, string handler)
        {
            // The handler is called with a null sender and EventArgs.Empty; none of the handlers
            // used here reads its arguments.
            typeof(Settings).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(s, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Opens the dialog through the main form's handler and runs the steps on it as a
        /// user would, message boxes answered by the host; the steps end with Apply or Cancel.</summary>
        private static void InDialog(FormHost host, string opener, Action<Settings> steps)
        {
            bool started = false;
            Exception error = null;
            // The host calls this for each dialog that opens. Only the first Settings dialog gets
            // the steps, so reopening it inside the steps does not run them again.
            host.OnDialog = d =>
            {
                if (d is Settings && !started)
                {
                    started = true;
                    // Queued with BeginInvoke, so the steps run from the dialog's own message loop
                    // after the callback has returned, not inside it.
                    d.BeginInvoke((MethodInvoker)(() =>
                    {
                        // On failure the dialog is cancelled, so Click can return instead of
                        // waiting on an open dialog; the error is rethrown below.
                        try { steps((Settings)d); }
                        catch (Exception ex) { error = ex; d.DialogResult = DialogResult.Cancel; }
                    }));
                }
                return true;
            };
            host.Click(opener);
            // Cleared so later dialogs in the same test are not intercepted.
            host.OnDialog = null;
            Assert.True(started, "the Settings dialog did not open");
            if (error != null) throw new Exception("in the dialog", error);
        }

        private const string Numbers = "Please enter a number in each numeric box";

        private static string[] Shown(FormHost host)
        {
            // Drops entries equal to "Settings", so only the texts the tests name are compared.
            return host.TakeMessages().Where(m => m != "Settings").ToArray();
        }

        /// <summary>Values changed in the dialog and saved permanently come back on the
        /// next start (code.ini and the .dat files through the INI stand-in), also with no omit.dat;
        /// the dialog opens again from the menu after Apply.</summary>
        [Fact]
        public void SavedSettingsComeBackOnNextStart()
        {
            using (var host = new FormHost())
            {
                InDialog(host, "btnOption_Click", d =>
                {
                    C<RichTextBox>(d, "richSkipURLParsing").Text = "skip.example";
                    C<ComboBox>(d, "cmbBoxPhoneMinLen").SelectedItem = 10;
                    C<TextBox>(d, "textBoxDelay").Text = "250";
                    C<CheckBox>(d, "chkboxDotDateYearLast").Checked = true;
                    C<TextBox>(d, "txtEmailAdditionalCol").Text = "Emails";
                    C<ComboBox>(d, "comboBoxCountry").SelectedItem = "United Kingdom";
                    // button1_Click is "save permanently", the step that writes code.ini and the
                    // .dat files. Apply then closes the dialog with these values in place.
                    Press(d, "button1_Click");
                    Press(d, "btnApplySettings_Click");
                });
                // The second opening comes from the menu handler, to show the dialog can be shown
                // again after Apply.
                InDialog(host, "lbSettings_Click", d =>
                {
                    Assert.Equal(10, C<ComboBox>(d, "cmbBoxPhoneMinLen").SelectedItem);
                    Press(d, "btnCancelSettings_Click");
                });
                Assert.Empty(Shown(host));
                Assert.Equal(10, host.Get<Settings>("settings").PhoneMinLen);
            }
            // Removing omit.dat checks that the next start still loads everything else.
            File.Delete(Path.Combine(dir, "omit.dat"));
            using (var host = new FormHost())
            {
                var s = host.Get<Settings>("settings");
                Assert.Equal(10, s.PhoneMinLen);
                Assert.Equal(250, s.Delay);
                Assert.Equal("Emails", s.strNewEmailCol);
                // These values were not touched in the dialog, so they keep the values shipped
                // with the program.
                Assert.Equal("NewPhone", s.strNewPhoneCol);
                Assert.Equal(",*;*:* *.*-*", s.strSepFax);
                Assert.Equal(3, s._dateRegEx.Count);
                Assert.Equal("United Kingdom", C<ComboBox>(s, "comboBoxCountry").SelectedItem);
                // The codes of the country chosen above come back from code.ini, shown separated
                // by tabs.
                Assert.Equal("+44\t0044", C<RichTextBox>(s, "richCountryCode").Text);
                // Compared after Trim, so only the typed text matters, not whitespace the box may
                // add.
                Assert.Equal("skip.example", C<RichTextBox>(s, "richSkipURLParsing").Text.Trim());
                Assert.Empty(Shown(host));
            }
        }

        /// <summary>Picking a country loads its codes from code.ini; saving writes them back there
        /// (whitespace becomes one space) and leaves the other countries alone.</summary>
        [Fact]
        public void CountryCodesLoadFromAndSaveToCodeIni()
        {
            using (var host = new FormHost())
            {
                var s = host.Get<Settings>("settings");
                var country = C<ComboBox>(s, "comboBoxCountry");
                var mobile = C<RichTextBox>(s, "richMobileCode");
                Assert.Contains("United States", country.Items.Cast<object>());
                // The controls are changed directly on the settings object, without opening the
                // dialog.
                host.Do(() =>
                {
                    country.SelectedItem = "United States";
                    Assert.Equal("+1\t001", C<RichTextBox>(s, "richCountryCode").Text);
                    Assert.Equal("", mobile.Text);
                    // Entered with a newline and a space: the file gets "201 202 203" and, after
                    // reselecting the country, the box shows them separated by tabs.
                    mobile.Text = "201\n202 203";
                    Press(s, "BtnSaveINI_Click");
                    // Index 0 is a country with no mobile codes, so the box is cleared;
                    // reselecting then shows the freshly saved codes.
                    country.SelectedIndex = 0;
                    Assert.Equal("", mobile.Text);
                    country.SelectedItem = "United States";
                    Assert.Equal("201\t202\t203", mobile.Text);
                    country.SelectedItem = "United Kingdom";
                    // Changing country replaces the box with that country's entry, so the saved
                    // codes did not spread to other entries.
                    Assert.Equal("07\t7", mobile.Text);
                });
                Assert.Contains("MC=201 202 203", File.ReadAllText(Path.Combine(dir, "code.ini")));
                Assert.Empty(Shown(host));
            }
        }

        /// <summary>A cleared number box is refused by "save permanently" (nothing written) and by
        /// Apply; a custom proxy is refused without an address, then without a port, and the
        /// dialog stays open; with both it is taken.</summary>
        [Fact]
        public void ApplyNeedsNumbersAndCustomProxyAddressAndPort()
        {
            using (var host = new FormHost())
            {
                InDialog(host, "btnOption_Click", d =>
                {
                    C<TextBox>(d, "txtSearchEngineMinDelay").Text = "";
                    // Both presses are refused because of the empty box, which gives the two
                    // Numbers messages expected at the end.
                    Press(d, "button1_Click");
                    Press(d, "btnApplySettings_Click");
                    Assert.True(d.Visible);
                    C<TextBox>(d, "txtSearchEngineMinDelay").Text = "1000";
                    // Index 1 is the custom proxy, which needs both an address and a port before
                    // Apply accepts it.
                    C<ComboBox>(d, "comboBoxProxyServer").SelectedIndex = 1;
                    Press(d, "btnApplySettings_Click");
                    Assert.True(d.Visible);
                    C<TextBox>(d, "textBoxProxyAddress").Text = "127.0.0.1";
                    Press(d, "btnApplySettings_Click");
                    Assert.True(d.Visible);
                    C<TextBox>(d, "textBoxProxyPortNumber").Text = "8080";
                    Press(d, "btnApplySettings_Click");
                });
                // The messages come in the order the presses were made: two for the empty number
                // box, then the address, then the port.
                Assert.Equal(new[] { Numbers, Numbers, "Please enter proxy server address", "Please enter proxy server port number" }, Shown(host));
                // Holds the re-entered 1000, not the box that was cleared.
                Assert.Contains("SearchEngineMinDelay=1000", File.ReadAllText(Path.Combine(dir, "code.ini")));
                var s = host.Get<Settings>("settings");
                Assert.Equal("127.0.0.1", s.ProxyAddress);
                Assert.Equal(8080, s.ProxyPortNumber);
            }
        }

        /// <summary>LoadSettings, run at each crawl start, turns the boxes into the values the crawl
        /// reads: phone lengths, special characters, codes, date patterns, contact columns; a
        /// cleared number box is refused with a message.</summary>
        [Fact]
        public void LoadSettingsGivesTheCrawlTheBoxValues()
        {
            using (var host = new FormHost())
            {
                var s = host.Get<Settings>("settings");
                var email = s.strNewEmailCol;
                host.Do(() =>
                {
                    C<ComboBox>(s, "cmbBoxPhoneMinLen").SelectedItem = 9;
                    C<ComboBox>(s, "cmbBoxPhoneMaxLen").SelectedItem = 16;
                    C<ComboBox>(s, "cmboxDashes").SelectedItem = 0;
                    C<RichTextBox>(s, "richMobileCode").Text = "07\t7";
                    C<CheckBox>(s, "chkboxDashDateYearFirst").Checked = false;
                    C<CheckBox>(s, "chkboxDotDateYearFirst").Checked = true;
                    C<TextBox>(s, "txtAdditionalPhoneCol").Text = "Ph";
                    // LoadSettings reads the control values into the properties asserted below.
                    s.LoadSettings();
                });
                Assert.Equal(9, s.PhoneMinLen);
                Assert.Equal(16, s.PhoneMaxLen);
                Assert.Equal(0, s.Dashes);
                Assert.Equal("07\t7", s.MobileCodes);
                // With the dash year-first box cleared and the dot year-first box checked, the
                // list holds dash day-first and dot year-first.
                Assert.Equal(new[] { @"\d{2}-\d{2}-\d{4}", @"\d{4}\.\d{2}\.\d{2}" }, s._dateRegEx);
                // "1990-12-05" only fits a dash year-first pattern, so it stops counting as a
                // date.
                Assert.False((bool)host.Call("IsDate", "1990-12-05"));
                Assert.Equal(email, s.strNewEmailCol);
                // "Ph" typed into the extra phone column box does not change strNewPhoneCol
                // through LoadSettings.
                Assert.Equal("NewPhone", s.strNewPhoneCol);
                host.Do(() =>
                {
                    C<TextBox>(s, "textBoxDelay").Text = "";
                    s.LoadSettings();
                });
                // A single Numbers message; the emptied delay box is the only numeric box left
                // empty.
                Assert.Equal(new[] { Numbers }, Shown(host));
            }
        }
    }
}
