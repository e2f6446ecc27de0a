/*
 * Sums integer column values from 0, converting each with Convert.ToInt32, so a null value adds 0.
 * DistinctItem counts each id once per aggregation, and NewAggregation clears the seen ids.
 * AggregateCascade adds accumulators, and results format with the given string or N0 by default.
 */
using System;
using System.Collections.Generic;

namespace Mirivex.Controls.GroupList
{
	public class IntSumAggregator : ISummaryAggregator {
    string _format = "{0:N0}";

		HashSet<int> distinctLists = new HashSet<int>();

		public IntSumAggregator (string format) {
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
			return 0;
		}
		public void NewAggregation() {
			distinctLists = new HashSet<int>();
		}
	  private bool AlreadyInSumm(HashSet<int> distinctLists, int id)
	  {
		if(distinctLists.Contains(id))
		  return true;
		distinctLists.Add(id);
		return false;
	  }

    public object AggregateItem(object accumulator, object item, Column column) {
      int value = Convert.ToInt32(column.ColumnItemAccessor(item));
      return (int)accumulator + value;
		}

	  /// <summary>
	  /// For ids 7, 7, 8 with values 2, 9, 3, the second id-7 item is skipped and the result is 5.
	  /// </summary>
	  public object DistinctItem(object accumulator, object item, Column column, int id)
	  {
		if(!AlreadyInSumm(distinctLists, id))
		  return AggregateItem(accumulator, item, column);
		else
		  return accumulator;
	  }
		public object AggregateCascade(object accumulator, object sourceAccumulator) {
			return (int)accumulator + (int)sourceAccumulator;
		}

    public string AsString(object accumulator) {
      // The accumulator must be a boxed int, as GetEmptyAccumulator and AggregateItem produce.
      return String.Format(_format, (int)accumulator);
    }

    public object AsExcel(object accumulator) {
      return (int)accumulator;
    }

    public string ToStringFormat { get { return _format; } }

		#endregion
	}
}
