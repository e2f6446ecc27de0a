/*
 * A contract for decree checks: its conclusion date, its specifications with producing countries,
 * and an origin of goods derived from those specifications, which may be null.
 */
using Costs.Domain.Контракты.Исполнение;
using Mirivex.Domain.Standard_1_2;
using System;
using System.Collections.Generic;

namespace Costs.Models.Deps.Interfaces.DecreeValidation
{
    public interface IКонтрактДляПостановлений
    {
        ПроисхождениеТРУ? GetПроисхождениеПоСпецификациям();
        DateTime ДатаЗаключения { get; }
        IEnumerable<IСпецификацияКонтрактаДляПостановлений> Спецификации { get; }
    }
}
