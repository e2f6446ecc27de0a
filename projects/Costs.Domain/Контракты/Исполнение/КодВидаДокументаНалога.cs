/*
 * Tax document kinds stored as a byte. Each EisCode is one above the implicit value, so НДФЛ13 is
 * 0 with code 1. ОПС, ОМС, ОСС and НДС have no Description.
 */
using System.ComponentModel;
using Costs.Domain.EisMappings;

namespace Costs.Domain.Контракты.Исполнение
{
    public enum КодВидаДокументаНалога : byte
    {
        [EisCode("1")]
        [Description("НДФЛ 13%")]
        НДФЛ13,

        [EisCode("2")]
        ОПС,

        [EisCode("3")]
        ОМС,

        [EisCode("4")]
        ОСС,

        [EisCode("5")]
        [Description("Другие налоги/взносы")]
        ДругиеНалоги,

        [EisCode("6")]
        [Description("Страховые взносы на ОСС от НС на производстве и проф. заболеваний")]
        ОСС_ОТ_НС,

        [EisCode("7")]
        [Description("НДФЛ 15%")]
        НДФЛ15,

        [EisCode("8")]
        НДС,
    }
}
