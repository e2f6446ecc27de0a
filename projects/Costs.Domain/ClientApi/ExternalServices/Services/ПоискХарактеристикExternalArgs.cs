/*
 * Turns the domain characteristic-search arguments into the shape sent to the external service. It
 * copies product name and code, and maps each selected directory characteristic to a flat
 * `SelectedFilters` entry.
 */
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Clr;
using System.Collections.Generic;
using System.Linq;

namespace Costs.ClientApi.ExternalServices.Services
{
	public class ПоискХарактеристикExternalArgs
	{
		public string ProductName { get; set; }
		public string Code { get; set; }

		public List<SelectedFilters> SelectedCharacterFilter {get;set;}

		public ПоискХарактеристикExternalArgs(ПоискХарактеристикArgs args)
		{
			// With null args the constructor returns early, so every property stays null.
			if (args is null)
				return;

			ProductName = args.ProductName;
			Code = args.Code;
			// Produces one filter per selected characteristic, in the same order as the source
			// list.
			this.SelectedCharacterFilter = args.SelectedCharacterFilter.Select(x => SelectedFilters.FromЭлементСправочника(x)).ToList();
		}

		public class SelectedFilters
		{
			public bool MultipleCodes { get; set; }
			public string Code { get; set; }
			public string Name { get; set; }
			public ЗначениеХарактеристикиКТРУизПоискаХарактеристикDTO Value { get; set; }
			/// <summary>
			/// Every filter is marked `MultipleCodes = true`, whatever the element holds. Only the
			/// first of the element's `Значения` is passed to the value DTO. If there are no
			/// values, `FirstOrDefault` passes the default (null) instead.
			/// </summary>
			public static SelectedFilters FromЭлементСправочника(ХарактеристикаКТРУЭлементСправочника element)
			{
				return new SelectedFilters()
				{
					Code = element.Код,
					Name = element.Наименование,
					MultipleCodes = true,
					Value = ЗначениеХарактеристикиКТРУизПоискаХарактеристикDTO.FromЭлементСправочника(element.Значения.WithEnumerable().FirstOrDefault())
				};
			}
		}
	}
}
