/*
 * Exposes an NPA selection view as an IDataSource whose value carries the selection both as a
 * structured list and as text. Reading the value builds a new object from the view's current
 * selection. Writing it clears the view, loads both parts and then raises ValueSet.
 */
using System;
using System.Collections.Generic;
using Costs.Domain;
using Costs.Domain.НпаПоСтатье14;
using Mirivex.Controls.EditableDxGrid;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.Presenters
{
	public class НпаСтрокойИлиСписком
	{
		public List<НпаПоСтатье14Base> НпаСписоком { get; set; }

		public string НпаСтрокой { get; set; }
	}

	public class НпаПоСтатье14Presenter:IDataSource<НпаСтрокойИлиСписком>
	{
		#region IDataSource
		private IНпаПоСтатье14View view;
		public event ValueActionHandler<НпаСтрокойИлиСписком> ValueChanged;
		public event EventHandler ValueSet;

		/// <summary>
		/// Raises ValueChanged with the current value, always marked valid.
		/// </summary>
		public void FireValueChanged()
		{
			ValueChanged?.Invoke(
					this,
					new ValueEventArgs<НпаСтрокойИлиСписком>(ValueState<НпаСтрокойИлиСписком>.Valid(Value)));
		}
		#endregion

		public НпаПоСтатье14Presenter(IНпаПоСтатье14View view, Func<EditableDXGridView, EditableObjectListPresenter<НпаПоСтатье14Base>> нпаPresenterCreator)
		{
			this.view = view;
			// The view receives the factory and builds its own grid presenter from it.
			this.view.SetНПАPresenter(нпаPresenterCreator);
		}

		public НпаСтрокойИлиСписком Value
		{
			// Every read creates a fresh object. With no selection the list defaults to empty
			// while the text stays null.
			get	=> CreateНпа();
			set
			{
				SetНпа(value);
				if (ValueSet!=null)
				{
					// Passes this.Value, which is reread from the view, so the arguments reflect
					// what the view holds rather than the object that was assigned.
					ValueSet(this, new ValueEventArgs<НпаСтрокойИлиСписком>(ValueState<НпаСтрокойИлиСписком>.Valid(this.Value)));
				}
			}
		}

		public bool IsValid
		{
			get { return view.IsValid; }
		}

		public void ResetToDefault()
		{
			view.ResetНПА();
		}


		public void ShowUserValidationResult()
		{
		}

		private НпаСтрокойИлиСписком CreateНпа()
		{
			return new НпаСтрокойИлиСписком
			{
				НпаСписоком = view.GetSelectedНПА()?.StructuredContent ?? new List<НпаПоСтатье14Base>(),
				НпаСтрокой = ((RestrictionsInfo)view.GetSelectedНПА())?.Content,
			};
		}

		private void SetНпа(НпаСтрокойИлиСписком value)
		{
			// Clearing first ensures the new list and text replace the earlier selection instead
			// of adding to it.
			view.ResetНПА();
			view.SetНПА(value.НпаСписоком, value.НпаСтрокой);
		}
	}
}
