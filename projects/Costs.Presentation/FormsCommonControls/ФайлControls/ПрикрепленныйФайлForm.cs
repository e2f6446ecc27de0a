/*
 * A dialog for one file row. The caller sets CheckFileSize, ТипVisible and FillTypes, then calls
 * Configure once to build the controls, then calls Add or Edit for each row. Show loads a row into
 * the controls and records in fileEditable whether the file itself may change. OK runs Validate,
 * and only when it passes does the dialog close with OK, after which Apply writes the controls
 * back into the row.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Costs.Presentation.FormsCommonControls.ФайлControls
{
    /// <summary>
    /// Dialog for one attached file of a list: the file on disk (only while it is not stored yet), its description and,
    /// when ТипVisible, its type. With CheckFileSize a file larger than МаксимальныйРазмерФайла is refused.
    /// </summary>
    public class ПрикрепленныйФайлForm : XtraForm
    {
        /// <summary>
        /// Largest file accepted when CheckFileSize is on (50 MB).
        /// </summary>
        public const long МаксимальныйРазмерФайла = 50L * 1024 * 1024;

        private readonly TextEdit pathTextEdit = new TextEdit { Dock = DockStyle.Fill };
        private readonly SimpleButton browseButton = new SimpleButton { Text = "Выбрать...", Width = 90 };
        private readonly TextEdit descriptionTextEdit = new TextEdit { Dock = DockStyle.Fill };
        private readonly Label typeLabel = new Label { Text = "Тип:", AutoSize = true, Anchor = AnchorStyles.Left };
        private readonly ComboBox typeComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill };
        private readonly OpenFileDialog openFileDialog = new OpenFileDialog();
        private List<ФайлListControl.FileTypeViewModel> types = new List<ФайлListControl.FileTypeViewModel>();
        /// <summary>
        /// Set by Show, read by Validate and Apply: when false the path is neither checked nor
        /// written back.
        /// </summary>
        private bool fileEditable = true;

        public ПрикрепленныйФайлForm()
        {
            Text = "Файл";
            Width = 560;
            Height = 200;
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// Read at OK time in Validate, so it may change at any point before OK is pressed.
        /// </summary>
        public bool CheckFileSize { get; set; }

        /// <summary>
        /// Configure reads it to decide whether the type row is built, and Validate and Apply read
        /// it again, so it must not change after Configure.
        /// </summary>
        public bool ТипVisible { get; set; }

        public void FillTypes(List<ФайлListControl.FileTypeViewModel> fileTypes)
        {
            types = fileTypes ?? new List<ФайлListControl.FileTypeViewModel>();
        }

        /// <summary>
        /// Builds the dialog from the flags and types set before.
        /// </summary>
        public void Configure()
        {
            // Three columns: 100 pixels for captions, a stretching column for editors, and 100
            // pixels for the browse button. Description and type span the last two columns.
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100));
            table.Controls.Add(new Label { Text = "Файл:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            table.Controls.Add(pathTextEdit, 1, 0);
            table.Controls.Add(browseButton, 2, 0);
            table.Controls.Add(new Label { Text = "Описание:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
            table.Controls.Add(descriptionTextEdit, 1, 1);
            table.SetColumnSpan(descriptionTextEdit, 2);
            if (ТипVisible)
            {
                // The types are copied into the combo only here, so FillTypes must be called
                // before Configure for them to appear.
                typeComboBox.Items.AddRange(types.Cast<object>().ToArray());
                typeComboBox.DisplayMember = nameof(ФайлListControl.FileTypeViewModel.Caption);
                table.Controls.Add(typeLabel, 0, 2);
                table.Controls.Add(typeComboBox, 1, 2);
                table.SetColumnSpan(typeComboBox, 2);
            }

            var okButton = new SimpleButton { Text = "ОК" };
            // Cancel carries DialogResult.Cancel and closes the dialog by itself. OK has no
            // DialogResult, so it closes the dialog only when its handler sets one.
            var cancelButton = new SimpleButton { Text = "Отмена", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            // RightToLeft places Cancel at the right edge and OK to its left.
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(okButton);
            Controls.Add(table);
            Controls.Add(buttons);
            CancelButton = cancelButton;

            // The path is read-only, so it can be changed only through the browse button.
            pathTextEdit.Properties.ReadOnly = true;
            browseButton.Click += (s, e) =>
            {
                if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    pathTextEdit.Text = openFileDialog.FileName;
                    // The description is filled only when it is empty: choosing
                    // "C:\docs\смета.xlsx" gives "смета", while a description already typed is
                    // kept.
                    if (string.IsNullOrEmpty(descriptionTextEdit.Text))
                    {
                        descriptionTextEdit.Text = Path.GetFileNameWithoutExtension(openFileDialog.FileName);
                    }
                }
            };
            okButton.Click += (s, e) =>
            {
                // This calls the private Validate declared below, which hides the inherited
                // Control.Validate.
                if (Validate())
                {
                    DialogResult = DialogResult.OK;
                }
            };
        }

        /// <summary>
        /// A new file row from the chosen file; null when the dialog is cancelled.
        /// </summary>
        public ФайлListControl.RowViewModel Add(ФайлListControl.RowViewModel template)
        {
            // Only description, type and tag are copied from the template, never the path. A null
            // template gives an empty row, which is always shown with an editable file.
            var row = new ФайлListControl.RowViewModel
            {
                Description = template?.Description,
                Type = template?.Type,
                Tag = template?.Tag
            };
            Show(row, true);
            if (ShowDialog() != DialogResult.OK)
            {
                return null;
            }

            Apply(row);
            return row;
        }

        /// <summary>
        /// Edits the row in place; a stored file keeps its file, only its description and type change.
        /// </summary>
        public bool Edit(ФайлListControl.RowViewModel row)
        {
            // A stored row shows its name, and the browse button is disabled. On Cancel the row is
            // left as it was; on OK it is changed in place.
            Show(row, !row.IsPersistent());
            if (ShowDialog() != DialogResult.OK)
            {
                return false;
            }

            Apply(row);
            return true;
        }

        private void Show(ФайлListControl.RowViewModel row, bool editableFile)
        {
            fileEditable = editableFile;
            // An editable file shows its full path, and a stored one shows only its name.
            pathTextEdit.Text = editableFile ? row.Path : row.Name;
            browseButton.Enabled = editableFile;
            descriptionTextEdit.Text = row.Description;
            // Matching is by Tag through Equals. No match clears the selection, and a row without
            // a type selects the first type whose Tag is null, if there is one.
            typeComboBox.SelectedItem = types.FirstOrDefault(x => Equals(x.Tag, row.Type?.Tag));
        }

        private new bool Validate()
        {
            // A stored file passes with no checks at all, the type check included.
            if (!fileEditable)
            {
                return true;
            }

            var path = pathTextEdit.Text;
            // The file must still exist when OK is pressed, not only when it was chosen.
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                XtraMessageBox.Show(this, "Выберите файл", Text);
                return false;
            }

            // 50 MB is 52,428,800 bytes. The comparison is strict, so a file of exactly that size
            // passes.
            if (CheckFileSize && new FileInfo(path).Length > МаксимальныйРазмерФайла)
            {
                XtraMessageBox.Show(this, "Размер файла превышает " + FileSizeHelper.FileSizeToSmartString(МаксимальныйРазмерФайла) + "Б", Text);
                return false;
            }

            if (ТипVisible && typeComboBox.SelectedItem == null)
            {
                XtraMessageBox.Show(this, "Выберите тип файла", Text);
                return false;
            }

            return true;
        }

        private void Apply(ФайлListControl.RowViewModel row)
        {
            if (fileEditable)
            {
                // The file's full path, name and size are read again here, after validation has
                // passed.
                var info = new FileInfo(pathTextEdit.Text);
                row.Path = info.FullName;
                row.Name = info.Name;
                row.SizeBytes = info.Length;
            }

            row.Description = descriptionTextEdit.Text;
            if (ТипVisible)
            {
                // The `as` cast leaves null if the selected item is not a FileTypeViewModel.
                row.Type = typeComboBox.SelectedItem as ФайлListControl.FileTypeViewModel;
            }
        }
    }
}
