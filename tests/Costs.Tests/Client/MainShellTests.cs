/*
 * Drives the client's main shell against an in-process server and checks it the way a user sees
 * it: the main window, its menus, tabs opening, switching and closing, the notifications panel,
 * and the risk prompt shown after a failed database check. Every test class in the ServerFixture
 * collection shares one server, so any server state a test changes must be put back afterwards.
 * Each test builds its own ClientShell, reaches UI objects only through shell.Invoke or
 * shell.Post, and polls for results with shell.WaitFor. Each test ends by asserting that
 * shell.UiErrors is empty. The static helpers walk control trees or read private fields by
 * reflection, so the tests can find controls that have no public accessor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Costs.ClientApi.Core;
using Costs.Presentation.Forms.MainForm;
using Costs.Tests.Server;
using DevExpress.XtraBars.Docking2010.Views;
using Unity;
using Xunit;

namespace Costs.Tests.Client
{
    /// <summary>C02, the main shell behind the licence check: the main window with its menus, screens as tabs.</summary>
    [Collection(ServerCollection.Name)]
    public class MainShellTests
    {
        private readonly ServerFixture server;

        public MainShellTests(ServerFixture server) => this.server = server;

        /// <summary>
        /// Collects every ToolStripItem under root, depth first. If root is itself a ToolStrip its
        /// items come first, then those of each child control, at any depth.
        /// </summary>
        internal static IEnumerable<ToolStripItem> MenuItems(Control root)
        {
            // Local recursion: each item is followed by the items of its drop-down, so nested
            // submenus are flattened into one sequence in menu order.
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
        /// Lists every Button among root's descendants, each followed by the buttons nested inside
        /// it. Root itself is never included, even when it is a Button.
        /// </summary>
        internal static IEnumerable<Button> Buttons(Control root) =>
            root.Controls.Cast<Control>().SelectMany(c => (c is Button b ? new[] { b } : new Button[0]).Concat(Buttons(c)));

        [Fact]
        public void Main_window_comes_up_with_its_menus_and_a_menu_opens_a_screen_as_a_tab_that_closes()
        {
            using (var shell = new ClientShell(server))
            {
                // The tab view is read once and kept. Later lambdas query its document list
                // through Invoke without fetching it again.
                var view = shell.Invoke(() => shell.MainForm.DocumentManager.View);
                Assert.True(shell.Invoke(() => shell.MainForm.Visible));
                Assert.NotNull(shell.UIFactory);
                // the ribbon's "Справочники" drop-down lists the reference books in place, each by its caption
                var menu = shell.Invoke(() => MenuItems(shell.MainForm).OfType<ToolStripDropDownItem>().First(i => i.Text == "Справочники"));
                // The drop-down is opened first, and only items marked Available are taken, so the
                // captions collected match what the user would see in the open menu.
                var entries = shell.Invoke(() => { menu.ShowDropDown(); return menu.DropDownItems.Cast<ToolStripItem>().Where(i => i.Available).Select(i => i.Text).ToList(); });
                Assert.Contains("КБК", entries);
                Assert.Contains("Лимиты", entries);
                var item = shell.Invoke(() => menu.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "Поставщики"));
                // The count is taken as a baseline because the shell may already have documents
                // open when it starts. The later counts are checked relative to it.
                var before = shell.Invoke(() => view.Documents.Count);

                shell.Invoke(() => item.PerformClick());

                // Opening a screen is asynchronous, so the count is polled for up to 30 s rather
                // than read straight after the click.
                Assert.True(shell.WaitFor(() => view.Documents.Count == before + 1, TimeSpan.FromSeconds(30)));
                var doc = shell.Invoke(() => view.ActiveDocument);
                Assert.Contains("Поставщик", doc.Caption);
                // with a wide tab, a narrow one and another after it, the wide one is clicked after another and closed with a
                // middle click: that tab alone goes, the marked tab is the document shown, and a click on each tab shows it
                foreach (var text in new[] { "Источники финансирования", "КБК", "Поставщики" })
                    shell.Invoke(() => menu.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == text).PerformClick());
                // Four more than the baseline: one for the first Поставщики and three for this
                // loop. The second click on Поставщики therefore adds a tab of its own instead of
                // reusing the first one.
                Assert.True(shell.WaitFor(() => view.Documents.Count == before + 4, TimeSpan.FromSeconds(30)));
                // The wide tab: the Источники финансирования document, found by the start of its
                // caption.
                doc = shell.Invoke(() => view.Documents.First(d => d.Caption.StartsWith("Источники")));
                // Only one TabControl in the window may hold pages tagged with a BaseDocument.
                // Single fails if the strip is missing or appears twice.
                var strip = shell.Invoke(() => Controls(shell.MainForm).OfType<TabControl>().Single(t => t.TabPages.Cast<TabPage>().Any(p => p.Tag is BaseDocument)));
                bool Click(BaseDocument d, MouseButtons button) => shell.Invoke(() =>
                {
                    // The tab's page is found by its Tag, and the point chosen is the centre of
                    // that tab's rectangle within the strip.
                    var r = strip.GetTabRect(strip.TabPages.Cast<TabPage>().ToList().FindIndex(p => p.Tag == d));
                    foreach (var m in new[] { "OnMouseDown", "OnMouseUp" })
                        typeof(Control).GetMethod(m, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(strip, new object[] { new MouseEventArgs(button, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0) });
                    return true;
                });
                // A document counts as shown only when the strip's selected tab and the form's
                // active MDI child agree on it. Either one alone could be out of step.
                bool Shown(BaseDocument d) => shell.Invoke(() => strip.SelectedTab.Tag == d && shell.MainForm.ActiveMdiChild == d.Control);
                var first = shell.Invoke(() => view.Documents.First());
                Assert.True(Click(first, MouseButtons.Left) && shell.WaitFor(() => Shown(first), TimeSpan.FromSeconds(10)));
                Assert.True(Click(doc, MouseButtons.Left) && shell.WaitFor(() => Shown(doc), TimeSpan.FromSeconds(10)));
                Click(doc, MouseButtons.Middle);
                // The middle click removes exactly one of the four added tabs, leaving baseline +
                // 3.
                Assert.True(shell.WaitFor(() => view.Documents.Count == before + 3, TimeSpan.FromSeconds(10)));
                // Once the tab is closed, whichever tab the strip now marks as selected must also
                // be the document on display.
                Assert.True(shell.WaitFor(() => strip.SelectedTab.Tag is BaseDocument d && Shown(d), TimeSpan.FromSeconds(10)));
                foreach (var d in shell.Invoke(() => view.Documents.ToList()))
                    Assert.True(Click(d, MouseButtons.Left) && shell.WaitFor(() => Shown(d), TimeSpan.FromSeconds(10)), d.Caption);
                Assert.Empty(shell.UiErrors);
            }
        }

        [Fact]
        public void C02_the_notifications_panel_slides_out_from_its_tab_inside_the_window_and_lists_a_reminder_of_the_user()
        {
            using (var shell = new ClientShell(server))
            {
                // a purchase whose contract carries a reminder the user set on its card
                var date = DateTime.Today.AddDays(3);
                // A random six-character suffix from a new GUID makes the reminder text unique.
                // The later grid lookup by message then cannot match a reminder left behind by an
                // earlier run on the shared server.
                var text = "Проверить поставку " + Guid.NewGuid().ToString("N").Substring(0, 6);
                // The INN is "77030" followed by five random digits from 10000 to 99998, so each
                // run creates a distinct customer.
                var заказчик = new Costs.Domain.Заказчик("МКУ «Служба заказчика " + text + "»") { ИНН = "77030" + new Random().Next(10000, 99999), КПП = "770301001" };
                Assert.False(shell.ServiceFactory.GetЗаказчикService().Add(заказчик, true).IsFail);
                // The purchase uses the first purchase method the server lists under ФЗ_44. First
                // throws if the server has none.
                var способ = shell.ServiceFactory.GetСпособЗакупкиService().GetAll().First(x => x.Закон == global::Mirivex.Domain.Standard_1_2.Закон.ФЗ_44);
                var закупка = new Costs.Domain.Закупки.Закупка(способ, заказчик, new Costs.Domain.Контракты.Контракт(null, DateTime.Today) { НомерДоговора = "Д-" + text });
                закупка.ПользовательскиеУведомления.Add(new Costs.Domain.Закупки.ПользовательскоеУведомление { Дата = date, Текст = text });
                var saved = shell.ServiceFactory.GetЗакупкаService().Save(закупка, true);
                // The error text is built only so a failed assertion explains itself. It casts
                // saved.Errors to the validation result type to print its messages.
                Assert.False(saved.Errors.HasErrors(), ((global::Mirivex.Clr.Standard.ValidationResult)saved.Errors).ErrorsToString());

                // the panel's tab on the window's right edge slides it out, inside the window
                var view = shell.Invoke(() => Controls(shell.MainForm).OfType<Costs.Presentation.View.Уведомления.УведомленияViewControl>().Single());
                // The panel's tab is a Button captioned Уведомления somewhere in the window, and
                // exactly one must exist.
                var tab = shell.Invoke(() => Buttons(shell.MainForm).Single(b => b.Text == "Уведомления"));
                Assert.False(shell.Invoke(() => view.Visible));
                // Post queues the click without waiting, so the test thread can poll view.Visible
                // while the panel opens.
                shell.Post((Action)tab.PerformClick);
                Assert.True(shell.WaitFor(() => view.Visible, TimeSpan.FromSeconds(10)));
                var refresh = shell.Invoke(() => Buttons(view).Single(b => b.Text == "Обновить"));
                // Inside compares screen rectangles. The panel must lie wholly within the window's
                // client area, and its refresh button wholly within the panel.
                Assert.True(shell.Invoke(() => Inside(shell.MainForm, view) && Inside(view, refresh)));

                // its refresh fetches the notifications; the reminder's day picked in its calendar lists the reminder
                shell.Post((Action)refresh.PerformClick);
                // The calendar and the reminders grid are private fields of the view, and of its
                // details control, read by reflection.
                var calendar = Field<MonthCalendar>(view, "dateNavigator");
                var reminders = Field<global::Mirivex.Controls.DXGrid.DXGridView>(Field<Control>(view, "уведомленияDetailsControl"), "dxGridViewПользовательские");
                Assert.True(shell.WaitFor(() =>
                {
                    // The day after is picked first, so that picking the reminder's day is a
                    // change on every poll, even when that day is already selected.
                    calendar.SetDate(date.AddDays(1));
                    calendar.SetDate(date);
                    return reminders.Visible && reminders.GetItems<Costs.Domain.Контракты.УведомлениеПоЗакупкеПользовательское>().Any(x => x.Message == text);
                }, TimeSpan.FromSeconds(30)), shell.Invoke(() => $"grid shown {reminders.Visible}, {reminders.ItemsCount} rows; the server's: "
                    + string.Join("; ", shell.ServiceFactory.GetNotificationService().GetAll().Select(x => x.GetType().Name + " " + x.KeyDate.ToShortDateString()))));
                // the day's caption names it in the client's Russian
                Assert.Contains(date.ToString("dd MMMM yyyy", new System.Globalization.CultureInfo("ru-RU")), shell.Invoke(() => Field<DevExpress.XtraLayout.LayoutControlItem>(view, "layoutControlItemПодробно").Text));
                // with another day picked, the calendar paints the reminder's day in the reminders' colour
                var colour = Field<Costs.Presentation.View.Уведомления.УведомленияViewControlPalette>(view, "_palette")[Costs.Domain.Контракты.NotificationType.Пользовательское].ToArgb();
                // Picking another day leaves the reminder's day marked only by its colour, which
                // the next steps look for in the drawn calendar.
                Assert.True(shell.Invoke(() =>
                {
                    calendar.SetDate(date.AddDays(1));
                    using (var shot = new System.Drawing.Bitmap(calendar.Width, calendar.Height))
                    {
                        calendar.DrawToBitmap(shot, new System.Drawing.Rectangle(0, 0, shot.Width, shot.Height));
                        // Every pixel is scanned by a single index. For a 200-pixel-wide bitmap, i
                        // = 450 is x = 50, y = 2. The check passes if any pixel matches the
                        // reminder colour exactly.
                        return Enumerable.Range(0, shot.Width * shot.Height).Any(i => shot.GetPixel(i % shot.Width, i / shot.Width).ToArgb() == colour);
                    }
                }));

                // a second click on the tab slides it back
                shell.Post((Action)tab.PerformClick);
                // The second click hides the panel, and the test waits for Visible to become
                // false.
                Assert.True(shell.WaitFor(() => !view.Visible, TimeSpan.FromSeconds(10)));
                Assert.Empty(shell.UiErrors);
            }
        }

        /// <summary>
        /// Flattens the whole control tree under root: each child, then its descendants, depth
        /// first. Root itself is not included.
        /// </summary>
        private static IEnumerable<Control> Controls(Control root) => root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));

        /// <summary>
        /// Reads a private instance field by name and casts it to T. It throws if no field of that
        /// name is declared on owner's own runtime type.
        /// </summary>
        private static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(owner);

        /// <summary>Whether <paramref name="inner"/> lies wholly on screen inside <paramref name="outer"/>'s client area.</summary>
        internal static bool Inside(Control outer, Control inner) =>
            outer.RectangleToScreen(outer.ClientRectangle).Contains(inner.RectangleToScreen(inner.ClientRectangle));

        [Fact]
        public void A_failed_database_check_reported_by_the_server_asks_to_accept_the_risk_and_declining_closes_the_program()
        {
            // what the server's database check task records when the check fails
            var state = server.Container.Resolve<ServerStateInfo>();
            // Setting the failure time on the server's shared state makes the check look failed to
            // every client started after this point.
            state.DbCheckFailTimeUtc = DateTimeOffset.UtcNow;
            try
            {
                using (var shell = new ClientShell(server))
                {
                    AcceptRiskView prompt = null;
                    // The prompt is a separate open form, so it is searched among
                    // Application.OpenForms and captured into prompt once it appears.
                    Assert.True(shell.WaitFor(() => (prompt = Application.OpenForms.OfType<AcceptRiskView>().FirstOrDefault()) != null,
                        TimeSpan.FromSeconds(30)));
                    Assert.Contains("проблема с базой", shell.Invoke(() => prompt.WarningText));
                    var continueButton = shell.Invoke(() => Buttons(prompt).Single(b => b.Text == "Продолжить"));
                    // Продолжить stays disabled until the user agrees to the risk. The test never
                    // agrees.
                    Assert.False(shell.Invoke(() => continueButton.Enabled));

                    // closed without consent to the risk
                    shell.Invoke(() => prompt.Close());

                    // The window is checked directly rather than through shell.Invoke. Success
                    // means the form is disposed or has no window handle, which shows the program
                    // closed its main window.
                    Assert.True(SpinWait.SpinUntil(() => shell.MainForm.IsDisposed || !shell.MainForm.IsHandleCreated, TimeSpan.FromSeconds(30)));
                    Assert.Empty(shell.UiErrors);
                }
            }
            finally
            {
                // The failure time is cleared in finally, so the other tests sharing this server
                // see a passing database check even when this one fails.
                state.DbCheckFailTimeUtc = null;
            }
        }
    }
}
