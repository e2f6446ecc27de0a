/*
 * Binds an entity member to a fixed value. Filling an object always writes that value, reads
 * return it without looking at the object, and writes from outside are ignored.
 */
using System;
using Mirivex.Clr;

namespace Mirivex.Presentation.Mapping
{
	class ConstDataBinding : IDataBinding
	{
		private readonly string propertyName;
		private readonly object value;

		public ConstDataBinding(string propertyName, object value)
		{
			this.propertyName = propertyName;
			this.value = value;
		}

		public void ShowUserValidationResult()
		{ }

		public object GetDataSourceValue()
		{
			return value;
		}

		/// <summary>
		/// Ignored, so FillDataSource never changes the constant.
		/// </summary>
		public void SetDataSourceValue(object value) { }

		public void SetObjectPropertyValue(object obj, object value)
		{
			obj.SetPropertyOrFieldValue(propertyName, this.value);
		}
		
		public object GetObjectPropertyValue(object obj)
		{
			return this.value;
		}

		public bool IsDataSourceValid => true;
		public event EventHandler DataSourceValueChanged;
		public event EventHandler DataSourceValueSet;
	}
}
