/*
 * Parses an absolute range reference such as "Sheet1!$A$1:$C$10" into a sheet name and zero-based
 * bounds: Top 0, Bottom 9, Left 0, Right 2. Any part that fails to parse keeps its current value
 * of 0. If the pattern does not match, Sheet is "" and every bound is 0. Left and Right setters
 * clamp negative values to 0.
 */
using System;
using System.Text.RegularExpressions;
using System.Linq;

namespace Mirivex.Excel.NPOI
{
	class PrintArea
	{
		private Regex areaRegex = new Regex(@"^(?<list>.*)!\$(?<left>\w*)\$(?<top>\d*):\$(?<right>\w*)\$(?<bottom>\d*)$");
		private int left;
		private int right;

		public string Sheet { get; set; }
		public int Top { get; set; }
		public int Bottom { get; set; }

		public int Left
		{
			get { return left; }
			set { left = Math.Max(value, 0); }
		}

		public int Right
		{
			get { return right; }
			set { right = Math.Max(value, 0); }
		}

		public PrintArea(string areaStr)
		{
			Match match = areaRegex.Match(areaStr);
			Sheet = match.Groups["list"].Value;

			Top = ParsePrintArea(match, "top") ?? Top;
			Bottom = ParsePrintArea(match, "bottom") ?? Bottom;
			Left = ParsePrintArea(match, "left") ?? Left;
			Right = ParsePrintArea(match, "right") ?? Right;
		}

		private int? ParsePrintArea(Match match, string name)
		{
			int colRow;
			string value = match.Groups[name].Value;
			if (!int.TryParse(value, out colRow))
			{
				// Only upper-case letters are read as a column; an empty or lower-case value
				// yields null.
				if (value.Length == 0 || !value.All(c => c >= 'A' && c <= 'Z'))
					return null;
				colRow = LetterToInt(value);
			}

			return colRow - 1;
		}

		private int LetterToInt(string letters)
		{
			var chars = letters.Reverse().ToList();
			int intValue = 0;
			int numChars = 26;

			for (int i = 0; i < chars.Count; ++i)
			{
				// Bijective base 26: "AB" reversed is B, A, giving 2·1 + 1·26 = 28. The caller
				// then subtracts one, for 27.
				intValue += (chars[i] - 'A' + 1) * (int)(Math.Pow(numChars, i));
			}
			return intValue;
		}
	}
}
