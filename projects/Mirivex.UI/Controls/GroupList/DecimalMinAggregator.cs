/*
 * Aggregates decimal column values by taking their minimum, with Decimal.MaxValue as the empty
 * accumulator so the first item's value becomes the minimum. DistinctItem works differently: it
 * keeps the smallest value seen for each id and returns the sum of those per-id minimums.
 * NewAggregation clears that state between runs. Results are formatted with the given format
 * string, or N2 if none is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mirivex.Controls.GroupList
{
	public class DecimalMinAggregator : ISummaryAggregator {
		Dictionary<int, decimal> minArr = new Dictionary<int, decimal>();
		decimal? minArrLastSum = null;
    string _format = "{0:N2}";

		public DecimalMinAggregator (string format) {
      if(!String.IsNullOrWhiteSpace(format))
        _format = format;
    }

    #region ISummaryAggregator Members

    public bool IsAggreagateInOlapMode {
      get { return true; }
    }

    public bool IsUsableForGroupSort {
      get { return true; }
    }

    public object GetEmptyAccumulator() {
			return Decimal.MaxValue;
		}

    public object AggregateItem(object accumulator, object item, Column column) {
      decimal value = Convert.ToDecimal(column.ColumnItemAccessor(item));
			return Math.Min((decimal)accumulator, value);
		}

		public void NewAggregation() {
			minArr = new Dictionary<int, decimal>();
			minArrLastSum = null;
		}

    /// <summary>
    /// The accumulator is ignored. For example, id 1 with 5 and then 3 returns 5 and then 3, and a
    /// later id 2 with 4 returns 7.
    /// </summary>
    public object DistinctItem(object accumulator, object item, Column column, int id) {
      decimal value = Convert.ToDecimal(column.ColumnItemAccessor(item));
			if(minArrLastSum == null) {
				// Computed from the dictionary only once after a reset, then kept in step by the
				// updates below.
				minArrLastSum = minArr.Sum(x => x.Value);
			}
			if(!minArr.ContainsKey(id)) {
				minArr.Add(id, value);
				minArrLastSum = minArrLastSum + value;
			}
			else if(value < minArr[id]) {
				minArrLastSum = minArrLastSum - minArr[id];
				minArr[id] = value;
				minArrLastSum = minArrLastSum + value;
			}
			return minArrLastSum;
		}
		
    public object AggregateCascade(object accumulator, object sourceAccumulator) {
      decimal val = (decimal)accumulator;
      decimal sVal = (decimal)sourceAccumulator;
			return Math.Min(val, sVal);
    }

    public string AsString(object accumulator) {
      if(accumulator == null)
        return String.Format(_format, 0m);
      return String.Format(_format, (decimal)accumulator);
    }

    public object AsExcel(object accumulator) {
      if(accumulator == null)
        return String.Format(_format, 0m);
      return (decimal)accumulator;
    }

    public string ToStringFormat { get { return _format; } }

    #endregion
	}
}
