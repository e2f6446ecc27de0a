/*
 * Declares a mapper that copies values between an object and its data sources either way, exposing
 * validity and change events.
 */
namespace Mirivex.Presentation.Mapping
{
    using System;
    using Mirivex.UICommon;

    public interface IUIMapper
    {
        event EventHandler DataSourceValueChanged;
        event EventHandler DataSourceValueSet;

        void FillDataSource(object obj);
        void FillObject(object obj);

        void ShowUserValidationResult();

        bool IsDataSourceValid { get; }

        /// <summary>
        /// Returns an IUIMapper, so calls can be chained.
        /// </summary>
        IUIMapper SetVisibility(IDataSource dataSource, Func<bool> isVisible, object valueWhenHidden);
    }
}
