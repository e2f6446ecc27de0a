/*
 * Lets the user pick a set of entities through a view and publishes the chosen set as a data
 * source value. A choose click on the view loads every entity from the service and offers them
 * with the current selection. The returned set is stored through Value, whose setter rewrites the
 * view's description and then raises ValueChanged and ValueSet, in that order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Costs.Domain;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.UICommon;

namespace Mirivex.Presentation
{
	public class EntityCollectionController<T> : IDataSource<ICollection<T>> where T : class, IEntity
	{
		private readonly IEntityCollectionView view;
		private readonly IEntityService<T> entityService;

		public event ValueActionHandler<ICollection<T>> ValueChanged;
		
		public void FireValueChanged()
		{
			if (ValueChanged != null)
				ValueChanged(this, new ValueEventArgs<ICollection<T>>(ValueState<ICollection<T>>.Valid(Value)));
		}

		public event EventHandler ValueSet;

		private ICollection<T> value = new Collection<T>();

		public EntityCollectionController(IEntityCollectionView view, IEntityService<T> entityService)
		{
			this.view = view;
			this.entityService = entityService;
			this.view.ChooseClicked += ControlChooseClicked;
		}

		public virtual ICollection<T> Value
		{
			get { return value; }
			set
			{
				this.value = value;
				RefreshValueOnView();
				OnValueChanged();
				if (ValueSet != null)
					ValueSet(this, EventArgs.Empty);
			}
		}

		protected virtual void RefreshValueOnView()
		{
			string descr = string.Empty;
			// Joins each entity's ToString text with "; ". Two entities A and B give "A; B", and
			// an empty set gives an empty description.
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

		private void ControlChooseClicked(object sender, EventArgs e)
		{
			ICollection<T> selectedValues = view.SelectByUser(GetAllItems(), value);
			// A null result means the user left the selection as it was, so Value and its events
			// stay untouched.
			if (selectedValues == null)
				return;

			Value = selectedValues;
		}

		protected virtual IList<T> GetAllItems()
		{
			return entityService.GetAll();
		}

		public void ResetToDefault()
		{
			Value = new Collection<T>();
		}

		public void ShowUserValidationResult()
		{
			var checkResult = Validate();

			var errorMessage = checkResult.IsSuccess ? null : checkResult.FailMessage;

			view.SetErrorMessage(errorMessage);
		}

		public bool IsValid
		{
			get { return Validate().IsSuccess; }
		}

		private CheckResult Validate()
		{
			// Always succeeds, so IsValid is true and ShowUserValidationResult passes null to the
			// view, which clears any error message.
			return CheckResult.Success();
		}
	}
}
