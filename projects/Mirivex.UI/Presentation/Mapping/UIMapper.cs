/*
 * Maps an entity's members to UI data sources in both directions. Bindings are registered through
 * Bind, ConstBind and ComponentBind, either directly or from the AddBindings override and the
 * constructor delegate. Those two run once, lazily, before the first fill, validation or validity
 * check. FillDataSource copies each bound member from an object into its data source, and
 * FillObject copies values back, skipping read-only bindings and substituting a configured value
 * for hidden ones. Change and set events from bound sources bubble up as the mapper's own events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using JetBrains.Annotations;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.UICommon;

namespace Mirivex.Presentation.Mapping
{
	public class UIMapper<TEntity> : IUIMapper, IDataSource
	{
		private class VisibilityInfo
		{
			public Func<bool> IsVisible;
			public object ValueWhenHidden;
		}

		private bool _bindingsInitialized;
		private Action<UIMapper<TEntity>> _addBindings;
		private readonly List<PropertyBindingInfo> _propertyBindingInfos = new List<PropertyBindingInfo>();

		/// <summary>
		/// Keyed by the data source object, so a later SetVisibility call for the same source
		/// replaces the earlier rule.
		/// </summary>
		private Dictionary<IDataSource, VisibilityInfo> _visibilities = new Dictionary<IDataSource, VisibilityInfo>();

		public UIMapper([CanBeNull] Action<UIMapper<TEntity>> addBindings = null)
		{
			_addBindings = addBindings;
		}

		public event EventHandler DataSourceValueChanged;
		public event EventHandler DataSourceValueSet;

		protected virtual void AddBindings()
		{ }

		protected virtual void OnDataSourceValueSet()
		{
			if (DataSourceValueSet != null)
				DataSourceValueSet(this, EventArgs.Empty);
		}

		protected virtual void OnDataSourceValueChanged()
		{
			if (DataSourceValueChanged != null)
				DataSourceValueChanged(this, EventArgs.Empty);
		}

		public IUIMapper SetVisibility(IDataSource dataSource, Func<bool> isVisible, object valueWhenHidden)
		{
			_visibilities[dataSource] = new VisibilityInfo {IsVisible = isVisible, ValueWhenHidden = valueWhenHidden};
			return this;
		}

		public UIMapper<TEntity> Bind<TMember>([NotNull] Expression<Func<TEntity, TMember>> member, [NotNull] IDataSource<TMember> dataSource)
		{
			if (member == null)
				throw new ArgumentNullException("member");
			if (dataSource == null)
				throw new ArgumentNullException("dataSource");

			var binding = new SimpleDataBinding<TMember>(member.GetMemberInfo().Name, dataSource);
			// The change and set events of each bound source bubble up, so a parent mapper or
			// ComponentDataSource hears edits made in any child control.
			dataSource.ValueChanged += (_, _) => OnDataSourceValueChanged();
			dataSource.ValueSet += (_, _) => OnDataSourceValueSet();
			_propertyBindingInfos.Add(new PropertyBindingInfo {Binding = binding, dataSource = dataSource});
			return this;
		}

		/// <summary>
		/// Binds with options; a read-only binding shows the member but never writes it back to the object.
		/// </summary>
		public void Bind<TMember>([NotNull] Expression<Func<TEntity, TMember>> member, [NotNull] IDataSource<TMember> dataSource, Func<DataBindingOptions, DataBindingOptions> options)
		{
			Bind(member, dataSource);
			// The binding that Bind just appended is the last list entry, and that is the one
			// marked read-only here.
			_propertyBindingInfos[_propertyBindingInfos.Count - 1].ReadOnly = options(new DataBindingOptions()).IsReadOnly;
		}

		public void ConstBind<TMember>(Expression<Func<TEntity, TMember>> member, TMember value)
		{
			var binding = new ConstDataBinding(member.GetMemberInfo().Name, value);
			// No data source is recorded, so SetVisibility can never hide a constant binding.
			_propertyBindingInfos.Add(new PropertyBindingInfo {Binding = binding, dataSource = null});
		}
		
		/// <summary>
		/// The child mapper itself is recorded as the data source. The visibility of the whole
		/// nested component is therefore set by passing that mapper to SetVisibility.
		/// </summary>
		public ComponentDataBinding<TMember> ComponentBind<TMember>([NotNull] Expression<Func<TEntity, TMember>> member, UIMapper<TMember> uiMapper, IDataSource<TMember> dataSource = null)
			where TMember : class, new()
		{
			var binding = new ComponentDataBinding<TMember>(member.GetMemberInfo().Name, uiMapper, dataSource);
			uiMapper.DataSourceValueChanged += (_, _) => OnDataSourceValueChanged();
			uiMapper.DataSourceValueSet += (_, _) => OnDataSourceValueSet();
			_propertyBindingInfos.Add(new PropertyBindingInfo {Binding = binding, dataSource = uiMapper});
			return binding;
		}

		public virtual void FillDataSource(object obj)
		{
			if (obj == null)
				throw new ArgumentNullException("obj");

			InitBindings();
			foreach (var bindingInfo in _propertyBindingInfos)
			{
				var objectValue = bindingInfo.Binding.GetObjectPropertyValue(obj);
				bindingInfo.Binding.SetDataSourceValue(objectValue);
			}
			// Raised once after all bindings are filled, in addition to any set events the
			// individual sources raise.
			OnDataSourceValueSet();
		}

		public virtual void FillObject(object obj)
		{
			object GetHiddenValue(PropertyBindingInfo bi)
			{
				VisibilityInfo vi;
				// A hidden binding writes ValueWhenHidden. For example, with visibility false and
				// a hidden value of 0, the member becomes 0 whatever the control shows.
				if (bi.dataSource != null && _visibilities.TryGetValue(bi.dataSource, out vi) && !vi.IsVisible())
					return vi.ValueWhenHidden;
				return bi.Binding.GetDataSourceValue();
			}

			InitBindings();
			foreach (var bindingInfo in _propertyBindingInfos.Where(x => !x.ReadOnly))
			{
				var objectValue = GetHiddenValue(bindingInfo);
				bindingInfo.Binding.SetObjectPropertyValue(obj, objectValue);
			}
		}

		public virtual void ShowUserValidationResult()
		{
			InitBindings();
			foreach (var bindingInfo in _propertyBindingInfos)
				bindingInfo.Binding.ShowUserValidationResult();
		}

		public virtual bool IsDataSourceValid
		{
			get
			{
				InitBindings();
				return _propertyBindingInfos.All(x => x.Binding.IsDataSourceValid);
			}
		}

		public bool IsValid
		{
			get { return IsDataSourceValid; }
		}

		private void InitBindings()
		{
			// AddBindings runs before the constructor delegate, so its bindings come first in the
			// list and are filled first.
			if (_bindingsInitialized)
				return;

			AddBindings_();
			_bindingsInitialized = true;
		}

		private void AddBindings_()
		{
			AddBindings();
			if (_addBindings != null)
				_addBindings(this);
		}

		public void ResetToDefault()
		{
		}

		private class PropertyBindingInfo
		{
			public IDataBinding Binding;
			public IDataSource dataSource;
			public bool ReadOnly;
		}
	}

	public static class UIMapperExtensions
	{
		/// <summary>
		/// Builds a new T with its default constructor and lets the mapper fill it from the current
		/// data source values.
		/// </summary>
		public static T CreateObjectFromDataSource<T>(this IUIMapper mapper)
			where T : class, new()
		{
			var result = ReflectionHelper.UseDefaultConstructor<T>();
			mapper.FillObject(result);
			return result;
		}

		/// <summary>
		/// The child mapper's bindings come from mapperInitializer and are added when the child
		/// mapper is first used.
		/// </summary>
		public static ComponentDataBinding<TMember> ComponentBind<TEntity, TMember>(this UIMapper<TEntity> mainMapper, Expression<Func<TEntity, TMember>> member, Action<UIMapper<TMember>> mapperInitializer)
			where TEntity : class, new()
			where TMember : class, new()
		{
			var slaveMapper = new UIMapper<TMember>(addBindings: mapperInitializer);
			return mainMapper.ComponentBind(member, slaveMapper);
		}
	}
}
