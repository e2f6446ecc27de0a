/*
 * Keeps a list of purchases and mirrors it into a list view. SetValue replaces the contents,
 * redraws the view and raises ValueChanged. ResetToDefault clears the list and redraws it without
 * raising any event.
 */
using System;
using System.Collections.Generic;
using Costs.Domain.Закупки;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.DataSources
{
    public class ПланГрафикЗакупкиDataSource : IDataSource<ICollection<Закупка>>
    {
        private readonly IПланГрафикЗакупкиListView view;
        public event ValueActionHandler<ICollection<Закупка>> ValueChanged;
        public event EventHandler ValueSet;

        public void FireValueChanged()
        {
            ValueChanged?.Invoke(this,
                new ValueEventArgs<ICollection<Закупка>>(ValueState<ICollection<Закупка>>.Valid(Value)));
        }

        private List<Закупка> list = new List<Закупка>();

        public ПланГрафикЗакупкиDataSource(IПланГрафикЗакупкиListView view)
        {
            this.view = view;
        }

        public void ResetToDefault()
        {
            list.Clear();
            FillView();
        }

        public void ShowUserValidationResult()
        {

        }
        public bool IsValid
        {
            get {
                // The list is assigned only at its declaration, so this is true in every case
                // shown.
                return list != null;
            }
        }

        public ICollection<Закупка> Value
        {
            get
            {
                // Collection<T> built from a list wraps that list rather than copying it, so
                // changes made through the returned object alter the internal list.
                return new System.Collections.ObjectModel.Collection<Закупка>(list);
            }
            // Updates are applied through SetValue instead of this setter.
            set
            {
            }
        }

        public void SetValue(ICollection<Закупка> закупки)
        {
            list.Clear();
            list.AddRange(закупки);

            FillView();
            // The event carries the collection that was passed in, not a wrapper over the internal
            // list.
            ValueChanged?.Invoke(this, new ValueEventArgs<ICollection<Закупка>>(ValueState<ICollection<Закупка>>.Valid(закупки)));
        }

        private void FillView()
        {
            view.ClearList();

            foreach (var закупка in list)
            {
                view.AddItem(закупка);
            }
        }
    }
}
