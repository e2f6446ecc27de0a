/*
 * Holds a user-chosen set of entities as a form filter. A click on the view offers every entity
 * from the service with the current set preselected. A non-null answer replaces Value, whose
 * setter redraws the view's description and raises ValueChanged. No ValueSet event is raised here.
 */
using System.Collections.Generic;
using Mirivex.Domain;
using Costs.Domain;
using System;
using System.Collections.ObjectModel;
using Mirivex.UICommon;

namespace Mirivex.Presentation
{
	public class EntityCollectionFilterController<T> : IFormFilter<ICollection<T>> where T : class, IEntity
	{
		private readonly IEntityCollectionView view;
		private readonly IEntityService<T> entityService;

		public EntityCollectionFilterController(IEntityCollectionView view, IEntityService<T> entityService)
		{
			this.view = view;
			this.entityService = entityService;

			view.ChooseClicked += OnChooseClicked;
		}

		private void OnChooseClicked(object sender, EventArgs e)
		{
			var items = entityService.GetAll();
			var selectedValues = view.SelectByUser(items, Value);
			if (selectedValues == null)
				return;
			Value = selectedValues;
		}

		public bool IsValueChosen
		{
			// An empty set counts as no filter chosen, the same as null.
			get { return Value != null && Value.Count > 0; }
		}

		public void DropValue()
		{
			// Clearing goes through the setter, so the view's description is emptied and listeners
			// hear the change.
			Value = new Collection<T>();
		}

		public event ValueActionHandler<ICollection<T>> ValueChanged;

		private ICollection<T> value = new Collection<T>();

		public ICollection<T> Value
		{
			get { return value; }
			set
			{
				this.value = value;
				RefreshValueOnView();
				OnValueChanged();
			}
		}

		protected virtual void RefreshValueOnView()
		{
			string descr = string.Empty;
			foreach (var entity in value)
			{
				if (descr != string.Empty)
					descr += "; ";

				descr += entity;
			}

			view.Description = descr;
		}

		private void OnValueChanged()
		{
			if (ValueChanged != null)
				ValueChanged(this, new ValueEventArgs<ICollection<T>>(ValueState<ICollection<T>>.Valid(Value)));
		}
	}
}
