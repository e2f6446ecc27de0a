/*
 * Collects, in a modal dialog, a description, change grounds and a checked subset of a purchase's
 * files for cancelling a supplier determination. ShowDialogView loads the checklist, resets
 * confirmed and shows the form. The OK button only raises OkClicked, to which the constructor
 * subscribes OnOk first, so OnOk runs before any handler added later. OnOk refuses to close when a
 * file or mapper check fails. Only its call to CloseView sets confirmed, which ShowDialogView
 * reads to return either a cancel result or one carrying the checked files and the mapped info.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Eis.FZ44.Export.XmlGenerators.Извещения;
using Costs.Presentation.Forms.Закупки.ОтправкаВЕис.Извещение;
using Costs.Presentation.View.Controls;
using DevExpress.XtraEditors;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;

namespace Costs.Presentation.View
{
    /// <summary>
    /// Dialog for sending the cancellation of a supplier determination to the EIS: the description,
    /// the grounds of the change and the attached files of the purchase to send with it. OK closes
    /// the dialog only when the grounds are valid and, if files are required, at least one non-empty
    /// file is checked.
    /// </summary>
    public class ИнформацияОбОтменеОпределенияПоставщикаView : BaseView, IИнформацияОбОтменеОпределенияПоставщикаView
    {
        private readonly MemoEdit описаниеMemoEdit = new MemoEdit { Dock = DockStyle.Top, Height = 80 };
        private readonly ОснованиеВнесенияИзмененийИзвещенияControl основаниеControl = new ОснованиеВнесенияИзмененийИзвещенияControl { Dock = DockStyle.Top };
        /// <summary>
        /// With CheckOnClick, the first click on an item toggles its check instead of only
        /// selecting it.
        /// </summary>
        private readonly CheckedListBox filesList = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
        private readonly SimpleButton okButton = new SimpleButton { Text = "ОК", Width = 100 };
        /// <summary>
        /// Its DialogResult ends the modal loop without calling CloseView, so confirmed stays false
        /// and ShowDialogView returns Cancel = true.
        /// </summary>
        private readonly SimpleButton cancelButton = new SimpleButton { Text = "Отмена", Width = 100, DialogResult = DialogResult.Cancel };
        private readonly ИнформацияОбОтменеОпределенияПоставщикаUIMapper mapper;
        /// <summary>
        /// Set only by CloseView and reset by ShowDialogView before each showing; this flag, not
        /// DialogResult, decides the result.
        /// </summary>
        private bool confirmed;

        public ИнформацияОбОтменеОпределенияПоставщикаView()
        {
            Name = "ИнформацияОбОтменеОпределенияПоставщикаView";
            Text = "Отмена определения поставщика";
            Width = 700;
            Height = 600;
            StartPosition = FormStartPosition.CenterParent;

            // Right-to-left flow puts the first added button, Cancel, at the right edge and OK to
            // its left.
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(okButton);
            var filesLabel = new Label { Dock = DockStyle.Top, Height = 20, Text = "Файлы для отправки:" };
            var описаниеLabel = new Label { Dock = DockStyle.Top, Height = 20, Text = "Описание:" };
            // Docked controls are laid out from the last added back to the first. This order
            // gives, top to bottom, the description label, the description box, the grounds
            // control and the files label, with the button bar at the bottom; the Fill list, added
            // first, takes the space left between them.
            Controls.Add(filesList);
            Controls.Add(filesLabel);
            Controls.Add(основаниеControl);
            Controls.Add(описаниеMemoEdit);
            Controls.Add(описаниеLabel);
            Controls.Add(buttons);
            CancelButton = cancelButton;

            // Описание is assigned before the mapper is created, so the view handed to the mapper
            // already has this data source.
            Описание = new StringDataSourceEx(описаниеMemoEdit);
            mapper = new ИнформацияОбОтменеОпределенияПоставщикаUIMapper(this);
            okButton.Click += (s, e) => OkClicked?.Invoke(this, EventArgs.Empty);
            OkClicked += (s, e) => OnOk();
        }

        /// <summary>
        /// The client's services, handed over by the factory before the controller uses the dialog.
        /// </summary>
        public void Init(Costs.ClientApi.ServiceFactory serviceFactory)
        {
            ServiceFactory = serviceFactory;
        }

        public Costs.ClientApi.ServiceFactory ServiceFactory { get; private set; }

        public bool FilesRequired { get; set; }

        public IDataSource<string> Описание { get; }

        public IОснованиеВнесенияИзмененийИзвещенияControl ОснованиеВнесенияИзмененийView => основаниеControl;

        public event EventHandler OkClicked;

        public void CloseView()
        {
            confirmed = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Shows the purchase's files, all unchecked, and waits for the user. A cancelled dialog
        /// yields only Cancel = true.
        /// </summary>
        public ИнформацияОбОтменеОпределенияПоставщикаSelectionResult ShowDialogView(ICollection<ПрикрепленныйФайлВЗакупке> прикрепленныеФайлы)
        {
            filesList.Items.Clear();
            // A null collection is treated as empty; every file starts unchecked, so no selection
            // from an earlier showing survives.
            foreach (var file in прикрепленныеФайлы ?? new List<ПрикрепленныйФайлВЗакупке>())
                filesList.Items.Add(file, false);

            confirmed = false;
            ShowModal(notDispose: true);
            if (!confirmed)
                return new ИнформацияОбОтменеОпределенияПоставщикаSelectionResult { Cancel = true };

            // Info is built by the mapper from the view's data sources, and only after OnOk has
            // found them valid.
            return new ИнформацияОбОтменеОпределенияПоставщикаSelectionResult
            {
                Cancel = false,
                Files = GetSelectedFiles(),
                Info = mapper.CreateObjectFromDataSource<ИнформацияОбОтменеОпределенияПоставщика>()
            };
        }

        private ICollection<ПрикрепленныйФайлВЗакупке> GetSelectedFiles()
        {
            // Only ПрикрепленныйФайлВЗакупке objects are added in ShowDialogView, so the cast of
            // each checked item holds; with nothing checked the list is empty.
            return filesList.CheckedItems.Cast<ПрикрепленныйФайлВЗакупке>().ToList();
        }

        private void OnOk()
        {
            // Without FilesRequired both file checks are skipped, and even an empty selection is
            // accepted.
            if (FilesRequired)
            {
                var files = GetSelectedFiles();
                if (files.Count == 0)
                {
                    XtraMessageBox.Show(this, "Для отправки в ЕИС необходимо выбрать файлы", "Отправка в ЕИС", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Any checked file with Size 0 blocks closing. For example, with three checked
                // files of sizes 10, 0 and 0, the message lists the two empty ones.
                var empty = files.Where(x => x.Size == 0).ToList();
                if (empty.Any())
                {
                    // A null file name appears as an empty string in the joined list.
                    XtraMessageBox.Show(this, $"Пустой файл. Прикрепите другой документ: {string.Join(", ", empty.Select(f => f.Name ?? ""))}.", "Отправка в ЕИС", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // File checks come first. With no checked files and invalid grounds, the user sees
            // only the files warning, and the grounds are checked on a later press.
            if (!mapper.IsDataSourceValid)
            {
                mapper.ShowUserValidationResult();
                return;
            }

            CloseView();
        }
    }
}
