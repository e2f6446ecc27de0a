/*
 * View contract with a description, error text, and choose and delete events.
 */
using System;

namespace Mirivex.UICommon
{
    public interface ILookupWithoutComboView
    {
        #region Properties

        string Description { set; }

        #endregion Properties

        #region Methods

        void SetErrorMessage(string errorMessage);

        /// <summary>
        /// A method rather than an event, shaped as an event handler (sender,
        /// ValueEventArgs&lt;T&gt;) so it can be attached to a matching event.
        /// </summary>
        void ValueChanged<T>(object sender, ValueEventArgs<T> e) where T: class;

        #endregion Methods

        #region Events

        event EventHandler ChooseClicked;
        event EventHandler DeleteClicked;

        #endregion Events
    }
}
