/*
 * Builds display text for article codes from a description lookup. An empty list gives null, and
 * one code gives "code - description", or the bare code when the description is empty. Several
 * codes give the joined codes followed by each code's expansion, so ["1","2"] with only 1
 * described gives "1, 2 (1 - d; 2)".
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Domain.Utilities
{
	public static class СтатьяFormatter
	{
		public static string FormatСтатьяs(IList<string> коды, Func<string,string> getСтатьяОписание)
		{
			if(коды.Count == 0)
			{
				return null;
			}
			if(коды.Count == 1)
			{
				return FormatСтатья(коды.First(), getСтатьяОписание);
			}
			var format = string.Join(", ", коды);
			var расшифровка = string.Join("; ", коды.Select(x => FormatСтатья(x, getСтатьяОписание)));
			return $"{format} ({расшифровка})";
		}

		private static string FormatСтатья(string код, Func<string, string> getСтатьяОписание)
		{
			var описание = getСтатьяОписание(код);
			if(string.IsNullOrEmpty(описание))
			{
				return код;
			}
			return $"{код} - {описание}";
		}
	}
}
