/*
 * Builds a modal WinForms dialog whose editors are wrapped in data sources exposed through
 * IОтправкаИзмененияКонтрактаВЕисView, so ОтправкаИзмененияКонтрактаВЕисPresenter reads and writes
 * field values through those properties rather than through the controls. The view only raises
 * events: OkClicked when the send button is pressed and ViewShown once the form is displayed. It
 * does not act on them itself; the presenter, created at the end of the constructor with this
 * view, is handed them. Files go through FilesЕисController into a list with check boxes.
 * ShowDialogView and CloseDialogView share the wasOk flag, and that flag is how the caller learns
 * whether the dialog ended through CloseDialogView.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Infrastructure.ИнтеграцияООС.FZ44.CodesMapping;
using Costs.Presentation.Forms.Закупки.ОтправкаВЕис.Контракт.ОтправкаИзмененияПредставителем;
using Costs.Presentation.Forms.Закупки.ОтправкаВЕис.Контракты.ОтправкаКонтрактаForms;
using Costs.Presentation.Presenters.ОтправкаНаООС;
using DevExpress.XtraEditors;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.ControlWrappers.DateTimeWrappers;
using Mirivex.UICommon;

namespace Costs.Presentation.View.ОтправкаНаООС
{
    /// <summary>
    /// Dialog of sending a change of a contract's terms to the EIS: version, reason, the document
    /// of the change (its name follows the reason), its date and details, whether the purchase
    /// object changed, and the files sent with it. A changed purchase object needs a supplementary
    /// agreement; without one the dialog shows an error and OK does not close it.
    /// </summary>
    public class ОтправкаИзмененияКонтрактаВЕисView : BaseView, IОтправкаИзмененияКонтрактаВЕисView
    {
        private readonly SpinEdit версияSpinEdit = new SpinEdit { Dock = DockStyle.Top };
        private readonly ComboBoxEdit причинаComboBox = new ComboBoxEdit { Dock = DockStyle.Top };
        /// <summary>
        /// Read-only for the user, so its text changes only from code, through
        /// НаименованиеДокументаОбИзмененииКонтракта.
        /// </summary>
        private readonly TextEdit наименованиеДокументаTextEdit = new TextEdit { Dock = DockStyle.Top, ReadOnly = true };
        private readonly DateEdit датаДокументаEdit = new DateEdit { Dock = DockStyle.Top };
        private readonly MemoEdit реквизитыMemoEdit = new MemoEdit { Dock = DockStyle.Top, Height = 50 };
        private readonly CheckEdit изменОбъектCheckEdit = new CheckEdit { Text = "Изменен объект закупки", Dock = DockStyle.Top };
        /// <summary>
        /// Hidden at start; only SetДопError shows or hides it.
        /// </summary>
        private readonly LabelControl допErrorLabel = new LabelControl { Text = "У контракта нет дополнительного соглашения: изменение объекта закупки отправить нельзя", Dock = DockStyle.Top, ForeColor = Color.Red, Visible = false };
        private readonly ListView filesListView = new ListView { Dock = DockStyle.Fill, CheckBoxes = true, FullRowSelect = true, GridLines = true, View = System.Windows.Forms.View.Details };
        /// <summary>
        /// No DialogResult is set here, so pressing it never closes the modal form by itself; it
        /// only raises OkClicked, and the form closes with success only through CloseDialogView.
        /// </summary>
        private readonly SimpleButton okButton = new SimpleButton { Text = "Отправить", Dock = DockStyle.Right, Width = 100 };
        /// <summary>
        /// DialogResult.Cancel closes the modal form without touching wasOk, so ShowDialogView then
        /// returns false.
        /// </summary>
        private readonly SimpleButton cancelButton = new SimpleButton { Text = "Отмена", Dock = DockStyle.Right, Width = 100, DialogResult = DialogResult.Cancel };
        private readonly FilesЕисController filesController;
        private readonly ОтправкаИзмененияКонтрактаВЕисPresenter presenter;
        /// <summary>
        /// Set to false by ShowDialogView before the modal loop starts and set to true only by
        /// CloseDialogView.
        /// </summary>
        private bool wasOk;

        public event EventHandler ViewShown;
        public event Action OkClicked;

        public ОтправкаИзмененияКонтрактаВЕисView()
        {
            Name = "ОтправкаИзмененияКонтрактаВЕисView";
            Text = "Отправка изменения контракта в ЕИС";
            ClientSize = new Size(560, 520);

            filesListView.Columns.Add("Описание", 200);
            filesListView.Columns.Add("Имя файла", 180);
            filesListView.Columns.Add("Тип файла", 150);
            // Fixed height: with ClientSize 560×520 and the 30-pixel button panel, the file list
            // gets the remaining 520 − 300 − 30 = 190 pixels.
            var fields = new Panel { Dock = DockStyle.Top, Height = 300 };
            // WinForms docks later-added Top controls above earlier ones, so the fields are added
            // bottom-up: this label ends lowest, just above the list, and the version caption ends
            // at the very top.
            fields.Controls.Add(new LabelControl { Text = "Файлы для отправки", Dock = DockStyle.Top });
            fields.Controls.Add(допErrorLabel);
            fields.Controls.Add(изменОбъектCheckEdit);
            fields.Controls.Add(реквизитыMemoEdit);
            fields.Controls.Add(new LabelControl { Text = "Реквизиты документа об изменении контракта", Dock = DockStyle.Top });
            fields.Controls.Add(датаДокументаEdit);
            fields.Controls.Add(new LabelControl { Text = "Дата документа", Dock = DockStyle.Top });
            fields.Controls.Add(наименованиеДокументаTextEdit);
            fields.Controls.Add(new LabelControl { Text = "Наименование документа", Dock = DockStyle.Top });
            fields.Controls.Add(причинаComboBox);
            fields.Controls.Add(new LabelControl { Text = "Причина изменения", Dock = DockStyle.Top });
            fields.Controls.Add(версияSpinEdit);
            fields.Controls.Add(new LabelControl { Text = "Номер версии изменения", Dock = DockStyle.Top });
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            // Both buttons dock Right; cancel, added later, takes the rightmost place and OK sits
            // to its left.
            buttons.Controls.Add(okButton);
            buttons.Controls.Add(cancelButton);
            // The Fill list is added first, so it takes only the space left after the top field
            // panel and the bottom button panel are docked.
            Controls.Add(filesListView);
            Controls.Add(fields);
            Controls.Add(buttons);
            // Makes Esc press the cancel button.
            CancelButton = cancelButton;

            ВерсияИзмененияКонтракта = new IntDataSource(версияSpinEdit, 1);
            // Only reasons that still have an actual EIS code are offered, as in the other change
            // dialog.
            ПричинаИзменения = new EnumDataSource<Domain.Закупки.ПричинаИзмененияУсловийКонтракта>(причинаComboBox,
                    Domain.Закупки.ПричинаИзмененияУсловийКонтракта.ИзменениеУсловийКонтрактаНаОснованииРешенияСуда,
                    false,
                    null,
                    КодПричиныИзмененияКонтрактаMapper.ContainsActual).NotNull();
            НаименованиеДокументаОбИзмененииКонтракта = new StringDataSourceEx(наименованиеДокументаTextEdit);
            ДатаДокумента = new DateTimeDataSource(датаДокументаEdit).OnlyDate().NotNull();
            РеквизитыДокументаОбИзмененииКонтракта = new StringDataSourceEx(реквизитыMemoEdit).NotNull();
            ИзмененОбъектЗакупки = new CheckEditDataSource(изменОбъектCheckEdit);

            // The controller owns filling and reading filesListView; SetFiles and GetSelectedFiles
            // only forward to it.
            filesController = new FilesЕисController(filesListView);
            okButton.Click += (s, e) => OkClicked?.Invoke();
            // Created last, after every data source and the files controller are assigned, so
            // anything the presenter's constructor reads from this view already exists.
            presenter = new ОтправкаИзмененияКонтрактаВЕисPresenter(this);
        }

        public IDataSource<int> ВерсияИзмененияКонтракта { get; }
        public IDataSource<bool> ИзмененОбъектЗакупки { get; }
        public IDataSource<Domain.Закупки.ПричинаИзмененияУсловийКонтракта> ПричинаИзменения { get; }
        public IDataSource<string> НаименованиеДокументаОбИзмененииКонтракта { get; }
        public IDataSource<DateTime> ДатаДокумента { get; }
        public IDataSource<string> РеквизитыДокументаОбИзмененииКонтракта { get; }

        /// <summary>
        /// Whether the contract has a supplementary agreement; set by the caller before showing.
        /// </summary>
        public bool ДопСоглашениеExists { get; set; }

        public void SetДопError(bool visible)
        {
            // Toggles only the red warning label; whether it should show is decided by the caller.
            допErrorLabel.Visible = visible;
        }

        public void SetFiles(IEnumerable<ПрикрепленныйФайлВЗакупке> files) => filesController.SetFiles(files);

        public ICollection<ПрикрепленныйФайлВЗакупке> GetSelectedFiles() => filesController.GetSelectedFiles();

        /// <summary>
        /// Forwards unchanged to the presenter; the view keeps no copy of the agreements, the
        /// number or the date.
        /// </summary>
        public void AssignLastДопСоглашение(IEnumerable<ДопСоглашение> допСоглашения, string номерДоговора, DateTime датаЗаключенияКонтракта)
            => presenter.AssignLastДопСоглашение(допСоглашения, номерДоговора, датаЗаключенияКонтракта);

        /// <summary>
        /// Forwards to the presenter; the view builds nothing itself.
        /// </summary>
        public ИзменениеУсловийКонтракта GetИзменениеУсловий() => presenter.GetИзменениеУсловийКонтракта();

        /// <summary>
        /// True only when the presenter accepted OK; closing the window or Cancel gives false.
        /// </summary>
        public bool ShowDialogView()
        {
            wasOk = false;
            // Blocks until the form closes, whether by CloseDialogView, the cancel button, Esc or
            // the window's close box.
            ShowDialog();
            return wasOk;
        }

        public void CloseDialogView()
        {
            // Set before Close so that the flag is already true when ShowDialog returns in
            // ShowDialogView.
            wasOk = true;
            Close();
        }

        protected override void OnShown(EventArgs e)
        {
            // base.OnShown raises the standard Shown event first; ViewShown follows, so it fires
            // after the form is first displayed.
            base.OnShown(e);
            ViewShown?.Invoke(this, EventArgs.Empty);
        }
    }
}
