/*
 * Lets subclasses edit entities while the list keeps view models: each add, copy, edit and view
 * step converts the view model to an entity with ToEntity, runs the entity operation, and converts
 * the result back with ToViewModel. A null entity result means cancellation and becomes a null
 * view model. EntitiesDataSource exposes the same list as entities, converted on every read and
 * write.
 */
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr;
using Mirivex.Domain.Standard_1_2;
using Mirivex.UICommon;


namespace Mirivex.Presentation.ListPresenters
{
	public abstract class EditableListWithViewModelDataSource<TEntity, TViewModel>
		: EditableListDataSource<TViewModel>
				where TViewModel : class, ICopyFactory<TViewModel>
				where TEntity : class
	{
		
		protected EditableListWithViewModelDataSource(IValueObjectListView<TViewModel> view, bool allowUpdate = true)
			: base(view, allowUpdate)
		{
			// The getter converts the current items each time it is read; the setter converts back
			// and calls SetValue directly, so the list is sorted by Comparer without passing
			// through SortItemsBeforeSet.
			EntitiesDataSource = new LambdaDataSource<ICollection<TEntity>>(
				() => GetValue().WithEnumerable().Select(ToEntity).ToList(),
				xs => SetValue(xs?.Select(ToViewModel).ToList()));

			// Any change fired on DataSource is repeated on EntitiesDataSource, so entity
			// subscribers are notified by the same FireValueChanged calls.
			DataSource.ValueChanged += (sender, value) =>
			{
				EntitiesDataSource.FireValueChanged();
			};
		}

		#region абстрактные методы

		protected abstract TEntity AddNewEntity();
		protected abstract TEntity AddEntityOnBase(TEntity entity);

		protected abstract TEntity ToEntity(TViewModel viewModel);
		protected abstract TViewModel ToViewModel(TEntity entity);

		protected abstract TEntity StartEditEntity(TEntity obj);
		protected abstract void StartViewEntity(TEntity obj);

		#endregion

		#region реализация абстрактных методов

		protected override TViewModel StartEdit(TViewModel vm)
		{
			var entity = ToEntity(vm);
			var editResult = StartEditEntity(entity);
			if (editResult == null) return default(TViewModel);

			var viewModel = ToViewModel(editResult);
			return viewModel;
		}

		protected override void StartView(TViewModel vm)
		{
			var entity = ToEntity(vm);
			StartViewEntity(entity);
		}

		protected override TViewModel AddNew()
		{
			var addedEntity = AddNewEntity();
			if (addedEntity == null) return default(TViewModel);

			var viewModel = ToViewModel(addedEntity);
			return viewModel;
		}

		protected override TViewModel AddOnBase(TViewModel vm)
		{
			var entity = ToEntity(vm);
			var addedEntity = AddEntityOnBase(entity);

			if (addedEntity == null) return default(TViewModel);
			var viewModel = ToViewModel(addedEntity);
			return viewModel;
		}
		#endregion

		#region Свойства

		public IDataSource<ICollection<TEntity>> EntitiesDataSource { get; private set; }

		#endregion

	}
}
