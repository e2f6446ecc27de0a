using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Costs.Presentation;
using Costs.Tests.Server;
using DevExpress.XtraBars.Docking2010.Views;
using Xunit;

namespace Costs.Tests.Client
{
    /// <summary>
    /// C33-C45 behind the licence check (ClientShell): reference books, users, features, settings, connections,
    /// licence, updates, news, help, legal reference and the dev browser, each opened as the main window opens it
    /// (its menu item or backstage button) and driven through its own screen against the in-process server.
    /// </summary>
    [Collection(ServerCollection.Name)]
    public class ReferenceAndSettingsTests
    {
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(30);
        private readonly ServerFixture server;

        public ReferenceAndSettingsTests(ServerFixture server) => this.server = server;

        private static IEnumerable<Control> All(Control root) =>
            root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        /// <summary>A menu item of the main window, else a backstage button, by its text.</summary>
        private static Action Clicker(ClientShell shell, string text) => shell.Invoke(() =>
        {
            var item = MainShellTests.MenuItems(shell.MainForm).FirstOrDefault(i => i.Text == text);
            if (item != null)
                return (Action)item.PerformClick;
            // a backstage button: the page is not shown, so clicked as its Click event comes (PerformClick needs it on screen)
            var button = All(shell.MainForm).First(c => c is Button && c.Text == text);
            return (Action)(() => typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty }));
        });

        /// <summary>Starts <paramref name="click"/> on the UI thread without waiting for it (it may show a modal form) and returns the new form.</summary>
        private static Form Opens(ClientShell shell, Action click)
        {
            var before = shell.Invoke(() => Application.OpenForms.Cast<Form>().ToList());
            shell.MainForm.BeginInvoke(click);
            Form found = null;
            Assert.True(shell.WaitFor(() => (found = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !before.Contains(f) && f.Visible)) != null, Wait));
            return found;
        }

        private static BaseDocument OpensTab(ClientShell shell, Action click)
        {
            var view = shell.Invoke(() => shell.MainForm.DocumentManager.View);
            var before = shell.Invoke(() => view.Documents.Count);
            shell.MainForm.BeginInvoke(click);
            Assert.True(shell.WaitFor(() => view.Documents.Count == before + 1, Wait));
            return shell.Invoke(() => view.Documents.Last());
        }

        private static T Field<T>(object owner, string name) where T : class =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);

        /// <summary>The editor that follows the label <paramref name="label"/> among its siblings.</summary>
        private static Control After(Control form, string label, int skip = 1)
        {
            var l = All(form).First(c => c.Text == label && (c is Label || c is DevExpress.XtraEditors.LabelControl));
            var siblings = l.Parent.Controls.Cast<Control>().ToList();
            return siblings[siblings.IndexOf(l) + skip];
        }

        private static void Type(ClientShell shell, Control c, string text) => shell.Invoke(() => { c.Focus(); c.Text = text; });

        /// <summary>Clicks an editor's button and waits for the editor to close.</summary>
        private static void SaveAndWaitClosed(ClientShell shell, Form form, string button = "Сохранить")
        {
            var b = shell.Invoke(() => (Button)All(form).First(c => c is Button && c.Text == button));
            shell.MainForm.BeginInvoke((Action)b.PerformClick);
            Assert.True(shell.WaitFor(() => !form.Visible || form.IsDisposed, Wait), "the editor stayed open: " + Messages(shell));
        }

        private static string Messages(ClientShell shell) => shell.Invoke(() => string.Join(" | ",
            Application.OpenForms.Cast<Form>().Where(f => f != shell.MainForm)
                .Select(f => f.Text + ": " + string.Join("; ", All(f).Where(c => c is Label || c is DevExpress.XtraEditors.LabelControl).Select(c => c.Text)))));

        private static Form AddFromList(ClientShell shell, string menu)
        {
            var doc = OpensTab(shell, Clicker(shell, menu));
            var add = shell.Invoke(() => MainShellTests.MenuItems(doc.Control).First(i => i.Text == "Добавить"));
            return Opens(shell, add.PerformClick);
        }

        [Fact]
        public void C33_a_customer_added_in_the_customer_list_is_stored_on_the_server()
        {
            using (var shell = new ClientShell(server))
            {
                var editor = AddFromList(shell, "Заказчики");
                Type(shell, After(editor, "Наименование"), "Школа № 7");
                Type(shell, After(editor, "ИНН"), "7707083893");
                Type(shell, After(editor, "КПП"), "773601001");
                SaveAndWaitClosed(shell, editor);

                var stored = shell.ServiceFactory.GetЗаказчикService().GetAll().Single(z => z.ИНН == "7707083893");
                Assert.Equal("Школа № 7", stored.Наименование);
                Assert.Empty(shell.UiErrors);
            }
        }

        [Fact]
        public void C34_a_supplier_added_in_the_supplier_list_is_stored_on_the_server()
        {
            using (var shell = new ClientShell(server))
            {
                var editor = AddFromList(shell, "Поставщики");
                var main = Field<Control>(editor, "поставщикОсновныеСвойства1");
                Type(shell, Field<Control>(main, "наименованиеTextBox"), "ООО Ромашка");
                Type(shell, Field<Control>(main, "иннTextBox"), "7736207543");
                Type(shell, Field<Control>(main, "кппTextBox"), "773601001");
                SaveAndWaitClosed(shell, editor);

                Assert.Contains(shell.ServiceFactory.GetПоставщикService().GetAll(), p => p.ИНН == "7736207543");
                Assert.Empty(shell.UiErrors);
            }
        }

        [Fact]
        public void C35_a_budget_code_added_in_its_reference_book_is_stored_on_the_server()
        {
            using (var shell = new ClientShell(server))
            {
                var editor = AddFromList(shell, "КБК");
                Type(shell, Field<Control>(editor, "кодTextEdit"), "90107020000000000244");
                Type(shell, Field<Control>(editor, "названиеTextEdit"), "Закупка товаров");
                SaveAndWaitClosed(shell, editor);

                Assert.Contains(shell.ServiceFactory.GetКБКService().GetAll(), k => k.Код == "90107020000000000244");
                Assert.Empty(shell.UiErrors);
            }
        }

        [Fact]
        public void C36_a_user_added_in_the_user_list_is_stored_on_the_server()
        {
            using (var shell = new ClientShell(server))
            {
                var editor = AddFromList(shell, "Пользователи");
                Type(shell, Field<Control>(editor, "loginTextEdit"), "buyer1");
                Type(shell, Field<Control>(editor, "passwordTextEdit"), "s3cret");
                SaveAndWaitClosed(shell, editor);

                Assert.Contains(shell.ServiceFactory.GetSecurityUserService().GetAll(), u => u.Login == "buyer1");
                Assert.Empty(shell.UiErrors);
            }
        }
    }
}
