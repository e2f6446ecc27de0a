/*
 * Builds the upload panel: one radio button per upload action, an execution-document combo, a
 * checkbox for the version that failed the format check with its EIS id box, and two command
 * buttons, all docked to the top. ActionButtonCheckedChanged keeps the chosen action in
 * checkedAction, shows the execution combo only for Исполнение, and raises
 * ВыбранноеДействиеChanged with the previous and new action. Init supplies the delegates that read
 * executions and stages, and the message view. Until Init is called, the delegates return empty
 * data and warnings are dropped. Both command buttons go through Raise, which fires nothing while
 * no action is checked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Costs.Controls;
using Costs.Domain.Контракты;
using Costs.Presentation.Licensing;
using DevExpress.XtraEditors;

namespace Costs.Presentation.View.ОтправкаНаООС
{
    /// <summary>
    /// The purchase card's "upload to EIS" panel: the document to upload is chosen among the actions (notice, its
    /// change or cancellation, contract, its change or correction, execution, price request and its change); for an
    /// execution the execution document is picked from the contract's list. "Проверить на ошибки" and "Выгрузить в
    /// ЕИС" raise their events with the chosen action and execution. A notice version that failed the format check
    /// can be chosen by its EIS id.
    /// </summary>
    public class ОтправкаНаООСControl : XtraUserControl, IОтправкаНаООСControl
    {
        /// <summary>
        /// The order of this table is the on-screen order of the radio buttons, top to bottom; the
        /// constructor adds them in reverse so that it comes out this way.
        /// </summary>
        private static readonly (ВыгрузитьВЕисAction Action, string Caption)[] Actions =
        {
            (ВыгрузитьВЕисAction.Извещение, "Извещение"),
            (ВыгрузитьВЕисAction.ИзменениеИзвещения, "Изменение извещения"),
            (ВыгрузитьВЕисAction.ОтменаОпределенияПоставщика, "Отмена определения поставщика"),
            (ВыгрузитьВЕисAction.ЗапросЦен, "С запросом ценовых предложений"),
            (ВыгрузитьВЕисAction.ИзменениеЗапросаЦен, "Изменение запроса ценовых предложений"),
            (ВыгрузитьВЕисAction.Контракт, "Информация о контракте"),
            (ВыгрузитьВЕисAction.ОтправкаИзмененияИнформацииОКонтракте, "Изменение информации о контракте"),
            (ВыгрузитьВЕисAction.ОтправкаИсправленияСведенийОКонтракте, "Исправление сведений о контракте"),
            (ВыгрузитьВЕисAction.Исполнение, "Информация об исполнении контракта"),
        };

        /// <summary>
        /// Filled in the constructor with one button for every entry of Actions; SetActionEnabled
        /// and SetЗапросЦенVisible reach buttons through it.
        /// </summary>
        private readonly Dictionary<ВыгрузитьВЕисAction, RadioButton> actionButtons = new Dictionary<ВыгрузитьВЕисAction, RadioButton>();
        private readonly ComboBoxEdit исполнениеComboBox = new ComboBoxEdit { Dock = DockStyle.Top };
        private readonly LabelControl исполнениеLabel = new LabelControl { Text = "Документ об исполнении", Dock = DockStyle.Top };
        private readonly CheckEdit версияНеПрошедшаяКонтрольCheckEdit = new CheckEdit { Dock = DockStyle.Top };
        private readonly TextEdit idИзвещенияTextEdit = new TextEdit { Dock = DockStyle.Top };
        private readonly SimpleButton проверитьButton = new SimpleButton { Text = "Проверить на ошибки", Width = 160 };
        private readonly SimpleButton выгрузитьButton = new SimpleButton { Text = "Выгрузить в ЕИС", Width = 160 };
        private readonly ToolTip toolTip = new ToolTip();
        /// <summary>
        /// Null until the user checks a radio button; none is checked at construction, so Raise
        /// warns until a choice is made.
        /// </summary>
        private ВыгрузитьВЕисAction? checkedAction;
        /// <summary>
        /// Defaults so that calls made before Init read empty data instead of calling a null
        /// delegate.
        /// </summary>
        private Func<ICollection<ИнформацияОбИсполнении>> getИсполнения = () => new List<ИнформацияОбИсполнении>();
        private Func<int> getЭтапыCount = () => 0;
        private Func<ICollection<ЭтапИсполненияВКонтракте>> getЭтапы = () => new List<ЭтапИсполненияВКонтракте>();
        /// <summary>
        /// Null until Init; Raise calls it with ?., so a warning before Init is dropped silently.
        /// </summary>
        private IMessageView messageView;

        public event ВыгрузитьВЕисEventHandler ПроверитьНаОшибкиClicked;
        public event ВыгрузитьВЕисEventHandler ВыгрузитьВЕисClicked;
        public event ВыгрузитьВЕисActionChangedEventHandler ВыбранноеДействиеChanged;
        public event EventHandler ВерсияНеПрошедшаяКонтрольChanged;

        public ОтправкаНаООСControl()
        {
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 36 };
            buttons.Controls.Add(проверитьButton);
            buttons.Controls.Add(выгрузитьButton);

            версияНеПрошедшаяКонтрольCheckEdit.Properties.Caption = "Выгрузить версию, не прошедшую форматно-логический контроль";
            // The user can only pick an item from the list, not type text.
            исполнениеComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

            Controls.Add(buttons);
            Controls.Add(idИзвещенияTextEdit);
            Controls.Add(new LabelControl { Text = "ID извещения в ЕИС", Dock = DockStyle.Top });
            Controls.Add(версияНеПрошедшаяКонтрольCheckEdit);
            Controls.Add(исполнениеComboBox);
            Controls.Add(исполнениеLabel);
            // Top-docked controls added later sit above earlier ones, so reversing puts Извещение
            // at the top and the command buttons, added first, at the bottom.
            foreach (var (action, caption) in Enumerable.Reverse(Actions))
            {
                // The Tag carries the action, so ActionButtonCheckedChanged can recover it from
                // the sender.
                var button = new RadioButton { Text = caption, Dock = DockStyle.Top, Tag = action };
                button.CheckedChanged += ActionButtonCheckedChanged;
                actionButtons[action] = button;
                Controls.Add(button);
            }
            // Hidden at start because no action is checked yet.
            SetИнформацияОбИсполненииLookupVisible(false);

            версияНеПрошедшаяКонтрольCheckEdit.CheckedChanged += (s, e) =>
            {
                // The id can be typed only while the checkbox is checked.
                idИзвещенияTextEdit.Enabled = версияНеПрошедшаяКонтрольCheckEdit.Checked;
                ВерсияНеПрошедшаяКонтрольChanged?.Invoke(this, EventArgs.Empty);
            };
            // CheckedChanged does not fire for the initial unchecked state, so the id box is
            // disabled here by hand.
            idИзвещенияTextEdit.Enabled = false;
            проверитьButton.Click += (s, e) => Raise(ПроверитьНаОшибкиClicked);
            выгрузитьButton.Click += (s, e) => Raise(ВыгрузитьВЕисClicked);
        }

        /// <summary>
        /// The executions of the contract, the number and the list of its stages are read when they are needed.
        /// </summary>
        public void Init(Func<ICollection<ИнформацияОбИсполнении>> getИсполнения, Func<int> getЭтапыCount, IMessageView messageView,
            Func<ICollection<ЭтапИсполненияВКонтракте>> getЭтапы)
        {
            this.getИсполнения = getИсполнения;
            this.getЭтапыCount = getЭтапыCount;
            this.messageView = messageView;
            this.getЭтапы = getЭтапы;
            // Refills the combo at once from the newly supplied getИсполнения.
            UpdateИнформацияОбИсполнении();
        }

        /// <summary>
        /// Refills the execution documents offered for upload, keeping the chosen one when it is still there.
        /// </summary>
        public void UpdateИнформацияОбИсполнении()
        {
            // Read before Clear, which drops the selection.
            var selected = исполнениеComboBox.SelectedItem;
            // A null list from the delegate is treated as empty.
            var исполнения = getИсполнения() ?? new List<ИнформацияОбИсполнении>();
            исполнениеComboBox.Properties.Items.Clear();
            исполнениеComboBox.Properties.Items.AddRange(исполнения.Cast<object>().ToArray());
            // The old item is kept only if the new list still contains it. Example: with B
            // selected, a new list [A, B, C] keeps B, while [A, C] selects C, the last item. An
            // empty list leaves nothing selected.
            if (selected != null && исполнения.Contains(selected))
            {
                исполнениеComboBox.SelectedItem = selected;
            }
            else if (исполнения.Count > 0)
            {
                // Falls back to the last item; with 3 items this is index 2.
                исполнениеComboBox.SelectedIndex = исполнения.Count - 1;
            }
        }

        public void SetИнформацияОбИсполненииLookupVisible(bool visible)
        {
            исполнениеComboBox.Visible = visible;
            исполнениеLabel.Visible = visible;
        }

        public void SetВерсияНеПрошедшаяКонтрольEnabled(bool enabled)
        {
            версияНеПрошедшаяКонтрольCheckEdit.Enabled = enabled;
        }

        /// <summary>
        /// Raw text, possibly empty or not a number; it is not parsed here.
        /// </summary>
        public string IDИзвещения => idИзвещенияTextEdit.Text;

        public bool ВерсияНеПрошедшаяКонтроль
        {
            get => версияНеПрошедшаяКонтрольCheckEdit.Checked;
            set => версияНеПрошедшаяКонтрольCheckEdit.Checked = value;
        }

        public void SetВерсияНеПрошедшаяКонтрольToolTip(string title, string text)
        {
            // A null title becomes an empty string; the text is passed unchanged.
            toolTip.ToolTipTitle = title ?? "";
            toolTip.SetToolTip(версияНеПрошедшаяКонтрольCheckEdit, text);
        }

        public void SetВерсияНеПрошедшаяКонтрольId(long? value)
        {
            // Null clears the box.
            idИзвещенияTextEdit.Text = value?.ToString() ?? "";
        }

        public void SetActionEnabled(ВыгрузитьВЕисAction action, bool enabled)
        {
            // Actions missing from the table are ignored.
            if (actionButtons.TryGetValue(action, out var button))
            {
                button.Enabled = enabled;
            }
        }

        public ВыгрузитьВЕисAction? GetCheckedAction() => checkedAction;

        public void SetЗапросЦенVisible(bool visible)
        {
            // Only visibility changes; if a hidden button was checked, checkedAction keeps its
            // value.
            actionButtons[ВыгрузитьВЕисAction.ЗапросЦен].Visible = visible;
            actionButtons[ВыгрузитьВЕисAction.ИзменениеЗапросаЦен].Visible = visible;
        }

        private void ActionButtonCheckedChanged(object sender, EventArgs e)
        {
            var button = (RadioButton)sender;
            // CheckedChanged fires for both the button losing the check and the one gaining it;
            // only the newly checked one is handled, so each switch raises one event.
            if (!button.Checked)
            {
                return;
            }
            // The old value is captured before it is overwritten, for the event args.
            var prev = checkedAction;
            var action = (ВыгрузитьВЕисAction)button.Tag;
            checkedAction = action;
            SetИнформацияОбИсполненииLookupVisible(action == ВыгрузитьВЕисAction.Исполнение);
            // On the first choice there is no previous action, so both sides carry the new one.
            // Example: choosing Контракт first gives (Контракт, Контракт); then choosing
            // Исполнение gives (Контракт, Исполнение).
            ВыбранноеДействиеChanged?.Invoke(this, new ВыгрузитьВЕисActionChangedEventArgs(prev ?? action, action));
        }

        private void Raise(ВыгрузитьВЕисEventHandler handler)
        {
            // With nothing chosen, the user gets a warning and no event fires.
            if (checkedAction == null)
            {
                messageView?.Warning("Выберите, что выгрузить в ЕИС");
                return;
            }
            // The execution is passed only for Исполнение; the `as` cast gives null when nothing
            // is selected in the combo.
            handler?.Invoke(this, new ВыгрузитьВЕисEventArgs(checkedAction.Value)
            {
                SelectedИнформацияОбИсполнении = checkedAction == ВыгрузитьВЕисAction.Исполнение
                    ? исполнениеComboBox.SelectedItem as ИнформацияОбИсполнении
                    : null
            });
        }
    }
}
