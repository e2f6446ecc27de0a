/*
 * Pairs a validation call for a Закупка and one execution record with
 * ОтправитьВыбранноеИсполнение, which sends the chosen record and returns a bool.
 */
using System;
using Costs.Domain.Закупки;
using Mirivex.Domain;

namespace Costs.Presentation.View
{
    public interface IОтправкаИсполненияВЕисController
    {
        Boolean ОтправитьВыбранноеИсполнение(Закупка закупка, Domain.Контракты.ИнформацияОбИсполнении исполнение);
        ValidationFailsResult GetИсполнениеИКонтрактValidationResult(Закупка закупка, Domain.Контракты.ИнформацияОбИсполнении исполнение);
    }
}
