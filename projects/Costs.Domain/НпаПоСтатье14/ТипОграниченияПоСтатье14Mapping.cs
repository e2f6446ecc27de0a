/*
 * Maps an article 14 act code to the restriction types whose code lists contain it, yielding them
 * lazily in AC, RA, BAN order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Domain.НпаПоСтатье14
{
	public class ТипОграниченияПоСтатье14Mapping
	{
		/// <summary>
		/// Codes "8", "9", "11" and "12" appear under both AC and RA; an unlisted or null code
		/// yields nothing.
		/// </summary>
		private static Dictionary<ТипОграничения, List<string>> mapping = new Dictionary<ТипОграничения, List<string>>() 
		{
			{ТипОграничения.AC, new List<string>{ "1", "8", "9", "11", "12", "13" } },
			{ТипОграничения.RA, new List<string>{ "7", "8", "9", "10", "11", "12", "15", "16", "18" } },
			{ТипОграничения.BAN, new List<string>{ "2", "3", "4", "5", "6", "14", "17", "19" } }
		};

		/// <summary>
		/// Возвращает типы ограничения для НПА по 14 статье
		/// </summary>
		public static IEnumerable<ТипОграничения> GetТипОграничения(string кодНПА)
		{
			if (mapping[ТипОграничения.AC].Contains(кодНПА))
				yield return ТипОграничения.AC;

			if (mapping[ТипОграничения.RA].Contains(кодНПА))
				yield return ТипОграничения.RA;

			if (mapping[ТипОграничения.BAN].Contains(кодНПА))
				yield return ТипОграничения.BAN;
		}
	}
}
