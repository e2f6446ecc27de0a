using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Costs.Controls;
using Costs.Domain.Контракты;
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common;
using Costs.Presentation.Licensing;
using DevExpress.XtraEditors;

namespace Costs.Presentation.View.ОтправкаНаООС
{
    /// <summary>
    /// The "send to EIS" panel of a purchase: one choice among the upload actions, the execution information to send
    /// (for the execution action), the option to resend a version that failed the format check under a given id, and
    /// the "check for errors" and "send" buttons, which raise their events with the chosen action.
    /// </summary>
    public class ОтправкаНаООСControl : XtraUserControl, IОтправкаНаООСControl
    {
        private static readonly (ВыгрузитьВЕисAction action, string caption)[] Actions =
        {
            (ВыгрузитьВЕисAction.Извещение, "Извещение"),
            (ВыгрузитьВЕисAction.ИзменениеИзвещения, "Изменение извещения"),
            (ВыгрузитьВЕисAction.ОтменаОпределенияПоставщика, "Отмена определения поставщика"),
            (ВыгрузитьВЕисAction.Контракт, "Контракт"),
            (ВыгрузитьВЕисAction.ОтправкаИзмененияИнформацииОКонтракте, "Изменение информации о контракте"),
            (ВыгрузитьВЕисAction.ОтправкаИсправленияСведенийОКонтракте, "Исправление сведений о контракте"),
            (ВыгрузитьВЕисAction.Исполнение, "Исполнение"),
            (ВыгрузитьВЕисAction.ЗапросЦен, "С запросом ценовых предложений"),
            (ВыгрузитьВЕисAction.ИзменениеЗапросаЦен, "Изменение запроса ценовых предложений"),
        };

        private readonly Dictionary<ВыгрузитьВЕисAction, RadioButton> actionButtons = new Dictionary<ВыгрузитьВЕисAction, RadioButton>();
        private readonly GroupControl actionsGroup = new GroupControl { Text = "Что отправить в ЕИС", Dock = DockStyle.Top, Height = 250 };
        private readonly Label информацияОбИсполненииLabel = new Label { Text = "Информация об исполнении:", AutoSize = true };
        private readonly ComboBox информацияОбИсполненииComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 500 };
        private readonly CheckBox версияНеПрошедшаяКонтрольCheckBox = new CheckBox { Text = "Версия, не прошедшая форматно-логический контроль", AutoSize = true };
        private readonly Label idLabel = new Label { Text = "ID:", AutoSize = true };
        private readonly TextBox idTextBox = new TextBox { Width = 200 };
        private readonly SimpleButton проверитьButton = new SimpleButton { Text = "Проверить на ошибки", Width = 160 };
        private readonly SimpleButton выгрузитьButton = new SimpleButton { Text = "Отправить в ЕИС", Width = 160 };
        private readonly ToolTip toolTip = new ToolTip();

        private Func<ICollection<ИнформацияОбИсполнении>> getИнформацияОбИсполнении = () => null;
        private Func<int> getЭтапыCount = () => 0;
        private Func<ICollection<ЭтапИсполненияВКонтракте>> getЭтапы = () => null;
        private IMessageView messageView;
        private ВыгрузитьВЕисAction? checkedAction;

        public event ВыгрузитьВЕисEventHandler ПроверитьНаОшибкиClicked;
        public event ВыгрузитьВЕисEventHandler ВыгрузитьВЕисClicked;
        public event ВыгрузитьВЕисActionChangedEventHandler ВыбранноеДействиеChanged;
        public event EventHandler ВерсияНеПрошедшаяКонтрольChanged;

        public ОтправкаНаООСControl()
        {
            var actionsPanel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            foreach (var (action, caption) in Actions)
            {
                var button = new RadioButton { Text = caption, AutoSize = true, Tag = action };
                button.CheckedChanged += ActionButton_CheckedChanged;
                actionButtons.Add(action, button);
                actionsPanel.Controls.Add(button);
            }
            actionsGroup.Controls.Add(actionsPanel);

            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            panel.Controls.Add(информацияОбИсполненииLabel);
            panel.Controls.Add(информацияОбИсполненииComboBox);
            panel.Controls.Add(версияНеПрошедшаяКонтрольCheckBox);
            var idPanel = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
            idPanel.Controls.Add(idLabel);
            idPanel.Controls.Add(idTextBox);
            panel.Controls.Add(idPanel);
            var buttonsPanel = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
            buttonsPanel.Controls.Add(проверитьButton);
            buttonsPanel.Controls.Add(выгрузитьButton);
            panel.Controls.Add(buttonsPanel);

            Controls.Add(panel);
            Controls.Add(actionsGroup);

            версияНеПрошедшаяКонтрольCheckBox.CheckedChanged += (s, e) =>
            {
                UpdateIdEnabled();
                ВерсияНеПрошедшаяКонтрольChanged?.Invoke(this, EventArgs.Empty);
            };
            проверитьButton.Click += (s, e) => Raise(ПроверитьНаОшибкиClicked);
            выгрузитьButton.Click += (s, e) => Raise(ВыгрузитьВЕисClicked);
            UpdateIdEnabled();
        }

        /// <summary>
        /// The execution information of the contract, and its stages (a stage is named in an entry's title only when
        /// the contract has more than one), are read when the list is refreshed.
        /// </summary>
        public void Init(Func<ICollection<ИнформацияОбИсполнении>> getИнформацияОбИсполнении, Func<int> getЭтапыCount,
            IMessageView messageView, Func<ICollection<ЭтапИсполненияВКонтракте>> getЭтапы)
        {
            this.getИнформацияОбИсполнении = getИнформацияОбИсполнении;
            this.getЭтапыCount = getЭтапыCount;
            this.messageView = messageView;
            this.getЭтапы = getЭтапы;
            UpdateИнформацияОбИсполнении();
        }

        /// <summary>
        /// Refills the execution information list; the chosen entry stays chosen while it is still in the list.
        /// </summary>
        public void UpdateИнформацияОбИсполнении()
        {
            var selected = GetSelectedИнформацияОбИсполнении();
            var showЭтап = getЭтапыCount() > 1;
            var этапы = getЭтапы() ?? new List<ЭтапИсполненияВКонтракте>();
            var items = (getИнформацияОбИсполнении() ?? new List<ИнформацияОбИсполнении>())
                .Select(ии => new Item(ии, new ИИComboItem(ии, showЭтап, этапы.FirstOrDefault(ии.IsSameЭтап)?.ToString())))
                .OrderBy(x => x.ComboItem)
                .ToArray();

            информацияОбИсполненииComboBox.BeginUpdate();
            информацияОбИсполненииComboBox.Items.Clear();
            информацияОбИсполненииComboBox.Items.AddRange(items);
            информацияОбИсполненииComboBox.SelectedItem = items.FirstOrDefault(x => ReferenceEquals(x.ИнформацияОбИсполнении, selected));
            информацияОбИсполненииComboBox.EndUpdate();
        }

        public void SetActionEnabled(ВыгрузитьВЕисAction action, bool enabled)
        {
            actionButtons[action].Enabled = enabled;
        }

        /// <summary>
        /// Shows or hides the price-request actions (sending the request and its change).
        /// </summary>
        public void SetЗапросЦенVisible(bool visible)
        {
            actionButtons[ВыгрузитьВЕисAction.ЗапросЦен].Visible = visible;
            actionButtons[ВыгрузитьВЕисAction.ИзменениеЗапросаЦен].Visible = visible;
        }

        public void SetИнформацияОбИсполненииLookupVisible(bool visible)
        {
            информацияОбИсполненииLabel.Visible = visible;
            информацияОбИсполненииComboBox.Visible = visible;
        }

        public void SetВерсияНеПрошедшаяКонтрольEnabled(bool enabled)
        {
            версияНеПрошедшаяКонтрольCheckBox.Enabled = enabled;
            UpdateIdEnabled();
        }

        public string IDИзвещения => idTextBox.Text;

        public bool ВерсияНеПрошедшаяКонтроль
        {
            get => версияНеПрошедшаяКонтрольCheckBox.Checked;
            set => версияНеПрошедшаяКонтрольCheckBox.Checked = value;
        }

        public void SetВерсияНеПрошедшаяКонтрольToolTip(string title, string text)
        {
            toolTip.ToolTipTitle = title;
            toolTip.SetToolTip(версияНеПрошедшаяКонтрольCheckBox, text);
        }

        public void SetВерсияНеПрошедшаяКонтрольId(long? value)
        {
            idTextBox.Text = value?.ToString();
        }

        public ВыгрузитьВЕисAction? GetCheckedAction() => checkedAction;

        private ИнформацияОбИсполнении GetSelectedИнформацияОбИсполнении()
        {
            return (информацияОбИсполненииComboBox.SelectedItem as Item)?.ИнформацияОбИсполнении;
        }

        private void UpdateIdEnabled()
        {
            idTextBox.Enabled = версияНеПрошедшаяКонтрольCheckBox.Enabled && версияНеПрошедшаяКонтрольCheckBox.Checked;
        }

        private void ActionButton_CheckedChanged(object sender, EventArgs e)
        {
            var button = (RadioButton)sender;
            if (!button.Checked)
            {
                return;
            }

            var action = (ВыгрузитьВЕисAction)button.Tag;
            var prev = checkedAction ?? action;
            checkedAction = action;
            ВыбранноеДействиеChanged?.Invoke(this, new ВыгрузитьВЕисActionChangedEventArgs(prev, action));
        }

        private void Raise(ВыгрузитьВЕисEventHandler handler)
        {
            if (checkedAction == null)
            {
                messageView?.Warning("Выберите, что отправить в ЕИС", "Отправка в ЕИС");
                return;
            }

            handler?.Invoke(this, new ВыгрузитьВЕисEventArgs(checkedAction.Value)
            {
                SelectedИнформацияОбИсполнении = checkedAction == ВыгрузитьВЕисAction.Исполнение ? GetSelectedИнформацияОбИсполнении() : null
            });
        }

        private sealed class Item
        {
            public Item(ИнформацияОбИсполнении информацияОбИсполнении, ИИComboItem comboItem)
            {
                ИнформацияОбИсполнении = информацияОбИсполнении;
                ComboItem = comboItem;
            }

            public ИнформацияОбИсполнении ИнформацияОбИсполнении { get; }

            public ИИComboItem ComboItem { get; }

            public override string ToString() => ComboItem.ToString();
        }
    }
}
