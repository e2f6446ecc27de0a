/*
 * A modal import form that places a BindableGridView under a file picker and a title, and a Load
 * and Cancel button row. The form does no work of its own: choosing a file raises FileChosen with
 * the path, and Load raises ЗагрузитьClick without closing. The grid's events are re-raised with
 * the form as their sender, and the presenter's calls are passed straight on to the grid. The
 * presenter fills the file name, title and Load button state through the setters.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Mirivex.CustomizableImportFromExcel;
using Mirivex.UICommon;

namespace Costs.Tools.CustomizableImportFromExcel
{
    /// <summary>
    /// Import window of a spreadsheet: the rows read from the chosen file in a grid, each sheet column bound to a field
    /// of the imported records (guessed from the header row or the data, changed through the column header's menu),
    /// a check box per row to leave rows out, and the conversion and validation errors of each row shown on it.
    /// "Загрузить" takes the checked rows without errors.
    /// </summary>
    public class CustomizableImportFromExcelView : XtraForm, ICustomizableImportFromExcelView
    {
        /// <summary>
        /// Read-only display of the path, set only through SetFileName.
        /// </summary>
        private readonly TextEdit fileTextEdit = new TextEdit { Dock = DockStyle.Fill };
        private readonly SimpleButton chooseFileButton = new SimpleButton { Text = "Выбрать файл...", Dock = DockStyle.Right, Width = 120 };
        /// <summary>
        /// Hidden until the presenter sets DownloadExampleVisible.
        /// </summary>
        private readonly SimpleButton downloadExampleButton = new SimpleButton { Text = "Скачать пример", Dock = DockStyle.Right, Width = 120, Visible = false };
        private readonly Label titleLabel = new Label { Dock = DockStyle.Top, Height = 24, Padding = new Padding(4) };
        private readonly BindableGridView grid = new BindableGridView { Dock = DockStyle.Fill };
        private readonly SimpleButton загрузитьButton = new SimpleButton { Text = "Загрузить", Width = 100 };
        /// <summary>
        /// Its DialogResult closes the modal form with Cancel and no event.
        /// </summary>
        private readonly SimpleButton cancelButton = new SimpleButton { Text = "Отмена", Width = 100, DialogResult = DialogResult.Cancel };
        /// <summary>
        /// The first filter entry is the default, so only .xlsx and .xls files are listed at first.
        /// </summary>
        private readonly OpenFileDialog openFileDialog = new OpenFileDialog { Filter = "Excel (*.xlsx;*.xls)|*.xlsx;*.xls|Все файлы (*.*)|*.*" };

        public event EventHandler<ObjectEventArgs<string>> FileChosen;
        public event EventHandler ЗагрузитьClick;
        public event EventHandler<UpdateValidationInfoEventArgs> OnValidate;
        public event EventHandler FocusedRecordChanged;
        public event EventHandler<BindingChangedEventArgs> BindingChanged;
        public event EventHandler SelectionChanged;
        public event EventHandler DownloadExampleClick;

        public CustomizableImportFromExcelView()
        {
            Text = "Загрузка из Excel";
            Width = 1000;
            Height = 600;
            StartPosition = FormStartPosition.CenterParent;

            var filePanel = new Panel { Dock = DockStyle.Top, Height = 32, Padding = new Padding(4) };
            filePanel.Controls.Add(fileTextEdit);
            filePanel.Controls.Add(chooseFileButton);
            filePanel.Controls.Add(downloadExampleButton);
            // Right-to-left flow puts Cancel at the right edge and Load to its left.
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(загрузитьButton);
            // Added first, the grid is docked last and takes the space that the top and bottom
            // panels leave.
            Controls.Add(grid);
            Controls.Add(titleLabel);
            Controls.Add(filePanel);
            Controls.Add(buttons);
            // Escape acts as the Cancel button.
            CancelButton = cancelButton;

            fileTextEdit.Properties.ReadOnly = true;
            chooseFileButton.Click += (s, e) =>
            {
                // Cancelling the file dialog raises nothing and keeps the previous file.
                if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    FileChosen?.Invoke(this, new ObjectEventArgs<string>(openFileDialog.FileName));
                }
            };
            downloadExampleButton.Click += (s, e) => DownloadExampleClick?.Invoke(this, EventArgs.Empty);
            загрузитьButton.Click += (s, e) => ЗагрузитьClick?.Invoke(this, EventArgs.Empty);
            // the grid's events reach the presenter with this window as their sender
            grid.OnFullRecordValidate += (s, e) => OnValidate?.Invoke(this, e);
            grid.FocusedRecordChanged += (s, e) => FocusedRecordChanged?.Invoke(this, e);
            grid.BindingChanged += (s, e) => BindingChanged?.Invoke(this, e);
            grid.SelectionChanged += (s, e) => SelectionChanged?.Invoke(this, e);
        }

        public bool DownloadExampleVisible
        {
            get => downloadExampleButton.Visible;
            set => downloadExampleButton.Visible = value;
        }

        public void Close(DialogResult dialogResult)
        {
            // Set before Close so the code that called ShowDialog receives this result.
            DialogResult = dialogResult;
            Close();
        }

        public void SetTitle(string title)
        {
            titleLabel.Text = title;
        }

        public void SetFileName(string fileName)
        {
            fileTextEdit.Text = fileName;
        }

        /// <summary>
        /// Load is enabled only when the presenter decides that there is something to load.
        /// </summary>
        public void SetЗагрузитьButtonEnabled(bool enabled)
        {
            загрузитьButton.Enabled = enabled;
        }

        /// <summary>
        /// Shows the rows read from the file in the grid (see BindableGridView.Setup).
        /// </summary>
        public void Setup(RangeData rangeData, PropertyInfoList infoList, IBindingSettingsGuessRules guessRules, FixedColumns fixedColumns)
        {
            grid.Setup(rangeData, infoList, guessRules, fixedColumns);
        }

        /// <summary>
        /// Re-validates every row; needed after changes the grid cannot see, such as data the
        /// validation handler depends on.
        /// </summary>
        public void InvalidateGrid() => grid.InvalidateAll();

        public void InvalidateRecord(int recordIndex) => grid.InvalidateRecord(recordIndex);

        public void Select<T>(Action<RecordActionEventArgs<T>> action) where T : new() => grid.Select<T>(action);

        public IList<T> GetValidData<T>() where T : new() => grid.GetValidData<T>();

        public IList<T> GetSelectedData<T>() where T : new() => grid.GetSelectedData<T>();

        public IList<T> GetAllData<T>() where T : new() => grid.GetAllData<T>();

        public T GetFocusedRecord<T>() where T : new() => grid.GetFocusedRecord<T>();

        public bool IsPropertyBinded<T, TProp>(Expression<Func<T, TProp>> member) where T : new() => grid.IsPropertyBinded(member);
    }
}
