/*
 * Builds the modal dialog for correcting a contract's details in the same way as the change
 * dialog, but with fewer fields. Its version and grounds editors are wrapped in data sources for
 * the presenter, and a list of files with check boxes is filled through FilesЕисController. The
 * view raises OkClicked and ViewShown and leaves their handling to
 * ОтправкаИсправленияКонтрактаВЕисPresenter, which is created with this view at the end of the
 * constructor. ShowDialogView and CloseDialogView share wasOk to report whether the dialog ended
 * through the presenter.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Presentation.Forms.Закупки.ОтправкаВЕис.Контракт.ОтправкаИсправленияПредставителем;
using Costs.Presentation.Forms.Закупки.ОтправкаВЕис.Контракты.ОтправкаКонтрактаForms;
using Costs.Presentation.Presenters.ОтправкаНаООС;
using DevExpress.XtraEditors;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.UICommon;

namespace Costs.Presentation.View.ОтправкаНаООС
{
    /// <summary>
    /// Dialog of sending a correction of a contract's details to the EIS: the version, the grounds
    /// of the correction and the files sent with it. OK closes it through
    /// ОтправкаИсправленияКонтрактаВЕисPresenter once the fields are valid.
    /// </summary>
    public class ОтправкаИсправленияКонтрактаВЕисView : BaseView, IОтправкаИсправленияКонтрактаВЕисView
    {
        private readonly SpinEdit версияSpinEdit = new SpinEdit { Dock = DockStyle.Top };
        private readonly MemoEdit основаниеMemoEdit = new MemoEdit { Dock = DockStyle.Top, Height = 60 };
        private readonly ListView filesListView = new ListView { Dock = DockStyle.Fill, CheckBoxes = true, FullRowSelect = true, GridLines = true, View = System.Windows.Forms.View.Details };
        /// <summary>
        /// Without a DialogResult, pressing it does not close the form; it only raises OkClicked.
        /// </summary>
        private readonly SimpleButton okButton = new SimpleButton { Text = "Отправить", Dock = DockStyle.Right, Width = 100 };
        private readonly SimpleButton cancelButton = new SimpleButton { Text = "Отмена", Dock = DockStyle.Right, Width = 100, DialogResult = DialogResult.Cancel };
        private readonly FilesЕисController filesController;
        private readonly ОтправкаИсправленияКонтрактаВЕисPresenter presenter;
        /// <summary>
        /// Reset by ShowDialogView and set only by CloseDialogView.
        /// </summary>
        private bool wasOk;

        public event EventHandler ViewShown;
        public event Action OkClicked;

        public ОтправкаИсправленияКонтрактаВЕисView()
        {
            Name = "ОтправкаИсправленияКонтрактаВЕисView";
            Text = "Отправка исправления сведений о контракте в ЕИС";
            ClientSize = new Size(560, 400);

            filesListView.Columns.Add("Описание", 200);
            filesListView.Columns.Add("Имя файла", 180);
            filesListView.Columns.Add("Тип файла", 150);
            // With ClientSize 560×400, this 130-pixel field panel and the 30-pixel button panel,
            // the list keeps 400 − 130 − 30 = 240 pixels.
            var fields = new Panel { Dock = DockStyle.Top, Height = 130 };
            // Added bottom-up, because later Top-docked controls go above earlier ones: the
            // version caption ends at the top and this label just above the list.
            fields.Controls.Add(new LabelControl { Text = "Файлы для отправки", Dock = DockStyle.Top });
            fields.Controls.Add(основаниеMemoEdit);
            fields.Controls.Add(new LabelControl { Text = "Основание для исправления сведений", Dock = DockStyle.Top });
            fields.Controls.Add(версияSpinEdit);
            fields.Controls.Add(new LabelControl { Text = "Номер версии изменения", Dock = DockStyle.Top });
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            buttons.Controls.Add(okButton);
            buttons.Controls.Add(cancelButton);
            // The Fill list is added first, so the top and bottom panels dock before it and it
            // takes the rest.
            Controls.Add(filesListView);
            Controls.Add(fields);
            Controls.Add(buttons);
            CancelButton = cancelButton;

            // The version starts at 1, like in the other change dialogs.
            ВерсияИзмененияКонтракта = new IntDataSource(версияSpinEdit, 1);
            ОснованиеДляИсправленияСведений = new StringDataSourceEx(основаниеMemoEdit).NotNull();

            filesController = new FilesЕисController(filesListView);
            okButton.Click += (s, e) => OkClicked?.Invoke();
            // Created after all data sources and the files controller exist, so the presenter's
            // constructor can read them.
            presenter = new ОтправкаИсправленияКонтрактаВЕисPresenter(this);
        }

        public IDataSource<int> ВерсияИзмененияКонтракта { get; }
        public IDataSource<string> ОснованиеДляИсправленияСведений { get; }

        public void SetFiles(IEnumerable<ПрикрепленныйФайлВЗакупке> files) => filesController.SetFiles(files);

        public ICollection<ПрикрепленныйФайлВЗакупке> GetSelectedFiles() => filesController.GetSelectedFiles();

        public ИсправлениеСведенийКонтракта GetИсправлениеСведенийКонтракта() => presenter.GetИсправлениеСведенийКонтракта();

        /// <summary>
        /// True only when the presenter accepted OK; closing the window or Cancel gives false.
        /// </summary>
        public bool ShowDialogView()
        {
            wasOk = false;
            // Blocks until the form is closed by CloseDialogView, cancel, Esc or the close box;
            // only CloseDialogView leaves wasOk true.
            ShowDialog();
            return wasOk;
        }

        public void CloseDialogView()
        {
            // Must come before Close so that ShowDialogView sees true when ShowDialog returns.
            wasOk = true;
            Close();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Raised after base.OnShown, so handlers run once the form is on screen.
            ViewShown?.Invoke(this, EventArgs.Empty);
        }
    }
}
