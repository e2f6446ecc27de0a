/*
 * Presents an editable list of view models to a list view and exposes it as data sources. Two
 * lists are kept: items holds the stored value returned by GetValue, and indexList holds the same
 * objects in display order, optionally sorted by Comparer; every source index exchanged with the
 * view is a position in indexList. View button events run the add, copy, edit and delete flows,
 * each updating both lists, refilling the view, calling the protected hooks and then firing
 * ValueChanged on both data sources. Subclasses supply the abstract editing steps, which return
 * null to cancel.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.UICommon;


namespace Mirivex.Presentation.ListPresenters
{
	/// <summary>
	/// Предоставляет данные для вывода в табличный контрол с возможностью редактирования.
	/// </summary>
	/// <typeparam name="TViewModel">Класс виртуальной единицы деклараций.</typeparam>
	public abstract class EditableListDataSource<TViewModel> : IEditableListPresenter<TViewModel>
		where TViewModel : class, ICopyFactory<TViewModel>
	{
		#region Свойства

		public IDataSource<IList<TViewModel>> DataSource { get; private set; }
		public IDataSource<ICollection<TViewModel>> CollectionDataSource { get; private set; }
		public event ObjectHandler<TViewModel> ValueSelectionChanged;
		/// <summary>
		/// Set to EntityComparer&lt;TViewModel&gt;.Default by the constructor; a null Comparer
		/// leaves indexList in the given order.
		/// </summary>
		public IComparer<TViewModel> Comparer { get; set; }
		public IEqualityComparer<TViewModel> EqualityComparer { get; set; }

		public bool AllowUpdate { get; set; }

		public TViewModel SelectedValue
		{
			get
			{
				// The view's selected source index is a position in indexList, not in items.
				var selectedSourceIndex = view.GetSelectedSourceIndex();
				if (!selectedSourceIndex.HasValue) return null;

				return indexList[selectedSourceIndex.Value];
			}
		}

		#endregion

		protected IList<TViewModel> items;
		protected readonly IValueObjectListView<TViewModel> view;
		protected List<TViewModel> indexList;

		#region методы управления записями

		/// <summary>
		/// Действия создания новой записи.
		/// Является чистой функцией на случай отмены добавления.
		/// </summary>
		/// <returns>Новая запись или null при отмене.</returns>
		protected abstract TViewModel AddNew();

		/// <summary>
		/// Действия создания записи на основе другой.
		/// Является чистой функцией на случай отмены добавления.
		/// </summary>
		/// <returns>Новая запись или null при отмене.</returns>
		protected abstract TViewModel AddOnBase(TViewModel entity);

		/// <summary>
		/// Действия создания записи на основе существующей.
		/// Является чистой функцией на случай отмены редактирования.
		/// </summary>
		/// <returns>Новая запись или null при отмене.</returns>
		protected abstract TViewModel StartEdit(TViewModel obj);

		/// <summary>
		/// Действия создания записи на основе существующей.
		/// </summary>
		protected abstract void StartView(TViewModel obj);

		/// <summary>
		/// Returns false for null or an item absent from indexList (found by IndexOf); otherwise
		/// selects its row and opens the editor.
		/// </summary>
		public bool TryOpen(TViewModel item)
		{
			if (item == null) return false;
			var index = indexList.IndexOf(item);
			if (index < 0) return false;

			view.SetSelectedSourceIndex(index);
			OpenForEdit(index);

			return true;
		}

		public virtual IList<TViewModel> GetValue()
		{
			return items;
		}

		public virtual void SetValue(IList<TViewModel> viewModels, bool sortByComparer = true)
		{
			if (viewModels == null) viewModels = new List<TViewModel>();
			// Both lists are fresh copies, so later adds and removals do not touch the caller's
			// list; a null argument yields an empty list.
			items = new List<TViewModel>(viewModels);

			indexList = new List<TViewModel>();
			foreach (var vm in viewModels)
				indexList.Add(vm);

			// Only indexList is sorted; items keeps the caller's order.
			if (Comparer != null && sortByComparer)
				indexList.Sort(Comparer);

			FillValueObjectList();
		}

		private void SetValue((IList<TViewModel> models, bool sortByComparer) pair)
		{
			SetValue(pair.models, pair.sortByComparer);
		}
		#endregion
		
		protected virtual void OnObjectAdded(ObjectEventArgs<TViewModel> e)
		{ }

		private void AddCopy()
		{
			var selectedSourceIndex = view.GetSelectedSourceIndex();
			if (!selectedSourceIndex.HasValue) return;
			// Guards against a selected index outside indexList; an AddOnBase result of null means
			// the copy was cancelled.
			if (selectedSourceIndex >= 0 && selectedSourceIndex < indexList.Count)
			{
				var item = indexList[selectedSourceIndex.Value];

				var result = AddOnBase(item);
				if (result == null) return;

				InsertNewViewModel(result);
			}
		}

		private void Add()
		{
			var result = AddNew();
			if (result == null) return;

			InsertNewViewModel(result);
		}

		protected void InsertNewViewModel(TViewModel viewModel)
		{
			// Appended to the end of both lists, so the new row's source index is the last one.
			indexList.Add(viewModel);
			items.Add(viewModel);
			int index = items.Count() - 1;

			FillValueObjectList();

			OnObjectAdded(new ObjectEventArgs<TViewModel>(viewModel));

			// The selection is set again after FireValueChanged, so it ends on the new row
			// whatever the change handlers did.
			view.SetSelectedSourceIndex(index);
			FireValueChanged();
			view.SetSelectedSourceIndex(index);
		}

		protected virtual void OnAddClicked()
		{
			Add();
		}

		protected virtual void OnAddCopyClicked()
		{
			AddCopy();
		}

		#region FillValueObjectList
		protected void FillValueObjectList()
		{
			// The focused item is read before the list is cleared and restored after refilling, so
			// a refill does not lose focus.
			var (focusedItem, hasFocused) = view.GetFocusedItem();
			
			view.BeforeFill();
			view.ClearList();

			for (int i = 0; i < indexList.Count; i++)
			{
				var item = indexList[i];

				// Null entries are skipped but keep their index, so source indexes still match
				// positions in indexList.
				if (item != null)
					view.AddValueObject(i, item);
			}

			view.AfterFill();

			if (hasFocused)
				view.SetFocusedItem(focusedItem);
		}
		#endregion

		#region конструкторы
			protected EditableListDataSource(IValueObjectListView<TViewModel> view, bool allowUpdate = true)
		{
			this.view = view;
			
			this.AllowUpdate = allowUpdate;
			this.Comparer = EntityComparer<TViewModel>.Default;
			this.EqualityComparer = EntityComparer<TViewModel>.Default;
			// Until SetValue runs, GetValue returns this empty collection.
			this.items = new Collection<TViewModel>();
			this.indexList = new List<TViewModel>();

			// Both data sources read the same items list and write through SortItemsBeforeSet and
			// SetValue; FireValueChanged notifies both.
			DataSource = new LambdaDataSource<IList<TViewModel>>(
				() => GetValue(),
				x => SetValue(SortItemsBeforeSet(x)));

			CollectionDataSource = new LambdaDataSource<ICollection<TViewModel>>(
				() => GetValue(),
				x => SetValue(SortItemsBeforeSet(x)));

			view.SetAllowAddOrRemoveObjects(allowUpdate);
			view.AddClicked += (_, _) => OnAddClicked();
			// Add-on-base clicks go through the virtual OnAddCopy, so subclasses can replace the
			// copy flow.
			view.AddOnBaseClicked += (_, _) => OnAddCopy();
			view.EditClicked += objectListView_EditClicked;
			view.DeleteClicked += OnDeleteClicked;
			view.DeleteSeveralClicked += OnDeleteSeveralClicked;
			view.ObjectChoosed += objectListView_ObjectChoosed;
			view.RowsOrderChanged += ViewRowsOrderChanged;
		}

		protected virtual (IList<TViewModel> items, bool sortByComparer) SortItemsBeforeSet(IEnumerable<TViewModel> x)
		{
			// Default: copy the incoming items and sort them by Comparer; null stays null and
			// SetValue turns it into an empty list.
			return (x?.ToList(), true);
		}
		#endregion конструкторы

		protected virtual void OnAddCopy()
		{
			AddCopy();
		}

		protected void OnDeleteClicked(object sender, EventArgs e)
		{
			var checkedListItems = view.GetSelection();
			// With more than one selected row the whole selection is deleted after one
			// confirmation; otherwise a single row is chosen below.
			if (checkedListItems.Count > 1)
			{
				//если выбранных элементов больше 1 - удаляем сразу несколько.
				var deleteSeveralConfirmed = view.RequestDeleteSeveral();
				if (!deleteSeveralConfirmed) return;
				DeleteSeveral(checkedListItems);
			}
			else
			{
				int? sourceIndex = null;
				var checkedItemsSourceIndexes = view.GetCheckedItemsSourceIndexes();
				// Exactly one checked row takes priority; otherwise the selected row is used after
				// a range check against indexList.
				if (checkedItemsSourceIndexes.Count == 1)
					sourceIndex = checkedItemsSourceIndexes.First();
				else
				{
					sourceIndex = view.GetSelectedSourceIndex();
					if (!sourceIndex.HasValue) return;

					if (sourceIndex < 0 || sourceIndex >= indexList.Count) return;
				}

				var removingObject = indexList[sourceIndex.Value];

				var eventArguments = (CancelObjectEventArgs<TViewModel>)removingObject;
				// OnObjectRemoving may cancel; by default it asks the view to confirm.
				OnObjectRemoving(eventArguments);
				if (eventArguments.Cancel) return;

				// items is searched for the object, while indexList is cut at the source index.
				items.Remove(indexList[sourceIndex.Value]);
				indexList.RemoveAt(sourceIndex.Value);

				FillValueObjectList();

				OnObjectRemoved(new ObjectEventArgs<TViewModel>(removingObject));

				FireValueChanged();
			}
		}

		protected virtual IList<TViewModel> RequestDeleteSeveral()
		{
			return view.RequestDeleteSeveral(indexList);
		}
		
		/// <summary>
		/// Происходит в текущем презентере в методе OnDeleteClicked перед физическим удалением записи.
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnObjectRemoving(CancelObjectEventArgs<TViewModel> e)
		{
			if (!view.RequestDelete()) e.Cancel = true;
		}

		/// <summary>
		/// Происходит в текущем презентере в методе OnDeleteClicked после физического удаления записи.
		/// </summary>
		protected virtual void OnObjectRemoved(ObjectEventArgs<TViewModel> e)
		{ }

		protected virtual void OnObjectsRemoving(CancelObjectListEventArgs<TViewModel> e)
		{ }

		protected virtual void OnObjectsRemoved(ObjectEventArgs<IList<TViewModel>> e)
		{ }


		protected virtual bool OpenForMultiEdit()
		{
			return false;
		}


		protected virtual void OnObjectUpdated(ObjectEventArgs<TViewModel> e)
		{ }

		/// <summary>
		/// Вызывает редактор для записи.
		/// </summary>
		/// <param name="index">Индекс записи</param>
		protected void OpenForEdit(int index)
		{
			// Indexes outside indexList are ignored; when AllowUpdate is false the item is only
			// opened for viewing.
			if (index >= 0 && index < indexList.Count)
			{
				if (AllowUpdate)
				{
					var oldModel = indexList[index];
					var editedModel = StartEdit(oldModel);
					if (editedModel != null)
					{
						// In indexList the edited model takes the old one's position, while in
						// items the old one is removed and the new one appended at the end.
						items.Remove(indexList[index]);
						items.Add(editedModel);
						indexList.RemoveAt(index);
						indexList.Insert(index, editedModel);

						FillValueObjectList();

						OnObjectUpdated(editedModel);

						FireValueChanged();

						// The row is found again with EqualityComparer, since the edited model is
						// another object than the one replaced.
						int recordIndex = indexList.FindIndex(v => EqualityComparer.Equals(v, editedModel));
						view.SetSelectedSourceIndex(recordIndex);
					}
				}
				else
					StartView(indexList[index]);
			}
		}

		protected void FireValueChanged()
		{
			DataSource.FireValueChanged();
			CollectionDataSource.FireValueChanged();
		}
		
		#region Event handlers

		private void OnDeleteSeveralClicked(object sender, EventArgs e)
		{
			var toRemove = RequestDeleteSeveral();
			if (toRemove == null) return;

			var list = toRemove.ToList();
			DeleteSeveral(list);
		}

		private void DeleteSeveral(IList<TViewModel> toRemove)
		{
			// An empty list does nothing and raises no events.
			if (!toRemove.WithEnumerable().Any()) return;

			var eventArgs = new CancelObjectListEventArgs<TViewModel>(toRemove);
			OnObjectsRemoving(eventArgs);
			// Cancel holds one flag per item in toRemove; indexes whose flag is false are kept.
			// Example: toRemove [a, b, c] with Cancel [false, true, false] maps to 0, -1, 2,
			// filters to 0 and 2, and deletes a and c.
			var cancelIndexes = eventArgs.Cancel
				.Select((x, i) => x ? -1 : i)
				.Where(x => x >= 0);

			var entitiesToDelete = cancelIndexes.Select(x => toRemove[x]).ToList();

			// If every deletion was cancelled, no refill, hook or change event follows.
			if (entitiesToDelete.Count == 0) return;

			foreach (var v in entitiesToDelete)
			{
				items.Remove(v);
				indexList.Remove(v);
			}

			FillValueObjectList();

			OnObjectsRemoved(new ObjectEventArgs<IList<TViewModel>>(entitiesToDelete.ToList()));

			FireValueChanged();
		}

		private void objectListView_EditClicked(object sender, EventArgs e)
		{
			List<int> checkedItemsSourceIndexes = view.GetCheckedItemsSourceIndexes();
			// With several checked rows OpenForMultiEdit gets the first chance; if it returns
			// false, the currently selected row is edited instead.
			if (checkedItemsSourceIndexes.Count > 1)
			{
				if (OpenForMultiEdit())
					return;
			}

			if (checkedItemsSourceIndexes.Count == 1)
			{
				OpenForEdit(checkedItemsSourceIndexes.First());
				return;
			}
			
			var selectedSourceIndex = view.GetSelectedSourceIndex();

			if (!selectedSourceIndex.HasValue) return;
			OpenForEdit(selectedSourceIndex.Value);
		}

		private void objectListView_ObjectChoosed(object sender, EntityIntIdSelectedEventArgs e)
		{
			// No id disables the context buttons, an id within indexList enables them, and an id
			// out of range leaves them as they were.
			if (!e.Id.HasValue)
				view.SetContextButtonsAccessability(false);
			else
				if (e.Id >= 0 && e.Id < indexList.Count)
				view.SetContextButtonsAccessability(true);

			// The value reported comes from the view's selected index, not from the event's id.
			ValueSelectionChanged?.Invoke(this, new ObjectEventArgs<TViewModel>(SelectedValue));
		}

		private void ViewRowsOrderChanged(object sender, EventArgs e)
		{
			// Both lists are re-sorted by each item's Order, so the view's new order is kept in
			// the stored value as well.
			ReorderItemsInList(items);
			ReorderItemsInList(indexList);
		}
		#endregion

		private void ReorderItemsInList(IList<TViewModel> list)
		{
			// Every item must implement IOrderedEntity, or Cast throws; OrderBy is stable, so
			// items with equal Order keep their relative order.
			var ordered = list.Cast<IOrderedEntity>().OrderBy(x => x.Order).ToList();
			// An empty list is left unchanged.
			if (ordered.Count > 0)
			{
				list.Clear();
				foreach (var io in ordered)
				{
					list.Add((TViewModel)io);
				}
			}
		}
	}
}
