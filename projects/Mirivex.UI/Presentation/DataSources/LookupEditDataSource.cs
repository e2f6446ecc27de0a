/*
 * Drives a lookup view. It loads items from an entity provider, optionally filters them, sorts
 * them through an items organizer and hands them to the view, keeping a cached selected value in
 * step with the view. Loading runs synchronously or on a BackgroundWorker. It is triggered at
 * construction or view load, on refresh requests, and on entity change or delete events. A
 * suspension counter stops ValueChanged while the source itself changes the selection; user picks
 * and dictionary choices raise it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.Presentation.ItemsOrganizers;
using Mirivex.UICommon;

namespace Mirivex.Presentation.DataSources
{
	public class LookupEditDataSource<T> : IDataSource<T>, IEventListener<EntityChangedEventArgs<T>>,
		IEventListener<SomeEntityDeletedEvent<T>> where T : class
	{
		private bool allowNull;
		private readonly ILookupItemsOrganizer<T> lookupItemsOrganizer;
		private readonly Func<ILookupDictionary<T>> dictionaryProvider;
		private readonly Func<IList<T>> entityProvider;
		private T value;
		private bool selectSingleByDefault;
		private bool selectFirstByDefault;
		private int eventsSuspeded;
		private Func<T, bool> _filter;
		protected readonly ILookupView<T> lookupView;

		/// <summary>
		/// This also supplies the fallback value when the view has no selection and the value used
		/// by ResetToDefault.
		/// </summary>
		protected Func<T> DefaultValueProvider { private get; set; }

		public event ValueActionHandler<T> ValueChanged;
		public event EventHandler ValueSet;

		public void FireValueChanged()
			=> ValueChanged?.Invoke(this, new ValueEventArgs<T>(ValueState<T>.Valid(this.Value)));

		public bool AsyncFilling { get; set; }
		private readonly BackgroundWorker backgroundWorker = new BackgroundWorker();
		protected List<T> itemList = new List<T>();

		public LookupEditDataSource(
			Func<IList<T>> entityProvider
			, ILookupView<T> lookupView
			, Func<ILookupDictionary<T>> dictionaryProvider = null
			, ILookupItemsOrganizer<T> lookupItemsOrganizer = null
			, Func<T> defaultValueProvider = null
		)
		{
			if (lookupItemsOrganizer == null)
				lookupItemsOrganizer = new SimpleItemsOrganizer<T>();
			this.entityProvider = entityProvider;
			this.lookupView = lookupView;
			this.dictionaryProvider = dictionaryProvider;
			this.lookupItemsOrganizer = lookupItemsOrganizer;
			this.DefaultValueProvider = defaultValueProvider;
			this.lookupView.ItemSelected += lookupControl_ItemSelected;
			this.lookupView.ChooseClicked += lookupControl_ChooseClicked;
			this.lookupView.RefreshList += lookupControl_RefreshList;
			this.lookupView.ViewLoaded += lookupControl_ViewLoaded;
			this.lookupView.SetItemsOrginizer(lookupItemsOrganizer);
			// The choose button appears only when a dictionary provider exists, because
			// ChooseClicked calls that provider.
			this.lookupView.DisplayChooseButton = dictionaryProvider != null;
			lookupView.ControlValidating += lookupView_ControlValidating;
			backgroundWorker.DoWork += GetAllItems;
			backgroundWorker.RunWorkerCompleted += FillItemList;
			// With ImmediateFill the list loads now; otherwise lookupControl_ViewLoaded loads it
			// once the view has loaded.
			if (lookupView.ImmediateFill)
				FillItemList();
		}

		public LookupEditDataSource<T> AllowNull()
		{
			allowNull = true;
			return this;
		}

		public void ResetToDefault()
		{
			SuspendEvents();
			try
			{
				Value = DefaultValueProvider == null ? null : DefaultValueProvider();
				lookupView.ClearError();
			}
			finally
			{
				ResumeEvents();
			}
		}

		private void ResumeEvents()
		{
			eventsSuspeded--;
		}

		private void SuspendEvents()
		{
			eventsSuspeded++;
		}

		public void ShowUserValidationResult()
		{
			var result = Validate();
			lookupView.SetErrorMessage(result.IsSuccess ? null : result.FailMessage);
		}

		public bool IsValid => Validate().IsSuccess;

		public virtual T Value
		{
			get
			{
				// Every read overwrites the cached value with the view's selection or the default,
				// so the cache follows the view.
				this.value = lookupView.SelectedItem ?? (DefaultValueProvider == null ? null : DefaultValueProvider());
				return this.value;
			}
			set
			{
				var old = this.value;
				// For the same reference the view is left alone, but ValueSet is still raised.
				if (ReferenceEquals(old, value))
				{
					this.ValueSet?.Invoke(this, EventArgs.Empty);
					return;
				}

				this.value = value;
				RefreshValueOnView();
				this.ValueSet?.Invoke(this, EventArgs.Empty);
			}
		}

		public void SetItemListFilter(Func<T, bool> filter)
		{
			_filter = filter;
		}

		public void RefreshItemList()
		{
			FillItemList();
		}

		public void Handle(EntityChangedEventArgs<T> e)
		{
			FillItemListAsync();
		}

		public void Handle(SomeEntityDeletedEvent<T> e)
		{
			// A deletion event carrying Id 0 causes no reload.
			if (e.EntityId != 0)
				FillItemListAsync();
		}

		public LookupEditDataSource<T> SelectFirstByDefault()
		{
			selectFirstByDefault = true;
			return this;
		}

		public LookupEditDataSource<T> SelectSingleByDefault()
		{
			selectSingleByDefault = true;
			return this;
		}

		public virtual IEnumerable<T> GetAllItems()
		{
			var query = this._filter == null
				? this.entityProvider()
				: this.entityProvider().Where(this._filter);
			// The current value is kept in the list. If the result lacks it and AddMissingValue is
			// true, it is appended. If an equal item differs per AreEqual, the cache takes the
			// list's copy. Example: a cached entity at Version 3 meets an equal item at Version 4,
			// so the cache becomes that item.
			if (this.value != null)
			{
				var cacheItem = query?.FirstOrDefault(x => Equals(x, this.value));
				if (cacheItem == null)
				{
					if (this.AddMissingValue)
						query = query.Concat(this.value.AsEnumerable());
				}
				else if (!AreEqual(this.value, cacheItem))
					this.value = cacheItem;
			}

			return query;
		}

		private CheckResult Validate()
		{
			if (lookupView.IsHidden)
				return CheckResult.Success();
			// Reading Value here also refreshes the cache from the view.
			if (!allowNull && Value == null)
				return CheckResult.Fail("Поле обязательно для заполнения");
			return CheckResult.Success();
		}

		protected T ReplaceValueOnView(T newValue)
		{
			if (newValue == null)
				newValue = GetDefaultValue();
			return newValue;
		}

		protected virtual bool AddMissingValue => true;

		protected void FillItemList()
		{
			if (AsyncFilling)
				FillItemListAsync();
			else
				FillItemListSync();
		}

		protected virtual bool AreEqual(T oldValue, T newValue)
		{
			if (!Equals(oldValue, newValue))
				return false;
			// Equal entities count as different when both are versioned and their versions differ.
			if (oldValue is IVersionedEntity ve1 && newValue is IVersionedEntity ve2 && ve1.Version != ve2.Version)
				return false;
			return true;
		}

		protected virtual T GetDefaultValue()
		{
			return DefaultValueProvider == null ? null : DefaultValueProvider();
		}

		private void lookupView_ControlValidating(object sender, CancelEventArgs e)
		{
			ShowUserValidationResult();
		}

		private T GetValueFromView()
		{
			return lookupView.SelectedItem;
		}

		private void GetAllItems(object sender, DoWorkEventArgs e)
		{
			e.Result = GetAllItems();
		}

		private void RefreshValueOnView()
		{
			SuspendEvents();
			try
			{
				var newValue = this.ReplaceValueOnView(this.value);
				// The view is written only when its selection differs from the value, with null
				// replaced by the default.
				if (!Equals(this.lookupView.SelectedItem, newValue))
				{
					this.value = newValue;
					this.lookupView.SelectedItem = this.value;
				}
			}
			finally
			{
				ResumeEvents();
			}
		}

		private void lookupControl_RefreshList(object sender, EventArgs e)
		{
			FillItemList();
		}

		private void lookupControl_ViewLoaded(object sender, EventArgs e)
		{
			if (!lookupView.ImmediateFill)
				FillItemList();
		}

		private void FillItemListSync()
		{
			SuspendEvents();
			try
			{
				lookupView.SetLoadingVisible(true);
				itemList = lookupItemsOrganizer.Sort(GetAllItems());
				lookupView.SetItems(itemList);
				RefreshValueOnView();
				lookupView.SetLoadingVisible(false);
				OnFillItemListCompleted();
			}
			finally
			{
				ResumeEvents();
			}
		}

		private void OnFillItemListCompleted()
		{
			SuspendEvents();
			try
			{
				// This runs only while the view has no selection, and the single-item rule is
				// checked first. Example: with three items, only selectFirstByDefault picks item
				// 0.
				if (selectSingleByDefault && itemList != null && itemList.Count == 1 && lookupView.SelectedItem == null)
				{
					Value = itemList[0];
				}
				else if (selectFirstByDefault && itemList != null && itemList.Count >= 1 && lookupView.SelectedItem == null)
				{
					Value = itemList[0];
				}
			}
			finally
			{
				ResumeEvents();
			}

			// ValueSet is signalled after every completed fill, whether or not the selection
			// changed.
			ValueSet.InvokeHandler(this, null);
		}

		private void FillItemListAsync()
		{
			// A request made while a load is running is dropped, not queued.
			if (!backgroundWorker.IsBusy)
			{
				lookupView.SetLoadingVisible(true);
				backgroundWorker.RunWorkerAsync();
			}
		}

		private void FillItemList(object sender, RunWorkerCompletedEventArgs args)
		{
			SuspendEvents();
			try
			{
				// On error or cancellation, the item list and the view's items stay as they were.
				if (args.Error != null)
					return;
				if (args.Cancelled)
					return;
				var resultList = args.Result as IEnumerable<T>;
				itemList = lookupItemsOrganizer.Sort(resultList);
				lookupView.SetItems(itemList);
				RefreshValueOnView();
				lookupView.SetLoadingVisible(false);
				OnFillItemListCompleted();
			}
			finally
			{
				ResumeEvents();
			}
		}

		private void lookupControl_ItemSelected(object sender, EventArgs e)
		{
			var newValue = GetValueFromView();
			// Only a real change of selection raises ValueChanged, and only while no suspension is
			// active.
			if (!Equals(newValue, value))
			{
				value = newValue;
				OnValueChanged();
			}
		}

		private void OnValueChanged()
		{
			if (eventsSuspeded == 0)
				ValueChanged?.Invoke(this, new ValueEventArgs<T>(ValueState<T>.Valid(Value)));
		}

		private void lookupControl_ChooseClicked(object sender, EventArgs e)
		{
			// The dictionary is disposed after choosing. A null result keeps the value, and a
			// chosen entity needs the explicit OnValueChanged because the setter never raises
			// ValueChanged.
			using (var dict = dictionaryProvider())
			{
				var entity = dict.RunChoose(Value);
				if (entity != null)
				{
					Value = entity;
					OnValueChanged();
				}
			}
		}
	}
}
