/*
 * Declares two interfaces for transforming limit elements and an enum of limit distribution modes.
 * A provider creates a transformer, whose Aggregate and Deaggregate methods each take and return a
 * sequence of ЭлементЛимита.
 */
using System.Collections.Generic;
using Mirivex.Clr.Standard;

namespace Costs.Domain.Лимиты
{
    public interface IЭлементЛимитаTransformer
    {
        IEnumerable<ЭлементЛимита> Aggregate(IEnumerable<ЭлементЛимита> элементыЛимита);
        IEnumerable<ЭлементЛимита> Deaggregate(IEnumerable<ЭлементЛимита> элементыЛимита);
    }

    public interface IЭлементЛимитаTransformerProvider
    {
        IЭлементЛимитаTransformer CreateЭлементЛимитаTransformer();
    }

    /// <summary>
    /// Not marked [Flags]. ВЦелом_ПоСтатьямРасходов = 6 is its own member rather than a combination
    /// of ВЦелом (4) and ПоСтатьямРасходов (5).
    /// </summary>
    public enum СпособРаспределенияЛимитов
    {
        [Description("помесячно")]
        Помесячно = 0,
        [Description("поквартально")]
        Поквартально = 1,
        [Description("на год")]
        НаГод = 2,
        [Description("автоматически")]
        Автоматически = 3,
        [Description("в целом")]
        ВЦелом = 4,
        [Description("по статьям расходов")]
        ПоСтатьямРасходов = 5,
        [Description("в целом и по статьям расходов")]
        ВЦелом_ПоСтатьямРасходов = 6,
        [Description("по 2018 году")]
        По2018Году = 7,
    }
}
