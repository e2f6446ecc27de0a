/*
 * Restriction types: admission conditions (AC), admission limits (RA) or a ban (BAN), going by
 * their descriptions.
 */
using Mirivex.Clr.Standard;

namespace Costs.Domain.НпаПоСтатье14
{
    public enum ТипОграничения
    {
        [Description("условия допуска")]
        AC,

        [Description("ограничение допуска")]
        RA,

        [Description("запрет")]
        BAN
    }
}
