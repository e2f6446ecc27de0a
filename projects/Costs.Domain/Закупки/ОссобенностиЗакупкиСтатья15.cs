/*
 * Purchase features under parts of article 15 of Federal Law 44-FZ, each tagged with a display
 * text and an EisCode.
 */
using System.ComponentModel;
using Costs.Domain.EisMappings;

namespace Costs.Domain.Закупки
{
    public enum ОссобенностиЗакупкиСтатья15
    {
        [Description("В соответствии с ч. 4 ст. 15 Закона № 44-ФЗ")]
        [EisCode("P4")]
        Ч4 = 1,

        [Description("В соответствии с ч. 5 ст. 15 Закона № 44-ФЗ")]
        [EisCode("P5")]
        Ч5 = 2,

        [Description("В соответствии с ч. 6 ст. 15 Закона № 44-ФЗ")]
        [EisCode("P6")]
        Ч6 = 3,

        [Description("В соответствии с ч. 4.1 ст. 15 Закона № 44-ФЗ")]
        [EisCode("P41")]
        Ч41 = 4,

        [Description("В соответствии с ч. 4.3 ст. 15 Закона № 44-ФЗ")]
        [EisCode("P43")]
        Ч43 = 5,

        [Description("В соответствии с ч. 4.4 ст. 15 Закона № 44-ФЗ")]
        [EisCode("P44")]
        Ч44 = 6,
    }
}
