/*
 * Exposes a set-valued data source whose contents are edited through a UI mapper and switched on
 * or off by an observable activator. Reading Value builds a fresh set and lets the mapper fill it.
 * Writing a set turns the activator on and passes the mapper one element derived from that set.
 * The mapper's change and set events are re-raised from this source.
 */
using System;
using System.Collections.Generic;
using Mirivex.Clr;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;

namespace Mirivex.Presentation.DataSources
{
	public interface IDataSourceCollection<T> : IDataSource<ISet<T>>
	{
		T Element { get; }
	}

	public class CollectionComponentDataSource<T> : IDataSourceCollection<T> where T : class
	{
		protected readonly IUIMapper uiMapper;
		protected IObservableValueSource<bool> componentActivator;
		public event ValueActionHandler<ISet<T>> ValueChanged;
		public event EventHandler ValueSet;

		public void FireValueChanged()
		{
			ValueChanged?.Invoke(this, new ValueEventArgs<ISet<T>> (ValueState<ISet<T>>.Valid(Value)));
		}

		public T Element { get; private set; }

		public CollectionComponentDataSource(IUIMapper uiMapper, IObservableValueSource<bool> componentActivator, Func<ISet<T>, T> toElement)
		{
			this.uiMapper = uiMapper;
			this.componentActivator = componentActivator;
			this.uiMapper.DataSourceValueChanged += UIMapperOnDataSourceValueChanged;
			this.uiMapper.DataSourceValueSet += (s, e) => ValueSet?.Invoke(this, EventArgs.Empty);
			ToElement = toElement;
		}

		public void SetActivator(IObservableValueSource<bool> activator)
		{
			if (componentActivator == null) throw new ArgumentNullException(nameof(activator));
			componentActivator = activator;
		}

		private void UIMapperOnDataSourceValueChanged(object sender, EventArgs eventArgs)
		{
			if (ValueChanged == null) return;
			// When the activator is off, IsValid is true, so listeners get a Valid state whose
			// value is null.
			var validation = IsValid
				? ValueState<ISet<T>>.Valid(Value)
				: ValueState<ISet<T>>.NotValid("", Value);
			ValueChanged(this, new ValueEventArgs<ISet<T>>(validation));
		}

		public ISet<T> Value
		{
			get
			{
				// An inactive component reads as null, which mirrors the setter, where null
				// switches the activator off.
				if (!componentActivator.Value) return null;
				var value = ReflectionHelper.UseDefaultConstructor<ISet<T>>();
				uiMapper.FillObject(value);
				return value;
			}
			set
			{
				if (value == null)
				{
					ResetToDefault();
				}
				else
				{
					InstallComponent(value);
				}
				ValueSet?.Invoke(this, EventArgs.Empty);
			}
		}

		private void InstallComponent(ISet<T> value)
		{
			componentActivator.Value = true;
			FillDataSource(value);
		}

		public void ResetToDefault()
		{
			componentActivator.Value = false;
		}

		public void ShowUserValidationResult()
		{
			if (componentActivator.Value)
			{
				uiMapper.ShowUserValidationResult();
			}
		}
		/// <summary>
		/// An inactive component counts as valid whatever the mapper reports, so validation only
		/// matters while the activator is on.
		/// </summary>
		public bool IsValid => !componentActivator.Value || uiMapper.IsDataSourceValid;

		protected virtual void FillDataSource(ISet<T> value)
		{
			// Only the single element produced by the toElement delegate reaches the mapper, not
			// the set itself.
			uiMapper.FillDataSource(ToElement(value));
		}

		private Func<ISet<T>, T> ToElement;
	}
}
