/*
 * Shows a modal dialog listing the purchase's attached files with checkboxes and reports whether
 * it ended through CloseDialogView. Filling and reading the list go through FilesЕисController.
 * The presenter is built last in the constructor and is handed this view. The result comes from
 * the wasOk flag, not from DialogResult: ShowDialogView clears the flag before showing, and only
 * CloseDialogView sets it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Presentation.Forms.Закупки.ОтправкаВЕис.Контракт.ОтправкаПредставителем;
using Costs.Presentation.Forms.Закупки.ОтправкаВЕис.Контракты.ОтправкаКонтрактаForms;
using Costs.Presentation.Presenters.ОтправкаНаООС;
using DevExpress.XtraEditors;
using Mirivex.Controls;

namespace Costs.Presentation.View.ОтправкаНаООС
{
    /// <summary>
    /// Dialog of sending a contract to the EIS: the purchase's files, of which the checked ones are
    /// sent with it. OK closes it through ОтправкаКонтрактаВЕисPresenter.
    /// </summary>
    public class ОтправкаКонтрактаВЕисView : BaseView, IОтправкаКонтрактаВЕисView
    {
        /// <summary>
        /// Docked Fill and added to the form before the label and button panel, so it takes
        /// whatever space they leave.
        /// </summary>
        private readonly ListView filesListView = new ListView { Dock = DockStyle.Fill, CheckBoxes = true, FullRowSelect = true, GridLines = true, View = System.Windows.Forms.View.Details };
        /// <summary>
        /// No DialogResult is set, so a click does not close the form; it only raises OkClicked.
        /// </summary>
        private readonly SimpleButton okButton = new SimpleButton { Text = "Отправить", Dock = DockStyle.Right, Width = 100 };
        /// <summary>
        /// Also registered as the form's CancelButton, so Esc and this button close the dialog
        /// without setting wasOk.
        /// </summary>
        private readonly SimpleButton cancelButton = new SimpleButton { Text = "Отмена", Dock = DockStyle.Right, Width = 100, DialogResult = DialogResult.Cancel };
        private readonly FilesЕисController filesController;
        private readonly ОтправкаКонтрактаВЕисPresenter presenter;
        /// <summary>
        /// Cleared in ShowDialogView before every showing, so a true left over from an earlier
        /// showing cannot carry into the next result.
        /// </summary>
        private bool wasOk;

        public event EventHandler ViewShown;
        public event Action OkClicked;

        public ОтправкаКонтрактаВЕисView()
        {
            Name = "ОтправкаКонтрактаВЕисView";
            Text = "Отправка контракта в ЕИС";
            ClientSize = new Size(560, 320);

            filesListView.Columns.Add("Описание", 200);
            filesListView.Columns.Add("Имя файла", 180);
            filesListView.Columns.Add("Тип файла", 150);
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            buttons.Controls.Add(okButton);
            buttons.Controls.Add(cancelButton);
            // Docked controls lay out in reverse order of addition, so the top label and bottom
            // panel claim their edges first and the list fills the rest.
            Controls.Add(filesListView);
            Controls.Add(new LabelControl { Text = "Отметьте файлы, которые нужно отправить вместе с контрактом", Dock = DockStyle.Top });
            Controls.Add(buttons);
            CancelButton = cancelButton;

            // SetFiles and GetSelectedFiles both forward to this controller, which works on
            // filesListView.
            filesController = new FilesЕисController(filesListView);
            okButton.Click += (s, e) => OkClicked?.Invoke();
            // Created after all controls and the OK handler exist, since the presenter receives
            // the finished view.
            presenter = new ОтправкаКонтрактаВЕисPresenter(this);
        }

        public void SetFiles(IEnumerable<ПрикрепленныйФайлВЗакупке> files) => filesController.SetFiles(files);

        public ICollection<ПрикрепленныйФайлВЗакупке> GetSelectedFiles() => filesController.GetSelectedFiles();

        /// <summary>
        /// True only when the presenter accepted OK; closing the window or Cancel gives false.
        /// </summary>
        public bool ShowDialogView()
        {
            wasOk = false;
            // Blocks until the form closes; by then wasOk shows whether CloseDialogView ran.
            ShowDialog();
            return wasOk;
        }

        public void CloseDialogView()
        {
            // Set before Close so that ShowDialogView, resuming when the modal loop ends, returns
            // true.
            wasOk = true;
            Close();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Raised after the base handler, when the form is already on screen.
            ViewShown?.Invoke(this, EventArgs.Empty);
        }
    }
}
