/*
 * Shows one plan-schedule position as it is in the program and as it is in ЕИС, read-only and side
 * by side. Below them the user sets whether the position goes into the changes, plus the reason,
 * the change type and a comment. Those four inputs are reached through data-source wrappers
 * exposed by the interface. Setup fills the two texts, while OK and Cancel only raise events and
 * leave Exit to the listener.
 */
using System;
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
    /// Информация об изменении одной позиции: позиция программы и позиция ЕИС рядом, ниже — включение
    /// в изменения, причина, тип изменения и комментарий.
    /// </summary>
    public class ПозицияПланаГрафикаЗакупокPairEditView : XtraForm, IПозицияПланаГрафикаЗакупокPairEditView
    {
        private readonly MemoEdit memoEditПозицияЭЭ = new MemoEdit { Dock = DockStyle.Fill };
        private readonly MemoEdit memoEditПозицияЕИС = new MemoEdit { Dock = DockStyle.Fill };
        private readonly CheckEdit checkEditВключитьВИзменения = new CheckEdit { Text = "Включить в изменения", Dock = DockStyle.Top };
        private readonly ComboBoxEdit comboBoxEditПричина = new ComboBoxEdit { Dock = DockStyle.Top };
        private readonly ComboBoxEdit comboBoxEditТип = new ComboBoxEdit { Dock = DockStyle.Top };
        private readonly MemoEdit memoEditКомментарий = new MemoEdit { Dock = DockStyle.Top, Height = 60 };
        private readonly SimpleButton simpleButtonOK = new SimpleButton { Text = "OK", Dock = DockStyle.Right };
        private readonly SimpleButton simpleButtonCancel = new SimpleButton { Text = "Отмена", Dock = DockStyle.Right };

        private readonly CheckEditDataSource _включитьВИзменения;
        private readonly EnumDataSource<ПричинаВнесенияИзменений> _причинаИзменений;
        private readonly EnumDataSource<ТипИзмененияПпг> _типИзменения;
        private readonly StringDataSourceEx _комментарий;

        public ПозицияПланаГрафикаЗакупокPairEditView()
        {
            Text = "Информация об изменении позиции";
            Size = new Size(760, 520);
            StartPosition = FormStartPosition.CenterParent;
            // Read-only, so the two position texts are shown for comparison and never edited here.
            memoEditПозицияЭЭ.Properties.ReadOnly = true;
            memoEditПозицияЕИС.Properties.ReadOnly = true;

            // Two equal 50 percent columns put the program position in column 0 and the ЕИС
            // position in column 1.
            var позиции = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 1 };
            позиции.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            позиции.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            позиции.Controls.Add(WithCaption(memoEditПозицияЭЭ, "Позиция в программе"), 0, 0);
            позиции.Controls.Add(WithCaption(memoEditПозицияЕИС, "Позиция в ЕИС"), 1, 0);

            // Reversed Top stacking puts the checkbox, added last, at the top, followed by reason,
            // type and comment with their captions.
            var изменения = new Panel { Dock = DockStyle.Bottom, Height = 190 };
            изменения.Controls.Add(memoEditКомментарий);
            изменения.Controls.Add(new LabelControl { Text = "Комментарий", Dock = DockStyle.Top });
            изменения.Controls.Add(comboBoxEditТип);
            изменения.Controls.Add(new LabelControl { Text = "Тип изменения", Dock = DockStyle.Top });
            изменения.Controls.Add(comboBoxEditПричина);
            изменения.Controls.Add(new LabelControl { Text = "Причина изменения", Dock = DockStyle.Top });
            изменения.Controls.Add(checkEditВключитьВИзменения);

            var кнопки = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            кнопки.Controls.Add(simpleButtonOK);
            кнопки.Controls.Add(simpleButtonCancel);

            Controls.Add(позиции);
            Controls.Add(изменения);
            // Added last, the button panel docks first at the bottom, with the change panel above
            // it and the positions filling the rest.
            Controls.Add(кнопки);

            _включитьВИзменения = new CheckEditDataSource(checkEditВключитьВИзменения);
            _причинаИзменений = new EnumDataSource<ПричинаВнесенияИзменений>(comboBoxEditПричина, true);
            _типИзменения = new EnumDataSource<ТипИзмененияПпг>(comboBoxEditТип, true);
            _комментарий = new StringDataSourceEx(memoEditКомментарий);

            // Unlike the mass-edit form, nothing here disables reason, type or comment when the
            // checkbox is off.
            simpleButtonOK.Click += (s, e) => OKClick?.Invoke(this, EventArgs.Empty);
            simpleButtonCancel.Click += (s, e) => CancelClick?.Invoke(this, EventArgs.Empty);
        }

        private static Control WithCaption(Control control, string caption)
        {
            // The control is added before its caption, so the top-docked caption is laid out first
            // and the Fill control takes the space under it.
            var panel = new Panel { Dock = DockStyle.Fill };
            panel.Controls.Add(control);
            panel.Controls.Add(new LabelControl { Text = caption, Dock = DockStyle.Top });
            return panel;
        }

        public IDataSource<bool> ВключитьВИзменения => _включитьВИзменения;

        public IDataSource<ПричинаВнесенияИзменений?> ПричинаИзменений => _причинаИзменений;

        public IDataSource<ТипИзмененияПпг?> ТипИзменения => _типИзменения;

        public IDataSource<string> Комментарий => _комментарий;

        public event EventHandler OKClick;

        public event EventHandler CancelClick;

        /// <summary>Either side may be null: a new position has no ЕИС side, a removed one no local side.</summary>
        public void Setup(ПозицияПланаГрафикаЗакупок позицияЭЭ, ПозицияПланаГрафикаЗакупок позицияЕИС)
        {
            // The position's ToString is the whole display text; a missing side shows "(нет)".
            memoEditПозицияЭЭ.Text = позицияЭЭ?.ToString() ?? "(нет)";
            memoEditПозицияЕИС.Text = позицияЕИС?.ToString() ?? "(нет)";
        }

        public void Exit(DialogResult dialogResult)
        {
            // Sets the result before closing so a modal caller can read it after ShowDialog
            // returns.
            DialogResult = dialogResult;
            Close();
        }
    }
}
