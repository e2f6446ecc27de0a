/*
 * Running decimal total over grid rows. StartSummary resets it to zero, then each AddToSummary
 * adds the row's value, skipping null states, invalid entries and null values; rows 1.5, empty,
 * "x" and 2 give 3.5.
 */
using System;

namespace Mirivex.Controls.EditableDxGrid.ColumnDataAdapters
{
    class DecimalSum : ISummarizer
    {
        Func<object, ColumnValueState<decimal?>> valueStateGetter;
        decimal innerSummaryResult;

        public object SummaryResult => innerSummaryResult;
        
        public DecimalSum(Func<object, ColumnValueState<decimal?>> valueStateGetter)
        {
            this.valueStateGetter = valueStateGetter;
        }

        public void StartSummary() => innerSummaryResult = 0;
        public void AddToSummary(object rowObject)
        {
            var valueState = valueStateGetter(rowObject);
            if (valueState != null && valueState.IsValid)
            {
                if (valueState.Value.HasValue)
                {
                    innerSummaryResult += valueState.Value.Value;
                }
            }
        }

    }
}
