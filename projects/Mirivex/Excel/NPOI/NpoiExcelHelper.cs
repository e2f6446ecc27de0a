/*
 * Prepares sheet names for cloned template sheets. CleanName turns every character other than a
 * letter, digit or space into a space. MakeNameUnique then swaps the characters : \ / ? * [ ] for
 * underscores, cuts the result to 31 characters, and adds a counter until it clashes with no entry
 * in names, ignoring case. The list is not updated here; the caller adds the result.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Mirivex.Excel.NPOI
{
	static class NpoiExcelHelper
	{
		public static string MakeNameUnique(string sheetName, List<string> names)
		{
			var result = sheetName;

			//недопустимые символы заменены нижним подчеркиванием
			result = System.Text.RegularExpressions.Regex.Replace(result, @"[:\\\/\?\*\[\]]", "_");

			//максимальная длина имён листов эксель
			if (result.Length > 31)
				result = result.Substring(0, 31);

			// Purely alphanumeric names get a bare number, "Sales" to "Sales1"; others get " (1)".
			// An empty name counts as alphanumeric.
			var isAlphaNumeric = result.All(x => char.IsLetterOrDigit(x));


			string newName = result;
			int num = 1;
			while (names.Contains(newName, System.StringComparer.OrdinalIgnoreCase))
			{
				string postfix = isAlphaNumeric ? num.ToString() : $" ({num})";

				int cutIndex = 31 - postfix.Length;
				if (cutIndex < 1)
					cutIndex = 1;

				// The base is cut so the suffix fits in 31 characters: a 31-character alphanumeric
				// name becomes its first 30 characters plus "1".
				newName = (result.Length > cutIndex ? result.Substring(0, cutIndex) : result) + postfix;
				if (newName.Length > 31)
					newName = newName.Substring(0, 31);

				num++;
			}

			return newName;
		}

		public static string CleanName(string name)
		{
			var sb = new StringBuilder();
			foreach (var c in name)
			{
				if (char.IsLetterOrDigit(c) || c == ' ')
					sb.Append(c);
				else
					sb.Append(' ');
			}
			return sb.ToString();
		}
	}
}
