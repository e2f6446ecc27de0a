/*
 * Supplier countries: Russia, Belarus and Kazakhstan with their ISO 3166 numeric codes, and Другое
 * for any other country, which has no code.
 */
using Mirivex.Clr.Standard;

namespace Costs.Domain.Справочники
{
    public enum ГосударствоПоставщика
    {
        [AbbreviationOrCode("643")]
        [Description("Российская Федерация")]
        РоссийскаяФедерация,

        [AbbreviationOrCode("112")]
        [Description("Республика Беларусь")]
        РеспубликаБеларусь,

        [AbbreviationOrCode("398")]
        [Description("Республика Казахстан")]
        РеспубликаКазахстан,

        [Description("Другая")]
        Другое,
    }
}
