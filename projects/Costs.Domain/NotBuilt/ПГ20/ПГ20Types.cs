/*
 * Defines an interface with two settable string properties, Икз and РеестровыйНомер, and a
 * legal-act enum whose only member is Общий = 0.
 */
using Mirivex.Clr.Standard;

namespace Costs.Domain.ПГ20
{
    public interface IПозицияИлиОсобаяПозицияПг20
    {
        string Икз { get; set; }
        string РеестровыйНомер { get; set; }
    }

    public enum НормативноПравовойАктПланаГрафикаЗакупок
    {
        [Description("Постановление Правительства РФ от 30.09.2019 № 1279")]
        Общий = 0,
    }
}
