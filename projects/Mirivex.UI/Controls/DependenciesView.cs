/*
 * Dialog that shows dependency chains as a tree. Fill replaces all rows with freshly flattened
 * records and expands the root level.
 */
using System.Collections.Generic;

namespace Mirivex.Controls {
    public partial class DependenciesView : BaseView {
        public DependenciesView() {
            InitializeComponent();
            cancelButton.Click += (s, a) => Close();
            treeListColumnId.Visible = false;
        }

        public void Fill(IEnumerable<Domain.DependencyChain> items) {
            // Binding is suspended while the rows are replaced and resumed in finally, so an
            // exception thrown during flattening still leaves the binding active.
            depRecordBindingSource.SuspendBinding();
            try {
                depRecordBindingSource.Clear();
                foreach (var item in new DepRecordHelper().Flatten(items)) {
                    depRecordBindingSource.Add(item);
                }
            }
            finally {
                depRecordBindingSource.ResumeBinding();
            }
            treeList.ExpandToLevel(0);
        }

        public void SetCaption(string text) {
            labelCaption.Text = text;
        }
    }
}
