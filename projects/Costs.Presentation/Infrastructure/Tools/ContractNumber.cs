/*
 * Compares contract numbers in natural order by splitting each string into alternating runs of
 * non-digits and digits. InitValue builds the value list of strings and BigInteger numbers once,
 * at construction. CompareTo walks both lists part by part. StringAsNumberComparer applies the
 * same ordering to any objects through their ToString, treating null as an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Text;
using Mirivex.Clr;

namespace Costs.Infrastructure.Tools
{
	public class ContractNumber : IContractNumber, IComparable
	{
		readonly string stringValue;

		List<object> value;

		public ContractNumber(string stringValue)
		{
			this.stringValue = stringValue ?? string.Empty;
			InitValue();
		}

		void InitValue()
		{
			var strValueBuilder = new StringBuilder();
			var intValueBuilder = new StringBuilder();
			value = new List<object>();
			foreach (var c in stringValue)
			{
				if (Char.IsDigit(c))
				{
					PushStringToValue(strValueBuilder);
					intValueBuilder.Append(c);
				}
				else
				{
					PushNumberToValue(intValueBuilder);
					strValueBuilder.Append(c);
				}
			}
			PushStringToValue(strValueBuilder);
			PushNumberToValue(intValueBuilder);
		}

		private void PushStringToValue(StringBuilder str)
		{
			if (str.Length > 0)
			{
				AddValue(str.ToString());
				str.Clear();
			}
		}

		private void PushNumberToValue(StringBuilder numberString)
		{
			if (numberString.Length > 0)
			{
				// BigInteger keeps long digit runs from overflowing, but leading zeros are lost,
				// so "007" and "7" compare equal.
				AddValue(BigInteger.Parse(numberString.ToString()));
				numberString.Clear();
			}
		}

		private void AddValue(string newStr)
		{
			value.Add(newStr);
		}

		private void AddValue(BigInteger num)
		{
			value.Add(num);
		}

		public int CompareTo(object other)
		{
			if (other == null)
			{
				throw new ArgumentException("parameter is null", "other");
			}

			if (other.GetType() != GetType())
			{
				throw new ArgumentException(string.Format("parameter is not a {0}", GetType().Name), "other");
			}
			var secondValue = (other as ContractNumber).value;
			// Пустая строка меньше любой другой
			if (secondValue.Count == 0 || value.Count == 0)
			{
				// An empty number sorts before any non-empty one, and two empty numbers are equal.
				return value.Count.CompareTo(secondValue.Count);
			}
			var count = Math.Min(value.Count, secondValue.Count);
			for (var i = 0; i < count; ++i)
			{
				// At the same position a number sorts before text: "A10" against "10A" compares
				// "A" with 10 and gives +1.
				if (value[i] is string && secondValue[i] is BigInteger)
				{
					return +1;
				}
				if (value[i] is BigInteger && secondValue[i] is string)
				{
					return -1;
				}
				// Parts of the same type compare directly: "K9" against "K10" compares ["K",9]
				// with ["K",10], so "K9" sorts first. Strings use their default culture-sensitive
				// comparison.
				var result = ((IComparable)value[i]).CompareTo(secondValue[i]);
				if (result != 0)
				{
					return result;
				}
			}
			if (value.Count < secondValue.Count)
			{
				return -1;
			}
			return value.Count > secondValue.Count ? +1 : 0;
		}

		public static int Compare(string x, string y)
		{
			return new ContractNumber(x).CompareTo(new ContractNumber(y));
		}


	}
	public static class StringAsNumberComparer
	{
		public static int Compare(object x, object y)
		{
			var xStr = AsString(x);
			var yStr = AsString(y);
			var xComplexNum = new ContractNumber(xStr);
			var yComplexNum = new ContractNumber(yStr);
			return xComplexNum.CompareTo(yComplexNum);
		}

		private static string AsString(object obj)
		{
			if (obj != null)
			{
				return obj.ToString();
			}
			else
			{
				return "";
			}
		}
	}
}
