/*
 * Lets filters test, clear, read and set a date-time picker's value.
 */
using System;

namespace Mirivex.Controls.FormFilters
{
    interface IDateTimePickerAdapter
    {
        bool IsValueChosen { get; }

        void DropValue();

        DateTime Value { get; set; }
    }
}
