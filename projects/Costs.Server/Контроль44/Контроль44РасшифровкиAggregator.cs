/*
 * Reduces each kind of breakdown collection to one decimal total by summing a single field, so an
 * empty collection gives 0. The two GetОстатокВПланеГрафике overloads sum different fields. Plan
 * positions use НачальнаяЦена, while small-volume rows use their already clamped
 * ОстатокВПланеГрафике.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.ClientApi.Контроль44;

namespace Costs.Server.Контроль44
{
	class Контроль44РасшифровкиAggregator
	{
		public decimal GetОстатокВПланеГрафике(ICollection<РасшифровкаИзПГ> вПланеГрафике)
		{
			return вПланеГрафике.Sum(x => x.НачальнаяЦена);
		}

		public decimal GetОстатокВПланеГрафике(ICollection<РасшифровкаИзПГМалыйОбъем> вПланеГрафике)
		{
			return вПланеГрафике.Sum(x => x.ОстатокВПланеГрафике);
		}

		internal decimal GetПроводится(ICollection<РасшифровкаПроведение> проводится)
		{
			return проводится.Sum(x => x.ПланОплатИзИзвещения);
		}

		internal decimal GetОсталосьОплатитьПоКонтрактамВТекущемГоду(IEnumerable<РасшифровкаСКонтрактом> расшифровки)
		{
			return расшифровки.Sum(x => x.ОсталосьОплатитьВТекущемГоду);
		}

		internal decimal GetФактическиОплаченоВТекущемГоду(IEnumerable<РасшифровкаСКонтрактом> расшифровки)
		{
			return расшифровки.Sum(x => x.ФактическиОплаченоВТекущемГоду);
		}
	}
}
