/*
 * Supplier organization type: legal entity or individual; legal entity is the default.
 */
using Mirivex.Clr.Standard;

namespace Costs.Domain.Справочники
{
    public enum ТипОрганизацииПоставщика
    {
        [Description("Юридическое лицо")]
        ЮридическоеЛицо,

        [Description("Физическое лицо")]
        ФизическоеЛицо,
    }
}
