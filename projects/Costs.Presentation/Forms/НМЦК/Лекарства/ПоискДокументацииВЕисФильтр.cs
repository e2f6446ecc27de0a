/*
 * Holds the user's search criteria for procurement documentation and turns them into a query
 * filter. The filter sends one classification code, KTRU in preference to OKPD2, in the field
 * named `Okpd2`, limits results to 100, and joins the region codes with commas.
 */
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Costs.Presentation.Forms;
using Costs.Decree;
using Mirivex.Clr;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Presentation.Forms.НМЦК.Лекарства
{
	public class ПоискДокументацииВЕисФильтр
	{
		public IList<РегионКЛАДР> Регионы { get; set; }

		public string Наименование { get; set; }

		public string ОКПД2 { get; set; }

		public string КТРУ { get; set; }

		/// <summary>
		/// The setter writes the value to whichever code property it matches, to both if both
		/// checks pass, or to neither.
		/// </summary>
		public string ОКПД2ИлиКТРУ
		{
			get
			{
				return GetОКПД2ИлиКТРУ();
			}
			set
			{
				if (Okpd2Helper.IsOkpd2(value))
				{
					ОКПД2 = value;
				}
				if (Okpd2Helper.IsKtru(value))
				{
					КТРУ = value;
				}
			}
		}

		/// <summary>
		/// Regions are not checked, so a filter with only regions selected counts as empty.
		/// </summary>
		public bool IsEmpty()
		{
			return string.IsNullOrWhiteSpace(Наименование) && string.IsNullOrWhiteSpace(ОКПД2) && string.IsNullOrWhiteSpace(КТРУ);
		}

		public ПоискТЗFilter ToQuery()
		{
			return new ПоискТЗFilter
			{
				Limit = 100,
				Regions = Регионы.WithEnumerable().Select((РегионКЛАДР x) => x.КодРегиона).Join(","),
				Okpd2 = ОКПД2ИлиКТРУ,
				PurchasePattern = Наименование,
				RegionCode = null
			};
		}

		private string GetОКПД2ИлиКТРУ()
		{
			if (!string.IsNullOrEmpty(КТРУ))
			{
				return КТРУ;
			}
			if (!string.IsNullOrEmpty(ОКПД2))
			{
				return ОКПД2;
			}
			return string.Empty;
		}
	}
}
