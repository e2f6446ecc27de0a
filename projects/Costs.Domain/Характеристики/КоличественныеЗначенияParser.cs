/*
 * Parses user text into Result objects. The text may be a single signed number, a one-sided bound
 * such as "> 5", or an interval such as "> 2 и ≤ 7", each optionally followed by tail text such as
 * a unit. Parse first merges space-split number fragments, then normalises comparison symbols and
 * tries the concrete, interval and one-side regexes in that order. ParseMany applies Parse to each
 * ';'-separated piece. Bad numbers or symbols throw ParseКоличествоException internally, and Parse
 * turns that into Result.Fail.
 */
namespace Costs.Domain.Характеристики
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq;
	using System.Text;
	using System.Text.RegularExpressions;
	using Mirivex.Clr;

	public class КоличественныеЗначенияParser
	{
		/// <summary>
		/// Allows up to 18 integer and 11 fractional digits, with '.' or ',' as the separator;
		/// spaces may follow the sign.
		/// </summary>
		private const string _numberPattern = @"\d{1,18}((\.|,)\d{1,11})?";
		private const string _numberWithSignPattern = @"(((\+|-)\s*)?" + _numberPattern + ")";
		private const string _cmpPattern = @"([<>≤≥˂˃])";
		private const string _едизмPattern = @"(\s+(\S.*))?";
		private const string _oneSideConstraintPattern = @"(" + _cmpPattern + @"\s*" + _numberWithSignPattern + ")";
		
		
		private static char[] _valuesSeparators = new[] {';'};

		

		/// <summary>
		/// Group numbers used below come from these patterns. In this regex, group 1 is the signed
		/// number and group 7 the tail. The one-side regex puts symbol, number and tail in groups
		/// 2, 3 and 9. The interval regex puts the symbols in 2 and 10, the numbers in 3 and 11,
		/// and the tail in 17. Editing a pattern shifts them.
		/// </summary>
		private static Regex _singleNumberRegex = new Regex("^" + _numberWithSignPattern + @"(\s+(\S.*))?" + "$");
		private static Regex _regexОднаСторона = new Regex("^" + _oneSideConstraintPattern + @"(\s+(\S.*))?" + "$");

		/// <summary>
		/// The joining "и" is optional, so "&gt; 2 ≤ 7" also matches.
		/// </summary>
		private static Regex _regexЕисПолныйИнтервал = new Regex("^" + _oneSideConstraintPattern + @"\s*(и\s*)?" + _oneSideConstraintPattern + @"(\s+(\S.*))?" + "$");

		private const string _nbsp = @"\u00A0+";

		public bool ForbidMultiIntervals { get; set; } = true;
		
		public IReadOnlyList<Result> ParseMany(string s)
		{
			if (s == null)
			{
				return Array.Empty<Result>();
			}

			var valuesArr = s.Split(_valuesSeparators, StringSplitOptions.RemoveEmptyEntries);
			var parsed = valuesArr.Select(x => this.Parse(x)).ToArray();
			if (ForbidMultiIntervals)
			{
				// Any interval among several entries rejects the whole input as an empty list;
				// otherwise failed entries stay in the list as Fail items.
				if (parsed.Any(x => x.IsInterval) && parsed.Several())
				{
					return Array.Empty<Result>();
				}
			}
			
			return parsed;
		}
		
		public Result Parse(string s)
		{
			string preprocessed = this.PreprocessInput(s);
			try
			{
				return this.Parse_(preprocessed);
			}
			catch (ParseКоличествоException _)
			{
				return Result.Fail;
			}
		}
		
		/// <summary>
		/// Matches a space-free token that starts with digits, optionally after a comparison such
		/// as "&gt;=" or "≤" and a sign.
		/// </summary>
		private const string _numberPart = @"^(([<>˂˃]=|[<>≤≥˂˃]))?[+-]?\d[\d.,]*$";

		/// <summary>
		/// Only the four normalised symbols are accepted; anything else throws, and Parse turns
		/// that into Fail.
		/// </summary>
		public static (Side side, bool isIncluded) ParseSide(string cmp)
		{
			switch (cmp)
			{
				case "≥": return (Side.Left, true);
				case "≤": return (Side.Right, true);
				case ">": return (Side.Left, false);
				case "<": return (Side.Right, false);
				default:
					throw new ParseКоличествоException();
			}
		}

		private static decimal ParseDecimal(string s)
		{
			// Removes the spaces the pattern allows after a sign, then parses with the invariant
			// culture.
			s = s.Replace(',', '.').Replace(" ", "");
			if (!decimal.TryParse(s, NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign | NumberStyles.AllowLeadingWhite, CultureInfo.InvariantCulture, out decimal d))
			{
				throw new ParseКоличествоException();
			}

			return d;
		}

		private Result Parse_(string s)
		{
			if (string.IsNullOrWhiteSpace(s))
			{
				return Result.Fail;
			}

			s = s.Trim();
			// Symbols are normalised before matching so that ParseSide sees only ≥, ≤, > and <;
			// "˂=" also ends as ≤ because this line first turns it into "<=".
			s = s.Replace("˂", "<").Replace("˃", ">");
			s = s.Replace(">=", "≥").Replace("<=", "≤");

			{
				var x = ParseКонкретноеЗначение(s);
				if (x.Success)
				{
					return x;
				}
			}

			{
				//значение от A.A и до B.B
				var x = this.ParseПолныйИнтервал(s);
				if (x.Success)
				{
					return x;
				}
			}

			{
				//А.А или больше; A.A или меньше
				var x = this.ParseОднаСторона(s);
				if (x.Success)
				{
					return x;
				}
			}

			return Result.Fail;
		}

		private static Result ParseКонкретноеЗначение(string s)
		{
			var m = _singleNumberRegex.Match(s);
			if (!m.Success)
			{
				return Result.Fail;
			}

			var numberString = m.Groups[1].Value;

			var tail = m.Groups[7].Value;

			return Result.ConcreteValueResult(ParseDecimal(numberString), tail);
		}

		private Result ParseПолныйИнтервал(string s)
		{
			var m = _regexЕисПолныйИнтервал.Match(s);
			if (!m.Success)
			{
				return Result.Fail;
			}

			var cmp1 = m.Groups[2].Value;
			var cmp2 = m.Groups[10].Value;
			var number1 = m.Groups[3].Value;
			var number2 = m.Groups[11].Value;
			var tail = m.Groups[17].Value;
			var d1 = ParseDecimal(number1);
			var d2 = ParseDecimal(number2);
			var (side1, isIncluded1) = ParseSide(cmp1);
			var (side2, isIncluded2) = ParseSide(cmp2);
			// Two bounds on the same side, as in "> 2 и ≥ 3", are rejected.
			if (side1 == side2)
			{
				return Result.Fail;
			}

			// The bounds may come in either order: "< 7 и > 2" is swapped into Left 2, Right 7.
			// Left is not required to be below Right, so "> 7 и < 2" keeps Left 7 and Right 2.
			if (side1 == Side.Right)
			{
				return new Result { Left = d2, LeftIncluded = isIncluded2, Right = d1, RightIncluded = isIncluded1, TailText = tail };
			}

			return new Result { Left = d1, LeftIncluded = isIncluded1, Right = d2, RightIncluded = isIncluded2, TailText = tail };
		}

		private Result ParseОднаСторона(string s)
		{
			var m = _regexОднаСторона.Match(s);
			if (!m.Success)
			{
				return Result.Fail;
			}

			var cmp = m.Groups[2].Value;
			var number = m.Groups[3].Value;
			var tail = m.Groups[9].Value;
			var d = ParseDecimal(number);
			var (side, isIncluded) = ParseSide(cmp);
			if (side == Side.Right)
			{
				return Result.RightResult(d, isIncluded, tail);
			}

			return Result.LeftResult(d, isIncluded, tail);
		}

		private string PreprocessInput(string input)
		{
			input = Regex.Replace(input, _nbsp, " ");

			// Splitting on single spaces keeps empty parts from repeated spaces; those do not
			// match the number pattern and so split a number apart.
			string[] splitted = input.Split(new[] { ' ' });
			var builder = new StringBuilder();
			string numberPart = null;

			foreach (var part in splitted)
			{
				// Consecutive number-like parts are glued, so "1 000,5 кг" becomes "1000,5 кг" and
				// "> 1 000" becomes "> 1000". A lone ">" has no digit and stays a separate part.
				if (Regex.IsMatch(part, _numberPart))
				{
					if (numberPart != null)
					{
						numberPart += part;
					}
					else
					{
						numberPart = part;
					}
				}
				else
				{
					if (numberPart != null)
					{
						builder.Append(numberPart);
						builder.Append(' ');
						numberPart = null;
					}

					builder.Append(part);
					builder.Append(' ');
				}
			}

			if (numberPart != null)
			{
				builder.Append(numberPart);
			}

			return builder.ToString().Trim();
		}

		public class Result
		{
			/// <summary>
			/// This one shared instance has no values set, so Success is false for it.
			/// </summary>
			public static Result Fail { get; internal set; } = new Result();
			
			public decimal? Left;
			public bool LeftIncluded;
			public decimal? Right;
			public bool RightIncluded;
			public decimal? ConcreteValue;
			public string TailText;
			
			public bool Success
			{
				get
				{
					return this.Left.HasValue || this.Right.HasValue || this.ConcreteValue.HasValue;
				}
			}

			public bool IsInterval
			{
				get
				{
					return this.Success && !this.ConcreteValue.HasValue;
				}
			}

			public static Result ConcreteValueResult(decimal v, string tail)
			{
				return new Result { ConcreteValue = v, TailText = tail };
			}

			public static Result LeftResult(decimal v, bool included, string tail)
			{
				return new Result { Left = v, LeftIncluded = included, TailText = tail };
			}

			public static Result RightResult(decimal v, bool included, string tail)
			{
				return new Result { Right = v, RightIncluded = included, TailText = tail };
			}

			/// <summary>
			/// Writes symbols with no space after them and numbers with decimal's default ToString,
			/// e.g. "≥2 и &lt;7"; a failed result returns null.
			/// </summary>
			public string ToStringWithoutTail()
			{
				if (this.IsInterval)
				{
					string s = string.Empty;
					if (this.Left.HasValue)
					{
						s += $"{(this.LeftIncluded ? "≥" : ">")}{this.Left}";
					}

					if (this.Right.HasValue)
					{
						if (!string.IsNullOrEmpty(s))
						{
							s += " и ";
						}

						s += $"{(this.RightIncluded ? "≤" : "<")}{this.Right}";
					}

					return s;
				}

				return this.ConcreteValue?.ToString();
			}
		}
	}
}
