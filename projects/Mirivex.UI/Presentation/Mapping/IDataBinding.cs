/*
 * Declares a two-way link between a data source value and a property on objects passed in per
 * call, with validity and change events.
 */
namespace Mirivex.Presentation.Mapping
{
    using System;

    public interface IDataBinding
    {
        void ShowUserValidationResult();

        object GetDataSourceValue();
        void SetDataSourceValue(object value);

        void SetObjectPropertyValue(object obj, object value);
        object GetObjectPropertyValue(object obj);

        bool IsDataSourceValid { get; }

        event EventHandler DataSourceValueChanged;
        event EventHandler DataSourceValueSet;

    }
}
