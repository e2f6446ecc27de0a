/*
 * Collects settings for a bulk change of plan-schedule positions. The user checks positions in the
 * list, and for each of three groups (inclusion in changes, reason with type, comment) turns on an
 * Assign flag that makes that group's value editable. Each control is wrapped in a data source,
 * and the interface properties hand those wrappers to the caller, which reads and writes values
 * through them rather than through the controls. The form decides nothing itself: the caller fills
 * the list through Setup, OK and Cancel only raise events, and the listener ends the dialog with
 * Exit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Costs.Domain.ПГ;
using Costs.Domain.ПГ20;
using DevExpress.XtraEditors;
using Mirivex.Controls.ControlWrappers;
using Mirivex.UICommon;
using ПричинаВнесенияИзменений = Costs.Domain.ПГ20.ПричинаВнесенияИзменений;

namespace Costs.Presentation.ПланГрафикЗакупокExport.Views
{
    /// <summary>
    /// Массовое задание информации об изменении: отмеченные позиции получают только те значения,
    /// у которых стоит флажок «Назначить».
    /// </summary>
    public class МассовоеРедактированиеИнформацииОбИзмененииПозицииПГ20ParamsEditView : XtraForm, IМассовоеРедактированиеИнформацииОбИзмененииПозицииПГ20ParamsEditView
    {
        /// <summary>
        /// Fill-docked, so it takes whatever space the bottom panels and the caption leave. This
        /// works because it is added to the form first, and WinForms docks the last-added control
        /// outermost.
        /// </summary>
        private readonly CheckedListBoxControl checkedListBoxПозиции = new CheckedListBoxControl { Dock = DockStyle.Fill };
        private readonly CheckEdit checkEditAssignВключить = new CheckEdit { Text = "Назначить включение в изменения", Dock = DockStyle.Top };
        private readonly CheckEdit checkEditВключитьВИзменения = new CheckEdit { Text = "Включить в изменения", Dock = DockStyle.Top };
        private readonly CheckEdit checkEditAssignПричина = new CheckEdit { Text = "Назначить причину и тип изменения", Dock = DockStyle.Top };
        private readonly ComboBoxEdit comboBoxEditПричина = new ComboBoxEdit { Dock = DockStyle.Top };
        private readonly ComboBoxEdit comboBoxEditТип = new ComboBoxEdit { Dock = DockStyle.Top };
        private readonly CheckEdit checkEditAssignКомментарий = new CheckEdit { Text = "Назначить комментарий", Dock = DockStyle.Top };
        private readonly MemoEdit memoEditКомментарий = new MemoEdit { Dock = DockStyle.Top, Height = 60 };
        private readonly SimpleButton simpleButtonOK = new SimpleButton { Text = "OK", Dock = DockStyle.Right };
        private readonly SimpleButton simpleButtonCancel = new SimpleButton { Text = "Отмена", Dock = DockStyle.Right };

        /// <summary>
        /// Data-source wrappers over the controls above. They are created once in the constructor
        /// and are what the interface properties return.
        /// </summary>
        private readonly CheckEditDataSource _assignВключитьВИзменения;
        private readonly CheckEditDataSource _включитьВИзменения;
        private readonly CheckEditDataSource _assignПричинаИзменения;
        private readonly EnumDataSource<ПричинаВнесенияИзменений> _причинаИзменения;
        private readonly EnumDataSource<ТипИзмененияПпг> _типИзменения;
        private readonly CheckEditDataSource _assignКомментарий;
        private readonly StringDataSourceEx _комментарий;
        private readonly CheckListBoxDataSource<ПозицияПланаГрафикаЗакупокPair> _выбранныеПозиции;

        public МассовоеРедактированиеИнформацииОбИзмененииПозицииПГ20ParamsEditView()
        {
            Text = "Информация об изменении позиций";
            Size = new Size(700, 560);
            StartPosition = FormStartPosition.CenterParent;

            // Top-docked controls stack in reverse order of adding, so the checkbox added last
            // comes first. The visible order is: inclusion flag and value, reason flag, reason,
            // type, comment flag, comment.
            var параметры = new Panel { Dock = DockStyle.Bottom, Height = 250 };
            параметры.Controls.Add(memoEditКомментарий);
            параметры.Controls.Add(checkEditAssignКомментарий);
            параметры.Controls.Add(comboBoxEditТип);
            параметры.Controls.Add(new LabelControl { Text = "Тип изменения", Dock = DockStyle.Top });
            параметры.Controls.Add(comboBoxEditПричина);
            параметры.Controls.Add(new LabelControl { Text = "Причина изменения", Dock = DockStyle.Top });
            параметры.Controls.Add(checkEditAssignПричина);
            параметры.Controls.Add(checkEditВключитьВИзменения);
            параметры.Controls.Add(checkEditAssignВключить);

            var кнопки = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            кнопки.Controls.Add(simpleButtonOK);
            // Cancel is added after OK, so it docks first against the right edge and OK sits to
            // its left.
            кнопки.Controls.Add(simpleButtonCancel);

            Controls.Add(checkedListBoxПозиции);
            Controls.Add(new LabelControl { Text = "Позиции", Dock = DockStyle.Top });
            Controls.Add(параметры);
            // Added last, the button panel docks first and stays at the very bottom, with the
            // parameters panel above it.
            Controls.Add(кнопки);

            _assignВключитьВИзменения = new CheckEditDataSource(checkEditAssignВключить);
            _включитьВИзменения = new CheckEditDataSource(checkEditВключитьВИзменения);
            _assignПричинаИзменения = new CheckEditDataSource(checkEditAssignПричина);
            _причинаИзменения = new EnumDataSource<ПричинаВнесенияИзменений>(comboBoxEditПричина, true);
            _типИзменения = new EnumDataSource<ТипИзмененияПпг>(comboBoxEditТип, true);
            _assignКомментарий = new CheckEditDataSource(checkEditAssignКомментарий);
            _комментарий = new StringDataSourceEx(memoEditКомментарий);
            _выбранныеПозиции = new CheckListBoxDataSource<ПозицияПланаГрафикаЗакупокPair>(checkedListBoxПозиции);

            // Each value is editable only while its "assign" flag is on.
            checkEditAssignВключить.CheckedChanged += (s, e) => UpdateEnabled();
            checkEditAssignПричина.CheckedChanged += (s, e) => UpdateEnabled();
            checkEditAssignКомментарий.CheckedChanged += (s, e) => UpdateEnabled();
            // Called once so the initial state matches the flags, which start unchecked and leave
            // every value disabled.
            UpdateEnabled();

            // Neither button closes the form or sets DialogResult; the listener decides and calls
            // Exit.
            simpleButtonOK.Click += (s, e) => OKClick?.Invoke(this, EventArgs.Empty);
            simpleButtonCancel.Click += (s, e) => CancelClick?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Reason and type share one flag, so they are enabled and disabled together. Disabling
        /// only blocks editing; the controls keep whatever value they hold.
        /// </summary>
        private void UpdateEnabled()
        {
            checkEditВключитьВИзменения.Enabled = checkEditAssignВключить.Checked;
            comboBoxEditПричина.Enabled = checkEditAssignПричина.Checked;
            comboBoxEditТип.Enabled = checkEditAssignПричина.Checked;
            memoEditКомментарий.Enabled = checkEditAssignКомментарий.Checked;
        }

        public IDataSource<bool> AssignВключитьВИзменения => _assignВключитьВИзменения;

        public IDataSource<bool> ВключитьВИзменения => _включитьВИзменения;

        public IDataSource<bool> AssignПричинаИзменения => _assignПричинаИзменения;

        public IDataSource<ПричинаВнесенияИзменений?> ПричинаИзменения => _причинаИзменения;

        public IDataSource<ТипИзмененияПпг?> ТипИзменения => _типИзменения;

        public IDataSource<bool> AssignКомментарий => _assignКомментарий;

        public IDataSource<string> Комментарий => _комментарий;

        public IDataSource<IList<ПозицияПланаГрафикаЗакупокPair>> ВыбранныеПозиции => _выбранныеПозиции;

        public event EventHandler OKClick;

        public event EventHandler CancelClick;

        /// <summary>
        /// Setting DialogResult before Close lets a caller that showed the form modally read the
        /// outcome.
        /// </summary>
        public void Exit(DialogResult dialogResult)
        {
            DialogResult = dialogResult;
            Close();
        }

        /// <summary>The list offers every position; the ones to change are checked by the user.</summary>
        public void Setup(IList<ПозицияПланаГрафикаЗакупокPair> всеПозиции)
        {
            // A null argument is replaced by an empty list, so Fill always receives a list and the
            // form then shows no positions.
            _выбранныеПозиции.Fill(всеПозиции ?? new List<ПозицияПланаГрафикаЗакупокPair>());
        }

        /// <summary>
        /// OK starts enabled, and only this method changes that.
        /// </summary>
        public void SetOKButtonEnabled(bool enabled)
        {
            simpleButtonOK.Enabled = enabled;
        }
    }
}
