/*
 * Drives the client's licence and start-up code through stubs and reflection. A fake server
 * service refuses every key and feeds LicenseRequestPresenter. The presenter's view is a
 * key-dialog stub that records what the presenter shows, and a message stub collects errors. A
 * second test runs the program's private SSL setup with the accept-all setting switched on, checks
 * the certificate callback it installs, and then restores both the setting and the callback. A
 * third opens the paper-docs generator form, fills two fields and presses its defaults button to
 * check that the typed values survive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Costs.ClientApi.Core.ServerInteraction.Interfaces;
using Costs.Controls;
using Costs.Licensing;
using Costs.Presentation.Presenters;
using Costs.Presentation.Rebranding.View;
using Mirivex.Controls.ControlWrappers;
using Mirivex.UICommon;
using Xunit;

namespace Costs.Tests.UI
{
    /// <summary>
    /// C01, licence step of the client's start: the key dialog's presenter asks the server to apply the key;
    /// a server that refuses (as this build's always does) leaves the dialog open and the start refused.
    /// </summary>
    public class ClientStartTests
    {
        // the server side of the licence check as the client sees it: no licence, every key refused
        private sealed class RefusingUtilityService : IUtilityService
        {
            /// <summary>
            /// Records each key the presenter hands over, in call order, so the test can check how
            /// the typed key was cleaned before it was sent.
            /// </summary>
            public readonly List<string> KeysSent = new List<string>();
            public bool RequiredAuthorization() => false;
            /// <summary>
            /// Forwards to GetRemoteLicenseInfo, so both read paths report the same refused licence
            /// and the same error text.
            /// </summary>
            public LicenseInfo GetLicenseInfo() => GetRemoteLicenseInfo();
            public LicenseInfo GetRemoteLicenseInfo() => new LicenseInfo { AllowedRun = false, Error = "Лицензия не найдена" };
            public LicenseInfo SetLicenseIfAllowedRun(string base64Key)
            {
                KeysSent.Add(base64Key);
                return new LicenseInfo { AllowedRun = false, Error = "Неверный ключ" };
            }
            public bool IsDbFailed() => false;
            public bool IsBackupFailed() => false;
            public string GetBackupTooOldWarning() => null;
            public string GetEeoBaseUrl() => null;
        }

        // the key dialog: a text box for the key, the shown licence text and the last answer
        private sealed class KeyDialog : Form, ILicenseRequestView
        {
            private readonly TextBox keyBox = new TextBox();
            public string LicenseText;
            public bool? LastKeyValid;
            public KeyDialog() { Controls.Add(keyBox); LicenseKey = new StringDataSourceEx(keyBox); }
            public event EventHandler ApplykeyClicked;
            /// <summary>
            /// The text is set before ApplykeyClicked is raised, as when a user types and then
            /// presses apply. In the other order the presenter would read the previous text.
            /// </summary>
            public void TypeKeyAndApply(string key) { keyBox.Text = key; ApplykeyClicked?.Invoke(this, EventArgs.Empty); }
            public void SetLicenseInfo(string licenseInfo) => LicenseText = licenseInfo;
            public void KeyValid(bool valid) => LastKeyValid = valid;
            public IDataSource<string> LicenseKey { get; }
            public bool IsModal => true;
            public void ShowInTab() { }
            /// <summary>
            /// Returns the current DialogResult without showing a window, so nothing blocks the
            /// test.
            /// </summary>
            public DialogResult ShowModal(bool notDispose = false) => DialogResult;
            public string Title { get => Text; set => Text = value; }
        }

        /// <summary>
        /// Only Error records anything, and both Question overloads answer false, so any
        /// confirmation the presenter asks for is declined.
        /// </summary>
        private sealed class Messages : IMessageView
        {
            public readonly List<string> Errors = new List<string>();
            public void Info(string text, string caption = null) { }
            public void Error(string text, string caption = null) => Errors.Add(text);
            public void Warning(string text, string caption = null) { }
            public bool Question(string text, string caption = null, bool defaultOk = true) => false;
            public bool Question(string text, string caption, string okText, string cancelText) => false;
            public bool? YesNoCancelQuestion(string text, string caption = null) => null;
        }

        [Fact]
        public void LicenceDialog_RefusedKey_StaysOpenAndShowsServerError()
        {
            var server = new RefusingUtilityService();
            var messages = new Messages();
            using (var dialog = new KeyDialog())
            {
                // No reference is kept: the test relies on the constructor alone to hook the
                // dialog's event and fill the licence text from the server.
                new LicenseRequestPresenter(null, dialog, server, messages);
                Assert.Contains("Лицензия не найдена", dialog.LicenseText);

                dialog.TypeKeyAndApply(" AAAA\r\nBBBB ");

                Assert.Equal(new[] { "AAAABBBB" }, server.KeysSent);
                // Assert.False on a bool? fails on null, so this also proves KeyValid was called,
                // with false.
                Assert.False(dialog.LastKeyValid);
                Assert.Equal(new[] { "Неверный ключ" }, messages.Errors);
            }
        }

        [Fact]
        public void Start_AcceptAllCertificatesSetting_StillRefusesAnInvalidServerCertificate()
        {
            // The setting is kept in registry storage, not in memory, which is why the finally
            // block writes 0 back.
            var settings = new Costs.KeyValueLib.KeyValueRegistryStorage();
            settings.SaveIntValue("AcceptAllCertificates", 1);
            try
            {
                // SetupSsl is private and static, so it is invoked by reflection with no target
                // and no arguments. It is expected to install ServicePointManager's process-wide
                // validation callback.
                typeof(Costs.Default.Program).GetMethod("SetupSsl", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, null);
                var check = System.Net.ServicePointManager.ServerCertificateValidationCallback;
                // The callback gets null sender, certificate and chain, so only the policy errors
                // decide the answer: a chain error is refused despite the setting, while None is
                // accepted.
                Assert.False(check(null, null, null, System.Net.Security.SslPolicyErrors.RemoteCertificateChainErrors));
                Assert.True(check(null, null, null, System.Net.Security.SslPolicyErrors.None));
            }
            finally
            {
                settings.SaveIntValue("AcceptAllCertificates", 0);
                // The callback is global to the process; clearing it returns later HTTPS calls to
                // default validation.
                System.Net.ServicePointManager.ServerCertificateValidationCallback = null;
            }
        }

        [Fact]
        public void RenewalRequestForm_DefaultsButton_KeepsTypedInnAndCustomer()
        {
            using (var form = new Costs.Presentation.Forms.PaperDocsGenerator.PaperDocsGeneratorForm())
            {
                // Show raises the form's Load, so the fields are typed into a form that has
                // already run its load-time setup.
                form.Show();
                // Find searches nested containers, and Single throws when a name is missing or
                // duplicated, so a renamed control fails the test at once.
                Control Find(string name) => form.Controls.Find(name, true).Single();
                Find("innTextBox").Text = "7707083893";
                Find("customerTextBox").Text = "ГБУ \"Школа № 1\"";

                ((Button)Find("simpleButtonDefaults")).PerformClick();

                Assert.Equal("7707083893", Find("innTextBox").Text);
                Assert.Equal("ГБУ \"Школа № 1\"", Find("customerTextBox").Text);
                // CollectRequest reads the fields back into a request object; its duration is
                // expected to be 12 months after the defaults button was pressed.
                var request = form.CollectRequest();
                Assert.Equal("7707083893", request.Inn);
                Assert.Equal(12, request.LicenseDurationMonths);
            }
        }
    }
}
