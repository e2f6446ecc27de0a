/*
 * Builds one row of summary figures for a КБК: a total plus amounts for the financial year, the
 * next two years and the years after them. The row can be built from ordinary payment plans or
 * from special purchase payment plans, both bucketed by year, or by adding up rows that were
 * already computed.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.ПГ;
using Mirivex.Clr.Standard;

namespace Costs.Domain.ПГ20
{

public class ИтоговыеПоказателиПоПозициямПГ
{
    public КБК Кбк { get; set; }

    public decimal Всего { get; set; }

    public decimal НаФинансовыйГод { get; set; }

    public decimal НаПервыйПлановыйГод { get; set; }

    public decimal НаВторойПлановыйГод { get; set; }

    public decimal НаПоследующиеГоды { get; set; }
    
    /// <summary>
    /// Every bucket filters by year relative to финансовыйГод. Plans dated before that year count
    /// only toward Всего.
    /// </summary>
    public ИтоговыеПоказателиПоПозициямПГ(КБК кбк, List<ПланОплатыПГ> планОплаты, int финансовыйГод)
    {
        Кбк = кбк;
        Всего = планОплаты.Sum(x => x.ОбщаяСумма);
        // With финансовыйГод N and plans of 50 in N and 30 in N+1, НаФинансовыйГод is 50,
        // НаПервыйПлановыйГод is 30 and Всего is 80.
        НаФинансовыйГод = планОплаты.Where(x => x.Год == финансовыйГод).Sum(x => x.ОбщаяСумма);
        НаПервыйПлановыйГод = планОплаты.Where(x => x.Год == финансовыйГод + 1).Sum(x => x.ОбщаяСумма);
        НаВторойПлановыйГод = планОплаты.Where(x => x.Год == финансовыйГод + 2).Sum(x => x.ОбщаяСумма);
        НаПоследующиеГоды = планОплаты.Where(x => x.Год > финансовыйГод + 2).Sum(x => x.ОбщаяСумма);
    }

    /// <summary>
    /// Same bucketing as the ПланОплатыПГ constructor, applied to special purchase payment plans.
    /// </summary>
    public ИтоговыеПоказателиПоПозициямПГ(КБК кбк, List<ПланОплатыОсобойППГ> планОплаты, int финансовыйГод)
    {
        Кбк = кбк;
        Всего = планОплаты.Sum(x => x.ОбщаяСумма);
        НаФинансовыйГод = планОплаты.Where(x => x.Год == финансовыйГод).Sum(x => x.ОбщаяСумма);
        НаПервыйПлановыйГод = планОплаты.Where(x => x.Год == финансовыйГод + 1).Sum(x => x.ОбщаяСумма);
        НаВторойПлановыйГод = планОплаты.Where(x => x.Год == финансовыйГод + 2).Sum(x => x.ОбщаяСумма);
        НаПоследующиеГоды = планОплаты.Where(x => x.Год > финансовыйГод + 2).Sum(x => x.ОбщаяСумма);
    }

    /// <summary>
    /// Adds each column of the given rows and assigns кбк as given. The rows' own Кбк values are
    /// not compared with it.
    /// </summary>
    public ИтоговыеПоказателиПоПозициямПГ(КБК кбк, List<ИтоговыеПоказателиПоПозициямПГ> планОплаты)
    {
        Кбк = кбк;
        Всего = планОплаты.Sum(x => x.Всего);
        НаФинансовыйГод = планОплаты.Sum(x => x.НаФинансовыйГод);
        НаПервыйПлановыйГод = планОплаты.Sum(x => x.НаПервыйПлановыйГод);
        НаВторойПлановыйГод = планОплаты.Sum(x => x.НаВторойПлановыйГод);
        НаПоследующиеГоды = планОплаты.Sum(x => x.НаПоследующиеГоды);
    }
}
}
