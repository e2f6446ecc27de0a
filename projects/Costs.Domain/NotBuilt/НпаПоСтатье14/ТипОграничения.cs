/*
 * Lists three kinds of admission restriction, valued 0 to 2, each with a Russian Description
 * label.
 */
using Mirivex.Clr.Standard;

namespace Costs.Domain.НпаПоСтатье14
{
    public enum ТипОграничения
    {
        [Description("условия допуска")]
        AC = 0,
        [Description("ограничение допуска")]
        RA = 1,
        [Description("запрет")]
        BAN = 2,
    }
}
