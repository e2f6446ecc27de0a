/*
 * Turns a data source of T into a boolean that is true while the source is valid and holds one
 * given value. Setting true writes that value, setting false resets the source, and every inner
 * change is raised again as a valid boolean.
 */
using System;
using JetBrains.Annotations;
using Mirivex.UICommon;

namespace Mirivex.Presentation.DataSources
{
	public class DataSourceValueObserver<T> : IObservableValueSource<bool>
	{
		[NotNull] private readonly IDataSource<T> dataSource;
		[NotNull] private readonly T observableValue;

		public event ValueActionHandler<bool> ValueChanged;

		public event EventHandler ValueSet;

		public void FireValueChanged()
		{
			(dataSource as IObservableValueProvider<T>)?.FireValueChanged();
		}

		public bool Value
		{
			get { return dataSource.IsValid && Equals(dataSource.Value, observableValue); }
			set
			{
				// The source is written only when the boolean would change, but ValueSet fires
				// either way.
				if (value != Value)
				{
					if (value)
						dataSource.Value = observableValue;
					else
						dataSource.ResetToDefault();
				}

				ValueSet?.Invoke(this, EventArgs.Empty);
			}
		}

		public DataSourceValueObserver(IDataSource<T> dataSource, T observableValue)
		{
			this.dataSource = dataSource;
			this.observableValue = observableValue;
			this.dataSource.ValueChanged += DataSourceOnValueChanged;
		}

		private void DataSourceOnValueChanged(object sender, ValueEventArgs<T> valueEventArgs)
		{
			ValueChanged?.Invoke(this, new ValueEventArgs<bool>(ValueState<bool>.Valid(Value)));
		}
	}
}
