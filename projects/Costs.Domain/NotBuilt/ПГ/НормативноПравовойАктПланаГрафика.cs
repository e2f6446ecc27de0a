/*
 * Regulation a procurement schedule follows: not set, the federal decree, or the regional and
 * municipal one. НеУказан is the default.
 */
using Mirivex.Clr.Standard;

namespace Costs.Domain.ПГ
{
    public enum НормативноПравовойАктПланаГрафика
    {
        [Description("Не указан")]
        НеУказан,

        [Description("Постановление правительства РФ № 553 от 05.06.2015 (федеральное)")]
        Федеральный,

        [Description("Постановление правительства РФ № 554 от 05.06.2015 (региональное и муниципальное)")]
        РегиональныйИМуниципальный,
    }
}
