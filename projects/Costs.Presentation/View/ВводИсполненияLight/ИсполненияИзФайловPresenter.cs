/*
 * Adapts an editable grid to the IDataSource contract: writes load a list into the grid and then
 * raise ValueChanged and ValueSet, while reads copy the grid's current records into a new list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Mirivex.UICommon;

namespace Costs.Presentation.View.ВводИсполненияLight
{
	public class ИсполненияИзФайловPresenter : IDataSource<ICollection<ИсполнениеИзФайла>>
	{
		public event ValueActionHandler<ICollection<ИсполнениеИзФайла>> ValueChanged;
		public event EventHandler ValueSet;

		private readonly ИсполненияИзФайловEditableGrid view;

		public void FireValueChanged()
		{
			ValueChanged?.Invoke(this, new ValueEventArgs<ICollection<ИсполнениеИзФайла>>(ValueState<ICollection<ИсполнениеИзФайла>>.Valid(Value)));
		}

		public ИсполненияИзФайловPresenter(ИсполненияИзФайловEditableGrid control)
		{
			this.view = control;
		}

		#region IDataSource<ICollection<ИсполнениеИзФайла>> Members

		public ICollection<ИсполнениеИзФайла> Value
		{
			get
			{
				// Each read returns a fresh copy, so changing it does not alter the grid; a null
				// record set stays null.
				var records = view.GetRecords();
				if (records == null) return null;
				return records.ToList();
			}
			set
			{
				view.SetRecords(value.ToList());
				// The event carries the value re-read from the grid, not the argument.
				ValueChanged?.Invoke(this, new ValueEventArgs<ICollection<ИсполнениеИзФайла>>(ValueState<ICollection<ИсполнениеИзФайла>>.Valid(Value)));
				ValueSet.InvokeHandler(this, null);
			}
		}

		public bool IsValid { get { return true; } }

		public void ResetToDefault()
		{
			// Goes through the setter, so both events fire with an empty list.
			Value = new List<ИсполнениеИзФайла>();
		}

		public void ShowUserValidationResult()
		{

		}
		#endregion
	}
}
