/*
 * Shows the dialog that comes before sending a plan-schedule. It holds the version number, the
 * approval date, an optional resend of a version that failed control together with its id, and
 * tabs with grids of position, special-purchase and total-indicator changes plus the attached
 * documents. Input controls are wrapped in data sources that the interface exposes, and the grids
 * are handed out as they are, so the caller fills and reads everything. The Set methods let the
 * caller change labels and visibility, and user actions come back as events: a date change, a
 * request for bulk editing, and a closing after Отправить.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Costs.Domain.ПГ20;
using Costs.Presentation.View.ListControls;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.ControlWrappers.DateTimeWrappers;
using Mirivex.Controls.EditableDxGrid;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;

namespace Costs.Presentation.ПланГрафикЗакупокExport.Views
{
    /// <summary>
    /// Диалог перед выгрузкой плана-графика: версия, дата утверждения, версия, не прошедшая контроль,
    /// прикрепленные документы и изменения позиций, особых закупок и итоговых показателей.
    /// </summary>
    public class ПланГрафикЗакупокChangesView : XtraForm, IПланГрафикЗакупокChangesDialog
    {
        private readonly LabelControl labelHeader = new LabelControl { Dock = DockStyle.Top, Height = 24 };
        private readonly Panel panelВерсия = new Panel { Dock = DockStyle.Top, Height = 26 };
        private readonly LabelControl labelВерсия = new LabelControl { Dock = DockStyle.Left, Width = 260 };
        private readonly SpinEdit spinEditВерсия = new SpinEdit { Dock = DockStyle.Left, Width = 80 };
        private readonly DateEdit dateEditДатаУтверждения = new DateEdit { Dock = DockStyle.Left, Width = 120 };
        /// <summary>
        /// Hidden until SetWarningSt21Ch15Visibility shows it; the form does not compare dates
        /// itself.
        /// </summary>
        private readonly LabelControl labelWarningSt21Ch15 = new LabelControl
        {
            Dock = DockStyle.Top,
            Height = 20,
            ForeColor = Color.DarkRed,
            Text = "Дата утверждения версии отстоит от текущей даты более чем на 3 дня (ч. 15 ст. 21 44-ФЗ)",
            Visible = false
        };
        private readonly CheckEdit checkEditВерсияНеПрошедшаяКонтроль = new CheckEdit { Text = "Повторная отправка версии, не прошедшей контроль", Dock = DockStyle.Left, Width = 320 };
        /// <summary>
        /// Hidden until SetVisibleIdВерсииНеПрошедшейКонтроль shows it; the checkbox beside it does
        /// not toggle it.
        /// </summary>
        private readonly TextEdit textEditIdВерсии = new TextEdit { Dock = DockStyle.Left, Width = 160, Visible = false };
        private readonly LabelControl labelКоличествоПозиций = new LabelControl { Dock = DockStyle.Top, Height = 20 };
        private readonly XtraTabControl tabControl = new XtraTabControl { Dock = DockStyle.Fill };
        private readonly EditableDXGridView gridПозиции = new EditableDXGridView { Dock = DockStyle.Fill };
        private readonly EditableDXGridView gridОсобые = new EditableDXGridView { Dock = DockStyle.Fill };
        private readonly EditableDXGridView gridИтоговыеПоказатели = new EditableDXGridView { Dock = DockStyle.Fill };
        private readonly ПрикрепленныйДокументПланаГрафикаЗакупокListControl прикрепленныеДокументыListControl = new ПрикрепленныйДокументПланаГрафикаЗакупокListControl { Dock = DockStyle.Fill };
        private readonly SimpleButton simpleButtonEditSeveral = new SimpleButton { Text = "Редактировать несколько...", Dock = DockStyle.Left, Width = 180 };
        /// <summary>
        /// Because its DialogResult is set, the send button closes a modal form with OK without any
        /// click handler. That OK result is what the FormClosing hook in the constructor checks
        /// for.
        /// </summary>
        private readonly SimpleButton simpleButtonOK = new SimpleButton { Text = "Отправить", Dock = DockStyle.Right, DialogResult = DialogResult.OK };
        private readonly SimpleButton simpleButtonCancel = new SimpleButton { Text = "Отмена", Dock = DockStyle.Right, DialogResult = DialogResult.Cancel };

        /// <summary>
        /// Data sources over the version, resend flag, resend id and approval date controls. The
        /// attached-document wrapper is created alongside them in the constructor.
        /// </summary>
        private readonly IntDataSource _version;
        private readonly CheckEditDataSource _версияНеПрошедшаяКонтроль;
        private readonly NullLongDataSource _idВерсииНеПрошедшейКонтроль;
        private readonly DateTimeDataSource _датаУтвержденияВерсии;

        public ПланГрафикЗакупокChangesView()
        {
            Text = "Изменения плана-графика";
            Size = new Size(1000, 700);
            StartPosition = FormStartPosition.CenterParent;

            // Left-docked controls line up in reverse order of adding. So labelВерсия ends up
            // leftmost, then the version spinner, then the caption that was added first.
            panelВерсия.Controls.Add(new LabelControl { Text = "Дата утверждения:", Dock = DockStyle.Left, Width = 110 });
            panelВерсия.Controls.Add(spinEditВерсия);
            panelВерсия.Controls.Add(labelВерсия);
            // Here the caption, added after the date editor, docks first and sits to its left.
            var panelДата = new Panel { Dock = DockStyle.Top, Height = 26 };
            panelДата.Controls.Add(dateEditДатаУтверждения);
            panelДата.Controls.Add(new LabelControl { Text = "Дата утверждения версии:", Dock = DockStyle.Left, Width = 260 });
            var panelКонтроль = new Panel { Dock = DockStyle.Top, Height = 26 };
            panelКонтроль.Controls.Add(textEditIdВерсии);
            panelКонтроль.Controls.Add(checkEditВерсияНеПрошедшаяКонтроль);

            AddPage("Позиции", gridПозиции);
            AddPage("Особые закупки", gridОсобые);
            AddPage("Итоговые показатели", gridИтоговыеПоказатели);
            AddPage("Прикрепленные документы", прикрепленныеДокументыListControl);

            var кнопки = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            кнопки.Controls.Add(simpleButtonEditSeveral);
            кнопки.Controls.Add(simpleButtonOK);
            кнопки.Controls.Add(simpleButtonCancel);

            // The tab control is added first, so it fills what the docked panels leave. Among the
            // top-docked items the header, added last, comes first, giving from the top: header,
            // version, date, warning, resend row, position count, tabs.
            Controls.Add(tabControl);
            Controls.Add(labelКоличествоПозиций);
            Controls.Add(panelКонтроль);
            Controls.Add(labelWarningSt21Ch15);
            Controls.Add(panelДата);
            Controls.Add(panelВерсия);
            Controls.Add(labelHeader);
            Controls.Add(кнопки);
            // Esc presses Cancel, which closes with DialogResult.Cancel and so never raises
            // DialogClosing.
            CancelButton = simpleButtonCancel;

            _version = new IntDataSource(spinEditВерсия);
            _версияНеПрошедшаяКонтроль = new CheckEditDataSource(checkEditВерсияНеПрошедшаяКонтроль);
            _idВерсииНеПрошедшейКонтроль = new NullLongDataSource(textEditIdВерсии, true);
            _датаУтвержденияВерсии = new DateTimeDataSource(dateEditДатаУтверждения);
            ПрикрепленныеДокументыWrapper = new DataSourceWrapperBad<ICollection<ПрикрепленныйДокументПланаГрафикаЗакупок>, ПрикрепленныйДокументПланаГрафикаЗакупокListControl>(прикрепленныеДокументыListControl);

            // The new value is dropped and listeners get EventArgs.Empty, so they must read
            // ДатаУтвержденияВерсии themselves.
            _датаУтвержденияВерсии.ValueChanged += (s, v) => OnДатаУтвержденияВерсииValueChanged?.Invoke(this, EventArgs.Empty);
            simpleButtonEditSeveral.Click += (s, e) => EditSeveral?.Invoke(this, EventArgs.Empty);
            // The closing event args are passed on, so a DialogClosing handler that sets Cancel
            // keeps the form open. Closings with any other result skip the handler.
            FormClosing += (s, e) =>
            {
                if (DialogResult == DialogResult.OK)
                {
                    DialogClosing?.Invoke(this, e);
                }
            };
        }

        private void AddPage(string text, Control control)
        {
            var page = new XtraTabPage { Text = text };
            page.Controls.Add(control);
            tabControl.TabPages.Add(page);
        }

        /// <summary>
        /// The same wrapper object is also returned through ПрикрепленныеДокументы as an
        /// IDataSource, so both properties refer to one instance.
        /// </summary>
        public DataSourceWrapperBad<ICollection<ПрикрепленныйДокументПланаГрафикаЗакупок>, ПрикрепленныйДокументПланаГрафикаЗакупокListControl> ПрикрепленныеДокументыWrapper { get; }

        public IDataSource<int> Version => _version;

        public IDataSource<bool> ВерсияНеПрошедшаяКонтроль => _версияНеПрошедшаяКонтроль;

        public IDataSource<long?> IDВерсииНеПрошедшейКонтроль => _idВерсииНеПрошедшейКонтроль;

        public IDataSource<DateTime?> ДатаУтвержденияВерсии => _датаУтвержденияВерсии;

        public IDataSource<ICollection<ПрикрепленныйДокументПланаГрафикаЗакупок>> ПрикрепленныеДокументы => ПрикрепленныеДокументыWrapper;

        /// <summary>
        /// The form sets nothing on the three grids beyond docking; their content comes from
        /// whoever takes them through these properties.
        /// </summary>
        public EditableDXGridView Grid => gridПозиции;

        public EditableDXGridView ОсобыеGrid => gridОсобые;

        public EditableDXGridView ИтоговыеПоказателиGrid => gridИтоговыеПоказатели;

        /// <summary>Raised when the user confirms; the presenter may cancel the closing.</summary>
        public event FormClosingEventHandler DialogClosing;

        public event EventHandler EditSeveral;

        public event EventHandler OnДатаУтвержденияВерсииValueChanged;

        public void SetКоличествоПозицийКВыгрузке(int количествоППГ)
        {
            // For example, 12 gives "Позиций к выгрузке: 12".
            labelКоличествоПозиций.Text = "Позиций к выгрузке: " + количествоППГ;
        }

        public void SetВерсияLabelText(string text)
        {
            labelВерсия.Text = text;
        }

        public void SetВерсияLayoutVisibility(bool visible)
        {
            // СonfigureВыгрузкаНовогоПГVisibility hides the same panel, so a later call here can
            // show it again.
            panelВерсия.Visible = visible;
        }

        public void SetHeaderText(string text)
        {
            labelHeader.Text = text;
        }

        public void SetVisibleIdВерсииНеПрошедшейКонтроль(bool visible)
        {
            textEditIdВерсии.Visible = visible;
        }

        public void SetWarningSt21Ch15Visibility(bool visible)
        {
            labelWarningSt21Ch15.Visible = visible;
        }

        /// <summary>A new schedule goes out whole: no version to choose and no bulk editing of changes.</summary>
        public void СonfigureВыгрузкаНовогоПГVisibility()
        {
            // Only the version row and the bulk-edit button are hidden; the approval date, the
            // resend row and all tabs stay.
            panelВерсия.Visible = false;
            simpleButtonEditSeveral.Visible = false;
        }
    }
}
