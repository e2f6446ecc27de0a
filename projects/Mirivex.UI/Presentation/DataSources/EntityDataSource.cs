/*
 * Presents an edited entity as a data source whose value is rebuilt from a UI mapper on every
 * read. Setting a value remembers it and fills the mapper from it. Reading creates a new object
 * from the mapper and copies the remembered entity's Id onto it. An optional activator, when
 * false, makes the value null but valid and suppresses validation display. Activator changes and
 * mapper events are raised again as this source's events.
 */
using System;
using Mirivex.Domain;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;

namespace Mirivex.Presentation.DataSources
{
	public class EntityDataSource<T> : IActivableDataSource<T> where T : class, IVersionedEntity, new()
	{
		private readonly IUIMapper uiMapper;
		private readonly IObservableValueProvider<bool> entityActivator;

		private IVersionedEntity _editedEntity;

		public event ValueActionHandler<T> ValueChanged;

		public event EventHandler ValueSet;

		public event ValueActionHandler<bool> ActivatorValueChanged;

		public void FireValueChanged()
			=> ValueChanged?.Invoke(this, new ValueEventArgs<T>(ValueState<T>.Valid(this.Value)));

		/// <summary>
		/// A constant true activator keeps this source active.
		/// </summary>
		public EntityDataSource(IUIMapper uiMapper) : this(uiMapper, new ConstantValueActivator(true))
		{
		}

		public EntityDataSource(IUIMapper uiMapper, IObservableValueProvider<bool> entityActivator)
		{
			this.uiMapper = uiMapper;
			this.entityActivator = entityActivator;
			if (entityActivator != null)
				entityActivator.ValueChanged +=
					(sender, args) =>
					{
						ActivatorValueChanged?.Invoke(sender, entityActivator.Value);
						OnValueChanged();
					};

			uiMapper.DataSourceValueChanged += (sender, args) => OnValueChanged();
			uiMapper.DataSourceValueSet += (sender, args) => OnValueSet();
		}

		protected virtual void OnSettingValue(T v)
		{
		}

		public T Value
		{
			get => this.ValueState.Value;
			set
			{
				// The edited entity is stored before OnSettingValue runs, so overrides see its
				// identity; setting null starts a fresh entity and clears the screen.
				_editedEntity = value ?? new T();
				OnSettingValue(value);
				if (value == null)
					ResetToDefault();
				else
					uiMapper.FillDataSource(value);

				ValueSet?.Invoke(this, EventArgs.Empty);
			}
		}

		public void ResetToDefault()
		{
			EntityUtils.ZeroId(_editedEntity);
			uiMapper.FillDataSource(new T());
		}

		public void ShowUserValidationResult()
		{
			if (this.entityActivator?.Value ?? true)
				uiMapper.ShowUserValidationResult();
		}

		public bool IsValid => this.ValueState.IsValid;

		private void OnValueChanged()
		{
			ValueChanged?.Invoke(this, new ValueEventArgs<T>(ValueState));
		}

		private void OnValueSet()
		{
			ValueSet?.Invoke(this, EventArgs.Empty);
		}

		private ValueState<T> ValueState
		{
			get
			{
				// When inactive, no object is built from the mapper, and the state is valid with a
				// null value.
				if (!(this.entityActivator?.Value ?? true))
					return ValueState<T>.Valid(null);
				var entity = this.uiMapper.CreateObjectFromDataSource<T>();
				EntityUtils.CopyEntityId(entity, _editedEntity);
				// Invalid mapper data still yields the built entity, with an empty error message.
				if (!uiMapper.IsDataSourceValid)
					return ValueState<T>.NotValid(string.Empty, entity);
				return ValueState<T>.Valid(entity);
			}
		}
	}
}
