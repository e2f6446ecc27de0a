/*
 * Sums decimal column values from a zero start. DistinctItem adds an item only the first time its
 * id is seen within an aggregation. NewAggregation clears the seen ids, so it must run before each
 * new distinct pass. AggregateCascade adds one accumulator into another, and output uses the given
 * format or N2 by default.
 */
using System;
using System.Collections.Generic;

namespace Mirivex.Controls.GroupList
{
	public class DecimalSumAggregator : ISummaryAggregator {
    string _format = "{0:N2}";

		HashSet<int> distinctLists = new HashSet<int>();

		public DecimalSumAggregator (string format) {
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
			return 0m;
		}

    public object AggregateItem(object accumulator, object item, Column column) {
      var value = column.ColumnItemAccessor(item);
      // A null value adds 0. Any other value must be a boxed decimal, since the nullable cast's
      // Value is read.
      return (decimal)accumulator + (value == null? 0m : (value as decimal?).Value);
    }
		public void NewAggregation() {
			distinctLists = new HashSet<int>();
		}

	  /// <summary>
	  /// Marks the id as seen and returns whether it already was.
	  /// </summary>
	  private bool AlreadyInSumm(HashSet<int> distinctLists, int id)
	  {
		if(distinctLists.Contains(id))
		  return true;
		distinctLists.Add(id);
		return false;
	  }
		public object DistinctItem(object accumulator, object item, Column column, int id) {
			if(!AlreadyInSumm(distinctLists, id))
				return AggregateItem(accumulator, item, column);
			else
				return accumulator;
		}
		public object AggregateCascade(object accumulator, object sourceAccumulator) {
			return (decimal)accumulator + (decimal)sourceAccumulator;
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
