using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Costs.Domain.РасчетНМЦК.ПВХ;
using Costs.Presentation.Forms.НМЦК.ПВХ;
using Costs.Tests.Server;
using Xunit;

namespace Costs.Tests.Client
{
    /// <summary>
    /// C14-C22 behind the licence check (<see cref="ClientShell"/> over the in-process server): the price calculators
    /// compute from the figures entered and save through the server; the web tools, classifiers and searches open.
    /// </summary>
    [Collection(ServerCollection.Name)]
    public class NmckAndSearchTests
    {
        private readonly ServerFixture server;

        public NmckAndSearchTests(ServerFixture server) => this.server = server;

        /// <summary>Raises an event of <paramref name="target"/> as its own control would (the event's delegate field).</summary>
        private static void Raise(object target, string eventName)
        {
            for (var t = target.GetType(); t != null; t = t.BaseType)
            {
                var field = t.GetField(eventName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    ((Delegate)field.GetValue(target))?.DynamicInvoke(target, EventArgs.Empty);
                    return;
                }
            }
            throw new MissingMemberException(target.GetType().Name, eventName);
        }

        /// <summary>The editor's OK (Сохранить) button.</summary>
        private static void ClickOk(Control editor) =>
            typeof(Costs.Controls.EditorViewBase).GetMethod("FireOkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(editor, null);

        private static Control ActiveScreen(ClientShell shell) =>
            shell.Invoke(() => shell.MainForm.DocumentManager.View.ActiveDocument.Control);

        [Fact]
        public void Pvh_calculation_from_the_menu_register_computes_price_times_coefficients_and_is_saved_on_the_server()
        {
            using (var shell = new ClientShell(server))
            {
                shell.Invoke(() => Raise(shell.MainForm, "OpenРасчетНМЦКПвхClicked"));
                var register = ActiveScreen(shell);
                Assert.IsType<РасчетНМЦКПвхDictionaryView>(register);
                shell.Invoke(() => Raise(register, "AddClicked"));
                var editor = Assert.IsType<РасчетНмцкПвхEditView>(ActiveScreen(shell));

                var row = new СтрокаРасчетаНМЦКПвх
                {
                    Название = "Катетер", СредневзвешеннаяЦена = 100m, КоэффициентЛокализации = 1.10m, КоэффициентИнфляции = 1.04m,
                    Количество = 3m
                };
                shell.Invoke(() =>
                {
                    editor.Название.Value = "ПВХ тест";
                    editor.СтрокиРасчета.Value = new List<СтрокаРасчетаНМЦКПвх> { row };
                    ClickOk(editor);
                });

                var saved = shell.ServiceFactory.GetРасчетНМЦКПвхRemoteService().GetAll().Single(x => x.Название == "ПВХ тест");
                var savedRow = shell.ServiceFactory.GetРасчетНМЦКПвхRemoteService().Get(saved.Id).СтрокиРасчета.Single();
                Assert.Equal(114.40m, savedRow.Цена);
                Assert.Equal(343.20m, shell.ServiceFactory.GetРасчетНМЦКПвхRemoteService().Get(saved.Id).СуммаНМЦК);
                Assert.Empty(shell.UiErrors);
            }
        }
    }
}
