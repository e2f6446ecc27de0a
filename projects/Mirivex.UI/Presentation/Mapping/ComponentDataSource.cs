/*
 * Turns a nested object into a data source that can be switched on and off. ComponentDataSource
 * pushes a T into its mapper when set and builds a fresh T from the mapper when read. A boolean
 * activator decides whether the component is on; while it is off, the value reads as null and
 * counts as valid. ConstantValueActivator is the default activator and is always on.
 * ObservableValueWrapper relays change events from an inner activator that can be replaced.
 */
using System;
using JetBrains.Annotations;
using Mirivex.Domain;
using Mirivex.UICommon;

namespace Mirivex.Presentation.Mapping
{
	internal class ObservableValueWrapper : IObservableValueSource<bool>
	{
		private IObservableValueSource<bool> internalValueSource;

		public event EventHandler ValueSet;
		
		public void FireValueChanged()
		{
			if (ValueChanged != null)
				ValueChanged(this, new ValueEventArgs<bool>(ValueState<bool>.Valid(Value)));
		}

		public IObservableValueSource<bool> InternalValueSource
		{
			get { return internalValueSource; }
			set
			{
				// Reassigning the same source returns early, so its handler is never attached
				// twice. A different source has the handler detached from the old one before
				// attaching it to the new one.
				if (value == internalValueSource)
					return;

				if (internalValueSource != null)
					internalValueSource.ValueChanged -= InternalValueSourceOnValueChanged;

				internalValueSource = value;

				if (internalValueSource != null)
					internalValueSource.ValueChanged += InternalValueSourceOnValueChanged;
			}
		}

		public event ValueActionHandler<bool> ValueChanged;

		public bool Value
		{
			get { return internalValueSource.Value; }
			set { internalValueSource.Value = value; }
		}

		public ObservableValueWrapper(IObservableValueSource<bool>  internalValueSource)
		{
			InternalValueSource = internalValueSource;
		}

		private void InternalValueSourceOnValueChanged(object sender, ValueEventArgs<bool> valueEventArgs)
		{
			if (ValueChanged != null)
				ValueChanged(this, valueEventArgs);
		}
	}
	
	public class ConstantValueActivator : IObservableValueSource<bool>
	{
		private readonly bool value;
		
		public event EventHandler ValueSet;
		
		public void FireValueChanged()
		{
			if (ValueChanged != null)
				ValueChanged(this, new ValueEventArgs<bool>(ValueState<bool>.Valid(Value)));
		}

		public ConstantValueActivator(bool value)
		{
			this.value = value;
		}

		public bool Value
		{
			get { return value; }
			// Writes are ignored, so SwitchOn and SwitchOff cannot change a
			// ConstantValueActivator.
			set { }
		}

		public event ValueActionHandler<bool> ValueChanged;
	}

	public class ComponentDataSource<T> : IDataSource<T> where T : class, new()
	{
		protected readonly IUIMapper uiMapper;
		protected IObservableValueSource<bool> componentActivator;
		/// <summary>
		/// With these defaults, an activator reading true means on and false means off.
		/// </summary>
		protected bool activatorDefaultOnValue = true;
		protected bool activatorDefaultOffValue;

		private T editedObject;

		public T EditedObject
		{
			get { return editedObject; }
		}

		public event ValueActionHandler<T> ValueChanged;
		public event EventHandler ValueSet;

		public void FireValueChanged()
		{
			if (ValueChanged != null)
				ValueChanged(this, new ValueEventArgs<T>(ValueState<T>.Valid(Value)));
		}

		public ComponentDataSource(IUIMapper uiMapper, IObservableValueSource<bool> componentActivator = null)
		{
			this.uiMapper = uiMapper;
			// Without an activator argument the component stays on.
			this.componentActivator = componentActivator ?? new ConstantValueActivator(value: true);

			this.uiMapper.DataSourceValueChanged += UIMapperOnDataSourceValueChanged;
			this.uiMapper.DataSourceValueSet += (s, e) =>
			{
				if (ValueSet != null)
					ValueSet(this, e);
			};
		}

		public void SetActivator(IObservableValueSource<bool> componentActivator)
		{
			this.componentActivator = componentActivator;
		}

		private void UIMapperOnDataSourceValueChanged(object sender, EventArgs eventArgs)
		{
			if (ValueChanged == null)
				return;
			// When the mapper reports invalid input, listeners get a not-valid state that carries
			// the current Value. While the component is off, IsValid is true, so the state is
			// valid with a null value.
			var validationResult = IsValid
				? ValueState<T>.Valid(Value)
				: ValueState<T>.NotValid("Value не валиден", Value);

			ValueChanged(this, new ValueEventArgs<T>(validationResult));
		}

		public T Value
		{
			get
			{
				if (IsOff)
					return null;
				// A new T is built on every read instead of returning editedObject. CopyEntityId
				// is run against editedObject first, then the mapper fills the bound members.
				var result = new T();
				result.CopyEntityId(editedObject);
				uiMapper.FillObject(result);
				return result;
			}
			set
			{
				// A null value is replaced by an empty T and switches the component off. The
				// mapper is still filled from that empty T, so bound controls receive its default
				// member values.
				editedObject = value ?? new T();
				if (value == null)
					SwitchOff();
				else
					SwitchOn();
				// When the mapper is a UIMapper, its FillDataSource also raises
				// DataSourceValueSet, which the constructor relays as ValueSet. Listeners
				// therefore hear ValueSet twice for each assignment.
				FillDataSource(editedObject);
				if (ValueSet != null)
					ValueSet(this, EventArgs.Empty);
			}
		}

		public void ResetToDefault()
		{
			// Only switches the component off. editedObject is left as it was and is shown again
			// after switching on and calling RefreshView.
			SwitchOff();
		}

		public void RefreshView()
		{
			if (editedObject == null)
				editedObject = new T();
			if (IsOn)
				FillDataSource(editedObject);
		}

		public void ShowUserValidationResult()
		{
			if (IsOn)
				uiMapper.ShowUserValidationResult();
		}

		public bool IsValid
		{
			get { return IsOff || uiMapper.IsDataSourceValid; }
		}

		protected bool IsOff
		{
			// A null activator makes IsOff false and IsOn true, so SetActivator(null) leaves the
			// component on for good.
			get { return componentActivator != null && componentActivator.Value == activatorDefaultOffValue; }
		}

		protected bool IsOn
		{
			get { return componentActivator == null || componentActivator.Value == activatorDefaultOnValue; }
		}

		protected void SwitchOn()
		{
			if (componentActivator == null)
				return;

			componentActivator.Value = activatorDefaultOnValue;
		}

		protected void SwitchOff()
		{
			if (componentActivator == null)
				return;

			componentActivator.Value = activatorDefaultOffValue;
		}

		protected virtual void FillDataSource(T value)
		{
			if (value == null)
				return;

			uiMapper.FillDataSource(value);
		}
	}
}
