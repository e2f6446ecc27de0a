/*
 * Wraps a DevExpress DateEdit as a date filter, where an empty editor means no choice. The
 * constructor clears the editor, and the returned value is cut to a day boundary, so any time part
 * from the user or the setter is dropped.
 */
using System;
using DevExpress.XtraEditors;
using Mirivex.UICommon;

namespace Mirivex.Controls.FormFilters
{
    public class DateTimeFilter : IFormFilter<DateTime>
    {
        private readonly DateEdit dateEdit;
        private readonly bool includeChosenDay;

        public DateTimeFilter(DateEdit dateEdit, bool includeChosenDay)
        {
            this.dateEdit = dateEdit;
            dateEdit.EditValue = null;
            this.includeChosenDay = includeChosenDay;
        }

        public bool IsValueChosen
        {
            get { return dateEdit.EditValue != null; }
        }

        public void DropValue()
        {
            dateEdit.EditValue = null;
        }

        /// <summary>
        /// Unlike the other filters, this getter does not check IsValueChosen and reads
        /// DateEdit.DateTime even when the editor is empty. With includeChosenDay, a pick at 14:30
        /// yields that day at 23:59:59, which suits an inclusive upper bound; otherwise it yields
        /// that day at midnight.
        /// </summary>
        public DateTime Value
        {
            get
            {
                if (includeChosenDay)
                {
                    return new DateTime(dateEdit.DateTime.Year, dateEdit.DateTime.Month, dateEdit.DateTime.Day, 23, 59, 59);
                }
                return new DateTime(dateEdit.DateTime.Year, dateEdit.DateTime.Month, dateEdit.DateTime.Day);
            }
            set
            {
                dateEdit.EditValue = value;
                OnValueChanged();
            }
        }

        private void OnValueChanged()
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, new ValueEventArgs<DateTime>(ValueState<DateTime>.Valid(Value)));
            }
        }

        public event ValueActionHandler<DateTime> ValueChanged;
    }
}
