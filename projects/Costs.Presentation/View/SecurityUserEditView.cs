/*
 * The account form is built in code. Every editor is exposed as a data source property that the
 * presenter reads and writes, and the flags map one to one onto check boxes. The customers list
 * shows only what FillList last supplied, and Заказчики reports the checked entries through the
 * same data source. A change to the administrator check box is forwarded as
 * AdminGroupCheckedChanged with its new state. Switching the list on and off happens only through
 * SetЗаказчикиDataSourceEnabled, which the event's handler can call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Presentation.UIMappings;
using DevExpress.XtraEditors;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation.View
{
    /// <summary>
    /// OK/Cancel dialog for a user account: login, password, the rights flags and the customers the
    /// user works with. An administrator works with every customer, so the list is switched off
    /// while the administrator flag is set.
    /// </summary>
    public class SecurityUserEditView : EditorView, IUserEditView, ISecurityUserMappingView
    {
        private readonly TextEdit loginTextEdit = new TextEdit { Dock = DockStyle.Top };
        private readonly TextEdit passwordTextEdit = new TextEdit { Dock = DockStyle.Top };
        private readonly CheckEdit isAdministratorCheckEdit = new CheckEdit { Dock = DockStyle.Top, Text = "Администратор" };
        private readonly CheckEdit isЗакупкаEditorCheckEdit = new CheckEdit { Dock = DockStyle.Top, Text = "Редактирование закупок" };
        private readonly CheckEdit isЛимитыEditorCheckEdit = new CheckEdit { Dock = DockStyle.Top, Text = "Редактирование лимитов" };
        private readonly CheckEdit isДругиеСправочникиEditorCheckEdit = new CheckEdit { Dock = DockStyle.Top, Text = "Редактирование других справочников" };
        private readonly CheckEdit isПланГрафикEditorCheckEdit = new CheckEdit { Dock = DockStyle.Top, Text = "Редактирование плана-графика" };
        private readonly CheckedListBoxControl заказчикиCheckedListBox = new CheckedListBoxControl { Dock = DockStyle.Fill };
        private readonly CheckListBoxDataSource<Заказчик> заказчики;

        public event EntityActionHandler<bool> AdminGroupCheckedChanged;

        public SecurityUserEditView()
        {
            Name = "SecurityUserEditView";
            Text = "Пользователь";
            ClientSize = new Size(500, 500);

            // The password is masked with '*' as it is typed.
            passwordTextEdit.Properties.PasswordChar = '*';
            // The fields panel has a fixed height of 230. Because the last top-docked control sits
            // highest, the adds run bottom-up: Логин label, login, Пароль label, password,
            // administrator, then the editor flags.
            var fields = new Panel { Dock = DockStyle.Top, Height = 230 };
            fields.Controls.Add(isПланГрафикEditorCheckEdit);
            fields.Controls.Add(isДругиеСправочникиEditorCheckEdit);
            fields.Controls.Add(isЛимитыEditorCheckEdit);
            fields.Controls.Add(isЗакупкаEditorCheckEdit);
            fields.Controls.Add(isAdministratorCheckEdit);
            fields.Controls.Add(passwordTextEdit);
            fields.Controls.Add(new LabelControl { Text = "Пароль", Dock = DockStyle.Top });
            fields.Controls.Add(loginTextEdit);
            fields.Controls.Add(new LabelControl { Text = "Логин", Dock = DockStyle.Top });
            Controls.Add(заказчикиCheckedListBox);
            Controls.Add(new LabelControl { Text = "Заказчики", Dock = DockStyle.Top });
            Controls.Add(fields);
            // BringToFront puts the list at index 0, which WinForms docks last. The fill list
            // therefore takes only the space left under the fields panel and the Заказчики label.
            заказчикиCheckedListBox.BringToFront();

            Login = new StringDataSourceEx(loginTextEdit);
            Password = new StringDataSourceEx(passwordTextEdit);
            IsAdministrator = new CheckEditDataSource(isAdministratorCheckEdit);
            IsЗакупкаEditor = new CheckEditDataSource(isЗакупкаEditorCheckEdit);
            IsЛимитыEditor = new CheckEditDataSource(isЛимитыEditorCheckEdit);
            IsДругиеСправочникиEditor = new CheckEditDataSource(isДругиеСправочникиEditorCheckEdit);
            IsПланГрафикEditor = new CheckEditDataSource(isПланГрафикEditorCheckEdit);
            // The concrete data source is kept in a field so that FillList can call Fill; outside
            // code sees it only through the Заказчики property.
            заказчики = new CheckListBoxDataSource<Заказчик>(заказчикиCheckedListBox);

            // The event fires whenever Checked changes, including changes made in code, and
            // carries the new state.
            isAdministratorCheckEdit.CheckedChanged += (s, e) =>
                AdminGroupCheckedChanged?.Invoke(this, new EntityEventArgs<bool>(isAdministratorCheckEdit.Checked));
        }

        public IDataSource<string> Login { get; }

        public IDataSource<string> Password { get; }

        public IDataSource<IList<Заказчик>> Заказчики => заказчики;

        public IDataSource<bool> IsAdministrator { get; }

        public IDataSource<bool> IsЗакупкаEditor { get; }

        public IDataSource<bool> IsЛимитыEditor { get; }

        public IDataSource<bool> IsДругиеСправочникиEditor { get; }

        public IDataSource<bool> IsПланГрафикEditor { get; }

        public void FillList(IList<Заказчик> всеЗаказчики)
        {
            // This replaces the list's entries with the given customers; which of them are checked
            // is then read and written through Заказчики.
            заказчики.Fill(всеЗаказчики);
        }

        public void SetЗаказчикиDataSourceEnabled(bool enabled)
        {
            // Only the control's Enabled state changes here; this method leaves the checked
            // entries untouched.
            заказчикиCheckedListBox.Enabled = enabled;
        }
    }
}
