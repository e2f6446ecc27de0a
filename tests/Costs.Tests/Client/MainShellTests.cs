/*
 * Drives the running desktop client from tests, through a ClientShell connected to the shared test
 * server. The first test finds a menu item by its text, clicks it, waits for a new tab to open,
 * then closes the tab. The second test marks the server's database check as failed. It then
 * expects a risk prompt whose Continue button starts disabled, and expects that closing the prompt
 * ends the main window. The two recursive helpers give the tests a flat list of every menu item or
 * button under a control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Costs.ClientApi.Core;
using Costs.Presentation.Forms.MainForm;
using Costs.Tests.Server;
using Unity;
using Xunit;

namespace Costs.Tests.Client
{
    /// <summary>C02, the main shell behind the licence check: the main window with its menus, screens as tabs.</summary>
    [Collection(ServerCollection.Name)]
    public class MainShellTests
    {
        private readonly ServerFixture server;

        /// <summary>
        /// xUnit supplies the same ServerFixture to every class in the ServerCollection, so state
        /// changed on this server is visible to the other tests in the collection.
        /// </summary>
        public MainShellTests(ServerFixture server) => this.server = server;

        /// <summary>
        /// Collects every ToolStripItem under a control, at any depth: ToolStrips nested in child
        /// controls and items nested in drop-down submenus are included, each item before its own
        /// children.
        /// </summary>
        internal static IEnumerable<ToolStripItem> MenuItems(Control root)
        {
            // Adds the item first, then recurses into its DropDownItems when it is a drop-down, so
            // a submenu such as a menu under a top-level menu is flattened too.
            IEnumerable<ToolStripItem> Walk(ToolStripItemCollection items) =>
                items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(
                    i is ToolStripDropDownItem d ? Walk(d.DropDownItems) : Enumerable.Empty<ToolStripItem>()));
            var found = new List<ToolStripItem>();
            if (root is ToolStrip strip)
                found.AddRange(Walk(strip.Items));
            foreach (Control c in root.Controls)
                found.AddRange(MenuItems(c));
            return found;
        }

        /// <summary>
        /// Depth-first list of Buttons among the descendants of root, excluding root itself; a
        /// Button's own children are searched as well.
        /// </summary>
        internal static IEnumerable<Button> Buttons(Control root) =>
            root.Controls.Cast<Control>().SelectMany(c => (c is Button b ? new[] { b } : new Button[0]).Concat(Buttons(c)));

        [Fact]
        public void Main_window_comes_up_with_its_menus_and_a_menu_opens_a_screen_as_a_tab_that_closes()
        {
            using (var shell = new ClientShell(server))
            {
                // Controls are read through shell.Invoke on the UI thread; the captured view is
                // then used only inside later Invoke calls.
                var view = shell.Invoke(() => shell.MainForm.DocumentManager.View);
                Assert.True(shell.Invoke(() => shell.MainForm.Visible));
                Assert.NotNull(shell.UIFactory);
                var item = shell.Invoke(() => MenuItems(shell.MainForm).First(i => i.Text == "Поставщики"));
                // The tab count is taken before the click so the test checks for exactly one more
                // tab, whatever tabs the shell opened at start-up.
                var before = shell.Invoke(() => view.Documents.Count);

                shell.Invoke(() => item.PerformClick());

                // The screen may open asynchronously after the click, so the count is polled for
                // up to 30 seconds instead of being read straight away.
                Assert.True(shell.WaitFor(() => view.Documents.Count == before + 1, TimeSpan.FromSeconds(30)));
                var doc = shell.Invoke(() => view.ActiveDocument);
                Assert.Contains("Поставщик", doc.Caption);
                shell.Invoke(() => view.Close(doc));
                Assert.True(shell.WaitFor(() => view.Documents.Count == before, TimeSpan.FromSeconds(10)));
                Assert.Empty(shell.UiErrors);
            }
        }

        [Fact]
        public void A_failed_database_check_reported_by_the_server_asks_to_accept_the_risk_and_declining_closes_the_program()
        {
            // what the server's database check task records when the check fails
            var state = server.Container.Resolve<ServerStateInfo>();
            // Any non-null time counts as a failed check, and the client is created after this
            // point so that it sees the failure while starting up.
            state.DbCheckFailTimeUtc = DateTimeOffset.UtcNow;
            try
            {
                using (var shell = new ClientShell(server))
                {
                    AcceptRiskView prompt = null;
                    // The assignment inside the condition keeps the form that was found, so it can
                    // be used after the wait.
                    Assert.True(shell.WaitFor(() => (prompt = Application.OpenForms.OfType<AcceptRiskView>().FirstOrDefault()) != null,
                        TimeSpan.FromSeconds(30)));
                    Assert.Contains("проблема с базой", shell.Invoke(() => prompt.WarningText));
                    var continueButton = shell.Invoke(() => Buttons(prompt).Single(b => b.Text == "Продолжить"));
                    // With no consent to the risk given yet, Continue must not be usable.
                    Assert.False(shell.Invoke(() => continueButton.Enabled));

                    // closed without consent to the risk
                    shell.Invoke(() => prompt.Close());

                    // This is polled on the test thread, and it passes once the main form is
                    // disposed or no longer has a handle.
                    Assert.True(SpinWait.SpinUntil(() => shell.MainForm.IsDisposed || !shell.MainForm.IsHandleCreated, TimeSpan.FromSeconds(30)));
                    Assert.Empty(shell.UiErrors);
                }
            }
            finally
            {
                // Reset even when an assertion fails, so later tests that share this server do not
                // start with a failed database check.
                state.DbCheckFailTimeUtc = null;
            }
        }
    }
}
