/*
 * Extension helpers for countries. One picks the first entry named Российская Федерация, ignoring
 * case, from a sequence. The others each test a country's Код against one fixed three-digit string
 * and return false for a null country. The lookup goes by name while the test goes by code, so the
 * two agree only when the data pairs them.
 */
using Mirivex.Domain;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Domain.ReadonlyСправочники
{
	public static class СписокСтранHelpers
	{
		public static Страна РоссийскаяФедерация(this IEnumerable<Страна> всеСтраны)
		{
			return всеСтраны.FirstOrDefault(z => string.Equals(z.Наименование, "Российская Федерация", StringComparison.InvariantCultureIgnoreCase));
		}

		public static bool IsРоссийскаяФедерация(this Страна страна)
		{
			return страна != null && страна.Код == "643";
		}

		/// <summary>Армения</summary>
		public static bool IsАрмения(this Страна страна)
		{
			return страна != null && страна.Код == "051";
		}

		/// <summary>Киргизия</summary>
		public static bool IsКиргизия(this Страна страна)
		{
			return страна != null && страна.Код == "417";
		}

		/// <summary>Беларусь</summary>
		public static bool IsБеларусь(this Страна страна)
		{
			return страна != null && страна.Код == "112";
		}

		/// <summary>Казахстан</summary>
		public static bool IsКазхстан(this Страна страна)
		{
			return страна != null && страна.Код == "398";
		}
	}
}
