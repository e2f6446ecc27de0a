/*
 * View contract for a list of value objects addressed by source index: AddValueObject takes an
 * index with each item, selection and checked rows come back as indexes, and the presenter reacts
 * to add, edit, delete and reorder events.
 */
using System;
using System.Collections.Generic;
using Mirivex.Clr;

namespace Mirivex.UICommon
{
    public interface IValueObjectListView<T>
    {
        #region Methods

        void ClearList();

        void BeforeFill();

        void AfterFill();

        void AddValueObject(int index, T valueObject);

        /// <summary>
        /// The result is a nullable int, so callers must handle null; SetSelectedSourceIndex
        /// accepts null as well.
        /// </summary>
        Nullable<int> GetSelectedSourceIndex();

        List<int> GetCheckedItemsSourceIndexes();

        void SetContextButtonsAccessability(bool accessability);

        bool RequestDelete();

        bool RequestDeleteSeveral();

        void SetSelectedSourceIndex(Nullable<int> index);

        void SetAllowAddOrRemoveObjects(bool value);

        /// <summary>
        /// Overload of RequestDeleteSeveral that takes candidate items and returns a list of them.
        /// </summary>
        IList<T> RequestDeleteSeveral(IEnumerable<T> items);

        IList<T> GetSelection();

        (T value, bool focused) GetFocusedItem();

        void SetFocusedItem(T item);

        #endregion

        #region Events

        event EntityIntIdActionHandler ObjectChoosed;

        event EventHandler AddClicked;
        event EventHandler AddOnBaseClicked;
        event EventHandler EditClicked;
        event EventHandler DeleteClicked;
        event EventHandler DeleteSeveralClicked;
        event EventHandler RowsOrderChanged;
        
        #endregion
    }
}
