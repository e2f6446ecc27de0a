/*
 * Keeps a checkable ListView in step with attached procurement files. Each row shows the file's
 * description, name and type description, and stores the file object in its Tag. Reading the
 * selection works back from the checked rows to those stored objects.
 */
namespace Costs.Presentation.Forms.Закупки.ОтправкаВЕис.Контракты.ОтправкаКонтрактаForms {
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    using Costs.Domain;

    using Mirivex.Clr.Standard;

    internal class FilesЕисController {
        private ListView _filesListView;

        public FilesЕисController(ListView filesListView) {
            _filesListView = filesListView;
        }

        /// <summary>
        /// Casts each checked row's Tag back to a file. This relies on rows having been added
        /// through AddFileItem. With nothing checked it returns an empty list.
        /// </summary>
        public ICollection<ПрикрепленныйФайлВЗакупке> GetSelectedFiles() {
            return _filesListView.Items.OfType<ListViewItem>()
                .Where(z => z.Checked)
                .Select(z => (ПрикрепленныйФайлВЗакупке)z.Tag)
                .ToList();
        }

        public void SetFiles(IEnumerable<ПрикрепленныйФайлВЗакупке> files) {
            // Clearing first means repeated calls replace the rows rather than append duplicates.
            _filesListView.Items.Clear();

            foreach (var f in files)
                AddFileItem(f);
        }

        public void AddFileItem(ПрикрепленныйФайлВЗакупке file) {
            var item = _filesListView.Items.Add(file.Description);
            item.SubItems.Add(file.Name);
            item.SubItems.Add(file.Тип.GetDescription());
            // The Tag is what GetSelectedFiles later reads, so a row without it cannot be returned
            // as a file.
            item.Tag = file;
        }
    }
}
