/*
 * Regulation for 223 procurement plans, with one general member.
 */
using Mirivex.Clr.Standard;

namespace Costs.Domain.ПЗ223
{
    public enum НормативноПравовойАктПланаЗакупок223
    {
        [Description("Постановление Правительства РФ от 17.09.2012 № 932")]
        Общий,
    }
}
