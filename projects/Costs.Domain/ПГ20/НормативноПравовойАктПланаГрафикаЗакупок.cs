/*
 * Regulation for ПГ20 procurement schedules, with one general member.
 */
using Mirivex.Clr.Standard;

namespace Costs.Domain.ПГ20
{
    public enum НормативноПравовойАктПланаГрафикаЗакупок
    {
        [Description("Постановление Правительства РФ от 30.09.2019 № 1279")]
        Общий,
    }
}
