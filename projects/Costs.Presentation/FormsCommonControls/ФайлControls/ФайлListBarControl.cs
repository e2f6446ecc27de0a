/*
 * Places a ФайлListControl grid under an edit toolbar and wires the toolbar's add, open and remove
 * commands to the grid. The enabled state of those commands follows row focus. Configure adds
 * optional "save to disk" and "view file" buttons, whose clicks reach the host through
 * SaveFileClick and ViewFileClick. Most properties forward to the inner grid. ТипColumnCaption,
 * SaveFileVisible and ViewFileVisible are read only by Configure, so they must be set before it is
 * called.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Costs.Controls.ToolBars;

using Costs.Controls;
using Costs.Controls.Properties;

using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using DevExpress.Utils;
using Mirivex.UICommon;

namespace Costs.Presentation.FormsCommonControls.ФайлControls
{
    public partial class ФайлListBarControl : UserControl
    {
        /// <summary>
        /// Enables or disables toolbar commands according to whether the grid has a focused row.
        /// Configure hooks its RefreshingCommands event so the extra buttons are updated at the
        /// same time.
        /// </summary>
        private EditBarCommandActivator файлыCommandActivator;

        public event EventHandler SaveFileClick;
        public event EventHandler ViewFileClick;

        public bool ТипVisible
        {
            get { return файлListControl.ТипVisible; }
            set { файлListControl.ТипVisible = value; }
        }

        public string ТипColumnCaption { get; set; }

        public List<ФайлListControl.FileTypeViewModel> FileTypes
        {
            get { return файлListControl.FileTypes; }
            set { файлListControl.FileTypes = value; }
        }

        public bool SaveFileVisible { get; internal set; }
        public bool ViewFileVisible { get; internal set; }

        /// <summary>
        /// Replaces the factory used by the toolbar's Add command. The row it returns is passed to
        /// the grid's Add, which opens the editor on it.
        /// </summary>
        public void SetNewRowConstructor(Func<ФайлListControl.RowViewModel> createNewRow)
        {
            this.createNewRow = createNewRow;
        }

        public bool CheckFileSize
        {
            get { return файлListControl.CheckFileSize; }
            set { файлListControl.CheckFileSize = value; }
        }

        /// <summary>
        /// Identity tags for the extra buttons. AdditionalButtonClick compares tags by reference,
        /// so each tag must stay a distinct object.
        /// </summary>
        object saveFileAsButtonTag = new object();
        object viewFileButtonTag = new object();

        private Func<ФайлListControl.RowViewModel> createNewRow = () => new ФайлListControl.RowViewModel();

        public ФайлListBarControl()
        {
            InitializeComponent();
            
            // Created after InitializeComponent, because editBar and файлListControl are created
            // there.
            файлыCommandActivator = new EditBarCommandActivator(editBar, () => файлListControl.RowSelected);

            файлListControl.SelectedChanged += (_, _) => файлыCommandActivator.RefreshCommands();
            файлListControl.RowDoubleClick += (_, _) => файлListControl.Open();

            editBar.OpenClick += (_, _) => файлListControl.Open();
            // Both the Open command and the bar's own Click event open the focused row.
            editBar.Click += (_, _) => файлListControl.Open();

            editBar.AddClick += (_, _) => файлListControl.Add(createNewRow());
            editBar.RemoveClick += (_, _) => файлListControl.Delete();
            editBar.AdditionalButtonClick += (s, e) => 
                { if (e.Tag == saveFileAsButtonTag) SaveFileClick.InvokeHandler(this);
                  else if (e.Tag == viewFileButtonTag) ViewFileClick.InvokeHandler(this);
                };
        }

        public void SetФайлы(IEnumerable<ФайлListControl.RowViewModel> файлы)
        {
            файлListControl.SetФайлы(файлы);
            
            // Re-evaluates command states against the new set of rows.
            файлыCommandActivator.RefreshCommands();
        }

        public IList<ФайлListControl.RowViewModel> GetФайлы()
        {
            return файлListControl.GetФайлы();
        }

        public void Add(ФайлListControl.RowViewModel newRow)
        {
            файлListControl.Add(newRow);
        }

        public void Open()
        {
            файлListControl.Open();
        }

        public void Delete()
        {
            файлListControl.Delete();
        }

        public void FillFileTypes<Ttype>(Func<Ttype, int> ordering)
            where Ttype : struct
        {
            файлListControl.FillFileTypes(ordering);
        }

        public void Configure<Ttype>(Func<Ttype, int> ordering)
            where Ttype : struct
        {
            FillFileTypes(ordering);

            Configure();
        }

        public void Configure()
        {
            файлListControl.SetupGrid(new ФайлListControl.GridSettings
                                         {
                                             TypeColumnVisible = ТипVisible,
                                             TypeColumnCaption = ТипColumnCaption
                                         });

            // Each extra button adds a RefreshingCommands handler, so its state is recomputed
            // together with the standard commands. A button is enabled only while a row is focused
            // and that row is a RowViewModel.
            if (SaveFileVisible || ViewFileVisible)
            {
                // The splitter is added only when at least one extra button follows it.
                editBar.AddSplitter();

                if (SaveFileVisible)
                {
                    editBar.AddButton("", saveFileAsButtonTag, Resources.saveto_16x16, "Сохранить на диск...");
                    файлыCommandActivator.RefreshingCommands += (_, _) => editBar.EnableButton(saveFileAsButtonTag, файлListControl.RowSelected && SaveFileEnabled(файлListControl.CurrentRow));
                }

                if (ViewFileVisible)
                {
                    editBar.AddButton("", viewFileButtonTag, Resources.preview_16x16, "Просмотреть файл");
                    файлыCommandActivator.RefreshingCommands += (_, _) => editBar.EnableButton(viewFileButtonTag, файлListControl.RowSelected && ViewFileEnabled(файлListControl.CurrentRow));
                }
            }

            // Runs the new handlers once, so the extra buttons start in the right state before any
            // focus change.
            файлыCommandActivator.RefreshCommands();
        }

        /// <summary>
        /// The row is null when the focused grid object is not a RowViewModel, because CurrentRow
        /// uses an "as" cast.
        /// </summary>
        private bool SaveFileEnabled(ФайлListControl.RowViewModel row)
        {
            return row != null;
        }

        private bool ViewFileEnabled(ФайлListControl.RowViewModel row)
        {
            return row != null;
        }

        ФайлListControl файлListControl;

        /// <summary>
        /// Exposes the inner grid so ФайлListControlAdapter can read the focused row and the file
        /// types directly.
        /// </summary>
        internal ФайлListControl GetФайлListControl()
        {
            return файлListControl;
        }
    }
}
