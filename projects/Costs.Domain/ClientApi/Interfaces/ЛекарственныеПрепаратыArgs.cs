/*
 * Search filter for medicines by code, name, form, dosage and registration number. IsEmpty tells
 * whether any filter text was given. ToString turns the filled filters into a readable "label:
 * value" list, built by a private iterator that skips blank entries.
 */
using static System.String;
using System;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr;
using static Mirivex.Clr.StringExtensions;

namespace Costs.ClientApi.Interfaces
{
	public class ЛекарственныеПрепаратыArgs
	{
		/// <summary>
		/// GetDefaultArgs leaves this at 0, so callers that need a row cap must set it themselves.
		/// </summary>
		public int Limit { get; set; }

		public string OKPD { get; set; }

		public string Наименование { get; set; }

		public string КодМНН { get; set; }

		public string КодТН { get; set; }

		public string ВнешнийКодМНН { get; set; }

		public string ВнешнийКодТН { get; set; }

		public string ЛекарственнаяФорма { get; set; }

		public string ПолнаяФормаДозировки { get; set; }

		public string ЗначениеДозировки { get; set; }

		public string НомерРУ { get; set; }

		/// <summary>
		/// Returns an instance with every string null, so IsEmpty is true for it.
		/// </summary>
		public static ЛекарственныеПрепаратыArgs GetDefaultArgs()
		{
			return new ЛекарственныеПрепаратыArgs();
		}

		/// <summary>
		/// Checks the ten string filters and ignores Limit, so a filter with only a limit still
		/// counts as empty.
		/// </summary>
		public bool IsEmpty()
		{
			return IsNullOrEmpty(OKPD) && IsNullOrEmpty(Наименование) && IsNullOrEmpty(КодМНН) && IsNullOrEmpty(КодТН) && IsNullOrEmpty(ВнешнийКодМНН) && IsNullOrEmpty(ВнешнийКодТН) && IsNullOrEmpty(ЛекарственнаяФорма) && IsNullOrEmpty(ПолнаяФормаДозировки)
				   && IsNullOrEmpty(НомерРУ) && IsNullOrEmpty(ЗначениеДозировки);
		}

		/// <summary>
		/// Each value that is null, empty or whitespace is skipped. The rest are yielded lazily, in
		/// this fixed order rather than declaration order.
		/// </summary>
		private  IEnumerable<Tuple<string, object>> GetValuableFilters()
		{
			if (!string.IsNullOrWhiteSpace(OKPD))
				yield return Tuple.Create("Okpd", (object) OKPD);
			if (!string.IsNullOrWhiteSpace(Наименование))
				yield return Tuple.Create("Наименование", (object) Наименование);
			if (!string.IsNullOrWhiteSpace(КодМНН))
				yield return Tuple.Create("КодМНН", (object) КодМНН);
			if (!string.IsNullOrWhiteSpace(КодТН))
				yield return Tuple.Create("КодТН", (object) КодТН);
			// External codes are yielded under the same labels as the internal ones, so both can
			// show up as "КодМНН" in the text.
			if (!string.IsNullOrWhiteSpace(ВнешнийКодМНН))
				yield return Tuple.Create("КодМНН", (object) ВнешнийКодМНН);
			if (!string.IsNullOrWhiteSpace(ВнешнийКодТН))
				yield return Tuple.Create("КодТН", (object) ВнешнийКодТН);
			if (!string.IsNullOrWhiteSpace(ЛекарственнаяФорма))
				yield return Tuple.Create("ЛекарственнаяФорма", (object) ЛекарственнаяФорма);
			if (!string.IsNullOrWhiteSpace(НомерРУ))
				yield return Tuple.Create("НомерРУ", (object) НомерРУ);
			// The full dosage form comes after НомерРУ here, even though it is declared earlier.
			if (!string.IsNullOrWhiteSpace(ПолнаяФормаДозировки))
				yield return Tuple.Create("ПолнаяФормаДозировки", (object) ПолнаяФормаДозировки);
			if (!string.IsNullOrWhiteSpace(ЗначениеДозировки))
				yield return Tuple.Create("ЗначениеДозировки", (object) ЗначениеДозировки);
		}
		
		public override string ToString()
		{
			// E.g. OKPD "21.20" and НомерРУ "ЛП-1" give "Okpd: 21.20; НомерРУ: ЛП-1"; with no
			// filters filled in, the result is an empty string.
			return string.Join("; ", GetValuableFilters().Select(x => $"{x.Item1}: {x.Item2}"));
		} 

	}
}
