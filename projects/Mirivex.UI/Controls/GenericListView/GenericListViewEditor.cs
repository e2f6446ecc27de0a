/*
 * Adapts a modal list view to IEditor: Edit loads the input into the view and shows it as a
 * dialog. It returns the view's Result only when the dialog closes with OK, and null otherwise.
 * Dispose disposes the view, so the editor owns it.
 */
using System.Collections.Generic;
using Costs.Tools;

namespace Mirivex.Controls.GenericListView
{
    public class GenericListViewEditor<T> : IEditor<ICollection<T>>
    {
        private readonly IGenericListView<T> _genericListView;

        public GenericListViewEditor(IGenericListView<T> genericListView)
        {
            _genericListView = genericListView;
        }

        public bool Edit(ICollection<T> input, out ICollection<T> output)
        {
            _genericListView.SetResult(input);
            var result = _genericListView.ShowDialog() == System.Windows.Forms.DialogResult.OK;
            output = result ? _genericListView.Result : null;
            return result;
        }

        public void Dispose()
        {
            _genericListView.Dispose();
        }
    }
}
