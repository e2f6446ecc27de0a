/*
 * Translates between a list of domain file objects of type T and the row view models shown by
 * ФайлListControl, using caller-supplied delegates for each direction. SetФайлы turns objects into
 * rows. GetФайлы rebuilds the object list from the rows the grid now holds: it creates objects for
 * newly added files and updates existing ones. When built over a ФайлListBarControl, rows are
 * pushed through the bar so its commands refresh. In that case BindFileClicks can also serve the
 * bar's save and view buttons from either a local path or stored data.
 */
using System;
using System.Collections.Generic;
using Mirivex.Clr;
using System.Linq;
using System.Windows.Forms;

using Costs.Controls.ToolBars;
using Costs.Presentation.FormsCommonControls.ФайлControls;
using Costs.Controls;
using System.IO;
using Costs.Tools;
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение;

namespace Costs.Presentation.FormsCommonControls.ФайлControls
{
    public class ФайлListControlAdapter<T>
        where T : class
    {
        /// <summary>
        /// The last list that was set or rebuilt; SetФайлы and GetФайлы replace it as a whole.
        /// </summary>
        private List<T> файлы;
        private readonly ФайлListControl файлListControl;

        /// <summary>
        /// Null when the adapter was built with the plain-grid constructor. GetФайлыFromControl and
        /// SetФайлыToControl branch on this.
        /// </summary>
        private readonly ФайлListBarControl файлListBarControl;

        private Func<(ФайлListControl.RowViewModel row, bool onlyForValidation), T> CreateFile;
        private Func<ФайлListControl.RowViewModel, T> ExtractPersistentFile;
        private Action<T, ФайлListControl.RowViewModel> UpdateFileFromViewModel;
        private Func<T, ФайлListControl.RowViewModel> CreateFileViewModel;
        private Func<T, byte[]> GetFileData;

        public ФайлListControlAdapter(ФайлListControl файлListControl,
                                Func<T, ФайлListControl.RowViewModel> createFileViewModel,
                                Func<(ФайлListControl.RowViewModel row, bool onlyForValidation), T> createFile,
                                Func<ФайлListControl.RowViewModel, T> extractPersistentFile,
                                Action<T, ФайлListControl.RowViewModel> updateFileFromViewModel,
                                Func<T, byte[]> getFileData)
        {
            this.файлListControl = файлListControl;

            this.CreateFileViewModel = createFileViewModel;
            this.CreateFile = createFile;
            this.ExtractPersistentFile = extractPersistentFile;
            this.UpdateFileFromViewModel = updateFileFromViewModel;
            this.GetFileData = getFileData;
        }

        public ФайлListControlAdapter(
            ФайлListBarControl файлListBarControl,
            Func<T, ФайлListControl.RowViewModel> createFileViewModel,
            Func<(ФайлListControl.RowViewModel row, bool onlyForValidation), T> createFile,
            Func<ФайлListControl.RowViewModel, T> extractPersistentFile,
            Action<T, ФайлListControl.RowViewModel> updateFileFromViewModel,
            Func<T, byte[]> getFileData,
            T newRowTemplate = null)
                : this(файлListBarControl.GetФайлListControl(), createFileViewModel, createFile, extractPersistentFile, updateFileFromViewModel, getFileData)
        {
            this.файлListBarControl = файлListBarControl;

            // With a template, the bar's Add command starts each new row from that object's view
            // model instead of an empty row.
            if (newRowTemplate != null)
                файлListBarControl.SetNewRowConstructor(() => createFileViewModel(newRowTemplate));
        }

        public ICollection<T> GetФайлы()
        {
            UpdateФайлыFromControl(false);

            return файлы;
        }

        /// <summary>
        /// Example: row A has a Path, row B has no Path but a T in Tag, and row C has neither. The
        /// result holds two objects: a new one made from A, and B's object updated in place. C is
        /// dropped, and so are objects whose rows were deleted.
        /// </summary>
        private void UpdateФайлыFromControl(bool onlyForValidation)
        {
            var viewModels = GetФайлыFromControl();

            var updatedФайлы = new List<T>();

            foreach (var vm in viewModels)
            {
                // Новые файлы создаем по имени
                if (!String.IsNullOrEmpty(vm.Path))
                {
                    // onlyForValidation is passed unchanged to the caller's factory.
                    var f = CreateFile((vm, onlyForValidation));
                    updatedФайлы.Add(f);
                }
                else // Для старых файлов берем указатель из ViewModel и обновляем информацию о файле
                {
                    var f = vm.Tag as T;
                    if (f != null)
                    {
                        UpdateFileFromViewModel(f, vm);
                        updatedФайлы.Add(f);
                    }
                }
            }

            файлы = updatedФайлы;
        }

        public void SetФайлы(ICollection<T> файлы)
        {
            // Copies the input, so later edits to the caller's collection do not affect the
            // adapter. Null becomes an empty list.
            this.файлы = файлы != null ? файлы.ToList() : new List<T>();

            var viewModels = this.файлы
                .Select(CreateFileViewModel)
                .ToList();
            SetФайлыToControl(viewModels);
        }

        private IList<ФайлListControl.RowViewModel> GetФайлыFromControl()
        {
            if (файлListBarControl != null)
                return файлListBarControl.GetФайлы();
            else
                return файлListControl.GetФайлы();
        }

        /// <summary>
        /// Adds a disk file as a new row unless the file is missing or a row with the same full
        /// path and byte size already exists. тип selects the file type whose Tag, cast to int,
        /// equals it. No type is set if none matches or FileTypes is null.
        /// </summary>
        public void AddФайлIfNew(string fileName, int тип)
        {
            var newFile = new FileInfo(fileName);

            if (!newFile.Exists)
                return;

            // This is a copy of the rows. After the new row is appended, the whole list is written
            // back and replaces the grid's contents.
            var existingRows = файлListControl.GetФайлы();

            if (existingRows.Any(x => x.Path == newFile.FullName && x.SizeBytes == newFile.Length))
                return;

            var fileType = файлListControl.FileTypes?.FirstOrDefault(x => (int)x.Tag == тип);

            existingRows.Add(new ФайлListControl.RowViewModel
            {
                Description = newFile.Name,
                Name = newFile.Name,
                Path = newFile.FullName,
                SizeBytes = newFile.Length,
                Type = fileType
            });

            SetФайлыToControl(existingRows);
        }

        private void SetФайлыToControl(IList<ФайлListControl.RowViewModel> файлы)
        {
            if (файлListBarControl != null)
                файлListBarControl.SetФайлы(файлы);
            else
                файлListControl.SetФайлы(файлы);
        }

        /// <summary>
        /// The focused row may be null; what comes back then depends on the supplied
        /// extractPersistentFile delegate.
        /// </summary>
        public T GetCurrentPersistentFile()
        {
            return ExtractPersistentFile(файлListControl.CurrentRow);
        }

        public string GetCurrentNonPersistentFilePath()
        {
            var row = файлListControl.CurrentRow;
            // Returns null when no row is focused and for stored rows, which have no local path.
            if (row == null || row.IsPersistent())
                return null;

            return row.Path;
        }

        ПрикрепленныйДокументFileLoader прикрепленныйДокументFileLoader;
        SaveFileDialog saveFileDialog;

        /// <summary>
        /// Requires the bar-control constructor, because it subscribes to that control's events.
        /// </summary>
        internal void BindFileClicks(ПрикрепленныйДокументFileLoader прикрепленныйДокументFileLoader, SaveFileDialog saveFileDialog)
        {
            this.прикрепленныйДокументFileLoader = прикрепленныйДокументFileLoader;
            this.saveFileDialog = saveFileDialog;

            файлListBarControl.SaveFileClick += ФайлListBarControl_SaveFileClick;
            файлListBarControl.ViewFileClick += ФайлListBarControl_ViewFileClick;
        }

        /// <summary>
        /// A local file that is not yet stored is read from disk. Otherwise the stored object's
        /// bytes come from GetFileData, and the extension comes from its view model name. The data
        /// is passed as a delegate, not as bytes.
        /// </summary>
        private void ФайлListBarControl_ViewFileClick(object sender, EventArgs e)
        {
            var path = GetCurrentNonPersistentFilePath();
            if (String.IsNullOrEmpty(path))
            {
                var files = GetCurrentPersistentFile();
                if (files == null)
                    return;

                FileViewTools.TryViewFile(
                                () => GetFileData(files),
                                Path.GetExtension(CreateFileViewModel(files).Name),
                                true,
                                false);

                return;
            }

            FileViewTools.TryViewFile(
                                () => File.ReadAllBytes(path),
                                Path.GetExtension(path),
                                true,
                                false);
        }

        /// <summary>
        /// Mirrors the view handler. The suggested name is the stored file's view model name or the
        /// local file's name.
        /// </summary>
        private void ФайлListBarControl_SaveFileClick(object sender, EventArgs e)
        {
            var path = GetCurrentNonPersistentFilePath();
            if (String.IsNullOrEmpty(path))
            {
                var file = GetCurrentPersistentFile();
                if (file == null)
                    return;

                FileViewTools.SaveToFile(
                                () => GetFileData(file),
                                saveFileDialog,
                                CreateFileViewModel(file).Name);

                return;
            }

            FileViewTools.SaveToFile(
                                () => File.ReadAllBytes(path),
                                saveFileDialog,
                                Path.GetFileName(path));
        }
    }
}
