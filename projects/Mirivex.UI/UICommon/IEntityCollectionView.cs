/*
 * Contract for a view that shows a description and error text, raises ChooseClicked, and lets the
 * user pick items.
 */
using System;
using System.Collections.Generic;

namespace Mirivex.UICommon
{
    public interface IEntityCollectionView
    {
        #region Propeties

        string Description { set; }

        #endregion Propeties

        #region Methods

        void SetErrorMessage(string errorMessage);

        /// <summary>
        /// Given every candidate item and those already selected, returns a collection of selected
        /// items.
        /// </summary>
        ICollection<T> SelectByUser<T>(IList<T> allItems, ICollection<T> alreadySelected);

        #endregion Methods

        #region Events

        event EventHandler ChooseClicked;

        #endregion Events
    }
}
