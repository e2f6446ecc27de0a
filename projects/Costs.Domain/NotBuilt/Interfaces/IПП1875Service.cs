/*
 * Declares queries keyed by an okpd2 code: whether it has bans or restrictions, their code
 * details, both results combined, and quota info, with nullable annotations enabled.
 */
using System.Collections.Generic;

namespace Costs.Domain.Interfaces;
#nullable enable

public interface IПП1875Service
{
    bool ЗапретыContains(string okpd2);

    bool ОграниченияContains(string okpd2);

    IReadOnlyCollection<Пп1875КодInfo> GetЗапретыКоды(string okpd2);
    
    IReadOnlyCollection<Пп1875КодInfo> GetОграниченияКоды(string okpd2);

    ЗапретыИОграниченияResult GetЗапретыИОграничения(string okpd2);

    Пп1875КвотаInfo GetКвота(string okpd2);
}
