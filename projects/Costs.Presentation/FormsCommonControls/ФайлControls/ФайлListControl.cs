/*
 * Shows attached files in a read-only DevExpress grid bound to a BindingList of RowViewModel. Rows
 * are edited through a ПрикрепленныйФайлForm dialog that is created fresh for each add or open.
 * Hosts replace the whole list with SetФайлы and read a copy back with GetФайлы. SetupGrid must be
 * called for any columns to appear, since automatic column generation is off. FillFileTypes builds
 * the type choices from an enum, and they reach the dialog only when ТипVisible is true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using Costs.Controls;
using DevExpress.XtraTreeList.Columns;
using Mirivex.Clr.Standard;
using DevExpress.XtraGrid.Extensions;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;

using Mirivex.UICommon;
using DevExpress.XtraGrid.Columns;
using Mirivex.Controls;

// Важно! Все строковые поля вьюмодели должны содержать только отображаемый текст.
// Т.е. здесь не разрешаются: форматирование, стили, расположение по порядку, ...

namespace Costs.Presentation.FormsCommonControls.ФайлControls
{
    public partial class ФайлListControl : DevExpress.XtraEditors.XtraUserControl
    {
        public bool ТипVisible { get; set; }

        public RowViewModel CurrentRow
        {
            get { return gridView1.GetFocusedRow() as RowViewModel; }
        }

        public List<FileTypeViewModel> FileTypes { get; set; }

        public event EventHandler SelectedChanged;
        public event EventHandler RowDoubleClick;

        public bool RowSelected
        {
            get { return gridView1.GetFocusedRow() != null; }
        }

        public bool CheckFileSize { get; set; }

        public ФайлListControl()
        {
            InitializeComponent();

            // Editing is blocked here for the view and in SetupGrid for each column, so every
            // change goes through the dialog.
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsBehavior.AutoPopulateColumns = false;
            gridView1.OptionsBehavior.ReadOnly = true;
            
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.OptionsView.ShowAutoFilterRow = false;
            gridView1.OptionsCustomization.AllowGroup = false;

            // Focus changes and double-clicks are raised again as this control's own events, so
            // the bar control can refresh its commands and open rows.
            gridView1.FocusedRowChanged += (_, _) => SelectedChanged.InvokeHandler(this);
            gridView1.OnDoubleClickRow(() => RowDoubleClick.InvokeHandler(this));

            // A BindingList lets Add, Remove and Clear show up in the grid without rebinding.
            rows = new BindingList<RowViewModel>();
            gridControl1.DataSource = rows;
        }

        private BindingList<RowViewModel> rows;

        /// <summary>
        /// Adds columns on every call. The type column appears only when TypeColumnVisible is set,
        /// and it uses the given caption.
        /// </summary>
        public void SetupGrid(GridSettings gridSettings)
        {
            gridView1.With(settings =>
                {
                    settings.Columns.Add((RowViewModel x) => x.Description, "Описание");
                    settings.Columns.Add((RowViewModel x) => x.Name, "Название файла");
                    if (gridSettings.TypeColumnVisible)
                        settings.Columns.Add((RowViewModel x) => x.Type, gridSettings.TypeColumnCaption);
                    settings.Columns.Add((RowViewModel x) => x.SizeKb,
                                         s =>
                                         {
                                             s.Caption = "Размер файла, Кбайт";
                                             s.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
                                         });
                });

            // Любые колонки доступны только для чтения
            foreach (GridColumn c in gridView1.Columns)
            {
                c.OptionsColumn.AllowEdit = false;
            }
        }

        public void SetФайлы(IEnumerable<RowViewModel> файлы)
        {
            // Clears and refills the same BindingList instead of replacing DataSource, so the
            // binding set up in the constructor is kept.
            rows.Clear();

            foreach (var файл in файлы)
                rows.Add(файл);
        }

        public IList<RowViewModel> GetФайлы()
        {
            // ToList copies the rows, so changes to the returned list reach the grid only after
            // being passed back through SetФайлы.
            return ((IEnumerable<RowViewModel>)gridControl1.DataSource).ToList();
        }

        public void Add(RowViewModel newRow)
        {
            // The editor receives the template row and returns the row to add. A null result
            // leaves the grid unchanged.
            var row = CreateRowEditor().Add(newRow);
            if (row == null)
                return;

            rows.Add(row);
        }

        public void Open()
        {
            // The handle is kept so the same row can be repainted after the dialog has changed it
            // in place.
            var rowHandle = gridView1.FocusedRowHandle;
            var row = gridView1.GetRow(rowHandle) as RowViewModel;
            if(row==null)
                return;

            var success = CreateRowEditor().Edit(row);
            if (success)
            {
                gridView1.RefreshRow(rowHandle);
                // Raised after a successful edit so listeners re-check their command states for
                // the changed row.
                SelectedChanged.InvokeHandler(this);
            }
        }

        public void Delete()
        {
            RowViewModel row = gridView1.GetFocusedRow() as RowViewModel;
            if (row == null)
                return;

            rows.Remove(row);
        }

        public void FillFileTypes<Ttype>(Func<Ttype, int> ordering)
            where Ttype : struct
        {
            var fileTypes = GetFileTypes<Ttype>();
            // Without an ordering, types keep the order that EnumHelper returns. With one, they
            // are sorted by the key it gives for each enum value, unboxed from Tag.
            if (ordering != null)
                fileTypes.Sort(ComparisonBuilder.ComparerByOrdering<FileTypeViewModel>(m => ordering((Ttype)m.Tag)));

            FileTypes = fileTypes;
        }

        private List<FileTypeViewModel> GetFileTypes<Ttype>()
            where Ttype : struct
        {
            return EnumHelper<Ttype>.GetValueList()
                .Select(x => new FileTypeViewModel { Caption = x.GetDescription(), Tag = x })
                .ToList();
        }

        /// <summary>
        /// Configured with this control's size-check and type settings. Configure runs last, so it
        /// sees them.
        /// </summary>
        private ПрикрепленныйФайлForm CreateRowEditor()
        {
            var fileAddForm = new ПрикрепленныйФайлForm();
            fileAddForm.CheckFileSize = CheckFileSize;
            fileAddForm.ТипVisible = ТипVisible;

            if (ТипVisible)
                fileAddForm.FillTypes(FileTypes);
            fileAddForm.Configure();
            return fileAddForm;
        }

        public class RowViewModel
        {
            public string Description { get; set; }

            public string Name { get; set; }

            public FileTypeViewModel Type { get; set; }

            public string Path { get; set; }

            public long SizeBytes { get; set; }

            public object Tag { get; set; }

            /// <summary>
            /// Uses decimal kilobytes: 2500 bytes gives 2.5, not 2.44.
            /// </summary>
            public float SizeKb
            {
                get { return SizeBytes/(float) 1000; }
            }

            /// <summary>
            /// Проверяет, был ли файл сохранен в базу данных.
            /// </summary>
            public bool IsPersistent()
            {
                // Rows added from disk carry a local Path, so an empty Path marks a stored file.
                return String.IsNullOrEmpty(Path);
            }
        }

        public class FileTypeViewModel
        {
            public string Caption { get; set; }
            public object Tag { get; set; }

            /// <summary>
            /// Whenever the type object is turned into text, its caption is what shows.
            /// </summary>
            public override string ToString()
            {
                return Caption;
            }
        }

        public class GridSettings
        {
            public bool TypeColumnVisible;
            public string TypeColumnCaption;
        }
    }

}
