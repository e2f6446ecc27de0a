/*
 * Binds one named member of an object to an IDataSource<T>. Values are copied between them by
 * member name through GetPropertyOrFieldValue and SetPropertyOrFieldValue, and the source's change
 * and set events are relayed as plain EventHandler events.
 */
using System;
using JetBrains.Annotations;
using Mirivex.Clr;
using Mirivex.UICommon;

namespace Mirivex.Presentation.Mapping
{
	public class SimpleDataBinding<T> : IDataBinding
	{
		private readonly string memberName;
		private readonly IDataSource<T> dataSource;

		public event EventHandler DataSourceValueChanged;
		public event EventHandler DataSourceValueSet;

		public SimpleDataBinding(string memberName, [NotNull]IDataSource<T> dataSource)
		{
			if (dataSource == null)
				throw new ArgumentNullException(string.Format("Не задан IDataSource для свойсва {0}", memberName));

			this.memberName = memberName;
			this.dataSource = dataSource;

			// The ValueChanged arguments are dropped and replaced by EventArgs.Empty; the sender
			// stays the data source.
			dataSource.ValueChanged += (sender, e) =>
			{
				if (DataSourceValueChanged != null)
					DataSourceValueChanged(sender, EventArgs.Empty);
			};

			dataSource.ValueSet += (sender, e) =>
			{
				if (DataSourceValueSet != null)
					DataSourceValueSet(sender, e);
			};
		}

		private Func<bool> _isVisible;

		public void SetVisibility(Func<bool> isVisible)
		{
			_isVisible = isVisible;
		}

		public object GetDataSourceValue()
		{
			// When a visibility check is set and returns false, the source's value is not read and
			// null is returned instead.
			return _isVisible == null || _isVisible() ? dataSource.Value : null;
		}
		
		public void SetDataSourceValue(object value)
		{
			dataSource.Value = (T)value;
		}

		public object GetObjectPropertyValue(object obj)
		{
			return obj.GetPropertyOrFieldValue(memberName);
		}

		public void SetObjectPropertyValue(object obj, object value)
		{
			obj.SetPropertyOrFieldValue(memberName, value);
		}

		public void ShowUserValidationResult()
		{
			dataSource.ShowUserValidationResult();
		}

		/// <summary>
		/// Reports true whatever the source holds. Errors reach the user only through
		/// ShowUserValidationResult.
		/// </summary>
		public bool IsDataSourceValid => true;

		public override string ToString()
		{
			return typeof(T).Name + " " + memberName;
		}
	}
}
