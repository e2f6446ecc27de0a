/*
 * The observable provider exposes ValueChanged and FireValueChanged; the source adds a settable
 * Value and a ValueSet event.
 */
using System;

namespace Mirivex.UICommon
{
    public interface IObservableValueProvider<T>:IValueProvider<T>
    {
        #region Events

        event ValueActionHandler<T> ValueChanged;

        #endregion

        #region Methods

        void FireValueChanged();

        #endregion Methods
    }

    public interface IObservableValueSource<T> : IObservableValueProvider<T>,
                                                 IValueProvider<T>
    {
        #region Properties

        /// <summary>
        /// Hides the inherited get-only Value with a settable one.
        /// </summary>
        new T Value { get; set; }

        #endregion

        #region Events

        event EventHandler ValueSet;

        #endregion
    }
}
