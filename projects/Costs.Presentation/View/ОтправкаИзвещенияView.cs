/*
 * Shows a modal dialog that lists a purchase's files as checkable rows and, when a change is being
 * sent, a panel for the change number, description and grounds. ShowDialogView rebuilds the rows,
 * toggles the panel and title, and returns true only when the dialog ends with DialogResult.OK.
 * The send button merely raises OkClicked, so the dialog stays open until CloseDialogView sets OK;
 * Cancel sets Cancel. While the dialog is open, the add-file button raises OnAddFile so rows can
 * be appended with AddFileItem, and GetSelectedFiles reads the checked rows back through each
 * row's Tag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Presentation.View.Controls;
using DevExpress.XtraEditors;
using Mirivex.Clr.Standard;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.UICommon;

namespace Costs.Presentation.View
{
    /// <summary>
    /// Preparing a notice for sending to ЕИС: the attached files to send (ticked in the list) and, when
    /// the send amends an earlier notice, the change number, its description and its legal ground.
    /// The modal form is only hidden on closing, so the presenter reads the choice after ShowDialogView returns.
    /// </summary>
    public class ОтправкаИзвещенияView : BaseView, IОтправкаИзвещенияView
    {
        private readonly SpinEdit numberEdit = new SpinEdit { Dock = DockStyle.Top };
        private readonly MemoEdit описаниеEdit = new MemoEdit { Dock = DockStyle.Top, Height = 60 };
        private readonly ОснованиеВнесенияИзмененийИзвещенияControl основаниеControl = new ОснованиеВнесенияИзмененийИзвещенияControl { Dock = DockStyle.Top };
        /// <summary>
        /// Holds the change number, description and grounds; ShowDialogView hides it when no change
        /// is being sent.
        /// </summary>
        private readonly Panel changesPanel = new Panel { Dock = DockStyle.Top, Height = 260 };
        private readonly ListView filesListView = new ListView { Dock = DockStyle.Fill, View = System.Windows.Forms.View.Details, CheckBoxes = true, FullRowSelect = true };

        /// <summary>
        /// Raised by the add-file button with this view as sender; OkClicked, by contrast, carries
        /// no arguments.
        /// </summary>
        public event EventHandler OnAddFile;
        public event Action OkClicked;

        public ОтправкаИзвещенияView()
        {
            Name = "ОтправкаИзвещенияView";
            Text = "Подготовка к отправке извещения";
            ClientSize = new Size(640, 560);

            // Top-docked controls stack from the last added downward, so the panel reads top to
            // bottom: number label, number, description label, description, grounds label, grounds
            // control.
            changesPanel.Controls.Add(основаниеControl);
            changesPanel.Controls.Add(new LabelControl { Text = "Основание внесения изменений", Dock = DockStyle.Top });
            changesPanel.Controls.Add(описаниеEdit);
            changesPanel.Controls.Add(new LabelControl { Text = "Описание изменения", Dock = DockStyle.Top });
            changesPanel.Controls.Add(numberEdit);
            changesPanel.Controls.Add(new LabelControl { Text = "Номер изменения", Dock = DockStyle.Top });

            // Column order must match AddFileItem: description as the item text, then name and
            // type as subitems.
            filesListView.Columns.Add("Описание", 240);
            filesListView.Columns.Add("Файл", 220);
            filesListView.Columns.Add("Тип", 140);

            var addButton = new SimpleButton { Text = "Добавить файл", Dock = DockStyle.Left, Width = 120 };
            var selectAllButton = new SimpleButton { Text = "Выбрать все", Dock = DockStyle.Left, Width = 110 };
            var deselectAllButton = new SimpleButton { Text = "Снять выбор", Dock = DockStyle.Left, Width = 110 };
            addButton.Click += (s, e) => OnAddFile?.Invoke(this, e);
            selectAllButton.Click += (s, e) => SetAllChecked(true);
            deselectAllButton.Click += (s, e) => SetAllChecked(false);
            var filesToolbar = new Panel { Dock = DockStyle.Top, Height = 30, Padding = new Padding(2) };
            // Left docking also starts from the last added, so the buttons appear left to right as
            // add, select all, deselect.
            filesToolbar.Controls.Add(deselectAllButton);
            filesToolbar.Controls.Add(selectAllButton);
            filesToolbar.Controls.Add(addButton);

            var okButton = new SimpleButton { Text = "Отправить", Size = new Size(100, 26), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            var cancelButton = new SimpleButton { Text = "Отмена", Size = new Size(90, 26), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 40, Width = ClientSize.Width };
            // Positions are computed once from the 640-pixel client width: Cancel at x = 640 − 90
            // − 12 = 538 and Send at 538 − 100 − 8 = 430. The right anchors keep both near the
            // panel's right edge when the form is resized.
            cancelButton.Location = new Point(ClientSize.Width - cancelButton.Width - 12, 7);
            okButton.Location = new Point(cancelButton.Left - okButton.Width - 8, 7);
            buttons.Controls.Add(okButton);
            buttons.Controls.Add(cancelButton);
            // Send does not close the dialog; a handler must call CloseDialogView for
            // ShowDialogView to return true.
            okButton.Click += (s, e) => OkClicked?.Invoke();
            // Setting DialogResult on a modal form closes it, so ShowDialogView returns false.
            cancelButton.Click += (s, e) => DialogResult = DialogResult.Cancel;

            // Added in this order so that the bottom bar, the top panel and the toolbar dock first
            // and the Fill list takes what remains.
            Controls.Add(filesListView);
            Controls.Add(filesToolbar);
            Controls.Add(changesPanel);
            Controls.Add(buttons);

            Number = new IntDataSource(numberEdit);
            Описание = new StringDataSourceEx(описаниеEdit);
        }

        public IDataSource<int> Number { get; }
        public IDataSource<string> Описание { get; }
        public IОснованиеВнесенияИзмененийИзвещенияControl ОснованиеВнесенияИзмененийView => основаниеControl;

        public bool ShowDialogView(IEnumerable<ПрикрепленныйФайлВЗакупке> allFiles, bool changes)
        {
            filesListView.Items.Clear();
            // allFiles must not be null. Each file becomes an unchecked row, so choices from an
            // earlier showing are lost.
            foreach (var file in allFiles)
            {
                AddFileItem(file);
            }
            changesPanel.Visible = changes;
            Text = changes ? "Подготовка к отправке изменения извещения" : "Подготовка к отправке извещения";
            Title = Text;
            // Any result other than OK, including closing with the window button, gives false.
            return ShowDialog() == DialogResult.OK;
        }

        public ICollection<ПрикрепленныйФайлВЗакупке> GetSelectedFiles()
        {
            // Rows come only from AddFileItem, which stores the file in Tag, so the cast holds;
            // with no checked rows the list is empty.
            return filesListView.Items
                .OfType<ListViewItem>()
                .Where(x => x.Checked)
                .Select(x => (ПрикрепленныйФайлВЗакупке)x.Tag)
                .ToList();
        }

        public void AddFileItem(ПрикрепленныйФайлВЗакупке file)
        {
            var item = filesListView.Items.Add(file.Description);
            item.SubItems.Add(file.Name);
            item.SubItems.Add(file.Тип.GetDescription());
            item.Tag = file;
        }

        /// <summary>Confirms the dialog: ShowDialogView returns true.</summary>
        public void CloseDialogView()
        {
            DialogResult = DialogResult.OK;
        }

        private void SetAllChecked(bool value)
        {
            // Used by the select-all and deselect buttons; rows added afterwards start unchecked
            // regardless.
            foreach (ListViewItem item in filesListView.Items)
            {
                item.Checked = value;
            }
        }
    }
}
