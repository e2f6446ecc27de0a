/*
 * Adapts an editable list data source to the list opener interface: values are read from the
 * source each time they are requested, and open requests are passed straight to it, so subclasses
 * can override either step.
 */
using System.Collections.Generic;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Presentation.ListPresenters;

namespace Costs.Presentation.Presenters.Editors
{
    public class EditableListPresenterOpener<T> : IListValueOpener<T> where T: class, ICopyFactory<T>
    {
        private EditableListDataSource<T> _editableListDataSource;
        
        
        public virtual IEnumerable<T> Values => _editableListDataSource.GetValue();

        public EditableListPresenterOpener(EditableListDataSource<T> editableListDataSource)
        {
            _editableListDataSource = editableListDataSource;
        }

        #region Implementation of IListValueOpener<out T>

        /// <summary>
        /// Returns whatever the data source reports for opening this item.
        /// </summary>
        public virtual bool TryOpen(T value)
        {
            return _editableListDataSource.TryOpen(value);
        }
        #endregion
    }
}
