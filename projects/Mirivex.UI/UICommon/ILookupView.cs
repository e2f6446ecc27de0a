/*
 * View contract for a lookup: the presenter fills it with SetItems, optionally ordered by an
 * organizer, tracks SelectedItem, shows errors and a loading state, and listens to its events.
 */
using System;
using System.ComponentModel;

namespace Mirivex.UICommon
{
    public interface ILookupView<T>
    {
        #region Properties

        bool ImmediateFill { get; }
        bool IsHidden { get; }
        bool DisplayChooseButton { get; set; }
        
        T SelectedItem { get; set; }

        #endregion Properties

        #region Methods

        void SetErrorMessage(string errorMessage);

        void SetItems(System.Collections.Generic.IEnumerable<T> list);

        void SetItemsOrginizer(ILookupItemsOrganizer<T> lookupItemsOrganizer);

        void ClearError();

        void SetLoadingVisible(bool isBusy);

        #endregion Methods

        #region Events

        event EventHandler ChooseClicked;
        event EventHandler ViewLoaded;
        event EventHandler RefreshList;
        event EventHandler ItemSelected;
        /// <summary>
        /// Uses CancelEventHandler, so a handler can set Cancel to stop the validation.
        /// </summary>
        event CancelEventHandler ControlValidating;

        #endregion Events
    }
}
