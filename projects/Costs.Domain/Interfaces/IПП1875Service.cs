/*
 * Queries keyed by an OKPD2 code string: membership checks and code lists for bans and for
 * restrictions, a combined result, and a quota.
 */
using Costs.Domain.Справочники;
using System.Collections.Generic;

namespace Costs.Domain.Interfaces
{
	public interface IПП1875Service
	{
		bool ЗапретыContains(string okpd2);
		IReadOnlyCollection<Пп1875КодInfo> GetЗапретыКоды(string okpd2);
		bool ОграниченияContains(string okpd2);
		IReadOnlyCollection<Пп1875КодInfo> GetОграниченияКоды(string okpd2);
		ЗапретыИОграниченияResult GetЗапретыИОграничения(string okpd2);
		Пп1875КвотаInfo GetКвота(string okpd2);
	}
}
