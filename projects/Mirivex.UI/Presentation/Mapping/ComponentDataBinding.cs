/*
 * Binds one entity member to a nested object that is edited by its own mapper. It wraps a
 * SimpleDataBinding over a data source, which is either the caller's or a ComponentDataSource
 * built on the mapper, and forwards most IDataBinding calls to that inner binding. Writes and the
 * set event go straight to the data source.
 */
using System;
using Mirivex.Clr;
using Mirivex.UICommon;

namespace Mirivex.Presentation.Mapping
{
	public class ComponentDataBinding<T> : IDataBinding where T : class, new()
	{
		private SimpleDataBinding<T> dataBinding;
		private IDataSource<T> componentDataSource;

		public ComponentDataSource<T> ComponentDataSource
		{
			// Null when the constructor was given a data source of another type.
			get { return componentDataSource as ComponentDataSource<T>; }
		}

		public void SetDataSourceValue(object value)
		{
			// The cast to T throws InvalidCastException for a value of another type.
			componentDataSource.Value = (T)value;
		}

		public ComponentDataBinding(string propertyName, IUIMapper mapper, IDataSource<T> dataSource)
		{
			componentDataSource = dataSource ?? new ComponentDataSource<T>(mapper);
			dataBinding = new SimpleDataBinding<T>(propertyName, componentDataSource);
		}

		/// <summary>
		/// Only a ComponentDataSource can take an activator; for any other source the call does
		/// nothing. It returns this so calls can be chained.
		/// </summary>
		public ComponentDataBinding<T> Activator(IObservableValueSource<bool> activator)
		{
			(componentDataSource as ComponentDataSource<T>)?.SetActivator(activator);
			return this;
		}

		public void SetVisibility(Func<bool> isVisible)
		{
			dataBinding.SetVisibility(isVisible);
		}

		public void ShowUserValidationResult()
		{
			dataBinding.ShowUserValidationResult();
		}

		public object GetDataSourceValue()
		{
			return dataBinding.GetDataSourceValue();
		}

		public void SetObjectPropertyValue(object obj, object value)
		{
			dataBinding.SetObjectPropertyValue(obj, value);
		}

		public object GetObjectPropertyValue(object obj)
		{
			return dataBinding.GetObjectPropertyValue(obj);
		}

		public bool IsDataSourceValid => dataBinding.IsDataSourceValid;
		
		public event EventHandler DataSourceValueChanged
		{
			add { dataBinding.DataSourceValueChanged += value; }
			remove { dataBinding.DataSourceValueChanged -= value; }
		}

		public event EventHandler DataSourceValueSet
		{
			add { componentDataSource.ValueSet += value; }
			remove { componentDataSource.ValueSet -= value; }
		}
	}
}
